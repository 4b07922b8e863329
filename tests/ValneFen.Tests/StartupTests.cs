using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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
        // A first start (no project yet): the splash loads the settings, FmMain_v2 builds the default
        // group with one screen of the default device of device_list.xml and shows it in its tree.
        [Fact]
        public void MainWindowComesUpWithTheDefaultProjectInItsTree()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                Assert.NotNull(main);
                Assert.False(GobalData.gdata_YB_AppSoft_Config_Settings.CertificationUser);
                string project = Path.Combine(Application.StartupPath, "project", GobalData.gdata_YB_AppSoft_Config_Settings.ProjectName);

                TreeView tree = ProgramHost.FindTree(main);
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

        // CertificationUser on: Fm_Login opens before any main window; a user the user file does not
        // hold (here there is no file) is refused with a message and the login stays; closing it
        // gives Cancel, on which Startup ends the program.
        [Fact]
        public void WithCertificationUserTheLoginComesFirstRefusesAnUnknownUserAndClosingItCancels()
        {
            ProgramHost.RunOnSta(() =>
            {
                ProgramHost.StartUpToLogin("<YBAppSoftConfigSettings><CertificationUser>true</CertificationUser></YBAppSoftConfigSettings>");
                Assert.True(GobalData.gdata_YB_AppSoft_Config_Settings.CertificationUser);

                // Main windows of earlier tests in this process may still be open: none may be added.
                int mains_before = Application.OpenForms.OfType<FmMain_v2>().Count();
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
                        main_open = Application.OpenForms.OfType<FmMain_v2>().Count() > mains_before;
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
