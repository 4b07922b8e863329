/*
 * Handles the noise, humidity and temperature sensor panels in the main form: adding a panel,
 * selecting it from the designer, and copying drags and resizes back into the model. Each panel
 * exists twice. One copy is a YBSensorPanel kept in a tree node's Tag; the other is a
 * YBDesignCtrlSensorPanel on g_YB_Current_DesignForm, linked to the model through
 * YB_SensorPanel_Node and csGuid. The control holds coordinates multiplied by the screen's
 * soft_zoom_times, and the model holds them divided back. LocationChanged and SizeChanged only
 * raise shared flags. MouseUp then copies the moved position into the model, the tree and the
 * numeric inputs, and marks the program unsaved.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;

using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 温湿度、噪声控件事件

        /// <summary>
        /// Selects the noise panel's tree node when the panel gets a single left click. Double
        /// clicks and other buttons are ignored.
        /// </summary>
        private void temp_yb_noisepanel_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_noisepanel_ctrl = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;
                // The node is assigned only when it differs from the current selection, so an
                // already selected node is not set again.
                if (temp_temp_noisepanel_ctrl.YB_SensorPanel_Node != g_YB_Program_TreeView.SelectedNode)
                    g_YB_Program_TreeView.SelectedNode = temp_temp_noisepanel_ctrl.YB_SensorPanel_Node;
            }
        }

        /// <summary>
        /// Converts the noise control's current zoomed position into model coordinates, then pushes
        /// it to the tree node and the X/Y inputs. The node layout assumed here is: the panel
        /// node's parent carries the YBProgram, and that node's parent carries the YBScreen. Any
        /// other layout makes the casts below throw.
        /// </summary>
        private void YB_YBDesignCtrlNoisePanel_Location_Changed(YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_ctrl_noisepanel)
        {
            // YB_X and YB_Y are in zoomed design pixels, not in model units.
            int orginal_design_x = temp_ctrl_noisepanel.YB_X;
            int orginal_design_y = temp_ctrl_noisepanel.YB_Y;

            TreeNode temp_noisepanel_node = temp_ctrl_noisepanel.YB_SensorPanel_Node;
            YBProgram.YBSensorPanel temp_yb_noisepanel = (YBProgram.YBSensorPanel)temp_noisepanel_node.Tag;

            TreeNode temp_screen_node = temp_noisepanel_node.Parent;

            // The raw zoomed position is recorded before the model is touched.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_screen_node, temp_ctrl_noisepanel, orginal_design_x, orginal_design_y);

            YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
            double zoom_times = temp_yb_screen.soft_zoom_times;
            // Dividing by the zoom and casting truncates toward zero. With soft_zoom_times 1.5, a
            // design x of 150 gives 100, and 151 (100.67) also gives 100.
            temp_yb_noisepanel.x = (ushort)(orginal_design_x / zoom_times);
            temp_yb_noisepanel.y = (ushort)(orginal_design_y / zoom_times);

            // Writes the panel back onto the node and re-links the control, so both refer to the
            // updated entry.
            temp_noisepanel_node.Tag = temp_yb_noisepanel;
            temp_ctrl_noisepanel.YB_SensorPanel_Node = temp_noisepanel_node;

            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_noisepanel.YB_CsGuid);

            // Unlike the size path, the ValueChanged events stay attached while these values are
            // set. NumericUpDown throws ArgumentOutOfRangeException for a value outside its
            // Minimum..Maximum range.
            numUpDown_NoisePanel_X.Value = temp_yb_noisepanel.x;
            numUpDown_NoisePanel_Y.Value = temp_yb_noisepanel.y;

            // Marks the program as unsaved and reports the changed node.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_noisepanel_node);
        }
        /// <summary>
        /// Converts a resized noise control back into model x, y, w and h, and lets the panel
        /// refresh from the model. It then caps the width so the right edge x + w never passes
        /// numUpDown_NoisePanel_W.Maximum. The capped width goes back to the control, the stored
        /// design info and the W/H inputs. Height is converted but not capped.
        /// </summary>
        private void YB_YBDesignCtrlNoisePanel_Size_Changed(YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_ctrl_noisepanel)
        {
            int orginal_design_x = temp_ctrl_noisepanel.YB_X;
            int orginal_design_y = temp_ctrl_noisepanel.YB_Y;
            int orginal_design_w = temp_ctrl_noisepanel.YB_W;
            int orginal_design_h = temp_ctrl_noisepanel.YB_H;

            TreeNode temp_noisepanel_node = temp_ctrl_noisepanel.YB_SensorPanel_Node;
            YBProgram.YBSensorPanel temp_yb_noisepanel = (YBProgram.YBSensorPanel)temp_noisepanel_node.Tag;

            TreeNode temp_screen_node = temp_noisepanel_node.Parent;

            YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
            double zoom_times = temp_yb_screen.soft_zoom_times;
            // Same truncating division as the position sync, applied to all four values. At zoom
            // 2, a design width of 41 becomes 20.
            temp_yb_noisepanel.x = (ushort)(orginal_design_x / zoom_times);
            temp_yb_noisepanel.y = (ushort)(orginal_design_y / zoom_times);
            temp_yb_noisepanel.w = (ushort)(orginal_design_w / zoom_times);
            temp_yb_noisepanel.h = (ushort)(orginal_design_h / zoom_times);

            // Refreshes with 1 as the second argument; the add path passes 0. The width check
            // below reads the panel after this call, so any change the refresh makes through ref
            // is included.
            YB_FmMain_Refresh_NoisePanel(ref temp_yb_noisepanel, 1);

            // Worked case with Maximum 128 and zoom 2: x 100 and w 20 give 120 ≤ 128, so the
            // design width is recomputed as 40. With w 40 the sum is 140 > 128, so the second
            // branch sets w to 28 and the design width to 56.
            if (temp_yb_noisepanel.w + temp_yb_noisepanel.x <= numUpDown_NoisePanel_W.Maximum)
            {
                orginal_design_w = (int)(temp_yb_noisepanel.w * zoom_times);
                temp_ctrl_noisepanel.YB_W = orginal_design_w;
            }
            else if (temp_yb_noisepanel.w + temp_yb_noisepanel.x > numUpDown_NoisePanel_W.Maximum)
            {
                // After this, x + w equals Maximum exactly.
                temp_yb_noisepanel.w = ((int)numUpDown_NoisePanel_W.Maximum - temp_yb_noisepanel.x);
                orginal_design_w = (int)(temp_yb_noisepanel.w * zoom_times);
                temp_ctrl_noisepanel.YB_W = orginal_design_w;
            }

            // Gives designer focus to the control with this GUID.
            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_noisepanel.YB_CsGuid);

            // Runs after the cap, so it receives the possibly reduced design width along with the
            // control's unchanged x, y and h.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screen_node, temp_ctrl_noisepanel, orginal_design_x, orginal_design_y, orginal_design_w, orginal_design_h);

            temp_noisepanel_node.Tag = temp_yb_noisepanel;
            temp_ctrl_noisepanel.YB_SensorPanel_Node = temp_noisepanel_node;

            // Detaching the W/H handlers while their values are written keeps this programmatic
            // update from running them. They are reattached right after.
            numUpDown_NoisePanel_W.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
            numUpDown_NoisePanel_H.ValueChanged -= new System.EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);

            numUpDown_NoisePanel_W.Value = temp_yb_noisepanel.w;
            numUpDown_NoisePanel_H.Value = temp_yb_noisepanel.h;

            numUpDown_NoisePanel_W.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_W_ValueChanged);
            numUpDown_NoisePanel_H.ValueChanged += new System.EventHandler(this.numUpDown_NoisePanel_H_ValueChanged);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_noisepanel_node);
        }

        /// <summary>
        /// Adds a humidity panel to the program whose node is selected. It checks the per-type and
        /// total panel limits and builds a YBSensorPanel from g_YB_Sensor_Default_Value_Settings.
        /// It then creates the tree node and design control, registers the panel with the program
        /// and focuses it. Any exception is logged and ends the add, including the cast failure
        /// when the selected node's Tag is not a YBProgram.
        /// </summary>
        private void FmMain_Add_Humidity_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node must carry a YBProgram in Tag, and its parent must carry the
                // YBScreen. A null selection fails here with NullReferenceException and is logged.
                TreeNode temp_screen_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
                YBProgram.YBProgram temp_yb_program = (YBProgram.YBProgram)temp_screen_node.Tag;

                // Two separate checks: one for this panel type, one for the total panel count,
                // both given the screen's device_type.
                bool b_one = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(temp_yb_program, temp_yb_screen.device_type, SensorPanelType.HumidityPanel);
                bool b_eight = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(temp_yb_program, temp_yb_screen.device_type);
                // Either failed check shows the same message and adds nothing.
                if (!b_one || !b_eight)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                // The panel name is derived from the program node and the localized "Humidity"
                // text.
                string new_humiditypanel_name = YB_FmMain_Get_Panel_Name(temp_screen_node, GobalData.allcatalog.GetString("Humidity"));

                int x_w = g_YB_Sensor_Default_Value_Settings.w;
                int x_h = g_YB_Sensor_Default_Value_Settings.h;
                // The default size is capped by the screen's soft size. A default width of 64 on a
                // 32-wide screen gives 32, and height is handled the same way.
                if (temp_yb_screen.soft_width < x_w)
                {
                    x_w = temp_yb_screen.soft_width;
                }
                if (temp_yb_screen.soft_height < x_h)
                {
                    x_h = temp_yb_screen.soft_height;
                }

                // The single returned offset is added to both the default x and the default y.
                int temp_x_hum = YB_Get_Panel_Init_X_Y(temp_screen_node);

                YBProgram.YBSensorPanel temp_yb_humiditypanel = new YBProgram.YBSensorPanel();

                temp_yb_humiditypanel.name = new_humiditypanel_name;
                temp_yb_humiditypanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                temp_yb_humiditypanel.x = g_YB_Sensor_Default_Value_Settings.x + temp_x_hum;
                temp_yb_humiditypanel.y = g_YB_Sensor_Default_Value_Settings.y + temp_x_hum;
                temp_yb_humiditypanel.w = (ushort)x_w;
                temp_yb_humiditypanel.h = (ushort)x_h;
                // Counted before the new node and program entry exist, so the count excludes this
                // panel.
                temp_yb_humiditypanel.z_order = YB_FmMain_Get_Panel_Count(temp_screen_node);

                temp_yb_humiditypanel.transparency = g_YB_Sensor_Default_Value_Settings.transparency;
                temp_yb_humiditypanel.font_name = g_YB_Sensor_Default_Value_Settings.font_name;
                temp_yb_humiditypanel.font_name_index = YB_Get_SysFont_Index(temp_yb_humiditypanel.font_name);

                temp_yb_humiditypanel.font_size = g_YB_Sensor_Default_Value_Settings.font_size;
                temp_yb_humiditypanel.font_bold = g_YB_Sensor_Default_Value_Settings.font_bold;
                temp_yb_humiditypanel.font_italic = g_YB_Sensor_Default_Value_Settings.font_italic;
                temp_yb_humiditypanel.font_underline = g_YB_Sensor_Default_Value_Settings.font_underline;

                temp_yb_humiditypanel.custext_enable = g_YB_Sensor_Default_Value_Settings.custext_enable;
                // The default custom text is stored converted to a hex string, not as plain text.
                temp_yb_humiditypanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_Sensor_Default_Value_Settings.custext_context);

                // Type-specific fields: physicalType 1 and a fixed sensorAddrType, while the
                // remaining fields take the shared defaults.
                temp_yb_humiditypanel.sensorPanelType = SensorPanelType.HumidityPanel;
                temp_yb_humiditypanel.physicalType = 1;

                temp_yb_humiditypanel.boardAddr = g_YB_Sensor_Default_Value_Settings.boardAddr;
                temp_yb_humiditypanel.boardAddrIndex = g_YB_Sensor_Default_Value_Settings.boardAddresIndex;
                temp_yb_humiditypanel.sensorAddrType = "0x0103";
                temp_yb_humiditypanel.sensorAddrIndex = g_YB_Sensor_Default_Value_Settings.sensorAddrIndex;
                temp_yb_humiditypanel.sensorTypeIndex = g_YB_Sensor_Default_Value_Settings.sensorTypeIndex;

                temp_yb_humiditypanel.significantDigits = g_YB_Sensor_Default_Value_Settings.significantDigits;
                temp_yb_humiditypanel.unitType = g_YB_Sensor_Default_Value_Settings.unitType;
                temp_yb_humiditypanel.unit_index = g_YB_Sensor_Default_Value_Settings.unit_index;
                // showUnit is forced on regardless of the default settings.
                temp_yb_humiditypanel.showUnit = 1;
                temp_yb_humiditypanel.unit_scale = g_YB_Sensor_Default_Value_Settings.unit_scale;
                temp_yb_humiditypanel.value_width = g_YB_Sensor_Default_Value_Settings.value_width;

                temp_yb_humiditypanel.normalcolor = g_YB_Sensor_Default_Value_Settings.normalcolor;
                temp_yb_humiditypanel.thresholdcolor = g_YB_Sensor_Default_Value_Settings.thresholdcolor;

                temp_yb_humiditypanel.updateFrequency = g_YB_Sensor_Default_Value_Settings.updateFrequency;
                temp_yb_humiditypanel.deviceType = g_YB_Sensor_Default_Value_Settings.deviceType;
                temp_yb_humiditypanel.protocolVer = g_YB_Sensor_Default_Value_Settings.protocolVer;

                temp_yb_humiditypanel.thresh_mode = g_YB_Sensor_Default_Value_Settings.thresh_mode;
                temp_yb_humiditypanel.thresh = g_YB_Sensor_Default_Value_Settings.thresh;

                // The tree node carries the panel in Tag and is added under the program node.
                TreeNode newNodeHumidityPanel = new TreeNode();

                newNodeHumidityPanel.Text = temp_yb_humiditypanel.name;
                newNodeHumidityPanel.ImageIndex = 19;
                newNodeHumidityPanel.SelectedImageIndex = 19;
                newNodeHumidityPanel.Tag = temp_yb_humiditypanel;
                temp_screen_node.Nodes.Add(newNodeHumidityPanel);
                // This must be set before the design control is built. YB_FmMain_Add_HumidityPanel
                // copies soft_sensorpanel_node into the control's YB_SensorPanel_Node, the link
                // every mouse handler uses to reach the model.
                temp_yb_humiditypanel.soft_sensorpanel_node = newNodeHumidityPanel;

                // Passes firstadd 0 and the screen's zoom. The panel goes by ref, so refresh
                // changes reach this local before it is registered on the next line.
                YB_FmMain_Add_HumidityPanel(ref temp_yb_humiditypanel, 0, temp_yb_screen.soft_zoom_times);

                // Records the new panel in the program node's entry.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_screen_node, temp_yb_humiditypanel);

                // Selecting the new node happens after registration, so the selection sees a
                // complete panel.
                g_YB_Program_TreeView.SelectedNode = newNodeHumidityPanel;

                // Finds the control just created by the GUID that YB_FmMain_Add_HumidityPanel
                // copied onto it.
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_csHumiditypanel = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(temp_yb_humiditypanel.csGuid);
                temp_csHumiditypanel.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);

                // The move helper is told which control has focus, so the new panel becomes the
                // active design control.
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_csHumiditypanel);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(newNodeHumidityPanel);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_Humidity_Click", ex.Message);
            }
        }
        /// <summary>
        /// Builds the design control for a humidity panel. It sizes the control from the model
        /// times yb_zoom_times and links it to the tree node, z order and GUID. It wires the
        /// humidity mouse, size and location handlers plus the form's KeyDown, then places the
        /// control on g_YB_Current_DesignForm. Finally it registers the control with the
        /// move/resize helper and refreshes it from the model.
        /// </summary>
        private void YB_FmMain_Add_HumidityPanel(ref YBProgram.YBSensorPanel yb_humiditypanel, int firstadd, double yb_zoom_times)
        {
            YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_csHumiditypanel = new YBUIDesignControl_v2.YBDesignCtrlSensorPanel();

            temp_csHumiditypanel.Name = yb_humiditypanel.name;
            temp_csHumiditypanel.Lable_Name = yb_humiditypanel.name;
            // The control's own label is hidden.
            temp_csHumiditypanel.Lable_Visable = false;

            // Model-to-design scaling, the inverse of the location sync. Model 100 at zoom 1.5
            // gives 150, and the (int) cast drops any fractional pixel.
            temp_csHumiditypanel.YB_X = (int)(yb_humiditypanel.x * yb_zoom_times);
            temp_csHumiditypanel.YB_Y = (int)(yb_humiditypanel.y * yb_zoom_times);
            temp_csHumiditypanel.YB_W = (int)(yb_humiditypanel.w * yb_zoom_times);
            temp_csHumiditypanel.YB_H = (int)(yb_humiditypanel.h * yb_zoom_times);

            temp_csHumiditypanel.YB_SensorPanel_Node = yb_humiditypanel.soft_sensorpanel_node;
            temp_csHumiditypanel.YB_Z_Index = yb_humiditypanel.z_order;
            temp_csHumiditypanel.YB_CsGuid = yb_humiditypanel.csGuid;

            // These handlers route moves and resizes back through the humidity sync methods;
            // KeyDown goes to the form's shared key handler.
            temp_csHumiditypanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.temp_yb_humiditypanel_MouseDown);
            temp_csHumiditypanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.temp_yb_humiditypanel_MouseUp);
            temp_csHumiditypanel.SizeChanged += new System.EventHandler(this.temp_yb_humiditypanel_SizeChanged);
            temp_csHumiditypanel.LocationChanged += new System.EventHandler(this.temp_yb_humiditypanel_LocationChanged);
            temp_csHumiditypanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmMain_v2_KeyDown);

            g_YB_Current_DesignForm.Controls.Add(temp_csHumiditypanel);

            // Hands the control to g_YB_Design_Move_Control, whose dragging flag gates the
            // SizeChanged handler.
            g_YB_Design_Move_Control.DesignMoveControl(temp_csHumiditypanel);

            // Refresh runs last, once the control is on the form, with firstadd passed through
            // unchanged.
            YB_FmMain_Refresh_HumidityPanel(ref yb_humiditypanel, firstadd, temp_csHumiditypanel);
        }

        /// <summary>
        /// Only records that a humidity control moved; the model update waits for MouseUp. The flag
        /// is one field shared by every humidity control.
        /// </summary>
        private void temp_yb_humiditypanel_LocationChanged(object sender, EventArgs e)
        {
            g_yb_humiditypanel_location_changed = true;
        }
        /// <summary>
        /// Records a size change only while g_YB_Design_Move_Control reports dragging. It stores
        /// the control in g_yb_cur_ctrl_panel and raises g_yb_humiditypanel_size_changed. Changes
        /// made while dragging is false leave both untouched.
        /// </summary>
        private void temp_yb_humiditypanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_ctrl_humiditypanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;

                if (g_YB_Design_Move_Control.dragging)
                {
                    g_yb_cur_ctrl_panel = temp_temp_ctrl_humiditypanel;
                    g_yb_humiditypanel_size_changed = true;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_humiditypanel_SizeChanged", ex.Message);
            }
        }
        /// <summary>
        /// Finishes a humidity move. When the location flag is set, it syncs the new position to
        /// the model, clears the flag and checks the control against the design form area. If the
        /// check returns false and the panel is not fully opaque, transparency becomes 255 and the
        /// program is marked unsaved. The alpha controls are reinitialised from the check result; a
        /// mouse up with no preceding move does nothing.
        /// </summary>
        private void temp_yb_humiditypanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_ctrl_humiditypanel_panel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;

                if (g_yb_humiditypanel_location_changed)
                {
                    YB_YBDesignCtrlHumidityPanel_Location_Changed(temp_temp_ctrl_humiditypanel_panel);
                    // Cleared after the sync, so an exception inside the sync leaves the flag set
                    // for the next mouse up.
                    g_yb_humiditypanel_location_changed = false;

                    bool temp_b_overed = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_temp_ctrl_humiditypanel_panel);
                    TreeNode temp_node = temp_temp_ctrl_humiditypanel_panel.YB_SensorPanel_Node;
                    // Read after the sync, so this panel already carries the new position.
                    YBProgram.YBSensorPanel temp_yb_panel = (YBProgram.YBSensorPanel)temp_node.Tag;

                    //超出区域，改变透明度，更改界面显示
                    if (!temp_b_overed && temp_yb_panel.transparency != 255)
                    {
                        temp_yb_panel.transparency = 255;
                        YB_Reset_HumidityPanel_Alpha_value(255);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(temp_node);
                    }
                    // Runs whether or not the transparency was reset.
                    YB_Init_HumidityPanel_Alpha_Control_State(temp_b_overed);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_humiditypanel_MouseUp", ex.Message);
            }
        }

        /// <summary>
        /// Humidity version of the click-to-select handler: single left clicks only, and the node
        /// is assigned only when not already selected.
        /// </summary>
        private void temp_yb_humiditypanel_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_humiditypanel_ctrl = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;
                if (temp_temp_humiditypanel_ctrl.YB_SensorPanel_Node != g_YB_Program_TreeView.SelectedNode)
                    g_YB_Program_TreeView.SelectedNode = temp_temp_humiditypanel_ctrl.YB_SensorPanel_Node;
            }
        }

        /// <summary>
        /// Same position sync as the noise version, but it writes the humidity X/Y inputs with
        /// their ValueChanged handlers detached.
        /// </summary>
        private void YB_YBDesignCtrlHumidityPanel_Location_Changed(YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_ctrl_humiditypanel)
        {
            int orginal_design_x = temp_ctrl_humiditypanel.YB_X;
            int orginal_design_y = temp_ctrl_humiditypanel.YB_Y;

            TreeNode temp_humiditypanel_node = temp_ctrl_humiditypanel.YB_SensorPanel_Node;
            YBProgram.YBSensorPanel temp_yb_humiditypanel = (YBProgram.YBSensorPanel)temp_humiditypanel_node.Tag;

            TreeNode temp_screen_node = temp_humiditypanel_node.Parent;

            // The stored design info gets the zoomed position before the model is changed.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_screen_node, temp_ctrl_humiditypanel, orginal_design_x, orginal_design_y);

            YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
            double zoom_times = temp_yb_screen.soft_zoom_times;
            // Truncating conversion: design y 75 at zoom 2 gives 37.
            temp_yb_humiditypanel.x = (ushort)(orginal_design_x / zoom_times);
            temp_yb_humiditypanel.y = (ushort)(orginal_design_y / zoom_times);

            temp_humiditypanel_node.Tag = temp_yb_humiditypanel;
            temp_ctrl_humiditypanel.YB_SensorPanel_Node = temp_humiditypanel_node;

            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_humiditypanel.YB_CsGuid);

            // Detached so the programmatic update of X/Y does not run their handlers, then
            // reattached after both values are set.
            numUpDown_humidity_x.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
            numUpDown_humidity_y.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);

            numUpDown_humidity_x.Value = temp_yb_humiditypanel.x;
            numUpDown_humidity_y.Value = temp_yb_humiditypanel.y;

            numUpDown_humidity_x.ValueChanged += new System.EventHandler(this.numUpDown_humidity_x_ValueChanged);
            numUpDown_humidity_y.ValueChanged += new System.EventHandler(this.numUpDown_humidity_y_ValueChanged);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_humiditypanel_node);
        }

        /// <summary>
        /// Humidity version of the resize sync. It converts all four values, refreshes, and caps
        /// the width against numUpDown_humidity_w.Maximum. It then writes the result to the
        /// control, design info and W/H inputs with their handlers detached. Height is not capped.
        /// </summary>
        private void YB_YBDesignCtrlHumidityPanel_Size_Changed(YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_ctrl_humiditypanel)
        {
            int orginal_design_x = temp_ctrl_humiditypanel.YB_X;
            int orginal_design_y = temp_ctrl_humiditypanel.YB_Y;
            int orginal_design_w = temp_ctrl_humiditypanel.YB_W;
            int orginal_design_h = temp_ctrl_humiditypanel.YB_H;

            TreeNode temp_humiditypanel_node = temp_ctrl_humiditypanel.YB_SensorPanel_Node;
            YBProgram.YBSensorPanel temp_yb_humiditypanel = (YBProgram.YBSensorPanel)temp_humiditypanel_node.Tag;

            TreeNode temp_screen_node = temp_humiditypanel_node.Parent;

            YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
            double zoom_times = temp_yb_screen.soft_zoom_times;
            temp_yb_humiditypanel.x = (ushort)(orginal_design_x / zoom_times);
            temp_yb_humiditypanel.y = (ushort)(orginal_design_y / zoom_times);
            temp_yb_humiditypanel.w = (ushort)(orginal_design_w / zoom_times);
            temp_yb_humiditypanel.h = (ushort)(orginal_design_h / zoom_times);

            // Refresh comes before the width check, so the check reads the refreshed panel.
            YB_FmMain_Refresh_HumidityPanel(ref temp_yb_humiditypanel, 1);

            // Example with Maximum 64 and zoom 1: x 50 and w 20 give 70 > 64, so w becomes 14 and
            // the design width 14. With w 10 the sum is 60, and the width stays 10.
            if (temp_yb_humiditypanel.w + temp_yb_humiditypanel.x <= numUpDown_humidity_w.Maximum)
            {
                orginal_design_w = (int)(temp_yb_humiditypanel.w * zoom_times);
                temp_ctrl_humiditypanel.YB_W = orginal_design_w;
            }
            else if (temp_yb_humiditypanel.w + temp_yb_humiditypanel.x > numUpDown_humidity_w.Maximum)
            {
                temp_yb_humiditypanel.w = ((int)numUpDown_humidity_w.Maximum - temp_yb_humiditypanel.x);
                orginal_design_w = (int)(temp_yb_humiditypanel.w * zoom_times);
                temp_ctrl_humiditypanel.YB_W = orginal_design_w;
            }

            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_humiditypanel.YB_CsGuid);

            // Receives the capped design width and the control's unchanged x, y and h.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(temp_screen_node, temp_ctrl_humiditypanel, orginal_design_x, orginal_design_y, orginal_design_w, orginal_design_h);

            temp_humiditypanel_node.Tag = temp_yb_humiditypanel;
            temp_ctrl_humiditypanel.YB_SensorPanel_Node = temp_humiditypanel_node;

            // Same detach, write and reattach order as the position sync, applied to W and H.
            numUpDown_humidity_w.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
            numUpDown_humidity_h.ValueChanged -= new System.EventHandler(this.numUpDown_humidity_h_ValueChanged);

            numUpDown_humidity_w.Value = temp_yb_humiditypanel.w;
            numUpDown_humidity_h.Value = temp_yb_humiditypanel.h;

            numUpDown_humidity_w.ValueChanged += new System.EventHandler(this.numUpDown_humidity_w_ValueChanged);
            numUpDown_humidity_h.ValueChanged += new System.EventHandler(this.numUpDown_humidity_h_ValueChanged);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_humiditypanel_node);
        }

        /// <summary>
        /// Temperature version of the humidity add. It uses the same limit checks, defaults and
        /// ordering, but sets physicalType 0, its own sensorAddrType and tree image. The control is
        /// built by YB_FmMain_Add_SensorPanel, which wires the temp_yb_sensorpanel handlers.
        /// </summary>
        private void FmMain_Add_TemperaturePanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same node requirements as the humidity add: the selected node's Tag must be a
                // YBProgram and its parent's Tag the YBScreen.
                TreeNode temp_screen_node = g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
                YBProgram.YBProgram temp_yb_program = (YBProgram.YBProgram)temp_screen_node.Tag;

                bool b_one = YBLedFormPubMethod.YB_Check_Program_Add_SensorPanel(temp_yb_program, temp_yb_screen.device_type, SensorPanelType.TemperaturePanel);
                bool b_eight = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(temp_yb_program, temp_yb_screen.device_type);
                if (!b_one || !b_eight)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Maximum support 8 panels !"));
                    return;
                }
                string new_temperaturepanel_name = YB_FmMain_Get_Panel_Name(temp_screen_node, GobalData.allcatalog.GetString("Temperature"));

                int x_w = g_YB_Sensor_Default_Value_Settings.w;
                int x_h = g_YB_Sensor_Default_Value_Settings.h;
                if (temp_yb_screen.soft_width < x_w)
                {
                    x_w = temp_yb_screen.soft_width;
                }
                if (temp_yb_screen.soft_height < x_h)
                {
                    x_h = temp_yb_screen.soft_height;
                }

                // One offset applied to both x and y, as in the humidity add.
                int temp_x_temp = YB_Get_Panel_Init_X_Y(temp_screen_node);

                YBProgram.YBSensorPanel temp_yb_temperaturepanel = new YBProgram.YBSensorPanel();

                temp_yb_temperaturepanel.name = new_temperaturepanel_name;
                temp_yb_temperaturepanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();

                temp_yb_temperaturepanel.x = g_YB_Sensor_Default_Value_Settings.x + temp_x_temp;
                temp_yb_temperaturepanel.y = g_YB_Sensor_Default_Value_Settings.y + temp_x_temp;
                temp_yb_temperaturepanel.w = (ushort)x_w;
                temp_yb_temperaturepanel.h = (ushort)x_h;
                // Taken before the new panel is added, so the first panel on an empty program gets
                // whatever the count returns for zero panels.
                temp_yb_temperaturepanel.z_order = YB_FmMain_Get_Panel_Count(temp_screen_node);

                temp_yb_temperaturepanel.transparency = g_YB_Sensor_Default_Value_Settings.transparency;
                temp_yb_temperaturepanel.font_name = g_YB_Sensor_Default_Value_Settings.font_name;
                temp_yb_temperaturepanel.font_name_index = YB_Get_SysFont_Index(temp_yb_temperaturepanel.font_name);

                temp_yb_temperaturepanel.font_size = g_YB_Sensor_Default_Value_Settings.font_size;
                temp_yb_temperaturepanel.font_bold = g_YB_Sensor_Default_Value_Settings.font_bold;
                temp_yb_temperaturepanel.font_italic = g_YB_Sensor_Default_Value_Settings.font_italic;
                temp_yb_temperaturepanel.font_underline = g_YB_Sensor_Default_Value_Settings.font_underline;

                temp_yb_temperaturepanel.custext_enable = g_YB_Sensor_Default_Value_Settings.custext_enable;
                temp_yb_temperaturepanel.custext_context = YBLedFormPubMethod.YB_Convert_Text_To_HexString(g_YB_Sensor_Default_Value_Settings.custext_context);

                temp_yb_temperaturepanel.sensorPanelType = SensorPanelType.TemperaturePanel;
                // Only the type, physicalType and sensorAddrType differ from the humidity
                // defaults.
                temp_yb_temperaturepanel.physicalType = 0;

                temp_yb_temperaturepanel.boardAddr = g_YB_Sensor_Default_Value_Settings.boardAddr;
                temp_yb_temperaturepanel.boardAddrIndex = g_YB_Sensor_Default_Value_Settings.boardAddresIndex;
                temp_yb_temperaturepanel.sensorAddrType = "0x0701";
                temp_yb_temperaturepanel.sensorAddrIndex = g_YB_Sensor_Default_Value_Settings.sensorAddrIndex;
                temp_yb_temperaturepanel.sensorTypeIndex = g_YB_Sensor_Default_Value_Settings.sensorTypeIndex;

                temp_yb_temperaturepanel.significantDigits = g_YB_Sensor_Default_Value_Settings.significantDigits;
                temp_yb_temperaturepanel.unitType = g_YB_Sensor_Default_Value_Settings.unitType;
                temp_yb_temperaturepanel.unit_index = g_YB_Sensor_Default_Value_Settings.unit_index;
                temp_yb_temperaturepanel.showUnit = 1;
                temp_yb_temperaturepanel.unit_scale = g_YB_Sensor_Default_Value_Settings.unit_scale;
                temp_yb_temperaturepanel.value_width = g_YB_Sensor_Default_Value_Settings.value_width;

                temp_yb_temperaturepanel.normalcolor = g_YB_Sensor_Default_Value_Settings.normalcolor;
                temp_yb_temperaturepanel.thresholdcolor = g_YB_Sensor_Default_Value_Settings.thresholdcolor;

                temp_yb_temperaturepanel.updateFrequency = g_YB_Sensor_Default_Value_Settings.updateFrequency;
                temp_yb_temperaturepanel.deviceType = g_YB_Sensor_Default_Value_Settings.deviceType;
                temp_yb_temperaturepanel.protocolVer = g_YB_Sensor_Default_Value_Settings.protocolVer;

                temp_yb_temperaturepanel.thresh_mode = g_YB_Sensor_Default_Value_Settings.thresh_mode;
                temp_yb_temperaturepanel.thresh = g_YB_Sensor_Default_Value_Settings.thresh;

                TreeNode newNodeTemperaturePanel = new TreeNode();

                newNodeTemperaturePanel.Text = temp_yb_temperaturepanel.name;
                newNodeTemperaturePanel.ImageIndex = 18;
                newNodeTemperaturePanel.SelectedImageIndex = 18;
                newNodeTemperaturePanel.Tag = temp_yb_temperaturepanel;
                temp_screen_node.Nodes.Add(newNodeTemperaturePanel);
                // Set before YB_FmMain_Add_SensorPanel so the control receives the tree link.
                temp_yb_temperaturepanel.soft_sensorpanel_node = newNodeTemperaturePanel;

                // Passes the panel by ref with firstadd 0, so refresh changes reach the local
                // before registration.
                YB_FmMain_Add_SensorPanel(ref temp_yb_temperaturepanel, 0, temp_yb_screen.soft_zoom_times);

                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(temp_screen_node, temp_yb_temperaturepanel);


                g_YB_Program_TreeView.SelectedNode = newNodeTemperaturePanel;

                // Looks the new control up by its GUID to focus it.
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_cs_temperature = YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(temp_yb_temperaturepanel.csGuid);
                temp_cs_temperature.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);

                g_YB_Design_Move_Control.DesignSetControlFocus(temp_cs_temperature);
                g_yb_program_saved = false;
                YB_Update_Program_Changed(newNodeTemperaturePanel);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Add_TemperaturePanel_Click", ex.Message);
            }
        }
        /// <summary>
        /// Builds the design control for a temperature panel in the same way as the humidity
        /// builder. It wires the temp_yb_sensorpanel handlers, so moves end in
        /// YB_YBDesignCtrlTemperaturePanel_Location_Changed. It refreshes through
        /// YB_FmMain_Refresh_TemperaturePanel.
        /// </summary>
        private void YB_FmMain_Add_SensorPanel(ref YBProgram.YBSensorPanel yb_sensorpanel, int firstadd, double yb_zoom_times)
        {

            YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_cs_sensorpanel = new YBUIDesignControl_v2.YBDesignCtrlSensorPanel();

            temp_cs_sensorpanel.Name = yb_sensorpanel.name;
            temp_cs_sensorpanel.Lable_Name = yb_sensorpanel.name;
            temp_cs_sensorpanel.Lable_Visable = false;

            // Model values times zoom, truncated to whole pixels.
            temp_cs_sensorpanel.YB_X = (int)(yb_sensorpanel.x * yb_zoom_times);
            temp_cs_sensorpanel.YB_Y = (int)(yb_sensorpanel.y * yb_zoom_times);
            temp_cs_sensorpanel.YB_W = (int)(yb_sensorpanel.w * yb_zoom_times);
            temp_cs_sensorpanel.YB_H = (int)(yb_sensorpanel.h * yb_zoom_times);

            temp_cs_sensorpanel.YB_SensorPanel_Node = yb_sensorpanel.soft_sensorpanel_node;
            temp_cs_sensorpanel.YB_Z_Index = yb_sensorpanel.z_order;
            temp_cs_sensorpanel.YB_CsGuid = yb_sensorpanel.csGuid;

            temp_cs_sensorpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.temp_yb_sensorpanel_MouseDown);
            temp_cs_sensorpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.temp_yb_sensorpanel_MouseUp);
            temp_cs_sensorpanel.SizeChanged += new System.EventHandler(this.temp_yb_sensorpanel_SizeChanged);
            temp_cs_sensorpanel.LocationChanged += new System.EventHandler(this.temp_yb_sensorpanel_LocationChanged);
            temp_cs_sensorpanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmMain_v2_KeyDown);

            g_YB_Current_DesignForm.Controls.Add(temp_cs_sensorpanel);

            // Registration with the move helper is what later sets its dragging flag for this
            // control.
            g_YB_Design_Move_Control.DesignMoveControl(temp_cs_sensorpanel);

            YB_FmMain_Refresh_TemperaturePanel(ref yb_sensorpanel, firstadd, temp_cs_sensorpanel);
        }
        /// <summary>
        /// Only records that a temperature control moved; the single flag is shared by all controls
        /// wired here.
        /// </summary>
        private void temp_yb_sensorpanel_LocationChanged(object sender, EventArgs e)
        {
            g_yb_sensorpanel_location_changed = true;
        }
        /// <summary>
        /// Records the control and raises g_yb_sensorpanel_size_changed only while the move helper
        /// reports dragging.
        /// </summary>
        private void temp_yb_sensorpanel_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_ctrl_sensorpanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;

                if (g_YB_Design_Move_Control.dragging)
                {
                    g_yb_cur_ctrl_panel = temp_temp_ctrl_sensorpanel;
                    g_yb_sensorpanel_size_changed = true;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_sensorpanel_SizeChanged", ex.Message);
            }
        }
        /// <summary>
        /// Finishes a temperature move the same way as the humidity handler. It syncs the position,
        /// clears the flag and checks the area. It forces full opacity when the check fails and the
        /// panel is not at 255, then reinitialises the temperature alpha controls.
        /// </summary>
        private void temp_yb_sensorpanel_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_ctrl_sensorpanel = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;

                if (g_yb_sensorpanel_location_changed)//位置更改
                {
                    YB_YBDesignCtrlTemperaturePanel_Location_Changed(temp_temp_ctrl_sensorpanel);
                    // Left set if the sync throws, because the catch below skips this line.
                    g_yb_sensorpanel_location_changed = false;

                    bool temp_b_overed = YBLedFormPubMethod.YB_Check_AreaOver_LapInfo(g_YB_Current_DesignForm, temp_temp_ctrl_sensorpanel);
                    TreeNode temp_node = temp_temp_ctrl_sensorpanel.YB_SensorPanel_Node;
                    YBProgram.YBSensorPanel temp_yb_panel = (YBProgram.YBSensorPanel)temp_node.Tag;

                    //超出区域，改变透明度，更改界面显示
                    if (!temp_b_overed && temp_yb_panel.transparency != 255)
                    {
                        temp_yb_panel.transparency = 255;
                        // Applies the new alpha to the temperature controls after the model value
                        // is changed.
                        YB_Reset_TemperaturePanel_Alpha_value(255);
                        g_yb_program_saved = false;
                        YB_Update_Program_Changed(temp_node);
                    }
                    YB_Init_TemperaturePanel_Alpha_Control_State(temp_b_overed);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_yb_sensorpanel_MouseUp", ex.Message);
            }
        }
        /// <summary>
        /// Single left click selects the control's tree node when it differs from the current
        /// selection.
        /// </summary>
        private void temp_yb_sensorpanel_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 1))
            {
                YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_temp_sensorpanel_ctrl = (YBUIDesignControl_v2.YBDesignCtrlSensorPanel)sender;
                if (temp_temp_sensorpanel_ctrl.YB_SensorPanel_Node != g_YB_Program_TreeView.SelectedNode)
                    g_YB_Program_TreeView.SelectedNode = temp_temp_sensorpanel_ctrl.YB_SensorPanel_Node;
            }
        }
        /// <summary>
        /// Temperature version of the position sync. Like the noise version, it sets the X/Y inputs
        /// with their ValueChanged handlers still attached.
        /// </summary>
        private void YB_YBDesignCtrlTemperaturePanel_Location_Changed(YBUIDesignControl_v2.YBDesignCtrlSensorPanel temp_ctrl_sensorpanel)
        {
            int orginal_design_x = temp_ctrl_sensorpanel.YB_X;
            int orginal_design_y = temp_ctrl_sensorpanel.YB_Y;

            TreeNode temp_sensorpanel_node = temp_ctrl_sensorpanel.YB_SensorPanel_Node;
            YBProgram.YBSensorPanel temp_yb_sensorpanel = (YBProgram.YBSensorPanel)temp_sensorpanel_node.Tag;

            TreeNode temp_screen_node = temp_sensorpanel_node.Parent;

            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(temp_screen_node, temp_ctrl_sensorpanel, orginal_design_x, orginal_design_y);

            YBProgram.YBScreen temp_yb_screen = (YBProgram.YBScreen)temp_screen_node.Parent.Tag;
            double zoom_times = temp_yb_screen.soft_zoom_times;
            // Design x 300 at zoom 2.5 gives 120; fractions are dropped by the ushort cast.
            temp_yb_sensorpanel.x = (ushort)(orginal_design_x / zoom_times);
            temp_yb_sensorpanel.y = (ushort)(orginal_design_y / zoom_times);

            temp_sensorpanel_node.Tag = temp_yb_sensorpanel;
            temp_ctrl_sensorpanel.YB_SensorPanel_Node = temp_sensorpanel_node;

            YB_FmMain_Set_CustomerCtrl_Panel_Focusd(temp_ctrl_sensorpanel.YB_CsGuid);

            // Values are written after the node and control are re-linked, so any handler that
            // runs sees the updated panel.
            numUpDown_temperature_x.Value = temp_yb_sensorpanel.x;
            numUpDown_temperature_y.Value = temp_yb_sensorpanel.y;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_sensorpanel_node);
        }
        #endregion
    }
}
