using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // The screen and controller settings jobs, each from the handler its menu item or button calls,
    // through the password gate (admin password), on the default project whose screen is pointed at
    // the card on 127.0.0.1.
    [Collection("FmMain_v2")]
    public class ScreenSettingsTests
    {
        private static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // A step of Drive: the dialogs it acts on and what it does.
        private static Tuple<Func<Form, bool>, Action<Form>> On<T>(Action<T> act) where T : Form
        {
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f));
        }

        // The password gate, answered with the admin password.
        private static readonly Tuple<Func<Form, bool>, Action<Form>> Admin = On<Fm_Password>(p =>
        {
            Get<TextBox>(p, "txtbox_Password").Text = GobalData.USER_PASSWORD_ADMIN;
            Get<Button>(p, "btn_OK").PerformClick();
        });

        // A message box answered with OK.
        private static readonly Tuple<Func<Form, bool>, Action<Form>> Ok = Tuple.Create<Func<Form, bool>, Action<Form>>(
            f => f.GetType().Name == "MessageBoxForm",
            f => f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick());

        // Acts on the dialogs in the order of steps, each once it shows (an act may open the dialogs of
        // the next steps: it runs after the tick, as Mono fires no tick while one runs); any other
        // modal box is closed and its text added to messages.
        private static System.Windows.Forms.Timer Drive(List<string> messages, params Tuple<Func<Form, bool>, Action<Form>>[] steps)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            HashSet<Form> acted = new HashSet<Form>();
            int next = 0;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || f is FmMain_v2 || acted.Contains(f))
                    {
                        continue;
                    }
                    if (next < steps.Length && steps[next].Item1(f))
                    {
                        acted.Add(f);
                        Action<Form> act = steps[next++].Item2;
                        f.BeginInvoke(new Action(() => act(f)));
                    }
                    else if (f.Modal)
                    {
                        messages.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        // Setup › Display Screen: behind the gate, Fm_ScreenParams adds a group (with its first
        // screen) and a second screen to it, then deletes that screen once confirmed; the project
        // file and the main tree rebuilt from it hold the new group with one new screen.
        [Fact]
        public void ScreenManagementAddsAndDeletesScreensInTheProjectFile()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                int added = 0;
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    Call(d, "btn_AddScreen_Click");
                    Call(d, "btn_ModiScreen_Click");
                    added = list.Nodes[1].Nodes.Count;
                    list.SelectedNode = list.Nodes[1].Nodes[1];
                    Call(d, "btn_DeleteScreen_Click");
                    d.Close();
                }), Ok))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.Equal(2, added);
                string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
                string xml = File.ReadAllText(Path.Combine(project, "soft_program.xml"));
                Assert.Contains("Group-2", xml);
                Assert.Contains("Screen-2", xml);
                Assert.DoesNotContain("Screen-3", xml);
                Assert.Equal(2, tree.Nodes.Count);
                TreeNode added_screen = Assert.Single(tree.Nodes[1].Nodes.Cast<TreeNode>());
                Assert.Equal("Screen-2", added_screen.Text);
                // The design canvas reads the new screen's background colour as "0x" and hex ARGB.
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), Convert.ToInt32(((YBScreen)added_screen.Tag).soft_backcolor.Substring(2), 16));
                Assert.Empty(messages);
                main.Dispose();
            });
        }

        // A screen added after a screen in the middle was deleted takes the next free number, not
        // the name of a screen that is still there.
        [Fact]
        public void AScreenAddedAfterADeleteGetsAFreeName()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                string[] names = null;
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    list.SelectedNode = list.Nodes[0];
                    Call(d, "btn_ModiScreen_Click");
                    Call(d, "btn_ModiScreen_Click");
                    list.SelectedNode = list.Nodes[0].Nodes[1];
                    Call(d, "btn_DeleteScreen_Click");
                    list.SelectedNode = list.Nodes[0];
                    Call(d, "btn_ModiScreen_Click");
                    names = list.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    d.Close();
                }), Ok))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.Equal(new[] { "Screen-1", "Screen-3", "Screen-4" }, names);
                main.Dispose();
            });
        }

        // Fm_ScreenParams "Set parameters" on a card of another size: the worker asks before it
        // overwrites the card's size, then sets the boot parameters and restarts the card, which
        // now reports the screen's size.
        [Fact]
        public void SendScreenParametersSetsTheCardsSize()
        {
            SetCard("controller_type", "344");
            SetCard("screen_width", "128");
            SetCard("screen_height", "64");
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                bool sent = false;
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    list.SelectedNode = list.Nodes[0].Nodes[0];
                    Call(d, "btn_Setup_Parameters_Click");
                    sent = WaitFor(() => CardState("screen_width") == "256" && CardState("screen_height") == "128");
                    d.Close();
                }), Ok))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.True(sent, string.Join("|", messages));
                main.Dispose();
            });
        }

        // Fm_ScreenParams with the shipped controller type that uses receiving cards: the Connection
        // tab's port grids draw, and "Send to receiver card" sends port 1's one-card layout.
        [Fact]
        public void ReceivingCardLayoutDrawsAndIsSent()
        {
            SetCard("controller_type", "345");
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                string status = null;
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    list.SelectedNode = list.Nodes[0].Nodes[0];
                    Get<ComboBox>(d, "cbb_DeviceType").SelectedIndex = 1;
                    Get<TabControl>(d, "tabcon_ScreenParameters").SelectedTab = Field<TabPage>(d, "tabpg_ConnectConfig");
                    Get<NumericUpDown>(d, "numUpDown_Port1_ColCount").Value = 1;
                    Get<NumericUpDown>(d, "numUpDown_Port1_RowCount").Value = 1;
                    d.GetType().GetMethod("btn_Port1_Sort_B_R_Z_Click", Any).Invoke(d, new object[] { Get<Button>(d, "btn_Port1_Sort_T_L_Z"), EventArgs.Empty });
                    foreach (DataGridView grid in new[] { Get<DataGridView>(d, "dataGrid_Port1"), Get<DataGridView>(d, "dataGrid_Port2") })
                    {
                        using (var picture = new System.Drawing.Bitmap(grid.Width, grid.Height))
                        {
                            grid.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                        }
                    }
                    Call(d, "btn_SendConnection_Click");
                    WaitFor(() => Get<Button>(d, "btn_SendConnection").Enabled);
                    status = Field<ToolStripStatusLabel>(d, "toolStripStatusLabel_Status").Text;
                    d.Close();
                }), Ok))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.Equal(GobalData.allcatalog.GetString("Setting the receiving card parameters") + GobalData.allcatalog.GetString(" successed!"), status);
                main.Dispose();
            });
        }

        // Setup › Controller IP configuration and › MAC address configuration, each behind the gate:
        // both log in by the card's UDP broadcast handle (the stand-in sends nothing), set the
        // card's address and MAC, and keep them in the project file.
        [Fact]
        public void ControllerIpAndMacAreSetOnTheCardAndKept()
        {
            SetCard("controller_type", "344");
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                using (Drive(messages, Admin, On<Fm_NetParams>(d =>
                {
                    Get<RadioButton>(d, "radbtn_NetStaticIP").Checked = true;
                    Get<TextBox>(d, "txtbox_StaticIP").Text = "127.0.0.1";
                    Get<TextBox>(d, "txtbox_SubMark").Text = "255.0.0.0";
                    Get<TextBox>(d, "txtbox_GateWay").Text = "127.0.0.254";
                    Call(d, "btn_Setup_Click");
                    WaitFor(() => CardState("gateway") == "127.0.0.254" && ((YBScreen)tree.Nodes[0].Nodes[0].Tag).gateway == "127.0.0.254");
                    d.Close();
                }), Ok))
                {
                    Call(main, "controllerIPConfigurationToolStripMenuItem_Click");
                }
                string[] mac = { "00", "FF", "FE", "12", "34", "56" };
                using (Drive(messages, Admin, On<Fm_NetMAC>(d =>
                {
                    for (int i = 0; i < 6; i++)
                    {
                        Get<TextBox>(d, "txtbox_MAC_Num" + (i + 1)).Text = mac[i];
                    }
                    Call(d, "btn_Setup_Click");
                    WaitFor(() => ((YBScreen)tree.Nodes[0].Nodes[0].Tag).mac == "00-FF-FE-12-34-56");
                    d.Close();
                }), Ok))
                {
                    Call(main, "mACAddressConfigurationToolStripMenuItem_Click");
                }
                Assert.Equal("255.0.0.0", CardState("netmask"));
                Assert.Equal("127.0.0.254", CardState("gateway"));
                Assert.Equal("00:FF:FE:12:34:56", CardState("mac"));
                string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
                string xml = File.ReadAllText(Path.Combine(project, "soft_program.xml"));
                Assert.Contains("127.0.0.254", xml);
                Assert.Contains("00-FF-FE-12-34-56", xml);
                Assert.Empty(messages);
                main.Dispose();
            });
        }

        // Setup › Controller IP configuration of a new screen pointed at the card and nothing else:
        // its server address is the settings' default, which the card takes with the address.
        [Fact]
        public void NewScreensControllerIpConfigurationSucceeds()
        {
            SetCard("controller_type", "344");
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = OpenMainWindow();
                TreeView tree = FindTree(main);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                screen.ip = "127.0.0.1";
                var messages = new List<string>();
                using (Drive(messages, Admin, On<Fm_NetParams>(d =>
                {
                    Get<RadioButton>(d, "radbtn_NetStaticIP").Checked = true;
                    Get<TextBox>(d, "txtbox_StaticIP").Text = "127.0.0.1";
                    Get<TextBox>(d, "txtbox_SubMark").Text = "255.0.0.0";
                    Get<TextBox>(d, "txtbox_GateWay").Text = "127.0.0.253";
                    Call(d, "btn_Setup_Click");
                    WaitFor(() => screen.gateway == "127.0.0.253");
                    d.Close();
                }), Ok))
                {
                    Call(main, "controllerIPConfigurationToolStripMenuItem_Click");
                }
                Assert.Equal("127.0.0.253", screen.gateway);
                Assert.Equal(GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP, CardState("server_ip"));
                main.Dispose();
            });
        }

        // Setup › Server configuration, behind the gate: Start listens on 127.0.0.1 at the port
        // given, Stop closes it.
        [Fact]
        public void LocalServerListensOnLoopbackUntilStopped()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                int port = 9000 + new Random().Next(999);
                bool listened = false, stopped = false;
                var messages = new List<string>();
                using (Drive(messages, Admin, On<Fm_NetServerConfig>(d =>
                {
                    Get<TextBox>(d, "txtbox_ServerIP").Text = "127.0.0.1";
                    Get<NumericUpDown>(d, "num_ServerPort").Value = port;
                    Call(d, "btn_StartServer_Click");
                    listened = Connects(port);
                    Call(d, "btn_StopServer_Click");
                    stopped = !Connects(port);
                    d.Close();
                })))
                {
                    Call(main, "tlSpMItem_NetServerConfig_Click");
                }
                Assert.True(listened, string.Join("|", messages));
                Assert.True(stopped);
                main.Dispose();
            });
        }

        // A release header (.md5) as the program reads it: 48 bytes, then 64-byte fields: binary
        // name, firmware version, app version, controller type, date; the binary beside it.
        private static string WriteRelease(string version, int controller_type)
        {
            string dir = Path.Combine(Path.GetTempPath(), "vf_fw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string bin = "fw_" + Guid.NewGuid().ToString("N") + ".bin";
            File.WriteAllBytes(Path.Combine(dir, bin), new byte[1024]);
            string header = new string(' ', 48);
            foreach (string field in new[] { bin, version, version, controller_type.ToString(), "2026-12-13" })
            {
                header += field.PadRight(64, '\0');
            }
            File.WriteAllText(Path.Combine(dir, "fw.md5"), header);
            return Path.Combine(dir, "fw.md5");
        }

        // Answers the file dialog with a path.
        private static Tuple<Func<Form, bool>, Action<Form>> Pick(string path)
        {
            return Tuple.Create<Func<Form, bool>, Action<Form>>(f => All(f).OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown) && !(f is Fm_Firmware), f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        // Setup › Firmware Maintenance, behind the gate: a release for this controller type turns
        // Update on, one for another type turns it off; Update uploads the release's binary to the
        // card's update folder.
        [Fact]
        public void FirmwareUpdateUploadsAReleaseOfThisTypeAndRefusesAnother()
        {
            SetCard("controller_type", "344");
            SetCard("firmware", "V1.0.0AB1");
            string other = WriteRelease("V1.0.1AB1", 999);
            string mine = WriteRelease("V1.0.2AB1", 344);
            string bin = File.ReadAllText(mine).Substring(48, 64).TrimEnd('\0');
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                bool refused = false, uploaded = false;
                Fm_Firmware dialog = null;
                using (Drive(messages, Admin, On<Fm_Firmware>(d =>
                {
                    dialog = d;
                    Call(d, "btn_OpenRelFile_Click");
                    bool accepted = Get<Button>(d, "btn_Update").Enabled;
                    Call(d, "btn_OpenRelFile_Click");
                    refused = accepted && !Get<Button>(d, "btn_Update").Enabled;
                    Call(d, "btn_OpenRelFile_Click");
                    Call(d, "btn_Update_Click");
                    uploaded = WaitFor(() => File.Exists(Path.Combine(Card, "sd", "onbonbx", "update", bin)));
                    d.Close();
                }), Pick(mine), Pick(other), Pick(mine), Ok))
                {
                    Call(main, "firmwareMaintenanceToolStripMenuItem_Click");
                }
                Assert.NotNull(dialog);
                Assert.True(refused, string.Join("|", messages));
                Assert.True(uploaded, string.Join("|", messages));
                main.Dispose();
            });
        }

        // Setup › Firmware Maintenance › Check, behind the gate: the card's firmware version, as it
        // answers the query, shows in the dialog.
        [Fact]
        public void FirmwareCheckShowsTheCardsVersion()
        {
            SetCard("controller_type", "344");
            SetCard("firmware", "V2.03.04");
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                string version = null;
                using (Drive(messages, Admin, On<Fm_Firmware>(d =>
                {
                    TextBox box = Get<TextBox>(d, "txtbox_Cur_Version");
                    Call(d, "btn_Check_Click");
                    WaitFor(() => box.Text != "");
                    version = box.Text;
                    d.Close();
                })))
                {
                    Call(main, "firmwareMaintenanceToolStripMenuItem_Click");
                }
                Assert.Equal("V2.03.04", version);
                main.Dispose();
            });
        }

        // Setup › MAC address configuration › Read, behind the gate: the card's MAC shows in the six
        // boxes.
        [Fact]
        public void MacReadShowsTheCardsMac()
        {
            SetCard("controller_type", "344");
            SetCard("mac", "00:1A:2B:3C:4D:5E");
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                var messages = new List<string>();
                string mac = null;
                using (Drive(messages, Admin, On<Fm_NetMAC>(d =>
                {
                    Call(d, "btn_Read_Click");
                    // The dialog opens on the screen's stored, time-made address, whose last
                    // byte may itself be 5E, so the whole address is waited for.
                    Func<string> shown = () => string.Join("-", Enumerable.Range(1, 6).Select(i => Get<TextBox>(d, "txtbox_MAC_Num" + i).Text));
                    WaitFor(() => shown() == "00-1A-2B-3C-4D-5E");
                    mac = shown();
                    d.Close();
                })))
                {
                    Call(main, "mACAddressConfigurationToolStripMenuItem_Click");
                }
                Assert.Equal("00-1A-2B-3C-4D-5E", mac);
                main.Dispose();
            });
        }

        // Group › Add screen (the group's right-click menu): the new screen takes the device list's
        // default device, so selecting it in Set Screen Parameters shows its controller type.
        [Fact]
        public void GroupAddScreenGetsTheDefaultDevice()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                tree.SelectedNode = tree.Nodes[0];
                Call(main, "FmMain_Add_Screen_Click");
                var messages = new List<string>();
                string type = null;
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    try
                    {
                        list.SelectedNode = list.Nodes[0].Nodes[1];
                        type = Get<Label>(d, "lbl_ControllerType_Info").Text;
                    }
                    catch (Exception e)
                    {
                        messages.Add(e.Message);
                    }
                    d.Close();
                })))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.Equal("BX-YQ1", type);
                Assert.Empty(messages);
                main.Dispose();
            });
        }

        // Copy Screen / Paste Screen (the screen's right-click menu) on a screen of two programs with
        // areas: Paste Screen is offered and adds a screen holding the same programs and areas; Set
        // Screen Parameters (which saves the project first) lists it and selects it, and the tree
        // rebuilt from the saved files after it holds them again.
        [Fact]
        public void PastedScreenKeepsItsProgramsAndAreas()
        {
            ProgramHost.RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                TreeNode screen = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = screen.Nodes[0];
                Call(main, "toolStripButton_Add_Program__Click");
                foreach (var add in new[] { Tuple.Create(0, "toolStripButton_Add_Time_Click"), Tuple.Create(0, "toolStripButton_Add_Dial_Click"), Tuple.Create(1, "toolStripButton_Add_Timer_Click") })
                {
                    tree.SelectedNode = screen.Nodes[add.Item1];
                    Call(main, add.Item2);
                }
                Func<TreeNode, string> shape = s => string.Join(";", s.Nodes.Cast<TreeNode>().Select(p => p.Text + ":" + string.Join(",", p.Nodes.Cast<TreeNode>().Select(a => a.Text))));
                string programs = shape(screen);
                Func<string, ToolStripItem> item = text =>
                {
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    main.GetType().GetMethod("YB_FmMain_TreeView_Set_Screen_Right_Menu", Any).Invoke(main, null);
                    return tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
                };
                item("Copy Screen").PerformClick();
                ToolStripItem paste = item("Paste Screen");
                Assert.True(paste.Enabled);
                paste.PerformClick();
                Assert.Equal(programs, shape(tree.Nodes[0].Nodes[1]));

                var messages = new List<string>();
                var names = new List<string>();
                using (Drive(messages, Admin, On<Fm_ScreenParams>(d =>
                {
                    TreeView list = Get<TreeView>(d, "treeview_ScreenList");
                    foreach (TreeNode listed in list.Nodes[0].Nodes)
                    {
                        list.SelectedNode = listed;
                        names.Add(Get<TextBox>(d, "txtbox_Name").Text);
                    }
                    d.Close();
                })))
                {
                    Call(main, "deviceToolStripMenuItem_Click");
                }
                Assert.Equal(new[] { "Screen-1", "Screen-2" }, names);
                Assert.Empty(messages);
                Assert.Equal(new[] { programs, programs }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(shape));
                main.Dispose();
            });
        }

        private static bool Connects(int port)
        {
            try
            {
                using (var client = new System.Net.Sockets.TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }
    }
}
