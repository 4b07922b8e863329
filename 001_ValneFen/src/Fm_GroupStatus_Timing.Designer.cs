using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using ValneFen.YBProgram;

namespace ValneFen
{
	public partial class Fm_GroupStatus_Timing : Form
	{
		private IContainer components;

		private ToolStrip toolStrip1;

		private Panel panel_Body;

		private GroupBox groupBox_Screen;

		private ToolStripButton toolStripButton_Send;

		private ToolStripButton toolStripButton2;

		private Table table1;

		private ImageList imageList1;

		private ToolStripButton toolStripButton_Send_All_Faild;

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Fm_GroupStatus_Timing));
			this.toolStrip1 = new ToolStrip();
			this.toolStripButton_Send = new ToolStripButton();
			this.toolStripButton2 = new ToolStripButton();
			this.toolStripButton_Send_All_Faild = new ToolStripButton();
			this.imageList1 = new ImageList(this.components);
			this.panel_Body = new Panel();
			this.groupBox_Screen = new GroupBox();
			this.table1 = new Table();
			this.toolStrip1.SuspendLayout();
			this.panel_Body.SuspendLayout();
			this.groupBox_Screen.SuspendLayout();
			this.table1.BeginInit();
			base.SuspendLayout();
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripButton_Send,
				this.toolStripButton2,
				this.toolStripButton_Send_All_Faild
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(754, 40);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripButton_Send.Image = (Image)componentResourceManager.GetObject("toolStripButton_Send.Image");
			this.toolStripButton_Send.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_Send.Name = "toolStripButton_Send";
			this.toolStripButton_Send.Size = new Size(41, 37);
			this.toolStripButton_Send.Text = "Send";
			this.toolStripButton_Send.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripButton_Send.Click += new EventHandler(this.toolStripButton_Send_Click);
			this.toolStripButton2.Image = (Image)componentResourceManager.GetObject("toolStripButton2.Image");
			this.toolStripButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new Size(39, 37);
			this.toolStripButton2.Text = "Stop";
			this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripButton_Send_All_Faild.Image = (Image)componentResourceManager.GetObject("toolStripButton_Send_All_Faild.Image");
			this.toolStripButton_Send_All_Faild.ImageTransparentColor = Color.Magenta;
			this.toolStripButton_Send_All_Faild.Name = "toolStripButton_Send_All_Faild";
			this.toolStripButton_Send_All_Faild.Size = new Size(90, 37);
			this.toolStripButton_Send_All_Faild.Text = "Send All Faild";
			this.toolStripButton_Send_All_Faild.TextImageRelation = TextImageRelation.ImageAboveText;
			this.toolStripButton_Send_All_Faild.Click += new EventHandler(this.toolStripButton_Send_All_Faild_Click);
			this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			// The .resx carries no ImageStream (Mono cannot write one): blank icons stand in.
			for (int i = 0; i < 4; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "16.bmp");
			this.imageList1.Images.SetKeyName(1, "8.bmp");
			this.imageList1.Images.SetKeyName(2, "checked.bmp");
			this.imageList1.Images.SetKeyName(3, "unchecked.bmp");
			this.panel_Body.Controls.Add(this.groupBox_Screen);
			this.panel_Body.Dock = DockStyle.Fill;
			this.panel_Body.Location = new Point(0, 40);
			this.panel_Body.Name = "panel_Body";
			this.panel_Body.Size = new Size(754, 282);
			this.panel_Body.TabIndex = 2;
			this.groupBox_Screen.Controls.Add(this.table1);
			this.groupBox_Screen.Dock = DockStyle.Fill;
			this.groupBox_Screen.Location = new Point(0, 0);
			this.groupBox_Screen.Name = "groupBox_Screen";
			this.groupBox_Screen.Size = new Size(754, 282);
			this.groupBox_Screen.TabIndex = 0;
			this.groupBox_Screen.TabStop = false;
			this.groupBox_Screen.Text = "屏幕";
			this.table1.Dock = DockStyle.Fill;
			this.table1.Location = new Point(3, 17);
			this.table1.Name = "table1";
			this.table1.Size = new Size(748, 262);
			this.table1.TabIndex = 0;
			this.table1.Text = "table1";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(754, 322);
			base.Controls.Add(this.panel_Body);
			base.Controls.Add(this.toolStrip1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "Fm_GroupStatus_Timing";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "群组管理";
			base.FormClosing += new FormClosingEventHandler(this.Fm_GroupSend_FormClosing);
			base.Load += new EventHandler(this.Fm_GroupSend_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel_Body.ResumeLayout(false);
			this.groupBox_Screen.ResumeLayout(false);
			this.table1.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
