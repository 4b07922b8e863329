using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // Single-screen and group communication jobs (clock, on/off, schedule, SD/USB play, USB export,
    // bulletin, stop, group status and timing): each starts from the handler its menu item
    // or toolbar button calls, on the default screen set to 127.0.0.1, and is read back from the card.
    [Collection("FmMain_v2")]
    public class CommJobTests
    {
        // OnMain's window and its Screen-1.
        private static void OnScreen(Action<FmMain_v2, YBScreen> act)
        {
            OnMain((main, tree) => act(main, (YBScreen)tree.SelectedNode.Tag));
        }

        // Pumps the UI until the card shows the result (the comm jobs run on worker threads).
        private static bool Pump(Func<bool> done, int seconds = 20)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        // Pump, then on a time-out the main window's status line tells where the job stopped.
        private static void WaitFor(Form main, Func<bool> done)
        {
            bool ok = Pump(done);
            object status = main.GetType().GetField("StatusLabel_StatusInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.True(ok, ((ToolStripItem)status).Text);
        }

        private static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // Group menu route: saves the project (so the screen picker reads 127.0.0.1), answers the
        // picker with its ticked screens, then acts on the status dialog T and closes it.
        private static void PickScreensThen<T>(FmMain_v2 main, string handler, Action<T> act) where T : Form
        {
            Call(main, "saveToolStripMenuItem_Click");
            System.Windows.Forms.Timer status = null;
            System.Windows.Forms.Timer picker = null;
            picker = ProgramHost.OnDialog<Fm_Screen>(f =>
            {
                picker.Stop();
                Press(f, "btn_Enter");
                status = ProgramHost.OnDialog<T>(s => { act(s); s.Close(); });
            });
            Call(main, handler);
            picker.Dispose();
            Assert.NotNull(status);
            status.Dispose();
        }

        private static bool OnCard(string name, string content)
        {
            foreach (string f in Directory.GetFiles(Card, name, SearchOption.AllDirectories))
            {
                if (File.ReadAllText(f).Contains(content))
                {
                    return true;
                }
            }
            return false;
        }

        // G8: Correction time sets the card's clock (a day off) to the host's.
        [Fact]
        public void CorrectionTimeSetsTheCardClock()
        {
            OnScreen((main, screen) =>
            {
                SetCard("clock_offset", "86400");
                Call(main, "toolStripButton_SysTime_Correct_Click");
                WaitFor(main, () => Math.Abs(long.Parse(CardState("clock_offset"))) < 60);
            });
        }

        // G9: Turn Off then Turn On switch the card's screen.
        [Fact]
        public void TurnOffAndOnSwitchTheCardScreen()
        {
            OnScreen((main, screen) =>
            {
                SetCard("screen_on", "1");
                Call(main, "turnOffToolStripMenuItem_Click");
                WaitFor(main, () => CardState("screen_on") == "0");
                Call(main, "turnOnToolStripMenuItem_Click");
                WaitFor(main, () => CardState("screen_on") == "1");
            });
        }

        // G11: Playing USB then Playing SD move the card's work path.
        [Fact]
        public void PlayingUsbAndSdSetTheCardWorkPath()
        {
            OnScreen((main, screen) =>
            {
                SetCard("work_path_at", "sd");
                Call(main, "playingUSBToolStripMenuItem_Click");
                WaitFor(main, () => CardState("work_path_at") == "usb1");
                Call(main, "playingSDToolStripMenuItem_Click");
                WaitFor(main, () => CardState("work_path_at") == "sd");
            });
        }

        // G10: Time for switch with window 1 ticked uploads the .sch schedule to the card.
        [Fact]
        public void TimeForSwitchUploadsTheScheduleToTheCard()
        {
            OnScreen((main, screen) =>
            {
                screen.display_enable = screen.display_enable_time_1 = true;
                screen.display_starttime_1 = "08:17:23";
                screen.display_endtime_1 = "21:43:05";
                using (ProgramHost.OnDialog<Fm_DisplaySingle>(f => { Press(f, "btn_light_timing_setup"); f.Close(); }))
                {
                    Call(main, "toolStripButton_ScreenSwitch_Click");
                }
                WaitFor(main, () => OnCard("screen_switch.sch", "sch_start_time=08:17:23"));
                Assert.True(OnCard("screen_switch.sch", "sch_start_time=21:43:05"));
            });
        }

        // USB export to a new folder standing for the USB drive, chosen in Fm_USB; returns the folder.
        private static string SendToUsb(FmMain_v2 main)
        {
            string usb = Path.Combine(Path.GetTempPath(), "tG_usb_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(usb);
            using (ProgramHost.OnDialog<Fm_USB>(f =>
            {
                ComboBox drives = (ComboBox)f.Controls.Find("comboBox_Usb", true)[0];
                drives.SelectedIndex = drives.Items.Add(usb);
                Press(f, "btn_Save");
            }))
            {
                Call(main, "toolStripButton_SendToUSB_Click");
            }
            return usb;
        }

        // G3: USB export writes the package with its play batch to the drive.
        [Fact]
        public void SendToUsbWritesThePackageToTheDrive()
        {
            OnScreen((main, screen) =>
            {
                string usb = SendToUsb(main);
                WaitFor(main, () => Directory.Exists(usb + "onbonbx") && !Directory.Exists(usb + "onbonbx.temp"));
                Assert.True(File.Exists(Path.Combine(usb, "onbonbx", "batchs", "systemInitialize.batch")));
                Directory.Delete(usb, true);
            });
        }

        // G3: a USB export whose package can't be built (its picture is gone from the disk) stops
        // there: it says so, writes nothing to the drive and gives the send buttons back.
        [Fact]
        public void UsbExportOfAPackageThatFailsWritesNothing()
        {
            OnScreen((main, screen) =>
            {
                TreeView tree = FindTree(main);
                TreeNode screen_node = tree.SelectedNode;
                tree.SelectedNode = screen_node.Nodes[0];
                Call(main, "toolStripButton_Add_Picture_Click");
                YBPicture_Unit unit = new YBPicture_Unit();
                unit.file = Path.Combine(Path.GetTempPath(), "tG_gone_" + Guid.NewGuid().ToString("N") + ".png");
                ((YBPicture)tree.SelectedNode.Tag).pic_unit = new[] { unit };
                tree.SelectedNode = screen_node;
                string usb = SendToUsb(main);
                ToolStripItem send_to_usb = Field<ToolStripItem>(main, "toolStripButton_SendToUSB");
                WaitFor(main, () => send_to_usb.Enabled);
                Assert.Equal("Creating program package failed!", Field<ToolStripItem>(main, "StatusLabel_StatusInfo").Text);
                Assert.False(Directory.Exists(usb + "onbonbx"));
                Directory.Delete(usb, true);
            });
        }

        // G5: Stop while the export is still in its temp folder ends it: the package never takes
        // its final name on the drive.
        [Fact]
        public void StopDuringUsbExportEndsIt()
        {
            OnScreen((main, screen) =>
            {
                string usb = SendToUsb(main);
                WaitFor(main, () => Directory.Exists(usb + "onbonbx.temp"));
                Call(main, "toolStripBtn_Stop_Click");
                Assert.False(Pump(() => Directory.Exists(usb + "onbonbx"), 5));
                Directory.Delete(usb, true);
            });
        }

        // G4: a bulletin for Screen-1 goes by FTP to the bulletin folder under the card's onbonbx
        // folder, and the card's bulletins are enabled.
        [Fact]
        public void BulletinIsUploadedAndEnabledOnTheCard()
        {
            OnScreen((main, screen) =>
            {
                string name = "tG" + Guid.NewGuid().ToString("N").Substring(0, 8);
                SetCard("bulletins", "0");
                using (ProgramHost.OnDialog<Fm_AddBulletin>(f =>
                {
                    f.Controls.Find("txtBox_BulletinName", true)[0].Text = name;
                    f.Controls.Find("richTextBox_Context", true)[0].Text = "Notice " + name;
                    Press(f, "btn_Enter");
                }))
                {
                    Call(main, "toolStripButton_Bulletin_Click");
                }
                FmWaitForm wait = Application.OpenForms.OfType<FmWaitForm>().Single();
                Press(wait, "btn_send");
                string bulletin = Path.Combine(Card, "sd", "onbonbx", "bulletin", name + ".bull");
                WaitFor(main, () => CardState("bulletins") == "1" && File.Exists(bulletin) && File.ReadAllText(bulletin).Contains(name));
                wait.Close();
            });
        }

        // H6 and H4: Group turn off reaches the ticked screens through Fm_Screen and Fm_GroupStatus.
        [Fact]
        public void GroupTurnOffSwitchesTheTickedScreensOff()
        {
            OnScreen((main, screen) =>
            {
                SetCard("screen_on", "1");
                bool off = false;
                PickScreensThen<Fm_GroupStatus>(main, "groupTurnOffToolStripMenuItem_Click", s => off = Pump(() => CardState("screen_on") == "0"));
                Assert.True(off);
            });
        }

        // H5: Setup › Timing sends the clock over LEDShowCommDLL from Fm_GroupStatus_Timing.
        [Fact]
        public void TimingCorrectsTheClockOfTheTickedScreens()
        {
            OnScreen((main, screen) =>
            {
                SetCard("clock_offset", "-86400");
                bool corrected = false;
                PickScreensThen<Fm_GroupStatus_Timing>(main, "timingToolStripMenuItem_Click", s =>
                {
                    Call(s, "toolStripButton_Send_Click");
                    corrected = Pump(() => Math.Abs(long.Parse(CardState("clock_offset"))) < 60);
                });
                Assert.True(corrected);
            });
        }
    }
}
