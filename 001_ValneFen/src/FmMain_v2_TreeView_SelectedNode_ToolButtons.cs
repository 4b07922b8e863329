/*
 * Responds to a selection in the program tree by picking which property tab page to show, laying
 * out the attribute panels, loading the selected item's settings into that page and setting the
 * toolbar and menu states. The tree depth decides the kind of item: level 0 holds a YBGroup in
 * Tag, level 1 a YBScreen, level 2 a YBProgram, and level 3 an area object whose runtime type
 * picks the branch. For most area types it checks whether the area overlaps others on the current
 * design form and may reset its transparency to 255, which marks the program unsaved. The four
 * tool-button helpers each start from YB_FmMain_Set_ToolButton_Status and then override single
 * buttons, so the later assignments win. Last, the display mode of the screen that owns the
 * selection is refreshed.
 */
using System;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Events;
using Microsoft.Win32;
using YB_YBGroup = ValneFen.YBProgram.YBGroup;
using YB_YBScreen = ValneFen.YBProgram.YBScreen;
using YB_YBProgram = ValneFen.YBProgram.YBProgram;
using YB_YBPicture = ValneFen.YBProgram.YBPicture;
using YB_YBVideo = ValneFen.YBProgram.YBVideo;
using YB_YBAudio = ValneFen.YBProgram.YBAudio;
using YB_YBClockPanel = ValneFen.YBProgram.YBClockPanel;
using YB_YBTimePanel = ValneFen.YBProgram.YBTimePanel;
using YB_YBCountDownPanel = ValneFen.YBProgram.YBCountDownPanel;
using YB_YBLuarPanel = ValneFen.YBProgram.YBLuarPanel;
using YB_YBSensorPanel = ValneFen.YBProgram.YBSensorPanel;
using YB_YBFontPanel = ValneFen.YBProgram.YBFontPanel;

namespace ValneFen
{
	public partial class FmMain_v2 : Form, IMessageFilter
	{
		#region 播放程序树操作、控件初始化等方法

		/// <summary>
		/// 程序树节点选中识别，并对相关的控件进行初始化。
		/// </summary>
		private void YB_FmMain_Program_TreeView_SelectedNode_Ver2()
		{
			// Returns without touching any panel when the tree or its selection is missing.
			if (g_YB_Program_TreeView == null)
			{
				return;
			}

			TreeNode yb_treenode_selected = g_YB_Program_TreeView.SelectedNode;
			if (yb_treenode_selected == null)
			{
				return;
			}
			// Hides the area labels before the panel switch; the level-3 branch below calls the
			// matching show method near its end, after the area's own panel has been focused.
			if (yb_treenode_selected.Level == 3)
			{
				YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable();
			}

			// Switches the custom design panel to match the node before any tab page work, so the
			// later focus and overlap calls see the right design form.
			YB_FmMain_Display_CustomerPanel_By_Selected_Node_Ver2(yb_treenode_selected);

			// Tab pages are reached by index 0 to 9 and by name for the four sensor pages, and
			// each branch hides all of them but one. Reordering pages in the designer shifts these
			// indexes. Here group shows page 1, screen page 0 and program page 2; area pages are
			// chosen later by area type.
			if (yb_treenode_selected.Level == 0)
			{
				tabControl_ScreenProgram.TabPages[1].Show();
				tabControl_ScreenProgram.TabPages[0].Hide();
				tabControl_ScreenProgram.TabPages[2].Hide();
				tabControl_ScreenProgram.TabPages[3].Hide();
				tabControl_ScreenProgram.TabPages[4].Hide();
				tabControl_ScreenProgram.TabPages[5].Hide();
				tabControl_ScreenProgram.TabPages[6].Hide();
				tabControl_ScreenProgram.TabPages[7].Hide();
				tabControl_ScreenProgram.TabPages[8].Hide();
				tabControl_ScreenProgram.TabPages[9].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();

			}
			else if (yb_treenode_selected.Level == 1)
			{
				tabControl_ScreenProgram.TabPages[1].Hide();
				tabControl_ScreenProgram.TabPages[0].Show();
				tabControl_ScreenProgram.TabPages[2].Hide();
				tabControl_ScreenProgram.TabPages[3].Hide();
				tabControl_ScreenProgram.TabPages[4].Hide();
				tabControl_ScreenProgram.TabPages[5].Hide();
				tabControl_ScreenProgram.TabPages[6].Hide();
				tabControl_ScreenProgram.TabPages[7].Hide();
				tabControl_ScreenProgram.TabPages[8].Hide();
				tabControl_ScreenProgram.TabPages[9].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();

			}
			else if (yb_treenode_selected.Level == 2)
			{
				tabControl_ScreenProgram.TabPages[0].Hide();
				tabControl_ScreenProgram.TabPages[1].Hide();
				tabControl_ScreenProgram.TabPages[2].Show();
				tabControl_ScreenProgram.TabPages[3].Hide();
				tabControl_ScreenProgram.TabPages[4].Hide();
				tabControl_ScreenProgram.TabPages[5].Hide();
				tabControl_ScreenProgram.TabPages[6].Hide();
				tabControl_ScreenProgram.TabPages[7].Hide();
				tabControl_ScreenProgram.TabPages[8].Hide();
				tabControl_ScreenProgram.TabPages[9].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
				tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
			}

			// The cast of Tag to the type expected for each level throws InvalidCastException if a
			// node holds another type, so the tree must keep this level-to-type mapping.
			if (yb_treenode_selected.Level == 0)
			{
				YB_YBGroup yb_gr = (YB_YBGroup)yb_treenode_selected.Tag;
				// Fill docking with the bottom and run-style panels hidden is the layout for items
				// without a file list; the picture, video and audio branches dock Top and show the
				// bottom panel instead.
				panel_attri_middle.Dock = DockStyle.Fill;
				this.panel_attri_bottom.Visible = false;
				this.panel_attri_runstyle.Visible = false;

				YB_Init_TabPage_Group(yb_gr);

				// A group selection turns the base tool buttons off and enables nothing else.
				YB_FmMain_Set_ToolButton_Status(false);

			}//YB_YBScreen
			else if (yb_treenode_selected.Level == 1)
			{
				YB_YBScreen temp_screen = (YB_YBScreen)yb_treenode_selected.Tag;
				// Clears focus on the design move control so no area stays selected on the canvas
				// while screen properties are shown; the null check skips this when no such
				// control is set.
				if (g_YB_Design_Move_Control != null)
				{
					g_YB_Design_Move_Control.DesignSetControlUnFocus();
				}
				panel_attri_middle.Dock = DockStyle.Fill;
				this.panel_attri_bottom.Visible = false;
				this.panel_attri_runstyle.Visible = false;

				YB_Init_TabPage_Screen(temp_screen);
				// Passing true lets scenes be added, but the helper still calls the base status
				// with false, so area-level buttons stay off.
				YB_FmMain_Screen_ToolButton_Status(true);
			}
			else if (yb_treenode_selected.Level == 2)// YB_YBProgram
			{
				YB_YBProgram temp_program = (YB_YBProgram)yb_treenode_selected.Tag;

				if (g_YB_Design_Move_Control != null)
				{
					g_YB_Design_Move_Control.DesignSetControlUnFocus();
				}
				panel_attri_middle.Dock = DockStyle.Fill;
				this.panel_attri_bottom.Visible = false;
				this.panel_attri_runstyle.Visible = false;
				// The program's share flag picks lock mode 1 for shared and 0 otherwise; area
				// nodes apply the same rule using their parent program.
				if (temp_program.program_share == true)
				{
					YB_FmMain_Lock_UI(1);
				}
				else
				{
					YB_FmMain_Lock_UI(0);
				}
				YB_Init_TabPage_Program(temp_program);
				// Unlike the screen case, the base buttons follow the argument here and copy,
				// delete and node delete are enabled.
				YB_FmMain_Program_ToolButton_Status(true);
			}
			else if (yb_treenode_selected.Level == 3)// 控件节点
			{
				// An area node's grandparent holds the screen and its parent the program, so
				// screen, program and area sit at levels 1, 2 and 3; a node without both ancestors
				// throws here.
				YB_YBScreen temp_screen1 = (YB_YBScreen)yb_treenode_selected.Parent.Parent.Tag;
				Object temp_obj = yb_treenode_selected.Tag;

				// A picture covers two types: type 1 uses page 3 and picture init, type 2 uses
				// page 4 and marquee init. Any other type value leaves both pages as they were and
				// skips init and the alpha calls.
				if (temp_obj is YB_YBPicture)
				{
					YB_YBPicture temp_pic = (YB_YBPicture)temp_obj;
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					if (temp_pic.type == 1)
					{
						tabControl_ScreenProgram.TabPages[3].Show();
						tabControl_ScreenProgram.TabPages[4].Hide();
					}
					else if (temp_pic.type == 2)
					{
						tabControl_ScreenProgram.TabPages[3].Hide();
						tabControl_ScreenProgram.TabPages[4].Show();
					}
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					// Selects the area's panel on the design form by its csGuid.
					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_pic.csGuid);

					// Top docking with the bottom panel brought to the front leaves room for the
					// file list and run-style panel.
					panel_attri_middle.Dock = DockStyle.Top;
					this.panel_attri_bottom.Visible = true;
					this.panel_attri_bottom.BringToFront();
					this.panel_attri_runstyle.Visible = true;

					// The list is built, filled from the picture and given its context menu before
					// the button enable state is read from g_YB_FileList_ListBox_Picture;
					// visibility of the list buttons depends on the picture type.
					YB_FmMain_Add_Picture_File_ListBox();
					YB_FmMain_ListBox_Display_Picture_File(temp_pic);
					YB_Picture_File_ListBox_Set_ContextMenuItem();
					YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
					YB_FmMain_Set_Pic_FileList_ToolButton_Visable(temp_pic.type);

					// The display-style panel is seeded from the first picture unit when there is
					// one; a null or empty pic_unit array uses the parameterless overload with its
					// defaults.
					if (temp_pic.pic_unit != null && temp_pic.pic_unit.Length > 0)
					{
						FmMain_Add_Panel_Pic_DisplayStyle(temp_pic.pic_unit[0]);
					}
					else
					{
						FmMain_Add_Panel_Pic_DisplayStyle();
					}

					if (temp_pic.type == 1)
					{
						YB_Init_TabPage_Picture(temp_screen1, temp_pic);
					}
					else if (temp_pic.type == 2)
					{
						YB_Init_TabPage_Marquee(temp_screen1, temp_pic);
					}

					// Looks up the design control by csGuid and asks whether it overlaps other
					// areas on the current design form.
					Control temp_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_pic.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_pic);
					// Pictures keep the last result in area_overlap_flag and act only when it
					// changes. Example: flag true, now false, transparency 128 gives transparency
					// 255, the alpha control reset, flag false and the program marked unsaved.
					// From false to true only the flag changes, yet the program is still marked
					// unsaved.
					if (temp_pic.area_overlap_flag != whether_area_overlap)
					{
						if(whether_area_overlap == false)
						{
							if (temp_pic.transparency != 255)
							{
								temp_pic.transparency = 255;
								if (temp_pic.type == 1)
								{
									YB_Reset_Picture_Alpha_value(255);
								}
								else if (temp_pic.type == 2)
								{
									YB_Reset_Marquee_Alpha_value(255);
								}
							}
						}

						temp_pic.area_overlap_flag = whether_area_overlap;


						g_yb_program_saved = false;

						YB_Update_Program_Changed(yb_treenode_selected);
					}

					// The overlap display effect is applied only to type 1 pictures, on every
					// selection.
					if (temp_pic.type == 1)
					{
						YB_FmMain_PictureArea_OverLap_DisplayEffect();
					}

					// The alpha controls receive the current overlap result, whether or not the
					// stored flag changed.
					if (whether_area_overlap == true)
					{
						if (temp_pic.type == 1)
						{
							YB_Init_Picture_Alpha_Control_State(true);
						}
						else if (temp_pic.type == 2)
						{
							YB_Init_Marquee_Alpha_Control_State(true);
						}

					}
					else
					{
						if (temp_pic.type == 1)
						{
							YB_Init_Picture_Alpha_Control_State(false);
						}
						else if (temp_pic.type == 2)
						{
							YB_Init_Marquee_Alpha_Control_State(false);
						}
					}
				}
				else if (temp_obj is YB_YBVideo)
				{
					// Video areas show page 5 and, like pictures, use the Top layout with a file
					// list.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Show();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					YB_YBVideo temp_video = (YB_YBVideo)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_video.csGuid);

					panel_attri_middle.Dock = DockStyle.Top;
					this.panel_attri_bottom.Visible = true;
					this.panel_attri_bottom.BringToFront();
					this.panel_attri_runstyle.Visible = true;

					YB_FmMain_Add_Video_File_ListBox();
					YB_FmMain_ListBox_Display_Video_File(temp_video);
					YB_Video_File_ListBox_Set_ContextMenuItem();
					YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Video);
					// Video and audio pass false for list button visibility, while pictures pass
					// their type.
					YB_FmMain_Set_FileList_ToolButton_Visable(false);

					// Same seeding rule as pictures: the first video unit when present, defaults
					// for a null or empty array.
					if (temp_video.video_unit != null && temp_video.video_unit.Length > 0)
					{
						FmMain_Add_Panel_Video_DisplayStyle(temp_video.video_unit[0]);
					}
					else
					{
						FmMain_Add_Panel_Video_DisplayStyle();
					}

					YB_Init_TabPage_Video(temp_screen1, temp_video);
				}
				else if (temp_obj is YB_YBAudio)
				{
					YB_YBAudio temp_audio = (YB_YBAudio)temp_obj;
					// As in the screen and scene branches, this call is null-checked on the
					// design move control. The audio branch also leaves the tab pages as they
					// were, since audio has no property page of its own.
					if (g_YB_Design_Move_Control != null)
					{
						g_YB_Design_Move_Control.DesignSetControlUnFocus();
					}
					// Audio shows the file-list layout but calls no focus method and no init for a
					// tab page.
					panel_attri_middle.Dock = DockStyle.Top;
					this.panel_attri_bottom.Visible = true;
					this.panel_attri_bottom.BringToFront();

					this.panel_attri_runstyle.Visible = true;

					YB_FmMain_Add_Audio_File_ListBox();
					YB_FmMain_ListBox_Display_Audio_File(temp_audio);
					YB_Audio_File_ListBox_Set_ContextMenuItem();
					YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Audio);
					YB_FmMain_Set_FileList_ToolButton_Visable(false);
				}
				else if (temp_obj is YB_YBClockPanel)
				{
					// Clock areas show page 7 and use the Fill layout without a file list.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Show();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					YB_YBClockPanel temp_clock = (YB_YBClockPanel)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_clock.csGuid);

					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
					YB_Init_TabPage_ClockPanel(temp_screen1, temp_clock);

					// Clock, time, countdown, LuarPanel and sensor areas keep no overlap flag: on
					// every selection with no overlap and transparency not 255, it is set to 255
					// and the program marked unsaved. Example: transparency 200 with no overlap
					// becomes 255; an overlapping area keeps 200.
					Control temp_ctrl_clock = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(temp_clock.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_clock);
					if (whether_area_overlap == false && temp_clock.transparency != 255)
					{
						temp_clock.transparency = 255;

						YB_Reset_ClockPanel_Alpha_value(255);
						g_yb_program_saved = false;
						YB_Update_Program_Changed(yb_treenode_selected);
					}

					YB_Init_ClockPanel_Alpha_Control_State(whether_area_overlap);
				}
				else if (temp_obj is YB_YBTimePanel)
				{
					// Time areas show page 6; the rest follows the clock pattern with the time
					// panel's methods.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Show();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					YB_YBTimePanel temp_time = (YB_YBTimePanel)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_time.csGuid);

					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
					YB_Init_TabPage_TimePanel(temp_screen1, temp_time);
					Control temp_ctrl_time = YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(temp_time.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_time);
					if (whether_area_overlap == false && temp_time.transparency != 255)
					{
						temp_time.transparency = 255;

						YB_Reset_TimePanel_Alpha_value(255);
						g_yb_program_saved = false;
						YB_Update_Program_Changed(yb_treenode_selected);
					}

					YB_Init_TimePanel_Alpha_Control_State(whether_area_overlap);
				}
				else if (temp_obj is YB_YBCountDownPanel)
				{
					// Countdown areas show page 8 and follow the clock pattern.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Show();
					tabControl_ScreenProgram.TabPages[9].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					YB_YBCountDownPanel temp_countdown = (YB_YBCountDownPanel)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_countdown.csGuid);

					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
					YB_Init_TabPage_CountDownPanel(temp_screen1, temp_countdown);
					Control temp_ctrl_countdown = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(temp_countdown.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_countdown);
					if (whether_area_overlap == false && temp_countdown.transparency != 255)
					{
						temp_countdown.transparency = 255;

						YB_Reset_CountDownPanel_Alpha_value(255);
						g_yb_program_saved = false;
						YB_Update_Program_Changed(yb_treenode_selected);
					}

					YB_Init_CountDownPanel_Alpha_Control_State(whether_area_overlap);
				}
				else if (temp_obj is YB_YBLuarPanel)
				{
					// LuarPanel areas show page 9 and follow the clock pattern.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Show();
					tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
					tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					YB_YBLuarPanel temp_luar = (YB_YBLuarPanel)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_luar.csGuid);

					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
					YB_Init_TabPage_LuarPanel(temp_screen1, temp_luar);
					Control temp_ctrl_luar = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(temp_luar.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_luar);
					if (whether_area_overlap == false && temp_luar.transparency != 255)
					{
						temp_luar.transparency = 255;

						YB_Reset_LuarPanel_Alpha_value(255);
						g_yb_program_saved = false;
						YB_Update_Program_Changed(yb_treenode_selected);
					}
					YB_Init_LuarPanel_Alpha_Control_State(whether_area_overlap);
				}
				else if (temp_obj is YB_YBSensorPanel)
				{
					YB_YBSensorPanel temp_sensorpanel = (YB_YBSensorPanel)temp_obj;

					// Sensor areas hide all indexed pages, then show one named page chosen by
					// sensorPanelType. A type outside the four listed leaves the named pages as
					// they were and runs no init, reset or alpha state call.
					tabControl_ScreenProgram.TabPages[0].Hide();
					tabControl_ScreenProgram.TabPages[1].Hide();
					tabControl_ScreenProgram.TabPages[2].Hide();
					tabControl_ScreenProgram.TabPages[3].Hide();
					tabControl_ScreenProgram.TabPages[4].Hide();
					tabControl_ScreenProgram.TabPages[5].Hide();
					tabControl_ScreenProgram.TabPages[6].Hide();
					tabControl_ScreenProgram.TabPages[7].Hide();
					tabControl_ScreenProgram.TabPages[8].Hide();
					tabControl_ScreenProgram.TabPages[9].Hide();

					if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
					{
						tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Show();
						tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();

					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
					{
						tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Show();
						tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
					{
						tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Noise"].Show();
						tabControl_ScreenProgram.TabPages["tabPage_Light"].Hide();
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
					{
						tabControl_ScreenProgram.TabPages["tabPage_Temperature"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Humidity"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Noise"].Hide();
						tabControl_ScreenProgram.TabPages["tabPage_Light"].Show();
					}

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_sensorpanel.csGuid);
					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
					if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
					{
						YB_Init_TabPage_TemperaturePanel(temp_screen1, temp_sensorpanel);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
					{
						YB_Init_TabPage_HumidityPanel(temp_screen1, temp_sensorpanel);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
					{
						YB_Init_TabPage_NoisePanel(temp_screen1, temp_sensorpanel);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
					{
						YB_Init_TabPage_LightPanel(temp_screen1, temp_sensorpanel);
					}

					Control temp_ctrl_sensorpanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(temp_sensorpanel.csGuid);
					Boolean whether_area_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_sensorpanel);
					// For an unlisted sensor type this still sets transparency to 255 and marks
					// the program unsaved, though no reset call runs.
					if (whether_area_overlap == false && temp_sensorpanel.transparency != 255)
					{
						temp_sensorpanel.transparency = 255;

						if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
						{
							YB_Reset_TemperaturePanel_Alpha_value(255);
						}
						else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
						{
							YB_Reset_HumidityPanel_Alpha_value(255);
						}
						else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
						{
							YB_Reset_NoisePanel_Alpha_value(255);
						}
						else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
						{
							YB_Reset_LightPanel_Alpha_value(255);
						}
						g_yb_program_saved = false;
						YB_Update_Program_Changed(yb_treenode_selected);
					}
					if (temp_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
					{
						YB_Init_TemperaturePanel_Alpha_Control_State(whether_area_overlap);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
					{
						YB_Init_HumidityPanel_Alpha_Control_State(whether_area_overlap);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
					{
						YB_Init_NoisePanel_Alpha_Control_State(whether_area_overlap);
					}
					else if (temp_sensorpanel.sensorPanelType == SensorPanelType.LightPanel)
					{
						YB_Init_LightPanel_Alpha_Control_State(whether_area_overlap);
					}
				}
				else if (temp_obj is YB_YBFontPanel)
				{
					// Font areas only focus their panel and set the Fill layout; tab pages are
					// left as they were and nothing is initialised.
					YB_YBFontPanel temp_font = (YB_YBFontPanel)temp_obj;

					YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_font.csGuid);
					panel_attri_middle.Dock = DockStyle.Fill;
					this.panel_attri_bottom.Visible = false;
					this.panel_attri_runstyle.Visible = false;
				}

				// Shows the area labels again for every area type, undoing the hide done before
				// the panel switch.
				YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable();

				// The parent node holds the program; a shared program locks the UI in mode 1 as
				// for a program selection.
				YB_YBProgram temp_parent = (YB_YBProgram)yb_treenode_selected.Parent.Tag;
				if (temp_parent.program_share == true)
				{
					YB_FmMain_Lock_UI(1);
				}
				else
				{
					YB_FmMain_Lock_UI(0);
				}

				// With false, adding programs is off while an area is selected; the base buttons,
				// copy, delete and node delete are on.
				YB_FmMain_Scene_ToolButton_Status(false);
			}

			// This runs for every level, so the screen display mode always follows the screen that
			// owns the selection. A null result, such as for a group node, skips the refresh. An
			// area of a scene sits one level deeper than an area of a program.
			TreeNode temp_screen_node = yb_treenode_selected.Level == 4 ? GobalData.GetScreenNode_1(yb_treenode_selected) : GobalData.GetScreenNode(yb_treenode_selected);
			if (temp_screen_node != null)
			{
				YB_YBScreen temp_screen = (YB_YBScreen)temp_screen_node.Tag;
				RefreshScreenDisplayMode(temp_screen);
			}

		}

		/// <summary>
		/// Starts from every base button off, then enables adding programs, brightness, time
		/// correction, volume, test send and USB send, while scene adding follows the argument.
		/// Paste is enabled only when a program can be read from the clipboard; copy and delete
		/// stay off for screens.
		/// </summary>
		private void YB_FmMain_Screen_ToolButton_Status(Boolean enable)
		{
			YB_FmMain_Set_ToolButton_Status(false);

			this.addProgramToolStripMenuItem.Enabled = true;
			toolStripButton_Add_Program.Enabled = true;

			this.sceneToolStripMenuItem.Enabled = enable;
			this.toolStripButton_Add_Scenes.Enabled = enable;

			toolStripButton_Adjust_Brightness.Enabled = true;
			toolStripButton_SysTime_Correct.Enabled = true;
			this.toolStripButton_Volume.Enabled = true;
			this.toolStrip_Btn_Send_Test.Enabled = true;

			this.toolStripButton_SendToUSB.Enabled = true;

			copyToolStripMenuItem.Enabled = false;
			if (YB_FmMain_Get_YBProgram_From_Clipboard() != null)
			{
				pasteToolStripMenuItem.Enabled = true;
			}
			else
			{
				pasteToolStripMenuItem.Enabled = false;
			}

			deleteToolStripMenuItem.Enabled = false;

		}
		/// <summary>
		/// 可以开关一些工具按钮
		/// </summary>
		/// <param name="enable"></param>
		private void YB_FmMain_Program_ToolButton_Status(Boolean enable)
		{
			// Base buttons follow the argument here, unlike the screen and _1 variants, which
			// force them off.
			YB_FmMain_Set_ToolButton_Status(enable);

			this.addProgramToolStripMenuItem.Enabled = true;
			toolStripButton_Add_Program.Enabled = true;

			this.sceneToolStripMenuItem.Enabled = enable;
			this.toolStripButton_Add_Scenes.Enabled = enable;
			toolStripButton_Node_Delete.Enabled = true;

			copyToolStripMenuItem.Enabled = true;
			deleteToolStripMenuItem.Enabled = true;
		}
		/// <summary>
		/// 可以开关一些工具按钮
		/// </summary>
		/// <param name="enable"></param>
		private void YB_FmMain_Program_ToolButton_Status_1(Boolean enable)
		{
			// Differs from YB_FmMain_Program_ToolButton_Status in forcing the base buttons off and
			// leaving toolStripButton_Node_Delete as it was.
			YB_FmMain_Set_ToolButton_Status(false);

			this.addProgramToolStripMenuItem.Enabled = true;
			toolStripButton_Add_Program.Enabled = true;

			this.sceneToolStripMenuItem.Enabled = enable;
			this.toolStripButton_Add_Scenes.Enabled = enable;

			copyToolStripMenuItem.Enabled = true;
			deleteToolStripMenuItem.Enabled = true;
		}
		/// <summary>
		/// 可以开关一些工具按钮
		/// </summary>
		/// <param name="enable"></param>
		private void YB_FmMain_Scene_ToolButton_Status(Boolean enable)
		{
			// Base buttons are always on here and only program adding follows the argument.
			YB_FmMain_Set_ToolButton_Status(true);

			this.addProgramToolStripMenuItem.Enabled = enable;
			toolStripButton_Add_Program.Enabled = enable;

			copyToolStripMenuItem.Enabled = true;
			deleteToolStripMenuItem.Enabled = true;
			toolStripButton_Node_Delete.Enabled = true;
		}
		#endregion 播放程序树操作、控件初始化等方法
	}
}
