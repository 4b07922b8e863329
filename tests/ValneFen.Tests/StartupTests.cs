using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ValneFen.Language;
using ValneFen.YBProgram;
using Xunit;

namespace ValneFen.Tests
{
    // Startup.Start ends the process (Environment.Exit in its finally, Process.Kill when the login is
    // cancelled) and FmMain_v2's FormClosing asks and kills it too, so these tests take Start's steps
    // in its order on an STA thread, show the main window without Application.Run and never close it.
    [Collection("FmMain_v2")]
    public class StartupTests
    {
        private static void RunOnSta(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { action(); } catch (Exception ex) { error = ex; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        // Startup.Start up to the login: single-instance check, logs, settings folder (a temp one
        // holding the shipped device_list.xml and the given config) and config, then the language.
        private static void StartUpToLogin(string config_xml)
        {
            string settings = Path.Combine(Path.GetTempPath(), "vf_settings_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(settings);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", "device_list.xml"),
                Path.Combine(settings, "device_list.xml"));
            if (config_xml != null)
            {
                File.WriteAllText(Path.Combine(settings, "appsoft_config_settings.xml"), config_xml);
            }

            try
            {
                SysProc.IsRunProc();
            }
            catch (AbandonedMutexException)
            {
                // An earlier test's thread ended holding the mutex, as an ended process would: the
                // wait has taken it over.
            }
            GobalData.YB_FmMain_Init_Log();
            GobalData.gdata_yb_appsoft_settings_path = settings;
            GobalData.YB_FmMain_Set_Settings_Folder_Path();
            GobalData.YB_FmMain_Init_Config_Settings_Xml_Doc();

            YB_Language_Type_Enum language = GobalData.gdata_YB_AppSoft_Config_Settings.LanguageType;
            string name = testread.GetDescription(language);
            if (name == "auto")
            {
                language = MUI.YB_Get_Language_Type();
                name = testread.GetDescription(language);
            }
            GobalData.CurrentLanguage = name;
            GobalData.gdata_yb_language_type_enum = language;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name.Replace('_', '-'));
        }

        // A first start (no project yet): the splash loads the settings, FmMain_v2 builds the default
        // group with one screen of the default device of device_list.xml and shows it in its tree.
        [Fact]
        public void MainWindowComesUpWithTheDefaultProjectInItsTree()
        {
            RunOnSta(() =>
            {
                StartUpToLogin(null);
                Assert.False(GobalData.gdata_YB_AppSoft_Config_Settings.CertificationUser);
                string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);
                if (Directory.Exists(project))
                {
                    Directory.Delete(project, true);
                }

                SysProc.InitProc();
                FmMain_v2 main = new FmMain_v2();
                bool shown = false;
                main.Shown += (s, e) => shown = true;
                main.Show();
                for (int i = 0; i < 200 && !shown; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.True(shown);

                TreeView tree = FindTree(main);
                Assert.NotNull(tree);
                TreeNode group = Assert.Single(tree.Nodes.Cast<TreeNode>());
                Assert.Equal("Group-1", Assert.IsType<YBGroup>(group.Tag).soft_name);
                TreeNode screen_node = Assert.Single(group.Nodes.Cast<TreeNode>());
                YBScreen screen = Assert.IsType<YBScreen>(screen_node.Tag);
                Assert.Equal("Screen-1", screen.soft_name);
                Assert.Equal(344, screen.device_type);
                Assert.Equal(256, screen.soft_width);
                Assert.Equal(128, screen.soft_height);
                Assert.IsType<ValneFen.YBProgram.YBProgram>(Assert.Single(screen_node.Nodes.Cast<TreeNode>()).Tag);
                Assert.True(File.Exists(Path.Combine(project, "soft_program.xml")));
                main.Dispose();
            });
        }

        private static TreeView FindTree(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                TreeView found = c as TreeView;
                if (found != null && found.Nodes.Count > 0 && found.Nodes[0].Tag is YBGroup)
                {
                    return found;
                }
                found = FindTree(c);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // CertificationUser on: Fm_Login opens before any main window; a user the user file does not
        // hold (here there is no file) is refused with a message and the login stays; closing it
        // gives Cancel, on which Startup ends the program.
        [Fact]
        public void WithCertificationUserTheLoginComesFirstRefusesAnUnknownUserAndClosingItCancels()
        {
            RunOnSta(() =>
            {
                StartUpToLogin("<YBAppSoftConfigSettings><CertificationUser>true</CertificationUser></YBAppSoftConfigSettings>");
                Assert.True(GobalData.gdata_YB_AppSoft_Config_Settings.CertificationUser);

                bool main_open = true;
                bool message_shown = false;
                DialogResult after_login = DialogResult.OK;
                using (Fm_Login login = new Fm_Login(GobalData.gdata_yb_appsoft_userinfo_file_path))
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // Closes the message box the refused login shows.
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != login).ToList())
                        {
                            message_shown = true;
                            f.Close();
                        }
                    };
                    login.Shown += (s, e) =>
                    {
                        main_open = Application.OpenForms.OfType<FmMain_v2>().Any();
                        login.Controls.Find("txtBox_username", true)[0].Text = "admin";
                        login.Controls.Find("txtBox_password", true)[0].Text = "admin";
                        closer.Start();
                        ((Button)login.Controls.Find("btn_login", true)[0]).PerformClick();
                        after_login = login.DialogResult;
                        login.BeginInvoke(new MethodInvoker(login.Close));
                    };
                    Assert.Equal(DialogResult.Cancel, login.ShowDialog());
                }
                Assert.False(main_open);
                Assert.True(message_shown);
                Assert.NotEqual(DialogResult.OK, after_login);
            });
        }
    }
}
