using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ValneFen.Language;
using ValneFen.YBProgram;

namespace ValneFen.Tests
{
    // Runs the program in the test process the way Startup.Start joins it, without the steps that end
    // the process (Environment.Exit, Process.Kill, FmMain_v2's closing prompt): tests that drive the
    // main window or its dialogs go through here, in [Collection("FmMain_v2")] (GobalData is static).
    public static class ProgramHost
    {
        public static void RunOnSta(Action action)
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
        public static void StartUpToLogin(string config_xml)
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

        // Startup.Start from the login on: splash (SysProc.InitProc) and the main window, shown without
        // Application.Run, on a fresh default project.
        public static FmMain_v2 OpenMainWindow()
        {
            StartUpToLogin(null);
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
            return shown ? main : null;
        }

        // Acts on the first open form of type T once it is shown (dialogs open with ShowDialog, so a
        // timer on the same thread reaches them); every other dialog that opens meanwhile (message
        // boxes) is closed and its text added to messages.
        public static System.Windows.Forms.Timer OnDialog<T>(Action<T> act, System.Collections.Generic.List<string> messages = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!done && f is T && f.Visible)
                    {
                        done = true;
                        act((T)f);
                    }
                    else if (f.Modal && !(f is T) && !(f is FmMain_v2))
                    {
                        if (messages != null)
                        {
                            messages.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        }
                        f.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static TreeView FindTree(Control parent)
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
    }
}
