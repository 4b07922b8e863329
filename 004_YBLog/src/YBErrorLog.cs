/*
 * Writes error entries to a log file per day without blocking the caller, implementing IYBLog.
 * YB_WriterLog packs the class name, method name and message into a string array and queues
 * Callback_WriterLog on the thread pool, so the call returns before anything is written. The
 * callback names the file from the current date, makes sure the directory and file exist through
 * YBLogPubMethod, and passes the labelled fields to YBLogPubMethod.YB_Write_LogFile. The directory
 * and the four label strings are instance fields that the setters can change at any time, and a
 * queued callback reads whatever values they hold when it runs.
 */
using System;
using System.Windows.Forms;
namespace YBLog
{
    /// <summary>
    /// 错误日志类
    /// </summary>
    public class YBErrorLog:IYBLog
    {
        //日志文件目录
        private string g_yb_logfile_dir = Application.StartupPath + @"\error_log\";
        //属性名（类名标记）
        private string g_yb_logfile_attri_classname = "类名";
        //属性名（方法名标记）
        private string g_yb_logfile_attri_methodname = "方法名";
        //属性名（日志信息标记）
        private string g_yb_logfile_attri_logmessage = "信息";
        //属性名（时间标记）
        private string g_yb_logfile_attri_logdatetime = "时间";

        /// <summary>
        /// 获取这个日志文件目录
        /// </summary>
        public string YB_LogFile_Directory
        {
            get { return g_yb_logfile_dir; }
            // The path must end with a directory separator, because the day's file name is joined
            // to it by plain string concatenation.
            set { g_yb_logfile_dir = value; }
        }
        /// <summary>
        /// 设置日志属性（类名）
        /// </summary>
        public string YB_LogFile_Attribute_ClassName
        {
            // Each label is written just before its value in every entry, so setting this to
            // "Class" makes entries read "Class:Foo".
            set { g_yb_logfile_attri_classname = value; }
        }
        /// <summary>
        /// 设置日志属性（方法名）
        /// </summary>
        public string YB_LogFile_Attribute_MethodName
        {
            set { g_yb_logfile_attri_methodname = value; }
        }
        /// <summary>
        /// 设置日志属性（信息）
        /// </summary>
        public string YB_LogFile_Attribute_LogMessage
        {
            set { g_yb_logfile_attri_logmessage = value; }
        }
        /// <summary>
        /// 设置日志属性（时间）
        /// </summary>
        public string YB_LogFile_Attribute_LogDateTime
        {
            set { g_yb_logfile_attri_logdatetime = value; }
        }
        /// <summary>
        /// 输出错误日志
        /// </summary>
        /// <param name="class_name"></param>
        /// <param name="method_name"></param>
        /// <param name="log_msg"></param>
        public void YB_WriterLog(string class_name,string method_name,string log_msg)
        {
            string[] str_para1 = new string[] { class_name , method_name , log_msg  };
            object obj = str_para1;

            // The caller gets no result back, and entries from separate calls are not guaranteed
            // to reach the file in call order.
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
            // Gives one file per calendar day, named year_month_day with a .log extension, so
            // entries move to a new file after midnight.
            yb_log_fileName = date.ToString("yyyy_MM_dd") + ".log";
            //获取时间
            yb_log_dateTime =DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            //目录判断，不存在则创建
            if (YBLogPubMethod.YB_Check_LogFile_Directory_Exists(YB_LogFile_Directory) == false)
            {
                YBLogPubMethod.YB_Mkdir_LogFile_Directory(YB_LogFile_Directory);
            }
            g_yb_logfile_dir = YB_LogFile_Directory;
            
            //文件判断，不存在则创建
            yb_logfile_fullName = g_yb_logfile_dir + yb_log_fileName;
            if (YBLogPubMethod.YB_Check_LogFile_Exists(yb_logfile_fullName) == false)
            {
                // Only creates the file when it is missing.
                YBLogPubMethod.YB_Mkfile_LogFile(yb_logfile_fullName);
            }
            //写文件
            YBLogPubMethod.YB_Write_LogFile(yb_logfile_fullName,
                g_yb_logfile_attri_classname,paras[0],
                g_yb_logfile_attri_methodname, paras[1],
                g_yb_logfile_attri_logmessage, paras[2],
                g_yb_logfile_attri_logdatetime, yb_log_dateTime);
        }
    }
}
