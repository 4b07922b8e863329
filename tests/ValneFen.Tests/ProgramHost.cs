using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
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
    // Beside it, what the tests share: reflection on the program's members, waiting with the UI
    // pumped, answering dialogs, and the stand-in card's settings.
    public static class ProgramHost
    {
        public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // The card's folder: the stand-in card's files and, under .state, its settings.
        public static readonly string Card = Environment.GetEnvironmentVariable("LED_CARD_DIR") ?? "card";

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        // Calls an event handler of target as its control would.
        public static void Call(object target, string handler)
        {
            target.GetType().GetMethod(handler, Any).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        public static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 2000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static string CardState(string key)
        {
            string path = Path.Combine(Card, ".state", key);
            return File.Exists(path) ? File.ReadAllText(path).Trim('\0', '\n') : null;
        }

        public static void SetCard(string key, string value)
        {
            Directory.CreateDirectory(Path.Combine(Card, ".state"));
            File.WriteAllText(Path.Combine(Card, ".state", key), value);
        }

        public static Tuple<Type, Action<Form>> On<T>(Action<T> act) where T : Form
        {
            return Tuple.Create<Type, Action<Form>>(typeof(T), f => act((T)f));
        }

        // The framework's file dialog (its form's owner is the OpenFileDialog), answered with the
        // path of its form's Tag.
        private static readonly Tuple<Type, Action<Form>> FileAnswer = Tuple.Create<Type, Action<Form>>(
            typeof(FileDialog).GetField("form", Any).FieldType, f =>
            {
                FileDialog dialog = (FileDialog)typeof(FileDialog).GetField("form", Any).FieldType.GetField("owner", Any).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = (string)f.Tag;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });

        // Runs open() while a timer answers each modal dialog that shows with the first act of its
        // type (posted, so message boxes and nested dialogs are answered meanwhile; a dialog its act
        // leaves open is closed); any other modal box is closed and its text kept. A file dialog is
        // given file, where there is one. The dialogs are disposed here, while their owners live:
        // Mono's finalizer of an owned form left to the end of the run lays out its disposed owner
        // and fails.
        public static List<string> Run(Action open, string file, params Tuple<Type, Action<Form>>[] acts)
        {
            List<string> messages = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Exception error = null;
            if (file != null)
            {
                acts = acts.Concat(new[] { FileAnswer }).ToArray();
            }
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                    {
                        answered.Add(f);
                        Tuple<Type, Action<Form>> act = acts.FirstOrDefault(a => a.Item1.IsInstanceOfType(f));
                        if (act == null)
                        {
                            FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                            messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                            f.Close();
                            continue;
                        }
                        f.Tag = f.Tag ?? file;
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                act.Item2(f);
                            }
                            catch (Exception ex)
                            {
                                error = error ?? ex;
                            }
                            if (f.Visible && f.DialogResult == DialogResult.None)
                            {
                                f.Close();
                            }
                        }));
                    }
                };
                timer.Start();
                open();
            }
            foreach (Form f in answered)
            {
                f.Dispose();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return messages;
        }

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
        // holding the shipped device_list.xml, rc_type_list.xml and the given config) and config, then the language.
        public static void StartUpToLogin(string config_xml)
        {
            string settings = Path.Combine(Path.GetTempPath(), "vf_settings_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(settings);
            foreach (string shipped in new[] { "device_list.xml", "rc_type_list.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings", shipped), Path.Combine(settings, shipped));
            }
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
            string name = LanguageDescription.GetDescription(language);
            if (name == "auto")
            {
                language = MUI.YB_Get_Language_Type();
                name = LanguageDescription.GetDescription(language);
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

        // The main window on a fresh project, Screen-1 pointed at the card on 127.0.0.1 and selected.
        public static FmMain_v2 OpenOnCard(out TreeView tree)
        {
            FmMain_v2 main = OpenMainWindow();
            tree = FindTree(main);
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            YBScreen screen = (YBScreen)tree.SelectedNode.Tag;
            screen.ip = screen.ftp_ip = screen.server_ip = "127.0.0.1";
            return main;
        }

        // Runs act on OpenOnCard's window and tree, the project saved so that the group dialogs read
        // Screen-1 from its file, and the card of the screen's model (344) whichever test ran before;
        // the window is disposed afterwards.
        public static void OnMain(Action<FmMain_v2, TreeView> act)
        {
            SetCard("controller_type", "344");
            RunOnSta(() =>
            {
                TreeView tree;
                FmMain_v2 main = OpenOnCard(out tree);
                main.GetType().GetMethod("FmMain_Save_Group_Node_Info", Any, null, Type.EmptyTypes, null).Invoke(main, null);
                try
                {
                    act(main, tree);
                }
                finally
                {
                    main.Dispose();
                }
            });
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
