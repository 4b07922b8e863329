using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // The File/project jobs (new, open, save, save as, "Create…" package, import/export of the
    // project and of the screen parameters, the toolbar "New" play file), each from the handler its
    // menu item or button calls. File > Quit is not run: it ends the process (Process.Kill).
    [Collection("FmMain_v2")]
    public class ProjectFileTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static string Unique(string name)
        {
            return Path.Combine(Path.GetTempPath(), "tB_" + name + "_" + Guid.NewGuid().ToString("N"));
        }

        // Answers the next file or folder dialog with path (Mono shows them as CommonDialog's form)
        // and every message box with its first button (Yes / OK), keeping the boxes' text (Mono's
        // message box draws it, so it is read from its field). A file dialog is answered a few
        // ticks late: Mono's thumbnail thread for the images of the shown folder deadlocks the
        // dialog's close while it runs, so it is stopped first.
        private static System.Windows.Forms.Timer Answer(string path, List<string> messages)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            HashSet<Form> done = new HashSet<Form>();
            Dictionary<Form, int> ticks = new Dictionary<Form, int>();
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !done.Contains(f)).ToList())
                {
                    FieldInfo owner_field = f.GetType().GetField("owner", Private);
                    object owner = owner_field == null ? null : owner_field.GetValue(f);
                    if (owner is FolderBrowserDialog)
                    {
                        done.Add(f);
                        ((FolderBrowserDialog)owner).SelectedPath = path;
                        f.DialogResult = DialogResult.OK;
                    }
                    else if (owner is FileDialog)
                    {
                        object view = typeof(FileDialog).GetField("mwfFileView", Private).GetValue(owner);
                        object thumbs = view.GetType().GetField("thumbCreator", Private).GetValue(view);
                        if (thumbs != null)
                        {
                            thumbs.GetType().GetField("stopped", Private).SetValue(thumbs, true);
                        }
                        ticks[f] = ticks.ContainsKey(f) ? ticks[f] + 1 : 1;
                        if (ticks[f] > 3)
                        {
                            done.Add(f);
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(owner)).Text = path;
                            Button ok = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(owner);
                            f.BeginInvoke(new MethodInvoker(ok.PerformClick));
                        }
                    }
                    else if (!(f is FmMain_v2))
                    {
                        done.Add(f);
                        FieldInfo text = f.GetType().GetField("msgbox_text", Private);
                        messages.Add(text != null ? (string)text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        Button first = f.Controls.OfType<Button>().OrderBy(b => b.Left).FirstOrDefault();
                        if (first != null)
                        {
                            f.BeginInvoke(new MethodInvoker(first.PerformClick));
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static FmMain_v2 Open(out TreeView tree)
        {
            FmMain_v2 main = ProgramHost.OpenMainWindow();
            tree = ProgramHost.FindTree(main);
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            return main;
        }

        // Opens the main window on a fresh project and adds a time area to Program-1; act gets the
        // window, its tree and the area's csGuid.
        private static void WithTimeArea(Action<FmMain_v2, TreeView, string> act)
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode program = tree.SelectedNode;
                Call(main, "FmMain_Add_TimePanel_Click");
                act(main, tree, ((YBTimePanel)program.Nodes[0].Tag).csGuid);
            });
        }

        // Opens the main window on a fresh project and builds, from the menus, Program-1 with a
        // picture area showing a PNG, a time area, a scene with a text area and (from the scene's
        // menu) an audio area with two audio files, and an empty Program-2 beside it; the project
        // is saved. act gets the window, its tree and the picture file.
        private static void WithSceneProject(Action<FmMain_v2, TreeView, string> act)
        {
            string media = Unique("media");
            Directory.CreateDirectory(media);
            string png = Path.Combine(media, "dot.png");
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8))
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            File.WriteAllBytes(Path.Combine(media, "one.mp3"), new byte[64]);
            File.WriteAllBytes(Path.Combine(media, "two.mp3"), new byte[64]);
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode program = tree.SelectedNode;
                var messages = new List<string>();
                Call(main, "toolStripButton_Add_Picture_Click");
                using (Answer(png, messages))
                {
                    Call(main, "toolStpBtn_pic_open_Click");
                }
                tree.SelectedNode = program;
                Call(main, "FmMain_Add_TimePanel_Click");
                tree.SelectedNode = program;
                Call(main, "FmMain_Add_Scene_Click");
                TreeNode scene = tree.SelectedNode;
                Call(main, "FmMain_Add_FontPanel_Click");
                // The text area is in the scene's model and on top of the program's areas on the
                // canvas.
                Assert.Same(scene.Nodes[0].Tag, Assert.Single(Assert.Single(((ValneFen.YBProgram.YBProgram)program.Tag).scenes).panels));
                Assert.IsType<YBUIDesignControl_v2.YBDesignCtrlFontPanel>(Field<Control>(main, "g_YB_Current_DesignForm").Controls.OfType<YBUIDesignControl_v2.YBDesignCtrlPanel>().First());
                tree.SelectedNode = scene;
                Call(main, "FmMain_Add_Audio_Click");
                using (Answer("\"" + Path.Combine(media, "one.mp3") + "\" \"" + Path.Combine(media, "two.mp3") + "\"", messages))
                {
                    Call(main, "toolStripBtn_attri_open_Click");
                }
                Assert.True(main.Enabled, string.Join("|", messages));
                tree.SelectedNode = program.Parent;
                Call(main, "toolStripButton_Add_Program__Click");
                Call(main, "saveToolStripMenuItem_Click");
                act(main, tree, png);
            });
        }

        // A restart: the main window opened again as the program starts, on the saved project.
        private static FmMain_v2 Restart(out TreeView tree)
        {
            ProgramHost.StartUpToLogin(null);
            SysProc.InitProc();
            FmMain_v2 main = new FmMain_v2();
            bool shown = false;
            main.Shown += (s, e) => shown = true;
            main.Show();
            WaitFor(() => shown);
            tree = ProgramHost.FindTree(main);
            return main;
        }

        // The text of every XML file of a project folder (soft_program.xml and programlist/*.xml).
        private static string Xml(string folder)
        {
            return string.Concat(Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        private static string ProjectPath()
        {
            return Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
        }

        // Save writes the added area into soft_program.xml; Save As copies the project into a new
        // folder of the project directory; File > Open of that copy in a fresh window brings the
        // area back into the tree.
        [Fact]
        public void SavedAreaComesBackWhenTheSavedAsProjectIsOpenedInAFreshWindow()
        {
            WithTimeArea((main, tree, area) =>
            {
                Call(main, "toolStripButton_Save_Click");
                Assert.Contains(area, Xml(ProjectPath()));

                string copy = Path.Combine(Application.StartupPath, "project", "tB" + Guid.NewGuid().ToString("N"));

                var messages = new List<string>();
                using (Answer(copy, messages))
                {
                    Call(main, "programFileSaveAsToolStripMenuItem_Click");
                }
                Assert.True(Directory.Exists(copy), string.Join("|", messages));
                Assert.Contains(area, Xml(copy));
                main.Dispose();

                main = Open(out tree);
                using (Answer(Path.Combine(copy, "soft_program.xml"), messages))
                {
                    Call(main, "openProgramFileToolStripMenuItem_Click");
                }
                tree = ProgramHost.FindTree(main);
                Assert.True(tree != null, string.Join("|", messages));
                Assert.Equal(area, ((YBTimePanel)tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Tag).csGuid);
                main.Dispose();
                Directory.Delete(copy, true);
            });
        }

        // File > Open refuses a project file that does not sit in a folder of the project
        // directory: it says so and reloads the current project, the area included.
        [Fact]
        public void OpenRefusesAProjectOutsideTheProjectDirectoryAndKeepsTheCurrentOne()
        {
            WithTimeArea((main, tree, area) =>
            {
                Call(main, "saveToolStripMenuItem_Click");
                string outside = Unique("outside");
                Directory.CreateDirectory(outside);
                File.Copy(Path.Combine(ProjectPath(), "soft_program.xml"), Path.Combine(outside, "soft_program.xml"));
                var messages = new List<string>();
                using (Answer(Path.Combine(outside, "soft_program.xml"), messages))
                {
                    Call(main, "toolStripButton_Open_Click");
                }
                Assert.Contains(messages, m => m.Contains(Path.Combine(Application.StartupPath, "project")));
                Assert.Equal(area, ((YBTimePanel)tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Tag).csGuid);
                main.Dispose();
            });
        }

        // File > New Program file, answered Yes: the project is saved with its area, the tree holds
        // only a new empty group and the new project's folder (prj_<n+1>) is made.
        [Fact]
        public void NewProjectSavesTheOldOneAndStartsAnEmptyGroup()
        {
            WithTimeArea((main, tree, area) =>
            {
                string old_project = ProjectPath();
                string new_project = Path.Combine(Application.StartupPath, "project", "prj_" + (Directory.GetDirectories(Path.Combine(Application.StartupPath, "project"), "prj_*").Length + 1));
                var messages = new List<string>();
                using (Answer(null, messages))
                {
                    Call(main, "newToolStripMenuItem_Click");
                }
                Assert.Contains(area, Xml(old_project));
                TreeNode group = Assert.Single(tree.Nodes.Cast<TreeNode>());
                Assert.IsType<YBGroup>(group.Tag);
                Assert.Empty(group.Nodes);
                Assert.True(Directory.Exists(Path.Combine(new_project, "programlist")), string.Join("|", messages));
                main.Dispose();
                Directory.Delete(new_project, true);
            });
        }

        // File > Create… of the saved scene project: the package's playlist names each program's
        // program.xml; the program with the picture has its program.xml (with the picture and
        // time areas) and the picture in its pics folder, and the md5 list has the picture's line.
        [Fact]
        public void CreateWritesThePlayPackageOfTheSavedProject()
        {
            WithSceneProject((main, tree, png) =>
            {
                string package = Unique("pkg");
                var messages = new List<string>();
                using (Answer(package, messages))
                {
                    Call(main, "createToolStripMenuItem_Click");
                }
                string programs = Path.Combine(package, "onbonbx", "programs");
                string playlist = Path.Combine(package, "onbonbx", "lists", "playlist_1.xml");
                Assert.True(File.Exists(playlist), string.Join("|", messages));
                string picture = Assert.Single(Directory.GetFiles(programs, "dot.png", SearchOption.AllDirectories));
                string program = Path.GetDirectoryName(Path.GetDirectoryName(picture));
                Assert.Contains("/programs/" + Path.GetFileName(program) + "/program.xml", File.ReadAllText(playlist));
                string program_xml = File.ReadAllText(Path.Combine(program, "program.xml"));
                Assert.Contains("/programs/" + Path.GetFileName(program) + "/pics/dot.png", program_xml);
                Assert.Contains("<timepanel", program_xml);
                string md5;
                using (var hash = System.Security.Cryptography.MD5.Create())
                {
                    md5 = BitConverter.ToString(hash.ComputeHash(File.ReadAllBytes(png))).Replace("-", "");
                }
                Assert.Contains(File.ReadAllLines(Path.Combine(programs, "md5checklist.txt")),
                    l => l.Equals(md5 + ",/programs/" + Path.GetFileName(program) + "/pics/dot.png", StringComparison.OrdinalIgnoreCase));
                main.Dispose();
            });
        }

        // File > Create… of a picture area showing two pictures of one name from two folders: both
        // go into the program's pics folder, and its program.xml names each one.
        [Fact]
        public void CreateKeepsTwoPicturesOfOneNameFromTwoFolders()
        {
            string[] pngs = new string[2];
            for (int i = 0; i < 2; i++)
            {
                string media = Unique("media");
                Directory.CreateDirectory(media);
                pngs[i] = Path.Combine(media, "dot.png");
                using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8 + i, 8))
                {
                    bitmap.Save(pngs[i], System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                var messages = new List<string>();
                Call(main, "toolStripButton_Add_Picture_Click");
                foreach (string png in pngs)
                {
                    using (Answer(png, messages))
                    {
                        Call(main, "toolStpBtn_pic_open_Click");
                    }
                }
                Call(main, "saveToolStripMenuItem_Click");
                string package = Unique("pkg");
                using (Answer(package, messages))
                {
                    Call(main, "createToolStripMenuItem_Click");
                }
                string program = Path.Combine(package, "onbonbx", "programs", "program_0");
                string program_xml = File.ReadAllText(Path.Combine(program, "program.xml"));
                foreach (string png in pngs)
                {
                    string copy = Assert.Single(Directory.GetFiles(Path.Combine(program, "pics")), f => File.ReadAllBytes(f).SequenceEqual(File.ReadAllBytes(png)));
                    Assert.Contains("/pics/" + Path.GetFileName(copy), program_xml);
                }
                main.Dispose();
            });
        }

        // File > Create… of a saved program whose video area has no files yet: the package still
        // gets the program's program.xml and playlist.
        [Fact]
        public void CreateWritesTheProgramOfAVideoAreaWithoutFiles()
        {
            WithTimeArea((main, tree, area) =>
            {
                Call(main, "toolStripButton_Add_Video_Click");
                Call(main, "saveToolStripMenuItem_Click");
                string package = Unique("pkg");
                var messages = new List<string>();
                using (Answer(package, messages))
                {
                    Call(main, "createToolStripMenuItem_Click");
                }
                Assert.True(File.Exists(Path.Combine(package, "onbonbx", "lists", "playlist_1.xml")), string.Join("|", messages));
                Assert.Contains("<video", File.ReadAllText(Path.Combine(package, "onbonbx", "programs", "program_0", "program.xml")));
                main.Dispose();
            });
        }

        // File > Create… of a saved program with a temperature area: the package gets the
        // program's program.xml with the sensor area.
        [Fact]
        public void CreateWritesTheProgramOfATemperatureArea()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                Call(main, "toolStpBtn_Temperature_Click");
                Call(main, "saveToolStripMenuItem_Click");
                string package = Unique("pkg");
                var messages = new List<string>();
                using (Answer(package, messages))
                {
                    Call(main, "createToolStripMenuItem_Click");
                }
                string program_xml = Path.Combine(package, "onbonbx", "programs", "program_0", "program.xml");
                Assert.True(File.Exists(program_xml), string.Join("|", messages));
                Assert.Contains("<sensorpanel", File.ReadAllText(program_xml));
                main.Dispose();
            });
        }

        // The saved scene project comes back after a restart: both programs, Program-1's picture
        // (its PNG), time and audio areas (both files) and its scene with the text area, in the
        // tree and in the program's model.
        [Fact]
        public void ProjectWithASceneComesBackAfterARestart()
        {
            string picture = null, time = null, scene = null, text = null;
            WithSceneProject((main, tree, png) =>
            {
                picture = png;
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                time = ((YBTimePanel)program.Nodes[1].Tag).csGuid;
                scene = ((YBScene)program.Nodes[2].Tag).csGuid;
                text = ((YBFontPanel)program.Nodes[2].Nodes[0].Tag).csGuid;
                main.Dispose();
            });
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Restart(out tree);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                Assert.Equal(2, screen.Nodes.Count);
                TreeNode program = screen.Nodes[0];
                ValneFen.YBProgram.YBProgram model = (ValneFen.YBProgram.YBProgram)program.Tag;
                Assert.Equal(picture, Assert.Single(((YBPicture)program.Nodes[0].Tag).pic_unit).file);
                Assert.Equal(time, ((YBTimePanel)program.Nodes[1].Tag).csGuid);
                YBScene held = Assert.Single(model.scenes);
                Assert.Same(held, program.Nodes[2].Tag);
                Assert.Equal(scene, held.csGuid);
                Assert.Equal(text, ((YBFontPanel)Assert.Single(held.panels)).csGuid);
                Assert.Same(held.panels[0], Assert.Single(program.Nodes[2].Nodes.Cast<TreeNode>()).Tag);
                YBAudio audio = (YBAudio)program.Nodes[3].Tag;
                Assert.Equal(new[] { "one.mp3", "two.mp3" }, audio.audio_unit.Select(u => Path.GetFileName(u.file)));
                Assert.Equal(new object[] { program.Nodes[0].Tag, program.Nodes[1].Tag, audio }, model.panels);
                main.Dispose();
            });
        }

        // Screen menu "Delete Checked Programs" on the scene project, with a time area added to
        // Program-2 and both programs checked: both go from the tree and from the saved project.
        [Fact]
        public void DeleteCheckedProgramsRemovesProgramsWithAreasAndScenes()
        {
            WithSceneProject((main, tree, png) =>
            {
                TreeNode screen = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = screen.Nodes[1];
                Call(main, "FmMain_Add_TimePanel_Click");
                string[] programs = screen.Nodes.Cast<TreeNode>().Select(n => ((ValneFen.YBProgram.YBProgram)n.Tag).csGuid).ToArray();
                foreach (TreeNode program in screen.Nodes)
                {
                    program.StateImageIndex = (int)TreeView_StateImageIndex_Constant.Selected;
                }
                tree.SelectedNode = screen;
                Call(main, "FmMain_Delete_Checked_Program_Click");
                Assert.Empty(screen.Nodes);
                Call(main, "saveToolStripMenuItem_Click");
                Assert.DoesNotContain(programs[0], Xml(ProjectPath()));
                Assert.DoesNotContain(programs[1], Xml(ProjectPath()));
                main.Dispose();
            });
        }

        // File > Export project file writes the project (with its area) into the chosen folder on
        // the worker; File > Import project file of that folder, in a fresh window, copies it into
        // the project directory under the folder's name and shows it in the tree.
        [Fact]
        public void ExportedProjectImportsBackIntoAFreshWindow()
        {
            WithTimeArea((main, tree, area) =>
            {
                string export = Unique("export");
                var messages = new List<string>();
                using (Answer(export, messages))
                {
                    Call(main, "exportToolStripMenuItem_Click");
                    Assert.True(WaitFor(() => Directory.Exists(export) && Xml(export).Contains(area)), string.Join("|", messages));
                }
                main.Dispose();

                main = Open(out tree);
                using (Answer(export, messages))
                {
                    Call(main, "importToolStripMenuItem_Click");
                    Assert.True(WaitFor(() => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count > 0 && tree.Nodes[0].Nodes[0].Nodes.Count > 0
                        && tree.Nodes[0].Nodes[0].Nodes[0].Nodes.Count > 0), string.Join("|", messages));
                }
                Assert.Equal(area, ((YBTimePanel)tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Tag).csGuid);
                string imported = Path.Combine(Application.StartupPath, "project", Path.GetFileName(export));
                Assert.Contains(area, Xml(imported));
                main.Dispose();
                Directory.Delete(imported, true);
            });
        }

        // Selects Program-1's picture area of a reopened scene project and gives its control on the
        // canvas, whose BackgroundImage is the picture it draws.
        private static Control SelectPicture(FmMain_v2 main, TreeView tree)
        {
            TreeNode picture = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            tree.SelectedNode = picture;
            return (Control)main.GetType().GetMethod("YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid", Any)
                .Invoke(main, new object[] { ((YBPicture)picture.Tag).csGuid });
        }

        private static string[] Audios(string project)
        {
            return Directory.GetFiles(Path.Combine(project, "resource", "audios")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        // The toolbar's Save As of the scene project (its picture and audio files picked in the file
        // dialog, paths with '/' only) copies the picture and both audio files into the copy's
        // resource folders; File > Open of the copy in a fresh window draws its picture area.
        [Fact]
        public void SavedAsSceneProjectKeepsItsFilesAndDrawsItsPicture()
        {
            WithSceneProject((main, tree, png) =>
            {
                string copy = Path.Combine(Application.StartupPath, "project", "tB" + Guid.NewGuid().ToString("N"));
                var messages = new List<string>();
                using (Answer(copy, messages))
                {
                    Call(main, "toolStripButton_SaveAs_Click");
                }
                Assert.True(File.Exists(Path.Combine(copy, "resource", "pics", "dot.png")), string.Join("|", messages));
                Assert.Equal(new[] { "one.mp3", "two.mp3" }, Audios(copy));
                main.Dispose();

                main = Open(out tree);
                using (Answer(Path.Combine(copy, "soft_program.xml"), messages))
                {
                    Call(main, "openProgramFileToolStripMenuItem_Click");
                }
                Assert.NotNull(SelectPicture(main, ProgramHost.FindTree(main)).BackgroundImage);
                main.Dispose();
                Directory.Delete(copy, true);
            });
        }

        // File > Export project file of the scene project copies its picture and both audio files
        // into the export; File > Import project file of it in a fresh window draws its picture area.
        [Fact]
        public void ExportedSceneProjectImportsWithItsFilesAndDrawsItsPicture()
        {
            WithSceneProject((main, tree, png) =>
            {
                string export = Unique("export");
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo");
                var messages = new List<string>();
                using (Answer(export, messages))
                {
                    Call(main, "exportToolStripMenuItem_Click");
                    WaitFor(() => status.Text.StartsWith("Export Project "));
                }
                Assert.True(status.Text == "Export Project Success!", status.Text + string.Join("|", messages));
                Assert.True(File.Exists(Path.Combine(export, "resource", "pics", "dot.png")));
                Assert.Equal(new[] { "one.mp3", "two.mp3" }, Audios(export));
                main.Dispose();

                main = Open(out tree);
                using (Answer(export, messages))
                {
                    Call(main, "importToolStripMenuItem_Click");
                    Assert.True(WaitFor(() => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count > 0 && tree.Nodes[0].Nodes[0].Nodes.Count > 0
                        && tree.Nodes[0].Nodes[0].Nodes[0].Nodes.Count > 0), string.Join("|", messages));
                }
                Assert.NotNull(SelectPicture(main, tree).BackgroundImage);
                main.Dispose();
                Directory.Delete(Path.Combine(Application.StartupPath, "project", Path.GetFileName(export)), true);
            });
        }

        // Toolbar Send of the scene project, its screen pointed at the card: the program goes on the
        // card with both audio files picked in the file dialog and their md5 lines.
        [Fact]
        public void SendPutsTheAudioFilesOnTheCard()
        {
            SetCard("controller_type", "344");
            WithSceneProject((main, tree, png) =>
            {
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                screen.ip = screen.ftp_ip = screen.server_ip = "127.0.0.1";
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo");
                var messages = new List<string>();
                using (OnDialog<Fm_PlayDisk>(f => ((Button)f.Controls.Find("btn_Enter", true)[0]).PerformClick(), messages))
                {
                    Call(main, "toolStrip_Btn_Send_Test_Click");
                    WaitFor(() => status.Text == "File sent successfully!" || status.Text.EndsWith("failed!"));
                }
                Assert.True(status.Text == "File sent successfully!", status.Text + string.Join("|", messages));
                string list = Directory.GetFiles(Card, "md5checklist.txt", SearchOption.AllDirectories).Single(f => File.ReadAllText(f).Contains("/audios/"));
                string program = Path.GetDirectoryName(list);
                Assert.True(File.Exists(Path.Combine(program, "program.xml")));
                using (var hash = System.Security.Cryptography.MD5.Create())
                {
                    foreach (string name in new[] { "one.mp3", "two.mp3" })
                    {
                        string md5 = BitConverter.ToString(hash.ComputeHash(File.ReadAllBytes(Path.Combine(program, "audios", name)))).Replace("-", "");
                        Assert.Contains(File.ReadAllLines(list), l => l.StartsWith(md5 + ",", StringComparison.OrdinalIgnoreCase) && l.EndsWith("/audios/" + name));
                    }
                }
                main.Dispose();
            });
        }

        // With the Property Area shown (View > Property Area off and on, the window moved to show
        // it whole), selecting the scene project's audio area lists its two files in the Property
        // Area's file list, and the file picked there is seen highlighted on the screen, not the
        // panel above the list: under Mono that panel keeps the height it had while it filled the
        // area.
        [Fact]
        public void AudioAreaShowsItsFilesInThePropertyAreasList()
        {
            WithSceneProject((main, tree, png) =>
            {
                Call(main, "propteryAreaToolStripMenuItem_Click");
                Call(main, "propteryAreaToolStripMenuItem_Click");
                main.Left = Screen.PrimaryScreen.Bounds.Width - main.Width;
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0].Nodes[3];
                ListBox list = Field<ListBox>(main, "g_YB_FileList_ListBox_Audio");
                Assert.Equal(new[] { "one.mp3", "two.mp3" }, list.Items.Cast<object>().Select(i => Path.GetFileName(i.ToString())));
                list.SelectedIndex = 0;
                System.Drawing.Rectangle item = list.GetItemRectangle(0);
                System.Drawing.Color panel = Field<Control>(main, "panel_attri_middle").BackColor;
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(1, 1))
                using (System.Drawing.Graphics screen = System.Drawing.Graphics.FromImage(shot))
                {
                    Assert.True(WaitFor(() =>
                    {
                        screen.CopyFromScreen(list.PointToScreen(new System.Drawing.Point(item.Right - 2, item.Top + item.Height / 2)), System.Drawing.Point.Empty, shot.Size);
                        System.Drawing.Color seen = shot.GetPixel(0, 0);
                        return Math.Abs(seen.R - panel.R) + Math.Abs(seen.G - panel.G) + Math.Abs(seen.B - panel.B) > 24;
                    }), shot.GetPixel(0, 0).ToString());
                }
                main.Dispose();
            });
        }

        // Selecting the scene project's picture and audio areas again (their files picked in the
        // file dialog, paths with '/' only) lists the files' names, not their paths, in the
        // Property Area's list and the picture tab's list.
        [Fact]
        public void FileListsShowTheFilesNames()
        {
            WithSceneProject((main, tree, png) =>
            {
                TreeNode program = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNode = program.Nodes[0];
                Assert.Equal(new object[] { "dot.png" }, Field<ListBox>(main, "g_YB_FileList_ListBox_Picture").Items.Cast<object>());
                Assert.Equal(new object[] { "dot.png" }, Field<ListBox>(main, "listBox_pic").Items.Cast<object>());
                tree.SelectedNode = program.Nodes[3];
                Assert.Equal(new object[] { "one.mp3", "two.mp3" }, Field<ListBox>(main, "g_YB_FileList_ListBox_Audio").Items.Cast<object>());
                main.Dispose();
            });
        }

        // File > Export screen parameter writes the saved screens (no programs) into the chosen
        // folder; File > Import screen parameter of it replaces the project: the same screen
        // comes back, its program and area gone (the tree gives it a new empty program).
        [Fact]
        public void ScreenParametersExportAndImportBackTheScreenWithoutItsPrograms()
        {
            WithTimeArea((main, tree, area) =>
            {
                string screen = ((YBScreen)tree.Nodes[0].Nodes[0].Tag).csGuid;
                string old_program = ((ValneFen.YBProgram.YBProgram)tree.Nodes[0].Nodes[0].Nodes[0].Tag).csGuid;
                Call(main, "saveToolStripMenuItem_Click");
                string export = Unique("params");
                var messages = new List<string>();
                using (Answer(export, messages))
                {
                    Call(main, "exportingScreenParameterToolStripMenuItem_Click");
                    Assert.True(WaitFor(() => File.Exists(Path.Combine(export, "soft_program.xml"))), string.Join("|", messages));
                }
                Assert.Contains(screen, File.ReadAllText(Path.Combine(export, "soft_program.xml")));

                using (Answer(export, messages))
                {
                    Call(main, "importingScreenParameterToolStripMenuItem_Click");
                    Assert.True(WaitFor(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1 && tree.Nodes[0].Nodes[0].Nodes.Count == 1
                        && ((ValneFen.YBProgram.YBProgram)tree.Nodes[0].Nodes[0].Nodes[0].Tag).csGuid != old_program), string.Join("|", messages));
                }
                Assert.Equal(screen, ((YBScreen)tree.Nodes[0].Nodes[0].Tag).csGuid);
                Assert.Empty(tree.Nodes[0].Nodes[0].Nodes[0].Nodes);
                main.Dispose();
            });
        }

        // Toolbar "New" on a program node, confirmed: the screen's programs are deleted and one new
        // empty program takes their place.
        [Fact]
        public void RecreatePlayFileLeavesOneNewEmptyProgram()
        {
            WithTimeArea((main, tree, area) =>
            {
                TreeNode screen = tree.Nodes[0].Nodes[0];
                string old_program = ((ValneFen.YBProgram.YBProgram)screen.Nodes[0].Tag).csGuid;
                var messages = new List<string>();
                tree.SelectedNode = screen.Nodes[0];
                using (Answer(null, messages))
                {
                    Call(main, "toolStripButton_Create_Click");
                }
                TreeNode program = Assert.Single(screen.Nodes.Cast<TreeNode>());
                Assert.NotEqual(old_program, Assert.IsType<ValneFen.YBProgram.YBProgram>(program.Tag).csGuid);
                Assert.Empty(program.Nodes);
                main.Dispose();
            });
        }
    }
}
