/*
 * Applies single-property edits to a clock panel. Each handler takes one new value and converts it
 * to the form YBClockPanel keeps: hex text for colours, "1"/"0"-style strings for flags, raw
 * numbers for sizes. It writes that value into the panel held in the Tag of the tree view's
 * selected node. Every handler follows the same order: read the selected node, cast its Tag, set
 * one field, store the panel back, clear g_yb_program_saved, then pass the node to
 * YB_Update_Program_Changed. Any exception is logged with the handler's name and swallowed, so
 * steps before the failure stay applied and later ones are skipped.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using ValneFen.Settings;
using ValneFen.UIDesignAttri;
using ValneFen.YBProgram;
using YBLog;
using YQLedNetServerLib;

namespace ValneFen
{
	public partial class FmMain_v2 : Form, IMessageFilter
	{
		/// <summary>
		/// Converts a CustomerColors enum choice into hex text for integral_color. The Color-typed
		/// integral handler further down writes the same field through
		/// YB_Convert_Color_To_HexString, so either path can set it.
		/// </summary>
		private void temp_clockpanel_property_YB_Integral_CustomerColor_Changed(CustomerColors yb_integral_customercolor)
		{
			try
			{
				// SelectedNode is null when nothing is selected; the next line then throws a
				// NullReferenceException, which the catch below logs instead of letting it reach
				// the caller.
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				// The cast assumes the selected node belongs to a clock panel; a Tag of any other
				// type raises InvalidCastException before any field changes.
				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				// Convert.ToString with base 16 writes lowercase digits without leading zeros, so
				// an enum value of 0xFF0000 is stored as "0xff0000" and a value of 255 as "0xff".
				yBClockPanel.integral_color = "0x" + Convert.ToString((uint)yb_integral_customercolor, 16);

				// Puts the edited panel back into the node's Tag, the same write-back every
				// handler here repeats before marking the program changed.
				treeNode.Tag = (yBClockPanel);

				// Clearing the saved flag before the update call means the program already counts
				// as modified even if YB_Update_Program_Changed then throws.
				g_yb_program_saved = false;

				// Called only after the field and Tag are updated, so the node it receives already
				// carries the new value.
				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				// Only ex.Message is logged, with a literal class label and this method's name;
				// the exception is not rethrown, so the caller gets no sign the edit failed.
				g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_clockpanel_property_YB_Integral_CustomerColor_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Same enum-to-hex path as the integral colour handler, writing hourhand_color. Leading
		/// zeros are dropped, so 0x00FF00 (65280) is stored as "0xff00".
		/// </summary>
		private void temp_clockpanel_property_YB_HourHand_CustomerColor_Changed(CustomerColors yb_hourhand_customercolor)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.hourhand_color = "0x" + Convert.ToString((uint)yb_hourhand_customercolor, 16);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				// This handler and most after it pass the label "FmMain" to the log rather than
				// "FmMain_v2", so log entries from this file appear under both labels.
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_HourHand_CustomerColor_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Enum-to-hex conversion for the custom text colour. It writes the same custext_fontcolor
		/// field as the Color-typed custom text handler near the end of the file.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_CustomerColors_FontColor_Changed(CustomerColors yb_custext_customercolors_fontcolor)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_fontcolor = "0x" + Convert.ToString((uint)yb_custext_customercolors_fontcolor, 16);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_CustomerColors_FontColor_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Turns one ClockStyle choice into two fields: a background picture path and the numeric
		/// style.
		/// </summary>
		private void temp_clockpanel_property_YB_ClockStyle_Changed(ClockStyle yb_clockstyle)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				int num = (int)yb_clockstyle;

				// Style 0 means no picture: bg_pic is emptied rather than pointing at a "0.png"
				// file.
				if (num == 0)
				{
					yBClockPanel.bg_pic = "";
				}
				else
				{
					// For a nonzero style the file name is the enum's integer value plus ".png",
					// e.g. style 3 gives "3.png".
					string text = ((int)yb_clockstyle).ToString();

					text += ".png";

					// AppDomain.CurrentDomain.BaseDirectory normally ends in a path separator, so
					// the result is e.g. "<base>image\clock\3.png". The file's existence is not
					// checked here.
					string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

					baseDirectory += "image\\clock\\";

					text = baseDirectory + text;

					yBClockPanel.bg_pic = text;
				}

				// clockstyle is assigned after bg_pic in both branches, so on success both fields
				// come from the same enum value.
				yBClockPanel.clockstyle = num;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_ClockStyle_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Stores the transparency as given; this handler does no range check, so any int from the
		/// caller reaches the panel.
		/// </summary>
		private void temp_clockpanel_property_YB_Transparency_Changed(int yb_transparency)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.transparency = yb_transparency;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_clockpanel_property_YB_Transparency_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Stores the flag as decimal text, so 1 becomes "1". The text-content handler at the end
		/// of the file also overwrites this field, based on whether its text is blank.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Enable_Changed(int yb_custext_enable)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_enable = yb_custext_enable.ToString();

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Enable_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Underline for the custom text. Like the other bold, italic and underline handlers, it
		/// keeps the flag as a string produced by YB_Convert_Bool_To_String, not as a bool.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Font_Underline_Changed(bool yb_custext_font_underline)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_font_underline = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_custext_font_underline);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Font_Underline_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Italic flag for the custom text, stored as a string through the shared bool converter.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Font_Italic_Changed(bool yb_custext_font_italic)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_font_italic = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_custext_font_italic);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Font_Italic_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Bold flag for the custom text, stored the same way as the other style flags.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Font_Bold_Changed(bool yb_custext_font_bold)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_font_bold = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_custext_font_bold);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Font_Bold_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Underline for the panel's main font, kept apart from custext_font_underline, which the
		/// custom text uses.
		/// </summary>
		private void temp_clockpanel_property_YB_Font_Underline_Changed(bool yb_font_underline)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.font_underline = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_underline);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Font_Underline_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Italic flag for the main font, converted through the shared bool-to-string helper.
		/// </summary>
		private void temp_clockpanel_property_YB_Font_Italic_Changed(bool yb_font_italic)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.font_italic = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_italic);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Font_Italic_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Bold flag for the main font, converted through the shared bool-to-string helper.
		/// </summary>
		private void temp_clockpanel_property_YB_Font_Bold_Changed(bool yb_font_bold)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.font_bold = YBLedFormPubMethod.YB_Convert_Bool_To_String(yb_font_bold);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Font_Bold_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The main font size is stored as an int with no conversion, unlike the custom text size,
		/// which is narrowed to ushort.
		/// </summary>
		private void temp_clockpanel_property_YB_Font_Size_Changed(int yb_font_size)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.font_size = yb_font_size;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Font_Size_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Stores the stacking order value unchanged; no bounds are applied here.
		/// </summary>
		private void temp_clockpanel_property_YB_Z_Order_Changed(int yb_z_order)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.z_order = yb_z_order;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Z_Order_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The byte parameter limits the minute offset to 0–255 by type; nothing here keeps it
		/// below 60.
		/// </summary>
		private void temp_clockpanel_property_YB_TimeDiff_Min_Changed(byte yb_timediff_min)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.timediff_min = yb_timediff_min;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_TimeDiff_Min_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The hour offset is also a byte, so 0–255 by type, with no further check in this handler.
		/// </summary>
		private void temp_clockpanel_property_YB_TimeDiff_Hour_Changed(byte yb_timediff_hour)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.timediff_hour = yb_timediff_hour;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_TimeDiff_Hour_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Keeps the flag as decimal text, e.g. 0 becomes "0", matching how custext_enable is
		/// stored.
		/// </summary>
		private void temp_clockpanel_property_YB_TimeDiff_Flag_Changed(int yb_timediff_flag)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.timediff_flag = yb_timediff_flag.ToString();

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_TimeDiff_Flag_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The second-hand width arrives as a byte, so it is always 0–255.
		/// </summary>
		private void temp_clockpanel_property_YB_SecondHand_Width_Changed(byte yb_secondhand_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.secondhand_width = yb_secondhand_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_SecondHand_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The second-hand length is an int stored as is; no range is enforced here.
		/// </summary>
		private void temp_clockpanel_property_YB_SecondHand_Length_Changed(int yb_secondhand_length)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.secondhand_length = yb_secondhand_length;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_SecondHand_Length_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Colour edits for the hands and marks all go through YB_Convert_Color_To_HexString, so
		/// each colour field holds text, not a Color.
		/// </summary>
		private void temp_clockpanel_property_YB_SecondHand_Color_Changed(Color yb_secondhand_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.secondhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_secondhand_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_SecondHand_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Width of the right-angle marks, a byte stored directly.
		/// </summary>
		private void temp_clockpanel_property_YB_RightAngle_Width_Changed(byte yb_rightangle_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.rightangle_width = yb_rightangle_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_RightAngle_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The right-angle mark shape is an int stored without mapping, so its meaning is whatever
		/// the panel's consumers read from it.
		/// </summary>
		private void temp_clockpanel_property_YB_RightAngle_Shape_Changed(int yb_rightangle_shape)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.rightangle_shape = yb_rightangle_shape;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_RightAngle_Shape_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Right-angle mark colour, converted to hex text by the shared helper.
		/// </summary>
		private void temp_clockpanel_property_YB_RightAngle_Color_Changed(Color yb_rightangle_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.rightangle_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_rightangle_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_RightAngle_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The display name is copied over directly with no check for empty or null input.
		/// </summary>
		private void temp_clockpanel_property_YB_Name_Changed(string yb_name)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.name = yb_name;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Name_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Width of the minute marks, a byte stored directly.
		/// </summary>
		private void temp_clockpanel_property_YB_Minute_Width_Changed(byte yb_minute_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minute_width = yb_minute_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Minute_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The minute mark shape is an int stored without mapping or validation.
		/// </summary>
		private void temp_clockpanel_property_YB_Minute_Shape_Changed(int yb_minute_shape)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minute_shape = yb_minute_shape;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Minute_Shape_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Minute mark colour, converted to hex text by the shared helper.
		/// </summary>
		private void temp_clockpanel_property_YB_Minute_Color_Changed(Color yb_minute_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minute_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_minute_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Minute_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Minute-hand width as a byte, 0–255.
		/// </summary>
		private void temp_clockpanel_property_YB_MinHand_Width_Changed(byte yb_minhand_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minhand_width = yb_minhand_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_MinHand_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Minute-hand length stored as the int received.
		/// </summary>
		private void temp_clockpanel_property_YB_MinHand_Length_Changed(int yb_minhand_length)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minhand_length = yb_minhand_length;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_MinHand_Length_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Minute-hand colour, converted to hex text by the shared helper.
		/// </summary>
		private void temp_clockpanel_property_YB_MinHand_Color_Changed(Color yb_minhand_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.minhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_minhand_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_MinHand_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Width of the integral marks, a byte stored directly.
		/// </summary>
		private void temp_clockpanel_property_YB_Integral_Width_Changed(byte yb_integral_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.integral_width = yb_integral_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Integral_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The integral mark shape is an int stored without mapping.
		/// </summary>
		private void temp_clockpanel_property_YB_Integral_Shape_Changed(int yb_integral_shape)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.integral_shape = yb_integral_shape;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Integral_Shape_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Colour overload for integral_color. The CustomerColors handler at the top of the file
		/// writes the same field by a different conversion.
		/// </summary>
		private void temp_clockpanel_property_YB_Integral_Color_Changed(Color yb_integral_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.integral_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_integral_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Integral_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Hour-hand width as a byte, 0–255.
		/// </summary>
		private void temp_clockpanel_property_YB_HourHand_Width_Changed(byte yb_hourhand_width)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.hourhand_width = yb_hourhand_width;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_HourHand_Width_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Hour-hand length stored as the int received.
		/// </summary>
		private void temp_clockpanel_property_YB_HourHand_Length_Changed(int yb_hourhand_length)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.hourhand_length = yb_hourhand_length;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_HourHand_Length_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Colour overload for hourhand_color; the enum-based hour-hand handler near the top also
		/// writes this field.
		/// </summary>
		private void temp_clockpanel_property_YB_HourHand_Color_Changed(Color yb_hourhand_color)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.hourhand_color = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_hourhand_color);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_HourHand_Color_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The vertical position of the custom text is a uint, so it cannot hold negative offsets.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Y_Changed(uint yb_custext_y)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_y = yb_custext_y;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Y_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The horizontal position of the custom text is a uint, stored as is.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_X_Changed(uint yb_custext_x)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_x = yb_custext_x;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_X_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The int is narrowed to ushort without a check. In C#'s default unchecked context 70000
		/// wraps to 4464 and -1 becomes 65535.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_FontSize_Changed(int yb_custext_fontsize)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_font_size = (ushort)yb_custext_fontsize;

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_FontSize_Changed", ex.Message);
			}
		}

		/// <summary>
		/// The parameter is an index, not a name; the stored font name is looked up from
		/// g_YB_FontTable_Val_Settings through YB_Convert_FontIndex_To_FontName.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_FontName_Changed(int yb_custext_fontname)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_font_name = YBLedFormPubMethod.YB_Convert_FontIndex_To_FontName(g_YB_FontTable_Val_Settings, yb_custext_fontname);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_FontName_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Colour overload for custext_fontcolor; the CustomerColors handler near the top writes
		/// the same field.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_FontColor_Changed(Color yb_custext_fontcolor)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				yBClockPanel.custext_fontcolor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_custext_fontcolor);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_FontColor_Changed", ex.Message);
			}
		}

		/// <summary>
		/// Updates the custom text and derives custext_enable from it, so editing the text also
		/// switches the text on or off.
		/// </summary>
		private void temp_clockpanel_property_YB_Custext_Context_Changed(string yb_custext_context)
		{
			try
			{
				TreeNode treeNode = g_YB_Program_TreeView.SelectedNode;

				YBClockPanel yBClockPanel = (YBClockPanel)treeNode.Tag;

				// Only an empty string or exactly one space turns the text off. Two spaces, null
				// or "Hi" all fail both comparisons and set the flag to "1".
				if (yb_custext_context == "" || yb_custext_context == " ")
				{
					yBClockPanel.custext_enable = "0";
				}
				else
				{
					yBClockPanel.custext_enable = "1";
				}

				// The flag is decided from the raw string before this conversion, so the panel
				// keeps the text only in the hex form YB_Convert_Text_To_HexString returns.
				yBClockPanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(yb_custext_context);

				treeNode.Tag = (yBClockPanel);

				g_yb_program_saved = false;

				YB_Update_Program_Changed(treeNode);
			}
			catch (Exception ex)
			{
				g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_clockpanel_property_YB_Custext_Context_Changed", ex.Message);
			}
		}
	}
}
