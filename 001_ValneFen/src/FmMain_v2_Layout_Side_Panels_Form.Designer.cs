namespace ValneFen
{
    partial class FmMain_v2
    {
        private void InitializeComponentPart10()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain_v2));
            this.numUpDown_LigthPanel_correction_value.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDown_LigthPanel_correction_value.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numUpDown_LigthPanel_correction_value.Name = "numUpDown_LigthPanel_correction_value";
            this.numUpDown_LigthPanel_correction_value.Size = new System.Drawing.Size(99, 21);
            this.numUpDown_LigthPanel_correction_value.TabIndex = 2;
            this.numUpDown_LigthPanel_correction_value.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_correction_value_ValueChanged);
            // 
            // comboBox_LightPanel_Mode
            // 
            this.comboBox_LightPanel_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LightPanel_Mode.FormattingEnabled = true;
            this.comboBox_LightPanel_Mode.Location = new System.Drawing.Point(390, 28);
            this.comboBox_LightPanel_Mode.Name = "comboBox_LightPanel_Mode";
            this.comboBox_LightPanel_Mode.Size = new System.Drawing.Size(80, 20);
            this.comboBox_LightPanel_Mode.TabIndex = 1;
            this.comboBox_LightPanel_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_LightPanel_Mode_SelectedIndexChanged);
            // 
            // comboBox_LigthPanel_LigthUnit
            // 
            this.comboBox_LigthPanel_LigthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LigthPanel_LigthUnit.FormattingEnabled = true;
            this.comboBox_LigthPanel_LigthUnit.Location = new System.Drawing.Point(280, 28);
            this.comboBox_LigthPanel_LigthUnit.Name = "comboBox_LigthPanel_LigthUnit";
            this.comboBox_LigthPanel_LigthUnit.Size = new System.Drawing.Size(100, 20);
            this.comboBox_LigthPanel_LigthUnit.TabIndex = 1;
            this.comboBox_LigthPanel_LigthUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_LigthPanel_LigthUnit_SelectedIndexChanged);
            // 
            // comboBox_LightPanel_sensorType
            // 
            this.comboBox_LightPanel_sensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LightPanel_sensorType.FormattingEnabled = true;
            this.comboBox_LightPanel_sensorType.Location = new System.Drawing.Point(190, 28);
            this.comboBox_LightPanel_sensorType.Name = "comboBox_LightPanel_sensorType";
            this.comboBox_LightPanel_sensorType.Size = new System.Drawing.Size(80, 20);
            this.comboBox_LightPanel_sensorType.TabIndex = 1;
            this.comboBox_LightPanel_sensorType.SelectedIndexChanged += new System.EventHandler(this.comboBox_LightPanel_sensorType_SelectedIndexChanged);
            // 
            // lbl_LigthPanel_value_width
            // 
            this.lbl_LigthPanel_value_width.AutoSize = true;
            this.lbl_LigthPanel_value_width.Location = new System.Drawing.Point(590, 11);
            this.lbl_LigthPanel_value_width.Name = "lbl_LigthPanel_value_width";
            this.lbl_LigthPanel_value_width.Size = new System.Drawing.Size(71, 12);
            this.lbl_LigthPanel_value_width.TabIndex = 0;
            this.lbl_LigthPanel_value_width.Text = "Value width";
            // 
            // lbl_LigthPanel_correction_value
            // 
            this.lbl_LigthPanel_correction_value.AutoSize = true;
            this.lbl_LigthPanel_correction_value.Location = new System.Drawing.Point(480, 11);
            this.lbl_LigthPanel_correction_value.Name = "lbl_LigthPanel_correction_value";
            this.lbl_LigthPanel_correction_value.Size = new System.Drawing.Size(101, 12);
            this.lbl_LigthPanel_correction_value.TabIndex = 0;
            this.lbl_LigthPanel_correction_value.Text = "Correction value";
            // 
            // lbl_LigthPanel_Mode
            // 
            this.lbl_LigthPanel_Mode.AutoSize = true;
            this.lbl_LigthPanel_Mode.Location = new System.Drawing.Point(390, 11);
            this.lbl_LigthPanel_Mode.Name = "lbl_LigthPanel_Mode";
            this.lbl_LigthPanel_Mode.Size = new System.Drawing.Size(29, 12);
            this.lbl_LigthPanel_Mode.TabIndex = 0;
            this.lbl_LigthPanel_Mode.Text = "Mode";
            // 
            // lbl_LigthPanel_ligthUnit
            // 
            this.lbl_LigthPanel_ligthUnit.AutoSize = true;
            this.lbl_LigthPanel_ligthUnit.Location = new System.Drawing.Point(280, 11);
            this.lbl_LigthPanel_ligthUnit.Name = "lbl_LigthPanel_ligthUnit";
            this.lbl_LigthPanel_ligthUnit.Size = new System.Drawing.Size(65, 12);
            this.lbl_LigthPanel_ligthUnit.TabIndex = 0;
            this.lbl_LigthPanel_ligthUnit.Text = "Light unit";
            // 
            // lbl_LigthPanel_sensorType
            // 
            this.lbl_LigthPanel_sensorType.AutoSize = true;
            this.lbl_LigthPanel_sensorType.Location = new System.Drawing.Point(190, 11);
            this.lbl_LigthPanel_sensorType.Name = "lbl_LigthPanel_sensorType";
            this.lbl_LigthPanel_sensorType.Size = new System.Drawing.Size(71, 12);
            this.lbl_LigthPanel_sensorType.TabIndex = 0;
            this.lbl_LigthPanel_sensorType.Text = "sensor type";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox17);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(108, 133);
            this.panel3.TabIndex = 14;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.numUpDown_LigthPanel_H);
            this.groupBox17.Controls.Add(this.numUpDown_LigthPanel_Y);
            this.groupBox17.Controls.Add(this.numUpDown_LigthPanel_W);
            this.groupBox17.Controls.Add(this.numUpDown_LightPanel_X);
            this.groupBox17.Controls.Add(this.lbl_LigthPanel_H);
            this.groupBox17.Controls.Add(this.tb_LightPanel_Name);
            this.groupBox17.Controls.Add(this.lbl_LigthPanel_W);
            this.groupBox17.Controls.Add(this.lbl_LightPanel_Y);
            this.groupBox17.Controls.Add(this.lbl_LightPanel_X);
            this.groupBox17.Controls.Add(this.lbl_LightPanel_Name);
            this.groupBox17.Location = new System.Drawing.Point(0, -6);
            this.groupBox17.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox17.Size = new System.Drawing.Size(105, 138);
            this.groupBox17.TabIndex = 2;
            this.groupBox17.TabStop = false;
            // 
            // numUpDown_LigthPanel_H
            // 
            this.numUpDown_LigthPanel_H.Location = new System.Drawing.Point(54, 114);
            this.numUpDown_LigthPanel_H.Name = "numUpDown_LigthPanel_H";
            this.numUpDown_LigthPanel_H.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_LigthPanel_H.TabIndex = 2;
            this.numUpDown_LigthPanel_H.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_H_ValueChanged);
            // 
            // numUpDown_LigthPanel_Y
            // 
            this.numUpDown_LigthPanel_Y.Location = new System.Drawing.Point(54, 70);
            this.numUpDown_LigthPanel_Y.Name = "numUpDown_LigthPanel_Y";
            this.numUpDown_LigthPanel_Y.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_LigthPanel_Y.TabIndex = 2;
            this.numUpDown_LigthPanel_Y.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_Y_ValueChanged);
            // 
            // numUpDown_LigthPanel_W
            // 
            this.numUpDown_LigthPanel_W.Location = new System.Drawing.Point(4, 114);
            this.numUpDown_LigthPanel_W.Name = "numUpDown_LigthPanel_W";
            this.numUpDown_LigthPanel_W.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_LigthPanel_W.TabIndex = 2;
            this.numUpDown_LigthPanel_W.ValueChanged += new System.EventHandler(this.numUpDown_LigthPanel_W_ValueChanged);
            // 
            // numUpDown_LightPanel_X
            // 
            this.numUpDown_LightPanel_X.Location = new System.Drawing.Point(4, 70);
            this.numUpDown_LightPanel_X.Name = "numUpDown_LightPanel_X";
            this.numUpDown_LightPanel_X.Size = new System.Drawing.Size(45, 21);
            this.numUpDown_LightPanel_X.TabIndex = 2;
            this.numUpDown_LightPanel_X.ValueChanged += new System.EventHandler(this.numUpDown_LightPanel_X_ValueChanged);
            // 
            // lbl_LigthPanel_H
            // 
            this.lbl_LigthPanel_H.AutoSize = true;
            this.lbl_LigthPanel_H.Location = new System.Drawing.Point(52, 99);
            this.lbl_LigthPanel_H.Name = "lbl_LigthPanel_H";
            this.lbl_LigthPanel_H.Size = new System.Drawing.Size(41, 12);
            this.lbl_LigthPanel_H.TabIndex = 0;
            this.lbl_LigthPanel_H.Text = "Height";
            // 
            // tb_LightPanel_Name
            // 
            this.tb_LightPanel_Name.Location = new System.Drawing.Point(4, 28);
            this.tb_LightPanel_Name.Name = "tb_LightPanel_Name";
            this.tb_LightPanel_Name.Size = new System.Drawing.Size(95, 21);
            this.tb_LightPanel_Name.TabIndex = 1;
            this.tb_LightPanel_Name.TextChanged += new System.EventHandler(this.tb_LightPanel_Name_TextChanged);
            // 
            // lbl_LigthPanel_W
            // 
            this.lbl_LigthPanel_W.AutoSize = true;
            this.lbl_LigthPanel_W.Location = new System.Drawing.Point(2, 99);
            this.lbl_LigthPanel_W.Name = "lbl_LigthPanel_W";
            this.lbl_LigthPanel_W.Size = new System.Drawing.Size(35, 12);
            this.lbl_LigthPanel_W.TabIndex = 0;
            this.lbl_LigthPanel_W.Text = "Width";
            // 
            // lbl_LightPanel_Y
            // 
            this.lbl_LightPanel_Y.AutoSize = true;
            this.lbl_LightPanel_Y.Location = new System.Drawing.Point(52, 55);
            this.lbl_LightPanel_Y.Name = "lbl_LightPanel_Y";
            this.lbl_LightPanel_Y.Size = new System.Drawing.Size(11, 12);
            this.lbl_LightPanel_Y.TabIndex = 0;
            this.lbl_LightPanel_Y.Text = "Y";
            // 
            // lbl_LightPanel_X
            // 
            this.lbl_LightPanel_X.AutoSize = true;
            this.lbl_LightPanel_X.Location = new System.Drawing.Point(2, 55);
            this.lbl_LightPanel_X.Name = "lbl_LightPanel_X";
            this.lbl_LightPanel_X.Size = new System.Drawing.Size(11, 12);
            this.lbl_LightPanel_X.TabIndex = 0;
            this.lbl_LightPanel_X.Text = "X";
            // 
            // lbl_LightPanel_Name
            // 
            this.lbl_LightPanel_Name.AutoSize = true;
            this.lbl_LightPanel_Name.Location = new System.Drawing.Point(2, 12);
            this.lbl_LightPanel_Name.Name = "lbl_LightPanel_Name";
            this.lbl_LightPanel_Name.Size = new System.Drawing.Size(29, 12);
            this.lbl_LightPanel_Name.TabIndex = 0;
            this.lbl_LightPanel_Name.Text = "Name";
            // 
            // MainPanel_right
            // 
            this.MainPanel_right.Controls.Add(this.panel_attri_middle);
            this.MainPanel_right.Controls.Add(this.Label_Attribute);
            this.MainPanel_right.Controls.Add(this.panel_attri_bottom);
            this.MainPanel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.MainPanel_right.Location = new System.Drawing.Point(1113, 0);
            this.MainPanel_right.Name = "MainPanel_right";
            this.MainPanel_right.Size = new System.Drawing.Size(213, 470);
            this.MainPanel_right.TabIndex = 34;
            // 
            // panel_attri_middle
            // 
            this.panel_attri_middle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_attri_middle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panel_attri_middle.Location = new System.Drawing.Point(0, 21);
            this.panel_attri_middle.Name = "panel_attri_middle";
            this.panel_attri_middle.Size = new System.Drawing.Size(213, 159);
            this.panel_attri_middle.TabIndex = 5;
            // 
            // Label_Attribute
            // 
            this.Label_Attribute.BackColor = System.Drawing.Color.Transparent;
            this.Label_Attribute.Dock = System.Windows.Forms.DockStyle.Top;
            this.Label_Attribute.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Label_Attribute.ForeColor = System.Drawing.Color.Black;
            this.Label_Attribute.Location = new System.Drawing.Point(0, 0);
            this.Label_Attribute.Name = "Label_Attribute";
            this.Label_Attribute.Size = new System.Drawing.Size(213, 21);
            this.Label_Attribute.TabIndex = 4;
            this.Label_Attribute.Text = "Property Area";
            this.Label_Attribute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_attri_bottom
            // 
            this.panel_attri_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_attri_bottom.Controls.Add(this.panel_attri_bottom_filelist);
            this.panel_attri_bottom.Controls.Add(this.panel_attri_runstyle);
            this.panel_attri_bottom.Controls.Add(this.panel_attri_bottom_top);
            this.panel_attri_bottom.Location = new System.Drawing.Point(0, 180);
            this.panel_attri_bottom.Name = "panel_attri_bottom";
            this.panel_attri_bottom.Size = new System.Drawing.Size(213, 310);
            this.panel_attri_bottom.TabIndex = 3;
            // 
            // panel_attri_bottom_filelist
            // 
            this.panel_attri_bottom_filelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_attri_bottom_filelist.Location = new System.Drawing.Point(0, 31);
            this.panel_attri_bottom_filelist.Name = "panel_attri_bottom_filelist";
            this.panel_attri_bottom_filelist.Size = new System.Drawing.Size(213, 171);
            this.panel_attri_bottom_filelist.TabIndex = 4;
            // 
            // panel_attri_runstyle
            // 
            this.panel_attri_runstyle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_attri_runstyle.Location = new System.Drawing.Point(0, 202);
            this.panel_attri_runstyle.Name = "panel_attri_runstyle";
            this.panel_attri_runstyle.Size = new System.Drawing.Size(213, 108);
            this.panel_attri_runstyle.TabIndex = 3;
            // 
            // panel_attri_bottom_top
            // 
            this.panel_attri_bottom_top.Controls.Add(this.toolStrip_attri_tool_filelist);
            this.panel_attri_bottom_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_attri_bottom_top.Location = new System.Drawing.Point(0, 0);
            this.panel_attri_bottom_top.Name = "panel_attri_bottom_top";
            this.panel_attri_bottom_top.Size = new System.Drawing.Size(213, 31);
            this.panel_attri_bottom_top.TabIndex = 0;
            // 
            // toolStrip_attri_tool_filelist
            // 
            this.toolStrip_attri_tool_filelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_attri_tool_filelist.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_attri_tool_filelist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtn_attri_open,
            this.toolStripBtn_txtf,
            this.toolStripBtn_txs,
            this.toolStripButton4,
            this.toolStripSeparator1,
            this.toolStripBtn_attri_up,
            this.toolStripBtn_attri_down,
            this.toolStripBtn_attri_delete,
            this.toolStripButton_Set_attri_same});
            this.toolStrip_attri_tool_filelist.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_attri_tool_filelist.Name = "toolStrip_attri_tool_filelist";
            this.toolStrip_attri_tool_filelist.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_attri_tool_filelist.Size = new System.Drawing.Size(213, 31);
            this.toolStrip_attri_tool_filelist.TabIndex = 1;
            this.toolStrip_attri_tool_filelist.Text = "toolStrip1";
            // 
            // toolStripBtn_attri_open
            // 
            this.toolStripBtn_attri_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_attri_open.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_attri_open.Image")));
            this.toolStripBtn_attri_open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_attri_open.Name = "toolStripBtn_attri_open";
            this.toolStripBtn_attri_open.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_attri_open.Text = "Open";
            this.toolStripBtn_attri_open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_attri_open.Click += new System.EventHandler(this.toolStripBtn_attri_open_Click);
            // 
            // toolStripBtn_txtf
            // 
            this.toolStripBtn_txtf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_txtf.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_txtf.Image")));
            this.toolStripBtn_txtf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_txtf.Name = "toolStripBtn_txtf";
            this.toolStripBtn_txtf.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_txtf.Text = "Text";
            this.toolStripBtn_txtf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_txtf.Click += new System.EventHandler(this.toolStripBtn_txtf_Click);
            // 
            // toolStripBtn_txs
            // 
            this.toolStripBtn_txs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_txs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_txs.Image")));
            this.toolStripBtn_txs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_txs.Name = "toolStripBtn_txs";
            this.toolStripBtn_txs.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_txs.Text = "Subtitle";
            this.toolStripBtn_txs.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripBtn_txs.Click += new System.EventHandler(this.toolStripBtn_txs_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 28);
            this.toolStripButton4.Text = "Grid";
            this.toolStripButton4.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripBtn_attri_up
            // 
            this.toolStripBtn_attri_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_attri_up.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_attri_up.Image")));
            this.toolStripBtn_attri_up.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_attri_up.Name = "toolStripBtn_attri_up";
            this.toolStripBtn_attri_up.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_attri_up.Text = "Up";
            this.toolStripBtn_attri_up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_attri_up.Click += new System.EventHandler(this.toolStripBtn_attri_up_Click);
            // 
            // toolStripBtn_attri_down
            // 
            this.toolStripBtn_attri_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_attri_down.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_attri_down.Image")));
            this.toolStripBtn_attri_down.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_attri_down.Name = "toolStripBtn_attri_down";
            this.toolStripBtn_attri_down.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_attri_down.Text = "Down";
            this.toolStripBtn_attri_down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_attri_down.Click += new System.EventHandler(this.toolStripBtn_attri_down_Click);
            // 
            // toolStripBtn_attri_delete
            // 
            this.toolStripBtn_attri_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_attri_delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_attri_delete.Image")));
            this.toolStripBtn_attri_delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_attri_delete.Name = "toolStripBtn_attri_delete";
            this.toolStripBtn_attri_delete.Size = new System.Drawing.Size(23, 28);
            this.toolStripBtn_attri_delete.Text = "Delete";
            this.toolStripBtn_attri_delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripBtn_attri_delete.Click += new System.EventHandler(this.toolStripBtn_attri_delete_Click);
            // 
            // toolStripButton_Set_attri_same
            // 
            this.toolStripButton_Set_attri_same.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Set_attri_same.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Set_attri_same.Image")));
            this.toolStripButton_Set_attri_same.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Set_attri_same.Name = "toolStripButton_Set_attri_same";
            this.toolStripButton_Set_attri_same.Size = new System.Drawing.Size(23, 28);
            this.toolStripButton_Set_attri_same.Text = "settings";
            this.toolStripButton_Set_attri_same.Click += new System.EventHandler(this.toolStripButton_Set_attri_same_Click);
            // 
            // MainPanel_Left
            // 
            this.MainPanel_Left.Controls.Add(this.panel_Left_Body);
            this.MainPanel_Left.Controls.Add(this.panel_Left_Bottom);
            this.MainPanel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.MainPanel_Left.Location = new System.Drawing.Point(0, 0);
            this.MainPanel_Left.Name = "MainPanel_Left";
            this.MainPanel_Left.Size = new System.Drawing.Size(176, 470);
            this.MainPanel_Left.TabIndex = 33;
            // 
            // panel_Left_Body
            // 
            this.panel_Left_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Left_Body.Location = new System.Drawing.Point(0, 0);
            this.panel_Left_Body.Name = "panel_Left_Body";
            this.panel_Left_Body.Size = new System.Drawing.Size(176, 435);
            this.panel_Left_Body.TabIndex = 33;
            // 
            // panel_Left_Bottom
            // 
            this.panel_Left_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Left_Bottom.Controls.Add(this.txtBox_node_key);
            this.panel_Left_Bottom.Controls.Add(this.toolStrip_treenode);
            this.panel_Left_Bottom.Location = new System.Drawing.Point(0, 435);
            this.panel_Left_Bottom.Name = "panel_Left_Bottom";
            this.panel_Left_Bottom.Size = new System.Drawing.Size(176, 35);
            this.panel_Left_Bottom.TabIndex = 32;
            // 
            // txtBox_node_key
            // 
            this.txtBox_node_key.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtBox_node_key.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBox_node_key.Location = new System.Drawing.Point(3, 4);
            this.txtBox_node_key.Name = "txtBox_node_key";
            this.txtBox_node_key.Size = new System.Drawing.Size(134, 21);
            this.txtBox_node_key.TabIndex = 2;
            this.txtBox_node_key.TextChanged += new System.EventHandler(this.txtBox_node_key_TextChanged);
            // 
            // toolStrip_treenode
            // 
            this.toolStrip_treenode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.toolStrip_treenode.AutoSize = false;
            this.toolStrip_treenode.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_treenode.GripMargin = new System.Windows.Forms.Padding(1);
            this.toolStrip_treenode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtn_node_search});
            this.toolStrip_treenode.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip_treenode.Location = new System.Drawing.Point(140, 1);
            this.toolStrip_treenode.Name = "toolStrip_treenode";
            this.toolStrip_treenode.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_treenode.Size = new System.Drawing.Size(35, 32);
            this.toolStrip_treenode.Stretch = true;
            this.toolStrip_treenode.TabIndex = 1;
            this.toolStrip_treenode.Text = "toolStrip1";
            // 
            // toolStripBtn_node_search
            // 
            this.toolStripBtn_node_search.AutoSize = false;
            this.toolStripBtn_node_search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtn_node_search.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_node_search.Image")));
            this.toolStripBtn_node_search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripBtn_node_search.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_node_search.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.toolStripBtn_node_search.Name = "toolStripBtn_node_search";
            this.toolStripBtn_node_search.Size = new System.Drawing.Size(33, 33);
            this.toolStripBtn_node_search.Text = "Search";
            this.toolStripBtn_node_search.Click += new System.EventHandler(this.toolStripBtn_node_search_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 23);
            // 
            // imageList_ClockStyle
            // 
            this.imageList_ClockStyle.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_ClockStyle.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_ClockStyle.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FmMain_v2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1326, 561);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.MainMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FmMain_v2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LedshowYQ 2014 ASYNC Media Editor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmMain_v2_FormClosed);
            this.Load += new System.EventHandler(this.FmMain_v2_Load);
            this.SizeChanged += new System.EventHandler(this.FmMain_v2_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmMain_v2_KeyDown);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.Main_Panel_middle.ResumeLayout(false);
            this.Main_Panel_middle.PerformLayout();
            this.panel_middle.ResumeLayout(false);
            this.toolStrip_shortcut_menu.ResumeLayout(false);
            this.toolStrip_shortcut_menu.PerformLayout();
            this.panel_resource.ResumeLayout(false);
            this.tabControl_ScreenProgram.ResumeLayout(false);
            this.tabPage_Screen.ResumeLayout(false);
            this.tabPage_Screen.PerformLayout();
            this.tabPage_Group.ResumeLayout(false);
            this.tabPage_Group.PerformLayout();
            this.tabPage_Program.ResumeLayout(false);
            this.tabPage_Program.PerformLayout();
            this.groupBox_WeekSetup.ResumeLayout(false);
            this.groupBox_WeekSetup.PerformLayout();
            this.groupBox_PlayPeriod.ResumeLayout(false);
            this.groupBox_PlayPeriod.PerformLayout();
            this.groupBox_PlayMode.ResumeLayout(false);
            this.groupBox_PlayMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_program_PlayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_program_OderPlay)).EndInit();
            this.groupBox_PlayAging.ResumeLayout(false);
            this.groupBox_PlayAging.PerformLayout();
            this.tabPage_Picture.ResumeLayout(false);
            this.groupBox_pic_alpha_msg.ResumeLayout(false);
            this.groupBox_pic_trans.ResumeLayout(false);
            this.groupBox_pic_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeUpDown_pic_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_pic_alpha)).EndInit();
            this.groupBox_pic_attri.ResumeLayout(false);
            this.groupBox_pic_attri.PerformLayout();
            this.toolStrip_pic_toolbtn.ResumeLayout(false);
            this.toolStrip_pic_toolbtn.PerformLayout();
            this.groupBox_pic_display_effects.ResumeLayout(false);
            this.groupBox_pic_display_effects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_Residencetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_displayspeed)).EndInit();
            this.panel_pic_right.ResumeLayout(false);
            this.panel_pic_right.PerformLayout();
            this.panel_pic_left.ResumeLayout(false);
            this.groupBox_pic_location.ResumeLayout(false);
            this.groupBox_pic_location.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_Transparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_pic_x)).EndInit();
            this.panel_pic_top.ResumeLayout(false);
            this.panel_pic_top.PerformLayout();
            this.tabPage_Marquee.ResumeLayout(false);
            this.groupBox_marquee_trans.ResumeLayout(false);
            this.groupBox_marquee_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_marquee_alpha)).EndInit();
            this.groupBox_marquee_attri.ResumeLayout(false);
            this.groupBox_marquee_attri.PerformLayout();
            this.toolStrip_marquee.ResumeLayout(false);
            this.toolStrip_marquee.PerformLayout();
            this.groupBox_Marquee_displayeffects.ResumeLayout(false);
            this.groupBox_Marquee_displayeffects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_residencetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_displayspeed)).EndInit();
            this.panel_marquee_left.ResumeLayout(false);
            this.groupBox_Marquee.ResumeLayout(false);
            this.groupBox_Marquee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Marquee_Transparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_marquee_x)).EndInit();
            this.panel_marquee_top.ResumeLayout(false);
            this.panel_marquee_top.PerformLayout();
            this.tabPage_Video.ResumeLayout(false);
            this.groupBox_video_trans.ResumeLayout(false);
            this.groupBox_video_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_video_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_video_alpha)).EndInit();
            this.groupBox_video_attr.ResumeLayout(false);
            this.groupBox_video_attr.PerformLayout();
            this.toolStrip_video.ResumeLayout(false);
            this.toolStrip_video.PerformLayout();
            this.groupBox_Video_DisplayEffects.ResumeLayout(false);
            this.groupBox_Video_DisplayEffects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_unit_playtime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_unit_Volume)).EndInit();
            this.panel_video_left.ResumeLayout(false);
            this.groupBox_video_location.ResumeLayout(false);
            this.groupBox_video_location.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Video_X)).EndInit();
            this.panel_video_top.ResumeLayout(false);
            this.panel_video_top.PerformLayout();
            this.tabPage_Time.ResumeLayout(false);
            this.tabPage_Time.PerformLayout();
            this.groupBox_time_trans.ResumeLayout(false);
            this.groupBox_time_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_time_alpha)).EndInit();
            this.groupBox_time_body.ResumeLayout(false);
            this.groupBox_time_body.PerformLayout();
            this.groupBox_time_date_format.ResumeLayout(false);
            this.groupBox_time_date_format.PerformLayout();
            this.groupBox_Time_Font.ResumeLayout(false);
            this.groupBox_Time_Font.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_timediff_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_timediff_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_time_fontsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Time_Transparency)).EndInit();
            this.panel_time_left.ResumeLayout(false);
            this.groupBox_Timepanel_location.ResumeLayout(false);
            this.groupBox_Timepanel_location.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Timepanel_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_TimePanel_X)).EndInit();
            this.panel_time_top.ResumeLayout(false);
            this.panel_time_top.PerformLayout();
            this.tabPage_Dial.ResumeLayout(false);
            this.groupBox_clock_trans.ResumeLayout(false);
            this.groupBox_clock_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_clock_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_clock_alpha)).EndInit();
            this.groupBox_clock_clockinfo.ResumeLayout(false);
            this.groupBox_clock_clockinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_fontsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_timediff_minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_timediff_hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_hour_attri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_minute_attri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Clockpanel_369_attri)).EndInit();
            this.panel_dial_left.ResumeLayout(false);
            this.groupBox_dial.ResumeLayout(false);
            this.groupBox_dial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_ClockPanel_X)).EndInit();
            this.panel_dial_top.ResumeLayout(false);
            this.panel_dial_top.PerformLayout();
            this.tabPage_Timer.ResumeLayout(false);
            this.tabPage_Timer.PerformLayout();
            this.groupBox_timer_trans.ResumeLayout(false);
            this.groupBox_timer_trans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_countdown_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_countdown_alpha)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Second_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Minute_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Hour_Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Day_Unit)).EndInit();
            this.groupBox_countdown_attri.ResumeLayout(false);
            this.groupBox_countdown_attri.PerformLayout();
            this.groupBox_CountDown_Font.ResumeLayout(false);
            this.groupBox_CountDown_Font.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_countdown_fontsize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_CountDown_Transparency)).EndInit();
            this.panel_countdownpanel_left.ResumeLayout(false);
            this.groupBox_timer.ResumeLayout(false);
            this.groupBox_timer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Countdown_X)).EndInit();
            this.panel_timer_top.ResumeLayout(false);
            this.panel_timer_top.PerformLayout();
            this.tabPage_Lunar.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_lunar_alpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_luar_alpha)).EndInit();
            this.groupBox_Luar_Luar.ResumeLayout(false);
            this.groupBox_Luar_Luar.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Luar_FontSize)).EndInit();
            this.panel_lunar_left.ResumeLayout(false);
            this.groupBox_lunar.ResumeLayout(false);
            this.groupBox_lunar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_Lunar_X)).EndInit();
            this.panel_lunar_top.ResumeLayout(false);
            this.panel_lunar_top.PerformLayout();
            this.tabPage_Temperature.ResumeLayout(false);
            this.tabPage_Temperature.PerformLayout();
            this.gbox_temperature_alpha.ResumeLayout(false);
            this.gbox_temperature_alpha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_alpha_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_temperature_alpha)).EndInit();
            this.gbox_Threshold_setting.ResumeLayout(false);
            this.gbox_Threshold_setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_threshold)).EndInit();
            this.gbox_temperature_Custom_Text.ResumeLayout(false);
            this.gbox_temperature_Custom_Text.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_fontsize)).EndInit();
            this.gbox_temperature_sensor.ResumeLayout(false);
            this.gbox_temperature_sensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_unit_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_value_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_correction_value)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_w)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_temperature_x)).EndInit();
            this.tabPage_Humidity.ResumeLayout(false);
            this.tabPage_Humidity.PerformLayout();
            this.gbox_humidity_alpha.ResumeLayout(false);
            this.gbox_humidity_alpha.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_alpha_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_humidity)).EndInit();
            this.gbox_humidity_threshold.ResumeLayout(false);
            this.gbox_humidity_threshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_threshold)).EndInit();
            this.gbox_humidity_custom_text.ResumeLayout(false);
            this.gbox_humidity_custom_text.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_fontsize)).EndInit();
            this.gbox_humidity_sensor.ResumeLayout(false);
            this.gbox_humidity_sensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_unit_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_value_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_correction_value)).EndInit();
            this.panel_humidity_left.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_h)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_w)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_humidity_x)).EndInit();
            this.tabPage_Noise.ResumeLayout(false);
            this.tabPage_Noise.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Alpha_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_NoisePanel_Alpha)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Limit_value)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_FontSize)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_UnitScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Value_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_correction_value)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_W)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_NoisePanel_X)).EndInit();
            this.tabPage_Light.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_Alpha_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_LightPanel_Alpha)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_Limit_value)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_FontSize)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_unit_scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_value_width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_correction_value)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LigthPanel_W)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown_LightPanel_X)).EndInit();
            this.MainPanel_right.ResumeLayout(false);
            this.panel_attri_bottom.ResumeLayout(false);
            this.panel_attri_bottom_top.ResumeLayout(false);
            this.panel_attri_bottom_top.PerformLayout();
            this.toolStrip_attri_tool_filelist.ResumeLayout(false);
            this.toolStrip_attri_tool_filelist.PerformLayout();
            this.MainPanel_Left.ResumeLayout(false);
            this.panel_Left_Bottom.ResumeLayout(false);
            this.panel_Left_Bottom.PerformLayout();
            this.toolStrip_treenode.ResumeLayout(false);
            this.toolStrip_treenode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
