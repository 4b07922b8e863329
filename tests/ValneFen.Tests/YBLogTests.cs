/*
 * Writes one error entry and one operation entry, each into its own new temp directory, then polls
 * until each appears in that day's log file, because the entry may be written after the call
 * returns. Each directory is given with a trailing separator, and the file name is the current
 * date in the form yyyy_MM_dd.log.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using YBLog;

namespace ValneFen.Tests
{
    public class YBLogTests
    {
        // The program writes through one YBErrorLog and one YBOperateLog (GobalData.YB_FmMain_Init_Log):
        // an error entry lands with class, method and message, an operation entry as its '#' fields.
        [Fact]
        public void ErrorAndOperateEntriesLandInTheirFiles()
        {
            // The GUID in the name gives every run an empty directory, so text left by an earlier
            // run cannot pass the checks.
            string root = Path.Combine(Path.GetTempPath(), "yblog_" + Guid.NewGuid().ToString("N"));
            IYBLog error = new YBErrorLog();
            YBOperateLog operate = new YBOperateLog();
            error.YB_LogFile_Directory = Path.Combine(root, "error_log") + Path.DirectorySeparatorChar;
            operate.YB_Log_Path = Path.Combine(root, "operate_log") + Path.DirectorySeparatorChar;

            error.YB_WriterLog("FmMain", "FmMain_Delete_Program_Click", "disk full");
            operate.YB_WriterOperateLog("127.0.0.1", "0A", "0", "program added");

            string file = DateTime.Now.ToString("yyyy_MM_dd") + ".log";
            string errorText = WaitForText(Path.Combine(root, "error_log", file), "disk full");
            string operateText = WaitForText(Path.Combine(root, "operate_log", file), "program added");
            Assert.Contains("FmMain_Delete_Program_Click", errorText);
            Assert.Contains("FmMain", errorText);
            Assert.Contains("#127.0.0.1#0A#0#program added", operateText);
            Assert.DoesNotContain("program added", errorText);
        }

        /// <summary>
        /// Reads the file up to 100 times at 50 ms intervals, about five seconds in all, and stops
        /// as soon as the expected text appears. If it never does, it returns the last text read so
        /// the assertion shows what the file held.
        /// </summary>
        private static string WaitForText(string path, string expected)
        {
            string text = "";
            for (int i = 0; i < 100 && !text.Contains(expected); i++)
            {
                Thread.Sleep(50);
                // An IOException, such as a file still held open by the writer, is ignored and the
                // next pass tries again.
                try { if (File.Exists(path)) text = File.ReadAllText(path); } catch (IOException) { }
            }
            return text;
        }
    }
}
