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
    // The jobs that rest on what the card answers back: the receiving cards' scan and display mode
    // (FPGA frames through the controller), Update App's version check, timed brightness, a first
    // Send on a fresh card, and the picture list's Text unit; each from the handler its menu item or
    // button calls, on the default project whose screen is pointed at the card on 127.0.0.1.
    [Collection("FmMain_v2")]
    public class CardJobTests
    {
        // Drops card settings, so that the card answers as a fresh one or only this test sets them.
        private static void Forget(params string[] keys)
        {
            foreach (string key in keys)
            {
                File.Delete(Path.Combine(Card, ".state", key));
            }
        }

        // The memory of the FPGA card at an address (its area of RAM or flash), as the card keeps it.
        private static byte[] Fpga(string key)
        {
            string path = Path.Combine(Card, ".state", "fpga", key);
            return File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
        }

        // WaitFor for the jobs that wait on the card for a minute or more.
        private static bool WaitLong(Func<bool> done)
        {
            for (int i = 0; i < 12 && !WaitFor(done); i++)
            {
            }
            return done();
        }

        // Setup › Display Screen, behind the gate: Fm_ScreenParams' manual scan (1/8) reads the
        // controller's port status, writes the scan tables to port 1's receiving cards (the scan
        // table's line 9 lit by scan row 1) and reports success.
        [Fact]
        public void ManualScanWritesTheScanTablesToTheReceivingCards()
        {
            Forget("fpga/0ffe.ram4", "fpga/f000.ram0");
            OnMain((main, tree) =>
            {
                string status = null;
                List<string> messages = Run(() => Call(main, "deviceToolStripMenuItem_Click"), null,
                    On<Fm_Password>(p =>
                    {
                        Field<TextBox>(p, "txtbox_Password").Text = GobalData.USER_PASSWORD_ADMIN;
                        Click(p, "btn_OK");
                    }),
                    On<Fm_ScreenParams>(d =>
                    {
                        TreeView list = Field<TreeView>(d, "treeview_ScreenList");
                        list.SelectedNode = list.Nodes[0].Nodes[0];
                        Field<RadioButton>(d, "radbtn_ScanEight").Checked = true;
                        Field<ListBox>(d, "lstbox_ScanList").SelectedIndex = 0;
                        Call(d, "btn_ManualScan_Click");
                        WaitFor(() => Field<Button>(d, "btn_ManualScan").Enabled);
                        status = Field<ToolStripStatusLabel>(d, "toolStripStatusLabel_Status").Text;
                        d.Close();
                    }));
                Assert.True(status.EndsWith("successed!"), status + string.Join("|", messages));
                byte[] scan_table = Fpga("0ffe.ram4");
                Assert.Equal(512, scan_table.Length);
                Assert.Equal(1, scan_table[2 * 9]);
            });
        }

        // The toolbar's display mode split button: text, video and recommend mode each switch the
        // receiving cards (their display parameters at 0x60 carry the mode), tick the mode on the
        // toolbar and keep it in the screen's scan file.
        [Fact]
        public void DisplayModesReachTheReceivingCards()
        {
            OnMain((main, tree) =>
            {
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                foreach (var mode in new[] { ("toolStpMenuItem_TextMode_Click", 2, TRxc_DisplayMode.Display_Text),
                    ("toolStpMenuItem_VedioMode_Click", 0, TRxc_DisplayMode.Display_Video),
                    ("toolStpMenuItem_Recommend_Click", 1, TRxc_DisplayMode.Display_Recommended) })
                {
                    Forget("fpga/0ffe.ram0");
                    Call(main, mode.Item1);
                    Assert.True(WaitFor(() => screen.sendthread != null && !screen.sendthread.IsAlive && screen.ybtx.DPARA.Display_Mode == mode.Item3),
                        Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo").Text);
                    Assert.Equal(mode.Item2, Fpga("0ffe.ram0")[0x60]);
                    Assert.True(Field<ToolStripMenuItem>(main, mode.Item1.Replace("_Click", "")).Checked);
                    Assert.Equal(mode.Item3, TxcXmlTools.Get_Tx_Info(screen.receivecard_path, screen.scan_path).DPARA.Display_Mode);
                }
            });
        }

        // Setup › Firmware Maintenance › Receiving card maintenance › Check, behind the gate, on the
        // shipped controller with receiving cards: the card behind port 1 is listed with the name
        // its type has in the shipped receiving-card list.
        [Fact]
        public void ReceivingCardCheckListsTheCardWithItsType()
        {
            SetCard("controller_type", "345");
            RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                ((YBScreen)tree.SelectedNode.Tag).device_type = 345;
                string[] cards = null;
                List<string> messages = Run(() => Call(main, "firmwareMaintenanceToolStripMenuItem_Click"), null,
                    On<Fm_Password>(p =>
                    {
                        Field<TextBox>(p, "txtbox_Password").Text = GobalData.USER_PASSWORD_ADMIN;
                        Click(p, "btn_OK");
                    }),
                    On<Fm_Firmware>(d =>
                    {
                        ListBox list = Field<ListBox>(d, "lstbox_Cur_RCList");
                        Call(d, "Btn_Check_RCList_Click");
                        WaitFor(() => list.Items.Count > 0);
                        cards = list.Items.Cast<string>().ToArray();
                        d.Close();
                    }));
                main.Dispose();
                Assert.True(cards != null, string.Join("|", messages));
                Assert.Contains(":  RC-0;  ", Assert.Single(cards));
            });
        }

        // Setup › Options › Update App: a release of the card's sub version is uploaded, the card
        // installs it as it restarts, and after the program's minute of waiting the version the card
        // reports is the release's: the status bar says the update succeeded.
        [Fact]
        public void UpdateAppInstallsTheReleaseAndReportsSuccess()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vf_app_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string binary = "app_" + Guid.NewGuid().ToString("N") + ".bin";
            File.WriteAllBytes(Path.Combine(dir, binary), new byte[] { 1, 2, 3 });
            string md5 = Path.Combine(dir, "app.md5");
            File.WriteAllText(md5, new string('\0', 48) + string.Concat(new[] { binary, "V3.00.07", "V3", "344", "2026-12-13" }.Select(f => f.PadRight(64, '\0'))));
            SetCard("firmware", "V1.00.07");
            SetCard("work_path_at", "sd");
            OnMain((main, tree) =>
            {
                ToolStripStatusLabel status = Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo");
                Run(() => Call(main, "updateAppToolStripMenuItem_Click"), md5);
                FmWaitForm wait = Application.OpenForms.OfType<FmWaitForm>().Single();
                Click(wait, "btn_send");
                WaitLong(() => status.Text.Contains("successed!") || status.Text.Contains("failed!"));
                wait.Dispose();
                Assert.Contains("Controller process update successed!", status.Text);
                Assert.Equal("V3.00.07", CardState("firmware"));
            });
        }

        // Toolbar Brightness in timing mode: one time point at the current half hour (level 7), one
        // at the next (level 3); the card takes the current half hour's level.
        [Fact]
        public void TimedBrightnessAppliesTheCurrentHalfHoursLevel()
        {
            OnMain((main, tree) =>
            {
                Forget("brightness");
                SetCard("clock_offset", "0");
                DateTime now = DateTime.Now;
                DateTime half = now.Date.AddMinutes(now.Hour * 60 + now.Minute / 30 * 30);
                Run(() => Call(main, "toolStripButton_Adjust_Brightness_Click"), null, On<Fm_BrightnessSingle>(f =>
                {
                    Field<RadioButton>(f, "radioButton_timing").Checked = true;
                    Field<NumericUpDown>(f, "num_light_manual").Value = 1;
                    DateTime[] times = { half, half.AddMinutes(30) };
                    int[] levels = { 7, 3 };
                    for (int i = 0; i < 2; i++)
                    {
                        Field<CheckBox[]>(f, "chkBox_time")[i].Checked = true;
                        Field<DateTimePicker[]>(f, "dateTimePicker_time")[i].Value = times[i];
                        Field<NumericUpDown[]>(f, "num_light")[i].Value = levels[i];
                    }
                    Click(f, "btn_Setup");
                }));
                Assert.True(WaitFor(() => CardState("brightness") != null), "no brightness");
                Assert.Equal("7", CardState("brightness"));
            });
        }

        // Toolbar Send on a fresh card (none of its settings written): the card answers as the
        // shipped controller, so the program goes on the card and plays.
        [Fact]
        public void FirstSendOnAFreshCardPlaysTheProgram()
        {
            Forget("controller_type", "screen_width", "screen_height", "firmware", "program");
            RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                tree.SelectedNode = tree.SelectedNode.Nodes[0];
                Call(main, "FmMain_Add_TimePanel_Click");
                var messages = new List<string>();
                using (OnDialog<Fm_PlayDisk>(f => ((Button)f.Controls.Find("btn_Enter", true)[0]).PerformClick(), messages))
                {
                    Call(main, "toolStrip_Btn_Send_Test_Click");
                    Assert.True(WaitFor(() => CardState("program") == "/lists/playlist_1.xml"),
                        string.Join("|", messages) + Field<ToolStripStatusLabel>(main, "StatusLabel_StatusInfo").Text);
                }
                main.Dispose();
            });
        }

        // Group › Group send program to Screen-1 (127.0.0.1) and Screen-2 (127.0.0.2), both the
        // same card (Screen-2 set to the card's model and size, as the screen settings would): each
        // screen's row in the group status window ends in Success.
        [Fact]
        public void GroupSendProgramReachesTheCardAtBothScreens()
        {
            OnMain((main, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                Call(main, "FmMain_Add_Screen_Click");
                YBScreen first = (YBScreen)tree.Nodes[0].Nodes[0].Tag, second = (YBScreen)tree.Nodes[0].Nodes[1].Tag;
                second.device_type = first.device_type;
                second.soft_width = first.soft_width;
                second.soft_height = first.soft_height;
                second.ip = second.ftp_ip = second.server_ip = "127.0.0.2";
                main.GetType().GetMethod("FmMain_Save_Group_Node_Info", Any, null, Type.EmptyTypes, null).Invoke(main, null);
                object[] results = null;
                Run(() => Call(main, "sendTheGroupScreenProgramToolStripMenuItem_Click"), null, On<Fm_Screen>(f =>
                {
                    foreach (TreeNode node in Field<TreeView>(f, "treeView_group_screen").Nodes[0].Nodes)
                    {
                        node.StateImageIndex = 2;
                    }
                    Click(f, "btn_Enter");
                }), On<Fm_GroupStatus>(f =>
                {
                    var rows = Field<XPTable.Models.Table>(f, "table1").TableModel.Rows.Cast<XPTable.Models.Row>();
                    WaitLong(() => rows.All(r => r.Cells[5].Tag != null));
                    results = rows.Select(r => r.Cells[2].Text + ":" + r.Cells[5].Tag).ToArray();
                }));
                Assert.Equal(new[] { "127.0.0.1:True", "127.0.0.2:True" }, results);
            });
        }

        // The picture list's Text button: the text editor leaves the unit's text file (a blank page),
        // and the area on the canvas shows its picture.
        [Fact]
        public void PictureListTextUnitLeavesItsFile()
        {
            RunOnSta(() =>
            {
                FmMain_v2 main = OpenMainWindow();
                TreeView tree = FindTree(main);
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                Call(main, "toolStripButton_Add_Picture_Click");
                YBPicture picture = (YBPicture)tree.SelectedNode.Tag;
                Call(main, "toolStpBtn_pic_txs_Click");
                string file = Assert.Single(picture.pic_unit).file;
                Assert.True(File.Exists(file), file);
                Control area = (Control)main.GetType().GetMethod("YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid", Any)
                    .Invoke(main, new object[] { picture.csGuid });
                Assert.NotNull(area.BackgroundImage);
                main.Dispose();
            });
        }
    }
}
