/*
 * Exports a screen's program tree into an onbonbx folder layout for a controller card, and keeps
 * per-program checksum lists that decide which exported files stay. The export creates the fixed
 * folder skeleton, then walks each program node: unselected programs lose their folder, and
 * selected ones are rebuilt only when flagged changed or missing. A rebuild copies or converts
 * every scene background, picture, text, video, audio and clock image into the program folder,
 * rewrites each path to a "/programs/..." form, and records an MD5 line for each file. It then
 * writes program.xml and a playlist entry, and removes files whose hash is not listed. Conversion
 * choices travel between the settings dialog and the export through the g_tmp_all_conv_settings,
 * g_tmp_video_bitrate and g_tmp_video_desc_file fields. The remaining helpers set the
 * program_changed flag that gates rebuilds, force picture opacity and close stream fields when the
 * window closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ValneFen.YBProgram;
using ValneFen.Settings;
using GNU.Gettext;
using GNU.Gettext.WinForms;



namespace ValneFen
{
    public partial class FmMain_v2
    {
        /// <summary>
        /// 当窗口关闭时，读写过的文件
        /// 是否有正关闭
        /// </summary>
        private void FmMain_File_Read_Write_Dispose()
        {
            // Each reader/stream pair is closed reader first, then its stream. The last four
            // fields are also reset to null, so a repeated call skips them.
            if (g_tmp_hash_vdo_tr != null)
            {
                g_tmp_hash_vdo_tr.Close();
                g_tmp_hash_vdo_tr.Dispose();
            }
            if (g_tmp_hash_vdo_fs != null)
            {
                g_tmp_hash_vdo_fs.Close();
                g_tmp_hash_vdo_fs.Dispose();
            }
            if (g_tmp_filename_tr != null)
            {
                g_tmp_filename_tr.Close();
                g_tmp_filename_tr.Dispose();
                g_tmp_filename_tr = null;
            }
            if (g_tmp_filename_fs != null)
            {
                g_tmp_filename_fs.Close();
                g_tmp_filename_fs.Dispose();
                g_tmp_filename_fs = null;
            }
            if (g_tmp_md5_tr != null)
            {
                g_tmp_md5_tr.Close();
                g_tmp_md5_tr.Dispose();
                g_tmp_md5_tr = null;
            }
            if (g_tmp_md5_fs != null)
            {
                g_tmp_md5_fs.Close();
                g_tmp_md5_fs.Dispose();
                g_tmp_md5_fs = null;
            }
        }          

        /// <summary>
        /// Builds yb_export_path\onbonbx for the screen node. yb_screen_node.Tag must be a
        /// YBScreen, and each child node's Tag must be a YBProgram whose StateImageIndex marks it
        /// selected or unselected. Children in any other state are left untouched.
        /// </summary>
        private void FmMain_Export_Group_Onbonbx_Package_1(string yb_export_path, TreeNode yb_screen_node)
        {
            //获得视频单元的个数
            int yb_video_file_num = FmMain_Get_All_Video_Unit_Count(yb_export_path, yb_screen_node);
            // Status text and progress bar are only touched when at least one video unit exists.
            // With zero videos the bar keeps whatever it showed before.
            if (yb_video_file_num > 0)
            {
                YB_FmMain_StatusBar_ShowMessage(GobalData.allcatalog.GetString("Are rendering video ......"));
                YB_FmMain_Status_Progress_Show(0);
            }
            // yb_tmp_video_file_num counts video units handled so far across all programs.
            // Together with yb_video_file_num it drives the overall percentage shown after each
            // video.
            int yb_tmp_video_file_num = 0;
            int yb_tmp_progress_value = 0;

            #region ***************目录初始化区域***************
            //目录 /onbonbx
            string yb_onbonbx_folder_path = yb_export_path + "\\onbonbx";
            //目录 /share
            string yb_share_folder_path = yb_onbonbx_folder_path + "\\share";
            //目录 /programs
            string yb_programs_folder_path = yb_onbonbx_folder_path + "\\programs";
            //目录 /lists
            string yb_lists_folder_path = yb_onbonbx_folder_path + "\\lists";
            //目录 /fonts
            string yb_fonts_folder_path = yb_onbonbx_folder_path + "\\fonts";
            //目录 /log
            string yb_log_folder_path = yb_onbonbx_folder_path + "\\log";
            //目录 /configs
            string yb_configs_folder_path = yb_onbonbx_folder_path + "\\configs";
            //目录 /batchs
            string yb_batchs_folder_path = yb_onbonbx_folder_path + "\\batchs";
            //目录 /schedules
            string yb_schedules_folder_path = yb_onbonbx_folder_path + "\\schedules";
            //目录 /bulletin
            string yb_bulletin_folder_path = yb_onbonbx_folder_path + "\\bulletin";
            //目录 /tables
            string yb_tables_folder_path = yb_onbonbx_folder_path + "\\tables";

            DirectoryInfo yb_outputDirInfo = new DirectoryInfo(yb_export_path);

            //目录 /onbonbx
            DirectoryInfo yb_onbonbxDirInfo = new DirectoryInfo(yb_onbonbx_folder_path);
            //目录 /share
            DirectoryInfo yb_shareDirInfo = new DirectoryInfo(yb_share_folder_path);
            //目录 /programs
            DirectoryInfo yb_programsDirInfo = new DirectoryInfo(yb_programs_folder_path);
            //目录 /lists
            DirectoryInfo yb_listsDirInfo = new DirectoryInfo(yb_lists_folder_path);
            //目录 /fonts
            DirectoryInfo yb_fontsDirInfo = new DirectoryInfo(yb_fonts_folder_path);
            //目录 /log
            DirectoryInfo yb_logsDirInfo = new DirectoryInfo(yb_log_folder_path);
            //目录 /configs
            DirectoryInfo yb_configsDirInfo = new DirectoryInfo(yb_configs_folder_path);
            //目录 /batchs
            DirectoryInfo yb_batchsDirInfo = new DirectoryInfo(yb_batchs_folder_path);
            //目录  /schedules
            DirectoryInfo yb_schedulesDirInfo = new DirectoryInfo(yb_schedules_folder_path);
            //目录  /bulletin
            DirectoryInfo yb_bulletinDirInfo = new DirectoryInfo(yb_bulletin_folder_path);
            //目录  /tables
            DirectoryInfo yb_tablesDirInfo = new DirectoryInfo(yb_tables_folder_path);

            // Every folder is created only when absent, so re-exporting into the same path keeps
            // existing content. The skeleton is created before the null and empty checks below, so
            // even a null screen node leaves the folders on disk.
            if (!yb_onbonbxDirInfo.Exists)
            {
                yb_onbonbxDirInfo.Create();
            }

            if (!yb_shareDirInfo.Exists)
            {
                yb_shareDirInfo.Create();
            }

            if (!yb_programsDirInfo.Exists)
            {
                yb_programsDirInfo.Create();
            }

            if (!yb_listsDirInfo.Exists)
            {
                yb_listsDirInfo.Create();
            }

            if (!yb_fontsDirInfo.Exists)
            {
                yb_fontsDirInfo.Create();
            }

            if (!yb_logsDirInfo.Exists)
            {
                yb_logsDirInfo.Create();
            }

            if (!yb_configsDirInfo.Exists)
            {
                yb_configsDirInfo.Create();
            }

            if (!yb_batchsDirInfo.Exists)
            {
                yb_batchsDirInfo.Create();
            }

            if (!yb_schedulesDirInfo.Exists)
            {
                yb_schedulesDirInfo.Create();
            }

            if (!yb_bulletinDirInfo.Exists)
            {
                yb_bulletinDirInfo.Create();
            }

            if (!yb_tablesDirInfo.Exists)
            {
                yb_tablesDirInfo.Create();
            }

            #endregion

            // No screen means no programs to export. The call ends with only the empty folder
            // skeleton created.
            if (yb_screen_node == null)
            {
                return;
            }

            // Each child of the screen node is one program. With none, nothing further happens and
            // the playlist below is not deleted.
            int yb_program_num = yb_screen_node.Nodes.Count;
            if (yb_program_num == 0)
            {
                return;
            }

            #region *********组织 /programs 目录下节目内容**************

            // These working variables are shared across every program, scene and panel iteration.
            // Each branch overwrites them before use.
            string yb_program_foldername = "";
            string yb_program_folder_path = "";
            string yb_program_xml_path = "";

            YBProgram.YBProgram yb_ctr_program = null;
            YBProgram.YBProgram yb_tmp_program = new YBProgram.YBProgram();
            YBScreen yb_tmp_screen;
            YBScene yb_tmp_scene;
            YBPicture yb_tmp_pic_panel;
            YBVideo yb_tmp_vdo_panel;
            YBAudio yb_tmp_audio_panel;
            YBClockPanel yb_tmp_clock_panel;
            string yb_tmp_srcname = "";
            string yb_tmp_desname = "";
            string yb_tmp_bgimage_desname = "";
            string yb_pic_desname = "";
            string yb_video_srcname = "";
            string yb_video_desname = "";
            string yb_audio_srcname = "";
            string yb_audio_desname = "";
            int index = -1;
            Bitmap yb_tmp_pic = null;
            //视频转编码后的文件
            string yb_video_conv_file = g_yb_appsoft_temp_video_conv_file;

            // The screen's soft_width and soft_height give the target size for scene background
            // images that need conversion.
            yb_tmp_screen = (YBScreen)yb_screen_node.Tag;
            //从 视频转换文件中读取视频对应的信息
            System.Collections.Hashtable yb_video_conv_hashtable = YBLedFormPubMethod.YB_Read_Video_Conv_TxtFile(yb_video_conv_file);
            // The conversion list is opened in Append mode so earlier source,converted pairs stay
            // in the file. New pairs are appended during this export, and the finally block closes
            // both objects.
            FileStream yb_video_conv_file_fs = null;
            TextWriter yb_video_conv_file_tr = null;
            //追加打开视频转换文件流
            yb_video_conv_file_fs = new FileStream(yb_video_conv_file, System.IO.FileMode.Append);
            // Writer over the append stream. Every new conversion writes "source,converted"
            // through it and flushes at once, so the pair survives a later failure.
            yb_video_conv_file_tr = new StreamWriter(yb_video_conv_file_fs);

            #region ***创建播放列表文件 playlist_1.xml ***

            // The playlist is deleted once here, before the program loop. Every selected program,
            // changed or not, then passes this same path to the playlist writer.
            string yb_playlist_xml_path = yb_listsDirInfo.FullName + "\\playlist_1.xml";

            //先删除 播放列表文件 playlist_1.xml            
            if (File.Exists(yb_playlist_xml_path))
            {
                File.Delete(yb_playlist_xml_path);
            }

            #endregion

            #region *** 如果不存在 md5checklist.txt 文件, 则创建 md5checklist.txt 文件 ***

            // This checklist lives in the application's temp folder and is only created when
            // absent. The per-program checklists written below are separate files inside each
            // program folder.
            string yb_appsoft_md5_folder = Application.StartupPath + "\\temp";
            string yb_md5check_filename = "md5checklist.txt";
            string yb_md5check_list = System.IO.Path.Combine(yb_appsoft_md5_folder, yb_md5check_filename);
            if (!File.Exists(yb_md5check_list))
            {
                File.Create(yb_md5check_list);
            }

            #endregion

            #region *** 如果文本图片存在，则清除原有的，再重新生成 ***
            //为文本转图片创建存储空间
            DirectoryInfo yb_text_pic_dirinfo = new DirectoryInfo(g_yb_appsoft_text_pic_path);
            // The text-to-picture folder is wiped recursively and recreated. Every .txf/.txs unit
            // is therefore rendered afresh on each export, and no stale frames from earlier runs
            // remain.
            if (yb_text_pic_dirinfo.Exists)
            {
                yb_text_pic_dirinfo.Delete(true);
            }
            yb_text_pic_dirinfo.Create();
            #endregion

            // Per-program checklist path and writer. They are reassigned for each rebuilt program
            // and closed before that program's cleanup step.
            string yb_md5file = "";
            string yb_md5_value = "";
            FileStream yb_md5file_fs = null;
            TextWriter yb_md5file_tr = null;

            string yb_clockhandlestyle = "";
            string yb_bg_image = "";

            YBProgramXmlTools newprogram = new YBProgramXmlTools();
            try
            {

                //遍历
                #region 

                for (int index1 = 0; index1 < yb_program_num; index1++)
                {
                    // The folder name comes from the node's position. For example, index1 = 2
                    // gives "program_2", so reordering tree nodes maps a program to a different
                    // folder.
                    yb_program_foldername = "program_" + index1.ToString();
                    yb_program_folder_path = yb_programs_folder_path + "\\" + yb_program_foldername;

                    DirectoryInfo yb_program_folderInfo = new DirectoryInfo(yb_program_folder_path);

                    // 节目类型为 ：未选中
                    if (yb_screen_node.Nodes[index1].StateImageIndex == (int)IMAGE_INDEX_STATE.STATE_PROGRAM_UNSELECTED)
                    {
                        //删除子文件夹及其里面的文件
                        if (yb_program_folderInfo.Exists)
                        {
                            // An unselected program's whole folder, media included, is removed
                            // recursively so it is no longer part of the export.
                            yb_program_folderInfo.Delete(true);
                        }
                    }
                    // 节目类型为 : 选中
                    else if (yb_screen_node.Nodes[index1].StateImageIndex == (int)IMAGE_INDEX_STATE.STATE_PROGRAM_SELECTED)
                    {
                        // The tree's own program object. The unchanged branch hands it to the
                        // playlist writer directly.
                        yb_ctr_program = (YBProgram.YBProgram)yb_screen_node.Nodes[index1].Tag;

                        //有修改过
                        if (yb_ctr_program.program_changed || !yb_program_folderInfo.Exists)
                        {
                            // A program is rebuilt when its program_changed flag is set or its
                            // folder is missing. All path rewriting below is done on the object
                            // returned by Clone, not on yb_ctr_program.
                            yb_tmp_program = (YBProgram.YBProgram)yb_ctr_program.Clone();

                            //创建如下文件
                            #region

                            string yb_program_videos_folder = yb_program_folder_path + "\\videos";
                            // Each rebuilt program gets videos, pics, audios and material
                            // subfolders. Each one is created only when absent, so files copied
                            // earlier stay until the cleanup step decides.
                            string yb_program_pics_folder = yb_program_folder_path + "\\pics";
                            string yb_program_audios_folder = yb_program_folder_path + "\\audios";
                            string yb_program_materials_folder = yb_program_folder_path + "\\material";

                            DirectoryInfo yb_program_folderInfo1 = new DirectoryInfo(yb_program_folder_path);
                            DirectoryInfo yb_program_videos_folder_dirinfo = new DirectoryInfo(yb_program_videos_folder);
                            DirectoryInfo yb_program_pics_folder_dirinfo = new DirectoryInfo(yb_program_pics_folder);
                            DirectoryInfo yb_program_audios_folder_dirinfo = new DirectoryInfo(yb_program_audios_folder);
                            DirectoryInfo yb_program_materials_folder_dirinfo = new DirectoryInfo(yb_program_materials_folder);

                            if (!yb_program_folderInfo1.Exists)
                            {
                                yb_program_folderInfo1.Create();
                            }
                            if (!yb_program_videos_folder_dirinfo.Exists)
                            {
                                yb_program_videos_folder_dirinfo.Create();
                            }
                            if (!yb_program_pics_folder_dirinfo.Exists)
                            {
                                yb_program_pics_folder_dirinfo.Create();
                            }
                            if (!yb_program_audios_folder_dirinfo.Exists)
                            {
                                yb_program_audios_folder_dirinfo.Create();
                            }
                            if (!yb_program_materials_folder_dirinfo.Exists)
                            {
                                yb_program_materials_folder_dirinfo.Create();
                            }

                            #endregion

                            #region ***删除 md5checklist.txt 文件中内容***

                            //清除原来的 md5checklist.txt
                           
                            yb_md5file = yb_program_folder_path + "\\" + yb_md5check_filename;
                     
                            // FileMode.CreateNew throws if the file exists, so the old checklist
                            // must be deleted first. The new list then contains only files
                            // referenced in this rebuild.
                            if (File.Exists(yb_md5file))
                            {
                                File.Delete(yb_md5file);
                            }
                            yb_md5file_fs = new FileStream(yb_md5file, System.IO.FileMode.CreateNew);
                            yb_md5file_tr = new StreamWriter(yb_md5file_fs);
                            #endregion

                            #region *** 读取各个单元函数信息，并组织xml中 *** 

                            #region 局部变量
                            // Scratch state reused per panel. yb_tmp_preview_method may still be
                            // null when a video needs conversion, which is why the video branch
                            // creates it on demand.
                            object yb_tmp_panel = null;
                            int yb_panel_num;
                            //图片单元数组
                            YBPicture_Unit[] yb_tmp_pic_unit;
                            ArrayList arrPic = null;
                            YBLedPreivewMethod yb_tmp_preview_method = null;
                            // Running display order inside one picture panel. It is reset to 0 per
                            // panel and increases by one for each picture that ends up in the
                            // panel.
                            int yb_total_index = 0;
                            bool yb_multiplevideos = false;
                            YBObjectPreview.YBPPicInfo yb_video_file_info = new YBObjectPreview.YBPPicInfo();
                            #endregion

                            //先读取场景信息
                            if (yb_tmp_program.scenes != null)
                            {
                                // Scenes are handled in array order, and index2 goes into the
                                // output file names. A null scene, or one with null panels, is
                                // skipped before its background is processed, so it gets no
                                // background copy either.
                                for (int index2 = 0; index2 < yb_tmp_program.scenes.Length; index2++)
                                {
                                    yb_tmp_scene = yb_tmp_program.scenes[index2];
                                    if (yb_tmp_scene == null)
                                    {
                                        continue;
                                    }
                                    if (yb_tmp_scene.panels == null)
                                    {
                                        continue;
                                    }

                                    #region ***** 场景背景图片作为的处理 *******

                                    // Only a non-empty background path is processed; a null or ""
                                    // path leaves bgImage untouched.
                                    if (yb_tmp_scene.bgImage != null && yb_tmp_scene.bgImage != "")
                                    {
                                        yb_bg_image = yb_tmp_scene.bgImage;
                                        // A .png or .PNG background is copied unchanged,
                                        // overwriting any earlier copy. Any other format is scaled
                                        // to the screen size and saved as BMP. Example: scene 1 of
                                        // program_0 gives program_0_scenes_1_bgimg.png or .bmp.
                                        if (yb_bg_image.EndsWith(".png") || yb_bg_image.EndsWith(".PNG"))
                                        {
                                            yb_tmp_bgimage_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes_" + index2.ToString() + "_bgimg.png";
                                            File.Copy(yb_bg_image, yb_tmp_bgimage_desname, true);  
                                        }
                                        else
                                        {
                                            yb_tmp_bgimage_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes_" + index2.ToString() + "_bgimg.bmp";
                                            yb_tmp_pic = YBLedFormPubMethod.YB_Convert_Picture(yb_bg_image, new System.Drawing.Size(yb_tmp_screen.soft_width, yb_tmp_screen.soft_height), 0);
                                            yb_tmp_pic.Save(yb_tmp_bgimage_desname, System.Drawing.Imaging.ImageFormat.Bmp);
                                            yb_tmp_pic.Dispose();
                                            yb_tmp_pic = null;
                                        }                                        
                                        // The hash is taken from the written copy before its path
                                        // is shortened. IndexOf finds the first "programs", so
                                        // "...\onbonbx\programs\program_0\pics\x.png" becomes
                                        // "/programs/program_0/pics/x.png". An export path that
                                        // itself contains "programs" is cut at that earlier point.
                                        yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_tmp_bgimage_desname);
                                        index = yb_tmp_bgimage_desname.IndexOf("programs");
                                        yb_tmp_bgimage_desname = yb_tmp_bgimage_desname.Substring(index);
                                        yb_tmp_bgimage_desname = "/" + yb_tmp_bgimage_desname.Replace('\\', '/');
                                        yb_tmp_scene.bgImage = yb_tmp_bgimage_desname;
                                        // Each checklist line is "md5,/programs/..." and the scene
                                        // now points at the relative path. The cleanup step keeps
                                        // only files whose hash appears in this list.
                                        yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_tmp_bgimage_desname);
                                    }

                                    #endregion

                                    yb_panel_num = yb_tmp_scene.panels.Length;
                                    // Panels are dispatched by runtime type. Types other than
                                    // picture, video, audio and clock fall through with no file
                                    // work and keep their data as cloned.
                                    for (int index3 = 0; index3 < yb_panel_num; index3++)
                                    {
                                        yb_tmp_panel = yb_tmp_scene.panels[index3];

                                        #region ***某个场景中，读取每个panel的信息

                                        // Picture panels are handled in two passes. First the
                                        // source units are expanded into arrPic, with text files
                                        // turning into rendered frames. Then every resulting
                                        // picture is copied or converted into pics and renamed.
                                        if (yb_tmp_panel is YBPicture)
                                        {
                                            //y 图片的单元
                                            yb_tmp_pic_panel = (YBPicture)yb_tmp_panel;
                                            if (yb_tmp_pic_panel.pic_unit != null)
                                            {
                                                // New list, renderer and order counter per panel, so
                                                // orders restart at 0 in each panel.
                                                arrPic = new ArrayList();
                                                yb_tmp_preview_method = new YBLedPreivewMethod();
                                                yb_total_index = 0;
                                                for (int index4 = 0; index4 < yb_tmp_pic_panel.pic_unit.Length; index4++)
                                                {
                                                    yb_pic_desname = yb_tmp_pic_panel.pic_unit[index4].file;

                                                    //文件类型，判断
                                                    FileInfo tmpFileInf = new FileInfo(yb_pic_desname);
                                                    // The extension match is case-sensitive. Only
                                                    // exactly ".txf" or ".txs" count as text; anything
                                                    // else, ".TXF" included, is treated as an image.
                                                    string strFileEx = tmpFileInf.Extension;
                                                    if (strFileEx == ".txf" || strFileEx == ".txs")
                                                    {
                                                        // Replace strips every occurrence of the extension
                                                        // text from the name: "note.txf" gives "note". A
                                                        // subfolder of that name under the text-picture
                                                        // folder receives the rendered frames.
                                                        string strFileName = tmpFileInf.Name.Replace(strFileEx, "");
                                                        DirectoryInfo tmpFileInfo = yb_text_pic_dirinfo.CreateSubdirectory(strFileName);
                                                        string strFilePath = tmpFileInfo.FullName + "\\";
                                                        string strMidFile = strFileName;
                                                        int yb_textmode = 0;
                                                        int yb_textformats = 0;
                                                        // .txf selects mode 1 with format 0, whose frames
                                                        // are read back as .bmp. .txs selects mode 0 with
                                                        // format 1, read back as .png. The suffix
                                                        // "note.txf-" or "note.txs-" is the prefix of the
                                                        // frame file names.
                                                        if (strFileEx == ".txf")
                                                        {
                                                            yb_textmode = 1;
                                                            yb_textformats = 0;
                                                            strMidFile += ".txf-";
                                                        }
                                                        else if (strFileEx == ".txs")
                                                        {
                                                            yb_textmode = 0;
                                                            yb_textformats = 1;
                                                            strMidFile += ".txs-";
                                                        }
                                                        int yb_picnum = 0;

                                                        #region 玛丽字幕与滚动字幕特效
                                                        // Only .txs text (mode 0) with an effect between
                                                        // COMBLEFT_TTP and COMBUP_TTP is rendered with a
                                                        // fourth argument of 0 and the blank_num setting.
                                                        // All other text uses 1 and 0. The return value is
                                                        // the number of frames produced.
                                                        if (yb_textmode == 0 && yb_tmp_pic_panel.pic_unit[index4].display_effects >= (int)YB_LedEffectTypes.NetDisplayEffectCOMBLEFT_TTP && yb_tmp_pic_panel.pic_unit[index4].display_effects <= (int)YB_LedEffectTypes.NetDisplayEffectCOMBUP_TTP)
                                                        {
                                                            yb_picnum = yb_tmp_preview_method.YB_Preview_TextToPic(strFilePath, yb_pic_desname, yb_textmode, 0,
                                                                                                 yb_tmp_pic_panel.w, yb_tmp_pic_panel.h, yb_textformats,
                                                                                                 GobalData.gdata_YB_Pic_Unit_Default_Value_Settings.blank_num);
                                                        }
                                                        #endregion
                                                        else
                                                        {
                                                            yb_picnum = yb_tmp_preview_method.YB_Preview_TextToPic(strFilePath, yb_pic_desname, yb_textmode,
                                                                                                 1, yb_tmp_pic_panel.w, yb_tmp_pic_panel.h, yb_textformats, 0);
                                                        }

                                                        // Frame file names are rebuilt from the count and
                                                        // are not read back from the renderer. Example: 3
                                                        // frames of note.txf give note.txf-1.bmp to
                                                        // note.txf-3.bmp in strFilePath. A count of 0 adds
                                                        // nothing to the panel.
                                                        YBPicture_Unit[] yb_txt_pic_unit = new YBPicture_Unit[yb_picnum];
                                                        for (int yb_txtpic_index = 0; yb_txtpic_index < yb_picnum; yb_txtpic_index++)
                                                        {
                                                            yb_txt_pic_unit[yb_txtpic_index] = new YBPicture_Unit();

                                                            if (yb_textformats == 0)
                                                            {
                                                                yb_txt_pic_unit[yb_txtpic_index].file = strFilePath + strMidFile + (yb_txtpic_index + 1).ToString() + ".bmp";
                                                            }
                                                            else if (yb_textformats == 1)
                                                            {
                                                                yb_txt_pic_unit[yb_txtpic_index].file = strFilePath + strMidFile + (yb_txtpic_index + 1).ToString() + ".png";
                                                            }

                                                            // Frames continue the panel-wide order. Example: a
                                                            // plain unit at order 0 followed by a text unit
                                                            // rendering 3 frames gives orders 0, 1, 2, 3.
                                                            yb_txt_pic_unit[yb_txtpic_index].order = (ushort)yb_total_index;
                                                            // Each frame inherits stay time, display and clear
                                                            // effects and speeds from the text unit it came
                                                            // from. One text unit therefore plays as a run of
                                                            // identically timed pictures.
                                                            yb_txt_pic_unit[yb_txtpic_index].stay_time = yb_tmp_pic_panel.pic_unit[index4].stay_time;
                                                            yb_txt_pic_unit[yb_txtpic_index].display_effects = yb_tmp_pic_panel.pic_unit[index4].display_effects;
                                                            yb_txt_pic_unit[yb_txtpic_index].display_speed = yb_tmp_pic_panel.pic_unit[index4].display_speed;
                                                            yb_txt_pic_unit[yb_txtpic_index].clear_effects = yb_tmp_pic_panel.pic_unit[index4].clear_effects;
                                                            yb_txt_pic_unit[yb_txtpic_index].clear_speed = yb_tmp_pic_panel.pic_unit[index4].clear_speed;
                                                            yb_txt_pic_unit[yb_txtpic_index].pixel_speed = yb_tmp_pic_panel.pic_unit[index4].pixel_speed;

                                                            arrPic.Add(yb_txt_pic_unit[yb_txtpic_index]);
                                                            yb_total_index++;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Non-text units keep their own settings and only
                                                        // get a new order number, so they interleave with
                                                        // text frames in source order.
                                                        yb_tmp_pic_panel.pic_unit[index4].order = (ushort)yb_total_index;
                                                        arrPic.Add(yb_tmp_pic_panel.pic_unit[index4]);
                                                        yb_total_index++;
                                                    }
                                                }

                                                // From here on the expanded array replaces the
                                                // panel's original units, so index5 counts frames
                                                // and pictures together.
                                                yb_tmp_pic_unit = arrPic.ToArray(typeof(YBPicture_Unit)) as YBPicture_Unit[];
                                                for (int index5 = 0; index5 < yb_tmp_pic_unit.Length; index5++)
                                                {
                                                    yb_tmp_srcname = yb_tmp_pic_unit[index5].file;
                                                    // PNG sources are copied byte for byte. Other
                                                    // formats are scaled to the panel's w and h with its
                                                    // stretchimagestyle and saved as BMP. Example: scene
                                                    // 0, panel z_order 2, item 3 gives
                                                    // program_0_scenes0_pic_panel2_pic3.bmp.
                                                    if (yb_tmp_srcname.EndsWith(".png") || yb_tmp_srcname.EndsWith(".PNG"))
                                                    {
                                                        yb_pic_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes" + index2.ToString() + "_pic_panel" + yb_tmp_pic_panel.z_order.ToString() + "_pic" + index5.ToString() + ".png";
                                                        System.IO.File.Copy(yb_tmp_srcname, yb_pic_desname, true);
                                                    }
                                                    else
                                                    {
                                                        yb_pic_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes" + index2.ToString() + "_pic_panel" + yb_tmp_pic_panel.z_order.ToString() + "_pic" + index5.ToString() + ".bmp";
                                                        yb_tmp_pic = YBLedFormPubMethod.YB_Convert_Picture(yb_tmp_srcname, new System.Drawing.Size(yb_tmp_pic_panel.w, yb_tmp_pic_panel.h), yb_tmp_pic_panel.stretchimagestyle);
                                                        yb_tmp_pic.Save(yb_pic_desname, System.Drawing.Imaging.ImageFormat.Bmp);
                                                        yb_tmp_pic.Dispose();
                                                        yb_tmp_pic = null;
                                                    }                                                    
                                                    // Hash and relative path are handled as for
                                                    // backgrounds. The flush after each line keeps the
                                                    // checklist current on disk even if a later file
                                                    // fails.
                                                    yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_pic_desname);
                                                    index = yb_pic_desname.IndexOf("programs");
                                                    yb_pic_desname = yb_pic_desname.Substring(index);
                                                    yb_pic_desname = "/" + yb_pic_desname.Replace('\\', '/');
                                                    yb_tmp_pic_unit[index5].file = yb_pic_desname;
                                                    yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_pic_desname);
                                                    yb_md5file_tr.Flush();
                                                }
                                                // The panel written to program.xml lists the
                                                // expanded pictures with their "/programs/..."
                                                // paths.
                                                yb_tmp_pic_panel.pic_unit = yb_tmp_pic_unit;
                                            }
                                        }
                                        else if (yb_tmp_panel is YBVideo)
                                        {
                                            //视频单元
                                            yb_tmp_vdo_panel = (YBVideo)yb_tmp_panel;
                                            // Each video unit ends up with a file in the videos
                                            // folder, an MD5 line and a relative path. With
                                            // conversion support off, the source is copied
                                            // unchanged.
                                            if (yb_tmp_vdo_panel.video_unit != null)
                                            {
                                                string tmp_video_path = "";
                                                for (int index4 = 0; index4 < yb_tmp_vdo_panel.video_unit.Length; index4++)
                                                {
                                                    yb_video_srcname = yb_tmp_vdo_panel.video_unit[index4].file;
                                                    YBAppVideoConvertDefaultValueSettings tmp_SettingsForm = GobalData.gdata_YB_VideoConv_Default_Value_Settings;
                                                    // With conversion on, three cases are tried in turn.
                                                    // A source that already suits the card is copied as
                                                    // is. A source converted before, recorded in the
                                                    // list, reuses that output. Anything else is
                                                    // converted now.
                                                    if (tmp_SettingsForm.Support_VideoConvert)
                                                    {
                                                        //检查视频文件是否适配Led控制卡,是否有新生成的视频文件存在
                                                        yb_multiplevideos = YBLedFormPubMethod.YB_Check_Video_Adapt_LedCard(yb_video_srcname, yb_tmp_screen, out yb_video_file_info);
                                                        if (yb_multiplevideos)
                                                        {
                                                            index = yb_video_srcname.LastIndexOf('\\');
                                                            yb_video_desname = yb_program_videos_folder_dirinfo.FullName + "\\" + yb_video_srcname.Substring(index + 1);
                                                            if (!File.Exists(yb_video_desname))
                                                            {
                                                                File.Copy(yb_video_srcname, yb_video_desname);
                                                            }
                                                        }
                                                        else if (yb_video_conv_hashtable.ContainsKey(yb_video_srcname))
                                                        {
                                                            // The recorded output path is used for both the copy
                                                            // source and the file name in the videos folder, so
                                                            // the conversion is not repeated.
                                                            yb_tmp_desname = (string)yb_video_conv_hashtable[yb_video_srcname];
                                                            index = yb_tmp_desname.LastIndexOf('\\');
                                                            yb_video_desname = yb_program_videos_folder_dirinfo.FullName + "\\" + yb_tmp_desname.Substring(index + 1);
                                                            if (!File.Exists(yb_video_desname))
                                                            {
                                                                //存在
                                                                File.Copy(yb_tmp_desname, yb_video_desname);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string yb_video_conv_name = "";
                                                            if (g_tmp_video_bitrate == 0)
                                                            {
                                                                // A bitrate of 0 means none was chosen in the
                                                                // dialog, so 2000 is passed to the name builder
                                                                // instead.
                                                                yb_video_conv_name = YBLedFormPubMethod.YB_VideoConvert_FileName(2, 2000, yb_video_srcname);
                                                            }
                                                            else
                                                            {
                                                                yb_video_conv_name = YBLedFormPubMethod.YB_VideoConvert_FileName(2, g_tmp_video_bitrate, yb_video_srcname);
                                                            }

                                                            string yb_video_conv_desname = g_yb_appsoft_temp_video_path + "\\" + yb_video_conv_name;

                                                            // Unless the user picked one setting for all videos,
                                                            // the dialog is shown for this file. It may change
                                                            // g_tmp_video_desc_file, the bitrate and the
                                                            // all-same flag. Cancelling keeps the default path
                                                            // assigned just before.
                                                            if (!g_tmp_all_conv_settings)
                                                            {
                                                                g_tmp_video_desc_file = yb_video_conv_desname;
                                                                YB_FmMain_Fm_VideoConvSettings_Show(yb_video_srcname, yb_video_conv_desname);
                                                                yb_video_conv_desname = g_tmp_video_desc_file;
                                                            }
                                                            // Conversion only runs when the output file is
                                                            // missing, so an earlier output with the same name
                                                            // is reused as is.
                                                            if (!File.Exists(yb_video_conv_desname))
                                                            {
                                                                YB_EncodeConvet_Info yb_convert_info = new YB_EncodeConvet_Info();

                                                                // The converter receives the lib folder under the
                                                                // application, source and target paths, the current
                                                                // dialog bitrate, and every other value from the
                                                                // global conversion settings.
                                                                yb_convert_info.apppath = Application.StartupPath + "\\lib";
                                                                yb_convert_info.srcname = yb_video_srcname;
                                                                yb_convert_info.dstname = yb_video_conv_desname;
                                                                yb_convert_info.Video_Size = tmp_SettingsForm.Video_Size;
                                                                yb_convert_info.Video_w = tmp_SettingsForm.Video_w;
                                                                yb_convert_info.Video_h = tmp_SettingsForm.Video_h;
                                                                yb_convert_info.Video_Strecth = tmp_SettingsForm.Video_Strecth;
                                                                yb_convert_info.Video_codec = tmp_SettingsForm.Video_codec;
                                                                yb_convert_info.Video_bitrate = g_tmp_video_bitrate;
                                                                yb_convert_info.Video_Container = tmp_SettingsForm.Video_Container;
                                                                yb_convert_info.Video_FPS = tmp_SettingsForm.Video_FPS;
                                                                yb_convert_info.Video_AspectRatio = tmp_SettingsForm.Video_AspectRatio;
                                                                yb_convert_info.Audio_bitrate = tmp_SettingsForm.Audio_bitrate;
                                                                yb_convert_info.Audio_Channels = tmp_SettingsForm.Audio_Channels;
                                                                yb_convert_info.Audio_codec = tmp_SettingsForm.Audio_codec;
                                                                yb_convert_info.Audio_SampleRate = tmp_SettingsForm.Audio_SampleRate;
                                                                // No picture panel may have run yet in this program,
                                                                // so the renderer that also performs conversion is
                                                                // created here when needed.
                                                                if (yb_tmp_preview_method == null)
                                                                {
                                                                    yb_tmp_preview_method = new YBLedPreivewMethod();
                                                                }
                                                                yb_tmp_preview_method.YB_Video_Convert(yb_convert_info);

                                                                yb_tmp_progress_value = 0;
                                                                // Conversion runs in the background while this loop
                                                                // polls every 500 ms and pumps UI messages through
                                                                // DoEvents. The loop exits only when the reported
                                                                // progress reaches 100 or more. Per-file progress is
                                                                // shown only when exactly one video exists overall.
                                                                while (yb_tmp_progress_value < 100)
                                                                {
                                                                    Application.DoEvents();
                                                                    yb_tmp_progress_value = yb_tmp_preview_method.YB_Video_Convert_Progress();
                                                                    if (yb_video_file_num == 1)
                                                                    {
                                                                        YB_FmMain_Status_Progress_Show(yb_tmp_progress_value);
                                                                    }
                                                                    System.Threading.Thread.Sleep(500);
                                                                }

                                                            }
                                                            // Adding to the in-memory table makes a later unit
                                                            // with the same source take the reuse branch in this
                                                            // run. The appended line does the same for later
                                                            // exports.
                                                            yb_video_conv_hashtable.Add(yb_video_srcname, yb_video_conv_desname);
                                                            //回写 视频转换文件
                                                            yb_video_conv_file_tr.WriteLine(yb_video_srcname + "," + yb_video_conv_desname);
                                                            yb_video_conv_file_tr.Flush();

                                                            // The program copy is named after the generated
                                                            // conversion name and is only copied when absent.
                                                            // The short sleep follows each fresh copy.
                                                            yb_video_desname = yb_program_videos_folder_dirinfo.FullName + "\\" + yb_video_conv_name;
                                                            if (!File.Exists(yb_video_desname))
                                                            {
                                                                File.Copy(yb_video_conv_desname, yb_video_desname);
                                                                System.Threading.Thread.Sleep(100);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without conversion support, the source is copied
                                                        // by file name. Two sources with the same name share
                                                        // one destination, and the first one copied stays.
                                                        index = yb_video_srcname.LastIndexOf('\\');
                                                        yb_video_desname = yb_program_videos_folder_dirinfo.FullName + "\\" + yb_video_srcname.Substring(index + 1);
                                                        if (!File.Exists(yb_video_desname))
                                                        {
                                                            File.Copy(yb_video_srcname, yb_video_desname);
                                                        }
                                                    }
                                                    // Hash and relative path as for pictures. The
                                                    // panel's path becomes the folder part:
                                                    // "/programs/program_0/videos/a.mp4" gives
                                                    // "/programs/program_0/videos".
                                                    yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_video_desname);
                                                    index = yb_video_desname.IndexOf("programs");
                                                    yb_video_desname = yb_video_desname.Substring(index);
                                                    yb_video_desname = "/" + yb_video_desname.Replace('\\', '/');
                                                    yb_tmp_vdo_panel.video_unit[index4].file = yb_video_desname;
                                                    yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_video_desname);
                                                    yb_md5file_tr.Flush();
                                                    index = yb_video_desname.LastIndexOf("/");
                                                    tmp_video_path = yb_video_desname.Substring(0, index);
                                                    yb_tmp_vdo_panel.path = tmp_video_path;
                                                    // Overall progress counts videos across all
                                                    // programs. Example: after the 3rd of 4 videos, 3 /
                                                    // 4 * 100 = 75.
                                                    yb_tmp_video_file_num++;

                                                    yb_tmp_progress_value = (int)((double)yb_tmp_video_file_num / (double)yb_video_file_num * 100);
                                                    YB_FmMain_Status_Progress_Show(yb_tmp_progress_value);

                                                }
                                            }
                                        }
                                        else if (yb_tmp_panel is YBAudio)
                                        {
                                            // 音频单元
                                            yb_tmp_audio_panel = (YBAudio)yb_tmp_panel;
                                            // Audio files are copied by file name into audios only
                                            // when absent, with no conversion. The unit then gets
                                            // the relative path and an MD5 line.
                                            if (yb_tmp_audio_panel.audio_unit != null)
                                            {
                                                for (int index4 = 0; index4 < yb_tmp_audio_panel.audio_unit.Length; index4++)
                                                {
                                                    yb_audio_srcname = yb_tmp_audio_panel.audio_unit[index4].file;
                                                    index = yb_audio_srcname.LastIndexOf('\\');
                                                    yb_audio_desname = yb_program_audios_folder_dirinfo.FullName + "\\" + yb_audio_srcname.Substring(index + 1);
                                                    if (!File.Exists(yb_audio_desname))
                                                    {
                                                        File.Copy(yb_audio_srcname, yb_audio_desname);
                                                    }
                                                    yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_audio_desname);
                                                    index = yb_audio_desname.IndexOf("programs");
                                                    yb_audio_desname = yb_audio_desname.Substring(index);
                                                    yb_audio_desname = "/" + yb_audio_desname.Replace('\\', '/');
                                                    yb_tmp_audio_panel.audio_unit[index4].file = yb_audio_desname;
                                                    yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_audio_desname);
                                                }
                                            }
                                        }
                                        else if (yb_tmp_panel is YBClockPanel)
                                        {
                                            // 时钟单元
                                            yb_tmp_clock_panel = (YBClockPanel)yb_tmp_panel;

                                            // A clock background follows the same png-copy or
                                            // bmp-convert rule as pictures, scaled to the clock
                                            // panel's w and h. Example: scene 0, z_order 1 gives
                                            // program_0_scenes0_clockpic_1.png.
                                            if (yb_tmp_clock_panel.bg_pic != null && yb_tmp_clock_panel.bg_pic != "")
                                            {
                                                yb_clockhandlestyle = yb_tmp_clock_panel.bg_pic;
                                                if (yb_clockhandlestyle.EndsWith(".png") || yb_clockhandlestyle.EndsWith(".PNG"))
                                                {
                                                    yb_tmp_bgimage_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes" + index2.ToString() + "_clockpic_" + yb_tmp_clock_panel.z_order.ToString() + ".png";
                                                    System.IO.File.Copy(yb_clockhandlestyle, yb_tmp_bgimage_desname, true);
                                                }
                                                else
                                                {
                                                    yb_tmp_bgimage_desname = yb_program_pics_folder_dirinfo.FullName + "\\" + yb_program_foldername + "_scenes" + index2.ToString() + "_clockpic_" + yb_tmp_clock_panel.z_order.ToString() + ".bmp";
                                                    yb_tmp_pic = YBLedFormPubMethod.YB_Convert_Picture(yb_clockhandlestyle, new System.Drawing.Size(yb_tmp_clock_panel.w, yb_tmp_clock_panel.h), 0);
                                                    yb_tmp_pic.Save(yb_tmp_bgimage_desname, System.Drawing.Imaging.ImageFormat.Bmp);
                                                    yb_tmp_pic.Dispose();
                                                    yb_tmp_pic = null;
                                                }
                                                
                                                yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_tmp_bgimage_desname);
                                                index = yb_tmp_bgimage_desname.IndexOf("programs");
                                                yb_tmp_bgimage_desname = yb_tmp_bgimage_desname.Substring(index);
                                                yb_tmp_bgimage_desname = "/" + yb_tmp_bgimage_desname.Replace('\\', '/');
                                                yb_tmp_clock_panel.bg_pic = yb_tmp_bgimage_desname;
                                                yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_tmp_bgimage_desname);
                                            }
                                        }

                                        #endregion
                                    }
                                }
                            }

                            #endregion

                            // program.xml is deleted first so the generator below starts from no
                            // file. It is built from the cloned program, whose paths now all begin
                            // with "/programs/".
                            yb_program_xml_path = yb_program_folderInfo1.FullName + "\\program.xml";

                            //先删除 program.xml文件
                            if (File.Exists(yb_program_xml_path))
                            {
                                File.Delete(yb_program_xml_path);
                            }

                            // program.xml is written again from the program, then its checksum
                            // list line.
                            newprogram.YB_Create_SDCard_Program_Xml_By_YBProgram_1(yb_program_xml_path, yb_tmp_program);
                            // Substring(index - 1) keeps the backslash before "programs", which
                            // turns into the leading slash:
                            // "...\onbonbx\programs\program_0\program.xml" becomes
                            // "/programs/program_0/program.xml".
                            yb_md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(yb_program_xml_path);
                            index = yb_program_xml_path.IndexOf("programs");
                            yb_program_xml_path = yb_program_xml_path.Substring(index-1).Replace('\\', '/');
                            yb_md5file_tr.WriteLine(yb_md5_value + "," + yb_program_xml_path);

                            //生成 program.xml文件
                            #region

                            //创建播放列表文件 playlist_1.xml

                            //节目1 program_0.xml
                            newprogram.YB_Create_SDCard_Program_PlayList_Xml(yb_playlist_xml_path, yb_program_foldername
                                                                        , yb_program_xml_path, yb_tmp_program);
                            // Dropping the clone means the next rebuilt program gets a fresh
                            // Clone. The tree's program keeps its original source paths.
                            yb_tmp_program = null;

                            #endregion
                            // md5checklist.txt文件写入内容
                            if (yb_md5file_tr != null)
                            {
                                // The checklist must be closed before cleanup reads it back.
                                // Otherwise buffered lines might be missing and their files would
                                // be deleted.
                                yb_md5file_tr.Close();
                                yb_md5file_tr.Dispose();
                            }
                            if (yb_md5file_fs != null)
                            {
                                yb_md5file_fs.Close();
                                yb_md5file_fs.Dispose();
                            }

                            // Removes every file in this program folder whose content hash is not
                            // in the freshly written checklist, such as media no longer used by
                            // the program.
                            YB_FmMain_ClearUp_Program_By_Md5File(yb_md5file, yb_program_folder_path);

                        }
                        else
                        {
                            // An unchanged program with an existing folder is not touched on disk.
                            // It only gets its playlist entry from the expected program.xml path
                            // and the tree's own program object.
                            yb_program_xml_path = yb_program_folderInfo.FullName + "\\program.xml";

                            index = yb_program_xml_path.IndexOf("programs");
                            // Same slash conversion as the rebuild branch: the character before
                            // "programs" becomes the leading "/".
                            yb_program_xml_path = yb_program_xml_path.Substring(index - 1).Replace('\\', '/');

                            //创建播放列表文件 playlist_1.xml
                            //节目1 program_0.xml
                            newprogram.YB_Create_SDCard_Program_PlayList_Xml(yb_playlist_xml_path, yb_program_foldername
                                                                        , yb_program_xml_path, yb_ctr_program);
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends the whole export loop; later programs are not processed. Only
                // the message is logged, and the caller returns normally.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Group_Onbonbx_Package", ex.Message);
            }
            finally
            {
                //关闭视频转换文件流
                if (yb_video_conv_file_tr != null)
                {
                    // The conversion list writer is closed before its stream, so appended pairs
                    // are flushed on every path, including after an exception.
                    yb_video_conv_file_tr.Close();
                    yb_video_conv_file_tr.Dispose();
                }
                if (yb_video_conv_file_fs != null)
                {
                    yb_video_conv_file_fs.Close();
                    yb_video_conv_file_fs.Dispose();
                }

                // Resetting this flag makes the next export ask for conversion settings again for
                // the first video that needs converting.
                g_tmp_all_conv_settings = false;
            }

            #endregion
        }

        /// <summary>
        /// One settings dialog instance is created lazily and reused. Each call fills in the
        /// current source and target names before showing it modally.
        /// </summary>
        private void YB_FmMain_Fm_VideoConvSettings_Show(string srcname,string descname)
        {
            if (m_VideoConvSettins == null)
            {
                m_VideoConvSettins = new Fm_VideoConvSettings();
                m_VideoConvSettins.Icon = this.Icon;
            }
            m_VideoConvSettins.YB_Scr_FileName = srcname;
            m_VideoConvSettins.YB_Desc_FileName = descname;
            m_VideoConvSettins.YB_Video_Bitrate = GobalData.gdata_YB_VideoConv_Default_Value_Settings.Audio_bitrate;

            // Only OK copies the dialog's values into the shared fields the export reads. Any
            // other result leaves them as they were.
            if (m_VideoConvSettins.ShowDialog() == DialogResult.OK)
            {
                g_tmp_all_conv_settings = m_VideoConvSettins.YB_All_Same_Settings;
                g_tmp_video_bitrate = m_VideoConvSettins.YB_Video_Bitrate;
                g_tmp_video_desc_file = m_VideoConvSettins.YB_Desc_FileName;
            }
        }

        //根据md5的文本文件，来删除剩余资源
        private void YB_FmMain_ClearUp_Program_By_Md5File(string md5file, string programfolderpath)
        {
            // The checklist written during the rebuild is read back into a table, and the program
            // folder is then pruned against it.
            System.Collections.Hashtable md5_hashtable = YBLedFormPubMethod.YB_Read_Md5_TxtFile(md5file);
            YB_FmMain_Delete_Program_File(md5_hashtable, programfolderpath);
        }

        /// <summary>
        /// Walks the folder tree recursively and deletes each file whose MD5 is not among the
        /// table's values. Matching is by content, not name: an unlisted file whose bytes equal a
        /// listed one is kept.
        /// </summary>
        private void YB_FmMain_Delete_Program_File(System.Collections.Hashtable hashtable, string folderpath)
        {
            string[] filesystemsentry = System.IO.Directory.GetFileSystemEntries(folderpath);
            foreach (string filesystemsentry1 in filesystemsentry)
            {
                if (System.IO.Directory.Exists(filesystemsentry1))
                {
                    YB_FmMain_Delete_Program_File(hashtable, filesystemsentry1);
                }
                else
                {
                    string file_name = System.IO.Path.GetFileName(filesystemsentry1);
                    // The checklist itself, program.xml and filenamelist.txt are never hashed or
                    // deleted here, whatever the table holds.
                    if (file_name != "md5checklist.txt" && file_name != "program.xml" && file_name != "filenamelist.txt")
                    {
                        string md5_value = YBLedFormPubMethod.YB_Get_MD5Hash_From_File(filesystemsentry1);
                        if (!hashtable.ContainsValue(md5_value))
                        {
                            System.IO.File.Delete(filesystemsentry1);
                        }
                    }
                }
            }
        }

        //将节目修改完的值设定为true
        private void YB_Update_Program_Changed(TreeNode node)
        {
            // Marks the owning program as changed so the next export rebuilds its folder. A null
            // node does nothing.
            if (node == null)
            {
                return;
            }
            YBProgram.YBProgram yb_tmp_program = null;
            // In this tree layout, picture, video, audio, clock, time, countdown, Luar and sensor
            // panel nodes sit directly under their program node, so the parent's Tag is cast to
            // YBProgram.
            if (node.Tag is YBPicture || node.Tag is YBVideo || node.Tag is YBAudio ||
                node.Tag is YBClockPanel || node.Tag is YBTimePanel || node.Tag is YBCountDownPanel
                || node.Tag is YBLuarPanel || node.Tag is YBSensorPanel)
            {
                yb_tmp_program = (YBProgram.YBProgram)node.Parent.Tag;
                yb_tmp_program.program_changed = true;
            }
            else if (node.Tag is YBProgram.YBProgram)
            {
                yb_tmp_program = (YBProgram.YBProgram)node.Tag;
                yb_tmp_program.program_changed = true;
            }
        }
        //将节目修改完的值设定为true
        private void YB_Update_Program_Changed_1(TreeNode node)
        {
            // Variant for a tree with scene nodes between program and panels. A null node does
            // nothing.
            if (node == null)
            {
                return;
            }
            YBProgram.YBProgram yb_tmp_program = null;
            // Panels here sit two levels below the program (program, scene, panel), so the
            // grandparent's Tag is the program. Luar and sensor panels are not listed in this
            // variant and leave the flag unchanged.
            if (node.Tag is YBPicture || node.Tag is YBVideo || node.Tag is YBAudio ||
                node.Tag is YBClockPanel || node.Tag is YBTimePanel || node.Tag is YBCountDownPanel)
            {
                yb_tmp_program = (YBProgram.YBProgram)node.Parent.Parent.Tag;
                yb_tmp_program.program_changed = true;
            }
            else if (node.Tag is YBScene)
            {
                // A scene node's parent is its program.
                yb_tmp_program = (YBProgram.YBProgram)node.Parent.Tag;
                yb_tmp_program.program_changed = true;
            }
            else if (node.Tag is YBProgram.YBProgram)
            {
                yb_tmp_program = (YBProgram.YBProgram)node.Tag;
                yb_tmp_program.program_changed = true;
            }
        }

        /// <summary>
        /// Only picture panels are affected. One whose area_overlap_flag is false gets transparency
        /// 255; overlapping pictures and all other panel types keep their value.
        /// </summary>
        private void YB_Update_Obj_Panel_Alpha(object panel)
        {
            if (panel == null)
            {
                return;
            }
            if (panel is YBPicture)
            {
                if (((YBPicture)panel).area_overlap_flag == false)
                {
                    ((YBPicture)panel).transparency = 255;
                }
            }
        }
    }
}
