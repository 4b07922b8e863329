/*
 * Declares completion events for FTP file upload and directory creation, and provides a recursive
 * counter of the files under a directory.
 */
using System;

namespace ValneFen.ftp
{
    /// <summary>
    /// Description of FtpHepler.
    /// </summary>
    public class FtpHelper
    {
        public delegate void FtpUploadFileFinishedHandler(bool result, string filename);
        public event FtpUploadFileFinishedHandler FtpUploadfileFinished;

        public delegate void FtpMKDirFinishedHandler(bool result, string dir);
        public event FtpMKDirFinishedHandler FtpMKDirFinished;
    
        public FtpHelper()
        {
        }

        //得到目录下的文件数
        public int Get_Dir_File_Count(String dirPath,ref int total)
        {
            // The count is added onto the caller's total rather than a fresh counter, and
            // recursive calls add to the same variable. Starting from 0, a folder with 2 files and
            // a subfolder holding 3 returns 5.
            try
            {
                //判断是否文件夹
                String[] strarr = System.IO.Directory.GetFileSystemEntries(dirPath);
                foreach (String file in strarr)
                {
                    // Directory.Exists tells folders from files among the entries, so only
                    // non-folder entries are counted.
                    if (System.IO.Directory.Exists(file))
                    {
                        Get_Dir_File_Count(file, ref total);
                    }
                    else
                    {
                        total += 1;
                    }
                }
                return total;
            }
            catch
            {
                // Any exception, such as a missing or unreadable path, returns 0. If it happens
                // inside a nested call, the caller ignores that return value, and total keeps
                // whatever was counted before the failure.
                return 0;
            }
        }
    }
}
