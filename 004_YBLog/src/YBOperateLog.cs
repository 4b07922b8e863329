/*
 * Appends operation records to a log file per day from a thread-pool thread. YB_WriterOperateLog
 * queues its four arguments and returns at once. Callback_WriterLog then ensures the directory and
 * the day's file exist through YBLogPubMethod, and its own YB_Write_LogFile appends one
 * #-separated line. That append runs under a static lock shared by all YBOperateLog instances.
 * This lock is separate from the one in YBLogPubMethod, and this class writes no field labels.
 */
using System;
using System.Windows.Forms;
namespace YBLog
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class YBOperateLog
    {
        //日志文件目录
        private string g_yb_logfile_dir = Application.StartupPath + @"\opreate_log\";
        //日志写入锁
        private static readonly object g_yb_log_write_lock = new object();
        /// <summary>
        /// 获取这个日志文件目录
        /// </summary>
        public string YB_Log_Path
        {
            get { return g_yb_logfile_dir; }
            // The path must end with a directory separator, since the day's file name is joined to
            // it by string concatenation. A queued write uses whatever value this holds when its
            // callback runs.
            set { g_yb_logfile_dir = value; }
        }

        public YBOperateLog()
        { }

        /// <summary>
        /// 输出操作日志
        /// </summary>
        /// <param name="csguid"></param>
        /// <param name="hexcode"></param>
        /// <param name="result"></param>
        /// <param name="remark"></param>
        public void YB_WriterOperateLog(string csguid, string hexcode, string result, string remark)
        {
            string[] str_para1 = new string[] { csguid, hexcode, result, remark };
            object obj = str_para1;
            // Entries from separate calls are not guaranteed to be written in call order.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(Callback_WriterLog), obj);
        }

        private void Callback_WriterLog(object state)
        {
            string[] paras = (string[])state;

            string yb_log_fileName;
            string yb_log_dateTime;
            string yb_logfile_fullName;

            //获取日期
            DateTime date = DateTime.Now;
            yb_log_fileName = date.ToString("yyyy_MM_dd") + ".log";
            //获取时间
            yb_log_dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            //目录判断，不存在则创建
            if (YBLogPubMethod.YB_Check_LogFile_Directory_Exists(g_yb_logfile_dir) == false)
            {
                YBLogPubMethod.YB_Mkdir_LogFile_Directory(g_yb_logfile_dir);
            }

            //文件判断，不存在则创建
            yb_logfile_fullName = g_yb_logfile_dir + yb_log_fileName;
            if (YBLogPubMethod.YB_Check_LogFile_Exists(yb_logfile_fullName) == false)
            {
                YBLogPubMethod.YB_Mkfile_LogFile(yb_logfile_fullName);
            }

            //写文件
            YB_Write_LogFile(yb_log_dateTime,paras[0],paras[1],paras[2],paras[3],yb_logfile_fullName);
        }

        private bool YB_Write_LogFile(string yb_log_datetime, string csguid, string hexcode, string result, string remark,
            string logfile)
        {
            System.IO.FileStream fs = null;
            System.IO.TextWriter tw = null;
            string message = "";
            // Fields are joined by # in the order time, csguid, hexcode, result, remark. For
            // example "g1", "h1", "ok" and an empty remark give <time>#g1#h1#ok# with a trailing
            // #. A null argument is rendered as empty.
            string leader = @"{0}#{1}#{2}#{3}#{4}";
            message = string.Format(leader, yb_log_datetime, csguid, hexcode, result, remark);
            // Because the lock is static, every instance's appends are serialized, independently
            // of the lock inside YBLogPubMethod.
            lock (g_yb_log_write_lock)
            {
            try
            {
                fs = new System.IO.FileStream(logfile, System.IO.FileMode.Append);
                tw = new System.IO.StreamWriter(fs);
                tw.WriteLine(message);
                tw.Flush();
                tw.Close();
                tw.Dispose();
                fs.Close();
                fs.Dispose();
            }
            catch
            {
                // Returns false on any I/O failure, and the entry is then not written.
                return false;
            }
            }
            return true;
        }
    }
}
