/*
 * Declares gdi32.dll entry points for device contexts, bitmaps and block transfers. The preview
 * wrappers in YBObjPreview call DeleteObject to release each bitmap handle the native renderers
 * return, once Image.FromHbitmap has copied it.
 */
using System;
using System.Runtime.InteropServices;


namespace YBObjectPreview
{
    class YBSystemObjData
    {
        [DllImport("gdi32.dll", EntryPoint = "CreateDC")]
        public static extern IntPtr CreateDC(string lpszDriver,string lpszDevice,string lpszOutput,uint lpInitData);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc,int nWidth, int nHeight);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        /// <summary>
        /// Takes any GDI object handle, whatever the parameter name says; the wrappers pass bitmap
        /// handles and ignore the result.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern IntPtr DeleteObject(IntPtr hDc);

        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth,int nHeight,IntPtr hdcSrc,int nXSrc,int nYSrc,uint dwRop);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        public static extern int DeleteDC(IntPtr hdc);
            
               
    }
}
