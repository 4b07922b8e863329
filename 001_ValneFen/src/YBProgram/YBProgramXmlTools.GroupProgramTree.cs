/*
 * Reads a program XML file and turns its five-level hierarchy of groups, screens, programs, scenes
 * and panels into WinForms TreeNode arrays, filling matching YBGroup, YBScreen, YBProgram and
 * YBScene objects along the way. The public method walks the document with one nested foreach loop
 * per level. At each level it sizes a model array and a TreeNode array from ChildNodes.Count,
 * fills both with a running index, then attaches the model array to the parent model and the node
 * array under the parent node, with each node's Tag pointing at its model. Panel elements are
 * dispatched by element name to the YB_Get_Soft_*_By_XML_Element helpers of this partial class.
 * Lock and check attributes are parsed as integers and decide node images and checkboxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using YBLog;


namespace ValneFen.YBProgram
{
    /// <summary>
    /// 素材XML处理
    /// </summary>
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 解析program.xml
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <returns></returns>
        public TreeNode[] YB_Get_TreeNode_By_Group_Program_Soft_XML(String yb_xml_path)
        {
            // Starts as an empty array, so a file whose root element is absent or has no children
            // yields zero groups rather than null; only a missing file returns null, so a caller
            // has to handle both an empty array and null.
            TreeNode[] tn_groups = new TreeNode[0];
            if (!File.Exists(yb_xml_path))
            {
                return null;
            }
            //读XML
            XmlDocument yb_doc = new XmlDocument();
            // With the resolver cleared, Load does not open external DTDs or entity references
            // named in the file and reads only the file's own content.
            yb_doc.XmlResolver = null;
            // Load throws on malformed XML or an unreadable file, and nothing in this method
            // catches it, so the exception reaches the caller.
            yb_doc.Load(yb_xml_path);
            // The root is found by an XPath constant from YBProgramInfoXmlString. Every level
            // below it is reached through plain ChildNodes, so element names below the root are
            // checked only at the panel level; upper levels are read regardless of their element
            // names.
            XmlNode yb_node = yb_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            if (yb_node != null)
            {
                XmlElement yb_xe_group_Box = (XmlElement)yb_node;
                // A root with no children leaves tn_groups as the empty array created above.
                if (yb_xe_group_Box.HasChildNodes)
                {
                    // n1 is the shared write index into yb_groups and tn_groups and advances once
                    // at the end of each pass, so a model and its node always share an index. For
                    // a root with two group elements, both arrays get length 2, the first group
                    // fills slot 0, and n1 is 1 when the second group is read.
                    int n1 = 0;                  //1级节点                    节目组
                    int n1_1 = 0;               //节目组数量
                    //节目组
                    n1_1 = yb_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes.Count;
                    // Both arrays are sized from the same ChildNodes collection the loop walks, so
                    // the index stays in bounds. ChildNodes counts every node type, though, so
                    // every child of the root must be an element, because each one is cast
                    // straight to XmlElement.
                    YBGroup[] yb_groups = new YBGroup[n1_1];
                    tn_groups = new TreeNode[n1_1];
                    //节目组
                    foreach (XmlNode node_group in yb_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes)
                    {
                        tn_groups[n1] = new TreeNode();
                        yb_groups[n1] = new YBGroup();
                        // Each group element must carry the name, check-state and lock-state
                        // attributes: a missing attribute makes Attributes[...] return null so
                        // reading .Value throws, and a non-numeric state makes Convert.ToInt32
                        // throw.
                        XmlElement xe_group = (XmlElement)node_group;
                        yb_groups[n1].soft_name = xe_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_Name].Value;
                        yb_groups[n1].soft_checked = System.Convert.ToInt32(xe_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CheckState].Value);
                        yb_groups[n1].soft_locked = System.Convert.ToInt32(xe_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_LockState].Value);
                        tn_groups[n1].Text = yb_groups[n1].soft_name;
                        // Lock state picks the image for normal, selected and state display alike:
                        // 0 gives index 5 and 1 gives index 4. Any other value leaves the
                        // TreeNode's default image indices unchanged.
                        if (yb_groups[n1].soft_locked == 0)
                        {
                            tn_groups[n1].ImageIndex = 5;
                            tn_groups[n1].SelectedImageIndex = 5;
                            tn_groups[n1].StateImageIndex = 5;

                        }
                        else if (yb_groups[n1].soft_locked == 1)
                        {
                            tn_groups[n1].ImageIndex = 4;
                            tn_groups[n1].SelectedImageIndex = 4;
                            tn_groups[n1].StateImageIndex = 4;
                        }

                        // Check state maps 0 to unchecked and 1 to checked; any other value leaves
                        // Checked at its default of false.
                        if (yb_groups[n1].soft_checked == 0)
                        {
                            tn_groups[n1].Checked = false;
                        }
                        else if (yb_groups[n1].soft_checked == 1)
                        {
                            tn_groups[n1].Checked = true;
                        }
                        // The group's screens array, Tag and child nodes are set only inside this
                        // branch, so a group element without children yields a node whose Tag
                        // stays null and a YBGroup whose screens field is never assigned here.
                        if (node_group.HasChildNodes)
                        {
                            // n2 indexes yb_screens and tn_screens the same way n1 does for groups
                            // and restarts at zero for each group.
                            int n2 = 0;               //2级节点
                            int n2_1 = 0;
                            n2_1 = xe_group.ChildNodes.Count;
                            YBScreen[] yb_screens = new YBScreen[n2_1];
                            TreeNode[] tn_screens = new TreeNode[n2_1];
                            //节目
                            foreach (XmlNode node_screen in xe_group.ChildNodes)
                            {
                                tn_screens[n2] = new TreeNode();
                                yb_screens[n2] = new YBScreen();
                                XmlElement xe_screen = (XmlElement)node_screen;
                                // Screen elements need their own name, check-state and lock-state
                                // attributes under the same presence and numeric rules as groups.
                                yb_screens[n2].soft_name = xe_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Name].Value;
                                yb_screens[n2].soft_checked = System.Convert.ToInt32(xe_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CheckState].Value);
                                yb_screens[n2].soft_locked = System.Convert.ToInt32(xe_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_LockState].Value);
                                tn_screens[n2].Text = yb_screens[n2].soft_name;
                                // Screens use the same 0 to image 5 and 1 to image 4 mapping as
                                // groups, so locked and unlocked nodes look alike at both levels.
                                if (yb_screens[n2].soft_locked == 0)
                                {
                                    tn_screens[n2].ImageIndex = 5;
                                    tn_screens[n2].SelectedImageIndex = 5;
                                    tn_screens[n2].StateImageIndex = 5;

                                }
                                else if (yb_screens[n2].soft_locked == 1)
                                {
                                    tn_screens[n2].ImageIndex = 4;
                                    tn_screens[n2].SelectedImageIndex = 4;
                                    tn_screens[n2].StateImageIndex = 4;
                                }

                                if (yb_screens[n2].soft_checked == 0)
                                {
                                    tn_screens[n2].Checked = false;
                                }
                                else if (yb_screens[n2].soft_checked == 1)
                                {
                                    tn_screens[n2].Checked = true;
                                }
                                // As with groups, a screen without children keeps a null Tag and
                                // gets no programs array or child nodes.
                                if (xe_screen.HasChildNodes)
                                {
                                    // n3 indexes the program arrays and restarts at zero for every
                                    // screen.
                                    int n3 = 0;               //3级节点
                                    int n3_1 = 0;
                                    n3_1 = xe_screen.ChildNodes.Count;
                                    YBProgram[] yb_programs = new YBProgram[n3_1];
                                    TreeNode[] tn_programs = new TreeNode[n3_1];
                                    //这里取不同的xml内容,第1层是节目
                                    foreach (XmlNode node_program in xe_screen.ChildNodes)
                                    {
                                        tn_programs[n3] = new TreeNode();
                                        yb_programs[n3] = new YBProgram();
                                        XmlElement xe_program = (XmlElement)node_program;
                                        // Besides name and states, each program element must hold
                                        // background colour and background image attributes, which
                                        // are stored as raw strings without any parsing or
                                        // validation.
                                        yb_programs[n3].bgColor = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                                        yb_programs[n3].bgImage = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;
                                        yb_programs[n3].soft_name = xe_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Name].Value;
                                        yb_programs[n3].soft_checked = System.Convert.ToInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CheckState].Value);
                                        yb_programs[n3].soft_locked = System.Convert.ToInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_LockState].Value);
                                        tn_programs[n3].Text = yb_programs[n3].soft_name;
                                        // Same lock-to-image and check-to-checkbox mapping as the
                                        // two levels above.
                                        if (yb_programs[n3].soft_locked == 0)
                                        {
                                            tn_programs[n3].ImageIndex = 5;
                                            tn_programs[n3].SelectedImageIndex = 5;
                                            tn_programs[n3].StateImageIndex = 5;

                                        }
                                        else if (yb_programs[n3].soft_locked == 1)
                                        {
                                            tn_programs[n3].ImageIndex = 4;
                                            tn_programs[n3].SelectedImageIndex = 4;
                                            tn_programs[n3].StateImageIndex = 4;
                                        }

                                        if (yb_programs[n3].soft_checked == 0)
                                        {
                                            tn_programs[n3].Checked = false;
                                        }
                                        else if (yb_programs[n3].soft_checked == 1)
                                        {
                                            tn_programs[n3].Checked = true;
                                        }
                                        // Only programs that have child nodes receive their scenes
                                        // array, Tag and scene nodes.
                                        if (xe_program.HasChildNodes)
                                        {
                                            // n4 indexes the scene arrays and restarts at zero for
                                            // every program.
                                            int n4 = 0;               //4级节点
                                            int n4_1 = 0;
                                            //这里取同一个内容，第2层是场景
                                            n4_1 = xe_program.ChildNodes.Count;
                                            YBScene[] yb_scenes = new YBScene[n4_1];
                                            TreeNode[] tn_scenes = new TreeNode[n4_1];
                                            foreach (XmlNode node_scence in xe_program.ChildNodes)
                                            {
                                                tn_scenes[n4] = new TreeNode();
                                                yb_scenes[n4] = new YBScene();
                                                XmlElement xe_screen_node_program_node_scence = (XmlElement)node_scence;
                                                // Scene elements supply background colour,
                                                // background image, order, play mode, play time and
                                                // name as unparsed strings plus the two integer
                                                // states; all eight attributes must be present or
                                                // reading .Value throws.
                                                yb_scenes[n4].bgColor = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Scene_bgColor].Value;
                                                yb_scenes[n4].bgImage = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Scene_bgImage].Value;
                                                yb_scenes[n4].order = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Scene_order].Value;
                                                yb_scenes[n4].play_mode = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Scene_play_mode].Value;
                                                yb_scenes[n4].play_time = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Scene_play_time].Value;
                                                yb_scenes[n4].soft_name = xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Name].Value;
                                                yb_scenes[n4].soft_checked = System.Convert.ToInt32(xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CheckState].Value);
                                                yb_scenes[n4].soft_locked = System.Convert.ToInt32(xe_screen_node_program_node_scence.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_LockState].Value);
                                                tn_scenes[n4].Text = yb_scenes[n4].soft_name;
                                                // Scenes reuse the same image indices 4 and 5 and
                                                // the same check mapping as the upper levels.
                                                if (yb_scenes[n4].soft_locked == 0)
                                                {
                                                    tn_scenes[n4].ImageIndex = 5;
                                                    tn_scenes[n4].SelectedImageIndex = 5;
                                                    tn_scenes[n4].StateImageIndex = 5;

                                                }
                                                else if (yb_scenes[n4].soft_locked == 1)
                                                {
                                                    tn_scenes[n4].ImageIndex = 4;
                                                    tn_scenes[n4].SelectedImageIndex = 4;
                                                    tn_scenes[n4].StateImageIndex = 4;
                                                }

                                                if (yb_scenes[n4].soft_checked == 0)
                                                {
                                                    tn_scenes[n4].Checked = false;
                                                }
                                                else if (yb_scenes[n4].soft_checked == 1)
                                                {
                                                    tn_scenes[n4].Checked = true;
                                                }
                                                // Unlike the upper levels, scenes have no
                                                // HasChildNodes guard: a scene with no children
                                                // yields zero-length panel arrays, AddRange of an
                                                // empty array adds nothing, and the scene node still
                                                // gets its Tag below.
                                                int n5 = 0;               //5级节点
                                                int n5_1 = 0;
                                                //场景下面的其他内容
                                                n5_1 = node_scence.ChildNodes.Count;
                                                // yb_panels is typed Object because it holds several
                                                // unrelated panel classes; the runtime type of each
                                                // entry is the class chosen by the branch that
                                                // filled it.
                                                Object[] yb_panels = new Object[n5_1];
                                                TreeNode[] tn_panels = new TreeNode[n5_1];
                                                // Each panel is dispatched on its element name; each
                                                // matching branch builds the model through its
                                                // YB_Get_Soft_*_By_XML_Element helper, labels the
                                                // node from that element's own name attribute, sets
                                                // a type-specific image index and stores the model
                                                // in Tag.
                                                foreach (XmlNode node_panel in node_scence.ChildNodes)
                                                {
                                                    tn_panels[n5] = new TreeNode();
                                                    XmlElement xe = (XmlElement)node_panel;
                                                    // Image indices by panel type: picture 8, video 9,
                                                    // audio 10, clock panel 11, time panel 12, countdown
                                                    // panel 13, luar panel 15 and font panel 16; no
                                                    // branch here uses 14.
                                                    if (xe.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                                                    {
                                                        // The helper receives the whole element, so any
                                                        // further attributes a picture panel needs are read
                                                        // there, not in this loop.
                                                        YBPicture yb_panel = YB_Get_Soft_YBPicture_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value;
                                                        tn_panels[n5].ImageIndex = 8;
                                                        tn_panels[n5].SelectedImageIndex = 8;
                                                        tn_panels[n5].StateImageIndex = 8;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_Video_video)
                                                    {
                                                        YBVideo yb_panel = YB_Get_Soft_YBVideo_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value;
                                                        tn_panels[n5].ImageIndex = 9;
                                                        tn_panels[n5].SelectedImageIndex = 9;
                                                        tn_panels[n5].StateImageIndex = 9;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_Audio_audio)
                                                    {
                                                        YBAudio yb_panel = YB_Get_Soft_YBAudio_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value;
                                                        tn_panels[n5].ImageIndex = 10;
                                                        tn_panels[n5].SelectedImageIndex = 10;
                                                        tn_panels[n5].StateImageIndex = 10;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                                                    {
                                                        YBClockPanel yb_panel = YB_Get_Soft_YBClockPanel_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value;
                                                        tn_panels[n5].ImageIndex = 11;
                                                        tn_panels[n5].SelectedImageIndex = 11;
                                                        tn_panels[n5].StateImageIndex = 11;
                                                        tn_panels[n5].Tag = yb_panel;

                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                                                    {
                                                        YBTimePanel yb_panel = YB_Get_Soft_YBTimePanel_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
                                                        tn_panels[n5].ImageIndex = 12;
                                                        tn_panels[n5].SelectedImageIndex = 12;
                                                        tn_panels[n5].StateImageIndex = 12;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                                                    {
                                                        YBCountDownPanel yb_panel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
                                                        tn_panels[n5].ImageIndex = 13;
                                                        tn_panels[n5].SelectedImageIndex = 13;
                                                        tn_panels[n5].StateImageIndex = 13;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_LuarPanel_luarpanel)
                                                    {
                                                        YBLuarPanel yb_panel = YB_Get_Soft_YBLuarPanel_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        // This branch reads its label through
                                                        // YB_LuarPanel_name instead of a YB_Soft_*_Name
                                                        // constant as the other branches do, so the luar
                                                        // panel's label comes from whatever attribute that
                                                        // constant names.
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_LuarPanel_name].Value;
                                                        tn_panels[n5].ImageIndex = 15;
                                                        tn_panels[n5].SelectedImageIndex = 15;
                                                        tn_panels[n5].StateImageIndex = 15;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    else if (xe.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                                                    {
                                                        YBFontPanel yb_panel = YB_Get_Soft_YBFontPanel_By_XML_Element(xe);
                                                        yb_panels[n5] = yb_panel;
                                                        tn_panels[n5].Text = xe.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
                                                        tn_panels[n5].ImageIndex = 16;
                                                        tn_panels[n5].SelectedImageIndex = 16;
                                                        tn_panels[n5].StateImageIndex = 16;
                                                        tn_panels[n5].Tag = yb_panel;
                                                    }
                                                    // n5 advances for every child, matched or not, so an
                                                    // element matching none of the names leaves a
                                                    // text-less TreeNode in tn_panels that is still
                                                    // added under the scene, and its slot in yb_panels
                                                    // stays null.
                                                    n5++;

                                                }
                                                // Results are attached bottom-up: the panel array
                                                // goes into the scene model, the model into the
                                                // scene node's Tag, then the panel nodes under the
                                                // scene node. Each scene model's panels array
                                                // therefore lines up index by index with its node's
                                                // children.
                                                yb_scenes[n4].panels = yb_panels;
                                                tn_scenes[n4].Tag = yb_scenes[n4];
                                                tn_scenes[n4].Nodes.AddRange(tn_panels);
                                                n4++;
                                            }
                                            // Programs are finished the same way only after all of
                                            // their scenes are built, so each program's scenes
                                            // array and child nodes share one order.
                                            yb_programs[n3].scenes = yb_scenes;
                                            tn_programs[n3].Tag = yb_programs[n3];
                                            tn_programs[n3].Nodes.AddRange(tn_scenes);

                                        }
                                        // n3 advances even for programs without children, keeping
                                        // the program arrays aligned with the screen's ChildNodes.
                                        n3++;

                                    }
                                    // A screen's programs array, Tag and program nodes are
                                    // attached once all its programs are read.
                                    yb_screens[n2].programs = yb_programs;
                                    tn_screens[n2].Tag = yb_screens[n2];
                                    tn_screens[n2].Nodes.AddRange(tn_programs);
                                }
                                // n2 advances for every screen, whether or not it had children, so
                                // screens without programs still occupy their slot.
                                n2++;

                            }
                            // The group receives its screens and its node gets the screen nodes
                            // only after every nested level has been filled.
                            yb_groups[n1].screens = yb_screens;
                            tn_groups[n1].Tag = yb_groups[n1];
                            tn_groups[n1].Nodes.AddRange(tn_screens);
                        }
                        // n1 advances for every group, including those without screens, so
                        // tn_groups holds one node per child of the root.
                        n1++;
                    }
                }
            }
            // Only the top-level group nodes are returned; the rest of the hierarchy is reachable
            // through each node's Nodes collection, and the model objects through the Tag of each
            // node.
            return tn_groups;
        }
    }
}
