/*
 * Holds static file-system helpers: checks that the log directory and log file exist, creates each
 * of them, and appends one formatted entry to a file. The create and write helpers catch every
 * exception and report failure by returning false, while the check helpers return the framework's
 * Exists result. Appends are serialized by a static lock private to this class, so concurrent
 * YB_Write_LogFile calls in one process never interleave. YBOperateLog appends through its own
 * method and lock instead.
 */
using System.IO;
namespace YBLog
{
    /// <summary>
    /// 公共类
    /// </summary>
    class YBLogPubMethod
    {
        /// <summary>
        /// Because this lock is static, it serializes YB_Write_LogFile calls from every YBErrorLog
        /// instance, whichever file they target.
        /// </summary>
        private static readonly object yb_write_lock = new object();
        /// <summary>
        /// 判断目录是否存在
        /// </summary>
        /// <param name="yb_logfile_dir"></param>
        /// <returns></returns>
        public static bool YB_Check_LogFile_Directory_Exists(string yb_logfile_dir)
        {
            // Directory.Exists returns false instead of throwing for a null, empty or malformed
            // path, so callers then go on to the create step.
            if (System.IO.Directory.Exists(yb_logfile_dir))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="yb_logfile_dir"></param>
        /// <returns></returns>
        public static bool YB_Mkdir_LogFile_Directory(string yb_logfile_dir)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders, and it does nothing if
                // the folder already exists.
                System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(yb_logfile_dir);
                if (di.Exists)
                { 
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="yb_logfile_fullname"></param>
        /// <returns></returns>
        public static bool YB_Check_LogFile_Exists(string yb_logfile_fullname)
        {
            if (System.IO.File.Exists(yb_logfile_fullname))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 创建日志文件
        /// </summary>
        /// <param name="yb_logfile_fullname"></param>
        /// <returns></returns>
        public static bool YB_Mkfile_LogFile(string yb_logfile_fullname)
        { 
            // OpenOrCreate leaves a file that already exists as it is, so a file that another
            // writer created after the caller's check keeps its entries.
            try
            {
                FileStream the_file = System.IO.File.Open(yb_logfile_fullname, FileMode.OpenOrCreate);
                the_file.Close();
                the_file.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="yb_logfile_fullname"></param>
        /// <param name="yb_logfile_attri_classname"></param>
        /// <param name="yb_class_name"></param>
        /// <param name="yb_logfile_attri_methodname"></param>
        /// <param name="yb_method_name"></param>
        /// <param name="yb_logfile_attri_logmessage"></param>
        /// <param name="yb_log_message"></param>
        /// <param name="yb_logfile_attri_logdatetime"></param>
        /// <param name="yb_log_datetime"></param>
        /// <returns></returns>
        public static bool YB_Write_LogFile(string yb_logfile_fullname,
            string yb_logfile_attri_classname, string yb_class_name,
            string yb_logfile_attri_methodname, string yb_method_name,
            string yb_logfile_attri_logmessage,string yb_log_message,
            string yb_logfile_attri_logdatetime,string yb_log_datetime)
        {
            FileStream fs = null;
            TextWriter tw = null;
            string message = "";
            // The doubled braces survive this first Format as {0} to {3}, which leaves a template
            // with only the labels filled in. With the default labels it becomes
            // 时间:{0},类名:{1},方法名:{2},信息:{3}. The next line then fills in the timestamp, class,
            // method and message. The timestamp comes first in each entry even though it is the
            // last parameter.
            string leader = string.Format(@"{0}:{{0}},{1}:{{1}},{2}:{{2}},{3}:{{3}}."
                ,yb_logfile_attri_logdatetime
                ,yb_logfile_attri_classname
                ,yb_logfile_attri_methodname 
                ,yb_logfile_attri_logmessage);
            message = string.Format(leader, yb_log_datetime, yb_class_name, yb_method_name, yb_log_message);
            // The lock covers opening, writing and closing, so each entry is flushed and the file
            // is released before the next writer opens it.
            lock (yb_write_lock)
            {
            try
            {
                // FileMode.Append creates the file if it is missing and positions at its end, so
                // new entries always follow existing content. StreamWriter without an explicit
                // encoding writes UTF-8.
                fs = new FileStream(yb_logfile_fullname, System.IO.FileMode.Append);
                tw = new StreamWriter(fs);
                tw.WriteLine(message);
                tw.Flush();
                tw.Close();
                tw.Dispose(); 
                fs.Close();
                fs.Dispose(); 
            }
            catch
            {
                // Any I/O failure, such as the file being held by another process, yields false,
                // and the entry is not written.
                return false;
            }
            }
            return true;
        }
    }
}
