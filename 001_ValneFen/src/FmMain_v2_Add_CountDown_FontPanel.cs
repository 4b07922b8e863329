/*
 * Adds timer (countdown) panels and font panels to the LED layout tree and its design surface, and
 * keeps each countdown panel's stored geometry in step with its on-screen design control. Each add
 * handler builds a panel model, clamps its size to the screen, stores it as the Tag of a new tree
 * node that the model also points back to, then creates a design control scaled by the screen's
 * zoom factor and marks the programme unsaved. Drag feedback happens in two steps: LocationChanged
 * and SizeChanged only set shared flags, and the MouseUp handlers later read the location flag,
 * divide control pixels by the zoom factor to get screen coordinates, and refresh the property
 * grid. Programme-level and scene-level variants differ mainly in how many Parent steps lead from
 * a node to its YBScreen and in whether a scene preview picture is refreshed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using YQLedNetServerLib;
using GNU.Gettext;

using ValneFen.Settings;
using ValneFen.YBProgram;
using YBLog;

using YBUIDesignControl_v2;
using YBObjectPreview;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        //添加倒计时时间控件(节目)
        private void FmMain_Add_CountDownPanel_Click(object sender, EventArgs e)
        {
            // Every step runs inside one try block, so any failed cast or parse is only logged and
            // the form stays as it was at the point of failure.
            try
            {
                // The selected node must be a programme node whose Tag is a YBProgram and whose
                // parent's Tag is the YBScreen; any other selection fails one of the casts below
                // and lands in the catch.
                TreeNode cur_program_node = g_YB_Program_TreeView.SelectedNode;
                YBScreen cur_yb_screen = (YBScreen)cur_program_node.Parent.Tag;
                YBProgram.YBProgram cur_yb_program = (YBProgram.YBProgram)cur_program_node.Tag;
                // Two separate limits are checked against the device type: one for countdown
                // panels and one for the total panel count. Failing either one blocks the add.
                bool yb_isadd_countdownpanel = YBLedFormPubMethod.YB_Check_Program_Add_CountDownPanel(cur_yb_program, cur_yb_screen.device_type);
                bool yb_isadd_panel = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(cur_yb_program, cur_yb_screen.device_type);
                if (!yb_isadd_countdownpanel || !yb_isadd_panel)
                {
                    // This message text is shown no matter which of the two checks failed.
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                // The panel name is built from the translated "Timer" prefix and the programme
                // node, which gives it a name distinct from the existing panels there.
                string temp_panel_name = YB_FmMain_Get_Panel_Name(cur_program_node, GobalData.allcatalog.GetString("Timer"));
                int temp_w = g_YB_CountDown_Default_Value_Setting.w;
                int temp_h = g_YB_CountDown_Default_Value_Setting.h;
                // The default size is clamped to the screen. For example, a default width of 128
                // on a 96-pixel-wide screen becomes 96 before it is cast to ushort.
                if (cur_yb_screen.soft_width < temp_w)
                {
                    temp_w = cur_yb_screen.soft_width;
                }
                if (cur_yb_screen.soft_height < temp_h)
                {
                    temp_h = cur_yb_screen.soft_height;
                }
                // 多个控件的XY值自动递增
                int cur_panel_count_init_x_y = YB_Get_Panel_Init_X_Y(cur_program_node);

                YBCountDownPanel yb_countdownpanel = new YBCountDownPanel();
                yb_countdownpanel.soft_name = temp_panel_name;
                yb_countdownpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // x = value + 每增加初始XY值
                yb_countdownpanel.x = g_YB_CountDown_Default_Value_Setting.x + cur_panel_count_init_x_y;
                yb_countdownpanel.y = g_YB_CountDown_Default_Value_Setting.y + cur_panel_count_init_x_y;
                yb_countdownpanel.w = (ushort)temp_w;
                yb_countdownpanel.h = (ushort)temp_h;
                // The z_index is the panel count read before this panel's node is added. With
                // three existing panels it is 3, which puts the new panel above the others.
                yb_countdownpanel.z_index = YB_FmMain_Get_Panel_Count(cur_program_node);
                yb_countdownpanel.add_enable = g_YB_CountDown_Default_Value_Setting.add_enable;
                yb_countdownpanel.bg_color = g_YB_CountDown_Default_Value_Setting.bg_color;
                yb_countdownpanel.transparency = g_YB_CountDown_Default_Value_Setting.transparency;
                yb_countdownpanel.count_x = g_YB_CountDown_Default_Value_Setting.count_x;
                yb_countdownpanel.count_y = g_YB_CountDown_Default_Value_Setting.count_y;
                yb_countdownpanel.custext_color = g_YB_CountDown_Default_Value_Setting.custext_color;
                // Text fields are stored as hex strings made by YB_Convert_Text_To_HexString, not
                // as plain text.
                yb_countdownpanel.custext_content = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.custext_content);
                // The enable flag is derived from the converted string. An empty hex result, or
                // one that is a single space, turns the custom text off ("0"); anything else turns
                // it on ("1").
                if (yb_countdownpanel.custext_content == "" || yb_countdownpanel.custext_content == " ")
                {
                    yb_countdownpanel.custext_enable = "0";
                }
                else
                {
                    yb_countdownpanel.custext_enable = "1";
                }
                yb_countdownpanel.day_width = g_YB_CountDown_Default_Value_Setting.day_width;
                yb_countdownpanel.dayunit_enable = g_YB_CountDown_Default_Value_Setting.dayunit_enable;
                yb_countdownpanel.dayunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.dayunit_text);
                yb_countdownpanel.font_align = g_YB_CountDown_Default_Value_Setting.font_align;
                yb_countdownpanel.font_bold = g_YB_CountDown_Default_Value_Setting.font_bold;
                yb_countdownpanel.font_color = g_YB_CountDown_Default_Value_Setting.font_color;
                yb_countdownpanel.font_italic = g_YB_CountDown_Default_Value_Setting.font_italic;
                yb_countdownpanel.font_name = g_YB_CountDown_Default_Value_Setting.font_name;
                // The font index is looked up from the system font list by name, so it matches
                // whatever font_name was just copied.
                yb_countdownpanel.font_name_index = YB_Get_SysFont_Index(yb_countdownpanel.font_name);
                yb_countdownpanel.font_size = g_YB_CountDown_Default_Value_Setting.font_size;
                yb_countdownpanel.font_underline = g_YB_CountDown_Default_Value_Setting.font_underline;
                yb_countdownpanel.hour_width = g_YB_CountDown_Default_Value_Setting.hour_width;
                yb_countdownpanel.hourunit_enable = g_YB_CountDown_Default_Value_Setting.hourunit_enable;
                yb_countdownpanel.hourunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.hourunit_text);
                yb_countdownpanel.min_width = g_YB_CountDown_Default_Value_Setting.min_width;
                yb_countdownpanel.minunit_enable = g_YB_CountDown_Default_Value_Setting.minunit_enable;
                yb_countdownpanel.minunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.minunit_text);
                yb_countdownpanel.sec_width = g_YB_CountDown_Default_Value_Setting.sec_width;
                yb_countdownpanel.secunit_enable = g_YB_CountDown_Default_Value_Setting.secunit_enable;
                yb_countdownpanel.secunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.secunit_text);
                // The target date defaults to one month from today, formatted as yyyy-MM-dd. The
                // scene variant uses one day instead.
                yb_countdownpanel.target_date = System.DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
                yb_countdownpanel.target_time = g_YB_CountDown_Default_Value_Setting.target_time;
                yb_countdownpanel.text_multiline = g_YB_CountDown_Default_Value_Setting.text_multiline;
                string temp_target = yb_countdownpanel.target_date + " " + yb_countdownpanel.target_time;
                // The date string and the default target_time are joined and parsed with
                // Convert.ToDateTime, which uses the current culture. A target_time it can't parse
                // throws here, before any node is created, so a failure adds nothing to the tree.
                DateTime cur_target = System.Convert.ToDateTime(temp_target);
                if (cur_target < System.DateTime.Now)
                {
                    yb_countdownpanel.time_flag = "1";
                }
                else
                {
                    yb_countdownpanel.time_flag = "0";
                }
                yb_countdownpanel.time_flag = g_YB_CountDown_Default_Value_Setting.time_flag;
                yb_countdownpanel.unit_enable = g_YB_CountDown_Default_Value_Setting.unit_enable;

                // The tree node shows the panel name and the countdown icon in both its normal and
                // selected states.
                TreeNode bn = new TreeNode();
                bn.Text = yb_countdownpanel.soft_name;
                bn.ImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.CountDownPanel;
                bn.SelectedImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.CountDownPanel;
                YBLedPreivewMethod yb_preview = new YBLedPreivewMethod();
                // The preview is rendered from the panel model at scale 1, and it is rendered
                // before the width and height are trimmed below. The bitmap is applied to the
                // design control only near the end.
                Bitmap yb_preview_image = yb_preview.YB_Preview_CountDownPanel(ref yb_countdownpanel, 1);
                // This trims the width so the panel ends at the screen's right edge. For example,
                // with screen width 128, x 16 and w 128, w becomes 112.
                if ((yb_countdownpanel.w + yb_countdownpanel.x) > cur_yb_screen.soft_width)
                {
                    yb_countdownpanel.w = cur_yb_screen.soft_width - yb_countdownpanel.x;
                }
                // The height is trimmed against the screen height in the same way as the width.
                if ((yb_countdownpanel.h + yb_countdownpanel.y) > cur_yb_screen.soft_height)
                {
                    yb_countdownpanel.h = cur_yb_screen.soft_height - yb_countdownpanel.y;
                }
                // The node's Tag holds the model and the model holds its node. Later handlers need
                // both links: they go from a design control to its node and from the node's Tag
                // back to the model.
                bn.Tag = yb_countdownpanel;
                // Adding the node to the programme before the design control is built gives the
                // node a Parent. YB_FmMain_Add_CountDownPanel reads that Parent to choose the
                // MouseUp handler.
                cur_program_node.Nodes.Add(bn);
                // This back-reference must be set before the next call, which dereferences
                // soft_countdownpanel_node.Parent and would throw if it were still unset.
                yb_countdownpanel.soft_countdownpanel_node = bn;
                //设计界面区域添加倒计时控件
                YB_FmMain_Add_CountDownPanel(yb_countdownpanel, cur_yb_screen.soft_zoom_times);
                // The programme model stored in the programme node's Tag is updated to include the
                // new panel.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(cur_program_node, yb_countdownpanel);
                g_YB_Program_TreeView.SelectedNode = bn;
                // The design control is found again by the panel's csGuid, which is the same value
                // stored in YB_CsGuid when the control was built.
                YBDesignCountDownPanel yb_design_countdownpanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdownpanel.csGuid);
                yb_design_countdownpanel.Focus();
                // The controls on the current design form are reordered after the new one is
                // focused, and then the move/resize helper is given focus on the new control.
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_countdownpanel);
                //treeview表更新
                YB_FmMain_Set_Customer_Panel_Seq(bn.Parent);
                //设置选中控件背景图片
                if (yb_preview_image != null)
                {
                    yb_design_countdownpanel.BackgroundImage = yb_preview_image;
                }
                // Clearing the saved flag marks the programme as having unsaved changes before the
                // change notification goes out for the new node.
                g_yb_program_saved = false;
                YB_Update_Program_Changed(bn);
            }
            catch (Exception yb_exp)
            {
                // Only the exception message is logged under the form and handler name, and
                // nothing is shown to the user.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_CountDownPanel_Click", yb_exp.Message);
            }
        }
        //添加倒计时(场景)
        private void FmMain_Add_CountDownPanel_Click_1(object sender, EventArgs e)
        {
            // This is the scene-level version of the add handler, and the same try/catch logging
            // applies.
            try
            {
                TreeNode cur_scene_node = g_YB_Program_TreeView.SelectedNode;
                // The selected node must be a scene node whose Tag is a YBScene. The screen sits
                // two levels up, at scene → programme → screen.
                YBScreen cur_yb_screen = (YBScreen)cur_scene_node.Parent.Parent.Tag;
                // The per-type limit and the total limit are checked against the scene rather than
                // the programme.
                bool yb_isadd_countdownpanel = YBLedFormPubMethod.YB_Check_Scene_Add_CountDownPanel((YBScene)cur_scene_node.Tag, cur_yb_screen.device_type);
                bool yb_isadd_panel = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total((YBScene)cur_scene_node.Tag, cur_yb_screen.device_type);
                if (!yb_isadd_countdownpanel || !yb_isadd_panel)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Can't Add CountDownPanel"));
                    return;
                }
                string temp_panel_name = YB_FmMain_Get_Panel_Name(cur_scene_node, GobalData.allcatalog.GetString("Timer"));
                int temp_w = g_YB_CountDown_Default_Value_Setting.w;
                int temp_h = g_YB_CountDown_Default_Value_Setting.h;
                // The default size is clamped to the screen's width and height the same way as in
                // the programme path.
                if (cur_yb_screen.soft_width < temp_w)
                {
                    temp_w = cur_yb_screen.soft_width;
                }
                if (cur_yb_screen.soft_height < temp_h)
                {
                    temp_h = cur_yb_screen.soft_height;
                }

                YBCountDownPanel yb_countdownpanel = new YBCountDownPanel();
                yb_countdownpanel.soft_name = temp_panel_name;
                yb_countdownpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // Unlike the programme path, no per-panel offset is added. Repeated adds to one
                // scene all start at the default x and y.
                yb_countdownpanel.x = g_YB_CountDown_Default_Value_Setting.x;
                yb_countdownpanel.y = g_YB_CountDown_Default_Value_Setting.y;
                yb_countdownpanel.w = (ushort)temp_w;
                yb_countdownpanel.h = (ushort)temp_h;
                // The z_index is the scene's panel count taken before the new node is attached, so
                // the new panel sorts above the existing ones.
                yb_countdownpanel.z_index = YB_FmMain_Get_Panel_Count(cur_scene_node);
                yb_countdownpanel.add_enable = g_YB_CountDown_Default_Value_Setting.add_enable;
                yb_countdownpanel.bg_color = g_YB_CountDown_Default_Value_Setting.bg_color;
                yb_countdownpanel.transparency = g_YB_CountDown_Default_Value_Setting.transparency;
                yb_countdownpanel.count_x = g_YB_CountDown_Default_Value_Setting.count_x;
                yb_countdownpanel.count_y = g_YB_CountDown_Default_Value_Setting.count_y;
                yb_countdownpanel.custext_color = g_YB_CountDown_Default_Value_Setting.custext_color;
                yb_countdownpanel.custext_content = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.custext_content);
                // The custom text is enabled only when the hex-converted content is neither empty
                // nor a single space.
                if (yb_countdownpanel.custext_content == "" || yb_countdownpanel.custext_content == " ")
                {
                    yb_countdownpanel.custext_enable = "0";
                }
                else
                {
                    yb_countdownpanel.custext_enable = "1";
                }
                yb_countdownpanel.day_width = g_YB_CountDown_Default_Value_Setting.day_width;
                yb_countdownpanel.dayunit_enable = g_YB_CountDown_Default_Value_Setting.dayunit_enable;
                yb_countdownpanel.dayunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.dayunit_text);
                yb_countdownpanel.font_align = g_YB_CountDown_Default_Value_Setting.font_align;
                yb_countdownpanel.font_bold = g_YB_CountDown_Default_Value_Setting.font_bold;
                yb_countdownpanel.font_color = g_YB_CountDown_Default_Value_Setting.font_color;
                yb_countdownpanel.font_italic = g_YB_CountDown_Default_Value_Setting.font_italic;
                yb_countdownpanel.font_name = g_YB_CountDown_Default_Value_Setting.font_name;
                yb_countdownpanel.font_size = g_YB_CountDown_Default_Value_Setting.font_size;
                yb_countdownpanel.font_underline = g_YB_CountDown_Default_Value_Setting.font_underline;
                yb_countdownpanel.hour_width = g_YB_CountDown_Default_Value_Setting.hour_width;
                yb_countdownpanel.hourunit_enable = g_YB_CountDown_Default_Value_Setting.hourunit_enable;
                yb_countdownpanel.hourunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.hourunit_text);
                yb_countdownpanel.min_width = g_YB_CountDown_Default_Value_Setting.min_width;
                yb_countdownpanel.minunit_enable = g_YB_CountDown_Default_Value_Setting.minunit_enable;
                yb_countdownpanel.minunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.minunit_text);
                yb_countdownpanel.sec_width = g_YB_CountDown_Default_Value_Setting.sec_width;
                yb_countdownpanel.secunit_enable = g_YB_CountDown_Default_Value_Setting.secunit_enable;
                yb_countdownpanel.secunit_text = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_CountDown_Default_Value_Setting.secunit_text);
                // The default target date here is tomorrow, formatted as yyyy-MM-dd.
                yb_countdownpanel.target_date = System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                yb_countdownpanel.target_time = g_YB_CountDown_Default_Value_Setting.target_time;
                yb_countdownpanel.text_multiline = g_YB_CountDown_Default_Value_Setting.text_multiline;
                string temp_target = yb_countdownpanel.target_date + " " + yb_countdownpanel.target_time;
                // A target_time that can't be parsed throws here, before any node is created, and
                // the catch only logs it.
                DateTime cur_target = System.Convert.ToDateTime(temp_target);
                if (cur_target < System.DateTime.Now)
                {
                    yb_countdownpanel.time_flag = "1";
                }
                else
                {
                    yb_countdownpanel.time_flag = "0";
                }
                yb_countdownpanel.time_flag = g_YB_CountDown_Default_Value_Setting.time_flag;
                yb_countdownpanel.unit_enable = g_YB_CountDown_Default_Value_Setting.unit_enable;

                TreeNode bn = new TreeNode();
                bn.Text = yb_countdownpanel.soft_name;
                bn.ImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.CountDownPanel;
                bn.SelectedImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.CountDownPanel;
                YBLedPreivewMethod yb_preview = new YBLedPreivewMethod();
                // The preview bitmap is rendered at scale 1 from the fully set-up model and is
                // applied to the design control further down.
                Bitmap yb_preview_image = yb_preview.YB_Preview_CountDownPanel(ref yb_countdownpanel, 1);
                bn.Tag = yb_countdownpanel;
                // The node is attached to the scene before the design control is created. Because
                // its parent's Tag is a YBScene, the scene MouseUp handler gets wired.
                cur_scene_node.Nodes.Add(bn);
                yb_countdownpanel.soft_countdownpanel_node = bn;
                YB_FmMain_Add_CountDownPanel(yb_countdownpanel, cur_yb_screen.soft_zoom_times);
                YBScene yb_scene = (YBScene)cur_scene_node.Tag;
                // The update gets both the programme node (the scene node's parent) and the scene
                // model, so the panel is recorded in the scene held by that programme.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(cur_scene_node.Parent, yb_scene, yb_countdownpanel);
                g_YB_Program_TreeView.SelectedNode = bn;
                // The design control is found by csGuid, focused, raised and handed to the move
                // helper in the same order as in the programme path.
                YBDesignCountDownPanel yb_design_countdownpanel = YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(yb_countdownpanel.csGuid);
                yb_design_countdownpanel.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_countdownpanel);
                //treeview表更新
                YB_FmMain_Set_Customer_Panel_Seq(bn.Parent);
                //设置选中控件背景图片
                if (yb_preview_image != null)
                {
                    yb_design_countdownpanel.BackgroundImage = yb_preview_image;
                }
                g_yb_program_saved = false;
                // The scene path uses the _1 change notification and then requests a new scene
                // preview picture keyed by the scene's csGuid.
                YB_Update_Program_Changed_1(bn);
                FmMain_Thread_Refresh_ScenePic(yb_scene.csGuid);
            }
            catch (Exception yb_exp)
            {
                // Errors are logged under the same handler name as the programme variant.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_CountDownPanel_Click", yb_exp.Message);
            }
        }
        /// <summary>
        /// Builds the on-screen design control for a countdown model. The model's screen
        /// coordinates are multiplied by the zoom factor and truncated to int. For example, x 16 at
        /// zoom 2.5 gives YB_X 40, and w 33 at zoom 1.5 gives 49.5, which becomes 49.
        /// </summary>
        private void YB_FmMain_Add_CountDownPanel(YBCountDownPanel yb_countdownpanel, double yb_zoom_times)
        {
            // The control's name and label both come from soft_name, and the label is hidden.
            YBDesignCountDownPanel temp_ctrl_countdownpanel = new YBDesignCountDownPanel();
            temp_ctrl_countdownpanel.Name = yb_countdownpanel.soft_name;
            temp_ctrl_countdownpanel.Lable_Name = yb_countdownpanel.soft_name;
            temp_ctrl_countdownpanel.Lable_Visable = false;
            temp_ctrl_countdownpanel.YB_X = (int)(yb_countdownpanel.x * yb_zoom_times);
            temp_ctrl_countdownpanel.YB_Y = (int)(yb_countdownpanel.y * yb_zoom_times);
            temp_ctrl_countdownpanel.YB_W = (int)(yb_countdownpanel.w * yb_zoom_times);
            temp_ctrl_countdownpanel.YB_H = (int)(yb_countdownpanel.h * yb_zoom_times);
            // Storing the csGuid and the tree node on the control is what lets the mouse handlers
            // and the guid lookup find the model again.
            temp_ctrl_countdownpanel.YB_CsGuid = yb_countdownpanel.csGuid;
            temp_ctrl_countdownpanel.YB_Z_Index = yb_countdownpanel.z_index;
            temp_ctrl_countdownpanel.YB_CountDownPanel_Node = yb_countdownpanel.soft_countdownpanel_node;
            // Only MouseDown, MouseUp, SizeChanged and LocationChanged are wired here; both click
            // handlers are never attached in this method, and MouseUp uses the scene handler when
            // the panel's node sits under a scene.
            temp_ctrl_countdownpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.temp_ctrl_countdownpanel_MouseDown);
            // This requires the model's node to be set already; a null node throws here. A node
            // that has no parent, or whose parent isn't a scene, gets the programme MouseUp
            // handler.
            TreeNode temp_parent_node = yb_countdownpanel.soft_countdownpanel_node.Parent;
            if (temp_parent_node != null && temp_parent_node.Tag is YBScene)
            {
                temp_ctrl_countdownpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.temp_ctrl_countdownpanel_MouseUp_1);
            }
            else
            {
                temp_ctrl_countdownpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.temp_ctrl_countdownpanel_MouseUp);
            }
            temp_ctrl_countdownpanel.SizeChanged += new System.EventHandler(this.temp_ctrl_countdownpanel_SizeChanged);
            temp_ctrl_countdownpanel.LocationChanged += new System.EventHandler(this.temp_ctrl_countdownpanel_LocationChanged);
            // Key presses on the control are routed to the form's own KeyDown handler.
            temp_ctrl_countdownpanel.KeyDown += new KeyEventHandler(this.FmMain_v2_KeyDown);
            // The control is added to the current design form and then registered with the move
            // helper. The drag and resize that raise the events wired above come from that helper.
            this.g_YB_Current_DesignForm.Controls.Add(temp_ctrl_countdownpanel);
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_countdownpanel);
            // The refresh takes the model by ref. Writing the variable back into the node's Tag
            // afterwards keeps the node pointing at whatever object the refresh left in it.
            YB_FmMain_Refresh_CountDownPanel(ref yb_countdownpanel, temp_ctrl_countdownpanel, 0);
            yb_countdownpanel.soft_countdownpanel_node.Tag = yb_countdownpanel;
        }

        //时间控件位置发生了改变(节目)
        void temp_ctrl_countdownpanel_LocationChanged(object sender, EventArgs e)
        {
            // This only raises a shared flag, so a drag does not update the model on every pixel.
            // The MouseUp handlers read the flag and do the real update once.
            g_yb_countdownpanel_location_changed = true;
        } 
        //时间控件位置发生了改变(节目)
        void YB_YBDesignCountDownPanel_Location_Changed(YBDesignCountDownPanel temp_ctrl_countdownpanel)
        {
            // Takes the control's pixel position and turns it back into screen coordinates for the
            // programme-level panel.
            int temp_x = temp_ctrl_countdownpanel.YB_X;
            int temp_y = temp_ctrl_countdownpanel.YB_Y;
            TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
            YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_countdownpanel_node.Tag;
            TreeNode temp_program_node = temp_countdownpanel_node.Parent;
            // The stored design information for the programme node is updated with the raw pixel
            // position before the model is converted.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_program_node, temp_ctrl_countdownpanel, temp_x, temp_y);
            // For a programme panel the screen is the Tag of the programme node's parent.
            YBScreen temp_yb_screen = (YBScreen)temp_program_node.Parent.Tag;
            double temp_zoom_times = temp_yb_screen.soft_zoom_times;
            // The pixel values are divided by the zoom factor and truncated to ushort. For
            // example, YB_X 45 at zoom 2 gives x 22.
            temp_yb_countdownpanel.x = (ushort)(temp_x / temp_zoom_times);
            temp_yb_countdownpanel.y = (ushort)(temp_y / temp_zoom_times);

            // The model and node are assigned back so that the node's Tag and the control's node
            // reference point at the updated objects.
            temp_countdownpanel_node.Tag = temp_yb_countdownpanel;
            temp_ctrl_countdownpanel.YB_CountDownPanel_Node = temp_countdownpanel_node;
            YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            // The X/Y spinners' ValueChanged handlers are detached while their values are set, so
            // this programmatic update doesn't run those handlers and write the values back into
            // the model. NumericUpDown throws if a value falls outside its Minimum–Maximum range.
            numUpDown_Countdown_X.ValueChanged -= new EventHandler(this.numUpDown_Countdown_X_ValueChanged);
            numUpDown_Countdown_Y.ValueChanged -= new EventHandler(this.numUpDown_Countdown_Y_ValueChanged);
            numUpDown_Countdown_X.Value = (decimal)temp_yb_countdownpanel.x;
            numUpDown_Countdown_Y.Value = (decimal)temp_yb_countdownpanel.y;
            numUpDown_Countdown_X.ValueChanged += new EventHandler(this.numUpDown_Countdown_X_ValueChanged);
            numUpDown_Countdown_Y.ValueChanged += new EventHandler(this.numUpDown_Countdown_Y_ValueChanged);
            // Clearing the saved flag and sending the change notification happen after the model
            // and the spinners are in step.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_countdownpanel_node);
        }
        //时间控件位置发生了改变(场景)
        void YB_YBDesignCountDownPanel_Location_Changed_1(YBDesignCountDownPanel temp_ctrl_countdownpanel)
        {
            // The scene version goes through the same pixel-to-screen conversion but does not
            // update the X/Y spinners.
            int temp_x = temp_ctrl_countdownpanel.YB_X;
            int temp_y = temp_ctrl_countdownpanel.YB_Y;
            TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
            YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_countdownpanel_node.Tag;
            TreeNode temp_scene_node = temp_countdownpanel_node.Parent;
            // Here the stored design information is updated against the scene node rather than a
            // programme node.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_scene_node, temp_ctrl_countdownpanel, temp_x, temp_y);
            // The screen is two levels above the scene node, at scene → programme → screen.
            YBScreen temp_yb_screen = (YBScreen)temp_scene_node.Parent.Parent.Tag;
            double temp_zoom_times = temp_yb_screen.soft_zoom_times;
            // The pixel position is divided by the zoom factor and truncated to ushort, as in the
            // programme version.
            temp_yb_countdownpanel.x = (ushort)(temp_x / temp_zoom_times);
            temp_yb_countdownpanel.y = (ushort)(temp_y / temp_zoom_times);

            temp_countdownpanel_node.Tag = temp_yb_countdownpanel;
            temp_ctrl_countdownpanel.YB_CountDownPanel_Node = temp_countdownpanel_node;
            YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_countdownpanel_node);
        }
        //时间控件大小发生了改变(节目)
        private void temp_ctrl_countdownpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A size change counts only while the move helper reports a drag. Resizes made in
                // code, such as setting YB_W after a clamp, don't set the flag.
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                if (g_YB_Design_Move_Control.dragging)
                {
                    // The changed control is kept in a shared field next to the flag, so whatever
                    // later processes the resize knows which control it was.
                    g_yb_cur_ctrl_panel = temp_ctrl_countdownpanel;
                    g_yb_countdownpanel_size_changed = true;
                }
            }
            catch (Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_countdownpanel_SizeChanged", yb_exp.Message);
            }
        }
        //时间控件大小发生了改变(节目)
        void YB_YBDesignCountDownPanel_Size_Changed(YBDesignCountDownPanel temp_ctrl_countdownpanel)
        {
            // Reads the control's full pixel rectangle and turns it into screen coordinates for a
            // programme-level panel.
            int temp_x = temp_ctrl_countdownpanel.YB_X;
            int temp_y = temp_ctrl_countdownpanel.YB_Y;
            int temp_w = temp_ctrl_countdownpanel.YB_W;
            int temp_h = temp_ctrl_countdownpanel.YB_H;
            TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
            YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_countdownpanel_node.Tag;
            TreeNode temp_program_node = temp_countdownpanel_node.Parent;
            YBScreen temp_yb_screen = (YBScreen)temp_program_node.Parent.Tag;
            double temp_zoom_times = temp_yb_screen.soft_zoom_times;
            // Each value is divided by the zoom factor and truncated. For example, a 250-pixel
            // width at zoom 2.5 gives w 100.
            temp_yb_countdownpanel.x = (ushort)(temp_x / temp_zoom_times);
            temp_yb_countdownpanel.y = (ushort)(temp_y / temp_zoom_times);
            temp_yb_countdownpanel.w = (ushort)(temp_w / temp_zoom_times);
            temp_yb_countdownpanel.h = (ushort)(temp_h / temp_zoom_times);
            //更新定时器显示内容
            //控件改变大小后更新图片
            this.YB_FmMain_Refresh_CountDownPanel(ref temp_yb_countdownpanel, 0);
            //判断时间控件是否完全在显示屏区域内
            if ((decimal)(temp_yb_countdownpanel.w + temp_yb_countdownpanel.x) > numUpDown_Countdown_Width.Maximum)
            {
                temp_yb_countdownpanel.w = ((int)numUpDown_Countdown_Width.Maximum) - temp_yb_countdownpanel.x;
            }
            // The possibly clamped width is scaled back to pixels and written to the control. That
            // write resizes the control in code, outside any drag.
            temp_w = (int)(temp_yb_countdownpanel.w * temp_zoom_times);
            temp_ctrl_countdownpanel.YB_W = temp_w;

            temp_countdownpanel_node.Tag = temp_yb_countdownpanel;
            temp_ctrl_countdownpanel.YB_CountDownPanel_Node = temp_countdownpanel_node;
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_countdownpanel.YB_CsGuid);
            // The stored design information gets the clamped pixel width but the height exactly as
            // it was dragged.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_program_node, temp_ctrl_countdownpanel, temp_x, temp_y, temp_w, temp_h);
            YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            // The width/height spinner handlers are detached while their values are set, for the
            // same reason as with the X/Y spinners.
            numUpDown_Countdown_Width.ValueChanged -= new EventHandler(this.numUpDown_Countdown_Width_ValueChanged);
            numUpDown_Countdown_Height.ValueChanged -= new EventHandler(this.numUpDown_Countdown_Height_ValueChanged);
            numUpDown_Countdown_Width.Value = (decimal)temp_yb_countdownpanel.w;
            numUpDown_Countdown_Height.Value = (decimal)temp_yb_countdownpanel.h;
            numUpDown_Countdown_Width.ValueChanged += new EventHandler(this.numUpDown_Countdown_Width_ValueChanged);
            numUpDown_Countdown_Height.ValueChanged += new EventHandler(this.numUpDown_Countdown_Height_ValueChanged);
            // Clearing the saved flag and sending the change notification happen after the model,
            // the control and the spinners agree.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_countdownpanel_node);
        }
        //时间控件大小发生了改变(场景)
        void YB_YBDesignCountDownPanel_Size_Changed_1(YBDesignCountDownPanel temp_ctrl_countdownpanel)
        {
            // The scene version converts all four values without clamping or re-rendering. It
            // updates the stored design information first, from the raw pixels.
            int temp_x = temp_ctrl_countdownpanel.YB_X;
            int temp_y = temp_ctrl_countdownpanel.YB_Y;
            int temp_w = temp_ctrl_countdownpanel.YB_W;
            int temp_h = temp_ctrl_countdownpanel.YB_H;
            TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
            YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_countdownpanel_node.Tag;
            TreeNode temp_scene_node = temp_countdownpanel_node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_scene_node, temp_ctrl_countdownpanel, temp_x, temp_y, temp_w, temp_h);
            // The screen is reached through the scene node's parent and grandparent.
            YBScreen temp_yb_screen = (YBScreen)temp_scene_node.Parent.Parent.Tag;
            double temp_zoom_times = temp_yb_screen.soft_zoom_times;
            temp_yb_countdownpanel.x = (ushort)(temp_x / temp_zoom_times);
            temp_yb_countdownpanel.y = (ushort)(temp_y / temp_zoom_times);
            // Width and height are truncated after dividing by the zoom factor. A 99-pixel width
            // at zoom 2 becomes 49.
            temp_yb_countdownpanel.w = (ushort)(temp_w / temp_zoom_times);
            temp_yb_countdownpanel.h = (ushort)(temp_h / temp_zoom_times);
            temp_countdownpanel_node.Tag = temp_yb_countdownpanel;
            temp_ctrl_countdownpanel.YB_CountDownPanel_Node = temp_countdownpanel_node;
            YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_countdownpanel_node);
        }

        //时间控件移动 和 改变大小完成(节目)
        private void temp_ctrl_countdownpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse-up that ends a drag is the only point where the deferred location change
                // is applied for programme panels.
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                if (g_yb_countdownpanel_location_changed)
                {
                    YB_YBDesignCountDownPanel_Location_Changed(temp_ctrl_countdownpanel);
                    // The flag is cleared only after the update returns. If the update throws, the
                    // flag stays set and the next mouse-up tries again.
                    g_yb_countdownpanel_location_changed = false;
                    //是否溢出调是否有重叠区域
                    bool if_check_overlap = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_ctrl_countdownpanel);
                    TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
                    YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_countdownpanel_node.Tag;
                    // When the check returns false and the panel is not fully opaque, the
                    // transparency is forced to 255, the alpha control is reset, and the change is
                    // recorded.
                    if (!if_check_overlap && temp_yb_countdownpanel.transparency != 255)
                    {
                        temp_yb_countdownpanel.transparency = 255;
                        YB_Reset_CountDownPanel_Alpha_value(255);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(temp_countdownpanel_node);
                    }
                    // The alpha control's state is set from the overlap result on every handled
                    // move, whether or not the transparency changed.
                    YB_Init_CountDownPanel_Alpha_Control_State(if_check_overlap);
                }
            }
            catch (Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_ctrl_countdownpanel_MouseUp", yb_exp.Message);
            }    
        }
        //时间控件移动 和 改变大小完成(场景)
        private void temp_ctrl_countdownpanel_MouseUp_1(object sender, MouseEventArgs e)
        {
            try
            {
                // The scene handler uses the same flag, but it applies no overlap or transparency
                // rule.
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                if (g_yb_countdownpanel_location_changed)
                {
                    // This calls the scene version of the location handler; it reaches the
                    // screen through Parent.Parent on a scene node.
                    YB_YBDesignCountDownPanel_Location_Changed_1(temp_ctrl_countdownpanel);
                    g_yb_countdownpanel_location_changed = false;
                }
                // The scene picture is refreshed whenever the programme is unsaved, even if this
                // mouse-up did not move the panel. The scene is taken from the panel node's parent
                // Tag.
                if (!g_yb_program_saved)
                {
                    TreeNode temp_countdownpanel_node = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
                    YBScene ybScene = (YBScene)temp_countdownpanel_node.Parent.Tag;
                    YB_FmMain_ScenePic_Refresh(ybScene.csGuid);
                }
            }
            catch (Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_ctrl_countdownpanel_MouseUp", yb_exp.Message);
            }
        }
        //设计界面(倒计时)鼠标按下事件
        void temp_ctrl_countdownpanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click changes the selection. Double clicks and other buttons are
            // ignored here.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                // The tree selection is assigned only when it differs from the panel's node, so
                // clicking the already selected panel leaves the tree alone.
                if (temp_ctrl_countdownpanel.YB_CountDownPanel_Node != g_YB_Program_TreeView.SelectedNode)
                {
                    g_YB_Program_TreeView.SelectedNode = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
                }
            }
        }
        //设计界面(倒计时)鼠标单击事件
        void temp_ctrl_countdownpanel_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Selects the panel's node and fills the property grid for a programme-level
                // panel.
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                TreeNode temp_treenode = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
                YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_treenode.Tag;
                this.g_YB_Program_TreeView.SelectedNode = temp_treenode;//选中当前节点
                // The screen is two levels above the panel node, at panel → programme → screen.
                YBScreen temp_yb_screen = (YBScreen)temp_treenode.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            }
            catch (Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_countdownpanel_MouseClick", yb_exp.Message);
            }
        }
        //设计界面(倒计时)鼠标单击事件（场景）
        void temp_ctrl_countdownpanel_MouseClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                // This is the scene-level click version. It differs only in how far up the tree
                // the screen is found.
                YBDesignCountDownPanel temp_ctrl_countdownpanel = (YBDesignCountDownPanel)sender;
                TreeNode temp_treenode = temp_ctrl_countdownpanel.YB_CountDownPanel_Node;
                YBCountDownPanel temp_yb_countdownpanel = (YBCountDownPanel)temp_treenode.Tag;
                this.g_YB_Program_TreeView.SelectedNode = temp_treenode;//选中当前节点
                // The screen is three levels above the panel node, at panel → scene → programme →
                // screen.
                YBScreen temp_yb_screen = (YBScreen)temp_treenode.Parent.Parent.Parent.Tag;
                YB_FmMain_PropertyGrid_Set_YBCountDownPanelProperty(temp_yb_countdownpanel, temp_yb_screen);
            }
            catch (Exception yb_exp)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_ctrl_countdownpanel_MouseClick", yb_exp.Message);
            }
        }
        //添加字符图章控件(节目)
        private void FmMain_Add_FontPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node must hold a YBScene in its Tag and have the screen as its
                // grandparent. Otherwise a cast below fails and the error is only logged.
                TreeNode cur_program_node = g_YB_Program_TreeView.SelectedNode;
                // The name prefix is the literal "Font", not a translated catalog string.
                string temp_panel_name = YB_FmMain_Get_Panel_Name(cur_program_node, "Font");
                // The font panel starts at a fixed 100×100, clamped to the screen. On a 64×32
                // screen it becomes 64×32.
                int temp_w = 100;
                int temp_h = 100;
                YBScreen cur_yb_screen = (YBScreen)cur_program_node.Parent.Parent.Tag;
                if (cur_yb_screen.soft_width < temp_w)
                {
                    temp_w = cur_yb_screen.soft_width;
                }
                if (cur_yb_screen.soft_height < temp_h)
                {
                    temp_h = cur_yb_screen.soft_height;
                }
                YBFontPanel yb_fontpanel = new YBFontPanel();
                yb_fontpanel.soft_name = temp_panel_name;
                yb_fontpanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // The font panel always starts at the origin, with no per-panel offset.
                yb_fontpanel.x = 0;
                yb_fontpanel.y = 0;
                yb_fontpanel.w = (ushort)temp_w;
                yb_fontpanel.h = (ushort)temp_h;
                // The z_index is the current panel count, taken before the new node is added.
                yb_fontpanel.z_index = YB_FmMain_Get_Panel_Count(cur_program_node);

                TreeNode bn = new TreeNode();
                bn.Text = yb_fontpanel.soft_name;
                bn.ImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.FontPanel;
                bn.SelectedImageIndex = (int)YBLedFormPubMethod.YBScenePanelImageIndex.FontPanel;
                // As with the countdown panel, the node's Tag holds the model and the model holds
                // the node back.
                bn.Tag = yb_fontpanel;
                cur_program_node.Nodes.Add(bn);
                yb_fontpanel.soft_fontpanel_node = bn;
                // The scene in the programme node's tag gets the new font panel.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(cur_program_node.Parent, (YBScene)cur_program_node.Tag, yb_fontpanel);
                // The design control is created only after the scene model has the panel, and it
                // is then found again by csGuid to be focused and raised.
                YB_FmMain_Add_FontPanel(yb_fontpanel, cur_yb_screen.soft_zoom_times);
                g_YB_Program_TreeView.SelectedNode = bn;
                YBDesignCtrlFontPanel temp_ctrl_fontpanel = YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(yb_fontpanel.csGuid);
                temp_ctrl_fontpanel.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_fontpanel);
                //treeview表更新
                YB_FmMain_Set_Customer_Panel_Seq(bn.Parent);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(bn);
                //刷新场景预览图片
                YBScene yb_scene = (YBScene)bn.Parent.Tag;
                FmMain_Thread_Refresh_ScenePic(yb_scene.csGuid);
            }
            catch (Exception yb_exp)
            {
                // Any failure here is logged under this handler's name.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_FontPanel_Click", yb_exp.Message);
            }
        }
    }
}
