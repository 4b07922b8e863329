using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // Edit, design, preview and view jobs of the main window on the default project
    // (Group-1 › Screen-1 › Program-1), each driven through the handler its toolbar button or menu
    // item calls, read back from the tree and the program model in the node Tags.
    [Collection("FmMain_v2")]
    public class DesignJobTests
    {
        private static void Click(FmMain_v2 main, string handler)
        {
            typeof(FmMain_v2).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        // Selects a program of Screen-1 and clicks an add button; returns the node it adds.
        private static TreeNode Add(FmMain_v2 main, string handler, int program_index = 0)
        {
            TreeView tree = ProgramHost.FindTree(main);
            TreeNode program = tree.Nodes[0].Nodes[0].Nodes[program_index];
            tree.SelectedNode = program;
            int count = program.Nodes.Count;
            Click(main, handler);
            Assert.Equal(count + 1, program.Nodes.Count);
            return tree.SelectedNode;
        }

        // D1/D2, D4/D5/D7/D9-D15: the toolbar adds a program under the screen, a scene, and one area
        // of each kind under the selected program, each node carrying its model object (the
        // sensors go to the new program: each area of a program starts 16 pixels further down).
        [Fact]
        public void ToolbarAddsAProgramASceneAndOneAreaOfEachKind()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = screen.Nodes[0];
                Click(main, "toolStripButton_Add_Program__Click");
                Assert.Equal(2, screen.Nodes.Count);
                Assert.IsType<ValneFen.YBProgram.YBProgram>(screen.Nodes[1].Tag);

                var kinds = new (string handler, Type type, int program)[]
                {
                    ("toolStripButton_Add_Scenes_Click", typeof(YBScene), 0),
                    ("toolStripButton_Add_Picture_Click", typeof(YBPicture), 0),
                    ("toolStripButton_Add_txf_Click", typeof(YBPicture), 0),
                    ("toolStripButton_Add_Video_Click", typeof(YBVideo), 0),
                    ("toolStripButton_Add_Time_Click", typeof(YBTimePanel), 0),
                    ("toolStripButton_Add_Timer_Click", typeof(YBCountDownPanel), 0),
                    ("toolStripButton_Add_Lunar_Click", typeof(YBLuarPanel), 0),
                    ("toolStpBtn_Temperature_Click", typeof(YBSensorPanel), 1),
                    ("toolStpBtn_Humidity_Click", typeof(YBSensorPanel), 1),
                    ("toolStpBtn_Noise_Click", typeof(YBSensorPanel), 1),
                    ("toolStpBtn_Light_Click", typeof(YBSensorPanel), 1),
                };
                foreach (var kind in kinds)
                {
                    TreeNode node = Add(main, kind.handler, kind.program);
                    Assert.NotNull(node.Tag);
                    Assert.IsAssignableFrom(kind.type, node.Tag);
                }
                main.Dispose();
            });
        }

        // A scene's right-click menu, Add Audio Zone: the audio is added with no error in the
        // program's error log (written on a pool thread, so a moment later).
        [Fact]
        public void SceneMenuAddAudioLogsNoError()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                Click(main, "FmMain_Add_Scene_Click");
                Click(main, "FmMain_Add_Audio_Click");
                System.Threading.Thread.Sleep(500);
                string log = Path.Combine(Application.StartupPath, "error_log", DateTime.Now.ToString("yyyy_MM_dd") + ".log");
                Assert.False(File.Exists(log) && File.ReadAllText(log).Contains("FmMain_Add_Audio_Click"));
                main.Dispose();
            });
        }

        // C1, C2, C5, C7, C8 on a picture and a time area: Edit›Copy/Paste doubles the time area
        // (and a screen, which takes no area, then offers no Paste),
        // the toolbar's Top/Bottom move the picture's layer, the area menu's Rename (FmRename)
        // renames the time area, the tree search finds it by that name, and toolbar Delete removes
        // the pasted copy from the tree and the program.
        [Fact]
        public void EditJobsCopyPasteLayerRenameSearchAndDeleteAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                YBPicture picture = (YBPicture)Add(main, "toolStripButton_Add_Picture_Click").Tag;
                TreeNode time = Add(main, "toolStripButton_Add_Time_Click");

                Click(main, "copyToolStripMenuItem_Click");
                Click(main, "pasteToolStripMenuItem_Click");
                Assert.Equal(3, program.Nodes.Count);
                TreeNode copy = program.Nodes[2];
                Assert.IsType<YBTimePanel>(copy.Tag);
                Assert.NotEqual(((YBTimePanel)time.Tag).csGuid, ((YBTimePanel)copy.Tag).csGuid);
                Assert.Equal(3, ((ValneFen.YBProgram.YBProgram)program.Tag).panels.Length);
                tree.SelectedNode = program.Parent;
                Assert.False(Field<ToolStripMenuItem>(main, "pasteToolStripMenuItem").Enabled);

                tree.SelectedNode = program.Nodes[0];
                Click(main, "toolStripBtn_Seq_Top_Click");
                Assert.Equal(2, picture.z_order);
                Click(main, "toolStripBtn_Seq_Bottom_Click");
                Assert.Equal(0, picture.z_order);

                tree.SelectedNode = time;
                using (ProgramHost.OnDialog<FmRename>(fm =>
                {
                    fm.Controls.Find("txtbox_Name", true)[0].Text = "Clock-A";
                    ((Button)fm.Controls.Find("btn_OK", true)[0]).PerformClick();
                }))
                {
                    Click(main, "FmMain_Rename_TimePanel_Click");
                }
                Assert.Equal("Clock-A", time.Text);
                Assert.Equal("Clock-A", ((YBTimePanel)time.Tag).soft_name);

                tree.SelectedNode = tree.Nodes[0];
                Field<TextBox>(main, "txtBox_node_key").Text = "Clock-A";
                Click(main, "toolStripBtn_node_search_Click");
                Assert.Same(time, tree.SelectedNode);

                tree.SelectedNode = copy;
                Click(main, "toolStripButton_Node_Delete_Click");
                Assert.Equal(2, program.Nodes.Count);
                Assert.Null(copy.TreeView);
                Assert.Equal(2, ((ValneFen.YBProgram.YBProgram)program.Tag).panels.Length);
                main.Dispose();
            });
        }

        // D17, D22-D25: the property tab's controls of the selected node write the model: the
        // program's play by duration, its seconds and its play-aging range; the Bold button of a
        // time, dial, countdown and lunar area toggles its font_bold.
        [Fact]
        public void PropertyTabsWriteTheProgramAndAreaModels()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                ValneFen.YBProgram.YBProgram model = (ValneFen.YBProgram.YBProgram)program.Tag;
                tree.SelectedNode = program;
                Field<RadioButton>(main, "radioBtn_program_OrderPlay").Checked = true;
                Field<RadioButton>(main, "radioBtn_program_PlayTime").Checked = true;
                Field<NumericUpDown>(main, "numUpDown_program_PlayTime").Value = 42;
                Field<CheckBox>(main, "chkBox_program_PlayAging").Checked = true;
                Field<DateTimePicker>(main, "dtPik_program_PlayAging_End").Value = new DateTime(2030, 5, 6);
                Assert.Equal(0, model.play_mode);
                Assert.Equal(42, model.play_second);
                Assert.True(model.playaging_enable);
                Assert.StartsWith("2030-05-06", model.aging_stop_time);

                var bolds = new (string add, string bold)[]
                {
                    ("toolStripButton_Add_Time_Click", "btn_time_bold_Click"),
                    ("toolStripButton_Add_Dial_Click", "btn_Clockpanel_bold_Click"),
                    ("toolStripButton_Add_Timer_Click", "btn_countdown_bold_Click"),
                    ("toolStripButton_Add_Lunar_Click", "btn_Luar_Bold_Click"),
                };
                foreach (var kind in bolds)
                {
                    object area = Add(main, kind.add).Tag;
                    FieldInfo font_bold = area.GetType().GetField(area is YBClockPanel ? "text_font_bold" : "font_bold");
                    object before = font_bold.GetValue(area);
                    Click(main, kind.bold);
                    Assert.NotEqual(before, font_bold.GetValue(area));
                }
                main.Dispose();
            });
        }

        // Answers the framework's file dialog with path and starts Fm_VideoListInfo_2's
        // conversion; closes any other modal box.
        private static System.Windows.Forms.Timer AnswerFile(Func<string> path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            HashSet<Form> done = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && done.Add(f)).ToList())
                {
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner != null && owner.GetValue(f) is FileDialog)
                    {
                        FileDialog dialog = (FileDialog)owner.GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path();
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                    else if (f is Fm_VideoListInfo_2)
                    {
                        ((Button)f.Controls.Find("btn_start_convert", true)[0]).PerformClick();
                    }
                    else
                    {
                        f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        // D18, D20: the video list's Open converts a file the card can't play with
        // Fm_VideoListInfo_2 (the encoder writes the converted copy beside it) and puts the copy
        // into the video area; the picture list's Open adds a PNG to the picture area and its list.
        [Fact]
        public void FileListsOpenAVideoThroughConversionAndAPicture()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tD_files_" + Guid.NewGuid().ToString("N"));
            string video = System.IO.Path.Combine(dir, "video", "clip.avi");
            string png = System.IO.Path.Combine(dir, "pic", "dot.png");
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(video));
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(png));
            System.IO.File.WriteAllBytes(video, new byte[4096]);
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                string answer = video;
                using (AnswerFile(() => answer))
                {
                    YBVideo area = (YBVideo)Add(main, "toolStripButton_Add_Video_Click").Tag;
                    Click(main, "toolStpBtn_video_open_Click");
                    string converted = Assert.Single(area.video_unit).file;
                    Assert.Equal(converted, Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(video), "clip_Convert_*.mp4")));

                    answer = png;
                    YBPicture picture = (YBPicture)Add(main, "toolStripButton_Add_Picture_Click").Tag;
                    Click(main, "toolStpBtn_pic_open_Click");
                    Assert.Equal(png, Assert.Single(picture.pic_unit).file);
                    Assert.Equal("dot.png", Assert.Single(Field<ListBox>(main, "listBox_pic").Items.Cast<string>()));
                }
                main.Dispose();
            });
        }

        // The csGuids of the area controls on the design canvas.
        private static string[] CanvasAreas(FmMain_v2 main)
        {
            return Field<Control>(main, "g_YB_Current_DesignForm").Controls.Cast<Control>()
                .Select(c => c.GetType().GetProperty("YB_CsGuid")?.GetValue(c) as string)
                .Where(g => g != null).OrderBy(g => g).ToArray();
        }

        // E1, D28: selecting a program shows its own areas on the design canvas; Zoom in and
        // Zoom out scale the canvas by the screen's zoom and back.
        [Fact]
        public void SelectingAProgramShowsItsAreasAndZoomScalesTheCanvas()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                string time = ((YBTimePanel)Add(main, "toolStripButton_Add_Time_Click").Tag).csGuid;
                string picture = ((YBPicture)Add(main, "toolStripButton_Add_Picture_Click").Tag).csGuid;
                tree.SelectedNode = screen.Nodes[0];
                Click(main, "toolStripButton_Add_Program__Click");
                string countdown = ((YBCountDownPanel)Add(main, "toolStripButton_Add_Timer_Click", 1).Tag).csGuid;

                tree.SelectedNode = screen.Nodes[0];
                Assert.Equal(new[] { time, picture }.OrderBy(g => g), CanvasAreas(main));
                tree.SelectedNode = screen.Nodes[1];
                Assert.Equal(new[] { countdown }, CanvasAreas(main));

                YBScreen model = (YBScreen)screen.Tag;
                Control canvas = Field<Control>(main, "g_YB_Current_DesignForm");
                Size size = canvas.Size;
                Click(main, "toolStripBtn_zoomin_Click");
                Assert.True(model.soft_zoom_times > 1);
                Assert.Equal(new Size((int)(model.soft_width * model.soft_zoom_times), (int)(model.soft_height * model.soft_zoom_times)), canvas.Size);
                Click(main, "toolStripBtn_zoomout_Click");
                Assert.Equal(size, canvas.Size);
                main.Dispose();
            });
        }

        // A scene's right-click menu (the scene added by the hidden Scenes button's handler): each
        // Add … Zone item puts its area under the scene in the tree and the scene's model; the areas
        // stay on the canvas after Program-2 is shown and one of them is selected.
        [Fact]
        public void SceneMenuAddsEachAreaToTheSceneAndTheCanvasKeepsThem()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = screen.Nodes[0];
                Click(main, "toolStripButton_Add_Program__Click");
                // Picture, Video, Dial, Datetime, Timer, Text and Marquee Zone
                TreeNode scene = SceneWithAreas(main, 4, 5, 7, 8, 9, 10, 11);
                object[] areas = ((YBScene)scene.Tag).panels;
                Assert.Equal(7, areas.Length);
                Assert.Equal(areas, scene.Nodes.Cast<TreeNode>().Select(n => n.Tag));
                tree.SelectedNode = screen.Nodes[1];
                tree.SelectedNode = scene.Nodes[0];
                Assert.Equal(areas.Select(a => (string)a.GetType().GetField("csGuid").GetValue(a)).OrderBy(g => g), CanvasAreas(main));
                Close(main);
            });
        }

        // Program-1 gets a scene (the hidden Scenes handler) and, from the scene's right-click
        // menu, the areas of the given items; returns the scene's node.
        private static TreeNode SceneWithAreas(FmMain_v2 main, params int[] items)
        {
            TreeView tree = ProgramHost.FindTree(main);
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            Click(main, "FmMain_Add_Scene_Click");
            TreeNode scene = tree.SelectedNode;
            foreach (int item in items)
            {
                tree.SelectedNode = scene;
                typeof(FmMain_v2).GetMethod("YB_FmMain_TreeView_Set_Scene_Right_Menu", Any).Invoke(main, null);
                tree.ContextMenuStrip.Items[item].PerformClick();
            }
            return scene;
        }

        // Closes the main window once the scenes' preview pictures are refreshed (200 ms after a
        // scene changes).
        private static void Close(FmMain_v2 main)
        {
            DateTime refreshed = DateTime.Now.AddMilliseconds(500);
            ProgramHost.WaitFor(() => DateTime.Now > refreshed);
            main.Dispose();
        }

        // File › Save, then the project read back by a new main window; returns its Program-1.
        private static TreeNode SaveAndReopen(ref FmMain_v2 main)
        {
            Click(main, "saveToolStripMenuItem_Click");
            Close(main);
            SysProc.InitProc();
            main = new FmMain_v2();
            main.Show();
            Application.DoEvents();
            return ProgramHost.FindTree(main).Nodes[0].Nodes[0].Nodes[0];
        }

        // The areas' nodes of each scene of a program.
        private static int[] SceneAreas(TreeNode program)
        {
            return program.Nodes.Cast<TreeNode>().Where(n => n.Tag is YBScene).Select(n => n.Nodes.Count).ToArray();
        }

        // Zoom in, out and Original with a scene selected: the scene's picture and text areas on
        // the canvas take their model's place and size times the zoom.
        [Fact]
        public void ZoomScalesTheScenesAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode scene = SceneWithAreas(main, 4, 10);
                double zoom = 0;
                foreach (string button in new[] { "toolStripBtn_zoomin_Click", "toolStripBtn_zoomout_Click", "toolStripBtn_zoomin_Click", "toolStripButton_zoom_original_Click" })
                {
                    ProgramHost.FindTree(main).SelectedNode = scene;
                    Click(main, button);
                    Assert.NotEqual(zoom, zoom = ((YBScreen)scene.Parent.Parent.Tag).soft_zoom_times);
                    foreach (object area in ((YBScene)scene.Tag).panels)
                    {
                        int[] xywh = new[] { "x", "y", "w", "h" }.Select(f => Convert.ToInt32(Convert.ToInt32(area.GetType().GetField(f).GetValue(area)) * zoom)).ToArray();
                        Control control = Field<Control>(main, "g_YB_Current_DesignForm").Controls.Cast<Control>()
                            .Single(c => c.GetType().GetProperty("YB_CsGuid")?.GetValue(c) as string == (string)area.GetType().GetField("csGuid").GetValue(area));
                        Assert.Equal(new Rectangle(xywh[0], xywh[1], xywh[2], xywh[3]), control.Bounds);
                    }
                }
                Close(main);
            });
        }

        // A scene's right-click Copy, then Paste on it: the pasted scene has its picture and text
        // areas in the tree and keeps them through Save and a new read of the project.
        [Fact]
        public void PastedSceneKeepsItsAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode scene = SceneWithAreas(main, 4, 10);
                ProgramHost.FindTree(main).SelectedNode = scene;
                Click(main, "FmMain_Copy_Scene_Click");
                Click(main, "FmMain_Paster_Scene_Click");
                TreeNode copy = ProgramHost.FindTree(main).SelectedNode;
                Assert.Equal(((YBScene)copy.Tag).panels, copy.Nodes.Cast<TreeNode>().Select(n => n.Tag));
                Assert.Equal(new[] { 2, 2 }, SceneAreas(SaveAndReopen(ref main)));
                Close(main);
            });
        }

        // Deleting a scene's text area takes it out of the scene's model too, so it stays deleted
        // through Save and a new read of the project.
        [Fact]
        public void DeletedSceneTextAreaStaysDeleted()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode scene = SceneWithAreas(main, 4, 10);
                ProgramHost.FindTree(main).SelectedNode = scene.Nodes[1];
                Click(main, "FmMain_Delete_FontPanel_Click");
                Assert.Single(((YBProgram.YBProgram)scene.Parent.Tag).scenes[0].panels);
                Assert.Equal(new[] { 1 }, SceneAreas(SaveAndReopen(ref main)));
                Close(main);
            });
        }

        // Edit › Copy and Paste on a program holding a scene: the pasted program has the scene with
        // its areas in the tree, and keeps them through Save and a new read of the project.
        [Fact]
        public void PastedProgramKeepsItsScenesAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode program = SceneWithAreas(main, 4, 10).Parent;
                ProgramHost.FindTree(main).SelectedNode = program;
                Click(main, "copyToolStripMenuItem_Click");
                Click(main, "pasteToolStripMenuItem_Click");
                Assert.Equal(new[] { 2 }, SceneAreas(program.Parent.Nodes[1]));
                Assert.Equal(new[] { 2 }, SceneAreas(SaveAndReopen(ref main).Parent.Nodes[1]));
                Close(main);
            });
        }

        // Edit › Copy on a scene, then Edit › Paste on its program, adds a second scene; Edit › Copy
        // on the scene's picture area, then the program's Paste, adds the picture to the program;
        // Edit › Copy on the scene's text area, then Edit › Paste on the scene, adds a text area to it.
        [Fact]
        public void EditCopyTakesASceneAndASceneArea()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode scene = SceneWithAreas(main, 4, 10);
                TreeNode program = scene.Parent;
                tree.SelectedNode = scene;
                Click(main, "copyToolStripMenuItem_Click");
                tree.SelectedNode = program;
                Assert.Empty(ProgramHost.Run(() => Click(main, "pasteToolStripMenuItem_Click"), null));
                Assert.Equal(new[] { 2, 2 }, SceneAreas(program));
                tree.SelectedNode = scene.Nodes[0];
                Click(main, "copyToolStripMenuItem_Click");
                tree.SelectedNode = program;
                Click(main, "FmMain_Paster_Picture_Click");
                Assert.IsType<YBPicture>(Assert.Single(program.Nodes.Cast<TreeNode>(), n => !(n.Tag is YBScene)).Tag);
                tree.SelectedNode = scene.Nodes[1];
                Click(main, "copyToolStripMenuItem_Click");
                tree.SelectedNode = scene;
                Assert.Empty(ProgramHost.Run(() => Click(main, "pasteToolStripMenuItem_Click"), null));
                Assert.Equal(2, scene.Nodes.Cast<TreeNode>().Count(n => n.Tag is YBFontPanel));
                Assert.Equal(3, ((YBProgram.YBProgram)program.Tag).scenes[0].panels.Length);
                Close(main);
            });
        }

        // A right-click on the program while its area is selected selects the program and gives
        // the tree the program's menu.
        [Fact]
        public void RightClickSelectsTheNodeUnderTheMouse()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode program = Add(main, "toolStripButton_Add_Picture_Click").Parent;
                Rectangle bounds = program.Bounds;
                typeof(FmMain_v2).GetMethod("g_YB_Program_TreeView_MouseDown", Any).Invoke(main, new object[] { tree, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + bounds.Height / 2, 0) });
                Assert.Same(program, tree.SelectedNode);
                Assert.Contains(tree.ContextMenuStrip.Items.Cast<ToolStripItem>(), i => i.Text == "Share Program");
                Close(main);
            });
        }

        // Edit › Copy, then Edit › Paste, on a temperature area adds a second temperature area.
        [Fact]
        public void EditCopyAndPasteTakeASensorArea()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode program = Add(main, "toolStpBtn_Temperature_Click").Parent;
                Click(main, "copyToolStripMenuItem_Click");
                Assert.Empty(ProgramHost.Run(() => Click(main, "pasteToolStripMenuItem_Click"), null));
                Assert.Equal(2, program.Nodes.Cast<TreeNode>().Count(n => n.Tag is YBSensorPanel));
                Close(main);
            });
        }

        // Edit › Cut on a picture area holding a text unit (its text file is deleted with it), then
        // Edit › Paste on another picture area: the cut area is pasted back.
        [Fact]
        public void CutAreaWithATextUnitPastesBack()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                TreeNode target = Add(main, "toolStripButton_Add_Picture_Click");
                Add(main, "toolStripButton_Add_Picture_Click");
                Click(main, "toolStpBtn_pic_txs_Click");
                Click(main, "cutToolStripMenuItem_Click");
                Assert.Single(program.Nodes);
                tree.SelectedNode = target;
                Click(main, "pasteToolStripMenuItem_Click");
                Assert.Equal(2, program.Nodes.Count);
                Assert.Equal(2, ((ValneFen.YBProgram.YBProgram)program.Tag).panels.Length);
                main.Dispose();
            });
        }

        // J1, J2: View's Program/Resource/Property Area items hide their pane and show it again;
        // Language › German translates the menus through the catalog and saves the choice in the
        // config file.
        [Fact]
        public void ViewMenuTogglesThePanesAndGermanTranslatesTheMenus()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                var panes = new (string item, string pane)[]
                {
                    ("programAreaToolStripMenuItem_Click", "MainPanel_Left"),
                    ("resourceAreaToolStripMenuItem_Click", "panel_resource"),
                    ("propteryAreaToolStripMenuItem_Click", "MainPanel_right"),
                };
                foreach (var view in panes)
                {
                    Control pane = Field<Control>(main, view.pane);
                    Click(main, view.item);
                    Assert.False(pane.Visible);
                    Click(main, view.item);
                    Assert.True(pane.Visible);
                }

                typeof(FmMain_v2).GetMethod("CheckItem_language_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { Field<ToolStripMenuItem>(main, "germanToolStripMenuItem"), EventArgs.Empty });
                Assert.Equal("Verlassen", Field<ToolStripMenuItem>(main, "quitToolStripMenuItem").Text);
                Assert.Equal("Kopieren", Field<ToolStripMenuItem>(main, "copyToolStripMenuItem").Text);
                Assert.True(Field<ToolStripMenuItem>(main, "germanToolStripMenuItem").Checked);
                Assert.Contains(">German<", System.IO.File.ReadAllText(GobalData.gdata_yb_appsoft_config_setting_xml_path));
                main.Dispose();
            });
        }

        // Edit › Add Program with a screen selected: the item is offered and adds a program under it.
        [Fact]
        public void EditAddProgramOnAScreenAddsAProgram()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = screen;
                Assert.True(Field<ToolStripMenuItem>(main, "addProgramToolStripMenuItem").Enabled);
                Click(main, "addProgramToolStripMenuItem_Click");
                Assert.Equal(2, screen.Nodes.Count);
                main.Dispose();
            });
        }

        // Tree search: after a search for one keyword, the first search for a new keyword moves to
        // its node without a message.
        [Fact]
        public void SearchForANewKeywordMovesToItsNode()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeView tree = ProgramHost.FindTree(main);
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                TreeNode time = Add(main, "toolStripButton_Add_Time_Click");
                TextBox key = Field<TextBox>(main, "txtBox_node_key");
                tree.SelectedNode = tree.Nodes[0];
                key.Text = program.Text;
                Assert.Empty(ProgramHost.Run(() => Click(main, "toolStripBtn_node_search_Click"), null));
                Assert.Same(program, tree.SelectedNode);
                key.Text = time.Text;
                Assert.Empty(ProgramHost.Run(() => Click(main, "toolStripBtn_node_search_Click"), null));
                Assert.Same(time, tree.SelectedNode);
                main.Dispose();
            });
        }

        // A Light area added as a program's 8th area (at 112,112, past the Light tab's default
        // range) joins the program, its width within the screen.
        [Fact]
        public void LightAreaPlacedPastX100JoinsTheProgram()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                TreeNode program = ProgramHost.FindTree(main).Nodes[0].Nodes[0].Nodes[0];
                for (int i = 0; i < 7; i++)
                {
                    Add(main, "toolStripButton_Add_Time_Click");
                }
                Add(main, "toolStpBtn_Light_Click");
                YBSensorPanel light = Assert.IsType<YBSensorPanel>(program.Nodes[7].Tag);
                Assert.Contains(light, ((ValneFen.YBProgram.YBProgram)program.Tag).panels);
                Assert.Equal(112, light.x);
                Assert.InRange(light.w, 1, ((YBScreen)program.Parent.Tag).soft_width - light.x);
                main.Dispose();
            });
        }

        // View › Program Area hidden, then File › Save: the next start shows the pane hidden.
        [Fact]
        public void HiddenPaneStaysHiddenAfterARestart()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                Click(main, "programAreaToolStripMenuItem_Click");
                Click(main, "saveToolStripMenuItem_Click");
                main.Dispose();

                SysProc.InitProc();
                FmMain_v2 again = new FmMain_v2();
                again.Show();
                Application.DoEvents();
                Assert.False(Field<ToolStripMenuItem>(again, "programAreaToolStripMenuItem").Checked);
                Assert.False(Field<Control>(again, "MainPanel_Left").Visible);
                again.Dispose();
            });
        }
    }
}
