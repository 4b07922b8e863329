using System;
using YBLog;

namespace ValneFen
{
    /// <summary>
    /// Error log of the card login paths; writes through the program's error log (YBErrorLog).
    /// </summary>
    public class ProgramLogger
    {
        public static readonly ProgramLogger Logger = new ProgramLogger();

        private YBErrorLog g_yb_errorlog = new YBErrorLog();

        public void Error(string yb_where, Exception ex)
        {
            g_yb_errorlog.YB_WriterLog("ProgramLogger", yb_where, ex.Message);
        }
    }
}
