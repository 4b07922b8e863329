/*
 * The constructor keeps the server address, port, user and password, and every FTP action opens
 * its own session through YB_Ftp_Login and quits it afterwards, so no connection lives between
 * calls. Loading fills the list once with the names from the root folder. Download joins the save
 * folder with the selected name and fetches the file from the root.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EnterpriseDT.Net.Ftp;
using GNU.Gettext.WinForms;

namespace ValneFen
{
    /// <summary>
    /// FTP下载: lists the files in the root folder of the card's FTP server and downloads the
    /// selected one into the chosen local folder. Download with no file selected does nothing but
    /// ask for one; FTP failures are shown in the status line.
    /// </summary>
    public partial class Fm_FtpDownLoad : Form
    {
        private ObjectPropertiesStore store = new ObjectPropertiesStore();

        private string _ftp_ip;

        private int _ftp_port;

        private string _ftp_user;

        private string _ftp_pwd;

        public Fm_FtpDownLoad(string ftp_ip, int ftp_port, string ftp_user, string ftp_pwd)
        {
            this.InitializeComponent();
            Localizer.Localize(this, GobalData.allcatalog, this.store);
            this._ftp_ip = ftp_ip;
            this._ftp_port = ftp_port;
            this._ftp_user = ftp_user;
            this._ftp_pwd = ftp_pwd;
            // The save folder starts as the application's startup folder until Select picks
            // another.
            this.txtBox_save_path.Text = Application.StartupPath;
        }

        private void Fm_FtpDownLoad_Load(object sender, EventArgs e)
        {
            try
            {
                FTPClient ftp = this.YB_Ftp_Login();
                foreach (FTPFile file in ftp.DirDetails("/"))
                {
                    // Directories are skipped, so the list holds only plain file names from the
                    // root folder.
                    if (!file.Dir)
                    {
                        this.listBox_files.Items.Add(file.Name);
                    }
                }
                ftp.Quit();
            }
            catch (Exception ex)
            {
                // If a call fails, the list keeps whatever names were added before the failure.
                this.lab_status.Text = ex.Message;
            }
        }

        private FTPClient YB_Ftp_Login()
        {
            FTPClient ftp = new FTPClient(this._ftp_ip, this._ftp_port);
            ftp.Login(this._ftp_user, this._ftp_pwd);
            return ftp;
        }

        private void btn_select_folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.txtBox_save_path.Text = dlg.SelectedPath;
            }
        }

        private void btn_download_Click(object sender, EventArgs e)
        {
            if (this.listBox_files.SelectedItem == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select an item!"));
                return;
            }
            string filename = (string)this.listBox_files.SelectedItem;
            // The folder text is trimmed, then joined with the name; for example "C:\out " and
            // "a.txt" give "C:\out\a.txt".
            string local_path = Path.Combine(this.txtBox_save_path.Text.Trim(), filename);
            try
            {
                FTPClient ftp = this.YB_Ftp_Login();
                // The remote path is the root plus the name, matching the folder the list was read
                // from.
                ftp.Get(local_path, "/" + filename);
                ftp.Quit();
                // On success the status line shows where the file was written.
                this.lab_status.Text = local_path;
            }
            catch (Exception ex)
            {
                this.lab_status.Text = ex.Message;
            }
        }
    }
}
