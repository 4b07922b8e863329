/*
 * Runs the application's startup sequence behind a splash screen and keeps a single-instance
 * guard. InitProc calls the GobalData initialisers in a fixed order, setting the splash status
 * text before most of them and pausing 200 ms before most steps. IsRunProc claims a named mutex
 * and throws when another process already holds it. DisposeProc has an empty body.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace ValneFen
{
    /// <summary>
    /// 系统程序窗口体加载
    /// </summary>
    public class SysProc
    {
        /// <summary>
        /// Kept in a static field so the mutex object stays referenced for the life of the process;
        /// if it were only a local, it could be collected and its handle closed, letting a second
        /// copy start.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 系统启动优化加载,GobalData.allcatalog资源
        /// </summary>
        public static void InitProc()
        {
            // The splash is shown before the try, so it is closed at the end whether or not a step
            // fails.
            Splasher.Show();
            // Any exception skips all remaining steps, is logged, and startup continues to the
            // welcome message. The pauses add up: 19 sleeps of 200 ms inside the try plus one
            // after the welcome text give at least 4000 ms of waiting, however fast the
            // initialisers run.
            try
            {
                System.Threading.Thread.Sleep(200);                
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Interface Information ...");
                GobalData.YB_FmMain_Init_Menu_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Design Form parameter information ...");
                GobalData.YB_FmMain_Init_DesignForm_Param_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Program Default Information ...");
                GobalData.YB_FmMain_Init_Program_Default_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Scene Default Information ...");
                GobalData.YB_FmMain_Init_Scene_Default_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Pictures Default Information ...");
                GobalData.YB_FmMain_Init_Picture_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Picture Unit Default Information ...");
                GobalData.YB_FmMain_Init_Pic_Unit_Default_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Video Default Information ...");
                GobalData.YB_FmMain_Init_Video_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Video Unit Default Information ...");
                GobalData.YB_FmMain_Init_Video_Unit_Default_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Dial Default Information ...");
                GobalData.YB_FmMain_Init_ClockPanel_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Time Default Information ...");
                GobalData.YB_FmMain_Init_TimePanel_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization Timer Default Information ...");
                GobalData.YB_FmMain_Init_CountDown_Default_Val_Settings();

                // The lunar and sensor steps set no status, so the splash keeps showing the timer
                // message while they run.
                System.Threading.Thread.Sleep(200);
                GobalData.YB_FmMain_Init_Lunar_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                GobalData.YB_FmMain_Init_Sensor_Default_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization FontTable Information ...");
                GobalData.YB_FmMain_Init_FontTable_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization FTP Server Information ...");
                GobalData.YB_FmMain_Init_FTP_Val_Settings();
                #region 视频转换加载优化


                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization VideoConvert Default Information ...");
                GobalData.YB_FmMain_Init_VideoConvert_Val_Settings();

                System.Threading.Thread.Sleep(200);
                Splasher.Status = GobalData.allcatalog.GetString("Please wait,Initialization VideoSize Default Information ...");
                GobalData.YB_FmMain_Init_VideoSize_Val_Settings();


                #endregion

                // The device step has no pause before it. Like the two effect steps after it, it
                // sets no status text.
                GobalData.YB_FmMain_Init_Device_Val_Settings();

                System.Threading.Thread.Sleep(200);
                GobalData.YB_FmMain_Init_DisplayEffect_Settings_Xml_Doc();

                System.Threading.Thread.Sleep(200);
                GobalData.YB_FmMain_Init_EffectRunSpeed_Settings_Xml_Doc();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the class and method names.
                GobalData.gdata_YB_ErrorLog.YB_WriterLog("SysProc", "InitProc", ex.Message);
            }
            
            // Reached after success or a logged failure alike, so the splash always ends on the
            // welcome text before it closes.
            Splasher.Status = GobalData.allcatalog.GetString("Welcome to use this system ...");
            System.Threading.Thread.Sleep(200);
            Splasher.Close();

        }

        /// <summary>
        /// 退出系统时释放相关数据
        /// </summary>
        public static void DisposeProc()
        {
        }

        /// <summary>
        /// 防止程序不被重复打开
        /// </summary>
        public static void IsRunProc()
        {
            // The name is Application.ProductName, so every running copy of the same product opens
            // the same mutex. Passing false means this thread does not take ownership on creation.
            mutex = new Mutex(false, Application.ProductName);
            // A zero timeout makes WaitOne test and return at once: true means this process now
            // owns the mutex, and false means another instance holds it.
            bool BoolValue = !mutex.WaitOne(0, false);
            if (BoolValue)
            {
                // The exception is the only signal of a duplicate instance; otherwise the method
                // returns normally.
                throw new Exception(Application.ProductName + " is Running!");
            }

        }
        

    }
}
