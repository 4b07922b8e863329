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
    // The jobs of the main window (send, add dial/audio, tree menus, Edit menu, Update App, font
    // library), each driven from the handler its menu item or button calls, on the default project
    // whose screen is pointed at the card on 127.0.0.1.
    [Collection("FmMain_v2")]
    public class JobTests
    {
        // OpenOnCard's window with the program node selected.
        private static FmMain_v2 Open(out TreeView tree)
        {
            FmMain_v2 main = OpenOnCard(out tree);
            tree.SelectedNode = tree.SelectedNode.Nodes[0];
            return main;
        }

        // Toolbar Send, twice: after a time area is added, the disk dialog (SD) is answered and the
        // worker builds the package, uploads it over FTP under /sd/onbonbx/ and plays its playlist;
        // the second send, of the unchanged program, leaves program_0 and its files on the card.
        [Fact]
        public void SendProgramPutsThePackageOnTheCardAndPlaysIt()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                Call(main, "FmMain_Add_TimePanel_Click");
                string area = ((YBTimePanel)tree.SelectedNode.Tag).csGuid;
                // The card answers a ping as the screen's controller: model 344, 256×128.
                SetCard("controller_type", "344");
                SetCard("screen_width", "256");
                SetCard("screen_height", "128");
                string program_xml = Path.Combine(Card, "sd", "onbonbx", "programs", "program_0", "program.xml");
                var messages = new List<string>();
                for (int i = 0; i < 2; i++)
                {
                    SetCard("program", "");
                    using (ProgramHost.OnDialog<Fm_PlayDisk>(f => ((Button)f.Controls.Find("btn_Enter", true)[0]).PerformClick(), messages))
                    {
                        Call(main, "toolStrip_Btn_Send_Test_Click");
                        Assert.True(WaitFor(() => CardState("program") == "/lists/playlist_1.xml"), string.Join("|", messages));
                    }
                }
                Assert.Contains(area, File.ReadAllText(program_xml));
                Assert.Equal("/lists/playlist_1.xml", CardState("playlist"));
                main.Dispose();
            });
        }

        // Toolbar Dial on the selected program: a dial node under the program, its control on the
        // design canvas, and the dial in the program's file once the project is saved.
        [Fact]
        public void AddDialAddsAClockPanelThatTheSavedProjectHolds()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode program = tree.SelectedNode;
                Call(main, "FmMain_Add_ClockPanel_Click");
                YBClockPanel dial = Assert.IsType<YBClockPanel>(Assert.Single(program.Nodes.Cast<TreeNode>()).Tag);
                Assert.Contains(AllControls(main).OfType<YBUIDesignControl_v2.YBDesignCtrlClockPanel>(), c => c.YB_CsGuid == dial.csGuid);
                Call(main, "saveToolStripMenuItem_Click");
                Assert.Contains(dial.csGuid, ProjectFiles());
                main.Dispose();
            });
        }

        // Scene menu "Add Audio Zone" on a new scene: an audio node under the scene's program, and
        // the audio among the program's panels, where selecting it and its file list read it.
        [Fact]
        public void AddAudioPutsAnAudioNodeUnderTheScenesProgram()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                Call(main, "FmMain_Add_Scene_Click");
                TreeNode scene = tree.SelectedNode;
                Assert.IsType<YBScene>(scene.Tag);
                Call(main, "FmMain_Add_Audio_Click");
                Assert.Empty(scene.Nodes);
                YBAudio audio = Assert.IsType<YBAudio>(scene.Parent.Nodes[1].Tag);
                Assert.Contains(audio, ((ValneFen.YBProgram.YBProgram)scene.Parent.Tag).panels);
                main.Dispose();
            });
        }

        // Right click on the group: its menu's "Add Screen" adds a screen node and a screen in
        // YBGroup.screens. Right click on that screen: its menu holds lock, copy, paste, and
        // "Delete Screen" removes the node.
        [Fact]
        public void GroupMenuAddsAScreenAndScreenMenuDeletesIt()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode group = tree.Nodes[0];
                tree.SelectedNode = group;
                ToolStripItem add = RightClickMenu(main, tree).Cast<ToolStripItem>().Single(i => i.Text == "添加屏幕");
                add.PerformClick();
                Assert.Equal(2, group.Nodes.Count);
                YBScreen added = Assert.IsType<YBScreen>(group.Nodes[1].Tag);
                Assert.Contains(added, ((YBGroup)group.Tag).screens);

                tree.SelectedNode = group.Nodes[1];
                ToolStripItemCollection menu = RightClickMenu(main, tree);
                Func<string, ToolStripItem> item = text => menu.Cast<ToolStripItem>().Single(i => i.Text == GobalData.allcatalog.GetString(text));
                Assert.NotNull(item("Lock"));
                Assert.NotNull(item("Copy Screen"));
                Assert.NotNull(item("Paste Screen"));
                item("Delete Screen").PerformClick();
                Assert.Single(group.Nodes.Cast<TreeNode>());
                main.Dispose();
            });
        }

        // Edit menu: Select all ticks every group, screen and program (state image 7, saved as
        // checked); Unselect all unticks them (6, saved unchecked); Lock disables the lock button;
        // Cut on a time area takes it out of the tree and the program.
        [Fact]
        public void EditMenuSelectsUnselectsLocksAndCuts()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode program = tree.SelectedNode;
                TreeNode[] nodes = { tree.Nodes[0], tree.Nodes[0].Nodes[0], program };
                Call(main, "unselectAllToolStripMenuItem_Click");
                Assert.All(nodes, n => Assert.Equal(6, n.StateImageIndex));
                Call(main, "saveToolStripMenuItem_Click");
                Assert.Equal(0, ((ValneFen.YBProgram.YBProgram)program.Tag).soft_checked);
                Call(main, "selectAllToolStripMenuItem_Click");
                Assert.All(nodes, n => Assert.Equal(7, n.StateImageIndex));
                Call(main, "saveToolStripMenuItem_Click");
                Assert.Equal(1, ((ValneFen.YBProgram.YBProgram)program.Tag).soft_checked);

                Call(main, "lockToolStripMenuItem_Click");
                Assert.False(Field<ToolStripButton>(main, "toolStripBtn_lock").Enabled);
                Call(main, "unlockToolStripMenuItem_Click");

                tree.SelectedNode = program;
                Call(main, "FmMain_Add_TimePanel_Click");
                YBTimePanel area = (YBTimePanel)tree.SelectedNode.Tag;
                // Under Mono the clipboard hands back the copied stream unrewound, so only the
                // removal half of Cut is read back.
                Call(main, "cutToolStripMenuItem_Click");
                Assert.Empty(program.Nodes);
                Assert.DoesNotContain(area, ((ValneFen.YBProgram.YBProgram)program.Tag).panels ?? new object[0]);
                main.Dispose();
            });
        }

        // Setup › Options › Update App with a .md5 whose header names a firmware binary beside it:
        // after the file dialog and the wait form's Send, the worker uploads it under the card's
        // work disk, in /sd/onbonbx/update/.
        [Fact]
        public void UpdateAppPutsTheFirmwareOnTheCard()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                string dir = Path.Combine(Path.GetTempPath(), "t15_fw_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string binary = "t15_" + Guid.NewGuid().ToString("N") + ".bin";
                File.WriteAllBytes(Path.Combine(dir, binary), new byte[] { 1, 2, 3 });
                // Header: 16 + 32 characters, then 64 each: name, version, eboot version, controller
                // type, date. The card runs V1.00.07, the package is V2.00.07 (same sub version).
                string md5 = Path.Combine(dir, "app.md5");
                File.WriteAllText(md5, new string('\0', 48) + string.Concat(new[] { binary, "V2.00.07", "V1", "344", "2026-12-13" }.Select(f => f.PadRight(64, '\0'))));
                SetCard("firmware", "V1.00.07");
                SetCard("controller_type", "344");
                SetCard("work_path_at", "sd");
                // Mono's file dialog: the .md5 path typed in the file name box, then Open.
                using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    t.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        {
                            t.Stop();
                            AllControls(f).First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = md5;
                            AllControls(f).OfType<Button>().First(b => b.Text == "Open").PerformClick();
                        }
                    };
                    t.Start();
                    Call(main, "updateAppToolStripMenuItem_Click");
                }
                // The wait form opens beside the main window; its Send starts the worker.
                FmWaitForm wait = Application.OpenForms.OfType<FmWaitForm>().Single();
                ((Button)wait.Controls.Find("btn_send", true)[0]).PerformClick();
                Assert.True(WaitFor(() => File.Exists(Path.Combine(Card, "sd", "onbonbx", "update", binary))));
                // The wait form's Close stops the worker and gives the main window back.
                ((Button)wait.Controls.Find("btn_Close", true)[0]).PerformClick();
                Assert.True(main.Enabled);
                main.Dispose();
            });
        }

        // Font library manager, Send: the queued screen's font folder goes through the send thread
        // (YBCommGroupSend_FontLib) to the card, where the font lands under fonts/.
        [Fact]
        public void FontLibrarySendInstallsTheFontOnTheCard()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                string src = Path.Combine(Path.GetTempPath(), "t15_fonts_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(src);
                string font = "t15_" + Guid.NewGuid().ToString("N") + ".ttf";
                File.WriteAllBytes(Path.Combine(src, font), new byte[] { 0, 1, 0, 0 });
                SetCard("controller_type", "344");

                // As FontLibManager.toolStripButton_Send_Click fills the queue for one screen.
                YBScreen screen = new YBScreen { device_type = 344 };
                YBPackSendInfo send = new YBPackSendInfo();
                send.screensendinfo = new YBScreenSendInfo { yb_screen = screen };
                send.IpAddr = "127.0.0.1";
                send.Tcpport = screen.tcp_port;
                send.Ftpport = screen.ftp_port;
                send.Username = screen.user;
                send.Password = screen.pwd;
                send.SrcPath = src;
                send.DescPath = "/fonts/";
                send.YBComm = new YBLedPubComm();
                YBCommGroupSend_FontLib queue = new YBCommGroupSend_FontLib();
                queue.AddSendData(send);
                queue.Start();
                try
                {
                    Assert.True(WaitFor(() => File.Exists(Path.Combine(Card, "fonts", font))));
                }
                finally
                {
                    queue.Stop();
                    main.Dispose();
                }
            });
        }

        // Screen › Turn Off: once the worker is done, the status bar shows its result, not the
        // "Turning off" text queued before it.
        [Fact]
        public void TurnOffLeavesItsResultInTheStatusBar()
        {
            OnMain((main, tree) =>
            {
                SetCard("screen_on", "1");
                Call(main, "turnOffToolStripMenuItem_Click");
                ToolStripMenuItem item = Field<ToolStripMenuItem>(main, "turnOffToolStripMenuItem");
                Assert.True(WaitFor(() => CardState("screen_on") == "0" && item.Enabled));
                Assert.Contains("Turn Off the screen success!", Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo").Text);
            });
        }

        // Setup › Display parameter configuration, run on the UI thread: once the messages queued
        // meanwhile are handled, the status bar still shows its login result.
        [Fact]
        public void DisplayParameterConfigurationEndsOnItsLoginResult()
        {
            OnMain((main, tree) =>
            {
                Run(() => Call(main, "displayParameterConfigurationToolStripMenuItem_Click"), null, On<Fm_Password>(p =>
                {
                    Field<TextBox>(p, "txtbox_Password").Text = GobalData.USER_PASSWORD_ADMIN;
                    Click(p, "btn_OK");
                }));
                for (int i = 0; i < 50; i++)
                {
                    Application.DoEvents();
                }
                Assert.Equal(GobalData.allcatalog.GetString("Login controller") + GobalData.allcatalog.GetString(" successed!"), Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo").Text);
            });
        }

        // Edit › Copy and Paste on a program with a time area: the pasted program carries a copy of
        // the area in the tree, in its model and in the saved project.
        [Fact]
        public void PastedProgramCarriesItsAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = Open(out tree);
                TreeNode program = tree.SelectedNode;
                Call(main, "FmMain_Add_TimePanel_Click");
                YBTimePanel area = (YBTimePanel)tree.SelectedNode.Tag;
                tree.SelectedNode = program;
                Call(main, "copyToolStripMenuItem_Click");
                Call(main, "pasteToolStripMenuItem_Click");
                TreeNode pasted = program.Parent.Nodes[1];
                YBTimePanel copy = Assert.IsType<YBTimePanel>(Assert.Single(pasted.Nodes.Cast<TreeNode>()).Tag);
                Assert.NotEqual(area.csGuid, copy.csGuid);
                Assert.Same(copy, Assert.Single(((ValneFen.YBProgram.YBProgram)pasted.Tag).panels));
                Call(main, "saveToolStripMenuItem_Click");
                Assert.Contains(copy.csGuid, ProjectFiles());
                main.Dispose();
            });
        }

        // A right click on the selected node, as FmMain_v2 handles it: the menu it installs for the node.
        private static ToolStripItemCollection RightClickMenu(FmMain_v2 main, TreeView tree)
        {
            var bounds = tree.SelectedNode.Bounds;
            main.GetType().GetMethod("g_YB_Program_TreeView_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { tree, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + bounds.Height / 2, 0) });
            return tree.ContextMenuStrip.Items;
        }

        // The project's saved files (soft_program.xml and the program files), as one text.
        private static string ProjectFiles()
        {
            string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
            return string.Concat(Directory.GetFiles(project, "*.xml", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }
    }
}
