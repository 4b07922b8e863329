/*
 * Builds an export package on disk from the project's programlist folder and also holds several
 * main-form handlers: the closing prompt, status bar text, toolbar routing for media list editing,
 * copying unit settings down a list, tree node search and preview images. The export parses each
 * program file, walks its panels, copies every referenced media file into a per-program folder and
 * rewrites the panel's paths to package-relative form. It adds an MD5 line for each copied file to
 * one shared checklist, then writes the program's card XML and adds its playlist entry. The path
 * rewrites are made on the parsed program object before the XML writers read it, so copying,
 * rewriting and writing must happen in that order. The other handlers share form state: the
 * selected tree node, the guid arrays kept in the list box Tags, the saved flag and the search
 * counters.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.Sockets;
using YBLedShowCommCSharp;
using YBLog;
using ValneFen.YBProgram;
using YBUIDesignControl_v2;

namespace ValneFen
{
    /// <summary>
    /// FmMain
    /// </summary>
    public partial class FmMain_v2 : System.Windows.Forms.Form,IMessageFilter
    {
        #region YB FmMain_v2 Init Functions
        /********************************************
         *功能描述：FmMain窗体界面节目导出为onbonbx目录包
         *********************************************/
        private void FmMain_Export_Onbonbx_Package(string yb_export_path)
        {
            // yb_export_path is the folder the user chose. CreateSubdirectory returns the existing
            // folder when onbonbx is already there, so a second export into the same place reuses
            // it. Files already present with the same content are then left as they are rather
            // than copied again.
            DirectoryInfo dic_export_path = new DirectoryInfo(yb_export_path);
            // All package folders are created under onbonbx before any program is read, so they
            // exist even if the export later stops on an error.
            DirectoryInfo dic_onbonbx = dic_export_path.CreateSubdirectory("onbonbx");

             DirectoryInfo dic_share = dic_onbonbx.CreateSubdirectory("share");
             // Media copies and each program.xml go under programs. The package-relative paths
             // written below are cut from full paths at the text "programs", so this folder name
             // and that cut must stay in step.
             DirectoryInfo dic_program = dic_onbonbx.CreateSubdirectory("programs");
             // lists receives the playlist file that names each exported program folder.
             DirectoryInfo dic_list = dic_onbonbx.CreateSubdirectory("lists");
             DirectoryInfo dic_font = dic_onbonbx.CreateSubdirectory("fonts");
             DirectoryInfo dic_log = dic_onbonbx.CreateSubdirectory("log");
             DirectoryInfo dic_config = dic_onbonbx.CreateSubdirectory("configs");
             DirectoryInfo dic_batch = dic_onbonbx.CreateSubdirectory("batchs");
             DirectoryInfo dic_schedule = dic_onbonbx.CreateSubdirectory("schedules");
             DirectoryInfo dic_bulletin = dic_onbonbx.CreateSubdirectory("bulletin");
             DirectoryInfo dic_table = dic_onbonbx.CreateSubdirectory("tables");
             // These working strings are declared once and reused for every program and panel, so
             // each branch sets them again before it reads them.
             string str_root = "";
             string str_program = "";
             string str_file = "";
             YBProgram.YBPicture pic;
             YBProgram.YBVideo video;
             YBProgram.YBAudio audio;
             YBProgram.YBClockPanel clk;
             // str_furl holds a source media path. str_targetfurl (pictures) and str_FURL (video,
             // audio, clock) hold the destination, first as a full disk path and then, after the
             // cut at "programs", as the package path stored in the panel and the checklist.
             string str_furl = "";
             string str_targetfurl = "";
             string str_FURL = "";
             string str_targetFURL = "";
             //markdown
             string str_markdown = "";
             // Holds the MD5 text of each copied picture, video or audio file until it is written
             // next to its package path in the checklist.
             string str_orgin_markdown = "";
             string str_targetmarkdown = "";
             
             // ptr is reused: first as the index of "programs" in a target path, and in the video
             // branch as the index of the last "/" that ends the folder part.
             int ptr=-1;
             // Every program is added to this single playlist_1.xml under lists.
             string str_playlistfurl = dic_list.FullName + "\\playlist_1.xml";
             // Filled through the out parameter of the program XML writer. It is never reset
             // between programs, and the catch appends it to the logged message, so an error
             // carries the text left by the last program.xml written.
             string str_addstr = "";

             string str_itemname = "md5checklist.txt";//检验文件
             string str_tempPath = Application.StartupPath + "\\temp";
             // The temp folder under the application's startup path must already exist.
             // File.Create throws if it does not, and because this runs before the try block, that
             // exception leaves the method unlogged.
             string str_indexfilepath = Path.Combine(str_tempPath, str_itemname);
             // The temp checklist file is only created if it is missing. File.Create's returned
             // stream is never closed, so the handle stays open for the life of the process.
             if (!File.Exists(str_indexfilepath))
             {
                 File.Create(str_indexfilepath);
             }

             //checklist file

             string str_checkfilepath = dic_program.FullName+"\\md5checklist.txt";
             // FileMode.Create truncates any checklist left by an earlier export to the same
             // folder.
             FileStream fs_checklist = new FileStream(str_checkfilepath,FileMode.Create);
             // The writer is created with StreamWriter's default UTF-8 encoding. Every checklist
             // line for every program in this export goes through this one writer, into one file
             // in the programs folder.
             TextWriter tw_checklist = new StreamWriter(fs_checklist);
             
             // One tools instance both parses each source program file and writes the card-side
             // program.xml and playlist entries for it.
             YBProgramXmlTools yb_xmltocls = new YBProgramXmlTools();

             // Any failure stops the whole export at that point. The folders and checklist lines
             // written so far remain, and only the message is logged.
             try
             {
                 // A missing project program folder makes GetDirectories throw into the catch
                 // below. The export then stops with only the empty package folders and an empty
                 // checklist written.
                 DirectoryInfo dic_root = new DirectoryInfo(this.g_yb_appsoft_project_program_path);
                 DirectoryInfo[] dic_roots = dic_root.GetDirectories();
                 
                 for (int i = 0; i < dic_roots.Length; i++)
                 {
                     str_root = dic_roots[i].Name;

                     // Only the programlist folder is exported. Other folders under the project
                     // program path are skipped.
                     if (str_root == "programlist")
                     {
                         DirectoryInfo dic = dic_roots[i];
                         // Each file directly in programlist is treated as one program file,
                         // whatever its extension. GetFiles without a pattern lists only the top
                         // level, so nested folders are not read.
                         FileInfo[] furls = dic.GetFiles();

                         for (int j = 0; j < furls.Length; j++)
                         {
                             // Program folders are numbered by file position within programlist,
                             // so their names depend on the order GetFiles returns. The same name
                             // is passed to the playlist entry.
                             str_program = "program_" + j.ToString();
                             // If program_j already exists from an earlier export,
                             // CreateSubdirectory reuses it together with its media subfolders.
                             DirectoryInfo dic_programroot = dic_program.CreateSubdirectory(str_program);
                             // Video units are copied into videos, picture units and clock
                             // backgrounds into pics, and audio units into audios, all below this
                             // program's folder.
                             DirectoryInfo dic_programroot_videoroot = dic_programroot.CreateSubdirectory("videos");
                             DirectoryInfo dic_programroot_picroot = dic_programroot.CreateSubdirectory("pics");
                             DirectoryInfo dic_programroot_audioroot = dic_programroot.CreateSubdirectory("audios");
                             DirectoryInfo dic_programroot_materialroot = dic_programroot.CreateSubdirectory("material");
                             str_file = furls[j].FullName;
                             // The source program is parsed into objects once. Every later file
                             // path change is written into this object, and program.xml and the
                             // playlist entry are then built from it.
                             YBProgram.YBProgram ybprogram = yb_xmltocls.YB_Get_YBProgram_By_ProgramInfo_Soft_XML(str_file);
                             YBProgram.YBScene ybscene = null;
                             object ybpanel = null;
                             Int32 int_panel_count = 0;
                             // These picture working values are set fresh each time a picture
                             // panel with units is met. The expanded list and running order
                             // therefore start over for every picture panel.
                             ArrayList arlist_pic_unit_done = null;
                             YBLedPreivewMethod yb_Method = null;
                             int int_pic_unit_index = 0;

                             // The program's own panels are exported first, then each scene's.
                             // Null scenes, scenes without panels and panel types other than
                             // picture, video, audio and clock are passed through to the playlist
                             // unchanged.
                             YBProgram.YBScene[] ybscenes = new YBProgram.YBScene[1 + (ybprogram.scenes != null ? ybprogram.scenes.Length : 0)];
                             // Slot 0 is a scene made only to carry the program's top-level
                             // panels, so both levels go through one loop. Example: a program with
                             // 2 scenes gives an array of 3, its own panels first and the scenes
                             // at 1 and 2.
                             ybscenes[0] = new YBProgram.YBScene();
                             ybscenes[0].panels = ybprogram.panels;
                             // CopyTo places the same scene references into the combined array, so
                             // panel changes made through it are changes to the program's own
                             // scenes.
                             if (ybprogram.scenes != null)
                                 ybprogram.scenes.CopyTo(ybscenes, 1);
                             // A program with neither top-level panels nor scenes skips the media
                             // loop and still gets a program.xml and a playlist entry.
                             if (ybprogram.panels != null || ybprogram.scenes != null)
                             {
                                 for (int k = 0; k < ybscenes.Length; k++)
                                 {
                                     ybscene = ybscenes[k];
                                     if (ybscene != null)
                                     {
                                         if (ybscene.panels != null)
                                         {
                                             int_panel_count = ybscene.panels.Length;
                                             for (int m = 0; m < int_panel_count; m++)
                                             {
                                                 ybpanel = ybscene.panels[m];
                                                 // Panels are told apart by runtime type. Each panel
                                                 // is handled by at most one branch, and any other
                                                 // type is left as loaded.
                                                 if (ybpanel is YBProgram.YBPicture)
                                                 {
                                                     #region YBPicture
                                                     pic = (YBProgram.YBPicture)ybpanel;
                                                     // A picture panel whose unit array is null is left
                                                     // as loaded: no file is copied, no path rewritten
                                                     // and no checklist line written for it.
                                                     if (pic.pic_unit != null)
                                                     {
                                                         arlist_pic_unit_done = new ArrayList();
                                                         yb_Method = new YBLedPreivewMethod();
                                                         int_pic_unit_index = 0;
                                                         // Rendering needs this shared text-picture folder
                                                         // before CreateSubdirectory runs below. It is
                                                         // created for every picture panel with units, even
                                                         // one with no text units.
                                                         DirectoryInfo dic_programroot_txfroot = new DirectoryInfo(this.g_yb_appsoft_text_pic_path);
                                                         if (!dic_programroot_txfroot.Exists)
                                                         {
                                                             dic_programroot_txfroot.Create();
                                                         }
                                                         for (int n = 0; n < pic.pic_unit.Length; n++)
                                                         {
                                                             str_furl = pic.pic_unit[n].file;
                                                             #region 判断文件文件格式
                                                             // The extension test is case-sensitive, so a unit
                                                             // named NOTICE.TXF does not match here and is copied
                                                             // as an ordinary file rather than rendered into
                                                             // images.
                                                             FileInfo fileInfo = new FileInfo(str_furl);
                                                             string extName = fileInfo.Extension;
                                                             if (extName == ".txf" || extName == ".txs")
                                                             {
                                                                 //导出到记录位置
                                                                 string fileName = fileInfo.Name.Replace(extName, "");
                                                                 // Each text unit renders into its own subfolder,
                                                                 // named after the file without its extension, under
                                                                 // the shared text-picture path. That path is deleted
                                                                 // recursively once this picture panel is finished.
                                                                 DirectoryInfo dic_temp = dic_programroot_txfroot.CreateSubdirectory(fileName);
                                                                 // filePath ends with a separator, so the renderer
                                                                 // and the unit paths built below can append image
                                                                 // names to it directly.
                                                                 string filePath = dic_temp.FullName + "\\";
                                                                 string bmpName = fileName;
                                                                 // The two flags are set as opposite pairs. A .txf
                                                                 // unit gives int_ftyp 1 and int_stringpic 0 and is
                                                                 // read back as .bmp files. A .txs unit gives 0 and 1
                                                                 // and is read back as .png files.
                                                                 int int_ftyp = 0;
                                                                 int int_stringpic = 0;
                                                                 if (extName == ".txf")
                                                                 {
                                                                     int_ftyp = 1;
                                                                     int_stringpic = 0;
                                                                     bmpName += ".txf-";
                                                                 }
                                                                 else if (extName == ".txs")
                                                                 {
                                                                     int_ftyp = 0;
                                                                     int_stringpic = 1;
                                                                     bmpName += ".txs-";
                                                                 }
                                                                 // picCount is the number of images the renderer
                                                                 // reports. The paths below assume it wrote exactly
                                                                 // that many, named bmpName plus a 1-based index. A
                                                                 // count of 0 drops the text unit from the panel
                                                                 // altogether.
                                                                 int picCount = 0;
                                                                 // The extra blank_num argument and the different
                                                                 // mode flag are passed only for .txs units with
                                                                 // display effect 46 or 47. Every other text unit is
                                                                 // rendered with mode 1 and a blank count of 0.
                                                                 if (int_ftyp == 0 &&(pic.pic_unit[n].display_effects>=46 && pic.pic_unit[n].display_effects <=47))
                                                                 {
                                                                     // Both calls render at the picture panel's own width
                                                                     // and height. In this branch the blank count comes
                                                                     // from the global default picture-unit settings, not
                                                                     // from the unit itself.
                                                                     picCount = yb_Method.YB_Preview_TextToPic(filePath, str_furl, int_ftyp, 0, pic.w, pic.h, int_stringpic, GobalData.gdata_YB_Pic_Unit_Default_Value_Settings.blank_num);
                                                                 }
                                                                 else
                                                                 {
                                                                     picCount = yb_Method.YB_Preview_TextToPic(filePath, str_furl, int_ftyp, 1, pic.w, pic.h, int_stringpic, 0);
                                                                 }


                                                                 // Text units (.txf/.txs) are rendered into picCount
                                                                 // numbered images, and each becomes its own unit
                                                                 // that inherits the source unit's timing and
                                                                 // effects. Example: a .txs file "news.txs" rendered
                                                                 // into 3 pages gives news.txs-1.png, news.txs-2.png
                                                                 // and news.txs-3.png, with orders continuing from
                                                                 // the running index.
                                                                 YBProgram.YBPicture_Unit[] clspic = new YBProgram.YBPicture_Unit[picCount];
                                                                 for (int ibmp = 0; ibmp < picCount; ibmp++)
                                                                 {
                                                                     clspic[ibmp] = new YBPicture_Unit();
                                                                     // Example: notice.txf rendered into 2 images gives
                                                                     // ...\notice\notice.txf-1.bmp and
                                                                     // ...\notice\notice.txf-2.bmp. These paths are then
                                                                     // copied into pics like any other picture.
                                                                     if (int_stringpic == 0)
                                                                         clspic[ibmp].file = filePath + bmpName + (ibmp + 1).ToString() + ".bmp";
                                                                     else if (int_stringpic == 1)
                                                                         clspic[ibmp].file = filePath + bmpName + (ibmp + 1).ToString() + ".png";
                                                                     // The order is the running index over all the
                                                                     // expanded units of this picture, not n, so units
                                                                     // after a multi-page text unit shift up. Example:
                                                                     // units [a.bmp, t.txf with 2 pages, b.bmp] get
                                                                     // orders 0, 1, 2, 3.
                                                                     clspic[ibmp].order = (ushort)int_pic_unit_index;
                                                                     // Only the timing and effect fields below are taken
                                                                     // from the source unit. Other fields of the new unit
                                                                     // keep whatever its constructor gives them.
                                                                     clspic[ibmp].stay_time = pic.pic_unit[n].stay_time;
                                                                     clspic[ibmp].display_effects = pic.pic_unit[n].display_effects;
                                                                     clspic[ibmp].display_speed = pic.pic_unit[n].display_speed;
                                                                     clspic[ibmp].clear_effects = pic.pic_unit[n].clear_effects;
                                                                     clspic[ibmp].clear_speed = pic.pic_unit[n].clear_speed;
                                                                     clspic[ibmp].pixel_speed = pic.pic_unit[n].pixel_speed;
                                                                     // The expanded units replace the text unit at its
                                                                     // place in the sequence, so page order follows the
                                                                     // unit order of the source list.
                                                                     arlist_pic_unit_done.Add(clspic[ibmp]);
                                                                     int_pic_unit_index++;
                                                                 }
                                                             }
                                                             else
                                                             {
                                                                 // A non-text unit keeps its own object and only has
                                                                 // its order renumbered. The change is written into
                                                                 // the loaded unit itself.
                                                                 pic.pic_unit[n].order = (ushort)int_pic_unit_index;
                                                                 arlist_pic_unit_done.Add(pic.pic_unit[n]);
                                                                 int_pic_unit_index++;
                                                             }
                                                             #endregion
                                                         }
                                                         // From here on the expanded list replaces the
                                                         // panel's units. Later steps must not rely on the
                                                         // unit count loaded from the program XML.
                                                         YBPicture_Unit[] picunit = arlist_pic_unit_done.ToArray(typeof(YBProgram.YBPicture_Unit)) as YBPicture_Unit[];
                                                         for (int n = 0; n < picunit.Length; n++)
                                                         {
                                                             str_furl = picunit[n].file;
                                                             // Only the file name is kept from the source path.
                                                             // Two sources from different folders with the same
                                                             // name therefore meet in the same pics folder and
                                                             // are told apart by the hash loop below.
                                                             str_targetfurl = dic_programroot_picroot.FullName + "\\" + Path.GetFileName(str_furl);
                                                             // A file of the same name and content is copied only
                                                             // once per program folder. One of the same name but
                                                             // other content gets a numbered name, as "1_a.bmp".
                                                             for (int same = 1; File.Exists(str_targetfurl) && YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_targetfurl) != YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_furl); same++)
                                                                 str_targetfurl = dic_programroot_picroot.FullName + "\\" + same + "_" + Path.GetFileName(str_furl);
                                                             // When the rename loop stopped on an identical
                                                             // existing file, no copy is made. A checklist line
                                                             // is still written, so a file used by two units of
                                                             // one program appears twice in the checklist.
                                                             if (!File.Exists(str_targetfurl))
                                                             {
                                                                 // File.Copy is called without overwrite. The
                                                                 // existence check just above keeps it from throwing
                                                                 // on a target that is already there.
                                                                 File.Copy(str_furl, str_targetfurl);
                                                             }
                                                             //md5
                                                             str_orgin_markdown = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_targetfurl);
                                                             // The package-relative path starts at the first
                                                             // "programs" in the full target path. If the chosen
                                                             // export folder itself contains "programs" earlier
                                                             // in its path, the cut lands there instead. Example:
                                                             // "...\onbonbx\programs\program_0\pics\a.bmp"
                                                             // becomes "/programs/program_0/pics/a.bmp".
                                                             ptr = str_targetfurl.IndexOf("programs");
                                                             str_targetfurl = str_targetfurl.Substring(ptr);
                                                             str_targetfurl = "/" + str_targetfurl.Replace('\\', '/');
                                                             // The unit now points at its package path. That is
                                                             // what program.xml records in place of the local
                                                             // disk path.
                                                             picunit[n].file = str_targetfurl;

                                                             // Each checklist line is "md5,/programs/...". The
                                                             // hash is taken from the copied file, not the
                                                             // source, so the hash and the path always describe
                                                             // the same file inside the package.
                                                             tw_checklist.WriteLine(str_orgin_markdown + "," + str_targetfurl);
                                                             // Each picture line is flushed as soon as it is
                                                             // written, so it is on disk before the next file is
                                                             // copied.
                                                             tw_checklist.Flush();
                                                         }
                                                         pic.pic_unit = picunit;
                                                         // The rendered text images have already been copied
                                                         // into the package by this point, so the temporary
                                                         // render folder can be removed. A following picture
                                                         // panel recreates it.
                                                         if (dic_programroot_txfroot.Exists)
                                                             dic_programroot_txfroot.Delete(true);
                                                     }
                                                     #endregion
                                                 }
                                                 else if (ybpanel is YBVideo)
                                                 {
                                                     #region YBVideo
                                                     video = (YBProgram.YBVideo)ybpanel;
                                                     // An empty video array is skipped as well as a null
                                                     // one. That matters here because the folder path
                                                     // below is taken from the last unit's target, which
                                                     // needs at least one unit.
                                                     if (video.video_unit != null && video.video_unit.Length > 0)
                                                     {
                                                         string str_videopath = "";
                                                         for (int n = 0; n < video.video_unit.Length; n++)
                                                         {
                                                             str_furl = video.video_unit[n].file;
                                                             // Video files get the same name-and-hash placement
                                                             // as pictures, but inside this program's videos
                                                             // folder.
                                                             str_FURL = dic_programroot_videoroot.FullName + "\\" + Path.GetFileName(str_furl);
                                                             for (int same = 1; File.Exists(str_FURL) && YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL) != YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_furl); same++)
                                                                 str_FURL = dic_programroot_videoroot.FullName + "\\" + same + "_" + Path.GetFileName(str_furl);
                                                             if (!File.Exists(str_FURL))
                                                             {
                                                                 File.Copy(str_furl, str_FURL);
                                                             }
                                                             //md5
                                                             str_orgin_markdown = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL);

                                                             ptr = str_FURL.IndexOf("programs");
                                                             str_FURL = str_FURL.Substring(ptr);
                                                             str_FURL = "/" + str_FURL.Replace('\\', '/');
                                                             video.video_unit[n].file = str_FURL;

                                                             // Each video line is flushed straight away, as
                                                             // picture lines are.
                                                             tw_checklist.WriteLine(str_orgin_markdown + "," + str_FURL);
                                                             tw_checklist.Flush();
                                                         }
                                                         // The video folder is taken from the last unit's
                                                         // path. It holds for all units because every one is
                                                         // copied into the same videos folder.
                                                         ptr = str_FURL.LastIndexOf("/");
                                                         str_videopath = str_FURL.Substring(0, ptr);
                                                         // Example: a last target of
                                                         // /programs/program_0/videos/clip.mp4 gives
                                                         // video.path /programs/program_0/videos.
                                                         video.path = str_videopath;
                                                     }
                                                     #endregion
                                                 }
                                                 else if (ybpanel is YBAudio)
                                                 {
                                                     #region YBAudio
                                                     audio = (YBProgram.YBAudio)ybpanel;
                                                     // An empty audio array passes this check and just
                                                     // adds nothing. Audio sets no folder path on the
                                                     // panel, only each unit's file.
                                                     if (audio.audio_unit != null)
                                                     {
                                                         for (int n = 0; n < audio.audio_unit.Length; n++)
                                                         {
                                                             str_furl = audio.audio_unit[n].file;
                                                             // Audio files get the same name-and-hash placement,
                                                             // inside this program's audios folder.
                                                             str_FURL = dic_programroot_audioroot.FullName + "\\" + Path.GetFileName(str_furl);
                                                             for (int same = 1; File.Exists(str_FURL) && YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL) != YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_furl); same++)
                                                                 str_FURL = dic_programroot_audioroot.FullName + "\\" + same + "_" + Path.GetFileName(str_furl);
                                                             if (!File.Exists(str_FURL))
                                                             {
                                                                 File.Copy(str_furl, str_FURL);
                                                             }
                                                             //md5
                                                             str_orgin_markdown = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL);

                                                             ptr = str_FURL.IndexOf("programs");
                                                             str_FURL = str_FURL.Substring(ptr);
                                                             str_FURL = "/" + str_FURL.Replace('\\', '/');
                                                             audio.audio_unit[n].file = str_FURL;

                                                             // Unlike the picture and video branches, this line
                                                             // is not flushed here. The writer still flushes it
                                                             // when closed in finally.
                                                             tw_checklist.WriteLine(str_orgin_markdown + "," + str_FURL);
                                                         }
                                                     }
                                                     #endregion
                                                 }
                                                 else if(ybpanel is YBProgram.YBClockPanel)
                                                 {
                                                     clk = (YBProgram.YBClockPanel)ybpanel;
                                                    // A clock background is optional. A null or empty
                                                    // value adds no file and no checklist line.
                                                    if (clk.bg_pic != null  && clk.bg_pic != "")
                                                     {
                                                         str_furl = clk.bg_pic;
                                                         // Clock backgrounds share the program's pics folder
                                                         // with picture units. A background and a picture
                                                         // with the same name and content are stored once,
                                                         // and ones with different content get a numbered
                                                         // name.
                                                         str_FURL = dic_programroot_picroot.FullName + "\\" + Path.GetFileName(str_furl);
                                                         for (int same = 1; File.Exists(str_FURL) && YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL) != YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_furl); same++)
                                                             str_FURL = dic_programroot_picroot.FullName + "\\" + same + "_" + Path.GetFileName(str_furl);

                                                         if (!File.Exists(str_FURL))
                                                         {
                                                             File.Copy(str_furl, str_FURL);
                                                         }
                                                         //md5
                                                         str_markdown = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_FURL);

                                                         ptr = str_FURL.IndexOf("programs");
                                                         str_FURL = str_FURL.Substring(ptr);
                                                         str_FURL = "/" + str_FURL.Replace('\\', '/');
                                                         // The clock panel now carries the package path of
                                                         // its background, which program.xml will record.
                                                         clk.bg_pic = str_FURL;
                                                         // Clock lines are not flushed here. They reach disk
                                                         // at the next flush by a picture or video line, or
                                                         // when the writer is closed.
                                                         tw_checklist.WriteLine(str_markdown + "," + str_FURL);


                                                    }
                                                 }
                                             }

                                         }
                                     }
                                 }
                             }
                             // program.xml is written only after every panel of this program has
                             // had its paths rewritten, because it is built from the same program
                             // object.
                             string str_programroot_xml = dic_programroot.FullName + "\\program.xml";
                             // program.xml for the card, written and listed in the checklist as the
                             // send packager writes it, with the screen that holds the program.
                             YBScreen ybscreen = null;
                             // Every group, screen and program node in the tree is scanned. The
                             // last program node whose guid matches sets the screen, and with no
                             // match null is passed to the writer. Each third-level node's Tag is
                             // cast to YBProgram, so that level must hold only program tags.
                             foreach (TreeNode yb_group_node in g_YB_Program_TreeView.Nodes)
                                 foreach (TreeNode yb_screen_node in yb_group_node.Nodes)
                                     foreach (TreeNode yb_program_node in yb_screen_node.Nodes)
                                         if (((YBProgram.YBProgram)yb_program_node.Tag).csGuid == ybprogram.csGuid)
                                             ybscreen = (YBScreen)yb_screen_node.Tag;
                             // The text this writer returns through str_addstr stays in place for
                             // later programs and is appended to any error logged after this
                             // point.
                             yb_xmltocls.YB_Create_SDCard_Program_Xml_By_YBProgram(str_programroot_xml, ybscreen, ybprogram, out str_addstr);
                             // The hash is taken after the XML is written, so the checklist entry
                             // matches the file exactly as saved.
                             str_markdown = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(str_programroot_xml);
                             ptr = str_programroot_xml.IndexOf("programs");
                             // Substring(ptr - 1) keeps the backslash in front of "programs", so
                             // after the slash swap the stored path reads
                             // "/programs/program_N/program.xml".
                             str_programroot_xml = str_programroot_xml.Substring(ptr - 1).Replace('\\', '/');
                             // This program's program.xml line follows all of its media lines in
                             // the checklist. It is not flushed here.
                             tw_checklist.WriteLine(str_markdown + "," + str_programroot_xml);

                             // The playlist entry uses the folder name program_j and the package
                             // path of program.xml computed above. It is added only after
                             // program.xml exists on disk.
                             yb_xmltocls.YB_Create_SDCard_Program_PlayList_Xml(str_playlistfurl, str_program, str_programroot_xml, ybprogram);
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 // Only ex.Message and str_addstr are logged. The stack trace is dropped and the
                 // method returns normally, so the caller cannot tell a stopped export from a
                 // finished one.
                 this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Onbonbx_Package", ex.Message + str_addstr);
             }
             finally
             {
                 // The writer and stream are closed even after a failure, so the partial checklist
                 // is flushed and released.
                 tw_checklist.Close();tw_checklist.Dispose();
                 // The writer is closed before the stream. Closing a StreamWriter also closes the
                 // FileStream beneath it, so these later calls find the stream already closed,
                 // which FileStream allows.
                 fs_checklist.Close();fs_checklist.Dispose();
             }
        }

        //YB工作区需要清除的控件上的按钮使能设置
        private void FmMain_Set_UI_AlignButton_Unable()
        {
            // The six align items, top, middle, bottom, left, center and right, are disabled
            // together as one group.
            alignTopToolStripMenuItem.Enabled = false;
            alignMiddleToolStripMenuItem.Enabled = false;
            alignBottomToolStripMenuItem.Enabled = false;
            alignLeftToolStripMenuItem.Enabled = false;
            alignCenterToolStripMenuItem.Enabled = false;
            alignRightToolStripMenuItem.Enabled = false;
        }

        /********************************************
         *功能描述：FmMain窗体关闭时检查是否需要保存工程文件
         ********************************************/
        private void FmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The config is saved before any prompt, so settings persist even when closing is
            // cancelled.
            YB_FmMain_Save_Config_Settings_Xml_Doc();

            // An unsaved project is saved first. If saving sets the flag, the simple exit
            // confirmation follows. Otherwise the save, discard or cancel prompt is shown.
            if (!g_yb_program_saved)
            {
                this.FmMain_Save_Group_Node_Info();
                // The config is written a second time after the group save, so it also holds
                // whatever that save changed.
                YB_FmMain_Save_Config_Settings_Xml_Doc();
            }
            if (g_yb_program_saved)
            {
                // OK ends the process and Cancel keeps the form open. Any other result sets
                // neither, so the form goes on to close normally and FormClosed runs.
                DialogResult result = YBLedFormPubMethod.YB_Message_Notice_Show_OKCancel((GobalData.allcatalog.GetString("Prompt")), GobalData.allcatalog.GetString("Are you sure you exit the program!"));
                if (result == DialogResult.OK)
                {
                    // The process is killed instead of letting the form close normally, so
                    // FormClosed and any later cleanup handlers do not run on this path.
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                if (result == DialogResult.Cancel)
                    e.Cancel = true;
            }
            else
            {
                //中断退出关闭窗口对话框
                DialogResult result = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(GobalData.allcatalog.GetString("Prompt"), GobalData.allcatalog.GetString("Save the program before exist!"));
                // Yes saves the project and config again and clears the tree UI before the process
                // is ended. No clears the UI without saving. Cancel only stops the close.
                if (result == DialogResult.Yes)
                {
                    this.FmMain_Save_Group_Node_Info();
                    YB_FmMain_Save_Config_Settings_Xml_Doc();
                    FmMain_Clear_UI_Group_Node_Info();
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else if (result == DialogResult.No)
                {
                    //恢复窗口到原始状态
                    FmMain_Clear_UI_Group_Node_Info();
                    //当工程文件未保存过时，退出应用程序过程不能保存工程文件
                    if (!File.Exists(this.g_yb_appsoft_project_program_soft_xml_file))
                    {
                        // The delete runs only when the soft project XML file is absent on disk,
                        // that is, when the project was never saved there.
                        FmMain_Delete_Project_Program_File();
                    }
                    Process.GetCurrentProcess().Kill();
                    return;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel keeps the form open. The config saved at the start of the handler is
                    // not rolled back.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region YB_Main Functions
        //YB_FmMain 窗体界面状态栏
        private void FmMain_Display_Status_Menu(int yb_x, int yb_y, int yb_w, int yb_h)
        {
            // Fills the four position and size labels. The path label is left as it is.
            toolStatus_x.Text = "x:" + yb_x.ToString();
            toolStatus_y.Text = "y:" + yb_y.ToString();
            toolStatus_w.Text = "w:" + yb_w.ToString();
            toolStatus_h.Text = "h:" + yb_h.ToString();
        }
        //YB_FmMain 清除窗体界面状态栏
        private void FmMain_Clear_Display_Status_Menu()
        {
            // Clears all five status labels, the path included.
            toolStatus_x.Text = "";
            toolStatus_y.Text = "";
            toolStatus_w.Text = "";
            toolStatus_h.Text = "";
            toolStatus_path.Text = "";
        }
        //YB_FmMain 显示位置、尺寸和文件名
        private void FmMain_Display_Status_Menu(int yb_x, int yb_y, int yb_w, int yb_h, string yb_path)
        {
            // Same as the four-value overload, but it also sets the path label.
            toolStatus_x.Text = "x:" + yb_x.ToString();
            toolStatus_y.Text = "y:" + yb_y.ToString();
            toolStatus_w.Text = "w:" + yb_w.ToString();
            toolStatus_h.Text = "h:" + yb_h.ToString();
            // yb_path must not be null, because ToString is called on it.
            toolStatus_path.Text = "path:" + yb_path.ToString();
        }
        //YB_FmMain 显示文件名
        private void FmMain_Display_Status_Menu(string yb_path)
        {
            // Only the path label changes. As in the five-value overload, yb_path must not be
            // null.
            toolStatus_path.Text = "path:" + yb_path.ToString();
        }
        //YB_FmMain 清除文件名
        private void FmMain_Display_Status_Menu()
        {
            // Clears only the path label and leaves the x, y, w and h labels.
            toolStatus_path.Text = "";
        }
        //YB_FmMain 适应屏幕
        private void panel_attri_runstyle_SizeChanged(object sender, System.EventArgs e)
        {
            // Every size change of the run-style attribute panel calls the reset, so it runs many
            // times while the panel is being resized.
            FmMain_Reset_Panel_Pic_DisplayStyle();
        }
        #endregion



        #region YB_SystemEvent void FmMain_v2_FormClosed(object sender, FormClosedEventArgs e)
        //System Event
        private void FmMain_v2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The preview is torn down first, and then the socket held in the shared GobalData
            // communication object is released.
            YB_FmMain_DeInit_OBJ_Preview();
            // This runs only on a normal close. Exits through the closing prompt kill the process
            // before getting here.
            GobalData.g_ledcomm.YQ_ReleaseSock();
        }
        #endregion

        #region YB NodeStatic Operate

        #region YB_NodeStatic ListBox Function
        /// <summary>
        /// These four toolbar buttons share one pattern: the selected tree node's Tag type picks
        /// the picture, video or audio list handler. A node of any other type, or no selection,
        /// does nothing.
        /// </summary>
        private void toolStripBtn_attri_open_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    FmMain_ListBox_Picture_File_Add_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    FmMain_ListBox_Video_File_Add_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    FmMain_ListBox_Audio_File_Add_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Moves the selected list item up through the handler for the node's media type.
        /// </summary>
        private void toolStripBtn_attri_up_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    FmMain_ListBox_Picture_File_Up_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    FmMain_ListBox_Video_File_Up_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    FmMain_ListBox_Audio_File_Up_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Moves the selected list item down through the handler for the node's media type.
        /// </summary>
        private void toolStripBtn_attri_down_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    FmMain_ListBox_Picture_File_Down_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    FmMain_ListBox_Video_File_Down_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    FmMain_ListBox_Audio_File_Down_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// Deletes the selected list item through the handler for the node's media type.
        /// </summary>
        private void toolStripBtn_attri_delete_Click(object sender, System.EventArgs e)
        {
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    FmMain_ListBox_Picture_File_Delete_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    FmMain_ListBox_Video_File_Delete_Click(sender, e);
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    FmMain_ListBox_Audio_File_Delete_Click(sender, e);
                }
            }
        }
        //应用该设置到该组所有文件
        private void toolStripButton_Set_attri_same_Click(object sender, System.EventArgs e)
        {
            // csguid stays empty unless a media node is selected and its file list has a selected
            // item.
            string csguid = "";
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    int index = g_YB_FileList_ListBox_Picture.SelectedIndex;
                    if (index > -1)
                    {
                        // The list box Tag holds unit guids parallel to the list items, so the
                        // selected index picks the guid of the unit shown.
                        csguid = ((string[])g_YB_FileList_ListBox_Picture.Tag)[index];
                    }
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    int index = g_YB_FileList_ListBox_Video.SelectedIndex;
                    if (index > -1)
                    {
                        csguid = ((string[])g_YB_FileList_ListBox_Video.Tag)[index];
                    }
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    int index = g_YB_FileList_ListBox_Audio.SelectedIndex;
                    if (index > -1)
                    {
                        csguid = ((string[])g_YB_FileList_ListBox_Audio.Tag)[index];
                    }
                }
            }
                // An empty guid means no tree node or no list item is selected, so the user is
                // asked to select one first.
                if (csguid == "")
                {
                    MessageBox.Show("请选中一项！");
                    return;
                }
                // Nothing is changed until the user confirms with Yes. No leaves the units and the
                // saved flag untouched.
                if (MessageBox.Show("确认设置所有文件特效一致", "提示", MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    try
                    {
                        YB_FmMain_Set_Panel_Unit_Attri_Same(csguid);
                        // The program is marked unsaved only after the copy succeeds. A thrown
                        // exception is only logged.
                        g_yb_program_saved = false;
                        // The node captured at the start of the handler is passed on. It is the
                        // node whose unit list was just changed.
                        this.YB_Update_Program_Changed(tn);
                    }
                    catch (System.Exception ex)
                    {
                        // The log entry names the copy routine rather than this click handler.
                        this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Set_Panel_Unit_Attri_Same", ex.Message);
                    }
                }
        }
        /// <summary>
        /// The selected unit's settings are copied onto every unit after it in the list. Units
        /// before it are left unchanged. If the guid matches no unit, nothing changes.
        /// </summary>
        void YB_FmMain_Set_Panel_Unit_Attri_Same(string csguid)
        {
            // The panel is read again from the tree's current selection, not passed in. The click
            // handler and this method must therefore see the same selected node for the guid to be
            // found.
            TreeNode tn = g_YB_Program_TreeView.SelectedNode;
            if (tn != null)
            {
                if (tn.Tag is YBProgram.YBPicture)
                {
                    YBProgram.YBPicture pic = ((YBProgram.YBPicture)tn.Tag);
                    if (pic.pic_unit != null)
                    {
                        // tempunit and ptr stay unset until the guid is met, so earlier units are
                        // only scanned. Example: guids [a, b, c, d] with b selected: index 0
                        // passes, index 1 sets ptr to 1, and c and d take b's values.
                        YBProgram.YBPicture_Unit tempunit = null;
                        int ptr = -1;
                        for (int i = 0; i < pic.pic_unit.Length; i++)
                        {
                            // If several units shared the guid, the last match would become the
                            // source from that point on.
                            if (pic.pic_unit[i].csGuid == csguid)
                            {
                                ptr = i;
                                tempunit = pic.pic_unit[i];
                            }
                            if (ptr != -1)
                            {
                               
                                // The source unit itself (i == ptr) is skipped, so only later
                                // units change.
                                if (i > ptr)
                                {
                                    #region 判断文件文件格式
                                    // The extension is read for each later unit. It matters only
                                    // in an overlapping type-1 area, where it decides whether the
                                    // unit keeps its own effects, and the test is case-sensitive.
                                    FileInfo fileInfo = new FileInfo(pic.pic_unit[i].file);
                                    string extName = fileInfo.Extension;
                                    #endregion
                                    // Picture types other than 1 and 2 get no changes.
                                    if (pic.type == 1)
                                    {
                                        // In an overlapping type-1 picture area, .txf and .grd
                                        // units keep their own effects. Other extensions,
                                        // including .txs, take the copied values.
                                        if (pic.area_overlap_flag)
                                        {
                                            if (extName != ".txf" && extName != ".grd")
                                            {
                                                pic.pic_unit[i].display_effects = tempunit.display_effects;
                                                pic.pic_unit[i].display_speed = tempunit.display_speed;
                                                pic.pic_unit[i].clear_effects = tempunit.clear_effects;
                                                pic.pic_unit[i].clear_speed = tempunit.clear_speed;
                                                pic.pic_unit[i].stay_time = tempunit.stay_time;
                                                pic.pic_unit[i].pixel_speed = tempunit.pixel_speed;
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // Without overlap, each later unit of a type-1 picture
                                            // takes all six values, whatever its extension.
                                            pic.pic_unit[i].display_effects = tempunit.display_effects;
                                            pic.pic_unit[i].display_speed = tempunit.display_speed;
                                            pic.pic_unit[i].clear_effects = tempunit.clear_effects;
                                            pic.pic_unit[i].clear_speed = tempunit.clear_speed;
                                            pic.pic_unit[i].stay_time = tempunit.stay_time;
                                            pic.pic_unit[i].pixel_speed = tempunit.pixel_speed;

                                        }
                                    }
                                    else if (pic.type == 2)
                                    {
                                        // Type-2 pictures copy the same six fields to each later
                                        // unit, with no extension test.
                                        pic.pic_unit[i].display_effects = tempunit.display_effects;
                                        pic.pic_unit[i].display_speed = tempunit.display_speed;
                                        pic.pic_unit[i].clear_effects = tempunit.clear_effects;
                                        pic.pic_unit[i].clear_speed = tempunit.clear_speed;
                                        pic.pic_unit[i].stay_time = tempunit.stay_time;
                                        pic.pic_unit[i].pixel_speed = tempunit.pixel_speed;
                                    }

                                }
                            }
                        }
                    }
                }
                else if (tn.Tag is YBProgram.YBVideo)
                {
                    YBProgram.YBVideo video = ((YBProgram.YBVideo)tn.Tag);
                    if (video.video_unit != null)
                    {
                        YBProgram.YBVideo_Unit tempunit = null;
                        int ptr = -1;
                        for (int i = 0; i < video.video_unit.Length; i++)
                        {
                            if (video.video_unit[i].csGuid == csguid)
                            {
                                ptr = i;
                                tempunit = video.video_unit[i];
                            }
                            if (ptr != -1)
                            {
                                if (i > ptr)
                                {
                                    // For video, only play time, scale mode and volume are copied.
                                    video.video_unit[i].play_time = tempunit.play_time;
                                    video.video_unit[i].scale_mode = tempunit.scale_mode;
                                    video.video_unit[i].volume = tempunit.volume;
                                }


                            }
                        }
                    }
                }
                else if (tn.Tag is YBProgram.YBAudio)
                {
                    YBProgram.YBAudio audio = ((YBProgram.YBAudio)tn.Tag);
                    if (audio.audio_unit != null)
                    {
                        YBProgram.YBAudio_Unit tempunit = null;
                        int ptr = -1;
                        for (int i = 0; i < audio.audio_unit.Length; i++)
                        {

                            if (audio.audio_unit[i].csGuid == csguid)
                            {
                                ptr = i;
                                tempunit = audio.audio_unit[i];
                            }
                            if (ptr != -1)
                            {
                                if (i > ptr)
                                {
                                    // For audio, only time and unit volume are copied.
                                    audio.audio_unit[i].time = tempunit.time;
                                    audio.audio_unit[i].unit_vol = tempunit.unit_vol;
                                }

                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region YB_NodeStatic Search
        /********************************************
       * 功能描述：添加节点搜索功能
       *********************************************/

        private void toolStripBtn_node_search_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The tree gets focus first, so the search moves the selection on the focused
                // control.
                if (!g_YB_Program_TreeView.Focused)
                    g_YB_Program_TreeView.Focus();
                //查找关键字获取
                string key = txtBox_node_key.Text.Trim();

                // A blank or whitespace-only keyword only shows a prompt. The stored key and the
                // counters stay as they were.
                if (key == "")
                {
                    YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Please input keywords!"), MessageBoxIcon.Asterisk);
                }
                else
                {

                    g_str_node_key = key;
                    // The search starts from the current selection, which is null when no node is
                    // selected. The keyword was stored in g_str_node_key just before.
                    TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                    //调用匹配函数返回值，进行节点搜索
                    bool val = this.g_Cls_FindNode.FindNextNode(tn, g_Valid_TreeNode_D);

                    g_search_node_total = 0;
                    //查找节点个数检查
                    if (g_search_node_count == g_search_reset_count && g_search_node_count != 0)
                    {
                        // Completion is reported when g_search_node_count still equals the count
                        // saved at the last miss. Both are then zeroed so the next click starts
                        // over. A count of 0 never triggers this. Example: after a miss saves 3, a
                        // click that leaves the count at 3 reports completion.
                        g_search_reset_count = g_search_node_count = 0;
                        YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Search to complete!"), MessageBoxIcon.Asterisk);
                    }
                    else if (!val)
                    {
                        YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Search is completed, there is no similar nodes."), MessageBoxIcon.Asterisk);
                        // The current found count is remembered, so the next search that reaches
                        // the same count reports completion.
                        g_search_reset_count = g_search_node_count;
                    }
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_node_search_Click", ex.Message);
            }
        }
        //YB_查找可见节点数量重置
        private void txtBox_node_key_TextChanged(object sender, System.EventArgs e)
        {
            // Changing the keyword starts a new search pass.
            g_search_reset_count = g_search_node_count= 0;//重置查找次数和查找到的条数
        }
        #endregion

        #region Window Design Tree View
        #region YB 节点相关

        //YB 获取个性设计预览图
        System.Drawing.Bitmap YB_FmMain_Get_Preview_Pic_By_CsGuid(string yb_csguid)
        {
            Bitmap yb_bitmap = null;
            // Preview images are looked up as <guid>.bmp in the project preview folder.
            string str_preview_path = Path.Combine(this.g_yb_appsoft_project_preview_pic_path, yb_csguid + ".bmp");
            if (File.Exists(str_preview_path))
            {
                // Image.FromFile keeps the preview file locked while the bitmap is alive, and the
                // caller owns disposing it. A missing file returns null.
                yb_bitmap = (Bitmap)Image.FromFile(str_preview_path);                
            }
            return yb_bitmap;
        }

        //YB 显示编辑内容
        System.Drawing.Bitmap YB_FmMain_Get_Panel_Pic_By_FileName(string yb_filename)
        {
            // Unlike the preview lookup, this takes a full file path. A missing file returns null,
            // and a loaded image keeps its file locked until the bitmap is disposed.
            Bitmap yb_bitmap = null;
            if (File.Exists(yb_filename))
            {
                yb_bitmap = (Bitmap)Image.FromFile(yb_filename);
            }
            return yb_bitmap;
        }

        //YB FmMain_v2设置窗体控件预览背景显示
        //yb_selected_node YB节点树对象
        private void YB_FmMain_Display_Preview_Pic(TreeNode yb_selected_node)
        {
            string yb_str_csguid="";
            Bitmap yb_bitmap=null;
            #region YB 图片预览处理
            // Only picture and video nodes get a preview. Other tags leave the controls unchanged.
            if (yb_selected_node.Tag is YBProgram.YBPicture)
            {
                YBProgram.YBPicture pic = (YBProgram.YBPicture)(yb_selected_node.Tag);
                if (pic.pic_unit != null)
                {
                    if (pic.pic_unit.Length > 0)
                    {
                        // The design control is found by the panel's guid. With no control for it,
                        // nothing is drawn.
                        YBDesignCtrlPicture ybPic = this.YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                        if (ybPic != null)
                        {
                            // Only the first unit's file is shown as the preview, and an empty
                            // path shows nothing.
                            string yb_str_pic_path = pic.pic_unit[0].@file;
                            if (yb_str_pic_path != "")
                            {
                                this.YB_FmMain_Pic_Show_BackgroundImage(pic, ybPic, yb_str_pic_path);
                            }
                        }
                    }
                }
            }
            #endregion

            #region YB 视频预览处理
            else if (yb_selected_node.Tag is YBProgram.YBVideo)
            {
                YBProgram.YBVideo video = (YBProgram.YBVideo)(yb_selected_node.Tag);
                if (video.video_unit != null)
                {
                    if (video.video_unit.Length > 0)
                    {
                        YBDesignCtrlVideo ybVideo = this.YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(video.csGuid);
                        if (ybVideo != null)
                        {
                            // The video preview uses the stored .bmp named after the first unit's
                            // guid. With no such file, the label stays visible.
                            yb_str_csguid = video.video_unit[0].csGuid;
                            // A missing preview file returns null here and leaves the video
                            // control unchanged.
                            yb_bitmap = YB_FmMain_Get_Preview_Pic_By_CsGuid(yb_str_csguid);
                            if (yb_bitmap != null)
                            {
                                // The bitmap becomes the control's background and the label is
                                // hidden. The preview file stays locked while this image is in
                                // use.
                                ybVideo.BackgroundImage = yb_bitmap;
                                ybVideo.Lable_Visable = false;
                            }
                        }
                    }
                }
            }
            #endregion
        }
        //YB 是否显示文字特效公共部分是否抠背景
        private void YB_FmMain_Set_Pic_Unit_Transparent_CheckBox(string yb_csGuid)
        {
            // The unit is searched for only within the selected node's picture panel. A guid from
            // another panel matches nothing and leaves the checkbox as it is.
            TreeNode yb_tn = this.g_YB_Program_TreeView.SelectedNode;
            if (yb_tn == null)
                return;
            if (yb_tn.Tag is YBPicture)
            {
                YBProgram.YBPicture pic = (YBProgram.YBPicture)yb_tn.Tag;
                if (pic.pic_unit != null)
                {
                    if (pic.pic_unit.Length > 0)
                    {
                        int index = -1;
                        string str_path = "";

                        for (int i = 0; i < pic.pic_unit.Length; i++)
                        {
                            if (pic.pic_unit[i].csGuid == yb_csGuid)
                            {
                                index = i;
                                str_path = pic.pic_unit[i].file;
                                // The first unit carrying the guid is used.
                                break;
                            }
                        }
                        // An empty path means no unit matched the guid, and the checkbox is left
                        // as it is.
                        if (str_path != "")
                        {
                            // The transparency checkbox is only changed for type-1 pictures. Other
                            // types leave its visibility untouched.
                            if (pic.type == 1)
                            {
                                #region 判断文件文件格式
                                FileInfo fileInfo = new FileInfo(str_path);
                                string extName = fileInfo.Extension;
                                #endregion
                                // .grd units show the checkbox too, alongside .txf and .txs. The
                                // test is case-sensitive, and any other extension hides the
                                // checkbox without changing its Checked value.
                                if (extName == ".txf" || extName == ".txs" || extName == ".grd")
                                {
                                    bool yb_is_transparent = pic.pic_unit[index].transparent;
                                    chkBox_pic_txf_imgtrans.Visible = true;

                                    // The handler is detached while Checked is set from the unit's
                                    // stored value. Without this, loading the value would fire the
                                    // handler and write it back as a user change.
                                    chkBox_pic_txf_imgtrans.CheckedChanged -= chkBox_pic_txf_imgtrans_CheckedChanged;

                                    chkBox_pic_txf_imgtrans.Checked = yb_is_transparent;

                                    chkBox_pic_txf_imgtrans.CheckedChanged += chkBox_pic_txf_imgtrans_CheckedChanged;
                                }
                                else
                                    chkBox_pic_txf_imgtrans.Visible = false;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #endregion


    }

}
