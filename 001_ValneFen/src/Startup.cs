/*
 * Starts the application and runs it to exit. Start first calls SysProc.IsRunProc, hooks a crash
 * logger, and then loads logging and the XML settings. It then resolves the UI language and
 * culture, optionally requires a login, and runs the main form. The order matters, because the
 * language step reads the settings that are loaded just before it. Any exception escaping Start
 * goes through the same handler used for unhandled domain exceptions, so it is written to
 * error.log and then shown in a message box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GNU.Gettext;
using GNU.Gettext.WinForms;

using System.Globalization;

using ValneFen.Language;

namespace ValneFen
{
	/// <summary>
	/// The main program class, responsible for starting the application.
	/// </summary>
	public class Startup
	{
        string[] _args;
        ObjectPropertiesStore store = new ObjectPropertiesStore();

		public Startup(string[] args)
		{
            _args = args;
		}

        /// <summary>
        /// CYVALIX Start.
        /// </summary>
        public void Start()
        {
            try
            {
                #region 程序启动前日志.

                SysProc.IsRunProc();

                // Hooked before the rest of setup, so unhandled exceptions on any thread are
                // logged from this point on.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                GobalData.YB_FmMain_Init_Log();

                GobalData.YB_FmMain_Set_Settings_Folder_Path();
                GobalData.YB_FmMain_Init_Config_Settings_Xml_Doc();

                // Reads the language from the loaded config, so it depends on the two settings
                // calls above having run first.
                GobalData.gdata_yb_language_type_enum = GobalData.gdata_YB_AppSoft_Config_Settings.LanguageType;

                YB_Language_Type_Enum language_type_yb_enum = GobalData.gdata_yb_language_type_enum;
                string str1 = "";
                str1 = LanguageDescription.GetDescription(language_type_yb_enum);
                // "auto" means the language comes from MUI.YB_Get_Language_Type, and str1 is
                // replaced with that language's description, so str1 and the enum agree
                // afterwards.
                if (str1 == "auto")
                {
                    language_type_yb_enum = MUI.YB_Get_Language_Type();

                    string str2 = LanguageDescription.GetDescription(language_type_yb_enum);
                    str1 = str2;
                     

                }
                GobalData.CurrentLanguage = str1;
                GobalData.gdata_yb_language_type_enum = language_type_yb_enum;

                // Culture names use hyphens, so a description such as zh_CN becomes zh-CN. A name
                // CultureInfo does not know makes it throw, and the catch below logs that.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(str1.Replace('_', '-'));
                #endregion

                #region 软件授权判断.
                Fm_Login FmLogin;
                // The login dialog appears only when CertificationUser is set in the config.
                if (GobalData.gdata_YB_AppSoft_Config_Settings.CertificationUser)
                {
                    FmLogin = new Fm_Login(GobalData.gdata_yb_appsoft_userinfo_file_path);
                    if (FmLogin.ShowDialog() == DialogResult.Cancel)
                    {
                        // Kill ends the process at once, so nothing after this line runs,
                        // including the finally block.
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                    }
                }

                #endregion

                SysProc.InitProc();

                FmMain_v2 FmMain_v2 = new FmMain_v2();
                // Application.Run blocks until the main form closes, and only then is the form
                // disposed.
                Application.Run(FmMain_v2);
                FmMain_v2.Dispose();
                FmMain_v2 = null;
            }
            catch (Exception ex)
            {
                // IsTerminating is true here, so the handler skips its Kill and the message box
                // below still appears.
                CurrentDomain_UnhandledException(this, new UnhandledExceptionEventArgs(ex, true));
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always runs. Exceptions caught above are logged and shown, and Environment.Exit ends the
                // process, so Main never reaches its return 0.
                SysProc.DisposeProc();
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// Appends a crash report to error.log, resolved against the current working directory. It
        /// kills the process when the runtime says it is not already terminating.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string p = Path.GetFullPath("error.log");
            using (StreamWriter w = new StreamWriter(p, true))
            {
                w.WriteLine("Crash log for " + Application.ProductName);
                w.WriteLine("Time of crash: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                w.WriteLine();
                Exception ex = (Exception)e.ExceptionObject;
                int indent = 0;
                bool first = true;
                // Walks the InnerException chain. For an exception with one inner exception this
                // writes two "Exception details:" blocks separated by a blank line, and the second
                // is prefixed "Inner ".
                while (ex != null)
                {
                    if (!first)
                        w.WriteLine();
                    first = false;
                    if (indent > 0)
                        w.Write("Inner ");
                    w.WriteLine("Exception details:");
                    w.WriteLine(ex.ToString());

                    ex = ex.InnerException;
                    indent++;
                }
                w.WriteLine("-----------------------------------------------------------");
            }
            if (!e.IsTerminating)
            {
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// WinForms needs the main thread to be single-threaded apartment for COM-based features
        /// such as the clipboard and common dialogs.
        /// </summary>
        [STAThread]
		public static int Main(string[] args)
		{
            // Both calls must come before any window is created, and
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Startup(args).Start();
            return 0;
		}
	}
}
