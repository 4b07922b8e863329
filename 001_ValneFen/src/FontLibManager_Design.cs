/*
 * Designer part of the font manager form. It places the checkable font grid above the XPTable send
 * table, each with its own context menu, and declares the controls plus the fxi and screen_param
 * fields used by the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    partial class FontLibManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the two context menus only when disposing is true.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FontLibManager));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Column9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Selectall = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Cancelselected = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_sendall = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_pausesending = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.table1 = new XPTable.Models.Table();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dataGridView2);
            this.groupBox3.Location = new System.Drawing.Point(3, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(426, 235);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "fonts information list";
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column9,
            this.Column5,
            this.Column6,
            this.Column7});
            this.dataGridView2.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView2.Location = new System.Drawing.Point(7, 21);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersWidth = 20;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.Size = new System.Drawing.Size(414, 208);
            this.dataGridView2.TabIndex = 0;
            // 
            // Column9
            // 
            this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column9.HeaderText = "option";
            this.Column9.Name = "Column9";
            this.Column9.Width = 50;
            // 
            // Column5
            // 
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column5.HeaderText = "fonts name";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column6.HeaderText = "fonts directory";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 120;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column7.HeaderText = "fonts capacity";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Selectall,
            this.ToolStripMenuItem_Cancelselected});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 48);
            // 
            // ToolStripMenuItem_Selectall
            // 
            this.ToolStripMenuItem_Selectall.Name = "ToolStripMenuItem_Selectall";
            this.ToolStripMenuItem_Selectall.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem_Selectall.Text = "Select all";
            this.ToolStripMenuItem_Selectall.Click += new System.EventHandler(this.ToolStripMenuItem_Selectall_Click);
            // 
            // ToolStripMenuItem_Cancelselected
            // 
            this.ToolStripMenuItem_Cancelselected.Name = "ToolStripMenuItem_Cancelselected";
            this.ToolStripMenuItem_Cancelselected.Size = new System.Drawing.Size(166, 22);
            this.ToolStripMenuItem_Cancelselected.Text = "Cancel selected";
            this.ToolStripMenuItem_Cancelselected.Click += new System.EventHandler(this.ToolStripMenuItem_Cancelselected_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_sendall,
            this.ToolStripMenuItem_pausesending});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 70);
            // 
            // ToolStripMenuItem_sendall
            // 
            this.ToolStripMenuItem_sendall.Name = "ToolStripMenuItem_sendall";
            this.ToolStripMenuItem_sendall.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItem_sendall.Text = "Send all";
            this.ToolStripMenuItem_sendall.Click += new System.EventHandler(this.ToolStripMenuItem_sendall_Click);
            // 
            // ToolStripMenuItem_pausesending
            // 
            this.ToolStripMenuItem_pausesending.Name = "ToolStripMenuItem_pausesending";
            this.ToolStripMenuItem_pausesending.Size = new System.Drawing.Size(160, 22);
            this.ToolStripMenuItem_pausesending.Text = "Pause sending";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.table1);
            this.groupBox4.Location = new System.Drawing.Point(3, 253);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(426, 201);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "群发信息列表";
            // 
            // table1
            // 
            this.table1.ContextMenuStrip = this.contextMenuStrip2;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(3, 17);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(420, 181);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // FontLibManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 466);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontLibManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Font_Install";
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private FetchXMLInfo fxi;
        private string[] screen_param;
        private XPTable.Models.Table table1;
        /// <summary>
        /// Checkbox column at grid index 0, read as the font selection by the send paths.
        /// </summary>
        private DataGridViewCheckBoxColumn Column9;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridView dataGridView2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_Selectall;
        private ToolStripMenuItem ToolStripMenuItem_Cancelselected;
        private ContextMenuStrip contextMenuStrip2;
        /// <summary>
        /// Runs the same send-all as the toolbar button.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem_sendall;
        private ToolStripMenuItem ToolStripMenuItem_pausesending;

    }
}
