/*
 * Handles the marquee tab of the main form, which edits the YBPicture stored in the Tag of the
 * program tree's selected node. The numeric boxes and the stretch combo write position, size,
 * transparency and stretch style to that object. Position and size changes also go to its design
 * control, scaled by the zoom factor. The list box shows one row per file unit, and its Tag holds
 * a string[] of unit csGuids in the same order as Items, which the open, text, delete, preview and
 * effect handlers use to find units. Edits end by clearing g_yb_program_saved and calling
 * YB_Update_Program_Changed for the node.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using ValneFen.YBProgram;
using ValneFen.Settings;

using YBLog;


using YBLedShowCommCSharp;

using YBUIDesignControl_v2;


namespace ValneFen {
	public partial class FmMain_v2: System.Windows.Forms.Form,
		             IMessageFilter {

		/// <summary>
		/// 上下位置数值框的值改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_y_ValueChanged(object sender, EventArgs e) {
			// The box holds the area's top offset in screen pixels; the design control gets the
			// zoomed value further down.
			int y = (int)this.numUpDown_Marquee_y.Value;
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			// The edited area is the YBPicture in the selected tree node's Tag; any other node
			// type leaves the box changed but the program untouched.
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			YBPicture pb = (YBPicture)selected_node.Tag;
			// The area must fit inside the box's range: with Maximum 64, h 16 and a new y of 50,
			// 50 + 16 = 66 exceeds 64, so the box is set back to the stored pb.y and nothing else
			// changes.
			if (y + pb.h > this.numUpDown_Marquee_y.Maximum) {
				this.numUpDown_Marquee_y.Value = pb.y;
				return;
			}//end if
			// The new offset goes to the model and the object is stored back on the node's Tag
			// before the design surface is touched.
			pb.y = y;
			selected_node.Tag = pb;
			// The design control is found by the area's csGuid; if none is found, the model keeps
			// the new value but the program is not marked changed.
			YBDesignCtrlPicture design_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pb.csGuid);
			if (design_ctrl_pic == null) {
				return;
			}//end if
			// Design control coordinates are the screen value times the zoom factor, truncated: y
			// 10 at zoom 2.5 gives 25, and y 3 at zoom 1.5 gives 4.
			design_ctrl_pic.YB_Y = (int)(y * g_yb_design_zoom_times);
			// Hands the control back to the design move helper as the focused control after its
			// geometry changed.
			g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_pic);
			g_yb_program_saved = false;
			YB_Update_Program_Changed(selected_node);
		}

		/// <summary>
		/// 上下位置数值框的文本改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_y_TextChanged(object sender, EventArgs e) {
			// Trim makes a box that holds only spaces count as empty.
			string txt = this.numUpDown_Marquee_y.Text.Trim();
			if (txt == "") {
				// An emptied box is refilled with its current Value, so the text never stays
				// blank.
				this.numUpDown_Marquee_y.Text = this.numUpDown_Marquee_y.Value.ToString();
			}//end if
		}

		/// <summary>
		/// 宽度数值框的值改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Width_ValueChanged(object sender, EventArgs e) {
			int w = (int)this.numUpDown_Marquee_Width.Value;
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			YBPicture pb = (YBPicture)selected_node.Tag;
			// The width check adds pb.x, the left offset: with Maximum 128, x 100 and a new w of
			// 40, 140 > 128, so the box reverts to pb.w.
			if (w + pb.x > this.numUpDown_Marquee_Width.Maximum) {
				this.numUpDown_Marquee_Width.Value = pb.w;
				return;
			}//end if
			pb.w = w;
			selected_node.Tag = pb;
			YBDesignCtrlPicture design_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pb.csGuid);
			if (design_ctrl_pic == null) {
				return;
			}//end if
			// Same zoom scaling as the top offset, applied to the width.
			design_ctrl_pic.YB_W = (int)(w * g_yb_design_zoom_times);
			g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_pic);
			// When a file row is selected, its preview is redrawn for the new size; the row index
			// picks the matching guid from the parallel csGuid array in the list's Tag.
			if (listBox_Marquee != null && listBox_Marquee.SelectedItem != null) {
				int i = listBox_Marquee.SelectedIndex;
				string[] csguid_array = (string[])listBox_Marquee.Tag;
				string csguid = csguid_array[i];
				YB_FmMain_Display_Preview_Pic(csguid);
			}//end if
			g_yb_program_saved = false;
			YB_Update_Program_Changed(selected_node);
		}

		/// <summary>
		/// 宽度数值框的文本改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Width_TextChanged(object sender, EventArgs e) {
			string txt = this.numUpDown_Marquee_Width.Text.Trim();
			if (txt == "") {
				// Same refill rule as the top offset box.
				this.numUpDown_Marquee_Width.Text = this.numUpDown_Marquee_Width.Value.ToString();
			}//end if
		}

		/// <summary>
		/// 高度数值框的值改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Height_ValueChanged(object sender, EventArgs e) {
			int h = (int)this.numUpDown_Marquee_Height.Value;
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			YBPicture pb = (YBPicture)selected_node.Tag;
			// The height check adds pb.y, the top offset; on overflow the box is set back to pb.h.
			if (h + pb.y > this.numUpDown_Marquee_Height.Maximum) {
				this.numUpDown_Marquee_Height.Value = pb.h;
				return;
			}//end if
			pb.h = h;
			selected_node.Tag = pb;
			YBDesignCtrlPicture design_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pb.csGuid);
			if (design_ctrl_pic == null) {
				return;
			}//end if
			design_ctrl_pic.YB_H = (int)(h * g_yb_design_zoom_times);
			g_YB_Design_Move_Control.DesignSetControlFocus(design_ctrl_pic);
			// Preview refresh as for the width.
			if (listBox_Marquee != null && listBox_Marquee.SelectedItem != null) {
				int i = listBox_Marquee.SelectedIndex;
				string[] csguid_array = (string[])listBox_Marquee.Tag;
				string csguid = csguid_array[i];
				YB_FmMain_Display_Preview_Pic(csguid);
			}//end if
			g_yb_program_saved = false;
			YB_Update_Program_Changed(selected_node);
		}

		/// <summary>
		/// 高度数值框的文本改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Height_TextChanged(object sender, EventArgs e) {
			string txt = this.numUpDown_Marquee_Height.Text.Trim();
			if (txt == "") {
				// Same refill rule as the top offset box.
				this.numUpDown_Marquee_Height.Text = this.numUpDown_Marquee_Height.Value.ToString();
			}//end if
		}

		/// <summary>
		/// 透明度数值框的值改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Transparency_ValueChanged(object sender, EventArgs e) {
			// t is a percentage between the box's limits.
			int t = (int)this.numUpDown_Marquee_Transparency.Value;
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			// Worked conversion: 50% gives (int)(0.5 * 255) = 127 and 100% gives 255; the fraction
			// is truncated, not rounded. Only the model changes here; the design control and
			// preview are not redrawn.
			YBPicture pb = (YBPicture)selected_node.Tag;
			//透明度是0-100%，换算为0-255
			pb.transparency = (int) (t / 100.0 * 255);
			selected_node.Tag = pb;
			g_yb_program_saved = false;
			YB_Update_Program_Changed(selected_node);
		}//end method numUpDown_Marquee_Transparency_ValueChanged

		/// <summary>
		/// 透明度数值框的文本改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void numUpDown_Marquee_Transparency_TextChanged(object sender, EventArgs e) {
			string txt = this.numUpDown_Marquee_Transparency.Text.Trim();
			if (txt == "") {
				// Same refill rule as the top offset box.
				this.numUpDown_Marquee_Transparency.Text = this.numUpDown_Marquee_Transparency.Value.ToString();
			}//end if
		}//end method numUpDown_Marquee_Transparency_TextChanged


		/// <summary>
		/// 拉伸样式选择改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void comboBox_marquee_stretchimagestyle_SelectedIndexChanged(object sender, EventArgs e) {
			// The combo's SelectedIndex is stored as the style number directly, so the item order
			// in the combo defines the stored values.
			int t = comboBox_marquee_stretchimagestyle.SelectedIndex;
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			YBPicture pb = (YBPicture)selected_node.Tag;

			pb.stretchimagestyle = t;			
			selected_node.Tag = pb;

			// The preview is redrawn so the selected file shows the new stretch style.
			if (listBox_Marquee != null && listBox_Marquee.SelectedItem != null) {
				int i = listBox_Marquee.SelectedIndex;
				string[] csguid_array = (string[])listBox_Marquee.Tag;
				string csguid = csguid_array[i];
				YB_FmMain_Display_Preview_Pic(csguid);
			}//end if
			g_yb_program_saved = false;
			YB_Update_Program_Changed(selected_node);
		}


		/// <summary>
		/// 打开多文件按钮单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_open_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			// The opener casts the node Tag to YBPicture, so it runs only after the existence and
			// node-type guards.
			YB_FmMain_listBox_Marquee_Open();
		}//end method toolStpBtn_marquee_open_Click

		/// <summary>
		/// 打开媒体文件夹下的文件到当前控件
		/// </summary>
		private void YB_FmMain_listBox_Marquee_Open() {
			string[] tmp = new string[0];
			TreeNode tn = this.g_YB_Program_TreeView.SelectedNode;
			if (tn == null) {
				return;
			}//end if
			// The cast relies on the caller having checked that the Tag is a YBPicture.
			YBPicture selected_picture = (YBPicture)tn.Tag;
			OpenFileDialog d = new OpenFileDialog();
			// Area type 1 accepts image files and type 2 only .txs caption files; for any other
			// type no filter is set.
			if (selected_picture.type == 1) {
				d.Filter = "图像文件(*.jpg;*.jpeg;*.gif;*.png;*.bmp)|*.jpg;*.jpeg;*.gif;*.png;*.bmp";
			} else if (selected_picture.type == 2) {
				d.Filter = "字幕文件(*.txs)|*.txs";
			}
			d.Multiselect = true;
			if (d.ShowDialog() == DialogResult.OK) {
				// Each chosen file is appended in dialog order; the helper returns the same
				// YBPicture with pic_unit grown by one per file.
				tmp = d.FileNames;
				string pic_file = "";
				for (int k = 0; k < tmp.Length; k++) {
					pic_file = tmp[k];
					selected_picture = YB_listBox_Marquee_Add_Picture_File(pic_file, selected_picture);
				}//end for k

				// The list's Tag is rebuilt from pic_unit, so row k in Items maps to
				// pic_unit[k].csGuid after the append.
				int count = selected_picture.pic_unit.Length;
				string[] csguids = new string[count];
				for (int n = 0; n < count; n++) {
					csguids[n] = selected_picture.pic_unit[n].csGuid;
				}//end for n
				this.listBox_Marquee.Tag = csguids;
				//刷新树节点的内容
				YB_FmMain_Update_TreeNode_YBPicture_Tag(tn, selected_picture);
				// Clearing the selection and then choosing row 0 raises SelectedIndexChanged,
				// which loads the first unit's settings into the property controls.
				this.listBox_Marquee.ClearSelected();
				this.listBox_Marquee.SelectedIndex = 0;
				//更新设计界面的图片和子控件
				if (selected_picture.pic_unit != null) {
					// The design control's background shows the first unit's file, whichever files
					// were just added.
					int i = 0;
					YBDesignCtrlPicture ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(selected_picture.csGuid);
					if (ctrl_pic != null) {
						string display_pic_full_name = selected_picture.pic_unit[i].file;
						YB_FmMain_Pic_Show_BackgroundImage(selected_picture, ctrl_pic, display_pic_full_name);
					}//end if
				}//end if
				// Copies the updated area and its unit array into the Tag of the parent program
				// node.
				YB_FmMain_Update_ProgramNode_Tag(tn.Parent, selected_picture, selected_picture.pic_unit);
				g_yb_program_saved = false;
				YB_Update_Program_Changed(tn);
			}//end if
			// Runs whether or not the dialog was confirmed, so button states follow the list's
			// item count.
			YB_Set_listBox_Marquee_ToolButton_Enable(this.listBox_Marquee);
		}//end method YB_FmMain_listBox_Marquee_Open

		/// <summary>
		/// 添加一个图像信息
		/// </summary>
		/// <param name="yb_pic_file"></param>
		/// <returns></returns>
		private YBPicture YB_listBox_Marquee_Add_Picture_File(string yb_pic_file, YBPicture yb_picture) {
			// Only the part after the last '\' or '/' is shown in the list. A path with no
			// '\' or '/' gives -1 here, and the whole string is used.
			int i = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
			string pic_file_name = yb_pic_file.Substring(i + 1);
			YBPicture selected_picture = yb_picture;
			// With a null picture, no row and no unit is added, and null is returned.
			if (selected_picture != null) {
				// Each unit gets a new guid; the list Tag and the lookup and delete helpers find
				// the unit by this guid.
				string cs_guid = YBLedFormPubMethod.YB_Create_New_Guid();
				// The row is added in the same call that appends the unit, so Items and pic_unit
				// grow together.
				listBox_Marquee.Items.Add(pic_file_name);
				int sum = 1;
				// First file: a one-element array is created and the unit's order is 0.
				if (selected_picture.pic_unit == null) {
					selected_picture.pic_unit = new YBPicture_Unit[sum];
					selected_picture.pic_unit[sum - 1] = new YBPicture_Unit();
					selected_picture.pic_unit[sum - 1].csGuid = cs_guid;
					selected_picture.pic_unit[sum - 1].file = yb_pic_file;
					selected_picture.pic_unit[sum - 1].order = (ushort)(sum - 1);
					// New image units take their dwell time and effects from the application's
					// default unit settings. Caption areas start with a stay time of 0 and effect 46.
					selected_picture.pic_unit[sum - 1].stay_time = (ushort)this.g_YB_Pic_Unit_Default_Value_Settings.stay_time;
					selected_picture.pic_unit[sum - 1].display_effects = this.g_YB_Pic_Unit_Default_Value_Settings.display_effects;
					if (selected_picture.type == 2) {
						selected_picture.pic_unit[sum - 1].stay_time = 0;
						selected_picture.pic_unit[sum - 1].display_effects = 46;
					}//end if
					selected_picture.pic_unit[sum - 1].display_speed = this.g_YB_Pic_Unit_Default_Value_Settings.display_speed;
					selected_picture.pic_unit[sum - 1].clear_effects = this.g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
					selected_picture.pic_unit[sum - 1].clear_speed = this.g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
					selected_picture.pic_unit[sum - 1].pixel_speed = this.g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
					int set_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
					int set_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
				} else {
					// Later files: the array is rebuilt one longer and existing units are copied
					// in order; with 3 units, sum becomes 4, indices 0 to 2 are copied, and the
					// new unit goes at index 3 with order 3.
					sum += selected_picture.pic_unit.Length;
					YBPicture_Unit[] temp = new YBPicture_Unit[sum];
					for (int j = 0; j < sum - 1; j++) {
						temp[j] = selected_picture.pic_unit[j];
					}//end for j
					temp[sum - 1] = new YBPicture_Unit();
					temp[sum - 1].csGuid = cs_guid;
					temp[sum - 1].file = yb_pic_file;
					temp[sum - 1].order = (ushort)(sum - 1);
					temp[sum - 1].stay_time = (ushort)this.g_YB_Pic_Unit_Default_Value_Settings.stay_time;
					temp[sum - 1].display_effects = this.g_YB_Pic_Unit_Default_Value_Settings.display_effects;
					if (selected_picture.type == 2) {
						temp[sum - 1].stay_time = 0;
						temp[sum - 1].display_effects = 46;
					}//end if
					temp[sum - 1].display_speed = this.g_YB_Pic_Unit_Default_Value_Settings.display_speed;
					temp[sum - 1].clear_effects = this.g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
					temp[sum - 1].clear_speed = this.g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
					temp[sum - 1].pixel_speed = this.g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
					// The longer array replaces the old one only after the new unit is filled in.
					selected_picture.pic_unit = temp;
					int set_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
					int set_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
				}//end if
			}//end if
			// Returns the object it was given, now holding the extra unit.
			return selected_picture;
		}//end method YB_listBox_Marquee_Add_Picture_File

		/// <summary>
		/// Up, down and delete are enabled exactly when the list has at least one item; a null list
		/// leaves the buttons as they are.
		/// </summary>
		private void YB_Set_listBox_Marquee_ToolButton_Enable(ListBox yb_list_box) {
			if (yb_list_box != null) {
				if (yb_list_box.Items.Count > 0) {
					this.toolStpBtn_marquee_up.Enabled = true;
					this.toolStpBtn_marquee_down.Enabled = true;
					this.toolStpBtn_marquee_delete.Enabled = true;
				} else {
					this.toolStpBtn_marquee_up.Enabled = false;
					this.toolStpBtn_marquee_down.Enabled = false;
					this.toolStpBtn_marquee_delete.Enabled = false;
				}//end if
			}//end if
		}//end method YB_Set_listBox_Marquee_ToolButton_Enable

		/// <summary>
		/// 添加文字转图片
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_txf_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			//操作文本播放控件
			YB_listBox_Marquee_Add_txs();

		}//end method toolStpBtn_marquee_txf_Click


		/// <summary>
		/// 将文字转变为txs文件并添加到当前文字播放列表中
		/// </summary>
		private void YB_listBox_Marquee_Add_txs() {
			YBLedPreivewMethod m = new YBLedPreivewMethod();
			// The .txs name comes from YB_FmMain_Get_txs_Name and is placed in the folder held in
			// g_yb_appsoft_text_path.
			string txt2txs_file_name = YB_FmMain_Get_txs_Name();
			string txt2txs_file = System.IO.Path.Combine(this.g_yb_appsoft_text_path, txt2txs_file_name);
			// Resets the shared text show style to 0 before the text panel call.
			g_yb_txt_showstyle = 0;
			TreeNode tn = this.g_YB_Program_TreeView.SelectedNode;
			if (tn != null) {
				if (tn.Tag is YBPicture) {
					YBPicture pb = (YBPicture)tn.Tag;
					// The panel call gets the .txs path, the screen origin from g_yb_screen_x and
					// g_yb_screen_y, and the area's own width and height.
					m.YB_Preview_TextPanel(0, 0, txt2txs_file, this.g_yb_screen_x, this.g_yb_screen_y, pb.w, pb.h, this);
				}//end if
			}//end if
			// The .txs path is added through the general list helper, like opened files, whether
			// or not the panel call ran.
			this.YB_listBox_Add_File(this.listBox_Marquee, new string[] { txt2txs_file });
			//添加文件后，启用与设置工具栏按钮的状态
			this.YB_Set_listBox_Marquee_ToolButton_Enable(this.listBox_Marquee);
		}//end method YB_listBox_Marquee_Add_txs

		/// <summary>
		/// 打开媒体文件夹下的文件到当前控件
		/// </summary>
		private void YB_listBox_Add_File(ListBox listbox, string[] files) {
			string yb_pic_file = "";
			// Works on the list box passed in, but always on the YBPicture of the tree's selected
			// node, which the caller has already checked.
			TreeNode tn = this.g_YB_Program_TreeView.SelectedNode;
			YBPicture selected_picture = (YBPicture)tn.Tag;
			for (int k = 0; k < files.Length; k++) {
				yb_pic_file = files[k];
				// Each path is appended by the single-file overload, which returns the grown
				// picture for the next pass.
				selected_picture = YB_listBox_Add_File(listbox, yb_pic_file, selected_picture);
			}//end for k

			// The Tag is rebuilt from pic_unit, so rows and guids stay parallel.
			int count = selected_picture.pic_unit.Length;
			string[] csguids = new string[count];
			for (int n = 0; n < count; n++) {
				csguids[n] = selected_picture.pic_unit[n].csGuid;
			}//end for n
			listbox.Tag = csguids;
			//刷新树节点的内容
			YB_FmMain_Update_TreeNode_YBPicture_Tag(tn, selected_picture);
			// Selecting row 0 raises SelectedIndexChanged and loads the first unit into the
			// property controls.
			listbox.ClearSelected();
			listbox.SelectedIndex = 0;
			//更新设计界面的图片和子控件
			if (selected_picture.pic_unit != null) {
				int i = 0;
				string display_pic_full_name = selected_picture.pic_unit[i].file;
				YBDesignCtrlPicture ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(selected_picture.csGuid);
				if (ctrl_pic != null) {
					YB_FmMain_Pic_Show_BackgroundImage(selected_picture, ctrl_pic, display_pic_full_name);
				}//end if
			}//end if
			// Copies the area and its units into the parent program node before marking the
			// program changed.
			YB_FmMain_Update_ProgramNode_Tag(tn.Parent, selected_picture, selected_picture.pic_unit);
			g_yb_program_saved = false;
			YB_Update_Program_Changed(tn);
		}//end method YB_listBox_Add_File


		/// <summary>
		/// 添加一个图像信息
		/// </summary>
		/// <param name="yb_pic_file"></param>
		/// <returns></returns>
		private YBPicture YB_listBox_Add_File(ListBox listbox, string yb_pic_file, YBPicture yb_picture) {
			// Only the text after the last '\' or directory separator is shown in the list; with
			// neither present, the whole path is shown.
			int i = yb_pic_file.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });
			string pic_file_name = yb_pic_file.Substring(i + 1);
			YBPicture selected_picture = yb_picture;
			if (selected_picture != null) {
				string cs_guid = YBLedFormPubMethod.YB_Create_New_Guid();
				listbox.Items.Add(pic_file_name);
				int sum = 1;//至少一个文件
				if (selected_picture.pic_unit == null) {
					selected_picture.pic_unit = new YBPicture_Unit[sum];
					selected_picture.pic_unit[sum - 1] = new YBPicture_Unit();
					selected_picture.pic_unit[sum - 1].csGuid = cs_guid;
					selected_picture.pic_unit[sum - 1].file = yb_pic_file;
					selected_picture.pic_unit[sum - 1].order = (ushort)(sum - 1);
					// Here only types 1 and 2 set stay_time and display_effects: type 1 takes the
					// default settings and type 2 takes 0 and 46. Any other type keeps the values
					// a new YBPicture_Unit starts with.
					if (selected_picture.type == 1) {	
						selected_picture.pic_unit[sum - 1].stay_time = (ushort)this.g_YB_Pic_Unit_Default_Value_Settings.stay_time;
						selected_picture.pic_unit[sum - 1].display_effects = this.g_YB_Pic_Unit_Default_Value_Settings.display_effects;
					} else if (selected_picture.type == 2) {
						selected_picture.pic_unit[sum - 1].stay_time = 0;
						selected_picture.pic_unit[sum - 1].display_effects = 46;
					}//end if
					selected_picture.pic_unit[sum - 1].display_speed = this.g_YB_Pic_Unit_Default_Value_Settings.display_speed;
					selected_picture.pic_unit[sum - 1].clear_effects = this.g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
					selected_picture.pic_unit[sum - 1].clear_speed = this.g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
					selected_picture.pic_unit[sum - 1].pixel_speed = this.g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
					int set_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
					int set_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
				} else {
					// Same one-longer growth as in the marquee helper: existing units are copied
					// and the new unit takes order sum - 1.
					sum += selected_picture.pic_unit.Length;
					YBPicture_Unit[] temp = new YBPicture_Unit[sum];
					for (int j = 0; j < sum - 1; j++) {
						temp[j] = selected_picture.pic_unit[j];
					}//end for j
					temp[sum - 1] = new YBPicture_Unit();
					temp[sum - 1].csGuid = cs_guid;
					temp[sum - 1].file = yb_pic_file;
					temp[sum - 1].order = (ushort)(sum - 1);
					if (selected_picture.type == 1) {
						temp[sum - 1].stay_time = (ushort)this.g_YB_Pic_Unit_Default_Value_Settings.stay_time;
						temp[sum - 1].display_effects = this.g_YB_Pic_Unit_Default_Value_Settings.display_effects;
					} else if(selected_picture.type == 2){
						temp[sum - 1].stay_time = 0;
						temp[sum - 1].display_effects = 46;
					}//end if
					temp[sum - 1].display_speed = this.g_YB_Pic_Unit_Default_Value_Settings.display_speed;
					temp[sum - 1].clear_effects = this.g_YB_Pic_Unit_Default_Value_Settings.clear_effects;
					temp[sum - 1].clear_speed = this.g_YB_Pic_Unit_Default_Value_Settings.clear_speed;
					temp[sum - 1].pixel_speed = this.g_YB_Pic_Unit_Default_Value_Settings.pixel_speed;
					selected_picture.pic_unit = temp;
					int set_width = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Width;
					int set_height = this.g_YB_AppSoft_DesignForm_Param_Settins.YB_DesignForm_Param.YB_DesignForm_Height;
				}//end if
			}//end if
			return selected_picture;
		}//end method YB_listBox_Add_File

		/// <summary>
		/// 向上键单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_up_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			// Reordering is done by the list helper on the marquee list, after the same guards.
			YB_FmMain_ListBox_File_Up(this.listBox_Marquee);
		}//end method toolStpBtn_marquee_up_Click

		/// <summary>
		/// 向下键单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_down_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			YB_FmMain_ListBox_File_Down(this.listBox_Marquee);
		}//end method toolStpBtn_marquee_down_Click

		/// <summary>
		/// 移除动态区列表选择文件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_delete_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			// Deletion is done by the marquee delete helper below, after the same guards.
			YB_listBox_Marquee_File_Delete(this.listBox_Marquee);
		}//end method toolStpBtn_marquee_delete_Click


		/// <summary>
		/// 移除动态区列表选择文件
		/// </summary>
		/// <param name="listbox"></param>
		private void YB_listBox_Marquee_File_Delete(ListBox listbox) {
			try {
				// Nothing happens unless the list has items and at least one of them is selected.
				if (listbox.Items.Count > 0 && listbox.SelectedItems.Count > 0) {
					int i = listbox.SelectedIndices[0];
					i = i - 1;//选中当前数的最上方一个
					// Example: with six rows and rows 2 and 4 selected, i becomes 1 and count is
					// 2; after removal the list has four rows and row 1 is selected.
					int count = listbox.SelectedItems.Count;
					string[] file = new string[count];
					string[] s_csguid = new string[count];
					// The Tag array is edited in place: the chosen guids are saved in s_csguid and
					// their slots set to null as markers.
					string[] csguid = (string[])listbox.Tag;
					int j = -1;
					//记录选择项的文件名和csguid，并清空Tag中相应的csguid
					for (int k = 0; k < count; k++) {
						file[k] = listbox.SelectedItems[k].ToString();
						j = listbox.SelectedIndices[k];
						s_csguid[k] = csguid[j];
						csguid[j] = null;
					}//end for k

					/*
						listBox_marquee的选择项的文件字符串数组,
						listBox_marquee对应csguid的字符串数组已经节点Tag中的csguid
						从相应的集合中移除
					*/
					for (int k = csguid.Length - 1; k >= 0; k--) {
						// Items are removed by position, from the end, at the slots marked null
						// above, so entries showing the same file name are told apart.
						if (csguid[k] == null) {
							listbox.Items.RemoveAt(k);
						}//end if
					}//end for k
					// Compacts the non-null guids, in order, into a new array of length
					// csguid.Length - count, so the Tag stays parallel to Items.
					int m = 0;
					int len = csguid.Length - count;
					string[] temp = new string[len];
					for (int k = 0; k < csguid.Length; k++) {
						if (csguid[k] != null) {
							temp[m++] = csguid[k];
						}//end if
					}//end for k
					listbox.Tag = temp;
					// If the topmost removed row was row 0, i is -1, and row 0 is selected when
					// any rows remain.
					if (i >= 0) {
						listbox.SelectedIndex = i;
					} else {
						if (listbox.Items.Count > 0) {
							listbox.SelectedIndex = 0;
						}//end if
					}//end if
					// Calling the click handler directly redraws the preview for the newly
					// selected row.
					listBox_Marquee_Click(null, null);
					// The units are removed from the model by guid only after the list and its Tag
					// have been updated.
					YB_FmMain_Delete_YBPicture_Unit_By_CsGuid(s_csguid);
					TreeNode selected_node = this.g_YB_Program_TreeView.SelectedNode;
					// The node's YBPicture is read again, so the parent program node gets the unit
					// array as it is after deletion.
					YBPicture selected_picture = (YBPicture)selected_node.Tag;
					YB_FmMain_Update_ProgramNode_Tag(selected_node.Parent, selected_picture, selected_picture.pic_unit);
					g_yb_program_saved = false;
					YB_Update_Program_Changed(selected_node);
				}//end if
				// Once the list is empty, the buttons are disabled and the empty picture is shown;
				// when rows remain, button states are not changed here.
				if (listbox.Items.Count == 0) {
					YB_Set_listBox_Marquee_ToolButton_Enable(listbox);
					YB_FmMain_Display_Null_Pic();
				}//end if
			} catch (Exception exp) {
				// Any exception is written to the error log with the form and method names and is
				// not rethrown, so the state reached before the failure stays.
				this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2",
					"YB_listBox_Marquee_File_Delete",
					exp.Message);
			}//end try
		}//end method YB_listBox_Marquee_File_Delete

		/// <summary>
		/// 设置文件属性的工具按钮的单击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStpBtn_marquee_settings_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			// Setting the same attributes across the marquee list is done by
			// YB_toolStpBtn_Set_attri_same.
			YB_toolStpBtn_Set_attri_same(this.listBox_Marquee);
		}//end method toolStpBtn_marquee_settings_Click

		/// <summary>
		/// 列表框当前索引改变的事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBox_Marquee_SelectedIndexChanged(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if

			// SelectedIndex is -1 when nothing is selected, for example right after ClearSelected,
			// and the property controls are then left as they are.
			int i = this.listBox_Marquee.SelectedIndex;
			if (i >= 0) {
				string[] csguid = (string[])this.listBox_Marquee.Tag;
				string cs_guid = csguid[i];
				// The guid at the row's index finds the unit, whose settings then fill the marquee
				// property controls.
				YBPicture_Unit pb = YB_FmMain_Get_Pic_Unit_By_csGuid(cs_guid);
				YB_Init_Marquee_YBPicture_Unit(pb);
			}//end if
		}//end method listBox_Marquee_SelectedIndexChanged

		/// <summary>
		/// 单击预览
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBox_Marquee_Click(object sender, EventArgs e) {
			//检查设计界面控件是否存在
			if (!YB_Check_Control_Exists()) {
				return;
			}//end if
			TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
			if (selected_node == null) {
				return;
			}//end if
			if (!(selected_node.Tag is YBPicture)) {
				return;
			}//end if
			string csGuid = "";
			// A preview is shown only for a selected row; its guid is read from the Tag at the row
			// index.
			if (this.listBox_Marquee.SelectedItem != null) {
				int i = this.listBox_Marquee.SelectedIndex;
				string[] csguid = (string[])this.listBox_Marquee.Tag;
				csGuid = csguid[i];
				//选中项改变时预览
				YB_FmMain_Display_Preview_Pic(csGuid);
				object yb_obj = YB_FmMain_Get_Obj_Unit_By_CsGuid(csGuid);
			}//end if
		}//end method listBox_Marquee_Click

		/// <summary>
		/// 鼠标按下事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBox_Marquee_MouseDown(object sender, MouseEventArgs e) {
			// The volume form is closed on any mouse press in the list.
			YB_FmMain_Close_SetVolume_Form();
			// Only a left double click, where Clicks is 2, does further work.
			if (e.Button == MouseButtons.Left && e.Clicks == 1) {

			} else if (e.Button == MouseButtons.Left && e.Clicks == 2) {
				YB_FmMain_Update_Marquee_Info();
			}//end if
		}//end method listBox_Marquee_MouseDown

		/// <summary>
		/// 刷新动态区的精确宽度和高度信息
		/// </summary>
		private void YB_FmMain_Update_Marquee_Info() {
			string csGuid = "";
			// Nothing happens unless a row is selected; its guid comes from the Tag at the row
			// index.
			if (this.listBox_Marquee.SelectedItem != null) {
				int i = this.listBox_Marquee.SelectedIndex;
				string[] csguid = (string[])this.listBox_Marquee.Tag;
				csGuid = csguid[i];
				//选中项改变时预览
				YB_FmMain_Display_Preview_Pic(csGuid);
				object yb_obj = YB_FmMain_Get_Obj_Unit_By_CsGuid(csGuid);
				// Only a YBPicture_Unit result goes on; a null or any other object leaves the
				// program unchanged after the preview.
				if (yb_obj != null && yb_obj is YBPicture_Unit) {
					YBPicture_Unit pic_unit = (YBPicture_Unit)yb_obj;
					string display_pic_file = pic_unit.file;
					TreeNode selected_node = this.g_YB_Program_TreeView.SelectedNode;
					YBPicture yb_picture = (YBPicture)selected_node.Tag;
					YBDesignCtrlPicture ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(yb_picture.csGuid);
					// Rebuilds the text panel from the unit's file at the area's width and height,
					// then copies the area to the parent program node and marks the program
					// changed.
					YB_FmMain_Update_TextPanel(pic_unit.file, yb_picture.w, yb_picture.h);
					YB_FmMain_Update_ProgramNode_Tag(selected_node.Parent, yb_picture, yb_picture.pic_unit);
					g_yb_program_saved = false;
					YB_Update_Program_Changed(selected_node);
				}//end if
			}//end if
		}//end method YB_FmMain_Update_Marquee_Info

		/// <summary>
		/// 设置动态区播放效果combobox的选定项改变后的事件，
		/// 主要处理选定的图像，是否使用停留时间。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void comboBox_marquee_displayeffects_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				//检查设计界面控件是否存在
				if (!YB_Check_Control_Exists()) {
					return;
				}//end if
					TreeNode selected_node = g_YB_Program_TreeView.SelectedNode;
				if (selected_node == null) {
					return;
				}//end if
				if (!(selected_node.Tag is YBPicture)) {
					return;
				}//end if
				// The effect number is looked up from the selected item's text, not its index.
				int effects = YB_DisplayEffect_Get_EffectIndex(this.comboBox_marquee_displayeffects.SelectedItem.ToString());
				// With no row selected there is no unit to update, so nothing is saved.
				int i = this.listBox_Marquee.SelectedIndex;
				if (i == -1) {
					return;
				}//end if
				string[] csguid = (string[])this.listBox_Marquee.Tag;
				string cs_guid = csguid[i];
				// Effects 0 and 2 force the display speed to 1 and lock the speed box.
				if (effects == 0 || effects == 2) {
					//整屏立即显示或整屏闪烁显示的不使用运动速度
					int speed = (int)this.numUpDown_marquee_displayspeed.Value;
					if (speed != 1) {
						// If the speed was not already 1, the box's handler is detached while
						// Value is set, so its own save logic does not run; the 1 is saved to the
						// unit by guid and the handler is attached again.
						this.numUpDown_marquee_displayspeed.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
						this.numUpDown_marquee_displayspeed.Value = 1;
						YB_FmMain_Pic_Unit_Update_Display_Speed(cs_guid, 1);
						this.numUpDown_marquee_displayspeed.ValueChanged += new System.EventHandler(this.numUpDown_marquee_displayspeed_ValueChanged);
					}//end if
					numUpDown_marquee_displayspeed.Enabled = false;
				} else {
					numUpDown_marquee_displayspeed.Enabled = true;
				}//end if
					// Effects 44 to 47 force the stay time to 0, save it to the unit and lock the
					// box; the handler is detached while the box is set.
					if (effects >= 44 && effects <= 47) {
					//单行动态和单行静态的不使用停留时间
					this.numUpDown_marquee_residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);
					this.numUpDown_marquee_residencetime.Value = 0;
					this.numUpDown_marquee_residencetime.ValueChanged += new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);
					numUpDown_marquee_residencetime.Enabled = false;
					YB_FmMain_Pic_Unit_Update_Play_Time(cs_guid, 0);
				} else if (!numUpDown_marquee_residencetime.Enabled) {
					numUpDown_marquee_residencetime.Enabled = true;
					YBPicture_Unit pb = YB_FmMain_Get_Pic_Unit_By_csGuid(cs_guid);
					this.numUpDown_marquee_residencetime.ValueChanged -= new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);
					if (pb.stay_time == 0) {
						pb.stay_time = 5;
						YB_FmMain_Pic_Unit_Update_Play_Time(cs_guid, 5);
					}//end if
					this.numUpDown_marquee_residencetime.Value = pb.stay_time;
					this.numUpDown_marquee_residencetime.ValueChanged += new System.EventHandler(this.numUpDown_marquee_residencetime_ValueChanged);
				}//end if
				// The effect is saved after speed and stay time are settled, and then the area is
				// copied to the parent program node.
				YB_FmMain_Pic_Unit_Update_Display_Effects(cs_guid, effects);
				TreeNode tn_change = this.g_YB_Program_TreeView.SelectedNode;
				YBPicture yb_picture = (YBPicture)tn_change.Tag;
				YB_FmMain_Update_ProgramNode_Tag(tn_change.Parent, yb_picture, yb_picture.pic_unit);
				g_yb_program_saved = false;
				YB_Update_Program_Changed(tn_change);
			} catch (Exception exp) {
				// Errors are logged with the form and method names and not rethrown, so the steps
				// done before the failure stay in effect.
				this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2",
					"comboBox_marquee_displayeffects_SelectedIndexChanged",
					exp.Message);
			}//end try
		}//end method comboBox_marquee_displayeffects_SelectedIndexChanged
	}//end class FmMain_v2
}//end namespace ValneFen
