using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // The password, rename, please-wait, brightness, volume, logo, group and about dialogs, each
    // opened by the handler its menu item or button calls on the default project (Screen-1 pointed
    // at the card on 127.0.0.1), answered as a user would, with a mistake the dialog turns away.
    [Collection("FmMain_v2")]
    public class DialogTests
    {
        // Drops a card setting, so that only this test's send can set it again.
        private static void Forget(string key)
        {
            File.Delete(Path.Combine(Card, ".state", key));
        }

        // The group send's status window: left open until the card shows the result.
        private static Tuple<Type, Action<Form>> StatusUntil(Func<bool> done)
        {
            return On<Fm_GroupStatus>(f => WaitFor(done));
        }

        // Setup › Display Screen: a wrong password is refused with a message, the gate stays open and
        // its Cancel opens nothing; the admin password opens the screen settings in advanced mode
        // (1), the guest password in plain mode (0).
        [Fact]
        public void PasswordGateOpensScreenSettingsAtTheLevelOfThePassword()
        {
            OnMain((main, tree) =>
            {
                bool stayed = false;
                int opened = 0;
                List<string> messages = Run(() => Call(main, "deviceToolStripMenuItem_Click"), null, On<Fm_Password>(p =>
                {
                    Field<TextBox>(p, "txtbox_Password").Text = "123";
                    Click(p, "btn_OK");
                    stayed = p.Visible;
                    Click(p, "btn_Cancel");
                }), On<Fm_ScreenParams>(d => opened++));
                Assert.True(stayed);
                Assert.Single(messages);
                Assert.Equal(0, opened);

                foreach (var level in new[] { Tuple.Create(GobalData.USER_PASSWORD_ADMIN, 1), Tuple.Create(GobalData.USER_PASSWORD_GUEST, 0) })
                {
                    int advance = -1;
                    Run(() => Call(main, "deviceToolStripMenuItem_Click"), null, On<Fm_Password>(p =>
                    {
                        Field<TextBox>(p, "txtbox_Password").Text = level.Item1;
                        Click(p, "btn_OK");
                    }), On<Fm_ScreenParams>(d => advance = Field<int>(d, "m_nAdvance")));
                    Assert.Equal(level.Item2, advance);
                }
            });
        }

        // Program › Rename: an empty name is refused with a message and the dialog stays; the name
        // typed next becomes the program's name and its node's text.
        [Fact]
        public void RenameGivesTheProgramTheNewNameAndRefusesAnEmptyOne()
        {
            OnMain((main, tree) =>
            {
                TreeNode node = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNode = node;
                ValneFen.YBProgram.YBProgram program = (ValneFen.YBProgram.YBProgram)node.Tag;
                string old_name = program.soft_name;
                string name_after_empty = null;
                List<string> messages = Run(() => Call(main, "FmMain_Rename_Program_Click"), null, On<FmRename>(f =>
                {
                    Field<TextBox>(f, "txtbox_Name").Text = " ";
                    Click(f, "btn_OK");
                    name_after_empty = f.Visible ? f.YB_Name : null;
                    Field<TextBox>(f, "txtbox_Name").Text = "Morning";
                    Click(f, "btn_OK");
                }));
                Assert.Single(messages);
                Assert.Equal(old_name, name_after_empty);
                Assert.Equal("Morning", program.soft_name);
                Assert.Equal("Morning", node.Text);
            });
        }

        // Audio area › Add audio, then Delete: the file chosen is imported while the please-wait box
        // shows over the disabled main window, which the handler closes and re-enables afterwards.
        [Fact]
        public void AudioImportShowsThePleaseWaitBoxUntilTheFileIsAdded()
        {
            OnMain((main, tree) =>
            {
                // An audio area of the program, where a project file and the scene menu's Add
                // Audio Zone put it.
                TreeNode program_node = tree.Nodes[0].Nodes[0].Nodes[0];
                YBAudio audio = new YBAudio { soft_name = "Audio-1", csGuid = Guid.NewGuid().ToString("N") };
                TreeNode audio_node = new TreeNode(audio.soft_name) { Tag = audio };
                program_node.Nodes.Add(audio_node);
                main.GetType().GetMethod("YB_FmMain_Update_ProgramNode_Tag_Add_Panel", Any, null, new[] { typeof(TreeNode), typeof(object) }, null)
                    .Invoke(main, new object[] { program_node, audio });
                tree.SelectedNode = audio_node;
                string file = Path.Combine(Path.GetTempPath(), "t14a_" + Guid.NewGuid().ToString("N") + ".mp3");
                File.WriteAllBytes(file, new byte[64]);

                bool box_during_import = false;
                ListBox list = Field<ListBox>(main, "g_YB_FileList_ListBox_Audio");
                list.SelectedIndexChanged += (s, e) => box_during_import |= !main.Enabled && Application.OpenForms.OfType<FmProgress>().Any(f => f.Visible);
                Run(() => Call(main, "FmMain_ListBox_Audio_File_Add_Click"), file);

                Assert.True(box_during_import);
                Assert.Empty(Application.OpenForms.OfType<FmProgress>());
                Assert.True(main.Enabled);
                Assert.Equal(file, Assert.Single(audio.audio_unit).file);

                // Delete takes the file out of the area and marks the project changed.
                main.GetType().GetField("g_yb_program_saved", Any).SetValue(main, true);
                list.SelectedIndex = 0;
                Call(main, "FmMain_ListBox_Audio_File_Delete_Click_1");
                Assert.Empty(audio.audio_unit);
                Assert.False(Field<bool>(main, "g_yb_program_saved"));
            });
        }

        // Toolbar Brightness: a manual level set up in the dialog is stored on the screen and sent to
        // the card.
        [Fact]
        public void BrightnessDialogSendsTheManualLevelToTheCard()
        {
            OnMain((main, tree) =>
            {
                Forget("brightness");
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                Run(() => Call(main, "toolStripButton_Adjust_Brightness_Click"), null, On<Fm_BrightnessSingle>(f =>
                {
                    Field<RadioButton>(f, "radioButton_manual").Checked = true;
                    Field<NumericUpDown>(f, "num_light_manual").Value = 9;
                    Click(f, "btn_Setup");
                }));
                Assert.Equal(9, screen.light_manual);
                Assert.True(WaitFor(() => CardState("brightness") == "9"), "brightness " + CardState("brightness"));
            });
        }

        // Toolbar Volume: the volume window stays open beside the main window; Setup sends its volume
        // to the card and a second click on the button closes it.
        [Fact]
        public void VolumeWindowSendsItsVolumeToTheCard()
        {
            OnMain((main, tree) =>
            {
                Forget("volume");
                Call(main, "toolStripButton_Volume_Click");
                Fm_SetVolume f = Application.OpenForms.OfType<Fm_SetVolume>().Single();
                Field<TrackBar>(f, "trackBar_Volume").Value = 23;
                Click(f, "btn_Setup");
                Assert.True(WaitFor(() => CardState("volume") == "23"), "volume " + CardState("volume"));
                Assert.Equal(23, ((YBScreen)tree.SelectedNode.Tag).volume);
                Call(main, "toolStripButton_Volume_Click");
                Assert.Empty(Application.OpenForms.OfType<Fm_SetVolume>());
            });
        }

        // Settings › Logo: Settings with no picture chosen says so and sends nothing; with a picture
        // chosen it writes logo.bon into the screen's share folder and uploads it to the card.
        [Fact]
        public void LogoSettingsWriteTheLogoFileAndSendIt()
        {
            OnMain((main, tree) =>
            {
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                string picture = Path.Combine(Path.GetTempPath(), "t14a_" + Guid.NewGuid().ToString("N") + ".png");
                using (Bitmap bmp = new Bitmap(16, 8))
                {
                    bmp.Save(picture);
                }
                string local = Path.Combine(Application.StartupPath, "temp", "sdproject", screen.csGuid, "onbonbx", "share", "logo.bon");
                bool sent_without_file = true;
                bool sent = false;
                List<string> messages = Run(() => Call(main, "logoSettingsToolStripMenuItem_Click"), picture, On<Fm_Logo>(f =>
                {
                    Click(f, "btn_Settings");
                    sent_without_file = File.Exists(local) || !Field<Button>(f, "btn_Settings").Enabled;
                    Click(f, "btn_SelectFile");
                    Click(f, "btn_Settings");
                    sent = WaitFor(() => Field<Button>(f, "btn_Settings").Enabled);
                }));
                Assert.Single(messages);
                Assert.False(sent_without_file);
                Assert.True(sent);
                Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(local));
                Assert.Contains(Directory.GetFiles(Card, "logo.bon", SearchOption.AllDirectories),
                    p => File.GetLastWriteTimeUtc(p) >= File.GetLastWriteTimeUtc(local).AddSeconds(-1));
            });
        }

        // Group › Volume: Cancel sends nothing; OK takes the volume, the screens ticked in the screen
        // list get it through the group status window.
        [Fact]
        public void GroupVolumeGoesToTheTickedScreens()
        {
            OnMain((main, tree) =>
            {
                Forget("volume");
                bool asked_screens = false;
                Run(() => Call(main, "groupVolumeToolStripMenuItem_Click"), null,
                    On<Fm_Group_SetVolume>(f => Click(f, "btn_Cancel")), On<Fm_Screen>(f => asked_screens = true));
                Assert.False(asked_screens);

                Run(() => Call(main, "groupVolumeToolStripMenuItem_Click"), null, On<Fm_Group_SetVolume>(f =>
                {
                    Field<TrackBar>(f, "trackBar_Volume").Value = 37;
                    Click(f, "btn_OK");
                }), On<Fm_Screen>(f =>
                {
                    Field<TreeView>(f, "treeView_group_screen").Nodes[0].Nodes[0].StateImageIndex = 2;
                    Click(f, "btn_Enter");
                }), StatusUntil(() => CardState("volume") == "37"));
                Assert.Equal("37", CardState("volume"));
            });
        }

        // Group › Brightness: Setup with no screen ticked says so; with Screen-1 ticked the level set
        // up in the brightness dialog reaches the card through the group status window.
        [Fact]
        public void GroupBrightnessGoesToTheTickedScreens()
        {
            OnMain((main, tree) =>
            {
                Forget("brightness");
                List<string> messages = Run(() => Call(main, "brightnessToolStripMenuItem_Click"), null, On<Fm_Setup_Bright>(f =>
                {
                    Click(f, "btn_Setup");
                    Field<ListView>(f, "listView_Screen").Items[0].Checked = true;
                    Click(f, "btn_Setup");
                }), On<Fm_BrightnessSingle>(f =>
                {
                    Field<RadioButton>(f, "radioButton_manual").Checked = true;
                    Field<NumericUpDown>(f, "num_light_manual").Value = 11;
                    Click(f, "btn_Setup");
                }), StatusUntil(() => CardState("brightness") == "11"));
                Assert.Single(messages);
                Assert.Equal("11", CardState("brightness"));
            });
        }

        // Group › Screen switch: Setup with no screen ticked says so; with Screen-1 ticked the on/off
        // window set up is stored on the screen in the project file, written to screen_switch.sch
        // and uploaded to the card.
        [Fact]
        public void GroupScreenSwitchStoresTheScheduleAndSendsIt()
        {
            OnMain((main, tree) =>
            {
                string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
                string schedule = Path.Combine(project, "resource", "schedules", "screen_switch.sch");
                Func<string[]> on_card = () => Directory.GetFiles(Card, "screen_switch.sch", SearchOption.AllDirectories);
                DateTime start = DateTime.UtcNow.AddSeconds(-1);
                List<string> messages = Run(() => Call(main, "screenSwitchToolStripMenuItem_Click"), null, On<Fm_Setup_Display>(f =>
                {
                    Click(f, "btn_Setup");
                    Field<ListView>(f, "listView_Screen").Items[0].Checked = true;
                    Click(f, "btn_Setup");
                }), On<Fm_DisplaySingle>(f =>
                {
                    Field<RadioButton>(f, "radioButton_setup").Checked = true;
                    Field<CheckBox>(f, "chkBox_time_1").Checked = true;
                    Field<DateTimePicker>(f, "dateTimePicker_time_1_start").Value = DateTime.Today.AddHours(7);
                    Field<DateTimePicker>(f, "dateTimePicker_time_1_end").Value = DateTime.Today.AddHours(21);
                    Click(f, "btn_light_timing_setup");
                }), StatusUntil(() => on_card().Any(p => File.GetLastWriteTimeUtc(p) >= start)));
                Assert.Single(messages);
                string xml = File.ReadAllText(Path.Combine(project, "soft_program.xml"));
                Assert.Contains("\"07:00:00\"", xml);
                Assert.Contains("\"21:00:00\"", xml);
                Assert.Contains("07:00:00", File.ReadAllText(schedule));
                Assert.Contains(on_card(), p => File.GetLastWriteTimeUtc(p) >= start);
                Assert.True(((YBScreen)tree.SelectedNode.Tag).display_enable_time_1);
            });
        }

        // Help › About: the box shows the running application's name and version (ValneFen.exe's when
        // the program runs; here the test runner is the application).
        [Fact]
        public void AboutBoxShowsTheNameAndVersion()
        {
            OnMain((main, tree) =>
            {
                string name = null, version = null;
                Run(() => Call(main, "aboutToolStripMenuItem_Click"), null, On<Fm_AboutBox>(f =>
                {
                    name = Field<Label>(f, "lab_ProductName").Text;
                    version = Field<Label>(f, "lab_Version").Text;
                }));
                Assert.Equal(Application.ProductName, name);
                Assert.EndsWith(" " + Application.ProductVersion, version);
            });
        }
    }
}
