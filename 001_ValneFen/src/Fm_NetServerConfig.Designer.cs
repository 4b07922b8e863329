namespace ValneFen
{
    partial class Fm_NetServerConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_NetServerConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtbox_ServerIP = new System.Windows.Forms.TextBox();
            this.num_ServerPort = new System.Windows.Forms.NumericUpDown();
            this.btn_LocalIP = new System.Windows.Forms.Button();
            this.btn_StartServer = new System.Windows.Forms.Button();
            this.btn_StopServer = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_ServerPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server IP Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Server Port";
            // 
            // txtbox_ServerIP
            // 
            this.txtbox_ServerIP.Location = new System.Drawing.Point(10, 33);
            this.txtbox_ServerIP.Name = "txtbox_ServerIP";
            this.txtbox_ServerIP.Size = new System.Drawing.Size(128, 21);
            this.txtbox_ServerIP.TabIndex = 12;
            this.txtbox_ServerIP.Text = "192.168.2.100";
            // 
            // num_ServerPort
            // 
            this.num_ServerPort.Location = new System.Drawing.Point(265, 33);
            this.num_ServerPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_ServerPort.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_ServerPort.Name = "num_ServerPort";
            this.num_ServerPort.Size = new System.Drawing.Size(77, 21);
            this.num_ServerPort.TabIndex = 11;
            this.num_ServerPort.Value = new decimal(new int[] {
            8001,
            0,
            0,
            0});
            // 
            // btn_LocalIP
            // 
            this.btn_LocalIP.Location = new System.Drawing.Point(141, 32);
            this.btn_LocalIP.Name = "btn_LocalIP";
            this.btn_LocalIP.Size = new System.Drawing.Size(66, 23);
            this.btn_LocalIP.TabIndex = 13;
            this.btn_LocalIP.Text = "Local IP";
            this.btn_LocalIP.UseVisualStyleBackColor = true;
            this.btn_LocalIP.Click += new System.EventHandler(this.btn_LocalIP_Click);
            // 
            // btn_StartServer
            // 
            this.btn_StartServer.Location = new System.Drawing.Point(10, 99);
            this.btn_StartServer.Name = "btn_StartServer";
            this.btn_StartServer.Size = new System.Drawing.Size(100, 23);
            this.btn_StartServer.TabIndex = 14;
            this.btn_StartServer.Text = "Start server";
            this.btn_StartServer.UseVisualStyleBackColor = true;
            this.btn_StartServer.Click += new System.EventHandler(this.btn_StartServer_Click);
            // 
            // btn_StopServer
            // 
            this.btn_StopServer.Location = new System.Drawing.Point(125, 99);
            this.btn_StopServer.Name = "btn_StopServer";
            this.btn_StopServer.Size = new System.Drawing.Size(100, 23);
            this.btn_StopServer.TabIndex = 15;
            this.btn_StopServer.Text = "Stop server";
            this.btn_StopServer.UseVisualStyleBackColor = true;
            this.btn_StopServer.Click += new System.EventHandler(this.btn_StopServer_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(242, 99);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 23);
            this.btn_Close.TabIndex = 16;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Fm_NetServerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 134);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_StopServer);
            this.Controls.Add(this.btn_StartServer);
            this.Controls.Add(this.btn_LocalIP);
            this.Controls.Add(this.txtbox_ServerIP);
            this.Controls.Add(this.num_ServerPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_NetServerConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server configuration";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_NetServerConfig_FormClosing);
            this.Load += new System.EventHandler(this.Fm_NetServerConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_ServerPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtbox_ServerIP;
        private System.Windows.Forms.NumericUpDown num_ServerPort;
        private System.Windows.Forms.Button btn_LocalIP;
        private System.Windows.Forms.Button btn_StartServer;
        private System.Windows.Forms.Button btn_StopServer;
        private System.Windows.Forms.Button btn_Close;

    }
}
