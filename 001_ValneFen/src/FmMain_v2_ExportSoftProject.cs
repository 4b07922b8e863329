/*
 * Exports the open project into a self-contained folder. The export builds a fixed folder tree
 * under the export path and rewrites media paths in the loaded group tree so they point into the
 * export's resource folders. It then copies the media named by each program file in the project's
 * programlist folder, saves the group and program configuration, and copies the preview and scene
 * picture folders. One package variant expects panels directly under each program node; the other
 * expects scene nodes between program and panel. The last method only rewrites paths for the
 * scene-based tree, using folders the caller supplies, and copies nothing.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Xml;
using System.Xml.XPath;

using ValneFen.YBProgram;

using GNU.Gettext;
using YBLog;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 项目导出相关的定义
        #region 打包导出项目文件
        //软件项目打包导出
        bool FmMain_Export_Soft_Project_Package(string yb_export_path)
        {
            // result is assigned only by the two directory copies at the end, so any exception
            // thrown before them leaves it false.
            bool result = false;
            //先创建文件夹

            //获取项目程序名
            int temp_point = yb_export_path.LastIndexOf('\\');
            string yb_project_name = yb_export_path.Substring(temp_point + 1);


            // The export path itself becomes the project root, and every folder and the
            // soft_program.xml file are built under it. For example, an export path of D:\out\Show
            // gives D:\out\Show\resource\videos for videos.
            string yb_project_path = yb_export_path;
            string yb_project_program_list_path = yb_project_path + "\\programlist";
            string yb_project_scene_pic_path = yb_project_path + "\\scenepic";
            string yb_project_preview_pic_path = yb_project_path + "\\preview_pic";
            string yb_project_resource_path = yb_project_path + "\\resource";
            // Path.Combine joins with the platform separator, which on Windows gives the same
            // root\resource\pics that backslash concatenation gives for the sibling folders.
            string yb_project_resource_pic_path = System.IO.Path.Combine(yb_project_path, "resource", "pics");
            string yb_project_resource_video_path = yb_project_resource_path + "\\videos";
            string yb_project_resource_audio_path = yb_project_resource_path + "\\audios";
            string yb_project_resource_material_path = yb_project_resource_path + "\\material";
            string yb_project_resource_bulletin_path = yb_project_resource_path + "\\bulletin";
            string yb_project_resource_scan_path = yb_project_resource_path + "\\scan";

            // This file at the project root is the target that FmMain_Save_Group_Node_Info writes
            // the group and program configuration into after the paths are rewritten.
            string yb_project_soft_program_path = yb_project_path + "\\soft_program.xml";

            string temp_yb_project_resource_path_relatively = "..\\resource";

            string temp_yb_project_resource_pic_path_relatively = temp_yb_project_resource_path_relatively + "\\pics";
            string temp_yb_project_resource_video_path_relatively = temp_yb_project_resource_path_relatively + "\\videos";
            string temp_yb_project_resource_audio_path_relatively = temp_yb_project_resource_path_relatively + "\\audios";
            string temp_yb_project_resource_material_path_relatively = temp_yb_project_resource_path_relatively + "\\material";
            string temp_yb_project_resource_bulletin_path_relatively = temp_yb_project_resource_path_relatively + "\\bulletin";
            string temp_yb_project_resource_scan_path_relatively = temp_yb_project_resource_path_relatively + "\\scan";
            // Folder creation runs before the try block, so an invalid export path or a denied
            // folder throws out of this method to the caller instead of returning false.
            if (System.IO.Directory.Exists(yb_project_path) == false)
            {
                // CreateDirectory also creates any missing parent folder. The Exists checks only
                // skip folders already left by an earlier export into the same path.
                System.IO.Directory.CreateDirectory(yb_project_path);
            }
            if (System.IO.Directory.Exists(yb_project_program_list_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_program_list_path);
            }
            if (System.IO.Directory.Exists(yb_project_scene_pic_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_scene_pic_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_path);
            }
            // Step 2 copies pictures and clock panel backgrounds into this folder, and step 1
            // rewrites their paths to point here.
            if (System.IO.Directory.Exists(yb_project_resource_pic_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_pic_path);
            }
            // Step 2 copies video units here, and step 1 rewrites their paths to match.
            if (System.IO.Directory.Exists(yb_project_resource_video_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_video_path);
            }
            // Step 2 copies audio units here, and step 1 rewrites their paths to match.
            if (System.IO.Directory.Exists(yb_project_resource_audio_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_audio_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_material_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_material_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_bulletin_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_bulletin_path);
            }
            // The scan folder path is later handed to FmMain_Save_Group_Node_Info together with
            // the program list folder.
            if (System.IO.Directory.Exists(yb_project_resource_scan_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_scan_path);
            }

            //生成新的节目 

            //先遍历当前节目的分组及分组下的节目信息

            YBProgramXmlTools yb_programxmltools = new YBProgramXmlTools();
            TreeNode temp_group_noprogram_node = null;
            XmlDocument temp_group_program_soft_xml = new XmlDocument();
            // Loads the project tree from the file named in
            // g_yb_appsoft_project_program_soft_xml_file. Each returned element is cast to YBGroup
            // below, with screens, programs and panels nested as child nodes whose Tag holds the
            // model object. The call sits outside the try block, so an exception from it reaches
            // the caller.
            TreeNode[] temp_group_program_nodes = yb_programxmltools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(g_yb_appsoft_project_program_soft_xml_file, false, null, ref temp_group_noprogram_node, ref temp_group_program_soft_xml);
            //1.先修改节目节点里图片及视频文件的路径
            TreeNode temp_group_node;
            TreeNode temp_screen_node;
            TreeNode temp_ybprogram_node;

            TreeNode temp_ybscene_node;
            YBProgram.YBProgram temp_ybprogram;
            YBPicture temp_ybpicture;
            YBAudio temp_ybaudio;
            YBVideo temp_ybvideo;
            YBClockPanel temp_ybclockpanel;
            // Holds the current child node's Tag so the type tests below can choose how to rewrite
            // that panel's file paths.
            object temp_tag;

            string temp_source_pic = "";
            string temp_dest_pic = "";
            string temp_source_video = "";
            string temp_dest_video = "";
            string temp_source_audio = "";
            string temp_dest_audio = "";

            string temp_source_clockpanel = "";
            string temp_dest_clockpanel = "";
            // Receives the index of the last separator in a path. It is -1 when the path has none,
            // and then Substring(0) keeps the whole string as the file name.
            int temp_indexof = -1;
            string temp_file_name = "";

            // One handler covers every step from here on. A bad cast, a missing source file or any
            // IO error is logged and returns false, but folders and files already written stay in
            // place.
            try
            {
                // Step 1 only changes paths in memory on the tree's Tag objects, and no file is
                // touched. Step 3 saves these same nodes, so this rewrite must happen before
                // FmMain_Save_Group_Node_Info is called.
                for (int i = 0; i < temp_group_program_nodes.Length; i++)
                {
                    temp_group_node = temp_group_program_nodes[i];
                    // If the Tag of a top-level node is not a YBGroup, this cast throws and the
                    // catch block ends the export. A null array from the loader fails on its
                    // Length in the same way.
                    YBGroup temp_group = (YBGroup)temp_group_node.Tag;


                    for (int j = 0; j < temp_group_node.Nodes.Count; j++)
                    {
                        temp_screen_node = temp_group_node.Nodes[j];
                        // Depth is fixed as group, then screen, then program, then panel. A node
                        // whose Tag has a different type at this depth makes the cast throw.
                        YBScreen temp_screen = (YBScreen)temp_screen_node.Tag;

                        for (int m = 0; m < temp_screen_node.Nodes.Count; m++)
                        {
                            temp_ybprogram_node = temp_screen_node.Nodes[m];
                            // In this variant the program node's children are the panels
                            // themselves. FmMain_Export_Soft_Project_Package_1 expects a scene
                            // level between program and panel instead.
                            temp_ybprogram = (YBProgram.YBProgram)temp_ybprogram_node.Tag;

                            //验证背景图是否为空

                            if (temp_ybprogram.bgImage != null && temp_ybprogram.bgImage != "")
                            {
                                // Only the file name is kept and placed under the export's pics
                                // folder. For example, in D:\media\a.jpg the last backslash is at
                                // index 8, so Substring(9) gives a.jpg and bgImage becomes
                                // root\resource\pics\a.jpg.
                                temp_source_pic = temp_ybprogram.bgImage;
                                // Both a backslash and the platform separator count as a split
                                // point, so a path written with either one still yields its file
                                // name.
                                temp_indexof = temp_source_pic.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                temp_ybprogram.bgImage = temp_dest_pic;
                            }
                            for (int k = 0; k < temp_ybprogram_node.Nodes.Count; k++)
                            {
                                temp_ybscene_node = temp_ybprogram_node.Nodes[k];
                                temp_tag = temp_ybscene_node.Tag;
                                // A Tag that is none of the four tested panel types is left as it
                                // is, with its paths unchanged.
                                if (temp_tag is YBPicture)
                                {
                                    temp_ybpicture = (YBPicture)temp_tag;
                                    // A null unit array skips the panel, and an empty array loops
                                    // zero times. A unit whose file is null makes LastIndexOfAny
                                    // throw, which ends the export through the catch block.
                                    if (temp_ybpicture.pic_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybpicture.pic_unit.Length; k_k++)
                                        {
                                            temp_source_pic = temp_ybpicture.pic_unit[k_k].file;
                                            temp_indexof = temp_source_pic.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            // This uses the same name-only mapping as the
                                            // background image. Two sources with the same file
                                            // name in different folders end up pointing at the
                                            // same destination path.
                                            temp_dest_pic = System.IO.Path.Combine(yb_project_resource_pic_path, temp_source_pic.Substring(temp_indexof + 1));
                                            temp_ybpicture.pic_unit[k_k].file = temp_dest_pic;
                                        }

                                    }
                                }
                                else if (temp_tag is YBAudio)
                                {
                                    // Audio units are redirected to resource\audios. For example,
                                    // C:\snd\x.mp3 becomes root\resource\audios\x.mp3.
                                    temp_ybaudio = (YBAudio)temp_tag;

                                    if (temp_ybaudio.audio_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybaudio.audio_unit.Length; k_k++)
                                        {
                                            temp_source_audio = temp_ybaudio.audio_unit[k_k].file;
                                            temp_indexof = temp_source_audio.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            temp_dest_audio = yb_project_resource_audio_path + "\\" + temp_source_audio.Substring(temp_indexof + 1); ;
                                            temp_ybaudio.audio_unit[k_k].file = temp_dest_audio;

                                        }

                                    }
                                }
                                else if (temp_tag is YBVideo)
                                {
                                    // Video units are redirected to resource\videos by the same
                                    // rule of keeping only the file name.
                                    temp_ybvideo = (YBVideo)temp_tag;

                                    if (temp_ybvideo.video_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybvideo.video_unit.Length; k_k++)
                                        {
                                            temp_source_video = temp_ybvideo.video_unit[k_k].file;
                                            temp_indexof = temp_source_video.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            temp_dest_video = yb_project_resource_video_path + "\\" + temp_source_video.Substring(temp_indexof + 1); ;
                                            temp_ybvideo.video_unit[k_k].file = temp_dest_video;
                                        }

                                    }
                                }
                                else if (temp_tag is YBClockPanel)
                                {
                                    // Clock panel backgrounds share the pics folder with picture
                                    // panels, and a null or empty bg_pic is left alone.
                                    temp_ybclockpanel = (YBClockPanel)temp_tag;

                                    //验证背景图是否为空

                                    if (temp_ybclockpanel.bg_pic != null && temp_ybclockpanel.bg_pic != "")
                                    {
                                        temp_source_clockpanel = temp_ybclockpanel.bg_pic;
                                        temp_indexof = temp_source_clockpanel.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                        temp_dest_clockpanel = yb_project_resource_pic_path + "\\" + temp_source_clockpanel.Substring(temp_indexof + 1); ;
                                        temp_ybclockpanel.bg_pic = temp_dest_clockpanel;
                                    }
                                }

                            }

                        }
                    }


                }

                //2.拷贝分组节目目录下的内容
                YBProgramXmlTools temp_programxmltools = new YBProgramXmlTools();
                // Step 2 reads program files from the live project folder in
                // g_yb_appsoft_project_program_path, not from the tree. Only a direct subfolder
                // whose name is exactly programlist, compared case-sensitively, is processed.
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(g_yb_appsoft_project_program_path);
                System.IO.DirectoryInfo[] temp_dirs = dir.GetDirectories(); //获取当前目录的所有子目录
                for (int i = 0; i < temp_dirs.Length; i++)
                {
                    string temp_dir = temp_dirs[i].Name;
                    if (temp_dir == "programlist")
                    {
                        System.IO.DirectoryInfo temp_dir_programlist = temp_dirs[i];
                        // Every file in that folder is loaded as a program. A null result from the
                        // loader skips both blocks below, while an exception from the loader ends
                        // the export.
                        foreach (FileInfo temp_file in temp_dir_programlist.GetFiles())
                        {
                            temp_file_name = temp_file.FullName;
                            //2.读取节目
                            temp_ybprogram = temp_programxmltools.YB_Get_YBProgram_By_ProgramInfo_Soft_XML(temp_file_name);
                            int len = 0;
                            // A copy is made only when no file of that name is at the destination
                            // yet. Without this check, File.Copy without overwrite would throw on
                            // a repeated export or on a second source with the same name, so the
                            // first copy wins.
                            if (temp_ybprogram != null && temp_ybprogram.bgImage != null && temp_ybprogram.bgImage != "")
                            {
                                temp_source_pic = temp_ybprogram.bgImage;
                                temp_indexof = temp_source_pic.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1);
                                if (System.IO.File.Exists(temp_dest_pic) == false)
                                {
                                    // A source file that is missing makes File.Copy throw. The
                                    // remaining copies and steps 3 and 4 are then skipped, and the
                                    // method returns false.
                                    System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                }
                                temp_ybprogram.bgImage = temp_dest_pic;
                            }
                            // A program with no panels, or one that fails to load, copies no panel
                            // media.
                            if (temp_ybprogram != null && temp_ybprogram.panels != null)
                            {
                                // len is the number of panels in the loaded program. The loop
                                // visits each entry, testing its type the same way step 1 tests
                                // node Tags.
                                len = temp_ybprogram.panels.Length;
                                for (int jj = 0; jj < len; jj++)
                                {
                                    //验证背景图是否为空

                                    if (temp_ybprogram.bgImage != null && temp_ybprogram.bgImage != "")
                                    {
                                        // When bgImage was rewritten above, it already names the
                                        // destination, so the source equals the destination, the
                                        // existence check finds the file and nothing is copied
                                        // again.
                                        temp_source_pic = temp_ybprogram.bgImage;
                                        temp_indexof = temp_source_pic.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                        temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                        if (System.IO.File.Exists(temp_dest_pic) == false)
                                        {
                                            System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                        }
                                        temp_ybprogram.bgImage = temp_dest_pic;
                                    }

                                    // panels entries are tested against the same four types as the
                                    // tree children in step 1. Any other type is passed over.
                                    temp_tag = temp_ybprogram.panels[jj];
                                    if (temp_tag is YBPicture)
                                    {
                                        temp_ybpicture = (YBPicture)temp_tag;
                                        if (temp_ybpicture.pic_unit != null)
                                        {
                                            for (int k_k = 0; k_k < temp_ybpicture.pic_unit.Length; k_k++)
                                            {
                                                temp_source_pic = temp_ybpicture.pic_unit[k_k].file;
                                                temp_indexof = temp_source_pic.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                                // Path.Combine gives the same pics\name path as the
                                                // concatenation used for the other kinds, so the
                                                // existence check and the copy match the path that
                                                // step 1 wrote into the tree.
                                                temp_dest_pic = System.IO.Path.Combine(yb_project_resource_pic_path, temp_source_pic.Substring(temp_indexof + 1));
                                                if (System.IO.File.Exists(temp_dest_pic) == false)
                                                {
                                                    // When several panels name the same file, it is
                                                    // copied once and every later reference reuses that
                                                    // copy.
                                                    System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                                }
                                                temp_ybpicture.pic_unit[k_k].file = temp_dest_pic;
                                            }
                                        }
                                    }
                                    else if (temp_tag is YBVideo)
                                    {
                                        temp_ybvideo = (YBVideo)temp_tag;

                                        if (temp_ybvideo.video_unit != null)
                                        {

                                            for (int k_k = 0; k_k < temp_ybvideo.video_unit.Length; k_k++)
                                            {
                                                temp_source_video = temp_ybvideo.video_unit[k_k].file;
                                                temp_indexof = temp_source_video.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                                temp_dest_video = yb_project_resource_video_path + "\\" + temp_source_video.Substring(temp_indexof + 1); ;
                                                if (System.IO.File.Exists(temp_dest_video) == false)
                                                {
                                                    // Videos follow the same copy-if-absent rule into
                                                    // resource\videos.
                                                    System.IO.File.Copy(temp_source_video, temp_dest_video);
                                                }
                                                temp_ybvideo.video_unit[k_k].file = temp_dest_video;
                                            }
                                        }
                                    }
                                    else if (temp_tag is YBAudio)
                                    {
                                        temp_ybaudio = (YBAudio)temp_tag;

                                        if (temp_ybaudio.audio_unit != null)
                                        {
                                            for (int k_k = 0; k_k < temp_ybaudio.audio_unit.Length; k_k++)
                                            {
                                                temp_source_audio = temp_ybaudio.audio_unit[k_k].file;
                                                temp_indexof = temp_source_audio.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                                temp_dest_audio = yb_project_resource_audio_path + "\\" + temp_source_audio.Substring(temp_indexof + 1); ;
                                                if (System.IO.File.Exists(temp_dest_audio) == false)
                                                {
                                                    // Audio files follow the same copy-if-absent rule
                                                    // into resource\audios.
                                                    System.IO.File.Copy(temp_source_audio, temp_dest_audio);
                                                }
                                                temp_ybaudio.audio_unit[k_k].file = temp_dest_audio;
                                            }
                                        }
                                    }
                                    else if (temp_tag is YBClockPanel)
                                    {
                                        temp_ybclockpanel = (YBClockPanel)temp_tag;

                                        //验证背景图是否为空

                                        if (temp_ybclockpanel.bg_pic != null && temp_ybclockpanel.bg_pic != "")
                                        {
                                            temp_source_clockpanel = temp_ybclockpanel.bg_pic;
                                            temp_indexof = temp_source_clockpanel.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            temp_dest_clockpanel = yb_project_resource_pic_path + "\\" + temp_source_clockpanel.Substring(temp_indexof + 1); ;
                                            if (System.IO.File.Exists(temp_dest_clockpanel) == false)
                                            {
                                                // Clock panel backgrounds are copied into the pics
                                                // folder, so a clock background and a picture with
                                                // the same file name share one copy.
                                                System.IO.File.Copy(temp_source_clockpanel, temp_dest_clockpanel);
                                            }
                                            temp_ybclockpanel.bg_pic = temp_dest_clockpanel;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }


                //3.保存编程软件项目分组及分组下所有节目的信息配置项
                FmMain_Save_Group_Node_Info(yb_project_soft_program_path, yb_project_program_list_path, yb_project_resource_scan_path, temp_group_program_nodes);

                //4.拷贝效果图及缩略图
                result = YB_Export_CopyDir_SourceFile(g_yb_appsoft_project_preview_pic_path, yb_project_preview_pic_path);
                // The second copy is placed left of the && so it always runs, even when the
                // preview copy failed. result ends true only when both copies report success.
                result = YB_Export_CopyDir_SourceFile(g_yb_appsoft_project_scenepic_path, yb_project_scene_pic_path) && result;
            }
            catch (Exception ex)
            {
                // Only the class name, the method name and the exception message are logged. The
                // caller sees just the false return.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Soft_Project_Package", ex.Message);
                result = false;
            }


            return result;

        }

        //软件项目打包导出
        bool FmMain_Export_Soft_Project_Package_1(string yb_export_path)
        {
            // This variant follows the same four steps as the one above, but it walks program,
            // then scene, then panel, and it reads scenes from each loaded program file.
            bool result = false;
            //先创建文件夹

            //获取项目程序名
            int temp_point = yb_export_path.LastIndexOf('\\');
            string yb_project_name = yb_export_path.Substring(temp_point + 1);
            

            string yb_project_path = yb_export_path;
            string yb_project_program_list_path = yb_project_path + "\\programlist";
            string yb_project_scene_pic_path = yb_project_path + "\\scenepic";
            string yb_project_preview_pic_path = yb_project_path + "\\preview_pic";
            string yb_project_resource_path = yb_project_path + "\\resource";
            // Unlike the other variant, the pics path here is built by concatenation, which gives
            // root\resource\pics on every platform.
            string yb_project_resource_pic_path = yb_project_resource_path + "\\pics";
            string yb_project_resource_video_path = yb_project_resource_path + "\\videos";
            string yb_project_resource_audio_path = yb_project_resource_path + "\\audios";
            string yb_project_resource_material_path = yb_project_resource_path + "\\material";
            string yb_project_resource_bulletin_path = yb_project_resource_path + "\\bulletin";
            string yb_project_resource_scan_path = yb_project_resource_path + "\\scan";

            string yb_project_soft_program_path = yb_project_path + "\\soft_program.xml";

            string temp_yb_project_resource_path_relatively = "..\\resource";

            string temp_yb_project_resource_pic_path_relatively = temp_yb_project_resource_path_relatively + "\\pics";
            string temp_yb_project_resource_video_path_relatively = temp_yb_project_resource_path_relatively + "\\videos";
            string temp_yb_project_resource_audio_path_relatively = temp_yb_project_resource_path_relatively + "\\audios";
            string temp_yb_project_resource_material_path_relatively = temp_yb_project_resource_path_relatively + "\\material";
            string temp_yb_project_resource_bulletin_path_relatively = temp_yb_project_resource_path_relatively + "\\bulletin";
            string temp_yb_project_resource_scan_path_relatively = temp_yb_project_resource_path_relatively + "\\scan";
            // As above, folder creation runs outside the try block, so failures here reach the
            // caller as exceptions.
            if (System.IO.Directory.Exists(yb_project_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_path);
            }
            if (System.IO.Directory.Exists(yb_project_program_list_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_program_list_path);
            }
            if (System.IO.Directory.Exists(yb_project_scene_pic_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_scene_pic_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_pic_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_pic_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_video_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_video_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_audio_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_audio_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_material_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_material_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_bulletin_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_bulletin_path);
            }
            if (System.IO.Directory.Exists(yb_project_resource_scan_path) == false)
            {
                System.IO.Directory.CreateDirectory(yb_project_resource_scan_path);
            }

            //生成新的节目 

            //先遍历当前节目的分组及分组下的节目信息

            YBProgramXmlTools yb_programxmltools = new YBProgramXmlTools();
            TreeNode temp_group_noprogram_node = null;
            XmlDocument temp_group_program_soft_xml = new XmlDocument();
            // The tree comes from the same soft XML field as in the other variant. The difference
            // is that each program node's children must carry YBScene Tags here.
            TreeNode[] temp_group_program_nodes = yb_programxmltools.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(g_yb_appsoft_project_program_soft_xml_file, false, null, ref temp_group_noprogram_node, ref temp_group_program_soft_xml);
            //1.先修改节目节点里图片及视频文件的路径
            TreeNode temp_group_node;
            TreeNode temp_screen_node;
            TreeNode temp_ybprogram_node;

            TreeNode temp_ybscene_node;
            // Holds the node one level below a scene, whose Tag is a panel object.
            TreeNode temp_ybpanel_node;
            YBProgram.YBProgram temp_ybprogram;
            YBPicture temp_ybpicture;
            YBAudio temp_ybaudio;
            YBVideo temp_ybvideo;
            YBClockPanel temp_ybclockpanel;
            object temp_tag;
            YBScene temp_ybscene;

            string temp_source_pic = "";
            string temp_dest_pic = "";
            string temp_source_video = "";
            string temp_dest_video = "";
            string temp_source_audio = "";
            string temp_dest_audio = "";

            string temp_source_clockpanel = "";
            string temp_dest_clockpanel = "";
            int temp_indexof = -1;
            string temp_file_name = "";
            //多场景的加载方式与其他方式不同，需要作出修整
            try
            {
                // Step 1 again only rewrites Tag paths in memory, so that step 3 saves paths that
                // point into the export folders.
                for (int i = 0; i < temp_group_program_nodes.Length; i++)
                {
                    temp_group_node = temp_group_program_nodes[i];
                    YBGroup temp_group = (YBGroup)temp_group_node.Tag;


                    for (int j = 0; j < temp_group_node.Nodes.Count; j++)
                    {
                        temp_screen_node = temp_group_node.Nodes[j];
                        YBScreen temp_screen = (YBScreen)temp_screen_node.Tag;

                        for (int m = 0; m < temp_screen_node.Nodes.Count; m++)
                        {
                            temp_ybprogram_node = temp_screen_node.Nodes[m];
                            temp_ybprogram = (YBProgram.YBProgram)temp_ybprogram_node.Tag;

                            // Each child of a program node must be a scene node. A Tag of another
                            // type makes the cast throw, which ends the export through the catch
                            // block.
                            for (int k = 0; k < temp_ybprogram_node.Nodes.Count; k++)
                            {
                                temp_ybscene_node = temp_ybprogram_node.Nodes[k];
                                temp_ybscene = (YBScene)temp_ybscene_node.Tag;
                                //验证背景图是否为空

                                if (temp_ybscene.bgImage != null && temp_ybscene.bgImage != "")
                                {
                                    temp_source_pic = temp_ybscene.bgImage;
                                    // Only a backslash is searched for here. For example,
                                    // media/a.jpg has no backslash, so the index is -1 and the
                                    // whole string is appended, which gives
                                    // root\resource\pics\media/a.jpg.
                                    temp_indexof = temp_source_pic.LastIndexOf('\\');
                                    temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                    temp_ybscene.bgImage = temp_dest_pic;
                                }
                                // The panels sit one level below each scene. Each scene's own
                                // background is handled just above this loop.
                                for (int l = 0; l < temp_ybscene_node.Nodes.Count; l++)
                                {
                                    temp_ybpanel_node = temp_ybscene_node.Nodes[l];
                                    temp_tag = temp_ybpanel_node.Tag;
                                    // This uses the same four panel types as the flat variant. Any
                                    // other Tag is left unchanged.
                                    if (temp_tag is YBPicture)
                                    {
                                        temp_ybpicture = (YBPicture)temp_tag;
                                        if (temp_ybpicture.pic_unit != null)
                                        {

                                            for (int k_k = 0; k_k < temp_ybpicture.pic_unit.Length; k_k++)
                                            {
                                                temp_source_pic = temp_ybpicture.pic_unit[k_k].file;
                                                // For example, E:\lib\p\b.png has its last backslash
                                                // at index 8, so the destination becomes
                                                // root\resource\pics\b.png.
                                                temp_indexof = temp_source_pic.LastIndexOf('\\');
                                                temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                                temp_ybpicture.pic_unit[k_k].file = temp_dest_pic;
                                            }

                                        }
                                    }
                                    else if (temp_tag is YBAudio)
                                    {
                                        temp_ybaudio = (YBAudio)temp_tag;

                                        if (temp_ybaudio.audio_unit != null)
                                        {

                                            for (int k_k = 0; k_k < temp_ybaudio.audio_unit.Length; k_k++)
                                            {
                                                temp_source_audio = temp_ybaudio.audio_unit[k_k].file;
                                                // Audio units are mapped by file name into
                                                // resource\audios, splitting on a backslash only.
                                                temp_indexof = temp_source_audio.LastIndexOf('\\');
                                                temp_dest_audio = yb_project_resource_audio_path + "\\" + temp_source_audio.Substring(temp_indexof + 1); ;
                                                temp_ybaudio.audio_unit[k_k].file = temp_dest_audio;

                                            }

                                        }
                                    }
                                    else if (temp_tag is YBVideo)
                                    {
                                        temp_ybvideo = (YBVideo)temp_tag;

                                        if (temp_ybvideo.video_unit != null)
                                        {

                                            for (int k_k = 0; k_k < temp_ybvideo.video_unit.Length; k_k++)
                                            {
                                                temp_source_video = temp_ybvideo.video_unit[k_k].file;
                                                // Video units are mapped by file name into
                                                // resource\videos, splitting on a backslash only.
                                                temp_indexof = temp_source_video.LastIndexOf('\\');
                                                temp_dest_video = yb_project_resource_video_path + "\\" + temp_source_video.Substring(temp_indexof + 1); ;
                                                temp_ybvideo.video_unit[k_k].file = temp_dest_video;
                                            }

                                        }
                                    }
                                    else if (temp_tag is YBClockPanel)
                                    {
                                        temp_ybclockpanel = (YBClockPanel)temp_tag;

                                        //验证背景图是否为空

                                        if (temp_ybclockpanel.bg_pic != null && temp_ybclockpanel.bg_pic != "")
                                        {
                                            temp_source_clockpanel = temp_ybclockpanel.bg_pic;
                                            // A clock panel background lands in the pics folder
                                            // under its bare file name.
                                            temp_indexof = temp_source_clockpanel.LastIndexOf('\\');
                                            temp_dest_clockpanel = yb_project_resource_pic_path + "\\" + temp_source_clockpanel.Substring(temp_indexof + 1); ;
                                            temp_ybclockpanel.bg_pic = temp_dest_clockpanel;
                                        }
                                    }

                                }

                            }


                        }
                    }


                }

                //2.拷贝分组节目目录下的内容
                YBProgramXmlTools temp_programxmltools = new YBProgramXmlTools();
                // This scans the same live programlist folder as the other variant. The difference
                // is that each loaded program is walked scene by scene.
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(g_yb_appsoft_project_program_path);
                System.IO.DirectoryInfo[] temp_dirs = dir.GetDirectories(); //获取当前目录的所有子目录
                for (int i = 0; i < temp_dirs.Length; i++)
                {
                    string temp_dir = temp_dirs[i].Name;
                    if (temp_dir == "programlist")
                    {
                        System.IO.DirectoryInfo temp_dir_programlist = temp_dirs[i];
                        foreach (FileInfo temp_file in temp_dir_programlist.GetFiles())
                        {
                            temp_file_name = temp_file.FullName;
                            //2.读取节目
                            temp_ybprogram = temp_programxmltools.YB_Get_YBProgram_By_ProgramInfo_Soft_XML(temp_file_name);

                            int len = 0;
                            // A program that fails to load, or one without a scenes array,
                            // contributes no copies.
                            if (temp_ybprogram != null && temp_ybprogram.scenes != null)
                            {
                                for (int jj = 0; jj < temp_ybprogram.scenes.Length; jj++)
                                {
                                    temp_ybscene = temp_ybprogram.scenes[jj];
                                    // Entries in the scenes array may be null and are skipped. A
                                    // null or empty bgImage skips only the background copy.
                                    if (temp_ybscene != null && temp_ybscene.bgImage != null && temp_ybscene.bgImage != "")
                                    {
                                        temp_source_pic = temp_ybscene.bgImage;
                                        temp_indexof = temp_source_pic.LastIndexOf('\\');
                                        temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1);
                                        if (System.IO.File.Exists(temp_dest_pic) == false)
                                        {
                                            System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                        }
                                        // After this assignment the repeated background check
                                        // inside the panel loop sees a source that equals the
                                        // destination, so it copies nothing more.
                                        temp_ybscene.bgImage = temp_dest_pic;
                                    }
                                    // Scenes that are null or have no panels are skipped for
                                    // panel media.
                                    if (temp_ybscene != null && temp_ybscene.panels != null)
                                    {
                                        // len is reused for each scene's panel count and reset at
                                        // each scene.
                                        len = temp_ybscene.panels.Length;
                                        for (int jj1 = 0; jj1 < len; jj1++)
                                        {
                                            //验证背景图是否为空

                                            if (temp_ybscene.bgImage != null && temp_ybscene.bgImage != "")
                                            {
                                                temp_source_pic = temp_ybscene.bgImage;
                                                temp_indexof = temp_source_pic.LastIndexOf('\\');
                                                temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                                if (System.IO.File.Exists(temp_dest_pic) == false)
                                                {
                                                    System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                                }
                                                temp_ybscene.bgImage = temp_dest_pic;
                                            }

                                            // Each panel entry is tested against the picture,
                                            // video, audio and clock types in that order.
                                            temp_tag = temp_ybscene.panels[jj1];
                                            if (temp_tag is YBPicture)
                                            {
                                                temp_ybpicture = (YBPicture)temp_tag;
                                                if (temp_ybpicture.pic_unit != null)
                                                {
                                                    for (int k_k = 0; k_k < temp_ybpicture.pic_unit.Length; k_k++)
                                                    {
                                                        temp_source_pic = temp_ybpicture.pic_unit[k_k].file;
                                                        temp_indexof = temp_source_pic.LastIndexOf('\\');
                                                        // The copy-if-absent rule keeps the first file
                                                        // copied under each name, both across scenes and
                                                        // across program files.
                                                        temp_dest_pic = yb_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                                        if (System.IO.File.Exists(temp_dest_pic) == false)
                                                        {
                                                            System.IO.File.Copy(temp_source_pic, temp_dest_pic);
                                                        }
                                                        temp_ybpicture.pic_unit[k_k].file = temp_dest_pic;
                                                    }
                                                }
                                            }
                                            else if (temp_tag is YBVideo)
                                            {
                                                temp_ybvideo = (YBVideo)temp_tag;

                                                if (temp_ybvideo.video_unit != null)
                                                {

                                                    for (int k_k = 0; k_k < temp_ybvideo.video_unit.Length; k_k++)
                                                    {
                                                        temp_source_video = temp_ybvideo.video_unit[k_k].file;
                                                        temp_indexof = temp_source_video.LastIndexOf('\\');
                                                        temp_dest_video = yb_project_resource_video_path + "\\" + temp_source_video.Substring(temp_indexof + 1); ;
                                                        if (System.IO.File.Exists(temp_dest_video) == false)
                                                        {
                                                            // A missing source video makes File.Copy throw,
                                                            // which aborts the rest of the export and returns
                                                            // false.
                                                            System.IO.File.Copy(temp_source_video, temp_dest_video);
                                                        }
                                                        temp_ybvideo.video_unit[k_k].file = temp_dest_video;
                                                    }
                                                }
                                            }
                                            else if (temp_tag is YBAudio)
                                            {
                                                temp_ybaudio = (YBAudio)temp_tag;

                                                if (temp_ybaudio.audio_unit != null)
                                                {
                                                    for (int k_k = 0; k_k < temp_ybaudio.audio_unit.Length; k_k++)
                                                    {
                                                        temp_source_audio = temp_ybaudio.audio_unit[k_k].file;
                                                        temp_indexof = temp_source_audio.LastIndexOf('\\');
                                                        temp_dest_audio = yb_project_resource_audio_path + "\\" + temp_source_audio.Substring(temp_indexof + 1); ;
                                                        if (System.IO.File.Exists(temp_dest_audio) == false)
                                                        {
                                                            // Audio copies follow the same rule, so the first
                                                            // audio file with a given name wins.
                                                            System.IO.File.Copy(temp_source_audio, temp_dest_audio);
                                                        }
                                                        temp_ybaudio.audio_unit[k_k].file = temp_dest_audio;
                                                    }
                                                }
                                            }
                                            else if (temp_tag is YBClockPanel)
                                            {
                                                temp_ybclockpanel = (YBClockPanel)temp_tag;

                                                //验证背景图是否为空

                                                if (temp_ybclockpanel.bg_pic != null && temp_ybclockpanel.bg_pic != "")
                                                {
                                                    temp_source_clockpanel = temp_ybclockpanel.bg_pic;
                                                    temp_indexof = temp_source_clockpanel.LastIndexOf('\\');
                                                    temp_dest_clockpanel = yb_project_resource_pic_path + "\\" + temp_source_clockpanel.Substring(temp_indexof + 1); ;
                                                    if (System.IO.File.Exists(temp_dest_clockpanel) == false)
                                                    {
                                                        // Clock backgrounds share the pics folder and the
                                                        // first-copy rule with picture panels.
                                                        System.IO.File.Copy(temp_source_clockpanel, temp_dest_clockpanel);
                                                    }
                                                    temp_ybclockpanel.bg_pic = temp_dest_clockpanel;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //3.保存编程软件项目分组及分组下所有节目的信息配置项
                FmMain_Save_Group_Node_Info(yb_project_soft_program_path, yb_project_program_list_path, yb_project_resource_scan_path, temp_group_program_nodes);

                //4.拷贝效果图及缩略图
                result = YB_Export_CopyDir_SourceFile(g_yb_appsoft_project_preview_pic_path, yb_project_preview_pic_path);
                // As in the other variant, both folder copies always run, and result is true only
                // when both succeed.
                result = YB_Export_CopyDir_SourceFile(g_yb_appsoft_project_scenepic_path, yb_project_scene_pic_path) && result;
            }
            catch (Exception ex)
            {
                // The log entry uses the same method name as the other variant, so the log alone
                // does not tell which one failed.
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Export_Soft_Project_Package", ex.Message);
                result = false;
            }


            return result;

        }


        #endregion
        #endregion

        /// <summary>
        /// 修改节目中资源文件的路径
        /// </summary>
        private void FmMain_Project_Program_Changed_Source_Path(TreeNode[] temp_group_program_nodes,
            string temp_project_resource_pic_path,
            string temp_project_resource_audio_path,
            string temp_project_resource_video_path)
        {
            //1.先修改节目节点里图片及视频文件的路径
            TreeNode temp_group_node;
            // Applies the same in-memory rewrite as step 1 of the scene-based export, but into
            // folders the caller supplies, and without copying any file. The method has no try
            // block, so a bad cast or a null path throws straight to the caller.
            TreeNode temp_screen_node;
            TreeNode temp_ybprogram_node;

            TreeNode temp_ybscene_node;
            TreeNode temp_ybpanel_node;
            YBProgram.YBProgram temp_ybprogram;
            YBPicture temp_ybpicture;
            YBAudio temp_ybaudio;
            YBVideo temp_ybvideo;
            YBClockPanel temp_ybclockpanel;
            object temp_tag;
            YBScene temp_ybscene;

            string temp_source_pic = "";
            string temp_dest_pic = "";
            string temp_source_video = "";
            string temp_dest_video = "";
            string temp_source_audio = "";
            string temp_dest_audio = "";
            string temp_source_clockpanel = "";
            string temp_dest_clockpanel = "";
            int temp_indexof = -1;

            // Every Tag object in the array is changed in place, so any other holder of these
            // nodes sees the new paths at once.
            for (int i = 0; i < temp_group_program_nodes.Length; i++)
            {
                temp_group_node = temp_group_program_nodes[i];
                // The group and screen casts only require the expected types at these depths. A
                // mismatch throws InvalidCastException.
                YBGroup temp_group = (YBGroup)temp_group_node.Tag;


                for (int j = 0; j < temp_group_node.Nodes.Count; j++)
                {
                    temp_screen_node = temp_group_node.Nodes[j];
                    YBScreen temp_screen = (YBScreen)temp_screen_node.Tag;

                    for (int m = 0; m < temp_screen_node.Nodes.Count; m++)
                    {
                        temp_ybprogram_node = temp_screen_node.Nodes[m];
                        temp_ybprogram = (YBProgram.YBProgram)temp_ybprogram_node.Tag;

                        for (int k = 0; k < temp_ybprogram_node.Nodes.Count; k++)
                        {
                            temp_ybscene_node = temp_ybprogram_node.Nodes[k];
                            // Each node one level below a program must carry a YBScene. Its
                            // bgImage is redirected to the supplied pics folder.
                            temp_ybscene = (YBScene)temp_ybscene_node.Tag;
                            //验证背景图是否为空

                            if (temp_ybscene.bgImage != null && temp_ybscene.bgImage != "")
                            {
                                temp_source_pic = temp_ybscene.bgImage;
                                temp_indexof = temp_source_pic.LastIndexOf('\\');
                                // For example, with the pics folder X:\exp\pics and bgImage
                                // C:\a\bg.jpg, the result is X:\exp\pics\bg.jpg. Nothing checks
                                // that the folder or the file exists.
                                temp_dest_pic = temp_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                temp_ybscene.bgImage = temp_dest_pic;
                            }
                            // The panels under each scene are redirected by kind to the supplied
                            // picture, audio or video folder.
                            for (int l = 0; l < temp_ybscene_node.Nodes.Count; l++)
                            {
                                temp_ybpanel_node = temp_ybscene_node.Nodes[l];
                                temp_tag = temp_ybpanel_node.Tag;
                                if (temp_tag is YBPicture)
                                {
                                    temp_ybpicture = (YBPicture)temp_tag;
                                    if (temp_ybpicture.pic_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybpicture.pic_unit.Length; k_k++)
                                        {
                                            // A null pic_unit array is skipped, but a null file
                                            // inside it throws on LastIndexOf.
                                            temp_source_pic = temp_ybpicture.pic_unit[k_k].file;
                                            temp_indexof = temp_source_pic.LastIndexOf('\\');
                                            temp_dest_pic = temp_project_resource_pic_path + "\\" + temp_source_pic.Substring(temp_indexof + 1); ;
                                            temp_ybpicture.pic_unit[k_k].file = temp_dest_pic;
                                        }

                                    }
                                }
                                else if (temp_tag is YBAudio)
                                {
                                    temp_ybaudio = (YBAudio)temp_tag;

                                    if (temp_ybaudio.audio_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybaudio.audio_unit.Length; k_k++)
                                        {
                                            temp_source_audio = temp_ybaudio.audio_unit[k_k].file;
                                            temp_indexof = temp_source_audio.LastIndexOf('\\');
                                            // Audio keeps only the text after the last backslash,
                                            // or the whole string when there is no backslash.
                                            temp_dest_audio = temp_project_resource_audio_path + "\\" + temp_source_audio.Substring(temp_indexof + 1); ;
                                            temp_ybaudio.audio_unit[k_k].file = temp_dest_audio;

                                        }

                                    }
                                }
                                else if (temp_tag is YBVideo)
                                {
                                    temp_ybvideo = (YBVideo)temp_tag;

                                    if (temp_ybvideo.video_unit != null)
                                    {

                                        for (int k_k = 0; k_k < temp_ybvideo.video_unit.Length; k_k++)
                                        {
                                            temp_source_video = temp_ybvideo.video_unit[k_k].file;
                                            temp_indexof = temp_source_video.LastIndexOf('\\');
                                            // Video units are mapped into the supplied video
                                            // folder by the same rule.
                                            temp_dest_video = temp_project_resource_video_path + "\\" + temp_source_video.Substring(temp_indexof + 1); ;
                                            temp_ybvideo.video_unit[k_k].file = temp_dest_video;
                                        }

                                    }
                                }
                                else if (temp_tag is YBClockPanel)
                                {
                                    temp_ybclockpanel = (YBClockPanel)temp_tag;

                                    //验证背景图是否为空

                                    if (temp_ybclockpanel.bg_pic != null && temp_ybclockpanel.bg_pic != "")
                                    {
                                        temp_source_clockpanel = temp_ybclockpanel.bg_pic;
                                        temp_indexof = temp_source_clockpanel.LastIndexOf('\\');
                                        // Clock panel backgrounds go to the supplied picture
                                        // folder, not to a folder of their own.
                                        temp_dest_clockpanel = temp_project_resource_pic_path + "\\" + temp_source_clockpanel.Substring(temp_indexof + 1); ;
                                        temp_ybclockpanel.bg_pic = temp_dest_clockpanel;
                                    }
                                }
                            }
                        }

                    }
                }
            }

        }

    }
}
