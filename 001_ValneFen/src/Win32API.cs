using System;
using System.Runtime.InteropServices;

namespace ValneFen
{
    /// <summary>
    /// Window messages posted to the main form (GobalData.WM_SERVER_CLOSE/CONNECT).
    /// </summary>
    public static class Win32API
    {
        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, uint wParam, IntPtr lParam);
    }
}
