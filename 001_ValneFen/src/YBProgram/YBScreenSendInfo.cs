/*
 * Serializable bundle for sending to a screen: the target screen, the thread type, a window
 * handle, and extra bytes with their length.
 */
using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    [Serializable]
    public class YBScreenSendInfo
    {
        public YBScreen yb_screen;
        public LedCommThreadType ledcomm_threadtype;
        public IntPtr hwnd;
        public int otherInfo_len = 0;
        public byte[] otherInfo = new byte[0];
    }
}
