/*
 * Lets the user pick a local folder and follow its upload to an FTP server, logging each result
 * and driving a per-file and a total progress bar. On load the form builds the helper and the Ftp
 * object and subscribes to their finished and progress events. The handlers that touch controls
 * post that work through BeginInvoke. Clicking upload counts the folder's files into g_file_total
 * and starts a worker thread. Each upload-finished event then moves g_file_upload_count toward
 * that total.
 */
using FtpClient;
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ValneFen
{
	public partial class Fm_Ftp : Form
	{
		private int g_ftp_port;

		private string g_select_dirpath = "";

		/// <summary>
		/// Set by the upload click from the helper's file count, and reset to 0 once the finished
		/// count reaches it.
		/// </summary>
		private int g_file_total;

		private int g_file_upload_count;

		/// <summary>
		/// Raised by one per progress event rather than computed from byte sizes; the bar only
		/// takes it while it is at or below 100.
		/// </summary>
		private int g_progress_singlefile_val;

		private string g_ftp_ip = "";

		private string g_ftp_user = "";

		private string g_ftp_pwd = "";

		private ValneFen.ftp.FtpHelper g_Ftp_Helper;

		private FtpClass g_Ftp_Class;

		private Ftp g_Ftp;

		public Fm_Ftp()
		{
			this.InitializeComponent();
		}

		private void Fm_Ftp_Load(object sender, EventArgs e)
		{
			// Reads the server address, user name and password from a settings form that is
			// created here but never shown.
			Fm_Ftp_Settings fmFtpSetting = new Fm_Ftp_Settings();
			this.g_ftp_ip = fmFtpSetting.Ftp_SvrIp;
			this.g_ftp_user = fmFtpSetting.Ftp_UserName;
			this.g_ftp_pwd = fmFtpSetting.Ftp_Password;
			this.g_Ftp_Helper = new ValneFen.ftp.FtpHelper();
			this.g_Ftp = new Ftp()
			{
				FtpServer = this.g_ftp_ip,
				FtpUserName = this.g_ftp_user,
				FtpPassword = this.g_ftp_pwd,
				FtpModeUsePassive = false
			};
			// Links the per-file byte progress and the helper's directory and file completion
			// events to this form's handlers.
			this.g_Ftp.displayUpload += new DisplayUploadDelegate(this.Display_Upload_File_Progress);
			this.g_Ftp_Helper.FtpUploadfileFinished += new ValneFen.ftp.FtpHelper.FtpUploadFileFinishedHandler(this.g_Ftp_Helper_FtpUploadfileFinished);
			this.g_Ftp_Helper.FtpMKDirFinished += new ValneFen.ftp.FtpHelper.FtpMKDirFinishedHandler(this.g_Ftp_Helper_FtpMKDirFinished);
		}

		private void g_Ftp_Helper_FtpMKDirFinished(bool result, string dir)
		{
			// Turns slashes into backslashes and drops an \httpdocs\ segment, so /httpdocs/img
			// logs as http:\\<ip>\img.
			string str = dir.Replace("/", "\\").Replace("\\httpdocs\\", "\\");
			string str1 = "";
			if (result)
			{
				str1 = "创建目录成功！";
			}
			else
			{
				str1 = "创建目录失败！";
			}
			MethodInvoker methodInvoker = () => {
				this.richTextBox1.AppendText(string.Format("\n http:\\\\{0}{1},{2}", this.g_ftp_ip, str, str1));
			};
			base.BeginInvoke(methodInvoker);
		}

		private void g_Ftp_Helper_FtpUploadfileFinished(bool result, string filename)
		{
			// Same path rewrite as for directories: /httpdocs/a/b.png becomes \a\b.png in the log
			// line.
			string str = filename.Replace("/", "\\").Replace("\\httpdocs\\", "\\");
			string str1 = "";
			if (result)
			{
				str1 = "上传成功！";
			}
			else
			{
				str1 = "上传失败！";
			}
			MethodInvoker methodInvoker = () => {
				this.richTextBox1.AppendText(string.Format("\n http:\\\\{0}{1},{2}", this.g_ftp_ip, str, str1));
				this.progressBar_singlefile.Value = 0;
				this.g_file_upload_count++;
				// With 3 of 8 files done, 3/8*100 = 37.5, which the int cast truncates to 37.
				this.progressBar_total.Value = (int)((double)this.g_file_upload_count / (double)this.g_file_total * 100d);
				// On the last file both bars are forced to 100 and both counters are cleared, so
				// the next batch starts from zero.
				if (this.g_file_upload_count == this.g_file_total)
				{
					this.progressBar_singlefile.Value = 100;
					this.progressBar_total.Value = 100;
					this.g_file_upload_count = 0;
					this.g_file_total = 0;
				}
			};
			base.BeginInvoke(methodInvoker);
		}

		private void ToolMenuItem_ftp_set_Click(object sender, EventArgs e)
		{
			Fm_Ftp_Settings ip = new Fm_Ftp_Settings();
			// Only OK replaces the stored fields; the Ftp object built at load keeps the values it
			// was given then.
			if (ip.ShowDialog() == DialogResult.OK)
			{
				this.g_ftp_ip = ip.Ftp_SvrIp;
				this.g_ftp_user = ip.Ftp_UserName;
				this.g_ftp_pwd = ip.Ftp_Password;
			}
		}

		private void btn_select_folder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.g_select_dirpath = folderBrowserDialog.SelectedPath.Trim();
				this.txtBox_up_folder.Text = this.g_select_dirpath;
			}
		}

		private void btn_ftp_upload_Click(object sender, EventArgs e)
		{
			if (this.g_select_dirpath == "")
			{
				MessageBox.Show("请选择需要上传的文件夹");
				return;
			}
			this.progressBar_singlefile.Value = 0;
			this.progressBar_total.Value = 0;
			int num = 0;
			// The total is counted on the UI thread before the worker starts, so the finished
			// handler already has its divisor.
			this.g_file_total = this.g_Ftp_Helper.Get_Dir_File_Count(this.g_select_dirpath, ref num);
			(new System.Threading.Thread(new System.Threading.ThreadStart(this.Ftp_UnLoad_Thread_Proc))).Start();
		}

		private void Ftp_UnLoad_Thread_Proc()
		{
			try
			{
				string str = this.g_select_dirpath;
				string str1 = str.Substring(str.LastIndexOf("\\") + 1);
				string.Concat("/", str1);
			}
			catch (NullReferenceException)
			{
				MessageBox.Show("some fields are left empty", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void g_Ftp_Class_UploadFile_Evt(long totalFileSize, long nowFileSize)
		{
		}

		public void Display_Upload_File_Progress(long totalFileSize, long nowFileSize)
		{
			MethodInvoker methodInvoker = () => {
				((double)nowFileSize / totalFileSize).ToString();
				string[] strArrays = new string[] { Convert.ToString(nowFileSize), " out of ", Convert.ToString(totalFileSize), " left ", null, null };
				Fm_Ftp gProgressSinglefileVal = this;
				int num = gProgressSinglefileVal.g_progress_singlefile_val + 1;
				gProgressSinglefileVal.g_progress_singlefile_val = num;
				strArrays[4] = Convert.ToString(num);
				strArrays[5] = "%";
				string.Concat(strArrays);
				if (this.g_progress_singlefile_val <= 100)
				{
					this.progressBar_singlefile.Value = this.g_progress_singlefile_val;
				}
			};
			base.BeginInvoke(methodInvoker);
		}
	}
}
