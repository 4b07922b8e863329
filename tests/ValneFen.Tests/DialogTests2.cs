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
    // The settings, FTP, user and video dialogs, each opened by the handler its menu item or button
    // calls, answered the way a user would, with one mistake the dialog's code turns away.
    [Collection("FmMain_v2")]
    public class DialogTests2
    {
        // The main window on a fresh project, its screen pointed at the card on 127.0.0.1.
        private static FmMain_v2 Open()
        {
            FmMain_v2 main = ProgramHost.OpenMainWindow();
            ((YBScreen)ProgramHost.FindTree(main).Nodes[0].Nodes[0].Tag).ip = "127.0.0.1";
            return main;
        }

        // Ticks given to the dialog land in the config and its file; OK with no tick changed saves
        // nothing (the file, removed meanwhile, is not written again).
        [Fact]
        public void SensorSettingsSaveAChangedTickOnly()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                string config_file = GobalData.gdata_yb_appsoft_config_setting_xml_path;
                bool before = GobalData.gdata_YB_AppSoft_Config_Settings.Sensor_Humidity;
                Run(() => Call(main, "sensorsConfigurationToolStripMenuItem_Click"), null, On<Fm_SensorSettings>(f =>
                {
                    CheckBox humidity = Field<CheckBox>(f, "chkBox_humidity");
                    humidity.Checked = !humidity.Checked;
                    Click(f, "btn_ok");
                }));
                Assert.Equal(!before, GobalData.gdata_YB_AppSoft_Config_Settings.Sensor_Humidity);
                Assert.Contains("<Sensor_Humidity>" + (!before).ToString().ToLower() + "</Sensor_Humidity>", File.ReadAllText(config_file));

                File.Delete(config_file);
                Fm_SensorSettings dialog = null;
                Run(() => Call(main, "sensorsConfigurationToolStripMenuItem_Click"), null, On<Fm_SensorSettings>(f =>
                {
                    dialog = f;
                    Click(f, "btn_ok");
                }));
                Assert.False(dialog.SensorStateChanged);
                Assert.False(File.Exists(config_file));
                main.Dispose();
            });
        }

        // The FTP/TCP defaults typed in land in GobalData's FTP settings; an address that is no
        // IPv4 address is refused with a message and the dialog stays for another.
        [Fact]
        public void LocalSettingsTakeTheTypedDefaultsAndRefuseABadAddress()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                DialogResult after_bad = DialogResult.OK;
                List<string> messages = Run(() => Call(main, "localSettingsToolStripMenuItem_Click"), null, On<FmIPSet>(f =>
                {
                    Field<TextBox>(f, "txtBox_ip").Text = "abc";
                    Click(f, "btn_ok");
                    after_bad = f.DialogResult;
                    Field<TextBox>(f, "txtBox_ip").Text = "127.0.0.1";
                    Field<NumericUpDown>(f, "numUpDown_tcp_port").Value = 5006;
                    Field<TextBox>(f, "txtBox_username").Text = "t14b";
                    Click(f, "btn_ok");
                }));
                Assert.Equal(DialogResult.None, after_bad);
                Assert.Equal(new[] { GobalData.allcatalog.GetString("The IP address information is invalid, please re-enter!") }, messages);
                Assert.Equal("127.0.0.1", GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_svrIp);
                Assert.Equal(5006, GobalData.gdata_YB_FTP_Default_Value_Settings.TCP_port);
                Assert.Equal("t14b", GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user);
                main.Dispose();
            });
        }

        // Send › FTP tool › settings: an empty address is refused ("IP can't be null!"); the values
        // given are what the FTP tool then uses, kept in GobalData's FTP settings and their file.
        [Fact]
        public void FtpToolSettingsAreUsedAndSavedAndAnEmptyAddressIsRefused()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                string ftp_ip = null;
                DialogResult after_empty = DialogResult.OK;
                List<string> messages = Run(() => Call(main, "toolStripBtn_send_Click"), null,
                    On<Fm_edtFtp>(f =>
                    {
                        Call(f, "ToolMenuItem_ftp_set_Click");
                        ftp_ip = Field<string>(f, "_ftp_ip");
                    }),
                    On<Fm_Ftp_Settings>(f =>
                    {
                        f.Ftp_SvrIp = "";
                        Click(f, "btn_ok");
                        after_empty = f.DialogResult;
                        f.Ftp_SvrIp = "127.0.0.2";
                        f.Ftp_UserName = "t14b";
                        Click(f, "btn_ok");
                    }));
                Assert.Equal(DialogResult.None, after_empty);
                Assert.Equal(new[] { GobalData.allcatalog.GetString("IP can't be null!") }, messages);
                Assert.Equal("127.0.0.2", ftp_ip);
                Assert.Equal("t14b", GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user);
                Assert.Contains("127.0.0.2", File.ReadAllText(GobalData.gdata_yb_appsoft_ftp_settings_xml_path));
                main.Dispose();
            });
        }

        // The FTP tool's download lists the card's FTP root and fetches the chosen file into the
        // save folder; Download with nothing chosen only asks for a file.
        [Fact]
        public void FtpDownloadFetchesTheChosenCardFile()
        {
            string card = Environment.GetEnvironmentVariable("LED_CARD_DIR");
            string name = "t14b_" + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(Path.Combine(card, name), "card file");
            string save = Path.Combine(Path.GetTempPath(), "t14b_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(save);
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                List<string> messages = Run(() => Call(main, "toolStripBtn_send_Click"), null,
                    On<Fm_edtFtp>(f => Call(f, "btn_download_Click")),
                    On<Fm_FtpDownLoad>(f =>
                    {
                        Click(f, "btn_download");
                        Field<TextBox>(f, "txtBox_save_path").Text = save;
                        Field<ListBox>(f, "listBox_files").SelectedItem = name;
                        Click(f, "btn_download");
                    }));
                Assert.Equal(new[] { GobalData.allcatalog.GetString("Please select an item!") }, messages);
                Assert.Equal("card file", File.ReadAllText(Path.Combine(save, name)));
                main.Dispose();
            });
        }

        // Behind the password gate (the program's guest password), the VAN server address and port
        // are saved in the config and its file; an address of two parts is refused.
        [Fact]
        public void VanServerConfigSavesAddressAndPortAndRefusesAShortAddress()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                List<string> messages = Run(() => Call(main, "vANSvrConfigurationToolStripMenuItem_Click"), null,
                    On<Fm_Password>(f =>
                    {
                        Field<TextBox>(f, "txtbox_Password").Text = GobalData.USER_PASSWORD_GUEST;
                        Click(f, "btn_OK");
                    }),
                    On<Fm_VanServerConfig>(f =>
                    {
                        Field<TextBox>(f, "txtBox_ip").Text = "1.2";
                        Click(f, "btn_ok");
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        Field<TextBox>(f, "txtBox_ip").Text = "127.0.0.1";
                        Field<NumericUpDown>(f, "numUpDown_port").Value = 9000;
                        Click(f, "btn_ok");
                    }));
                Assert.Equal(new[] { GobalData.allcatalog.GetString("The IP address information is invalid, please re-enter!") }, messages);
                Assert.Equal("127.0.0.1", GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
                Assert.Equal(9000, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port);
                Assert.Contains("<Server_Port>9000</Server_Port>", File.ReadAllText(GobalData.gdata_yb_appsoft_config_setting_xml_path));
                main.Dispose();
            });
        }

        // User management adds a user (a second password that differs is refused first), OK writes
        // the user file, and the login then lets that user in with that password.
        [Fact]
        public void UserAddedInUserManagementCanLogIn()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                List<string> messages = Run(() => Call(main, "userManageToolStripMenuItem_Click"), null, On<Fm_SuperUser>(f =>
                {
                    Field<TextBox>(f, "txtBox_username").Text = "t14b";
                    Field<TextBox>(f, "txtBox_password").Text = "pw1";
                    Field<TextBox>(f, "txtBox_repassword").Text = "pw2";
                    Click(f, "btn_add");
                    Assert.Empty(Field<ListBox>(f, "listBox_users").Items);
                    Field<TextBox>(f, "txtBox_repassword").Text = "pw1";
                    Click(f, "btn_add");
                    Click(f, "btn_ok");
                }));
                Assert.Equal(new[] { GobalData.allcatalog.GetString("The password is not the same!") }, messages);
                string line = Assert.Single(File.ReadAllLines(GobalData.gdata_yb_appsoft_userinfo_file_path));
                Assert.StartsWith("t14b=", line);
                Assert.DoesNotContain("pw1", line);

                DialogResult login_result = DialogResult.None;
                Run(() => login_result = new Fm_Login(GobalData.gdata_yb_appsoft_userinfo_file_path).ShowDialog(), null, On<Fm_Login>(f =>
                {
                    Field<TextBox>(f, "txtBox_username").Text = "t14b";
                    Field<TextBox>(f, "txtBox_password").Text = "pw1";
                    Click(f, "btn_login");
                }));
                Assert.Equal(DialogResult.OK, login_result);
                main.Dispose();
            });
        }

        // The font library lists the .ttf files of the system's font folder (~/.fonts under Mono);
        // two of them ticked and sent land among the card's fonts, and the project file records
        // them as installed.
        [Fact]
        public void FontLibraryListsTheFontFolderAndSendsTheTickedFonts()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            bool made = !Directory.Exists(folder);
            string[] fonts = { "t20_" + Guid.NewGuid().ToString("N") + ".ttf", "t20_" + Guid.NewGuid().ToString("N") + ".ttf" };
            Directory.CreateDirectory(folder);
            foreach (string font in fonts)
            {
                File.WriteAllBytes(Path.Combine(folder, font), new byte[] { 0, 1, 0, 0 });
            }
            try
            {
                OnMain((main, tree) =>
                {
                    string xml = Field<string>(main, "g_yb_appsoft_project_program_soft_xml_file").Replace('\\', '/');
                    List<string> messages = Run(() => Call(main, "fontLibsInstallToolStripMenuItem_Click"), null, On<FontLibManager>(f =>
                    {
                        foreach (DataGridViewRow row in Field<DataGridView>(f, "dataGridView2").Rows)
                        {
                            row.Cells[0].Value = fonts.Contains((string)row.Cells[1].Value);
                        }
                        Call(f, "toolStripButton_Send_Click");
                        WaitFor(() => fonts.All(font => File.Exists(Path.Combine(Card, "fonts", font)) && File.ReadAllText(xml).Contains(font)));
                    }));
                    Assert.Empty(messages);
                    Assert.All(fonts, font => Assert.True(File.Exists(Path.Combine(Card, "fonts", font))));
                    Assert.All(fonts, font => Assert.Contains(font, File.ReadAllText(xml)));
                });
            }
            finally
            {
                foreach (string font in fonts)
                {
                    File.Delete(Path.Combine(folder, font));
                }
                if (made)
                {
                    Directory.Delete(folder);
                }
            }
        }

        // Time for switch on a fresh configuration: the schedule lands in the card's sd folder, the
        // storage root the settings give by default.
        [Fact]
        public void ScheduleLandsInTheCardsSdFolder()
        {
            OnMain((main, tree) =>
            {
                YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
                screen.display_enable = screen.display_enable_time_1 = true;
                string schedule = Path.Combine(Card, "sd", "onbonbx", "schedules", "screen_switch.sch");
                File.Delete(schedule);
                Run(() => Call(main, "toolStripButton_ScreenSwitch_Click"), null, On<Fm_DisplaySingle>(f => Click(f, "btn_light_timing_setup")));
                Assert.True(WaitFor(() => File.Exists(schedule)));
            });
        }

        // Both video converters write the output through the encoder and count up to 100; Start
        // with no source file only asks for one.
        [Fact]
        public void VideoConvertersWriteTheOutputAndAskForAMissingSource()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t14b_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "clip.avi");
            File.WriteAllBytes(src, Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray());
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = Open();
                int simple_progress = 0;
                List<string> messages = Run(() => Call(main, "simpleVideoConvertToolStripMenuItem_Click"), null, On<Fm_SimpleVideoConvert>(f =>
                {
                    Click(f, "btn_start_convert");
                    Field<TextBox>(f, "txtBox_src").Text = src;
                    Click(f, "btn_start_convert");
                    WaitFor(() => Field<ProgressBar>(f, "progressBar_convert").Value == 100);
                    simple_progress = Field<ProgressBar>(f, "progressBar_convert").Value;
                }));
                Assert.Equal(new[] { GobalData.allcatalog.GetString("Please select a video file!") }, messages);
                Assert.Equal(100, simple_progress);
                Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(Path.Combine(dir, "clip_Convert.mp4")));

                string dst = Path.Combine(dir, "clip_pro.mp4");
                int progress = 0;
                Run(() => Call(main, "videoConvertToolStripMenuItem_Click"), null, On<Fm_VideoConvert>(f =>
                {
                    Field<TextBox>(f, "txtBox_src").Text = src;
                    Field<TextBox>(f, "txtBox_dst").Text = dst;
                    Click(f, "btn_start_convert");
                    WaitFor(() => Field<ProgressBar>(f, "progressBar_convert").Value == 100);
                    progress = Field<ProgressBar>(f, "progressBar_convert").Value;
                }));
                Assert.Equal(100, progress);
                Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(dst));
                main.Dispose();
            });
        }
    }
}
