/*
 * Applies edits made in the designer's property grid to clock and time panels. Each panel is
 * stored as the Tag of the program tree's selected node. Every handler reads
 * g_YB_Program_TreeView.SelectedNode, casts its Tag, changes one field, writes the Tag back,
 * clears g_yb_program_saved and calls YB_Update_Program_Changed with that node. The clock panel X,
 * Y, W and H handlers also apply the value, scaled by g_yb_design_zoom_times, to the matching
 * design-surface control and set design focus on it.
 * YB_FmMain_PropertyGrid_Set_YBTimePanelProperty fills a grid object from a time panel and
 * subscribes the handlers, most of which here rebuild time_units with YB_FmMain_Refresh_TimePanel
 * before storing. Handlers act on whatever node is selected when they fire, and exceptions are
 * caught and only their message logged, so a failed edit is left partly or wholly unapplied.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ValneFen.Settings;
using ValneFen.UIDesignAttri;
using ValneFen.YBProgram;
using YBLog;
using YBUIDesignControl_v2;

namespace ValneFen
{
	public partial class FmMain_v2 : Form, IMessageFilter
	{
		#region
		/// <summary>
		/// Turns the font index picked in the grid into a font name through
		/// g_YB_FontTable_Val_Settings, the reverse of the name-to-index lookup used when a grid is
		/// filled. No null check is made on SelectedNode or its Tag, so a missing selection or a
		/// Tag of another type throws inside the try and the edit is dropped with only a log line.
		/// </summary>
		private void temp_clockpanel_property_YB_Clock_FontName_Changed(int yb_clock_fontname)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				temp_softtable.font_name = YBLedFormPubMethod.YB_Convert_FontIndex_To_FontName(g_YB_FontTable_Val_Settings, yb_clock_fontname);
				// Writing the cast value back to Tag is what stores the change if the panel type
				// is a value type; for a reference type it reassigns the same object.
				temp_treenode.Tag = temp_softtable;

				// Cleared before the update call, so the program counts as unsaved even if that
				// call throws.
				g_yb_program_saved = false;

	            // Receives the same node whose Tag now holds the edited panel; each handler here
	            // ends with this call once the model is written.
	            this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Clock_FontName_Changed", ex.Message);
			}
		}
		private void temp_clockpanel_property_YB_BGPic_Changed(string yb_bgpic)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				// The string is stored as given, with no check on it at this point.
				temp_softtable.bg_pic = yb_bgpic;
				temp_treenode.Tag = temp_softtable;

				g_yb_program_saved = false;

	            this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_BGPic_Changed", ex.Message);
			}
		}
		private void temp_clockpanel_property_YB_BackGround_Color_Changed(Color yb_backgroud_color)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				// bg_color holds text, not a Color; the shared converter builds it here, while the
				// time panel custom-color handlers build the same kind of field by hand.
				temp_softtable.bg_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_backgroud_color);
				temp_treenode.Tag = temp_softtable;

				g_yb_program_saved = false;

                this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_BackGround_Color_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 高度修改
		/// </summary>
		/// <param name="yb_h"></param>
		private void temp_clockpanel_property_YB_H_Changed(int yb_h)
		{
			try
			{
				// The model keeps the unscaled height; only the design control gets the zoomed
				// value, so the stored size does not depend on the current zoom.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				temp_softtable.h = yb_h;
				temp_treenode.Tag = temp_softtable;
				
				// The control is found by the panel's csGuid, so the Tag has to be cast first. If
				// the lookup finds no control and gives null, the next line throws after h is
				// already set, which skips the saved flag and the update call.
				YBDesignCtrlClockPanel temp_control = this.YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(temp_softtable.csGuid);
				// The (int) cast truncates toward zero: height 101 at zoom 0.75 gives 75.75, so
				// the control gets 75.
				temp_control.YB_H = (int)(yb_h * g_yb_design_zoom_times);
                // Called after the new size is applied, so design focus lands on the control with
                // its updated bounds.
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_control);

				g_yb_program_saved = false;

                this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_H_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 宽度修改
		/// </summary>
		/// <param name="yb_w"></param>
		private void temp_clockpanel_property_YB_W_Changed(int yb_w)
		{
			try
			{
				// Same flow as the height handler, for width: the model keeps the raw width and
				// the design control gets width times zoom.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				temp_softtable.w = yb_w;
				temp_treenode.Tag = temp_softtable;
				
				YBDesignCtrlClockPanel temp_control = this.YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(temp_softtable.csGuid);
				// Example: width 200 at zoom 0.5 gives the control a width of 100, while the
				// stored w stays 200.
				temp_control.YB_W = (int)(yb_w * g_yb_design_zoom_times);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_control);

				g_yb_program_saved = false;

                this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_W_Changed", ex.Message);
			}
		}
		/// <summary>
		/// Y坐标修改
		/// </summary>
		/// <param name="yb_y"></param>
		private void temp_clockpanel_property_YB_Y_Changed(int yb_y)
		{
			try
			{
				// Y is stored in the panel's unscaled coordinates. The design control's Y is
				// scaled by the same zoom as its size, so position and size stay in proportion on
				// the design surface.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				temp_softtable.y = yb_y;
				temp_treenode.Tag = temp_softtable;
				
				YBDesignCtrlClockPanel temp_control = this.YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(temp_softtable.csGuid);
				// Truncation applies here too: y 33 at zoom 1.5 is 49.5, so the control's Y
				// becomes 49.
				temp_control.YB_Y = (int)(yb_y * g_yb_design_zoom_times);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_control);

				g_yb_program_saved = false;

                this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Y_Changed", ex.Message);
			}
		}
		/// <summary>
		/// X坐标修改
		/// </summary>
		/// <param name="yb_x"></param>
		private void temp_clockpanel_property_YB_X_Changed(int yb_x)
		{
			try
			{
				// X follows the same path. A negative x passes through unchanged, and the cast of
				// a negative product truncates toward zero: -5 at zoom 0.5 is -2.5, giving -2.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBClockPanel temp_softtable;
				temp_softtable = (YBClockPanel)temp_treenode.Tag;
				temp_softtable.x = yb_x;
				temp_treenode.Tag = temp_softtable;
				
				YBDesignCtrlClockPanel temp_control = this.YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(temp_softtable.csGuid);
				temp_control.YB_X = (int)(yb_x * g_yb_design_zoom_times);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(temp_control);

				g_yb_program_saved = false;

                this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_X_Changed", ex.Message);
			}
		}
		#endregion
		#region "时间面板属性"
		/// <summary>
		/// 属性界面设置数据
		/// </summary>
		/// <param name="yb_timepanel"></param>
		/// <param name="yb_screen"></param>
		private void YB_FmMain_PropertyGrid_Set_YBTimePanelProperty(YBTimePanel yb_timepanel, YBScreen yb_screen)
		{
			// Nothing happens when the grid does not exist. This method has no try/catch, so a
			// conversion failure below reaches the caller.
			if (this.g_YB_PropertyGrid != null)
			{
				// A fresh property object is made on each call and the handlers are attached to it
				// alone, so showing the same panel again does not double the subscriptions.
				YBTimePanelProperty temp_property = new YBTimePanelProperty();
				
				// Both minimum sizes are 10. The screen size given next lets the property object
				// bound position and size to the screen.
				temp_property.YB_Min_W = 10;
				temp_property.YB_Min_H = 10;
				// The screen bounds come from the screen passed in, not from the panel.
				temp_property.YB_Screen_W = yb_screen.soft_width;
				temp_property.YB_Screen_H = yb_screen.soft_height;

				// Geometry is passed unscaled; zoom is applied only to design controls.
				temp_property.YB_X = yb_timepanel.x;
				temp_property.YB_Y = yb_timepanel.y;
				temp_property.YB_W = yb_timepanel.w;
				temp_property.YB_H = yb_timepanel.h;
				
				// Stored colors are hex strings turned back into CustomerColors here; the
				// custom-color handlers below write them back as "0x" plus lowercase hex.
				temp_property.YB_Custext_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_timepanel.custext_color);
				temp_property.YB_Custext_Context = YBLedFormPubMethod.YB_Convert_HexString_To_Text(yb_timepanel.custext_context);
				// If these fields hold text, Convert.ToInt32 throws a FormatException on
				// non-numeric content, and nothing in this method catches it.
				temp_property.YB_Custext_Enable = Convert.ToInt32(yb_timepanel.custext_enable);
				temp_property.YB_Date_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_timepanel.date_color);
				temp_property.YB_Date_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.date_enable);
				temp_property.YB_Date_Format = yb_timepanel.date_format;
				// The stored font name becomes an index into g_YB_FontTable_Val_Settings for the
				// grid, and the font-name handler converts the chosen index back.
				temp_property.YB_FontName = YBLedFormPubMethod.YB_Convert_FontName_To_FontIndex(g_YB_FontTable_Val_Settings, yb_timepanel.font_name);
				temp_property.YB_Font_Bold = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.font_bold);
				temp_property.YB_Font_Italic = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.font_italic);
				temp_property.YB_Font_Size = yb_timepanel.font_size;
				temp_property.YB_Font_UnderLine = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.font_underline);
				temp_property.YB_Time_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_timepanel.time_color);
				temp_property.YB_Time_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.time_enable);
				temp_property.YB_Time_Format = yb_timepanel.time_format;
				temp_property.YB_TimeDiff_Flag =Convert.ToInt32(yb_timepanel.timediff_flag);
				temp_property.YB_TimeDiff_Hour = yb_timepanel.timediff_hour;
				temp_property.YB_TimeDiff_Min = yb_timepanel.timediff_min;
				// Fixed at 60 for every panel, not read from the stored panel data.
				temp_property.YB_TimeDiff_Max_Val = 60;
				temp_property.YB_Week_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_timepanel.week_color);
				temp_property.YB_Week_Enable = YBLedFormPubMethod.YB_Convert_String_To_Bool(yb_timepanel.week_enable);
				temp_property.YB_Week_Format = yb_timepanel.week_format;
				temp_property.YB_Bg_Color = YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_timepanel.bg_color);
				temp_property.YB_Transparency = yb_timepanel.transparency;
				// The handlers store font_align and text_multiline as the ToString of an int, so
				// these calls read that number back, e.g. "2" becomes 2; a null string gives 0.
				temp_property.YB_Font_Align = Convert.ToInt32(yb_timepanel.font_align);
				temp_property.YB_Text_Multiline = Convert.ToInt32(yb_timepanel.text_multiline);
				
				// All values are set before any handler is attached, so filling the object cannot
				// reach these handlers.
				temp_property.YB_Z_Index_Changed += temp_timepanel_property_YB_Z_Index_Changed;
				
				temp_property.YB_X_Changed += temp_timepanel_property_YB_X_Changed;
				temp_property.YB_Y_Changed += temp_timepanel_property_YB_Y_Changed;
				temp_property.YB_W_Changed += temp_timepanel_property_YB_W_Changed;
				temp_property.YB_H_Changed += temp_timepanel_property_YB_H_Changed;
				
				temp_property.YB_Custext_CustomerColor_Changed += temp_timepanel_property_YB_Custext_CustomerColor_Changed;
				temp_property.YB_Custext_Context_Changed += temp_timepanel_property_YB_Custext_Context_Changed;
				temp_property.YB_Custext_Enable_Changed += temp_timepanel_property_YB_Custext_Enable_Changed;
				temp_property.YB_Custext_X_Changed += temp_timepanel_property_YB_Custext_X_Changed;
				temp_property.YB_Custext_Y_Changed += temp_timepanel_property_YB_Custext_Y_Changed;
				
				temp_property.YB_Date_CustomerColor_Changed += temp_timepanel_property_YB_Date_CustomerColor_Changed;
				temp_property.YB_Date_Enable_Changed += temp_timepanel_property_YB_Date_Enable_Changed;
				temp_property.YB_Date_Format_Changed += temp_timepanel_property_YB_Date_Format_Changed;
				temp_property.YB_Date_X_Changed += temp_timepanel_property_YB_Date_X_Changed;
				temp_property.YB_Date_Y_Changed += temp_timepanel_property_YB_Date_Y_Changed;
				
				temp_property.YB_FontBold_Changed += temp_timepanel_property_YB_FontBold_Changed;
				temp_property.YB_FontItalic_Changed += temp_timepanel_property_YB_FontItalic_Changed;
				temp_property.YB_FontSize_Changed += temp_timepanel_property_YB_FontSize_Changed;
				temp_property.YB_FontUnderLine_Changed += temp_timepanel_property_YB_FontUnderLine_Changed;
				
				temp_property.YB_HalfDay_Table_Changed += temp_timepanel_property_YB_HalfDay_Table_Changed;
				temp_property.YB_Month_Table_Changed += temp_timepanel_property_YB_Month_Table_Changed;
				temp_property.YB_Name_Changed += temp_timepanel_property_YB_Name_Changed;
				temp_property.YB_Time_CustomerColor_Changed += temp_timepanel_property_YB_Time_CustomerColor_Changed;
				temp_property.YB_Time_Enable_Changed += temp_timepanel_property_YB_Time_Enable_Changed;
				temp_property.YB_FontName_Changed += temp_timepanel_property_YB_FontName_Changed;
				temp_property.YB_Time_Format_Changed += temp_timepanel_property_YB_Time_Format_Changed;
				temp_property.YB_Time_X_Changed += temp_timepanel_property_YB_Time_X_Changed;
				temp_property.YB_Time_Y_Changed += temp_timepanel_property_YB_Time_Y_Changed;
				
				temp_property.YB_TimeDiff_Flag_Changed += temp_timepanel_property_YB_TimeDiff_Flag_Changed;
				temp_property.YB_TimeDiff_Hour_Changed += temp_timepanel_property_YB_TimeDiff_Hour_Changed;
				temp_property.YB_TimeDiff_Min_Changed += temp_timepanel_property_YB_TimeDiff_Min_Changed;
				
				temp_property.YB_Week_CustomerColor_Changed += temp_timepanel_property_YB_Week_CustomerColor_Changed;
				temp_property.YB_Week_Enable_Changed += temp_timepanel_property_YB_Week_Enable_Changed;
				temp_property.YB_Week_Format_Changed += temp_timepanel_property_YB_Week_Format_Changed;
				temp_property.YB_Week_Table_Changed += temp_timepanel_property_YB_Week_Table_Changed;
				temp_property.YB_Week_X_Changed += temp_timepanel_property_YB_Week_X_Changed;
				temp_property.YB_Week_Y_Changed += temp_timepanel_property_YB_Week_Y_Changed;
				
				temp_property.YB_Bg_Color_Changed += temp_timepanel_property_YB_Bg_Color_Changed;
				temp_property.YB_Bg_CustomerColor_Changed += temp_timepanel_property_YB_Bg_CustomerColor_Changed;
				temp_property.YB_Transparency_Changed += temp_timepanel_property_YB_Transparency_Changed;
				temp_property.YB_Font_Align_Changed += temp_timepanel_property_YB_Font_Align_Changed;
				temp_property.YB_Text_Multiline_Changed += temp_timepanel_property_YB_Text_Multiline_Changed;
				
				Label_Attribute.Text = yb_timepanel.soft_name;
				temp_property.m_dctd.CategorySortOrder = DynamicTypeDescriptor.CustomSortOrder.AscendingById;
				
				// Assigned last, so the grid receives the object already filled and wired.
				g_YB_PropertyGrid.SelectedObject = temp_property;

				g_YB_PropertyGrid.HelpVisible = false;
			}
		}
		/// <summary>
		/// 时间面板-底色自定义设置
		/// </summary>
		private void temp_timepanel_property_YB_Bg_CustomerColor_Changed(CustomerColors yb_bg_customercolor)
		{
			// Stores the custom background color, then rebuilds time_units on the updated panel.
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				// The uint cast takes the enum's bits as unsigned, and widening to long keeps the
				// value non-negative before Convert.ToString(long, 16). That call writes lowercase
				// digits without padding: 0x00FF00 becomes "0xff00" and 0xFF0000 becomes
				// "0xff0000".
				temp_softtable.bg_color = "0x" + Convert.ToString((long)(uint)yb_bg_customercolor, 16);
				Size temp_size = new Size(0, 0);
				// Runs on the panel with the new color already set. The size returned through out
				// is not used, and the returned units replace time_units before the Tag is written
				// back.
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Bg_CustomerColor_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-显示星期面板颜色自定义设置
		/// </summary>
		/// <param name="yb_week_customercolor"></param>
		private void temp_timepanel_property_YB_Week_CustomerColor_Changed(CustomerColors yb_week_customercolor)
		{
			try
			{
				// Same steps as the background custom-color handler, applied to week_color.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.week_color = "0x" + Convert.ToString((long)(uint)yb_week_customercolor, 16);
				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_CustomerColor_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-显示时间面板颜色自定义设置
		/// </summary>
		/// <param name="yb_time_customercolor"></param>
		private void temp_timepanel_property_YB_Time_CustomerColor_Changed(CustomerColors yb_time_customercolor)
		{
			try
			{
				// Same steps for time_color. The whole time_units array is replaced, not only the
				// part that shows the time.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.time_color = "0x" + Convert.ToString((long)(uint)yb_time_customercolor, 16);
				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Time_CustomerColor_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-显示日期颜色自定义设置
		/// </summary>
		/// <param name="yb_date_customercolor"></param>
		private void temp_timepanel_property_YB_Date_CustomerColor_Changed(CustomerColors yb_date_customercolor)
		{
			try
			{
				// Same steps for date_color. If the refresh throws, the catch skips the Tag write,
				// the saved flag and the update call, though date_color has already been assigned
				// on the cast value.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.date_color = "0x" + Convert.ToString((long)(uint)yb_date_customercolor, 16);
				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Date_CustomerColor_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-显示自定义文字颜色自定义设置
		/// </summary>
		/// <param name="yb_custext_customercolor"></param>
		private void temp_timepanel_property_YB_Custext_CustomerColor_Changed(CustomerColors yb_custext_customercolor)
		{
			try
			{
				// Same steps for custext_color. When the panel is shown again, the grid reads this
				// string back with YB_Convert_HexString_To_CustomerColors.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.custext_color = "0x" + Convert.ToString((long)(uint)yb_custext_customercolor, 16);
				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Custext_CustomerColor_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-透明度修改
		/// </summary>
		/// <param name="yb_transparency"></param>
		private void temp_timepanel_property_YB_Transparency_Changed(int yb_transparency)
		{
			try
			{
				// The value is stored as given, with no range check here, and the units are
				// rebuilt.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.transparency = yb_transparency;

				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				// Logs under the class name FmMain_v2, while the other handlers here use FmMain,
				// so log searches need both names.
				g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_timepanel_property_YB_Transparency_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-底色修改
		/// </summary>
		/// <param name="yb_bg_color"></param>
		private void temp_timepanel_property_YB_Bg_Color_Changed(Color yb_bg_color)
		{
			try
			{
				// This is the Color-typed path for bg_color and goes through the shared hex
				// converter, while the custom-color handler builds the string by hand. Both write
				// the same field, and both rebuild the units afterward.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.bg_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_bg_color);

				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Bg_Color_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-换行模式类型
		/// </summary>
		/// <param name="yb_text_multiline"></param>
		private void temp_timepanel_property_YB_Text_Multiline_Changed(int yb_text_multiline)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				// Stored as text, e.g. 1 becomes "1", which the grid setter turns back into an int
				// with Convert.ToInt32.
				temp_softtable.text_multiline = yb_text_multiline.ToString();

				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Text_Multiline_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-对齐方式类型
		/// </summary>
		/// <param name="yb_font_align"></param>
		private void temp_timepanel_property_YB_Font_Align_Changed(int yb_font_align)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				// Stored as the int's text like the multiline mode, then the units are rebuilt on
				// the changed panel.
				temp_softtable.font_align = yb_font_align.ToString();

				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Font_Align_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-周Y坐标修改
		/// </summary>
		/// <param name="yb_week_y"></param>
		private void temp_timepanel_property_YB_Week_Y_Changed(uint yb_week_y)
		{
			try
			{
				// Only week_y changes. Unlike the color and format handlers, this one does not
				// rebuild time_units, so they keep what they held before this edit.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.week_y = yb_week_y;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_Y_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-周X坐标修改
		/// </summary>
		/// <param name="yb_week_x"></param>
		private void temp_timepanel_property_YB_Week_X_Changed(uint yb_week_x)
		{
			try
			{
				// Like the week Y handler, only week_x is stored and the units are not rebuilt. As
				// a uint, the value cannot be below zero.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.week_x = yb_week_x;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_X_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-星期格式表修改
		/// </summary>
		/// <param name="yb_week_table"></param>
		private void temp_timepanel_property_YB_Week_Table_Changed(string yb_week_table)
		{
			try
			{
				// Stores the table string as given. It rebuilds no time_units and does not
				// recompute week_format_index.
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.week_table = yb_week_table;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_Table_Changed", ex.Message);
			}
		}
		/// <summary>
		/// 时间面板-周显示格式
		/// </summary>
		/// <param name="yb_week_format"></param>
		private void temp_timepanel_property_YB_Week_Format_Changed(string yb_week_format)
		{
			try
			{
				TreeNode temp_treenode;
				temp_treenode = g_YB_Program_TreeView.SelectedNode;
				YBTimePanel temp_softtable;
				temp_softtable = (YBTimePanel)temp_treenode.Tag;
				temp_softtable.week_format = yb_week_format;
				// The index is looked up from the new format before the rebuild, so week_format
				// and week_format_index agree when the units are regenerated.
				temp_softtable.week_format_index = this.YB_FmMain_Get_TimePanel_Week_Format_Index(yb_week_format);

				Size temp_size = new Size(0, 0);
				YBTimePanel_Unit[] temp_yb_timepanel_units = YB_FmMain_Refresh_TimePanel(temp_softtable, 1, out temp_size);
				temp_softtable.time_units = temp_yb_timepanel_units;
				temp_treenode.Tag = temp_softtable;
				g_yb_program_saved = false;

				this.YB_Update_Program_Changed(temp_treenode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_timepanel_property_YB_Week_Format_Changed", ex.Message);
			}
		}
		#endregion
	}
}
