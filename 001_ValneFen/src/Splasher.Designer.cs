using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValneFen
{
    public partial class Splasher : Form
    {
        private IContainer components;

        private Label lab_title;

        private Label lab_status;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lab_title = new Label();
            this.lab_status = new Label();
            base.SuspendLayout();
            this.lab_title.Font = new Font("Microsoft Sans Serif", 16f, FontStyle.Bold);
            this.lab_title.Location = new Point(12, 30);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new Size(396, 40);
            this.lab_title.Text = "Welcome Window";
            this.lab_title.TextAlign = ContentAlignment.MiddleCenter;
            this.lab_status.Location = new Point(12, 110);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new Size(396, 20);
            this.lab_status.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(420, 140);
            base.Controls.Add(this.lab_title);
            base.Controls.Add(this.lab_status);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Splasher";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welcome Window";
            base.ResumeLayout(false);
        }
    }
}
