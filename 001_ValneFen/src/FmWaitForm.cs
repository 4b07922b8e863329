/*
 * Shows the progress and log of sending a screen program and lets the user start, stop, clear the
 * log or close. A subscriber handles the three events and feeds progress and log text back through
 * the public properties; each setter stores the value and posts the control update to the UI
 * thread with BeginInvoke, so the properties can be set from a worker thread. Send and Stop are
 * always toggled opposite each other: Send starts an upload and enables Stop, while Stop, a 100%
 * total or SetButtonStatus enables Send again.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GNU.Gettext;
using GNU.Gettext.WinForms;
using System.Resources;


namespace ValneFen
{
    public partial class FmWaitForm: Form
    {
        /// <summary>
        /// Raised by the Send button with the info given to the constructor.
        /// </summary>
        public delegate void YBStartUploadHandler(ValneFen.YBProgram.YBScreenSendInfo screensendinfo);
        public delegate void YBWaitClosedHandler();
        public delegate void YBWaitStopedHandler();

         //Define a Get message event for display UI window
        public event YBWaitStopedHandler YBWaitStoped = null; //Stop send message
        public event YBWaitClosedHandler YBWaitClosed = null; //send window is closed
        public event YBStartUploadHandler YBStartUpload = null;
       
        /// <summary>
        /// Holds the state the localizer keeps for this form's controls.
        /// </summary>
        private ObjectPropertiesStore store = new ObjectPropertiesStore();
        private int _progress_singlefile_val = 0;
        private int _progress_val = 0;
        private string _logInfo = "";
        /// <summary>
        /// Kept only to hand back through YBStartUpload each time Send is clicked.
        /// </summary>
        private ValneFen.YBProgram.YBScreenSendInfo m_screensendinfo;
          
        public FmWaitForm(ValneFen.YBProgram.YBScreenSendInfo screensendinfo)
        {
            InitializeComponent();

            // Localize the form
            Localizer.Localize(this, GobalData.allcatalog, store);
            
            m_screensendinfo = screensendinfo;
        }

        public int YB_Progress_Value
        {
            set
            {
                // The value goes to a ProgressBar left at its default 0 to 100 range, so it must
                // stay in that range or the posted update throws on the UI thread.
                _progress_val = value;
                YB_Refresh_Progress_Total(_progress_val);
            }
            get
            {
                return _progress_val;
            }
        }



        public int YB_Progress_SingleFile_Value
        {
            set
            {
                // Same 0 to 100 range as the total; stored now, drawn when the UI thread runs the
                // posted update.
                _progress_singlefile_val = value;
                YB_Refresh_Progress_SingleFile(_progress_singlefile_val);
            }
            get
            {
                return _progress_singlefile_val;
            }

        }


        public string YB_LogInfo
        {
            set
            {
                // Each set appends to the box instead of replacing it, so any line break must be
                // part of the value; the getter returns only the last piece set.
                _logInfo = value;
                YB_Display_LogInfo(_logInfo);
            }
            get
            {
                return _logInfo;
            }
        }



       private void YB_Refresh_Progress_Total(int val)
       {
           MethodInvoker method = new MethodInvoker(
               delegate()
               {
                   if (gpbox_progress != null)
                   {
                       //progress of the whole process
                       string text_totalprocess = GobalData.allcatalog.GetString("Total Progress [{0}%]");
                       // The translated caption keeps a {0} slot; with no translation and val 40
                       // it reads "Total Progress [40%]".
                       string text_totalprocess_show = String.Format(text_totalprocess, val.ToString());
                       gpbox_progress.Text = text_totalprocess_show;
                   }

                   if (progressBar_Total != null)
                   {
                       progressBar_Total.Value = val;
                       // Exactly 100 ends the run from the form's side: Send is offered again and
                       // Stop disabled, as after a Stop click.
                       if (val == 100)
                       {
                           btn_send.Enabled = true;
                           btn_Cancel.Enabled = false;
                       }
                   }
               }
           );
           // Because the update is queued, a value set inside the YBStartUpload handler is applied
           // after btn_send_Click finishes its own button changes.
           this.BeginInvoke(method);
       }

       private void YB_Refresh_Progress_SingleFile(int val)
       {
           
           MethodInvoker method = new MethodInvoker(
               delegate()
               {
                   //progress of one file of process
                   if (gBox_Single_Progress != null)
                   {
                       string text_singlefileprocess = GobalData.allcatalog.GetString("Current Progress [{0}%]");
                       string text_singprocess_show = String.Format(text_singlefileprocess, val.ToString());
                       gBox_Single_Progress.Text = text_singprocess_show;
                   }

                   if (progressBar_SingleFile != null)
                   {                      
                       progressBar_SingleFile.Value = val;
                   }
               }
           );
           this.BeginInvoke(method);
       }

       private void YB_Display_LogInfo(string loginfo)
       {
           try
           {
               MethodInvoker method = new MethodInvoker(
                   delegate()
                   {
                       if (richTextBox_LogInfo != null)
                       {
                           richTextBox_LogInfo.AppendText(loginfo);
                           // Moving the caret to the end and focusing the box scrolls it to the
                           // newest text.
                           richTextBox_LogInfo.SelectionStart = richTextBox_LogInfo.TextLength;
                           richTextBox_LogInfo.Focus();								
                       }	
				   }
			   );
               // The catch covers only posting the delegate; anything thrown inside it happens
               // later on the UI thread, outside this try.
               this.BeginInvoke(method);
           }
           catch (Exception ex)
           {
               ex.ToString(); //no process
           }
       }

       /// <summary>
       /// Posts the idle button state (Send on, Stop off) to the UI thread, so it can be called
       /// from a worker thread.
       /// </summary>
       public void SetButtonStatus()
       {
           try
           {
               MethodInvoker method = new MethodInvoker(
                   delegate()
                   {
                       btn_send.Enabled = true;
                       btn_Cancel.Enabled = false;						
				   }
			   );
               this.BeginInvoke(method);
           }
           catch (Exception ex)
           {
               ex.ToString(); //no process
           }
       }


       private void FmWaitForm_Load(object sender, EventArgs e)
       {			
            // Stop stays disabled until Send starts an upload.
            btn_Cancel.Enabled = false; //initiate stop button

            //progress of the whole process.
            string text_totalprocess = GobalData.allcatalog.GetString("Total Progress [{0}%]");
            // The designer captions are replaced here with the translated format at 0%.
            string text_totalprocess_show = String.Format(text_totalprocess, 0);
            gpbox_progress.Text = text_totalprocess_show;

             //progress of one file of process
            string text_singlefileprocess = GobalData.allcatalog.GetString("Current Progress [{0}%]");
            string text_singprocess_show = String.Format(text_singlefileprocess, 0);
            gBox_Single_Progress.Text = text_singprocess_show;
       }

       private void btn_Cancel_Click(object sender, EventArgs e)
       {
           //callback send window
           if (YBWaitStoped != null)
           {
               // Subscribers are told first; the buttons switch back whether or not a handler is
               // attached.
               this.YBWaitStoped();
           }
           btn_send.Enabled = true;
           btn_Cancel.Enabled = false;
           
       }

       private void btn_clear_log_Click(object sender, EventArgs e)
       {
           // Clears the display only; YB_LogInfo still returns the last text set.
           richTextBox_LogInfo.Text = "";
       }

       private void btn_send_Click(object sender, EventArgs e)
       {
           // Bars are reset directly, since this runs on the UI thread, before the handler can
           // post new values.
           progressBar_SingleFile.Value = 0;
           progressBar_Total.Value = 0;
           if (YBStartUpload != null)
           {
               // The handler runs synchronously; the button swap below happens after it returns.
               this.YBStartUpload(m_screensendinfo);
           }
           btn_send.Enabled = false;
           btn_Cancel.Enabled = true;
       }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FmWaitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //callback MainFormdialog For to reset window status
            if (YBWaitClosed != null)
            {
                // Raised on every close, including the Close button, and the close is never
                // cancelled here.
                this.YBWaitClosed();
            }
        }
    }
  
}
