/*
 * Handles project-level work for the main window around the program tree g_YB_Program_TreeView.
 * Its nodes nest group, screen, program, then unit or scene, and each carries its model object
 * (YBScreen, YBProgram, YBScene, YBPicture and so on) in Tag. The import routines load
 * soft_program.xml from a project folder into nodes, point every referenced file at that folder's
 * resource subfolders, write the XML back and append the nodes to the tree. Saving goes the other
 * way: the tree's top-level nodes are written to soft_program.xml and to a freshly emptied program
 * list folder. Export saves, checks, picks a free folder name and hands the work to a
 * communication thread; the quit, device and send handlers write settings or the tree to disk
 * before they go on.
 */
#region
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
#endregion
namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 用户参数／发送参数／导出工程方法
        /// <summary>
        /// Reads yb_import_path\soft_program.xml into tree nodes and replaces the folder part of
        /// every file path in them with the matching subfolder of that same project. It then
        /// rewrites the XML from the changed nodes and appends the nodes to the program tree. Only
        /// the part after the last backslash is kept, so two source files with the same name in
        /// different folders end up with the same target path. Any exception is caught and logged
        /// under this method's name.
        /// </summary>
        private void YB_FmMain_Import_Program(string yb_xml_file, string yb_import_path)
        {
            try
            {
                // Every target path hangs off the chosen folder, and the XML that is read and
                // rewritten is always soft_program.xml directly inside it.
                string temp_prj_path = yb_import_path;
                string temp_prj_program_list_path = temp_prj_path + "\\programlist";
                string temp_prj_picture_path = temp_prj_path + "\\scenepic";
                string temp_prj_resource_path = temp_prj_path + "\\resource";
                // Path.Combine inserts the platform separator, so on Windows this is the same
                // string as temp_prj_resource_path + "\\pics".
                string temp_prj_resource_picture_path = System.IO.Path.Combine(temp_prj_path, "resource", "pics");
                string temp_prj_resource_video_path = temp_prj_resource_path + "\\videos";
                string temp_prj_resource_audio_path = temp_prj_resource_path + "\\audios";
                string temp_prj_resource_material_path = temp_prj_resource_path + "\\material";
                string temp_prj_res_scan_path = temp_prj_resource_path + "\\scan";
                string temp_prj_receivecard_path = temp_prj_resource_path + "\\receivecard";
                // Despite the variable name, this is a folder for schedule files, not a single
                // file, and it is created below like the other folders.
                string temp_prj_resource_schedule_output_file = temp_prj_resource_path + "\\schedules";//计划文件 列表存储目录
                string temp_prj_soft_program_xml_file = temp_prj_path + "\\soft_program.xml";

                // Each folder is created only when absent; CreateDirectory also builds any missing
                // parent folders, so the checks do not depend on one another.
                if (!Directory.Exists(temp_prj_path))
                {
                    Directory.CreateDirectory(temp_prj_path);
                }
                if (!Directory.Exists(temp_prj_program_list_path))
                {
                    Directory.CreateDirectory(temp_prj_program_list_path);
                }
                if (!Directory.Exists(temp_prj_picture_path))
                {
                    Directory.CreateDirectory(temp_prj_picture_path);
                }
                if (!Directory.Exists(temp_prj_resource_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_path);
                }
                if (!Directory.Exists(temp_prj_resource_picture_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_picture_path);
                }
                if (!Directory.Exists(temp_prj_resource_video_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_video_path);
                }
                if (!Directory.Exists(temp_prj_resource_audio_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_audio_path);
                }
                if (!Directory.Exists(temp_prj_resource_material_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_material_path);
                }
                if (!Directory.Exists(temp_prj_res_scan_path))
                {
                    Directory.CreateDirectory(temp_prj_res_scan_path);
                }
                if (!Directory.Exists(temp_prj_resource_schedule_output_file))
                {
                    Directory.CreateDirectory(temp_prj_resource_schedule_output_file);
                }

                // The same tool object that reads the nodes later writes the XML back; the two ref
                // arguments are passed to the reader and not read again in this method.
                ValneFen.YBProgram.YBProgramXmlTools GetGroupOjbects = new ValneFen.YBProgram.YBProgramXmlTools();
                TreeNode ybrealmediainfo_result_treenode = null;
                XmlDocument g_YB_Root_XmlDocument = new XmlDocument();
                // The loops below assume the returned group nodes hold screens, screens hold
                // programs and programs hold units, each with its model object in Tag; a node with
                // another Tag type throws InvalidCastException, which the catch logs.
                TreeNode[] yb_nodes = GetGroupOjbects.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(temp_prj_soft_program_xml_file, true, null, ref ybrealmediainfo_result_treenode, ref  g_YB_Root_XmlDocument);

                TreeNode temp_group_screen_node;
                TreeNode temp_screen_prog_node;
                TreeNode temp_prog_item_node;
                TreeNode temp_item_unit_node;
                ValneFen.YBProgram.YBScreen temp_unit_screen;
                ValneFen.YBProgram.YBProgram temp_unit_program;
                ValneFen.YBProgram.YBPicture temp_unit_scene_picture;
                ValneFen.YBProgram.YBAudio temp_unit_audio;
                ValneFen.YBProgram.YBVideo temp_unit_video;
                ValneFen.YBProgram.YBClockPanel temp_unit_clock_panel;
                object temp_unit_node_obj;

                string temp_tmp_file;
                string temp_tmp_new_file;

                string temp_audio_file;
                string temp_audio_new_file;

                string temp_clock_panel_bg_file;
                string temp_clock_panel_bg_new_file;

                // Reused for every path cut below; it holds the index of the last separator found,
                // or -1 when there is none.
                int temp_code_index_val = -1;

                for (int i = 0; i < yb_nodes.Length; i++)//groups
                {
                    temp_group_screen_node = yb_nodes[i];
                    for (int j = 0; j < temp_group_screen_node.Nodes.Count; j++)//screen
                    {
                        temp_screen_prog_node = temp_group_screen_node.Nodes[j];
                        temp_unit_screen = (ValneFen.YBProgram.YBScreen)temp_screen_prog_node.Tag;

                        // Example: scan_path C:\old\resource\scan\s1.xml has its last backslash
                        // just before s1.xml, so it becomes <import>\resource\scan\s1.xml. A path
                        // with no backslash gives -1, Substring(0) keeps it whole and it is only
                        // prefixed. A null scan_path throws and ends the import through the catch.
                        temp_code_index_val = temp_unit_screen.scan_path.LastIndexOf("\\");
                        temp_unit_screen.scan_path = temp_prj_res_scan_path + "\\" + temp_unit_screen.scan_path.Substring(temp_code_index_val + 1);

                        temp_code_index_val = temp_unit_screen.receivecard_path.LastIndexOf("\\");
                        temp_unit_screen.receivecard_path = temp_prj_receivecard_path + "\\" + temp_unit_screen.receivecard_path.Substring(temp_code_index_val + 1);

                        for (int k = 0; k < temp_screen_prog_node.Nodes.Count; k++)//program
                        {
                            temp_prog_item_node = temp_screen_prog_node.Nodes[k];
                            temp_unit_program = (ValneFen.YBProgram.YBProgram)temp_prog_item_node.Tag;
                            /*background image*/
                            if (temp_unit_program.bgImage != null && temp_unit_program.bgImage != "")
                            {
                                // Only a non-empty bgImage is rewritten; null or empty stays as it
                                // is, so a program without a background does not gain a bare
                                // folder path.
                                temp_tmp_file = temp_unit_program.bgImage;
                                // LastIndexOfAny is given both '\\' and the platform separator,
                                // which on Windows are the same character, so the result matches
                                // LastIndexOf('\\').
                                temp_code_index_val = temp_tmp_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                temp_tmp_new_file = temp_prj_resource_picture_path + "\\" + temp_tmp_file.Substring(temp_code_index_val + 1);
                                temp_unit_program.bgImage = temp_tmp_new_file;
                            }

                            // soft_path is moved under programlist with its file name kept; unlike
                            // bgImage it has no empty check, so a null value throws and aborts the
                            // whole import.
                            temp_code_index_val = temp_unit_program.soft_path.LastIndexOf("\\");
                            temp_unit_program.soft_path = temp_prj_program_list_path + "\\" + temp_unit_program.soft_path.Substring(temp_code_index_val + 1);

                            for (int m = 0; m < temp_prog_item_node.Nodes.Count; m++)//unit
                            {
                                temp_item_unit_node = temp_prog_item_node.Nodes[m];
                                temp_unit_node_obj = temp_item_unit_node.Tag;
                                // Units are told apart by their Tag type; only pictures, audio,
                                // video and clock panels have file paths rewritten, and any other
                                // unit type passes unchanged.
                                if (temp_unit_node_obj is ValneFen.YBProgram.YBPicture)
                                {
                                    temp_unit_scene_picture = (ValneFen.YBProgram.YBPicture)temp_unit_node_obj;
                                    // Each element of the file array is rewritten in place; a null
                                    // array is skipped, but a null file inside it throws.
                                    if (temp_unit_scene_picture.pic_unit != null)
                                    {
                                        for (int unit_i = 0; unit_i < temp_unit_scene_picture.pic_unit.Length; unit_i++)
                                        {
                                            temp_tmp_file = temp_unit_scene_picture.pic_unit[unit_i].file;
                                            temp_code_index_val = temp_tmp_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            // With a plain file name as the second argument,
                                            // Path.Combine gives the same result as the string
                                            // joins used for audio and video.
                                            temp_tmp_new_file = System.IO.Path.Combine(temp_prj_resource_picture_path, temp_tmp_file.Substring(temp_code_index_val + 1));

                                            temp_unit_scene_picture.pic_unit[unit_i].file = temp_tmp_new_file;
                                        }
                                    }
                                }//
                                else if (temp_unit_node_obj is ValneFen.YBProgram.YBAudio)
                                {
                                    temp_unit_audio = (ValneFen.YBProgram.YBAudio)temp_unit_node_obj;
                                    if (temp_unit_audio.audio_unit != null)
                                    {
                                        for (int unit_i = 0; unit_i < temp_unit_audio.audio_unit.Length; unit_i++)
                                        {
                                            temp_audio_file = temp_unit_audio.audio_unit[unit_i].file;
                                            temp_code_index_val = temp_audio_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            // Audio files go to resource\audios and video files to
                                            // resource\videos, while picture units, program
                                            // backgrounds and clock panel backgrounds all share
                                            // resource\pics.
                                            temp_audio_new_file = temp_prj_resource_audio_path + "\\" + temp_audio_file.Substring(temp_code_index_val + 1);

                                            temp_unit_audio.audio_unit[unit_i].file = temp_audio_new_file;
                                        }
                                    }
                                }//
                                else if (temp_unit_node_obj is ValneFen.YBProgram.YBVideo)
                                {
                                    temp_unit_video = (ValneFen.YBProgram.YBVideo)temp_unit_node_obj;
                                    if (temp_unit_video.video_unit != null)
                                    {
                                        for (int unit_i = 0; unit_i < temp_unit_video.video_unit.Length; unit_i++)
                                        {
                                            temp_tmp_file = temp_unit_video.video_unit[unit_i].file;
                                            temp_code_index_val = temp_tmp_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                            temp_tmp_new_file = temp_prj_resource_video_path + "\\" + temp_tmp_file.Substring(temp_code_index_val + 1);

                                            temp_unit_video.video_unit[unit_i].file = temp_tmp_new_file;
                                        }
                                    }
                                }
                                else if (temp_unit_node_obj is ValneFen.YBProgram.YBClockPanel)
                                {
                                    temp_unit_clock_panel = (ValneFen.YBProgram.YBClockPanel)temp_unit_node_obj;
                                    // Same empty check as for the program background: a clock
                                    // panel without a background picture keeps an empty value.
                                    if (temp_unit_clock_panel.bg_pic != null && temp_unit_clock_panel.bg_pic != "")
                                    {
                                        temp_clock_panel_bg_file = temp_unit_clock_panel.bg_pic;
                                        temp_code_index_val = temp_clock_panel_bg_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
                                        temp_clock_panel_bg_new_file = temp_prj_resource_picture_path + "\\" + temp_clock_panel_bg_file.Substring(temp_code_index_val + 1);

                                        temp_unit_clock_panel.bg_pic = temp_clock_panel_bg_new_file;
                                    }
                                }//
                            }
                        }
                    }
                }

                // The XML is deleted only after every path has been rewritten, so an exception in
                // the loops leaves the original file on disk. The new file is then written from
                // the changed nodes, using the same programlist and scan folders as above.
                FileInfo prj_prog_soft_xml = new FileInfo(temp_prj_soft_program_xml_file);
                if (prj_prog_soft_xml.Exists)
                {
                    prj_prog_soft_xml.Delete();
                }
                GetGroupOjbects.YB_Create_Soft_Group_Program_GroupInfo_Xml(temp_prj_soft_program_xml_file, temp_prj_program_list_path, temp_prj_res_scan_path, yb_nodes);
                // Get_Network_Server_Info is given the path of the file just written, so it has to
                // come after the write.
                ValneFen.YBProgram.YBScreenXmlTools.Get_Network_Server_Info(temp_prj_soft_program_xml_file);

                // Nodes are appended rather than swapped in: anything already in the tree stays
                // before the imported groups.
                if (yb_nodes != null)
                {
                    for (int i = 0; i < yb_nodes.Length; i++)
                    {
                        g_YB_Program_TreeView.Nodes.Add(yb_nodes[i]);
                    }
                }
                // Node 0 is the first group in the tree, which is an older group rather than an
                // imported one when the tree was not empty before.
                if (g_YB_Program_TreeView.Nodes.Count > 0)
                {
                    g_YB_Program_TreeView.SelectedNode = g_YB_Program_TreeView.Nodes[0];
                }
                g_YB_Program_TreeView.ExpandAll();
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Import_Program", ex.Message);
            }
        }

        /// <summary>
        /// 另存为--软件工程
        /// <param name="yb_xml_file">工程文件</param>
        /// <param name="yb_import_path">另存放路径</param>
        /// </summary>
        private void YB_FmMain_Import_Program_1(string yb_xml_file, string yb_import_path)
        {
            // Does the same relocation as YB_FmMain_Import_Program for a tree with one more level:
            // group, screen, program, scene, then units under each scene. Here the background
            // image belongs to the scene, not the program. Paths are cut at the last '\\' only,
            // and Get_Network_Server_Info is not called after the XML is written.
            try
            {
                string temp_prj_path = yb_import_path;
                string temp_prj_program_list_path = temp_prj_path + "\\programlist";
                string temp_prj_picture_path = temp_prj_path + "\\scenepic";
                string temp_prj_resource_path = temp_prj_path + "\\resource";
                string temp_prj_resource_picture_path = temp_prj_resource_path + "\\pics";
                string temp_prj_resource_video_path = temp_prj_resource_path + "\\videos";
                string temp_prj_resource_audio_path = temp_prj_resource_path + "\\audios";
                string temp_prj_resource_material_path = temp_prj_resource_path + "\\material";
                string temp_prj_res_scan_path = temp_prj_resource_path + "\\scan";
                string temp_prj_receivecard_path = temp_prj_resource_path + "\\receivecard";
                string temp_prj_resource_schedule_output_file = temp_prj_resource_path + "\\schedules";//计划文件 列表存储目录
                string temp_prj_soft_program_xml_file = temp_prj_path + "\\soft_program.xml";

                if (!Directory.Exists(temp_prj_path))
                {
                    Directory.CreateDirectory(temp_prj_path);
                }
                if (!Directory.Exists(temp_prj_program_list_path))
                {
                    Directory.CreateDirectory(temp_prj_program_list_path);
                }
                if (!Directory.Exists(temp_prj_picture_path))
                {
                    Directory.CreateDirectory(temp_prj_picture_path);
                }
                if (!Directory.Exists(temp_prj_resource_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_path);
                }
                if (!Directory.Exists(temp_prj_resource_picture_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_picture_path);
                }
                if (!Directory.Exists(temp_prj_resource_video_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_video_path);
                }
                if (!Directory.Exists(temp_prj_resource_audio_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_audio_path);
                }
                if (!Directory.Exists(temp_prj_resource_material_path))
                {
                    Directory.CreateDirectory(temp_prj_resource_material_path);
                }
                if (!Directory.Exists(temp_prj_res_scan_path))
                {
                    Directory.CreateDirectory(temp_prj_res_scan_path);
                }
                if (!Directory.Exists(temp_prj_resource_schedule_output_file))
                {
                    Directory.CreateDirectory(temp_prj_resource_schedule_output_file);
                }

                ValneFen.YBProgram.YBProgramXmlTools GetGroupOjbects = new ValneFen.YBProgram.YBProgramXmlTools();
                TreeNode ybrealmediainfo_result_treenode = null;
                XmlDocument g_YB_Root_XmlDocument = new XmlDocument();
                TreeNode[] yb_nodes = GetGroupOjbects.YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(temp_prj_soft_program_xml_file, true, null, ref ybrealmediainfo_result_treenode, ref  g_YB_Root_XmlDocument);

                TreeNode temp_group_screen_node;
                TreeNode temp_screen_prog_node;
                TreeNode temp_prog_item_node;
                TreeNode temp_item_unit_node;
                TreeNode temp_scene_unit_node;
                ValneFen.YBProgram.YBScreen temp_unit_screen;
                ValneFen.YBProgram.YBProgram temp_unit_program;
                ValneFen.YBProgram.YBScene temp_unit_scene;
                ValneFen.YBProgram.YBPicture temp_unit_scene_picture;
                ValneFen.YBProgram.YBAudio temp_unit_audio;
                ValneFen.YBProgram.YBVideo temp_unit_video;
                ValneFen.YBProgram.YBClockPanel temp_unit_clock_panel;
                object temp_unit_node_obj;

                string temp_tmp_file;
                string temp_tmp_new_file;

                string temp_video_file;
                string temp_video_new_file;
                string temp_audio_file;
                string temp_audio_new_file;

                string temp_clock_panel_bg_file;
                string temp_clock_panel_bg_new_file;

                int temp_code_index_val = -1;

                for (int i = 0; i < yb_nodes.Length; i++)//groups
                {
                    temp_group_screen_node = yb_nodes[i];
                    for (int j = 0; j < temp_group_screen_node.Nodes.Count; j++)//screen
                    {
                        temp_screen_prog_node = temp_group_screen_node.Nodes[j];
                        temp_unit_screen = (ValneFen.YBProgram.YBScreen)temp_screen_prog_node.Tag;

                        temp_code_index_val = temp_unit_screen.scan_path.LastIndexOf("\\");
                        temp_unit_screen.scan_path = temp_prj_res_scan_path + "\\" + temp_unit_screen.scan_path.Substring(temp_code_index_val + 1);

                        temp_code_index_val = temp_unit_screen.receivecard_path.LastIndexOf("\\");
                        temp_unit_screen.receivecard_path = temp_prj_receivecard_path + "\\" + temp_unit_screen.receivecard_path.Substring(temp_code_index_val + 1);

                        for (int k = 0; k < temp_screen_prog_node.Nodes.Count; k++)//program
                        {
                            temp_prog_item_node = temp_screen_prog_node.Nodes[k];
                            temp_unit_program = (ValneFen.YBProgram.YBProgram)temp_prog_item_node.Tag;

                            // Programs have no background image in this layout, so only soft_path
                            // is relocated at this level.
                            temp_code_index_val = temp_unit_program.soft_path.LastIndexOf("\\");
                            temp_unit_program.soft_path = temp_prj_program_list_path + "\\" + temp_unit_program.soft_path.Substring(temp_code_index_val + 1);

                            for (int m = 0; m < temp_prog_item_node.Nodes.Count; m++)//scene
                            {
                                temp_item_unit_node = temp_prog_item_node.Nodes[m];
                                // Every child of a program must hold a YBScene in Tag; a unit
                                // placed directly under a program throws InvalidCastException here
                                // and stops the import.
                                temp_unit_scene = (ValneFen.YBProgram.YBScene)temp_item_unit_node.Tag;

                                /*background image*/
                                if (temp_unit_scene.bgImage != null && temp_unit_scene.bgImage != "")
                                {
                                    temp_tmp_file = temp_unit_scene.bgImage;
                                    // Example: C:\media\bg.png is cut at the backslash before
                                    // bg.png and becomes <import>\resource\pics\bg.png.
                                    temp_code_index_val = temp_tmp_file.LastIndexOf('\\');
                                    temp_tmp_new_file = temp_prj_resource_picture_path + "\\" + temp_tmp_file.Substring(temp_code_index_val + 1);
                                    temp_unit_scene.bgImage = temp_tmp_new_file;
                                }

                                // The units are the scene's children, and their file fields are
                                // handled by type exactly as in the other import routine.
                                for (int unit_i = 0; unit_i < temp_item_unit_node.Nodes.Count; unit_i++)//unit
                                {
                                    temp_scene_unit_node = temp_item_unit_node.Nodes[unit_i];
                                    temp_unit_node_obj = temp_scene_unit_node.Tag;
                                    if (temp_unit_node_obj is ValneFen.YBProgram.YBPicture)
                                    {
                                        temp_unit_scene_picture = (ValneFen.YBProgram.YBPicture)temp_unit_node_obj;
                                        if (temp_unit_scene_picture.pic_unit != null)
                                        {
                                            for (int pic_i = 0; pic_i < temp_unit_scene_picture.pic_unit.Length; pic_i++)
                                            {
                                                temp_tmp_file = temp_unit_scene_picture.pic_unit[pic_i].file;
                                                temp_code_index_val = temp_tmp_file.LastIndexOf('\\');
                                                temp_tmp_new_file = temp_prj_resource_picture_path + "\\" + temp_tmp_file.Substring(temp_code_index_val + 1);

                                                temp_unit_scene_picture.pic_unit[pic_i].file = temp_tmp_new_file;
                                            }
                                        }
                                    }//
                                    else if (temp_unit_node_obj is ValneFen.YBProgram.YBAudio)
                                    {
                                        temp_unit_audio = (ValneFen.YBProgram.YBAudio)temp_unit_node_obj;
                                        if (temp_unit_audio.audio_unit != null)
                                        {
                                            for (int audio_i = 0; audio_i < temp_unit_audio.audio_unit.Length; audio_i++)
                                            {
                                                temp_audio_file = temp_unit_audio.audio_unit[audio_i].file;
                                                temp_code_index_val = temp_audio_file.LastIndexOf('\\');
                                                temp_audio_new_file = temp_prj_resource_audio_path + "\\" + temp_audio_file.Substring(temp_code_index_val + 1);

                                                temp_unit_audio.audio_unit[audio_i].file = temp_audio_new_file;
                                            }
                                        }
                                    }//
                                    else if (temp_unit_node_obj is ValneFen.YBProgram.YBVideo)
                                    {
                                        temp_unit_video = (ValneFen.YBProgram.YBVideo)temp_unit_node_obj;
                                        if (temp_unit_video.video_unit != null)
                                        {
                                            for (int video_i = 0; video_i < temp_unit_video.video_unit.Length; video_i++)
                                            {
                                                temp_video_file = temp_unit_video.video_unit[video_i].file;
                                                temp_code_index_val = temp_video_file.LastIndexOf('\\');
                                                temp_video_new_file = temp_prj_resource_video_path + "\\" + temp_video_file.Substring(temp_code_index_val + 1);

                                                temp_unit_video.video_unit[video_i].file = temp_video_new_file;
                                            }
                                        }
                                    }
                                    else if (temp_unit_node_obj is ValneFen.YBProgram.YBClockPanel)
                                    {
                                        temp_unit_clock_panel = (ValneFen.YBProgram.YBClockPanel)temp_unit_node_obj;
                                        if (temp_unit_clock_panel.bg_pic != null && temp_unit_clock_panel.bg_pic != "")
                                        {
                                            temp_clock_panel_bg_file = temp_unit_clock_panel.bg_pic;
                                            temp_code_index_val = temp_clock_panel_bg_file.LastIndexOf('\\');
                                            temp_clock_panel_bg_new_file = temp_prj_resource_picture_path + "\\" + temp_clock_panel_bg_file.Substring(temp_code_index_val + 1);

                                            temp_unit_clock_panel.bg_pic = temp_clock_panel_bg_new_file;
                                        }
                                    }//
                                }
                            }
                        }
                    }
                }

                // As above, the old XML is removed only once every path has been rewritten, and it
                // is then regenerated from the nodes.
                FileInfo prj_prog_soft_xml = new FileInfo(temp_prj_soft_program_xml_file);
                if (prj_prog_soft_xml.Exists)
                {
                    prj_prog_soft_xml.Delete();
                }
                GetGroupOjbects.YB_Create_Soft_Group_Program_GroupInfo_Xml(temp_prj_soft_program_xml_file, temp_prj_program_list_path, temp_prj_res_scan_path, yb_nodes);

                // The imported groups join the existing tree, then the first tree node is selected
                // and everything is expanded.
                if (yb_nodes != null)
                {
                    for (int i = 0; i < yb_nodes.Length; i++)
                    {
                        g_YB_Program_TreeView.Nodes.Add(yb_nodes[i]);
                    }
                }
                if (g_YB_Program_TreeView.Nodes.Count > 0)
                {
                    g_YB_Program_TreeView.SelectedNode = g_YB_Program_TreeView.Nodes[0];
                }
                g_YB_Program_TreeView.ExpandAll();
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "YB_FmMain_Import_Program", ex.Message);
            }
        }

        #region 导出工程
        /// <summary>
        /// Saves the current project, refuses to export an empty tree, asks for a target folder
        /// name through a save dialog and then hands the export to the communication thread; the
        /// export itself is not performed in this method.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The save handler runs first, called with null arguments, so the project is
                // written to disk before the export target is asked for.
                this.saveToolStripMenuItem_Click(null, null);

                int temp_group_num = this.g_YB_Program_TreeView.Nodes.Count;
                // Zero top-level group nodes means there is nothing to export; the message is
                // shown and the dialog never opens.
                if (0 == temp_group_num)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("You can't export project file!"));
                    return;
                }
                this.YB_FmMain_Check_Program_IsExist_Panel();//自动检测节目组下是否存在节目项

                // A SaveFileDialog is used only so the user can type a new name; the chosen
                // FileName is treated as a folder path, not as a file.
                System.Windows.Forms.FileDialog open_dialog = new SaveFileDialog();
                open_dialog.Title = GobalData.allcatalog.GetString("Export");
                open_dialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The suggested name is the first of LedYQ, LedYQ1, LedYQ2 and so on that does not
                // yet exist as a folder on the desktop.
                open_dialog.FileName = this.YB_Get_Export_Project_FolderName(open_dialog.InitialDirectory);

                // Cancelling the dialog skips the whole block, so nothing is disabled and no
                // thread is started.
                if (open_dialog.ShowDialog() == DialogResult.OK)
                {
                    string temp_export_path = open_dialog.FileName;
                    // A name whose first dot comes after the first character, such as LedYQ.zip
                    // with the dot at index 5, counts as a file name and is refused. A name like
                    // .data, with the dot at index 0, passes.
                    if (System.IO.Path.GetFileName(temp_export_path).IndexOf('.') > 0 || temp_export_path == "")
                    {
                        YBLedFormPubMethod.YB_Message_Show(GobalData.allcatalog.GetString("Please enter the correct folder name!"), MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The button stays disabled until YB_FmMain_Set_Button_Export_Enable runs,
                        // which stops a second export from starting while one is running.
                        this.g_yb_cur_export_path = temp_export_path;
                        this.exportToolStripMenuItem.Enabled = false;
                        // The request differs from others only by the thread type ExportProject;
                        // the screen is a new, empty YBScreen, and the destination travels in
                        // g_yb_cur_export_path rather than in this object.
                        ValneFen.YBProgram.YBScreenSendInfo temp_yb_screen_send_info = new ValneFen.YBProgram.YBScreenSendInfo();
                        temp_yb_screen_send_info.yb_screen = new ValneFen.YBProgram.YBScreen();
                        temp_yb_screen_send_info.ledcomm_threadtype = ValneFen.LedCommThreadType.ExportProject;
                        this.YB_FmMain_Create_LedComm_Thread(temp_yb_screen_send_info);
                    }
                }
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_file_export_ItemClick", ex.Message);
            }
        }
        /// <summary>
        /// Returns a folder name that does not yet exist under path: LedYQ when free, otherwise
        /// LedYQ followed by the smallest free counter from 1 up. Example: LedYQ and LedYQ1 exist
        /// and LedYQ2 does not; the loop tries LedYQ1 (taken, counter becomes 2), then LedYQ2
        /// (free) and returns LedYQ2. Only folders are tested, so a file named LedYQ does not count
        /// as taken.
        /// </summary>
        private string YB_Get_Export_Project_FolderName(string path)
        {
            string temp_name = "LedYQ";
            int yb_counter = 1;
            string yb_full_path = System.IO.Path.Combine(path, temp_name);
            if (!Directory.Exists(yb_full_path))
            {
                return temp_name;
            }
            string temp_val = "";
            while (Directory.Exists(yb_full_path))
            {
                temp_val = temp_name + yb_counter.ToString();
                yb_full_path = System.IO.Path.Combine(path, temp_val);
                yb_counter++;
            }
            return temp_val;
        }

        /// <summary>
        /// Same search with the prefix prj_ and no bare form, so prj_1 is returned when free.
        /// Otherwise the loop starts again at prj_1, finds it taken and steps on; with prj_1 and
        /// prj_2 present it returns prj_3.
        /// </summary>
        private string YB_Get_SaveAs_Project_FolderName(string path)
        {
            string temp_name = "prj_";
            int yb_counter = 1;
            string yb_full_path = System.IO.Path.Combine(path, temp_name + yb_counter.ToString());
            if (!Directory.Exists(yb_full_path))
            {
                return temp_name + yb_counter.ToString();
            }
            string temp_val = "";
            while (Directory.Exists(yb_full_path))
            {
                temp_val = temp_name + yb_counter.ToString();
                yb_full_path = System.IO.Path.Combine(path, temp_val);
                yb_counter++;
            }
            return temp_val;
        }
        /// <summary>
        ///设置导出工程按钮为可以用
        /// </summary>
        private void YB_FmMain_Set_Button_Export_Enable()
        {
            // BeginInvoke posts the change to the thread that owns the form and returns at once,
            // so the export thread can call this without blocking and without touching the control
            // from its own thread.
            System.Windows.Forms.MethodInvoker methodhandle = new System.Windows.Forms.MethodInvoker(
                 delegate
                 {
                     this.exportToolStripMenuItem.Enabled = true;
                 });
            this.BeginInvoke(methodhandle);
        }

        /// <summary>
        /// 检测节目组是否存在节目项
        /// </summary>
        private int YB_FmMain_Check_Program_IsExist_Panel()
        {
            // Returns 1 when there is nothing to check: no groups, or no program at state 7 under
            // a screen at state 7 that has children. It returns 3 as soon as a picture or video
            // unit with no entries is found, and 0 otherwise. Example: one screen and one program,
            // both at state 7, holding a picture with two files and a clock, count 1 and return 0;
            // emptying that picture's pic_unit returns 3.
            int tree_nodes_count_g = 0;//节目组
            int tree_nodes_count_scr = 0;//屏
            int tree_nodes_count_prg = 0;//节目
            int tree_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
            if (tree_nodes_count == 0)
            {
                return 1;
            }
            int temp_has_program_item = 0;
            // These arrays only hold references to nodes already in the tree; they are rebuilt for
            // each parent and not used after the loops.
            TreeNode[] tree_nodes = new TreeNode[tree_nodes_count];
            TreeNode[] tree_nodes_screen = new TreeNode[0];
            TreeNode[] tree_nodes_item = new TreeNode[0];
            TreeNode[] tree_nodes_scene = new TreeNode[0];
            for (int gi = 0; gi < tree_nodes_count; gi++)
            {
                tree_nodes[gi] = this.g_YB_Program_TreeView.Nodes[gi];
                tree_nodes_count_scr = tree_nodes[gi].Nodes.Count;
                if (tree_nodes_count_scr > 0)
                {
                    tree_nodes_screen = new TreeNode[tree_nodes_count_scr];
                    for (int i = 0; i < tree_nodes_count_scr; i++)
                    {
                        tree_nodes_screen[i] = tree_nodes[gi].Nodes[i];
                        // Screens whose StateImageIndex is not 7 are skipped along with everything
                        // below them; the same test is applied to programs further down.
                        if (tree_nodes_screen[i].StateImageIndex == 7)
                        {
                            tree_nodes_count_prg = tree_nodes_screen[i].Nodes.Count;
                            if (tree_nodes_count_prg > 0)
                            {
                                tree_nodes_item = new TreeNode[tree_nodes_count_prg];
                                for (int j = 0; j < tree_nodes_count_prg; j++)
                                {
                                    tree_nodes_item[j] = tree_nodes_screen[i].Nodes[j];
                                    if (tree_nodes_item[j].StateImageIndex == 7)
                                    {
                                        // tree_nodes_count_g here holds the number of unit nodes
                                        // under the current program.
                                        tree_nodes_count_g = tree_nodes_item[j].Nodes.Count;
                                        if (tree_nodes_count_g > 0)
                                        {
                                            tree_nodes_scene = new TreeNode[tree_nodes_count_g];
                                            for (int yi = 0; yi < tree_nodes_count_g; yi++)
                                            {
                                                tree_nodes_scene[yi] = tree_nodes_item[j].Nodes[yi];
                                                // Only picture and video units are checked for
                                                // content; audio, clock panels and any other unit
                                                // type always pass.
                                                if (tree_nodes_scene[yi].Tag is ValneFen.YBProgram.YBPicture)
                                                {
                                                    ValneFen.YBProgram.YBPicture temp_yb_scene = (ValneFen.YBProgram.YBPicture)tree_nodes_scene[yi].Tag;
                                                    if (temp_yb_scene.pic_unit == null || temp_yb_scene.pic_unit.Length == 0)
                                                    {
                                                        return 3;
                                                    }
                                                }
                                                else if (tree_nodes_scene[yi].Tag is ValneFen.YBProgram.YBVideo)
                                                {
                                                    ValneFen.YBProgram.YBVideo temp_yb_scene = (ValneFen.YBProgram.YBVideo)tree_nodes_scene[yi].Tag;
                                                    if (temp_yb_scene.video_unit == null || temp_yb_scene.video_unit.Length == 0)
                                                    {
                                                        return 3;
                                                    }
                                                }
                                            }
                                            // Reached only after every unit of this program has
                                            // passed, so the count is one per checked program that
                                            // has children.
                                            temp_has_program_item++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (temp_has_program_item == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns true when any node four levels down (group, screen, program, scene) has children
        /// of its own, whatever the check states; an empty tree gives false.
        /// </summary>
        private bool YB_FmMain_Check_Program_IsExist_Panel_1()
        {
            bool temp_bool_val = false;

            int tree_nodes_count_g = 0;//节目组
            int tree_nodes_count_scr = 0;//屏
            int tree_nodes_count_prg = 0;//节目
            int tree_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;

            if (tree_nodes_count == 0)
            {
                return false;
            }

            TreeNode[] tree_nodes = new TreeNode[tree_nodes_count];
            TreeNode[] tree_nodes_screen = new TreeNode[0];
            TreeNode[] tree_nodes_item = new TreeNode[0];
            TreeNode[] tree_nodes_scene = new TreeNode[0];

            for (int gi = 0; gi < tree_nodes_count; gi++)
            {
                tree_nodes[gi] = this.g_YB_Program_TreeView.Nodes[gi];
                tree_nodes_count_scr = tree_nodes[gi].Nodes.Count;
                if (tree_nodes_count_scr > 0)
                {
                    tree_nodes_screen = new TreeNode[tree_nodes_count_scr];
                    for (int i = 0; i < tree_nodes_count_scr; i++)
                    {
                        tree_nodes_screen[i] = tree_nodes[gi].Nodes[i];
                        tree_nodes_count_prg = tree_nodes_screen[i].Nodes.Count;
                        if (tree_nodes_count_prg > 0)
                        {
                            tree_nodes_item = new TreeNode[tree_nodes_count_prg];
                            for (int j = 0; j < tree_nodes_count_prg; j++)
                            {
                                tree_nodes_item[j] = tree_nodes_screen[i].Nodes[j];
                                tree_nodes_count_g = tree_nodes_item[j].Nodes.Count;
                                if (tree_nodes_count_g > 0)
                                {
                                    tree_nodes_scene = new TreeNode[tree_nodes_count_g];
                                    for (int yi = 0; yi < tree_nodes_count_g; yi++)
                                    {
                                        tree_nodes_scene[yi] = tree_nodes_item[j].Nodes[yi];
                                        if ((tree_nodes_scene[yi]).Nodes.Count > 0)
                                        {
                                            temp_bool_val = true;
                                            // The break leaves only the scene loop; the outer
                                            // loops keep running, but the result can no longer go
                                            // back to false.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return temp_bool_val;
        }
        #endregion

        /// <summary>
        /// 获取屏下面节目项是否有被选中的节目
        /// </summary>
        /// <param name="screen_node"></param>
        /// <returns>是否有被选中 若选中则返回true，否则返回false</returns>
        private bool YB_FmMain_Check_Screen_Program_IsChecked(TreeNode screen_node)
        {
            bool temp_bool_val = false;

            int tree_nodes_count_scr = 0;//屏
            int tree_nodes_count_prg = 0;//节目
            int tree_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;

            // An empty tree returns false before screen_node is read, so screen_node is cast only
            // when there is something to search.
            if (tree_nodes_count == 0)
            {
                return false;
            }

            TreeNode[] tree_nodes = new TreeNode[tree_nodes_count];
            TreeNode[] tree_nodes_program = new TreeNode[0];
            TreeNode[] tree_nodes_item = new TreeNode[0];
            // screen_node must carry a YBScreen in Tag. The whole tree is then searched for screen
            // nodes with the same csGuid, so every such node in any group counts, not only
            // screen_node itself. The result is true if any program under one of them has
            // StateImageIndex equal to g_yb_screen_program_checked_state.
            ValneFen.YBProgram.YBScreen current_yb_screen = (ValneFen.YBProgram.YBScreen)screen_node.Tag;

            for (int gi = 0; gi < tree_nodes_count; gi++)
            {
                tree_nodes[gi] = this.g_YB_Program_TreeView.Nodes[gi];
                tree_nodes_count_scr = tree_nodes[gi].Nodes.Count;
                if (tree_nodes_count_scr > 0)
                {
                    tree_nodes_program = new TreeNode[tree_nodes_count_scr];
                    for (int i = 0; i < tree_nodes_count_scr; i++)
                    {
                        tree_nodes_program[i] = tree_nodes[gi].Nodes[i];
                        tree_nodes_count_prg = tree_nodes_program[i].Nodes.Count;
                        ValneFen.YBProgram.YBScreen nothis_yb_screen = (ValneFen.YBProgram.YBScreen)tree_nodes_program[i].Tag;
                        if (nothis_yb_screen.csGuid == current_yb_screen.csGuid && tree_nodes_count_prg > 0)
                        {
                            tree_nodes_item = new TreeNode[tree_nodes_count_prg];
                            for (int j = 0; j < tree_nodes_count_prg; j++)
                            {
                                tree_nodes_item[j] = tree_nodes_program[i].Nodes[j];
                                if (tree_nodes_item[j].StateImageIndex == this.g_yb_screen_program_checked_state)
                                {
                                    temp_bool_val = true;
                                    // The break ends only the program loop of this screen; later
                                    // matching screens are still scanned, but the result stays
                                    // true.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return temp_bool_val;
        }

        #endregion

        /// <summary>
        /// 保存节目组信息
        /// g_yb_appsoft_project_program_soft_xml_file  文件路径
        /// g_yb_appsoft_project_programlist_path       文件目录节目存储目录信息
        /// </summary>
        private void FmMain_Save_Group_Node_Info(string project_program_soft_xml, string programlist_path, string project_resource_scan_path)
        {
            // Writes the whole program tree to disk. The top-level nodes are copied into an array,
            // the XML file is deleted, programlist_path is removed with everything below it and
            // made again empty, and YB_Create_Soft_Group_Program_GroupInfo_Xml writes fresh
            // content. Because the folder is cleared first, nothing from an earlier save stays in
            // programlist_path unless it is written again.
            ValneFen.YBProgram.YBProgramXmlTools temp_get_program_xml_info = new ValneFen.YBProgram.YBProgramXmlTools();
            //读取树结构列表信息
            int temp_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
            TreeNode[] project_program_nodes = new TreeNode[temp_nodes_count];
            for (int i = 0; i < temp_nodes_count; i++)
            {
                project_program_nodes[i] = this.g_YB_Program_TreeView.Nodes[i];
            }
            //先删除xml文件
            FileInfo xml_info = new FileInfo(project_program_soft_xml);
            if (xml_info.Exists)
            {
                xml_info.Delete();
            }
            //其次清理路径文件 节目目录下的xml文件
            DirectoryInfo programlist_info = new DirectoryInfo(programlist_path);
            if (programlist_info.Exists)
            {
                // Delete(true) removes sub-folders and files recursively; without the flag a
                // non-empty folder would throw an IOException.
                programlist_info.Delete(true);
            }
            // The folder is made again right away so the writer has an existing, empty place to
            // put its files.
            programlist_info.Create();

            //然后创建新的
            temp_get_program_xml_info.YB_Create_Soft_Group_Program_GroupInfo_Xml(project_program_soft_xml, programlist_path, project_resource_scan_path, project_program_nodes);
        }
        /// <summary>
        /// Same steps as the overload above, but the caller supplies the nodes to write, so it can
        /// save a set that is not the tree view's current content.
        /// </summary>
        private void FmMain_Save_Group_Node_Info(string project_program_soft_xml, string programlist_path, string project_resource_scan_path, TreeNode[] project_program_nodes)
        {
            ValneFen.YBProgram.YBProgramXmlTools temp_get_program_xml_info = new ValneFen.YBProgram.YBProgramXmlTools();
            //先删除xml文件
            FileInfo xml_info = new FileInfo(project_program_soft_xml);
            if (xml_info.Exists)
            {
                xml_info.Delete();
            }
            //其次清理路径文件 节目目录下的xml文件
            DirectoryInfo programlist_info = new DirectoryInfo(programlist_path);
            if (programlist_info.Exists)
            {
                programlist_info.Delete(true);
            }
            programlist_info.Create();

            //然后创建新的
            temp_get_program_xml_info.YB_Create_Soft_Group_Program_GroupInfo_Xml(project_program_soft_xml, programlist_path, project_resource_scan_path, project_program_nodes);
        }

        /// <summary>
        /// Writes the settings XML, then ends with Process.Kill, which stops the process at once
        /// without running form closing handlers. Anything that has to persist must therefore be
        /// written before that call.
        /// </summary>
        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // xml保存
            this.YB_FmMain_Save_Config_Settings_Xml_Doc();
            //节目列表
            if (this.g_yb_program_saved)
            {
                // When the tree is marked saved, there is only an OK/Cancel confirmation; any
                // result other than OK leaves the method without exiting.
                System.Windows.Forms.DialogResult result = YBLedFormPubMethod.YB_Message_Notice_Show_OKCancel(GobalData.allcatalog.GetString("Prompt"), GobalData.allcatalog.GetString("Are you sure you exit the program!"));
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    Process.GetCurrentProcess().Kill();
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            else
            {
                // For an unsaved tree, Yes saves the tree and settings before exiting, No exits
                // without saving, and Cancel or closing the box returns to the program.
                System.Windows.Forms.DialogResult result = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(GobalData.allcatalog.GetString("Prompt"), GobalData.allcatalog.GetString("Save the program before exist!"));
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // The tree save and the second settings write both have to finish before Kill,
                    // because nothing after Kill runs.
                    this.FmMain_Save_Group_Node_Info();
                    this.YB_FmMain_Save_Config_Settings_Xml_Doc();
                    this.FmMain_Clear_UI_Group_Node_Info(); //通过此方式清除可以提供清除速度     
                    Process.GetCurrentProcess().Kill();
                }
                else if (result == System.Windows.Forms.DialogResult.No)
                {
                    this.FmMain_Clear_UI_Group_Node_Info(); //通过此方式清除可以提供清除速度     
                    // On No, the project files are deleted only when the file at
                    // g_yb_appsoft_project_program_soft_xml_file is not on disk.
                    if (!File.Exists(this.g_yb_appsoft_project_program_soft_xml_file))//用户选择“否”时If projectfile or program file not exist,delete
                    {
                        this.FmMain_Delete_Project_Program_File();
                    }
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    return;
                }
            }
        }
        private void deviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The tree is saved first because after the dialogs it is cleared and rebuilt from
                // g_yb_appsoft_project_program_soft_xml_file; unsaved edits would otherwise be
                // lost.
                this.FmMain_Save_Group_Node_Info();
                //添加设备
                Fm_Password f = new Fm_Password();
                f.Icon = Icon;
                f.ShowDialog();
                // The method goes on only when the password dialog reports a modal close with
                // result 0 or 1; that result is passed to Fm_ScreenParams unchanged.
                if (!f.m_bModalClose)
                {
                    return;
                }
                if (0 != f.m_nCloseResult && 1 != f.m_nCloseResult)
                {
                    return;
                }

                TreeNode current_node = this.g_YB_Program_TreeView.SelectedNode;
                // GetScreenNode maps the selected node to its screen node; when it returns null,
                // the settings dialog gets a null screen.
                TreeNode screen_node = ValneFen.GobalData.GetScreenNode(current_node);
                ValneFen.YBProgram.YBScreen temp_obj_val = null;
                if (screen_node != null)
                {
                    temp_obj_val = (ValneFen.YBProgram.YBScreen)screen_node.Tag;
                }
                Fm_ScreenParams g_screenParams = new Fm_ScreenParams(this, this.g_yb_appsoft_project_program_path, this.g_yb_appsoft_project_program_soft_xml_file, this.g_yb_appsoft_project_programlist_path, this.g_yb_appsoft_project_program_resource_scan_path, f.m_nCloseResult, temp_obj_val, this.Handle);
                g_screenParams.Icon = Icon;
                g_screenParams.ShowDialog();
                // The screen the dialog reports as selected replaces the one passed in and is
                // handed to the loader together with the XML path.
                temp_obj_val = g_screenParams.m_curSel_ybcreen;

                // The tree is emptied and refilled from the XML file, so its content afterwards
                // comes from that file, not from the nodes shown before.
                this.g_YB_Program_TreeView.Nodes.Clear();
                XmlDocument temp_result_xml_doc = new XmlDocument();
                this.YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(this.g_yb_appsoft_project_program_soft_xml_file, temp_obj_val, ref temp_result_xml_doc);

                //根据条件重新添加图片
                this.YB_Update_Screen_Image_Key();
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "deviceToolStripMenuItem_Click", ex.Message);
            }
        }

        /// <summary>
        /// Shows the command dialog modally; any exception it throws is logged rather than passed
        /// on.
        /// </summary>
        private void commandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FmCommand g_fm_command = new FmCommand();
                g_fm_command.Icon = Icon;
                g_fm_command.ShowDialog();
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "commandToolStripMenuItem_Click", ex.Message);
            }
        }
        /// <summary>
        /// Saves, then looks for a screen whose ip equals the default FTP server address. For a
        /// match it prepares that screen's package through YB_Get_Screen_Pack_Path and opens the
        /// FTP dialog on g_yb_appsoft_export_sdcard_filepath\&lt;csGuid&gt;.
        /// </summary>
        private void toolStripBtn_send_Click(object sender, EventArgs e)
        {
            try
            {

                #region 实体上传
                this.saveToolStripMenuItem_Click(null, null);
                string exportPath = "";
                //读取所有屏，以及所有屏之下的节目
                int tree_nodes_count = this.g_YB_Program_TreeView.Nodes.Count;
                int tree_nodes_count_prg = 0;
                TreeNode[] tree_nodes = new TreeNode[tree_nodes_count];
                TreeNode[] tree_nodes_prg = new TreeNode[0];
                ValneFen.YBProgram.YBScreen temp_yb_screen_obj = null;
                for (int i = 0; i < tree_nodes_count; i++)
                {
                    tree_nodes[i] = this.g_YB_Program_TreeView.Nodes[i];
                    tree_nodes_count_prg = tree_nodes[i].Nodes.Count;
                    tree_nodes_prg = new TreeNode[tree_nodes_count_prg];
                    for (int j = 0; j < tree_nodes_count_prg; j++)
                    {
                        tree_nodes_prg[j] = tree_nodes[i].Nodes[j];
                        temp_yb_screen_obj = (ValneFen.YBProgram.YBScreen)tree_nodes_prg[j].Tag;
                        // The ip is compared as an exact string, so the same address written in a
                        // different form does not match.
                        if (temp_yb_screen_obj.ip == this.g_YB_FTP_Default_Val_Settings.FTP_svrIp)//若匹配远端指定地址为上传对象
                        {
                            bool temp_sdcard_pack_path = this.YB_Get_Screen_Pack_Path(temp_yb_screen_obj.csGuid, tree_nodes_prg[j]);
                            exportPath = this.g_yb_appsoft_export_sdcard_filepath + "\\" + temp_yb_screen_obj.csGuid;
                            // The break leaves only the screen loop of the current group; a match
                            // in a later group overwrites exportPath, so the last group with a
                            // matching screen wins.
                            break;
                        }
                    }
                }
                // With no matching screen, exportPath stays an empty string and the FTP dialog
                // still opens with it.
                Fm_edtFtp fm_ftp = new Fm_edtFtp(exportPath);
                fm_ftp.ShowDialog();
                #endregion
            }
            catch (Exception ex)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "toolStripBtn_send_Click", ex.Message);
            }
        }
    }
}
