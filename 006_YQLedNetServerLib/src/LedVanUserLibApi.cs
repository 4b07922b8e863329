/*
 * Declares the native entry points of LedVanUserLib.dll as static extern methods with default
 * marshalling; the class holds no state.
 */
using System;
using System.Runtime.InteropServices;

namespace YQLedNetServerLib
{
    /// <summary>
    /// LedVanUserLib.dll 的调用声明: the relay (VAN) library that reaches a card by its id.
    /// </summary>
    public class LedVanUserLibApi
    {
        /// <summary>
        /// The runtime looks the library up by name on the first call, so a missing DLL only shows
        /// then, as DllNotFoundException.
        /// </summary>
        private const string DLL = "LedVanUserLib.dll";

        /// <summary>
        /// The port is a signed 16-bit value: 40000 must be passed as (short)40000, which is
        /// -25536.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool LedVan_Start(short port);
        [DllImport(DLL)]
        public static extern int LedVan_Login(byte[] user, byte[] pwd, byte[] svrIp, short svrPort);
        [DllImport(DLL)]
        public static extern bool LedVan_StartTap();
        [DllImport(DLL)]
        public static extern int LedVan_GetDevList(byte[] devList);
        /// <summary>
        /// Each bool result marshals as a 4-byte Win32 BOOL, where any nonzero value means true.
        /// </summary>
        [DllImport(DLL)]
        public static extern bool LedVan_GetCardIp(byte[] cardId, byte[] cardIp);
        [DllImport(DLL)]
        public static extern bool LedVan_ConnectTo(byte[] cardId);
        [DllImport(DLL)]
        public static extern void LedVan_DisConnect(byte[] cardId);
        [DllImport(DLL)]
        public static extern void LedVan_CloseTap();
        [DllImport(DLL)]
        public static extern void LedVan_Logout();
        [DllImport(DLL)]
        public static extern void LedVan_Close();
    }
}
