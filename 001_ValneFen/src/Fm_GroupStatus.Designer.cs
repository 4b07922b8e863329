namespace ValneFen
{
    partial class Fm_GroupStatus
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_GroupStatus));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Send = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Send_All_Faild = new System.Windows.Forms.ToolStripButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_Body = new System.Windows.Forms.Panel();
            this.groupBox_Screen = new System.Windows.Forms.GroupBox();
            this.table1 = new XPTable.Models.Table();
            this.toolStrip1.SuspendLayout();
            this.panel_Body.SuspendLayout();
            this.groupBox_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Send,
            this.toolStripBtn_Stop,
            this.toolStripButton_Send_All_Faild});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(834, 40);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_Send
            // 
            this.toolStripButton_Send.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Send.Image")));
            this.toolStripButton_Send.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Send.Name = "toolStripButton_Send";
            this.toolStripButton_Send.Size = new System.Drawing.Size(41, 37);
            this.toolStripButton_Send.Text = "Send";
            this.toolStripButton_Send.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Send.Click += new System.EventHandler(this.toolStripButton_Send_Click);
            // 
            // toolStripBtn_Stop
            // 
            this.toolStripBtn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_Stop.Image")));
            this.toolStripBtn_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_Stop.Name = "toolStripBtn_Stop";
            this.toolStripBtn_Stop.Size = new System.Drawing.Size(39, 37);
            this.toolStripBtn_Stop.Text = "Stop";
            this.toolStripBtn_Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_Stop.Visible = false;
            this.toolStripBtn_Stop.Click += new System.EventHandler(this.toolStripBtn_Stop_Click);
            // 
            // toolStripButton_Send_All_Faild
            // 
            this.toolStripButton_Send_All_Faild.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Send_All_Faild.Image")));
            this.toolStripButton_Send_All_Faild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Send_All_Faild.Name = "toolStripButton_Send_All_Faild";
            this.toolStripButton_Send_All_Faild.Size = new System.Drawing.Size(77, 37);
            this.toolStripButton_Send_All_Faild.Text = "Send again";
            this.toolStripButton_Send_All_Faild.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Send_All_Faild.Click += new System.EventHandler(this.toolStripButton_Send_All_Faild_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            // The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
            for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "16.bmp");
            this.imageList1.Images.SetKeyName(1, "8.bmp");
            this.imageList1.Images.SetKeyName(2, "checked.bmp");
            this.imageList1.Images.SetKeyName(3, "unchecked.bmp");
            // 
            // panel_Body
            // 
            this.panel_Body.Controls.Add(this.groupBox_Screen);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(834, 282);
            this.panel_Body.TabIndex = 2;
            // 
            // groupBox_Screen
            // 
            this.groupBox_Screen.Controls.Add(this.table1);
            this.groupBox_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Screen.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Screen.Name = "groupBox_Screen";
            this.groupBox_Screen.Size = new System.Drawing.Size(834, 282);
            this.groupBox_Screen.TabIndex = 0;
            this.groupBox_Screen.TabStop = false;
            this.groupBox_Screen.Text = "Screen";
            // 
            // table1
            // 
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(3, 17);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(828, 262);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // Fm_GroupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 322);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Fm_GroupStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Group Manage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_GroupSend_FormClosing);
            this.Load += new System.EventHandler(this.Fm_GroupSend_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel_Body.ResumeLayout(false);
            this.groupBox_Screen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel_Body;
        private System.Windows.Forms.GroupBox groupBox_Screen;
        private System.Windows.Forms.ToolStripButton toolStripButton_Send;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Stop;
        private XPTable.Models.Table table1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Send_All_Faild;
    }
}
