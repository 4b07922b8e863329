/*
 * Exports one screen's program tree into an "onbonbx" folder layout under the export path. It
 * first creates the folder skeleton. It then walks the child program nodes of the screen node: a
 * node with state image 6 loses its folder, and a node with state image 7 that changed or has no
 * folder is rebuilt. Rebuilding copies or converts the node's media, rewrites its paths to
 * /programs/... form and writes an md5 checklist. A second pass writes the playlist from every
 * state-7 node, deletes program folders that were there before the run and are no longer kept, and
 * writes a checklist for the playlist. Form fields hold the open checklist, filename-list and
 * video-conversion streams, and the finally block calls FmMain_File_Read_Write_Dispose and clears
 * the convert-all flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ValneFen;
using ValneFen.YBProgram;
using YBLedShowCommCSharp;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Returns true when both passes and the playlist checklist step finish. Returns false for
        /// a null or childless screen node, a missing video or picture source, or any exception,
        /// which is logged. yb_export_path is the parent of the onbonbx folder. yb_screen_node.Tag
        /// must be a YBScreen, and every child with state image 7 must carry a YBProgram in its
        /// Tag.
        /// </summary>
        private bool FmMain_Export_Group_Onbonbx_Package(string yb_export_path, System.Windows.Forms.TreeNode yb_screen_node)
        {
            // num is the total number of video units on the screen, counted by
            // FmMain_Get_All_Video_Unit_Count. It is the denominator of the overall progress, and
            // when it equals 1 the per-file conversion percentage is shown instead.
            int num = this.FmMain_Get_All_Video_Unit_Count(yb_export_path, yb_screen_node);
            // The rendering message and a zero progress bar appear only when the screen has at
            // least one video unit; with none, the status bar is left as it was.
            if (num > 0)
            {
                this.YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Are rendering video ......"));
                this.YB_FmMain_Status_Progress_Show(0);
            }
            // num2 counts the video units finished so far across all programs in this run. num18
            // is a scratch index reused for every path cut below.
            int num2 = 0;
            int num18 = -1;
            int num31;
            // Every folder of the layout hangs off yb_export_path\onbonbx. Of these, only programs
            // and lists are written further by this method; the rest are only created here.
            string path = yb_export_path + "\\onbonbx";
            string path2 = path + "\\share";
            string text = path + "\\programs";
            string path4 = path + "\\lists";
            string path5 = path + "\\fonts";
            string path6 = path + "\\log";
            string path7 = path + "\\configs";
            string path8 = path + "\\batchs";
            string path9 = path + "\\schedules";
            string path10 = path + "\\bulletin";
            string path11 = path + "\\tables";
            string path12 = path + "\\update";
            string path13 = path + "\\backend";
            DirectoryInfo directoryInfo = new DirectoryInfo(yb_export_path);
            DirectoryInfo directoryInfo2 = new DirectoryInfo(path);
            DirectoryInfo directoryInfo3 = new DirectoryInfo(path2);
            DirectoryInfo directoryInfo4 = new DirectoryInfo(text);
            DirectoryInfo directoryInfo5 = new DirectoryInfo(path4);
            DirectoryInfo directoryInfo6 = new DirectoryInfo(path5);
            DirectoryInfo directoryInfo7 = new DirectoryInfo(path6);
            DirectoryInfo directoryInfo8 = new DirectoryInfo(path7);
            DirectoryInfo directoryInfo9 = new DirectoryInfo(path8);
            DirectoryInfo directoryInfo10 = new DirectoryInfo(path9);
            DirectoryInfo directoryInfo11 = new DirectoryInfo(path10);
            DirectoryInfo directoryInfo12 = new DirectoryInfo(path11);
            DirectoryInfo directoryInfo13 = new DirectoryInfo(path12);
            DirectoryInfo directoryInfo14 = new DirectoryInfo(path13);
            // The skeleton is created before the null and empty checks below, so it exists even
            // when the method returns false for a missing screen node or a screen with no
            // programs.
            if (!directoryInfo2.Exists)
            {
                directoryInfo2.Create();
            }
            if (!directoryInfo3.Exists)
            {
                directoryInfo3.Create();
            }
            if (!directoryInfo4.Exists)
            {
                directoryInfo4.Create();
            }
            if (!directoryInfo5.Exists)
            {
                directoryInfo5.Create();
            }
            if (!directoryInfo6.Exists)
            {
                directoryInfo6.Create();
            }
            if (!directoryInfo7.Exists)
            {
                directoryInfo7.Create();
            }
            if (!directoryInfo8.Exists)
            {
                directoryInfo8.Create();
            }
            if (!directoryInfo9.Exists)
            {
                directoryInfo9.Create();
            }
            if (!directoryInfo10.Exists)
            {
                directoryInfo10.Create();
            }
            if (!directoryInfo11.Exists)
            {
                directoryInfo11.Create();
            }
            if (!directoryInfo12.Exists)
            {
                directoryInfo12.Create();
            }
            if (!directoryInfo13.Exists)
            {
                directoryInfo13.Create();
            }
            if (!directoryInfo14.Exists)
            {
                directoryInfo14.Create();
            }
            // Both early returns happen before the conversion stream is opened and outside the
            // try, so the finally block does not run for them.
            if (yb_screen_node == null)
            {
                return false;
            }
            int count = yb_screen_node.Nodes.Count;
            if (count == 0)
            {
                return false;
            }
            string text2 = "";
            string text3 = "";
            string text4 = "";
            // ybProgram is the working copy rewritten for each exported program. The node's own
            // program object is only cloned from and, at the end, has program_changed cleared.
            ValneFen.YBProgram.YBProgram ybProgram = new ValneFen.YBProgram.YBProgram();
            string text5 = Environment.GetEnvironmentVariable("windir") + "\\Fonts\\";
            new System.Collections.ArrayList();
            string bgImageFile = "";
            string picFile = "";
            string audioFile = "";
            string audioDestFile = "";
            System.Drawing.Bitmap bitmap = null;
            // The screen supplies the pixel size for background conversion, the input to the video
            // adapt check and the network mode that chooses the device path prefix.
            YBScreen ybScreen = (YBScreen)yb_screen_node.Tag;
            // hashtable maps a source video path to its converted file and is loaded from the
            // conversion text file. The same file is then opened for append, so each new
            // conversion is recorded as a "source,converted" line that later exports load and
            // reuse.
            System.Collections.Hashtable hashtable = YBLedFormPubMethod.YB_Read_Video_Conv_TxtFile(g_yb_appsoft_temp_video_conv_file);
            g_tmp_hash_vdo_fs = new System.IO.FileStream(g_yb_appsoft_temp_video_conv_file, System.IO.FileMode.Append);
            g_tmp_hash_vdo_tr = new System.IO.StreamWriter(g_tmp_hash_vdo_fs);
            // str is lists\playlist_1.xml. It is deleted up front, so the playlist holds only
            // programs handled in the second pass of this run. If no node has state image 7, the
            // file stays absent and no list checklist is written.
            string str = directoryInfo5.FullName + "\\playlist_1.xml";
            if (System.IO.File.Exists(str))
            {
                System.IO.File.Delete(str);
            }
            string text6 = "";
            // text6 is the device-side prefix put before paths in the per-program checklists.
            // Network modes 0 and 2 give "/" + the SD card root + "/onbonbx", and mode 1 uses the
            // screen's network_id in its place. Any other mode leaves the prefix empty, so entries
            // start at /programs.
            if (ybScreen.network_mode == 0 || ybScreen.network_mode == 2)
            {
                text6 = "/" + g_yb_sdcard_root_path + "/onbonbx";
            }
            else if (ybScreen.network_mode == 1)
            {
                text6 = "/" + ybScreen.network_id + "/onbonbx";
            }
            // The text-picture work folder is wiped and recreated on each export, so frames
            // rendered from .txf, .txs and .grd files by an earlier run never mix with this run's
            // frames.
            System.IO.DirectoryInfo directoryInfo15 = new System.IO.DirectoryInfo(g_yb_appsoft_text_pic_path);
            if (directoryInfo15.Exists)
            {
                directoryInfo15.Delete(true);
            }
            directoryInfo15.Create();
            string md5Path = "";
            string filenameListPath = "";
            string text7 = "";
            string text8 = "";
            string text9 = "";
            string text10 = "";
            string text11 = "";
            // ybLedPreivewMethod renders materials for the clock, time, countdown and YBLuarPanel
            // panels of every program. Video conversion and text rendering use the separate
            // instance held in panelPreviewMethod.
            YBProgramXmlTools ybProgramXmlTools = new YBProgramXmlTools();
            YBLedPreivewMethod ybLedPreivewMethod = new YBLedPreivewMethod();
            // arrayList collects the program folders present before this run, and arrayList2 the
            // folders to keep. Their difference is deleted near the end.
            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            // The snapshot of existing program folders is taken before any program is written, so
            // folders created during this run are never in the deletion set. Each is kept as its
            // DirectoryInfo.FullName, as the folders to keep are, so the two compare alike (under
            // Mono GetDirectories keeps the '\' of the code's path, FullName has '/' only).
            string[] directories = System.IO.Directory.GetDirectories(text);
            for (int i = 0; i < directories.Length; i++)
            {
                string value = directories[i];
                arrayList.Add(new DirectoryInfo(value).FullName);
            }
            System.Collections.ArrayList arrayList2 = new System.Collections.ArrayList();
            try
            {
                // First pass. Each child's position sets its folder name (program_0, program_1 and
                // so on), so moving a node changes the folder it exports to. State 6 deletes the
                // folder and state 7 exports when needed. Any other state is skipped here, and
                // because such a node is never added to the keep list, its old folder falls to the
                // stale cleanup.
                for (int i = 0; i < count; i++)
                {
                    text3 = "program_" + i.ToString();
                    text8 = text + "\\" + text3;
                    DirectoryInfo directoryInfo16 = new DirectoryInfo(text8);
                    if (yb_screen_node.Nodes[i].StateImageIndex == 6)
                    {
                        if (directoryInfo16.Exists)
                        {
                            directoryInfo16.Delete(true);
                        }
                    }
                    else if (yb_screen_node.Nodes[i].StateImageIndex == 7)
                    {
                        ValneFen.YBProgram.YBProgram ybProgram2 = (ValneFen.YBProgram.YBProgram)yb_screen_node.Nodes[i].Tag;
                        // A state-7 program is rebuilt when program_changed is set or its folder
                        // is missing; otherwise its folder and checklist stay as they are. In the
                        // rebuild, an existing folder is deleted before being recreated, so no
                        // file from an earlier export of this slot remains.
                        if (ybProgram2.program_changed || !directoryInfo16.Exists)
                        {
                            if (directoryInfo16.Exists)
                            {
                                directoryInfo16.Delete(true);
                            }
                            directoryInfo16.Create();
                            // All path rewriting below is applied to the object returned by Clone,
                            // and that object is what program.xml is built from.
                            ybProgram = (ValneFen.YBProgram.YBProgram)ybProgram2.Clone();
                            text9 = text8 + "\\videos";
                            text10 = text8 + "\\pics";
                            text11 = text8 + "\\audios";
                            string text12 = text8 + "\\material";
                            DirectoryInfo directoryInfo17 = new DirectoryInfo(text9);
                            DirectoryInfo directoryInfo18 = new DirectoryInfo(text10);
                            DirectoryInfo directoryInfo19 = new DirectoryInfo(text11);
                            DirectoryInfo directoryInfo20 = new DirectoryInfo(text12);
                            if (!directoryInfo16.Exists)
                            {
                                directoryInfo16.Create();
                            }
                            if (!directoryInfo17.Exists)
                            {
                                directoryInfo17.Create();
                            }
                            if (!directoryInfo18.Exists)
                            {
                                directoryInfo18.Create();
                            }
                            if (!directoryInfo19.Exists)
                            {
                                directoryInfo19.Create();
                            }
                            if (!directoryInfo20.Exists)
                            {
                                directoryInfo20.Create();
                            }
                            // md5checklist.txt and filenamelist.txt are opened with
                            // FileMode.CreateNew, which throws if the file exists; hence the
                            // delete just before each. Every checklist line has the form
                            // "hash,path".
                            md5Path = text8 + "\\md5checklist.txt";
                            if (System.IO.File.Exists(md5Path))
                            {
                                System.IO.File.Delete(md5Path);
                            }
                            g_tmp_md5_fs = new System.IO.FileStream(md5Path, System.IO.FileMode.CreateNew);
                            g_tmp_md5_tr = new System.IO.StreamWriter(g_tmp_md5_fs);
                            filenameListPath = text8 + "\\filenamelist.txt";
                            if (System.IO.File.Exists(filenameListPath))
                            {
                                System.IO.File.Delete(filenameListPath);
                            }
                            g_tmp_filename_fs = new System.IO.FileStream(filenameListPath, System.IO.FileMode.CreateNew);
                            g_tmp_filename_tr = new System.IO.StreamWriter(g_tmp_filename_fs);
                            object obj = null;
                            int num3 = 0;
                            System.Collections.ArrayList arrayList3 = null;
                            YBLedPreivewMethod panelPreviewMethod = null;
                            int num4 = 0;
                            bool flag = false;
                            YBObjectPreview.YBPPicInfo value2 = default(YBObjectPreview.YBPPicInfo);
                            // A program with null panels still gets a program.xml, a filename list
                            // and a checklist, just with no media entries.
                            if (ybProgram.panels != null)
                            {
                                // A background ending in .png or .PNG is copied as it is. Any
                                // other format is converted to the screen's soft_width by
                                // soft_height with mode 0 and saved as a BMP named
                                // program_N_bgimg.bmp.
                                if (ybProgram.bgImage != null && ybProgram.bgImage != "")
                                {
                                    bgImageFile = ybProgram.bgImage;
                                    if (bgImageFile.EndsWith(".png") || bgImageFile.EndsWith(".PNG"))
                                    {
                                        text4 = directoryInfo18.FullName + "\\" + text3 + "_bgimg.png";
                                        System.IO.File.Copy(bgImageFile, text4, true);
                                    }
                                    else
                                    {
                                        text4 = directoryInfo18.FullName + "\\" + text3 + "_bgimg.bmp";
                                        bitmap = YBLedFormPubMethod.YB_Convert_Picture(bgImageFile, new System.Drawing.Size(ybScreen.soft_width, ybScreen.soft_height), 0);
                                        bitmap.Save(text4, System.Drawing.Imaging.ImageFormat.Bmp);
                                        bitmap.Dispose();
                                        bitmap = null;
                                    }
                                    string value3 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text4);
                                    num18 = text4.IndexOf("programs");
                                    text4 = text4.Substring(num18);
                                    text4 = "/" + text4.Replace('\\', '/');
                                    ybProgram.bgImage = text4;
                                    g_tmp_md5_tr.WriteLine(value3 + "," + text4);
                                }
                                num3 = ybProgram.panels.Length;
                                // Panels are dispatched on their runtime type: pictures in the
                                // final else branch, then videos, audio, clock, time, countdown,
                                // YBLuarPanel and sensor panels. A panel of any other type
                                // produces no files.
                                for (int panelIndex = 0; panelIndex < num3; panelIndex++)
                                {
                                    obj = ybProgram.panels[panelIndex];
                                    if (!(obj is YBPicture))
                                    {
                                        if (obj is YBVideo)
                                        {
                                            YBVideo yBVideo = (YBVideo)obj;
                                            if (yBVideo.video_unit != null)
                                            {
                                                string text13 = "";
                                                string text14 = "";
                                                string text15 = "";
                                                // Each video unit ends up as a file in the program's
                                                // videos folder. When conversion is supported, there
                                                // are three cases: a file the adapt check accepts is
                                                // copied as it is, a file already in the conversion
                                                // map reuses its converted output, and anything else
                                                // is converted first. Without conversion support,
                                                // the source is copied unchanged.
                                                for (int j = 0; j < yBVideo.video_unit.Length; j++)
                                                {
                                                    text5 = yBVideo.video_unit[j].file;
                                                    // A missing source aborts the whole export: the
                                                    // message is shown, the thread blocks for one second
                                                    // and false is returned. This program's folder is
                                                    // left partly written, and later programs are not
                                                    // processed.
                                                    if (!System.IO.File.Exists(text5))
                                                    {
                                                        string @string = GobalData.allcatalog.GetString("File no exists,[{0}].");
                                                        string text16 = string.Format(@string, text5);
                                                        this.YB_FmMain_StatusBar_ShowMessage(text16);
                                                        System.Threading.Thread.Sleep(1000);
                                                        return false;
                                                    }
                                                    ValneFen.Settings.YBAppVideoConvertDefaultValueSettings gdata_YB_VideoConv_Default_Value_Settings = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
                                                    if (gdata_YB_VideoConv_Default_Value_Settings.Support_VideoConvert)
                                                    {
                                                        // flag is the result of YB_Check_Video_Adapt_LedCard
                                                        // for this source against the screen. value2
                                                        // receives picture info from the same call but is
                                                        // not read afterwards.
                                                        flag = YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(text5, ybScreen, out value2);
                                                        if (flag)
                                                        {
                                                            // A base name that fails
                                                            // YB_Check_String_IsLetterOrDigit is replaced by the
                                                            // unit's csGuid plus the original extension. A line
                                                            // "csGuid:hex" is then added to filenamelist.txt,
                                                            // where hex is YB_Convert_Text_To_HexString of the
                                                            // old base name. A name that passes keeps its base
                                                            // name and extension.
                                                            text14 = System.IO.Path.GetFileNameWithoutExtension(text5);
                                                            text15 = System.IO.Path.GetExtension(text5);
                                                            if (!YBLedFormPubMethod.YB_Check_String_IsLetterOrDigit(text14))
                                                            {
                                                                string value4 = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text14);
                                                                g_tmp_filename_tr.WriteLine(yBVideo.video_unit[j].csGuid + ":" + value4);
                                                                text14 = yBVideo.video_unit[j].csGuid + text15;
                                                            }
                                                            else
                                                            {
                                                                text14 += text15;
                                                            }
                                                            text13 = directoryInfo17.FullName + "\\" + text14;
                                                            // The copy is skipped when a file of that name is
                                                            // already in videos, so units that resolve to the
                                                            // same name share one copy.
                                                            if (!System.IO.File.Exists(text13))
                                                            {
                                                                YBLedFormPubMethod.YB_Copy_BigFile(text5, text13);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (hashtable.ContainsKey(text5))
                                                            {
                                                                // Reuse case: the converted file recorded for this
                                                                // source is copied and renamed under the same rules
                                                                // as the source would be.
                                                                string text17 = (string)hashtable[text5];
                                                                text14 = System.IO.Path.GetFileNameWithoutExtension(text17);
                                                                text15 = System.IO.Path.GetExtension(text17);
                                                                if (!YBLedFormPubMethod.YB_Check_String_IsLetterOrDigit(text14))
                                                                {
                                                                    string value5 = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text14);
                                                                    g_tmp_filename_tr.WriteLine(yBVideo.video_unit[j].csGuid + ":" + value5);
                                                                    text14 = yBVideo.video_unit[j].csGuid + text15;
                                                                }
                                                                else
                                                                {
                                                                    text14 += text15;
                                                                }
                                                                text13 = directoryInfo17.FullName + "\\" + text14;
                                                                if (!System.IO.File.Exists(text13))
                                                                {
                                                                    YBLedFormPubMethod.YB_Copy_BigFile(text17, text13);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                string text18 = "";
                                                                // The converted file name comes from
                                                                // YB_VideoConvert_FileName, called with 2, the
                                                                // bitrate in g_tmp_video_bitrate (or 2000 when that
                                                                // field is 0) and the source path. The result is
                                                                // placed in the temp video folder.
                                                                if (g_tmp_video_bitrate == 0)
                                                                {
                                                                    text18 = YBLedFormPubMethod.YB_VideoConvert_FileName(2, 2000, text5);
                                                                }
                                                                else
                                                                {
                                                                    text18 = YBLedFormPubMethod.YB_VideoConvert_FileName(2, g_tmp_video_bitrate, text5);
                                                                }
                                                                string text19 = g_yb_appsoft_temp_video_path + "\\" + text18;
                                                                // While g_tmp_all_conv_settings is false, the
                                                                // settings form is shown for each video. It receives
                                                                // the proposed output path in g_tmp_video_desc_file,
                                                                // and whatever that field holds when the form
                                                                // returns becomes the output path.
                                                                if (!g_tmp_all_conv_settings)
                                                                {
                                                                    g_tmp_video_desc_file = text19;
                                                                    this.YB_FmMain_Fm_VideoConvSettings_Show(text5, text19);
                                                                    text19 = g_tmp_video_desc_file;
                                                                }
                                                                // Conversion runs only when the output file does not
                                                                // yet exist; an existing file of that name is used
                                                                // as it is.
                                                                if (!System.IO.File.Exists(text19))
                                                                {
                                                                    // The encoder settings start from the global
                                                                    // video-conversion defaults, with the library folder
                                                                    // under the application's startup path. The width
                                                                    // and height are replaced just below.
                                                                    YB_EncodeConvet_Info yB_EncodeConvet_Info = default(YB_EncodeConvet_Info);
                                                                    yB_EncodeConvet_Info.apppath = Application.StartupPath + "\\lib";
                                                                    yB_EncodeConvet_Info.srcname = text5;
                                                                    yB_EncodeConvet_Info.dstname = text19;
                                                                    yB_EncodeConvet_Info.Video_Size = gdata_YB_VideoConv_Default_Value_Settings.Video_Size;
                                                                    yB_EncodeConvet_Info.Video_w = gdata_YB_VideoConv_Default_Value_Settings.Video_w;
                                                                    yB_EncodeConvet_Info.Video_h = gdata_YB_VideoConv_Default_Value_Settings.Video_h;
                                                                    yB_EncodeConvet_Info.Video_Strecth = gdata_YB_VideoConv_Default_Value_Settings.Video_Strecth;
                                                                    yB_EncodeConvet_Info.Video_codec = gdata_YB_VideoConv_Default_Value_Settings.Video_codec;
                                                                    yB_EncodeConvet_Info.Video_bitrate = g_tmp_video_bitrate;
                                                                    yB_EncodeConvet_Info.Video_Container = gdata_YB_VideoConv_Default_Value_Settings.Video_Container;
                                                                    yB_EncodeConvet_Info.Video_FPS = gdata_YB_VideoConv_Default_Value_Settings.Video_FPS;
                                                                    yB_EncodeConvet_Info.Video_AspectRatio = gdata_YB_VideoConv_Default_Value_Settings.Video_AspectRatio;
                                                                    yB_EncodeConvet_Info.Audio_bitrate = gdata_YB_VideoConv_Default_Value_Settings.Audio_bitrate;
                                                                    yB_EncodeConvet_Info.Audio_Channels = gdata_YB_VideoConv_Default_Value_Settings.Audio_Channels;
                                                                    yB_EncodeConvet_Info.Audio_codec = gdata_YB_VideoConv_Default_Value_Settings.Audio_codec;
                                                                    yB_EncodeConvet_Info.Audio_SampleRate = gdata_YB_VideoConv_Default_Value_Settings.Audio_SampleRate;
                                                                    if (panelPreviewMethod == null)
                                                                    {
                                                                        panelPreviewMethod = new YBLedPreivewMethod();
                                                                    }
                                                                    YBObjectPreview.YBPPicInfo value6 = default(YBObjectPreview.YBPPicInfo);
                                                                    // The source's size is read through the same adapt
                                                                    // check. YB_ConvertVideo_Get_VideoSize_By_ScreenSize
                                                                    // then combines the screen's design size, the
                                                                    // default output size and that source size into the
                                                                    // width and height given to the encoder.
                                                                    YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(yB_EncodeConvet_Info.srcname, ybScreen, out value6);
                                                                    System.Drawing.Size src_size = new System.Drawing.Size(value6.width, value6.height);
                                                                    System.Drawing.Size screen_size = new System.Drawing.Size(gdata_YB_VideoConv_Default_Value_Settings.Video_w, gdata_YB_VideoConv_Default_Value_Settings.Video_h);
                                                                    System.Drawing.Size design_size = new System.Drawing.Size(ybScreen.soft_width, ybScreen.soft_height);
                                                                    System.Drawing.Size video_size = YBLedFormPubMethod.YB_ConvertVideo_Get_VideoSize_By_ScreenSize(design_size, screen_size, src_size);
                                                                    yB_EncodeConvet_Info.Video_w = video_size.Width;
                                                                    yB_EncodeConvet_Info.Video_h = video_size.Height;
                                                                    // YB_Video_Convert starts the conversion. The loop
                                                                    // then polls YB_Video_Convert_Progress every 500 ms,
                                                                    // calling DoEvents so the window keeps handling
                                                                    // messages, and ends only once the reported value
                                                                    // reaches 100. The per-file percentage goes to the
                                                                    // bar only when the screen has exactly one video
                                                                    // unit.
                                                                    panelPreviewMethod.YB_Video_Convert(yB_EncodeConvet_Info);
                                                                    int tmp_file_convert_progress = 0;
                                                                    while (tmp_file_convert_progress < 100)
                                                                    {
                                                                        System.Windows.Forms.Application.DoEvents();
                                                                        tmp_file_convert_progress = panelPreviewMethod.YB_Video_Convert_Progress();
                                                                        if (num == 1)
                                                                        {
                                                                            this.YB_FmMain_Status_Progress_Show(tmp_file_convert_progress);
                                                                        }
                                                                        System.Threading.Thread.Sleep(500);
                                                                    }
                                                                }
                                                                // The new mapping is added in memory and appended,
                                                                // with a flush, to the conversion file. A later unit
                                                                // with the same source in this run, or a later
                                                                // export, therefore takes the reuse branch instead
                                                                // of converting again.
                                                                hashtable.Add(text5, text19);
                                                                g_tmp_hash_vdo_tr.WriteLine(text5 + "," + text19);
                                                                g_tmp_hash_vdo_tr.Flush();
                                                                text14 = System.IO.Path.GetFileNameWithoutExtension(text19);
                                                                text15 = System.IO.Path.GetExtension(text19);
                                                                if (!YBLedFormPubMethod.YB_Check_String_IsLetterOrDigit(text14))
                                                                {
                                                                    string value7 = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text14);
                                                                    g_tmp_filename_tr.WriteLine(yBVideo.video_unit[j].csGuid + ":" + value7);
                                                                    text14 = yBVideo.video_unit[j].csGuid + text15;
                                                                }
                                                                else
                                                                {
                                                                    text14 += text15;
                                                                }
                                                                text13 = directoryInfo17.FullName + "\\" + text14;
                                                                if (!System.IO.File.Exists(text13))
                                                                {
                                                                    YBLedFormPubMethod.YB_Copy_BigFile(text19, text13);
                                                                    System.Threading.Thread.Sleep(100);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        text14 = System.IO.Path.GetFileNameWithoutExtension(text5);
                                                        text15 = System.IO.Path.GetExtension(text5);
                                                        if (!YBLedFormPubMethod.YB_Check_String_IsLetterOrDigit(text14))
                                                        {
                                                            string value8 = YBLedFormPubMethod.YB_Convert_Text_To_HexString(text14);
                                                            g_tmp_filename_tr.WriteLine(yBVideo.video_unit[j].csGuid + ":" + value8);
                                                            text14 = yBVideo.video_unit[j].csGuid + text15;
                                                        }
                                                        else
                                                        {
                                                            text14 += text15;
                                                        }
                                                        text13 = directoryInfo17.FullName + "\\" + text14;
                                                        if (!System.IO.File.Exists(text13))
                                                        {
                                                            YBLedFormPubMethod.YB_Copy_BigFile(text5, text13);
                                                        }
                                                    }
                                                    // Whatever the branch, text13 is now the file in
                                                    // videos. Its hash goes to the checklist with the
                                                    // device prefix, and the unit's file becomes the
                                                    // relative path. The panel's path becomes the folder
                                                    // part up to the last slash, e.g.
                                                    // /programs/program_0/videos; with several units,
                                                    // the last one sets it.
                                                    string value9 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text13);
                                                    num18 = text13.IndexOf("programs");
                                                    text13 = text13.Substring(num18);
                                                    text13 = "/" + text13.Replace('\\', '/');
                                                    yBVideo.video_unit[j].file = text13;
                                                    g_tmp_md5_tr.WriteLine(value9 + "," + text6 + text13);
                                                    g_tmp_md5_tr.Flush();
                                                    num18 = text13.LastIndexOf("/");
                                                    text7 = text13.Substring(0, num18);
                                                    yBVideo.path = text7;
                                                    // Overall progress is the share of video units done
                                                    // across all programs. For example, with num 4, the
                                                    // third unit gives (int)(3 / 4.0 * 100) = 75.
                                                    num2++;
                                                    num31 = (int)((double)num2 / (double)num * 100.0);
                                                    this.YB_FmMain_Status_Progress_Show(num31);
                                                }
                                            }
                                        }
                                        else if (obj is YBAudio)
                                        {
                                            YBAudio yBAudio = (YBAudio)obj;
                                            if (yBAudio.audio_unit != null)
                                            {
                                                for (int j = 0; j < yBAudio.audio_unit.Length; j++)
                                                {
                                                    audioFile = yBAudio.audio_unit[j].file;
                                                    // Audio keeps its original file name, cut after the
                                                    // last backslash or platform separator, and goes
                                                    // into the audios folder. An existing file of that
                                                    // name is not overwritten, and audio names never go
                                                    // through the filename list.
                                                    num18 = audioFile.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                                    audioDestFile = directoryInfo19.FullName + "\\" + audioFile.Substring(num18 + 1);
                                                    if (!System.IO.File.Exists(audioDestFile))
                                                    {
                                                        // The source is not checked for existence first, so
                                                        // a missing audio file makes File.Copy throw; the
                                                        // catch below then logs it and returns false.
                                                        System.IO.File.Copy(audioFile, audioDestFile);
                                                    }
                                                    string value10 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(audioDestFile);
                                                    num18 = audioDestFile.IndexOf("programs");
                                                    audioDestFile = audioDestFile.Substring(num18);
                                                    audioDestFile = "/" + audioDestFile.Replace('\\', '/');
                                                    yBAudio.audio_unit[j].file = audioDestFile;
                                                    g_tmp_md5_tr.WriteLine(value10 + "," + text6 + audioDestFile);
                                                }
                                            }
                                        }
                                        else if (obj is YBClockPanel)
                                        {
                                            YBClockPanel yBClockPanel = (YBClockPanel)obj;
                                            // The clock, time, countdown, YBLuarPanel and sensor
                                            // branches each produce csGuid.png and csGuid.matrix
                                            // in the material folder. Old copies are deleted first
                                            // so the generator writes fresh ones. Each branch
                                            // pauses 100 ms after generation, then hashes the
                                            // files and rewrites their paths.
                                            string text21 = System.IO.Path.Combine(directoryInfo20.FullName, yBClockPanel.csGuid + ".png");
                                            string text22 = System.IO.Path.Combine(directoryInfo20.FullName, yBClockPanel.csGuid + ".matrix");
                                            if (System.IO.File.Exists(text21))
                                            {
                                                System.IO.File.Delete(text21);
                                            }
                                            if (System.IO.File.Exists(text22))
                                            {
                                                System.IO.File.Delete(text22);
                                            }
                                            // When both ymd_enable and week_enable are "0", no
                                            // matrix is requested: the generator gets an empty
                                            // matrix path, no hash line is written for it and
                                            // matrix_file is set to the empty string.
                                            if (yBClockPanel.ymd_enable == "0" && yBClockPanel.week_enable == "0")
                                            {
                                                text22 = "";
                                            }
                                            ybLedPreivewMethod.YB_Get_ClockPanel_Matrix_PNG(yBClockPanel, text21, text22);
                                            System.Threading.Thread.Sleep(100);
                                            string value11 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text21);
                                            num18 = text21.IndexOf("programs");
                                            text21 = text21.Substring(num18);
                                            text21 = "/" + text21.Replace('\\', '/');
                                            g_tmp_md5_tr.WriteLine(value11 + "," + text6 + text21);
                                            if (text22 != "")
                                            {
                                                string value12 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text22);
                                                // The matrix path reuses num18 from the PNG path.
                                                // Both files sit in the same material folder, so the
                                                // cut at "programs" falls at the same position.
                                                text22 = text22.Substring(num18);
                                                text22 = "/" + text22.Replace('\\', '/');
                                                g_tmp_md5_tr.WriteLine(value12 + "," + text6 + text22);
                                            }
                                            yBClockPanel.bgpng_file = text21;
                                            yBClockPanel.matrix_file = text22;
                                        }
                                        else if (obj is YBTimePanel)
                                        {
                                            YBTimePanel yBTimePanel = (YBTimePanel)obj;
                                            string text23 = System.IO.Path.Combine(directoryInfo20.FullName, yBTimePanel.csGuid + ".png");
                                            string text24 = System.IO.Path.Combine(directoryInfo20.FullName, yBTimePanel.csGuid + ".matrix");
                                            if (System.IO.File.Exists(text23))
                                            {
                                                System.IO.File.Delete(text23);
                                            }
                                            if (System.IO.File.Exists(text24))
                                            {
                                                System.IO.File.Delete(text24);
                                            }
                                            // The time panel has no skip case: both the PNG and
                                            // the matrix are hashed and listed with no existence
                                            // check.
                                            ybLedPreivewMethod.YB_Get_TimePanel_Matrix_PNG(yBTimePanel, text23, text24);
                                            System.Threading.Thread.Sleep(100);
                                            string value13 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text23);
                                            string value14 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text24);
                                            num18 = text23.IndexOf("programs");
                                            text23 = text23.Substring(num18);
                                            text23 = "/" + text23.Replace('\\', '/');
                                            text24 = text24.Substring(num18);
                                            text24 = "/" + text24.Replace('\\', '/');
                                            yBTimePanel.bgpng_file = text23;
                                            yBTimePanel.matrix_file = text24;
                                            g_tmp_md5_tr.WriteLine(value13 + "," + text6 + text23);
                                            g_tmp_md5_tr.WriteLine(value14 + "," + text6 + text24);
                                        }
                                        else if (obj is YBCountDownPanel)
                                        {
                                            YBCountDownPanel yBCountDownPanel = (YBCountDownPanel)obj;
                                            string text25 = System.IO.Path.Combine(directoryInfo20.FullName, yBCountDownPanel.csGuid + ".png");
                                            string text26 = System.IO.Path.Combine(directoryInfo20.FullName, yBCountDownPanel.csGuid + ".matrix");
                                            if (System.IO.File.Exists(text25))
                                            {
                                                System.IO.File.Delete(text25);
                                            }
                                            if (System.IO.File.Exists(text26))
                                            {
                                                System.IO.File.Delete(text26);
                                            }
                                            // The countdown branch follows the time-panel steps
                                            // exactly, with its own generator.
                                            ybLedPreivewMethod.YB_Get_CountDownPanel_Matrix_PNG(yBCountDownPanel, text25, text26);
                                            System.Threading.Thread.Sleep(100);
                                            string value15 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text25);
                                            string value16 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text26);
                                            num18 = text25.IndexOf("programs");
                                            text25 = text25.Substring(num18);
                                            text25 = "/" + text25.Replace('\\', '/');
                                            text26 = text26.Substring(num18);
                                            text26 = "/" + text26.Replace('\\', '/');
                                            yBCountDownPanel.bgpng_file = text25;
                                            yBCountDownPanel.matrix_file = text26;
                                            g_tmp_md5_tr.WriteLine(value15 + "," + text6 + text25);
                                            g_tmp_md5_tr.WriteLine(value16 + "," + text6 + text26);
                                        }
                                        else if (obj is YBLuarPanel)
                                        {
                                            YBLuarPanel yBLuarPanel = (YBLuarPanel)obj;
                                            string text27 = System.IO.Path.Combine(directoryInfo20.FullName, yBLuarPanel.csGuid + ".png");
                                            string text28 = System.IO.Path.Combine(directoryInfo20.FullName, yBLuarPanel.csGuid + ".matrix");
                                            if (System.IO.File.Exists(text27))
                                            {
                                                System.IO.File.Delete(text27);
                                            }
                                            if (System.IO.File.Exists(text28))
                                            {
                                                System.IO.File.Delete(text28);
                                            }
                                            // The YBLuarPanel branch also follows the time-panel
                                            // steps, using YB_Get_LuarPanel_Matrix_PNG.
                                            ybLedPreivewMethod.YB_Get_LuarPanel_Matrix_PNG(yBLuarPanel, text27, text28);
                                            System.Threading.Thread.Sleep(100);
                                            string value17 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text27);
                                            string value18 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text28);
                                            num18 = text27.IndexOf("programs");
                                            text27 = text27.Substring(num18);
                                            text27 = "/" + text27.Replace('\\', '/');
                                            text28 = text28.Substring(num18);
                                            text28 = "/" + text28.Replace('\\', '/');
                                            yBLuarPanel.bgpng_file = text27;
                                            yBLuarPanel.matrix_file = text28;
                                            g_tmp_md5_tr.WriteLine(value17 + "," + text6 + text27);
                                            g_tmp_md5_tr.WriteLine(value18 + "," + text6 + text28);
                                        }
                                        else if (obj is YBSensorPanel)
                                        {
                                            YBSensorPanel yBSensorPanel = (YBSensorPanel)obj;
                                            string text29 = System.IO.Path.Combine(directoryInfo20.FullName, yBSensorPanel.csGuid + ".png");
                                            string text30 = System.IO.Path.Combine(directoryInfo20.FullName, yBSensorPanel.csGuid + ".matrix");
                                            if (System.IO.File.Exists(text29))
                                            {
                                                System.IO.File.Delete(text29);
                                            }
                                            if (System.IO.File.Exists(text30))
                                            {
                                                System.IO.File.Delete(text30);
                                            }
                                            // The sensor writer takes the matrix path before the
                                            // PNG path, the reverse order of the preview-method
                                            // generators. Its results are stored in bg_pic and
                                            // matrix_path rather than bgpng_file and matrix_file.
                                            YBLedFormPubMethod.YB_SensorPanel_Writer_Material_File(text30, text29, yBSensorPanel);
                                            System.Threading.Thread.Sleep(100);
                                            string value19 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text29);
                                            string value20 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text30);
                                            num18 = text29.IndexOf("programs");
                                            text29 = text29.Substring(num18);
                                            text29 = "/" + text29.Replace('\\', '/');
                                            text30 = text30.Substring(num18);
                                            text30 = "/" + text30.Replace('\\', '/');
                                            yBSensorPanel.bg_pic = text29;
                                            yBSensorPanel.matrix_path = text30;
                                            g_tmp_md5_tr.WriteLine(value19 + "," + text6 + text29);
                                            g_tmp_md5_tr.WriteLine(value20 + "," + text6 + text30);
                                        }
                                    }
                                    else
                                    {
                                        // Picture panels take two passes. The first expands the
                                        // unit list, rendering each .txf, .txs or .grd file into
                                        // numbered frames and giving every resulting unit a fresh
                                        // consecutive order. The second places each unit's image
                                        // in pics and hashes it. A new renderer instance is made
                                        // for each picture panel.
                                        YBPicture yBPicture2 = (YBPicture)obj;
                                        if (yBPicture2.pic_unit != null)
                                        {
                                            arrayList3 = new System.Collections.ArrayList();
                                            panelPreviewMethod = new YBLedPreivewMethod();
                                            num4 = 0;
                                            for (int j = 0; j < yBPicture2.pic_unit.Length; j++)
                                            {
                                                picFile = yBPicture2.pic_unit[j].file;
                                                if (!System.IO.File.Exists(picFile))
                                                {
                                                    string @string = GobalData.allcatalog.GetString("File no exists,[{0}].");
                                                    string text16 = string.Format(@string, picFile);
                                                    this.YB_FmMain_StatusBar_ShowMessage(text16);
                                                    System.Threading.Thread.Sleep(1000);
                                                    return false;
                                                }
                                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(picFile);
                                                string extension = fileInfo.Extension;
                                                // Extension matching is case-sensitive, so only
                                                // lower-case .txf, .txs and .grd files are expanded;
                                                // every other file passes through as a single unit.
                                                if (extension == ".txf" || extension == ".txs" || extension == ".grd")
                                                {
                                                    // Frames go to a subfolder of the text-picture
                                                    // folder named after the file without its extension.
                                                    // text33 builds the frame prefix, so notice.txf
                                                    // yields notice.txf-1.bmp, notice.txf-2.bmp and so
                                                    // on.
                                                    string text31 = fileInfo.Name.Replace(extension, "");
                                                    System.IO.DirectoryInfo directoryInfo21 = directoryInfo15.CreateSubdirectory(text31);
                                                    string text32 = directoryInfo21.FullName + "\\";
                                                    string text33 = text31;
                                                    int num5 = 0;
                                                    int num6 = 0;
                                                    // num5 is the mode passed to YB_Preview_TextToPic
                                                    // (.txs 0, .txf 1, .grd 2), and num6 picks the frame
                                                    // format (1 PNG, 0 BMP). A .txs file always gives
                                                    // PNG frames. A .txf or .grd file gives PNG only
                                                    // when the panel type is 1 and area_overlap_flag is
                                                    // set.
                                                    if (extension == ".txf")
                                                    {
                                                        num5 = 1;
                                                        if (yBPicture2.type == 1 && yBPicture2.area_overlap_flag)
                                                        {
                                                            num6 = 1;
                                                        }
                                                        else
                                                        {
                                                            num6 = 0;
                                                        }
                                                        text33 += ".txf-";
                                                    }
                                                    else if (extension == ".txs")
                                                    {
                                                        num5 = 0;
                                                        num6 = 1;
                                                        text33 += ".txs-";
                                                    }
                                                    else if (extension == ".grd")
                                                    {
                                                        num5 = 2;
                                                        if (yBPicture2.type == 1 && yBPicture2.area_overlap_flag)
                                                        {
                                                            num6 = 1;
                                                        }
                                                        else
                                                        {
                                                            num6 = 0;
                                                        }
                                                        text33 += ".grd-";
                                                    }
                                                    int num7 = 0;
                                                    // For a .txs unit with display_effects 46 or 47, the
                                                    // renderer gets 0 as its fourth argument and the
                                                    // default blank_num as its last; every other case
                                                    // gets 1 and 0. The return value is the number of
                                                    // frames.
                                                    if (num5 == 0 && yBPicture2.pic_unit[j].display_effects >= 46 && yBPicture2.pic_unit[j].display_effects <= 47)
                                                    {
                                                        num7 = panelPreviewMethod.YB_Preview_TextToPic(text32, picFile, num5, 0, yBPicture2.w, yBPicture2.h, num6, GobalData.gdata_YB_Pic_Unit_Default_Value_Settings.blank_num);
                                                    }
                                                    else
                                                    {
                                                        num7 = panelPreviewMethod.YB_Preview_TextToPic(text32, picFile, num5, 1, yBPicture2.w, yBPicture2.h, num6, 0);
                                                    }
                                                    // Each frame copies the source unit's stay time,
                                                    // effects and speeds and takes the next order
                                                    // number. For example, units a.jpg, b.txf (3 frames)
                                                    // and c.png become five units with orders 0 to 4. A
                                                    // render that returns 0 frames drops the unit.
                                                    YBPicture_Unit[] array = new YBPicture_Unit[num7];
                                                    for (int k = 0; k < num7; k++)
                                                    {
                                                        array[k] = new YBPicture_Unit();
                                                        if (num6 == 0)
                                                        {
                                                            array[k].file = text32 + text33 + (k + 1).ToString() + ".bmp";
                                                        }
                                                        else if (num6 == 1)
                                                        {
                                                            array[k].file = text32 + text33 + (k + 1).ToString() + ".png";
                                                        }
                                                        array[k].order = (ushort)num4;
                                                        array[k].stay_time = yBPicture2.pic_unit[j].stay_time;
                                                        array[k].display_effects = yBPicture2.pic_unit[j].display_effects;
                                                        array[k].display_speed = yBPicture2.pic_unit[j].display_speed;
                                                        array[k].clear_effects = yBPicture2.pic_unit[j].clear_effects;
                                                        array[k].clear_speed = yBPicture2.pic_unit[j].clear_speed;
                                                        array[k].pixel_speed = yBPicture2.pic_unit[j].pixel_speed;
                                                        arrayList3.Add(array[k]);
                                                        num4++;
                                                    }
                                                }
                                                else
                                                {
                                                    // An ordinary unit is kept as it is and only
                                                    // renumbered, so the order values stay contiguous
                                                    // across the expanded list.
                                                    yBPicture2.pic_unit[j].order = (ushort)num4;
                                                    arrayList3.Add(yBPicture2.pic_unit[j]);
                                                    num4++;
                                                }
                                            }
                                            YBPicture_Unit[] array2 = arrayList3.ToArray(typeof(YBPicture_Unit)) as YBPicture_Unit[];
                                            // Unit l is stored as
                                            // program_N_pic_panel{z_order}_pic{l}. Sources ending
                                            // in .png or .PNG are copied with overwrite. Anything
                                            // else, BMP frames included, is converted to the
                                            // panel's w by h using its stretchimagestyle and saved
                                            // as BMP.
                                            for (int l = 0; l < array2.Length; l++)
                                            {
                                                picFile = array2[l].file;
                                                if (picFile.EndsWith(".png") || picFile.EndsWith(".PNG"))
                                                {
                                                    text4 = directoryInfo18.FullName + "\\" + text3 + "_pic_panel" + yBPicture2.z_order.ToString() + "_pic" + l.ToString() + ".png";
                                                    System.IO.File.Copy(picFile, text4, true);
                                                }
                                                else
                                                {
                                                    text4 = directoryInfo18.FullName + "\\" + text3 + "_pic_panel" + yBPicture2.z_order.ToString() + "_pic" + l.ToString() + ".bmp";
                                                    bitmap = YBLedFormPubMethod.YB_Convert_Picture(picFile, new System.Drawing.Size(yBPicture2.w, yBPicture2.h), yBPicture2.stretchimagestyle);
                                                    bitmap.Save(text4, System.Drawing.Imaging.ImageFormat.Bmp);
                                                    bitmap.Dispose();
                                                    bitmap = null;
                                                }
                                                string value21 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text4);
                                                num18 = text4.IndexOf("programs");
                                                text4 = text4.Substring(num18);
                                                text4 = "/" + text4.Replace('\\', '/');
                                                // The unit keeps the relative path, while the
                                                // checklist line gets the device prefix added in
                                                // front.
                                                array2[l].file = text4;
                                                text4 = text6 + text4;
                                                g_tmp_md5_tr.WriteLine(value21 + "," + text4);
                                                g_tmp_md5_tr.Flush();
                                            }
                                            // The expanded array replaces pic_unit on the working
                                            // copy, so program.xml lists the rendered frames
                                            // instead of the .txf, .txs or .grd source.
                                            yBPicture2.pic_unit = array2;
                                        }
                                    }
                                }
                            }
                            // program.xml is written after all panels, so it carries the rewritten
                            // relative paths. text2 receives the XML builder's out value, and the
                            // catch below appends it to the logged message.
                            text5 = directoryInfo16.FullName + "\\program.xml";
                            if (System.IO.File.Exists(text5))
                            {
                                System.IO.File.Delete(text5);
                            }
                            ybProgramXmlTools.YB_Create_SDCard_Program_Xml_By_YBProgram(text5, ybScreen, ybProgram, out text2);
                            string value22 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(text5);
                            // Substring(num18 - 1) keeps the backslash before "programs", which
                            // becomes the leading slash. So ...\programs\program_0\program.xml
                            // gives /programs/program_0/program.xml, the same form as the "/" +
                            // Substring(num18) used for media.
                            num18 = text5.IndexOf("programs");
                            text5 = text5.Substring(num18 - 1).Replace('\\', '/');
                            g_tmp_md5_tr.WriteLine(value22 + "," + text6 + text5);
                            ybProgram = null;
                            // Clearing program_changed on the node's own program makes the next
                            // export skip this program for as long as its folder exists.
                            ybProgram2.program_changed = false;
                            // The filename list is closed before it is hashed, so its whole
                            // content is on disk. Its hash line is the last one written before the
                            // checklist itself is closed.
                            if (g_tmp_filename_tr != null)
                            {
                                g_tmp_filename_tr.Close();
                                g_tmp_filename_tr.Dispose();
                            }
                            if (g_tmp_filename_fs != null)
                            {
                                g_tmp_filename_fs.Close();
                                g_tmp_filename_fs.Dispose();
                            }
                            string value23 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(filenameListPath);
                            num18 = filenameListPath.IndexOf("programs");
                            filenameListPath = filenameListPath.Substring(num18 - 1).Replace('\\', '/');
                            g_tmp_md5_tr.WriteLine(value23 + "," + text6 + filenameListPath);
                            if (g_tmp_md5_tr != null)
                            {
                                g_tmp_md5_tr.Close();
                                g_tmp_md5_tr.Dispose();
                            }
                            if (g_tmp_md5_fs != null)
                            {
                                g_tmp_md5_fs.Close();
                                g_tmp_md5_fs.Dispose();
                            }
                            // The finished checklist and the program folder are passed to
                            // YB_FmMain_ClearUp_Program_By_Md5File only after the checklist writer
                            // has been closed.
                            this.YB_FmMain_ClearUp_Program_By_Md5File(md5Path, text8);
                        }
                        else
                        {
                            // An unchanged program whose folder exists keeps its files and
                            // checklist; the second pass still adds it to the playlist and the
                            // keep list.
                            text5 = directoryInfo16.FullName + "\\program.xml";
                            num18 = text5.IndexOf("programs");
                            text5 = text5.Substring(num18 - 1).Replace('\\', '/');
                        }
                    }
                }
                // Second pass: every node with state image 7, rebuilt or not, goes into the keep
                // list and into the playlist in node order. Each entry uses its program.xml path
                // in /programs/program_N/program.xml form.
                for (int i = 0; i < count; i++)
                {
                    text3 = "program_" + i.ToString();
                    text8 = text + "\\" + text3;
                    DirectoryInfo directoryInfo22 = new DirectoryInfo(text8);
                    if (yb_screen_node.Nodes[i].StateImageIndex != 6 && yb_screen_node.Nodes[i].StateImageIndex == 7)
                    {
                        ValneFen.YBProgram.YBProgram ybProgram3 = (ValneFen.YBProgram.YBProgram)yb_screen_node.Nodes[i].Tag;
                        arrayList2.Add(directoryInfo22.FullName);
                        text5 = directoryInfo22.FullName + "\\program.xml";
                        num18 = text5.IndexOf("programs");
                        text5 = text5.Substring(num18 - 1).Replace('\\', '/');
                        ybProgramXmlTools.YB_Create_SDCard_Program_PlayList_Xml(str, text3, text5, ybProgram3);
                    }
                }
                // Stale folders are the pre-run snapshot minus the keep list. For example, if
                // programs held program_0 to program_4 and the screen now has three state-7 nodes,
                // program_3 and program_4 are deleted. A folder left for a node in any other state
                // is deleted as well.
                System.Collections.ArrayList arrayList4 = new System.Collections.ArrayList();
                for (int i = 0; i < arrayList.Count; i++)
                {
                    if (!arrayList2.Contains(arrayList[i]))
                    {
                        arrayList4.Add(arrayList[i]);
                    }
                }
                for (int i = 0; i < arrayList4.Count; i++)
                {
                    DirectoryInfo directoryInfo23 = new DirectoryInfo(arrayList4[i].ToString());
                    if (directoryInfo23.Exists)
                    {
                        directoryInfo23.Delete(true);
                    }
                }
                // lists\md5checklist.txt is rebuilt with a single line for the playlist, e.g.
                // hash,prefix/lists/playlist_1.xml, but only when the playlist exists. Otherwise
                // the old checklist is removed and no new one is written.
                string text34 = directoryInfo5.FullName + "\\md5checklist.txt";
                if (System.IO.File.Exists(text34))
                {
                    System.IO.File.Delete(text34);
                }
                if (System.IO.File.Exists(str))
                {
                    g_tmp_md5_fs = new System.IO.FileStream(text34, System.IO.FileMode.Create);
                    g_tmp_md5_tr = new System.IO.StreamWriter(g_tmp_md5_fs);
                    string value24 = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str);
                    num18 = str.IndexOf("lists");
                    string text35 = str.Substring(num18 - 1).Replace('\\', '/');
                    g_tmp_md5_tr.WriteLine(value24 + "," + text6 + text35);
                    g_tmp_md5_tr.Flush();
                    g_tmp_md5_tr.Close();
                    g_tmp_md5_fs.Close();
                }
                // Reaching here means both passes, the stale cleanup and the playlist checklist
                // step all ran without an exception.
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a failed copy or a missing audio file, is logged with
                // text2 appended and returns false. Files already written stay on disk.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Group_Onbonbx_Package", ex.Message + text2);
                return false;
            }
            finally
            {
                // The finally block runs on every exit from the try, the missing-file returns
                // included. Resetting g_tmp_all_conv_settings means the next export shows the
                // conversion settings form again for each video.
                this.FmMain_File_Read_Write_Dispose();
                g_tmp_all_conv_settings = false;
            }
        }
    }
}
