namespace YBLog
{
    /// <summary>
    /// 日志接口类
    /// </summary>
    public interface IYBLog
    {
        /// <summary>
        /// 获取或设置日志文件目录
        /// </summary>
        string YB_LogFile_Directory
        {
            // Implementations join file names directly onto this value, so it is expected to end
            // with a path separator.
            get;
            set;
        }
        /// <summary>
        /// 设置日志属性（类名）
        /// </summary>
        string YB_LogFile_Attribute_ClassName
        {
            // Write-only labels that replace the field names written before each value in later
            // entries.
            set;
        }
        /// <summary>
        /// 设置日志属性（方法名）
        /// </summary>
        string YB_LogFile_Attribute_MethodName
        {
            set;
        }
        /// <summary>
        /// 设置日志属性（信息）
        /// </summary>
        string YB_LogFile_Attribute_LogMessage
        {
            set;
        }
        /// <summary>
        /// 设置日志属性（时间）
        /// </summary>
        string YB_LogFile_Attribute_LogDateTime
        {
            set;
        }
        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="class_name"></param>
        /// <param name="method_name"></param>
        /// <param name="log_msg"></param>
        void YB_WriterLog(string class_name, string method_name, string log_msg);
    }
}
