/*
 * Builds and reads small XML files with XmlDocument. These are a play list to which each call adds
 * one program entry, picture index files that map a parent csGuid to ordered child entries,
 * per-screen SD-card program files, and a bulletin list with its target screens. Every element and
 * attribute name comes from YBProgramInfoXmlString, so a reader and its writer match only while
 * they use the same constants. The picture writers delete and rebuild their file on each call,
 * while the play-list writer loads an existing file and adds to it. Readers return null when the
 * file is missing and otherwise build new objects from the attributes. The private helpers at the
 * end turn week-day flags into a bit mask and convert numbers and colour strings.
 */
using System;

using System.Xml;

using ValneFen;
using ValneFen.YBProgram;
using System.Windows.Forms;
using System.IO;
using ValneFen.Scene;

using ValneFen.Settings;


using YBLedShowCommCSharp;

namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        #region 创建 SDCard播放列表

        /// <summary>
        /// Appends one Program element for yb_program to the play list at yb_playlist_xml_fullname,
        /// then saves the whole document back to that path. When the file exists, it is loaded and
        /// the new entry goes under its existing play-list root. Otherwise a new document is built,
        /// with a declaration and a root whose scene-mode attribute is "0". A null program returns
        /// before the file is touched. Calling twice with the same name adds two entries, because
        /// nothing checks for duplicates.
        /// </summary>
        public void YB_Create_SDCard_Program_PlayList_Xml(string yb_playlist_xml_fullname, string yb_progam_name, string yb_program_xml_fullname, YBProgram yb_program)
        {
            XmlElement yb_playlist = null; //播放列表

            if (yb_program == null)
            {
                return;
            }

            bool yb_playlist_xml_exists = File.Exists(yb_playlist_xml_fullname);
            XmlDocument yb_xmlDoc = new XmlDocument();
            // Without a resolver, Load does not fetch external entities or DTDs named in the file.
            yb_xmlDoc.XmlResolver = null;

            #region 判断播放列表是否存在
            if (yb_playlist_xml_exists)//文件存在
            {
                yb_xmlDoc.Load(yb_playlist_xml_fullname);

                // SelectSingleNode with a bare name matches only the top element, so a file whose
                // root has another name leaves yb_playlist null.
                XmlNode yb_node_play_list_root = yb_xmlDoc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Program_PlayList);
                if (yb_node_play_list_root != null)
                {
                    yb_playlist = (XmlElement)yb_node_play_list_root;
                }
            }
            else //文件不存在
            {
                XmlDeclaration yb_xmldecl;//建立描述符
                yb_xmldecl = yb_xmlDoc.CreateXmlDeclaration(@"1.0", @"utf-8", null);
                yb_xmlDoc.AppendChild(yb_xmldecl);

                yb_playlist = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Program_PlayList);
                yb_playlist.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_SceneMode, "0");

            }
            #endregion

            XmlElement yb_node_program;
            yb_node_program = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Name, yb_progam_name);
            yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_File, yb_program_xml_fullname);

            // play_mode decides which value becomes the play time: 0 writes play_second, 1 writes
            // play_time, and any other mode leaves the play-time attribute out.
            yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayMode, yb_program.play_mode.ToString());

            //节目播放模式
            if (yb_program.play_mode == 0)
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayTime, yb_program.play_second.ToString());
            }
            else if (yb_program.play_mode == 1)
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayTime, yb_program.play_time.ToString());
            }

            //设置老化时间
            if (yb_program.playaging_enable)
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_StartTime, yb_program.aging_start_time);
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_StopTime, yb_program.aging_stop_time);
            }
            else
            {
                // When aging is disabled, the start and stop attributes are still written but
                // empty, so every entry carries both of them.
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_StartTime, "");
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_StopTime, "");
            }

            //设置开关机时间
            if (yb_program.playperiod_enable)
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OnTime, yb_program.period_ontime);
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OffTime, yb_program.period_offtime);
            }
            else
            {
                // The on and off times follow the same rule: they are present but empty when the
                // period is disabled.
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OnTime, "");
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OffTime, "");
            }

            //--设置背景颜色
            yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_program.bgColor);
            //--设置背景图
            yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_program.bgImage);

            //设置播放的星期
            int yb_week_value = YB_Get_Play_Week_Value(yb_program);
            // The mask is computed for every program but written only when weekly play is enabled;
            // otherwise the attribute is an empty string. With Monday and Friday set, the value
            // written is 17.
            if (yb_program.playweek_enable)
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, yb_week_value.ToString());
            }
            else
            {
                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, "");
            }

            
            //添加项
            yb_node_program.InnerText = "";

            // The new entry goes after any earlier ones, so the play list keeps the order of the
            // calls.
            yb_playlist.AppendChild(yb_node_program);//添加到<SoftProgramPlayList>节点中

            yb_xmlDoc.AppendChild(yb_playlist);//添加到<SoftProgramPlayList>节点中

            // Save rewrites the whole file, including the earlier entries loaded above.
            yb_xmlDoc.Save(yb_playlist_xml_fullname);
        }
        #endregion

        #region 场景图片文件
        /// <summary>
        /// Rebuilds a flat picture index under the picture root: one ScenePic element per array
        /// entry, in array order, each holding Scene_Index and Scene_CsGuid. A null array returns
        /// before anything is deleted, so the old file survives. An empty array writes a root with
        /// no children.
        /// </summary>
        public void YB_Create_Soft_ScenePic_Info_Xml(string yb_xml_fullname, YBScenePic[] yb_scene_pic)
        {
            XmlElement yb_ele_root = null; //根节点
            if (yb_scene_pic == null)
            {
                return;
            }

            #region 判断并删除文件
            bool yb_playlist_xml_exists = File.Exists(yb_xml_fullname);
            if (yb_playlist_xml_exists)
            {
                // The old file is removed first so that the result holds only this call's entries;
                // if Save later fails, the old file is already gone.
                System.IO.File.Delete(yb_xml_fullname);
            }
            #endregion

            XmlDocument yb_xmlDoc = new XmlDocument();

            #region 文件初始化
            XmlDeclaration yb_xmldecl = yb_xmlDoc.CreateXmlDeclaration(@"1.0", @"utf-8", null);
            yb_xmlDoc.AppendChild(yb_xmldecl);

            yb_ele_root = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);
            #endregion

            int program_cnt = yb_scene_pic.Length;
            XmlElement[] yb_node_scene_pic = new XmlElement[program_cnt];
            for (int i = 0; i < program_cnt; i++)//节目
            {
                YBScenePic yb_scene = yb_scene_pic[i];
                ///////////////////////////////////////////////////////////////////
                //在内存中创建节点
                #region 创建Scene节点
                yb_node_scene_pic[i] = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_ScenePic);
                // Scene_Index is written with ToString, and
                // YB_Get_Soft_ScenePic_Info_By_Xml(string) reads it back with Convert.ToInt32.
                yb_node_scene_pic[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex, yb_scene.Scene_Index.ToString());
                yb_node_scene_pic[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid, yb_scene.Scene_CsGuid);
                #endregion
                ////////////////////////////////////////////////////////////////////////

                //加入节点
                yb_ele_root.AppendChild(yb_node_scene_pic[i]);
            }

            yb_xmlDoc.AppendChild(yb_ele_root);//添加到根节点中

            //保存创建好的xml文件
            yb_xmlDoc.Save(yb_xml_fullname);
        }

        /// <summary>
        /// Reads the flat layout written from a YBScenePic array back into a new array of the same
        /// length and order. It returns null when the file is missing, when the top element is not
        /// the picture root, or when the root has no children. Every child must be an element
        /// carrying both the index and the csGuid attribute. The tree-based layouts put Program
        /// elements directly under the root instead, and those lack the index attribute.
        /// </summary>
        public YBScenePic[] YB_Get_Soft_ScenePic_Info_By_Xml(string yb_xml_fullname)
        {
            XmlElement yb_root = null;//根节点
            XmlElement yb_node = null; //节目节点

            int i_cnt = 0;
            YBScenePic[] yb_scenes_Array = null;

            bool yb_xml_exists = File.Exists(yb_xml_fullname);
            if (!yb_xml_exists)//文件不存在
            {
                return null;
            }

            XmlDocument yb_xml = new XmlDocument();
            yb_xml.XmlResolver = null;
            yb_xml.Load(yb_xml_fullname);
            yb_root = (XmlElement)yb_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);

            if (yb_root != null && yb_root.HasChildNodes)
            {
                i_cnt = yb_root.ChildNodes.Count;
                yb_scenes_Array = new YBScenePic[i_cnt];
                for (int i = 0; i < i_cnt; i++)//scene
                {
                    // Each child node must be an element for this cast to succeed.
                    yb_node = (XmlElement)yb_root.ChildNodes[i];
                    yb_scenes_Array[i] = new YBScenePic();
                    // A missing attribute makes Attributes[...] null, so the .Value access throws;
                    // a non-numeric index makes Convert.ToInt32 throw FormatException.
                    yb_scenes_Array[i].Scene_Index = Convert.ToInt32(yb_node.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex].Value);
                    yb_scenes_Array[i].Scene_CsGuid = yb_node.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid].Value;
                }
            }

            return yb_scenes_Array;
        }
        #endregion

        #region 节目-场景图片文件
        /// <summary>
        /// 指定的Program-Scene图片文件保存
        /// </summary>
        /// <param name="yb_xml_fullname"></param>
        /// <param name="treenodes"></param>
        public void YB_Create_Soft_ScenePic_Info_Xml(string yb_xml_fullname, TreeNode[] treenodes)
        {
            // Rebuilds the picture index from a tree four levels deep. Each third-level node
            // becomes a Program element keyed by its program's csGuid. Under that element, every
            // child node whose Tag is a YBScene adds a ScenePic element with the scene's order and
            // csGuid. A program with no scene children still gets an empty Program element. A null
            // array returns without deleting the old file.
            XmlElement yb_ele_root = null; //根节点
            XmlElement yb_node_program, yb_node_scene_pic;

            TreeNode yb_node_func, yb_node_area, yb_node_program_tree, yb_node_scene_tree;

            int func_cnt = 0, area_cnt = 0, programs_cnt = 0, scene_pic_cnt = 0;

            if (treenodes == null)
            {
                return;
            }

            #region 判断并删除文件
            bool yb_playlist_xml_exists = File.Exists(yb_xml_fullname);
            if (yb_playlist_xml_exists)
            {
                System.IO.File.Delete(yb_xml_fullname);
            }
            #endregion

            XmlDocument yb_xmlDoc = new XmlDocument();

            #region 文件初始化
            XmlDeclaration yb_xmldecl = yb_xmlDoc.CreateXmlDeclaration(@"1.0", @"utf-8", null);
            yb_xmlDoc.AppendChild(yb_xmldecl);

            yb_ele_root = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);
            #endregion

            #region 添加图片信息
            func_cnt = treenodes.Length;
            for (int i = 0; i < func_cnt; i++)
            {
                yb_node_func = treenodes[i];
                area_cnt = yb_node_func.Nodes.Count;
                // Top-level and second-level nodes without children are skipped; only the third
                // level produces elements.
                if (area_cnt > 0)
                {
                    for (int j = 0; j < area_cnt; j++)
                    {
                        yb_node_area = treenodes[i].Nodes[j];
                        programs_cnt = yb_node_area.Nodes.Count;
                        if (programs_cnt > 0)
                        {
                            for (int k = 0; k < programs_cnt; k++)
                            {
                                yb_node_program_tree = treenodes[i].Nodes[j].Nodes[k];
                                // Each program-level node must carry a YBProgram in Tag, or the
                                // cast throws.
                                YBProgram yb_program = (YBProgram)yb_node_program_tree.Tag;

                                ///////////////////////////////////////////////////////////////////
                                //在内存中创建节点
                                #region 创建program节点
                                yb_node_program = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program);
                                // The csGuid written here is the key that
                                // YB_Get_Soft_ScenePic_Info_By_Xml(string, string) matches.
                                yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program_CsGuid, yb_program.csGuid);

                                scene_pic_cnt = yb_node_program_tree.Nodes.Count;
                                if (scene_pic_cnt > 0)
                                {
                                    for (int l = 0; l < scene_pic_cnt; l++)
                                    {
                                        yb_node_scene_tree = treenodes[i].Nodes[j].Nodes[k].Nodes[l];
                                        // A program holds its areas beside its scenes; only the
                                        // scenes have a scene picture.
                                        YBScene yb_scene = yb_node_scene_tree.Tag as YBScene;
                                        if (yb_scene == null)
                                        {
                                            continue;
                                        }

                                        #region 创建Scene节点
                                        yb_node_scene_pic = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_ScenePic);
                                        // order is written without conversion, and the reader
                                        // parses it with Convert.ToInt32, so it must hold an
                                        // integer.
                                        yb_node_scene_pic.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex, yb_scene.order);
                                        yb_node_scene_pic.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid, yb_scene.csGuid);
                                        #endregion
                                        ////////////////////////////////////////////////////////////////////////

                                        //加入节点
                                        yb_node_program.AppendChild(yb_node_scene_pic);
                                    }
                                }
                                #endregion
                                ////////////////////////////////////////////////////////////////////////

                                yb_ele_root.AppendChild(yb_node_program);//加入节点
                            }
                        }
                    }
                }
            }

            // The root is attached only after all its children are built, and it becomes the only
            // element of the new document.
            yb_xmlDoc.AppendChild(yb_ele_root);//添加到根节点中
            #endregion

            //保存创建好的xml文件
            yb_xmlDoc.Save(yb_xml_fullname);
        }

        /// <summary>
        /// Finds the first top-level Program element whose csGuid attribute equals program_csguid
        /// and returns its ScenePic children in file order. It returns null when the file is
        /// missing, the root is absent or empty, no element matches, or the matching element has no
        /// children. Every element before the match must carry the csGuid attribute. For example,
        /// with P1 holding two scenes and P2 holding none, asking for P1 gives an array of two,
        /// while asking for P2 or an unknown csGuid gives null.
        /// </summary>
        public YBScenePic[] YB_Get_Soft_ScenePic_Info_By_Xml(string yb_xml_fullname, string program_csguid)
        {
            XmlElement yb_root = null;//根节点
            XmlElement yb_node = null; //节目节点

            int i_root_cnt = 0, i_cnt = 0;
            YBScenePic[] yb_scenes_Array = null;

            string csguid = "";

            bool yb_xml_exists = File.Exists(yb_xml_fullname);
            if (!yb_xml_exists)//文件不存在
            {
                return null;
            }

            XmlDocument yb_xml = new XmlDocument();
            yb_xml.XmlResolver = null;
            yb_xml.Load(yb_xml_fullname);
            yb_root = (XmlElement)yb_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);

            XmlElement yb_node_scene_pic;

            if (yb_root != null && yb_root.HasChildNodes)
            {
                i_root_cnt = yb_root.ChildNodes.Count;
                for (int i = 0; i < i_root_cnt; i++)//scene
                {
                    yb_node = (XmlElement)yb_root.ChildNodes[i];
                    csguid = yb_node.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program_CsGuid].Value;
                    // The == comparison is ordinal, so case and spacing must match exactly.
                    if (csguid == program_csguid)
                    {
                        if (!yb_node.HasChildNodes)
                        {
                            // A match with no scenes stops the search, so a later element with the
                            // same csGuid is never read.
                            break;
                        }

                        i_cnt = yb_node.ChildNodes.Count;
                        yb_scenes_Array = new YBScenePic[i_cnt];

                        for (int j = 0; j < i_cnt; j++)
                        {
                            yb_node_scene_pic = (XmlElement)yb_node.ChildNodes[j];
                            yb_scenes_Array[j] = new YBScenePic();
                            yb_scenes_Array[j].Scene_Index = Convert.ToInt32(yb_node_scene_pic.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex].Value);
                            yb_scenes_Array[j].Scene_CsGuid = yb_node_scene_pic.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid].Value;
                        }

                        break;
                    }
                }
            }

            return yb_scenes_Array;
        }
        #endregion

        #region 屏幕-节目图片文件
        /// <summary>
        /// 指定的屏幕-Program图片文件保存
        /// </summary>
        /// <param name="yb_xml_fullname"></param>
        /// <param name="treenodes"></param>
        public void YB_Create_Soft_ProgramPic_Info_Xml(string yb_xml_fullname, TreeNode[] treenodes)
        {
            // Writes the same element layout as the program-scene index, but one tree level
            // higher. Each second-level node must carry a YBScreen in Tag and becomes a Program
            // element keyed by the screen's csGuid. Each of that node's children must carry a
            // YBProgram and becomes a ScenePic element holding that program's order and csGuid.
            // Unlike the scene version, no child is skipped, so a child with another Tag type
            // makes the cast throw. The existing file is deleted first, and a null array returns
            // before that step.
            XmlElement yb_ele_root = null; //根节点
            XmlElement yb_node_program, yb_node_scene_pic;

            TreeNode yb_node_func, yb_node_screen_tree, yb_node_program_tree;

            int func_cnt = 0, screen_cnt = 0, programs_cnt = 0;

            if (treenodes == null)
            {
                return;
            }

            #region 判断并删除文件
            bool yb_playlist_xml_exists = File.Exists(yb_xml_fullname);
            if (yb_playlist_xml_exists)
            {
                System.IO.File.Delete(yb_xml_fullname);
            }
            #endregion

            XmlDocument yb_xmlDoc = new XmlDocument();

            #region 文件初始化
            XmlDeclaration yb_xmldecl = yb_xmlDoc.CreateXmlDeclaration(@"1.0", @"utf-8", null);
            yb_xmlDoc.AppendChild(yb_xmldecl);

            yb_ele_root = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);
            #endregion

            #region 添加图片信息
            func_cnt = treenodes.Length;
            for (int i = 0; i < func_cnt; i++)
            {
                yb_node_func = treenodes[i];
                screen_cnt = yb_node_func.Nodes.Count;
                if (screen_cnt > 0)
                {
                    for (int j = 0; j < screen_cnt; j++)
                    {
                        yb_node_screen_tree = treenodes[i].Nodes[j];
                        YBScreen yb_screen = (YBScreen)yb_node_screen_tree.Tag;

                        ///////////////////////////////////////////////////////////////////
                        //在内存中创建节点
                        #region 创建program节点
                        yb_node_program = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program);
                        // The Program element name is reused, but its csGuid here is the screen's;
                        // YB_Get_Soft_ProgramPic_Info_By_Xml matches it against screen_csguid.
                        yb_node_program.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program_CsGuid, yb_screen.csGuid);

                        programs_cnt = yb_node_screen_tree.Nodes.Count;
                        if (programs_cnt > 0)
                        {
                            for (int k = 0; k < programs_cnt; k++)
                            {
                                yb_node_program_tree = treenodes[i].Nodes[j].Nodes[k];
                                YBProgram yb_program = (YBProgram)yb_node_program_tree.Tag;

                                #region 创建Scene节点
                                yb_node_scene_pic = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Scene_Pic_ScenePic);
                                // On read-back, Scene_Index will be the program's order and
                                // Scene_CsGuid the program's csGuid.
                                yb_node_scene_pic.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex, yb_program.order);
                                yb_node_scene_pic.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid, yb_program.csGuid);
                                #endregion
                                ////////////////////////////////////////////////////////////////////////

                                //加入节点
                                yb_node_program.AppendChild(yb_node_scene_pic);
                            }
                        }
                        #endregion
                        ////////////////////////////////////////////////////////////////////////

                        yb_ele_root.AppendChild(yb_node_program);//加入节点
                    }
                }
            }

            yb_xmlDoc.AppendChild(yb_ele_root);//添加到根节点中
            #endregion

            //保存创建好的xml文件
            yb_xmlDoc.Save(yb_xml_fullname);
        }

        /// <summary>
        /// Reads the screen-program index written above. It returns one YBScenePic per program
        /// under the first element whose csGuid equals screen_csguid, in file order. It returns
        /// null for a missing file, an absent or empty root, no matching screen, or a matching
        /// screen with no programs.
        /// </summary>
        public YBScenePic[] YB_Get_Soft_ProgramPic_Info_By_Xml(string yb_xml_fullname, string screen_csguid)
        {
            XmlElement yb_root = null;//根节点
            XmlElement yb_node = null; //节目节点

            int i_root_cnt = 0, i_cnt = 0;
            YBScenePic[] yb_scenes_Array = null;

            string csguid = "";

            bool yb_xml_exists = File.Exists(yb_xml_fullname);
            if (!yb_xml_exists)//文件不存在
            {
                return null;
            }

            XmlDocument yb_xml = new XmlDocument();
            yb_xml.XmlResolver = null;
            yb_xml.Load(yb_xml_fullname);
            yb_root = (XmlElement)yb_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Scene_Pic_Root);

            XmlElement yb_node_scene_pic;

            if (yb_root != null && yb_root.HasChildNodes)
            {
                i_root_cnt = yb_root.ChildNodes.Count;
                for (int i = 0; i < i_root_cnt; i++)//scene
                {
                    yb_node = (XmlElement)yb_root.ChildNodes[i];
                    csguid = yb_node.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_Program_CsGuid].Value;
                    if (csguid == screen_csguid)
                    {
                        if (!yb_node.HasChildNodes)
                        {
                            break;
                        }

                        i_cnt = yb_node.ChildNodes.Count;
                        yb_scenes_Array = new YBScenePic[i_cnt];

                        for (int j = 0; j < i_cnt; j++)
                        {
                            yb_node_scene_pic = (XmlElement)yb_node.ChildNodes[j];
                            yb_scenes_Array[j] = new YBScenePic();
                            yb_scenes_Array[j].Scene_Index = Convert.ToInt32(yb_node_scene_pic.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneIndex].Value);
                            yb_scenes_Array[j].Scene_CsGuid = yb_node_scene_pic.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Pic_SceneCsGuid].Value;
                        }

                        break;
                    }
                }
            }

            return yb_scenes_Array;
        }
        #endregion

        #region 仅创建当前屏幕的SDCard节目文件
        /// <summary>
        /// Writes one SD-card program file for each child of yb_screen_node whose StateImageIndex
        /// is 7, passing the node to YB_Create_Soft_Program_Xml. Files are numbered from 1 in the
        /// order such nodes appear: with five programs where only the second and fourth match, the
        /// names end in sdcard_program_1.xml and sdcard_program_2.xml. Nothing is deleted here, so
        /// higher-numbered files from an earlier call stay on disk.
        /// </summary>
        public void YB_Create_Temp_Screen_Program_SDCard_Xml(string yb_program_xml_path, TreeNode yb_screen_node)
        {
            int yb_num = 1; //SDCard节目数量

            TreeNode yb_SubNode_Program;//program节点
            int yb_program_cnt = yb_screen_node.Nodes.Count;//program节点数量
            for (int k = 0; k < yb_program_cnt; k++)//节目
            {
                yb_SubNode_Program = yb_screen_node.Nodes[k];
                // The cast runs for every child before the state check, so each Tag must be a
                // YBProgram or null.
                YBProgram yb_program = (YBProgram)yb_SubNode_Program.Tag;

                if (yb_SubNode_Program.StateImageIndex == 7)
                {
                    // The post-increment uses the current count for this name and advances only
                    // after a match.
                    string yb_program_xml_fullname = yb_program_xml_path + "\\sdcard_program_" + (yb_num++).ToString() + ".xml";
                    YB_Create_Soft_Program_Xml(yb_program_xml_fullname, yb_SubNode_Program);
                }
            }
        }
        #endregion
        
        #region 创建多媒体播放节目文件

        /// <summary>
        /// Writes the bulletin list, replacing any file at soft_bulletins_file. Each entry becomes
        /// a Bulletin element with its name, content and file path. Under it, each target screen
        /// becomes a Screen element with that screen's csGuid, soft name and IP. A null or empty
        /// array still saves a root with no children. A bulletin whose Screens is null gets no
        /// Screen elements.
        /// </summary>
        public void YB_Create_Bulletins_Soft_Xml(YBBulletin[] bulletins, string soft_bulletins_file)
        {
            XmlElement yb_xml_ele_root;	//根节点
            XmlElement yb_ele_bulletin;//节目	
            XmlElement yb_ele_screen;//屏幕

            XmlDocument yb_xmlDoc = new XmlDocument();

            XmlDeclaration yb_xmldecl = yb_xmlDoc.CreateXmlDeclaration(@"1.0", @"utf-8", null);
            yb_xmlDoc.AppendChild(yb_xmldecl);

            yb_xml_ele_root = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Bulletins_Root);

            if (bulletins != null && bulletins.Length > 0)
            {
                for (int i = 0; i < bulletins.Length; i++)
                {
                    #region 创建bulletin节点
                    yb_ele_bulletin = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Bulletins_Bulletin);

                    yb_ele_bulletin.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_Name, bulletins[i].Name);
                    yb_ele_bulletin.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_Content, bulletins[i].Content);
                    yb_ele_bulletin.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_file, bulletins[i].FilePath);

                    if (bulletins[i].Screens != null)
                    {
                        for (int j = 0; j < bulletins[i].Screens.Length; j++)
                        {
                            #region 屏幕节点
                            yb_ele_screen = yb_xmlDoc.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);

                            yb_ele_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenCsguid, bulletins[i].Screens[j].csGuid);
                            yb_ele_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenName, bulletins[i].Screens[j].soft_name);
                            yb_ele_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenIp, bulletins[i].Screens[j].ip);

                            yb_ele_bulletin.AppendChild(yb_ele_screen);
                            #endregion
                        }
                    }

                    yb_xml_ele_root.AppendChild(yb_ele_bulletin);//加入到root节点中
                    #endregion
                }
            }

            yb_xmlDoc.AppendChild(yb_xml_ele_root);//加入到xml节点中
            // Save overwrites the file in place; unlike the picture writers, there is no delete
            // step first.
            yb_xmlDoc.Save(soft_bulletins_file);
        }

        /// <summary>
        /// 读取多媒体信息
        /// </summary>
        /// <param name="soft_bulletins_file"></param>
        /// <returns></returns>
        public YBBulletin[] YB_Get_Bulletins_By_Soft_Soft_Xml(string soft_bulletins_file)
        {
            // Reads the bulletin list back into new YBBulletin objects. Their screens are rebuilt
            // as new YBScreen objects holding only csGuid, soft name and IP. A missing file
            // returns null, while a file whose root is absent or has no children returns an empty
            // array, so callers must handle both. A bulletin element without children keeps
            // whatever Screens value the YBBulletin constructor gives it.
            XmlElement yb_xml_ele_root = null;//根节点
            XmlElement yb_ele_bulletin = null; //多媒体节点
            XmlElement yb_ele_screen = null; //屏幕节点

            int yb_xml_ele_root_cnt = 0, yb_screen_cnt = 0;
            YBBulletin[] yb_bulletins = new YBBulletin[0];

            bool yb_playlist_xml_exists = File.Exists(soft_bulletins_file);
            if (!yb_playlist_xml_exists)//文件不存在
            {
                return null;
            }

            XmlDocument yb_xmlDoc = new XmlDocument();
            yb_xmlDoc.XmlResolver = null;
            yb_xmlDoc.Load(soft_bulletins_file);
            yb_xml_ele_root = (XmlElement)yb_xmlDoc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Bulletins_Root);

            if (yb_xml_ele_root != null && yb_xml_ele_root.HasChildNodes)
            {
                yb_xml_ele_root_cnt = yb_xml_ele_root.ChildNodes.Count;
                yb_bulletins = new YBBulletin[yb_xml_ele_root_cnt];

                for (int i = 0; i < yb_xml_ele_root_cnt; i++)
                {
                    yb_bulletins[i] = new YBBulletin();

                    yb_ele_bulletin = (XmlElement)yb_xml_ele_root.ChildNodes[i];//得到bulletin节点

                    // Each bulletin element must carry the name, content and file attributes; a
                    // missing one leaves Attributes[...] null, and the .Value access throws.
                    yb_bulletins[i].Name = yb_ele_bulletin.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_Name].Value;
                    yb_bulletins[i].Content = yb_ele_bulletin.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_Content].Value;
                    yb_bulletins[i].FilePath = yb_ele_bulletin.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_file].Value;

                    if (yb_ele_bulletin.HasChildNodes)
                    {
                        yb_screen_cnt = yb_ele_bulletin.ChildNodes.Count;
                        yb_bulletins[i].Screens = new YBScreen[yb_screen_cnt];

                        for (int j = 0; j < yb_screen_cnt; j++)
                        {
                            yb_ele_screen = (XmlElement)yb_ele_bulletin.ChildNodes[j];//得到bulletin下的screen节点

                            yb_bulletins[i].Screens[j] = new YBScreen();
                            yb_bulletins[i].Screens[j].csGuid = yb_ele_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenCsguid].Value;
                            yb_bulletins[i].Screens[j].soft_name = yb_ele_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenName].Value;
                            yb_bulletins[i].Screens[j].ip = yb_ele_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Bulletins_ScreenIp].Value;
                        }
                    }
                }
            }

            return yb_bulletins;
        }

        #endregion

        #region 其他Xml转换

        /// <summary>
        /// 获取节目播放模式(按每周中的哪几天自动播放)
        /// </summary>
        /// <param name="yb_program"></param>
        /// <returns></returns>
        private int YB_Get_Play_Week_Value(YBProgram yb_program)
        {
            // Builds a weekly-play bit mask, with Monday as bit 0 through Sunday as bit 6; bit 7
            // is always 0. The flags go into an eight-slot array, which is read into a binary
            // string and parsed in base 2. For example, Monday and Wednesday give "00000101",
            // which is 5. Sunday alone gives "01000000", which is 64. All seven days give 127.
            int yb_ret_week_value = 0; //天

            string yb_binary_week = ""; //天二进制
            int[] yb_week_array = new int[8];

            if (yb_program.week_monday)
            {
                yb_week_array[0] = 1;
            }
            else
            {
                yb_week_array[0] = 0;
            }

            if (yb_program.week_tuesday)
            {
                yb_week_array[1] = 1;
            }
            else
            {
                yb_week_array[1] = 0;
            }

            if (yb_program.week_wednesday)
            {
                yb_week_array[2] = 1;
            }
            else
            {
                yb_week_array[2] = 0;
            }


            if (yb_program.week_thursday)
            {
                yb_week_array[3] = 1;
            }
            else
            {
                yb_week_array[3] = 0;
            }

            if (yb_program.week_friday)
            {
                yb_week_array[4] = 1;
            }
            else
            {
                yb_week_array[4] = 0;
            }

            if (yb_program.week_saturday)
            {
                yb_week_array[5] = 1;
            }
            else
            {
                yb_week_array[5] = 0;
            }

            if (yb_program.week_sunday)
            {
                yb_week_array[6] = 1;
            }
            else
            {
                yb_week_array[6] = 0;
            }

            yb_week_array[7] = 0;

            // Reading from the top slot first puts Sunday at the left of the string, so Monday
            // lands in the lowest bit.
            for (int i = 7; i >= 0; i--)
            {
                yb_binary_week = yb_binary_week + yb_week_array[i].ToString();
            }

            yb_ret_week_value = Convert.ToInt32(yb_binary_week, 2);

            return yb_ret_week_value;
        }

        /// <summary>
        /// 十进制数据转为二进制数据
        /// </summary>
        /// <param name="yb_num"></param>
        /// <returns></returns>
        private string YB_Convert_Int_To_Binary(int yb_num)
        {
            // Pads the base-2 form to at least eight digits with leading zeros, so 5 becomes
            // "00000101". Values that need more than eight digits come back at full length. A
            // negative number yields its 32-digit two's-complement form.
            string yb_binary = Convert.ToString(yb_num, 2);//十进制数据转为二进制数据

            while (yb_binary.Length < 8)
            {
                yb_binary = "0" + yb_binary;
            }
            return yb_binary;
        }

        /// <summary>
        /// 100%的不透明
        /// </summary>
        /// <param name="transparency"></param>
        /// <returns></returns>
        private string YB_Convert_Transparency(int transparency)
        {
            // Maps a 0 to 255 value to a percentage string, truncating toward zero: 255 gives
            // "100", 128 gives "50" (128/255×100 is about 50.2) and 0 gives "0". Inputs above 255
            // give more than 100.
            return (Int32)(((Double)transparency / 255) * 100) + "";
        }

        /// <summary>
        /// 颜色黑色转为 透明
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private string YB_Convert_Black_To_Transparent(string color)
        {
            // Replaces exactly "0xFF000000" or "0xff000000" with "0x00000000"; any other string,
            // including mixed-case spellings, comes back unchanged.
            string yb_color = color;
            if (yb_color == "0xFF000000" || yb_color == "0xff000000")
            {
                yb_color = "0x00000000";
            }

            return yb_color;
        }
        #endregion
    }
}
