/*
 * Calls YBObjPreview's static entry points in the order the program uses them: first set up with a
 * panel and read the time-panel format lists, then render time and clock panel pictures to files,
 * then start a video conversion and poll its progress. Strings are handed over as unmanaged
 * pointers made with Marshal.StringToHGlobalUni inside the info structs. Each file-writing test
 * works in its own directory created by NewDir, so the tests never share output paths.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using YBObjectPreview;

namespace ValneFen.Tests
{
    // YBObjPreview driven the way YBLedPreivewMethod and FmMain_v2 call it, over the renderer and
    // encoder stand-ins of stubs/native.
    public class YBObjPreviewTests
    {
        /// <summary>
        /// Creates an empty temp directory whose name contains a new GUID, so every call returns a
        /// fresh path.
        /// </summary>
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ybpreview_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // FmMain_v2: YB_FmMain_Init_OBJ_Preview, then YB_FmMain_Init_TimePanel reads the format lists
        // (the list entries are native pointers read back on a 64-bit runtime).
        [Fact]
        public void InitThenTimePanelFormatListsComeBack()
        {
            using (Panel panel = new Panel())
            {
                // The object preview is set up with the panel first, and the DLL initialisation on
                // the same panel is then expected to return 1.
                YBObjPreview.YB_Init_Object_Preivew(panel);
                Assert.Equal(1, YBObjPreview.YB_Led_Preview_InitDLL(panel));
                string[] ymd = YBObjPreview.YB_Led_Get_TimePanel_YMD_List();
                string[] hms = YBObjPreview.YB_Led_Get_TimePanel_HMS_List();
                string[] week = YBObjPreview.YB_Led_Get_TimePanel_Week_List();
                // Each list returned must hold exactly as many entries as its matching count call
                // reports.
                Assert.Equal(YBObjPreview.YB_Led_Get_YMD_List_Count(), ymd.Length);
                Assert.Equal(YBObjPreview.YB_Led_Get_HMS_List_Count(), hms.Length);
                Assert.Equal(YBObjPreview.YB_Led_Get_Week_List_Count(), week.Length);
                Assert.All(new[] { ymd, hms, week }, l => Assert.NotEmpty(l));
                // Only the year-month-day list is checked for empty entries.
                Assert.All(ymd, s => Assert.False(string.IsNullOrEmpty(s)));
                YBObjPreview.YB_DeInit_Object_Preview();
            }
        }

        // YBLedPreivewMethod.YB_Get_TimePanel_Matrix_PNG / YB_Get_ClockPanel_Matrix_PNG: the panel's
        // background PNG and matrix file are written, the picture at the panel's size.
        [Fact]
        public void TimeAndClockPanelPicturesComeAtTheAskedSize()
        {
            string dir = NewDir();
            int bg = Color.Black.ToArgb();

            YBPTimeInfo time = new YBPTimeInfo();
            time.w = 96; time.h = 48; time.bg_color = bg;
            time.font_name = Marshal.StringToHGlobalUni("宋体"); time.font_size = 12;
            time.usetxt = 1; time.inputtxt = Marshal.StringToHGlobalUni("Time");
            time.useymd = 1; time.usehns = 1; time.hnscolor = Color.Red.ToArgb();
            time.bg_picout = Marshal.StringToHGlobalUni(Path.Combine(dir, "time.png"));
            time.res_file = Marshal.StringToHGlobalUni(Path.Combine(dir, "time.matrix"));
            // The transparent colour is set to the background colour, so the background is the
            // part treated as transparent.
            time.transparent = 0x01; time.transparentcolor = time.bg_color;
            YBObjPreview.YB_Led_Get_TimePanel_Matrix_PNG(time);

            YBPClockInfo clock = new YBPClockInfo();
            clock.w = 64; clock.h = 80; clock.bg_color = bg;
            clock.bg_pic = Marshal.StringToHGlobalUni("");
            clock.font_name = Marshal.StringToHGlobalUni("宋体");
            clock.FBShowDate = 1; clock.FDateLabelW = 40; clock.FDateLabelH = 12;
            clock.FDateFont_Name = Marshal.StringToHGlobalUni("宋体"); clock.FText = Marshal.StringToHGlobalUni("");
            clock.bg_picout = Marshal.StringToHGlobalUni(Path.Combine(dir, "clock.png"));
            clock.res_file = Marshal.StringToHGlobalUni(Path.Combine(dir, "clock.matrix"));
            clock.transparent = 0x01; clock.transparentcolor = clock.bg_color;
            YBObjPreview.YB_Led_Get_ClockPanel_Matrix_PNG(clock);

            // The PNG must come out at the width and height from the struct: 96 by 48 for the time
            // panel and 64 by 80 for the clock.
            using (Bitmap t = new Bitmap(Path.Combine(dir, "time.png")))
                Assert.Equal(new Size(96, 48), t.Size);
            using (Bitmap c = new Bitmap(Path.Combine(dir, "clock.png")))
                Assert.Equal(new Size(64, 80), c.Size);
            Assert.True(File.Exists(Path.Combine(dir, "time.matrix")));
            Assert.True(File.Exists(Path.Combine(dir, "clock.matrix")));
        }

        // YBLedPreivewMethod.YB_Video_Convert with the output name Fm_VideoListInfo_2 builds, then
        // YB_Video_Convert_Progress polled until 100, as the convert loops do.
        [Fact]
        public void VideoConvertWritesTheOutputAndProgressReachesTheEnd()
        {
            string dir = NewDir();
            string src = Path.Combine(dir, "clip.mp4");
            // 300000 random bytes from seed 5 give the same source content on every run.
            byte[] data = new byte[300000];
            new Random(5).NextBytes(data);
            File.WriteAllBytes(src, data);

            YBPEncode_Info info = new YBPEncode_Info();
            // apppath is the lib folder under the program's startup directory.
            info.apppath = Marshal.StringToHGlobalUni(Application.StartupPath + "\\lib");
            info.srcname = Marshal.StringToHGlobalUni(src);
            // The destination name uses the "_Convert_2" suffix that the test's comment gives for
            // Fm_VideoListInfo_2's output.
            info.dstname = Marshal.StringToHGlobalUni(dir + "\\" + "clip_Convert_2.mp4");
            info.Video_w = 128; info.Video_h = 64;
            Assert.True(YBObjPreview.YB_Led_Video_Convert(info));

            int progress = 0;
            // Polls at most 200 times at 50 ms intervals, about ten seconds, and stops as soon as
            // the progress reaches 100.
            for (int i = 0; i < 200 && progress < 100; i++)
            {
                Thread.Sleep(50);
                progress = YBObjPreview.YB_Led_VideoConvert_Progress();
            }
            Assert.Equal(100, progress);
            // The converted file is expected to match the source byte for byte.
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "clip_Convert_2.mp4")));
        }

        // Fm_VideoListInfo_2 puts a source whose convert does not start in its error list.
        [Fact]
        public void VideoConvertOfAMissingFileFails()
        {
            string dir = NewDir();
            // Only the source and destination names are set here, and the source file is never
            // created.
            YBPEncode_Info info = new YBPEncode_Info();
            info.srcname = Marshal.StringToHGlobalUni(Path.Combine(dir, "missing.mp4"));
            info.dstname = Marshal.StringToHGlobalUni(Path.Combine(dir, "missing_Convert_2.mp4"));
            // The conversion should refuse to start and return false, and no output file should
            // appear.
            Assert.False(YBObjPreview.YB_Led_Video_Convert(info));
            Assert.False(File.Exists(Path.Combine(dir, "missing_Convert_2.mp4")));
        }
    }
}
