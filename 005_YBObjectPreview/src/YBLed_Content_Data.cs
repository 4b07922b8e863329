/*
 * Declares the native entry points that the preview wrappers call, taken from three libraries
 * under \lib. led_Content.dll returns bitmap handles for media, clock, time, countdown and luar
 * content, and it also serves the time-format lists. led_txtedit.dll shows and renders text
 * documents, and led_encode.dll converts video and logos. Struct arguments arrive as addresses of
 * unmanaged copies, and YBObjPreview turns any returned handle into a managed Bitmap.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace YBObjectPreview
{
    class YBLed_Content_Data
    {
        /// <summary>
        /// Each path starts with a backslash, so Windows resolves it from the root of the current
        /// drive rather than searching the program folder. InitDLLResource receives a window
        /// handle, and YB_Led_Preview_InitDLL returns its result unchanged.
        /// </summary>
        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int InitDLLResource(IntPtr apphandle);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int initotherfile();

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int freeotherfile();

        /// <summary>
        /// filename is the only string here that the runtime marshals itself, as UTF-16 under
        /// CharSet.Unicode. picinfo must point to a YBPPicInfo-sized block, which the wrappers read
        /// back after the call.
        /// </summary>
        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenMediafile(string filename, int Areaw, int Areah, IntPtr picinfo, int Shpro);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenClockfile(IntPtr clockinfo);

        /// <summary>
        /// Both list arguments are addresses of slots that hold buffer pointers. UnitCount sets how
        /// many entries the wrapper reads from each buffer.
        /// </summary>
        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenTimefile(IntPtr timeinfo , IntPtr TimeUnitInfo , IntPtr TimetableInfo , out int UnitCount);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenChrofile(IntPtr chroinfo);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr OpenLuarfile(IntPtr luarinfo);

        /// <summary>
        /// Each count sets the size of the buffer that the matching showymdlist, showhnslist or
        /// showweeklist call fills. The list wrappers call the count first.
        /// </summary>
        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int hnslistcount();

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int weeklistcount();

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int ymdlistcount();

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int showhnslist(IntPtr Timelist);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int showymdlist(IntPtr Timelist);

        [DllImport("\\lib\\led_Content.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int showweeklist(IntPtr Timelist);

        /// <summary>
        /// The txtedit calls take file names as IntPtr, so callers pass strings that are already
        /// copied to unmanaged UTF-16.
        /// </summary>
        [DllImport("\\lib\\led_txtedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr refreshtxtimage(int showstyle);

        [DllImport("\\lib\\led_txtedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int showtxtform(int showstyle, int modestyle, int languageid, IntPtr rvffilename, int x, int y, int w, int h, IntPtr apphandle);

        [DllImport("\\lib\\led_txtedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr opentxtfile(int showstyle, IntPtr rvffilename, int w, int h);

        [DllImport("\\lib\\led_txtedit.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int ConvertFileTopic(IntPtr path, IntPtr filename, int filestyle, int showstunt, int w, int h, int picstyle, int blanknum);
        
        /// <summary>
        /// No calling convention is given here; the P/Invoke default on Windows is StdCall, the
        /// same as the other declarations.
        /// </summary>
        [DllImport("\\lib\\led_encode.dll")]
        public static extern int UpdateProcess();

        [DllImport("\\lib\\led_encode.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int EncodeMediaFile(IntPtr encodeinfo);

        [DllImport("\\lib\\led_encode.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int StopEncodeMediaFile();

        [DllImport("\\lib\\led_encode.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int EncodeLogoFile(IntPtr encodelogoinfo);
    }
}
