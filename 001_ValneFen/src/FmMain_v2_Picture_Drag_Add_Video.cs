/*
 * Manages picture and video panels on the main form's design surface and keeps each on-screen
 * control in step with the model object stored in its tree node's Tag. Size and location events
 * only record the control and raise a flag; the Size_Changed and Location_Changed methods then
 * read the control's pixel geometry, divide it by the screen's zoom factor, and write it into the
 * model. They also refresh the property grid and numeric fields, clear the saved flag and report
 * the change. Adding a video creates the model object, its tree node and its design control,
 * linking them through the node reference and a GUID. Deleting a panel removes the matching
 * control and closes the gap it leaves in the Z indices of the remaining panels. The methods
 * ending in "_1" serve panels under a scene node, where the screen node is two levels above the
 * panel's parent rather than one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using YBUIDesignControl_v2;

using ValneFen.Settings;

using YBObjectPreview;

using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        //picture控件大小改变
        private void temp_yb_picture_SizeChanged(object sender, EventArgs e)
        {
            // The cast assumes this handler is wired only to picture controls; any other sender
            // throws InvalidCastException here.
            YBDesignCtrlPicture temp_picture = (YBDesignCtrlPicture)sender;
            // Size changes made while the move helper is not dragging are ignored, so sizes set
            // from code do not raise the flag.
            if (this.g_YB_Design_Move_Control.dragging)
            {
                // The model update is not done in this event. The event can fire many times during
                // one drag, so it only remembers which control changed and sets a flag for the
                // sync step.
                this.g_yb_cur_ctrl_panel = temp_picture;
                this.g_yb_picpanel_size_changed = true;
            }
        }
        /// <summary>
        /// Syncs a resized picture control back into its YBPicture model. This version finds the
        /// screen one level above the panel's parent node, which is the program-level layout.
        /// </summary>
        private void YB_YBDesignCtrlPicture_Size_Changed(YBDesignCtrlPicture yb_temp_ctrl_picture)
        {
            int yb_x = yb_temp_ctrl_picture.YB_X;
            int yb_y = yb_temp_ctrl_picture.YB_Y;
            int yb_w = yb_temp_ctrl_picture.YB_W;
            int yb_h = yb_temp_ctrl_picture.YB_H;

            TreeNode node = yb_temp_ctrl_picture.YB_Picture_Node;
            YBPicture yb_picture = (YBPicture)node.Tag;
            TreeNode panel_node = node.Parent;
            // The raw pixel values are passed on before they are converted to screen units below.
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(panel_node, yb_temp_ctrl_picture, yb_x, yb_y, yb_w, yb_h);
            YBScreen yb_screen = (YBScreen)panel_node.Parent.Tag;
            // The screen's zoom factor converts design pixels to screen units. For example, at
            // zoom 2.0 a YB_X of 101 gives 50.5, and the ushort cast truncates this to 50. Values
            // therefore round down, never to nearest.
            double zoom_times = yb_screen.soft_zoom_times;
            
            yb_picture.x = (ushort)(yb_x / zoom_times);
            yb_picture.y = (ushort)(yb_y / zoom_times);

            yb_picture.w = (ushort)(yb_w / zoom_times);
            yb_picture.h = (ushort)(yb_h / zoom_times);

            
            // Storing the object back in Tag keeps the node holding the updated values even if
            // YBPicture is a value type, in which case the cast above produced a copy.
            node.Tag = yb_picture;
            yb_temp_ctrl_picture.YB_Picture_Node = node;
            // The property grid receives the screen's logical size together with the updated
            // picture.
            YB_FmMain_PropertyGrid_Set_YBPictureProperty(yb_picture, new Size(yb_screen.soft_width, yb_screen.soft_height));
            
            // Type 1 and type 2 pictures each have their own pair of width and height fields.
            // Pictures of any other type update only the property grid.
            if (yb_picture.type == 1)
            {
                // The ValueChanged handlers are detached before setting Value, so that writing a
                // size that came from the control does not run the fields' own change handlers.
                // They are reattached right after. NumericUpDown.Value must lie within the field's
                // Minimum and Maximum, or setting it throws ArgumentOutOfRangeException.
                this.numUpDown_pic_width.ValueChanged -= new EventHandler(this.numUpDown_pic_width_ValueChanged);
                this.numUpDown_pic_height.ValueChanged -= new EventHandler(this.numUpDown_pic_height_ValueChanged);
                this.numUpDown_pic_width.Value = (decimal)yb_picture.w;
                this.numUpDown_pic_height.Value = (decimal)yb_picture.h;
                this.numUpDown_pic_width.ValueChanged += new EventHandler(this.numUpDown_pic_width_ValueChanged);
                this.numUpDown_pic_height.ValueChanged += new EventHandler(this.numUpDown_pic_height_ValueChanged);
            }
            else if (yb_picture.type == 2)
            {
                // This is the same detach, set and reattach sequence as above, applied to the
                // marquee fields.
                this.numUpDown_Marquee_Width.ValueChanged -= new EventHandler(this.numUpDown_Marquee_Width_ValueChanged);
                this.numUpDown_Marquee_Height.ValueChanged -= new EventHandler(this.numUpDown_Marquee_Height_ValueChanged);

                this.numUpDown_Marquee_Width.Value = (decimal)yb_picture.w;
                this.numUpDown_Marquee_Height.Value = (decimal)yb_picture.h;

                this.numUpDown_Marquee_Width.ValueChanged += new EventHandler(this.numUpDown_Marquee_Width_ValueChanged);
                this.numUpDown_Marquee_Height.ValueChanged += new EventHandler(this.numUpDown_Marquee_Height_ValueChanged);
            }
            // The program is marked unsaved before the change is reported for the node.
            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(node);
        }
        /// <summary>
        /// This is the scene-level counterpart of the method above. The screen is found two levels
        /// above the panel's parent node, and no numeric width or height fields are updated here.
        /// </summary>
        private void YB_YBDesignCtrlPicture_Size_Changed_1(YBDesignCtrlPicture yb_temp_ctrl_picture)
        {
            int yb_x = yb_temp_ctrl_picture.YB_X;
            int yb_y = yb_temp_ctrl_picture.YB_Y;
            int yb_w = yb_temp_ctrl_picture.YB_W;
            int yb_h = yb_temp_ctrl_picture.YB_H;

            TreeNode node = yb_temp_ctrl_picture.YB_Picture_Node;
            YBPicture yb_picture = (YBPicture)node.Tag;
            TreeNode panel_node = node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(panel_node, yb_temp_ctrl_picture, yb_x, yb_y, yb_w, yb_h);
            
            // Under a scene, the chain is picture node, then scene node, then program node, then
            // screen node.
            YBScreen yb_screen = (YBScreen)panel_node.Parent.Parent.Tag;
            double zoom_times = yb_screen.soft_zoom_times;
            yb_picture.x = (ushort)(yb_x / zoom_times);
            yb_picture.y = (ushort)(yb_y / zoom_times);

            yb_picture.w = (ushort)(yb_w / zoom_times);
            yb_picture.h = (ushort)(yb_h / zoom_times);

            node.Tag = yb_picture;
            yb_temp_ctrl_picture.YB_Picture_Node = node;
            YB_FmMain_PropertyGrid_Set_YBPictureProperty(yb_picture, new Size(yb_screen.soft_width, yb_screen.soft_height));

            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(node);
        }
        /// <summary>
        /// Lets the user pick a JPEG file for a picture control. The image is cut to the control's
        /// current size and passed through the alpha-bitmap helper with 127 as its second argument.
        /// The result becomes the control's BackgroundImage.
        /// </summary>
        private void temp_yb_picture_YB_RightButton_Image(object sender, EventArgs e)
        {
            YBDesignCtrlPicture yb_Picture = (YBDesignCtrlPicture)sender;
            string soft_path = "";
            OpenFileDialog temp_open = new OpenFileDialog();
            temp_open.Filter = "jpg文件(*.jpg)|*.jpg";
            if (temp_open.ShowDialog() == DialogResult.OK)
            {
                soft_path = temp_open.FileName;
                // Image.FromFile keeps the file open until the image is disposed, which happens
                // below once the derived bitmap exists.
                Image temp_image = Image.FromFile(soft_path);

                // The cut is based on the control's pixel Size, not on the model's screen-unit
                // size.
                Bitmap bmp = YBLedFormPubMethod.YB_Design_PubMehtod_Cut_Image(temp_image, yb_Picture.Size);
                bmp = YBLedFormPubMethod.YB_Design_PubMethod_Create_Alapa_Bitmap(bmp, 127);
                yb_Picture.BackgroundImage = bmp;
                // Only the loaded source image is disposed; the derived bitmap stays in use as the
                // background.
                temp_image.Dispose();

                temp_image = null;
            }
        }
        private void temp_yb_picture_YB_Mouse_Down(object sender, MouseEventArgs e)
        {
            MessageBox.Show("pic down");
        }
        

        #region "FmMain添加面板和相关函数"
        /// <summary>
        /// Removes the first control on the current design form whose YB_CsGuid matches, across
        /// eight panel types. Labels are passed over. If no control matches, nothing changes.
        /// </summary>
        private void YB_FmMain_Delete_CustomerCtrl_Panel(string yb_csguid)
        {
            foreach (Control ctr in g_YB_Current_DesignForm.Controls)
            {

                if (ctr is Label)
                {

                }
                else
                {
                    if (ctr is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture temp_ctrl = (YBDesignCtrlPicture)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            // Z indices are closed up before the removal. The removed control has
                            // exactly yb_z_index, so it is not itself decremented. For example,
                            // indices 0, 1, 2 and 3 with 1 removed become 0, 1 and 2.
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            // The break ends the scan after the first match, so at most one
                            // control is removed and the loop does not continue over the
                            // collection it has just changed.
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo temp_ctrl = (YBDesignCtrlVideo)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel temp_ctrl = (YBDesignCtrlClockPanel)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel temp_ctrl = (YBDesignCtrlTimePanel)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel temp_ctrl = (YBDesignCountDownPanel)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel temp_ctrl = (YBDesignCtrlFontPanel)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlLuarPanel)
                    {
                        YBDesignCtrlLuarPanel temp_ctrl = (YBDesignCtrlLuarPanel)ctr;
                       
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                    else if (ctr is YBDesignCtrlSensorPanel)
                    {
                        YBDesignCtrlSensorPanel temp_ctrl = (YBDesignCtrlSensorPanel)ctr;
                        
                        if (temp_ctrl.YB_CsGuid == yb_csguid)
                        {
                            YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                            g_YB_Current_DesignForm.Controls.Remove(ctr);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like the GUID-based delete but matches on the control's Name. Only the six types
        /// tested below are removed; a control with that name of any other type is left in place.
        /// </summary>
        private void YB_FmMain_Delete_CustomerCtrl_Panel_1(string yb_soft_name)
        {
            foreach (Control ctr in g_YB_Current_DesignForm.Controls)
            {
                if (ctr.Name == yb_soft_name)
                {

                    if (ctr is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture temp_ctrl = (YBDesignCtrlPicture)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                    else if (ctr is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo temp_ctrl = (YBDesignCtrlVideo)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                    else if (ctr is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel temp_ctrl = (YBDesignCtrlClockPanel)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                    else if (ctr is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel temp_ctrl = (YBDesignCtrlTimePanel)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                    else if (ctr is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel temp_ctrl = (YBDesignCountDownPanel)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                    else if (ctr is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel temp_ctrl = (YBDesignCtrlFontPanel)ctr;
                        YB_FmMain_DesignCtrl_Decrease_Z_Index(temp_ctrl.YB_Z_Index);
                        g_YB_Current_DesignForm.Controls.Remove(ctr);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Shifts down by one the Z index of every panel of the eight listed types whose index is
        /// above yb_z_index. This keeps the indices contiguous after a panel is removed. Controls
        /// of other types are not touched.
        /// </summary>
        private void YB_FmMain_DesignCtrl_Decrease_Z_Index(int yb_z_index)
        {
            foreach (Control ctr in g_YB_Current_DesignForm.Controls)
            {
                if (ctr is YBDesignCtrlPicture)
                {
                    YBDesignCtrlPicture temp_ctrl = (YBDesignCtrlPicture)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlVideo)
                {
                    YBDesignCtrlVideo temp_ctrl = (YBDesignCtrlVideo)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlClockPanel)
                {
                    YBDesignCtrlClockPanel temp_ctrl = (YBDesignCtrlClockPanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlTimePanel)
                {
                    YBDesignCtrlTimePanel temp_ctrl = (YBDesignCtrlTimePanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCountDownPanel)
                {
                    YBDesignCountDownPanel temp_ctrl = (YBDesignCountDownPanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlFontPanel)
                {
                    YBDesignCtrlFontPanel temp_ctrl = (YBDesignCtrlFontPanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlLuarPanel)
                {
                    YBDesignCtrlLuarPanel temp_ctrl = (YBDesignCtrlLuarPanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
                else if (ctr is YBDesignCtrlSensorPanel)
                {
                    YBDesignCtrlSensorPanel temp_ctrl = (YBDesignCtrlSensorPanel)ctr;
                    if (temp_ctrl.YB_Z_Index > yb_z_index)
                    {
                        temp_ctrl.YB_Z_Index = temp_ctrl.YB_Z_Index - 1;
                    }
                }
            }

        }
        /// <summary>
        /// Builds a unique default name made of the localized "Picture" word, a dash and the lowest
        /// free number. It scans the parent's child node texts split at '-' and keeps the number
        /// parts of those whose prefix is the picture word.
        /// </summary>
        private string YB_FmMain_Get_Picture_Name(TreeNode yb_parent_node)
        {
            string yb_name = "";

            int picture_total = 0;
            int child_total = yb_parent_node.Nodes.Count;


            string[] node_text;

            // Keys are just a running counter, so only the stored values, the number strings, take
            // part in the lookup below.
            Hashtable my_hash = new Hashtable();
            for (int i = 0; i < child_total; i++)
            {
                node_text = yb_parent_node.Nodes[i].Text.Split('-');
                if (node_text[0] == GobalData.allcatalog.GetString("Picture"))
                {
                    my_hash.Add(picture_total++, node_text[1]);
                }
            }

            // Checks numbers 1 up to the count of picture nodes. For example, "Picture-1",
            // "Picture-3" and "Video-1" give the values "1" and "3". The number 1 is taken and 2
            // is free, so the result is "Picture-2".
            for (int i = 0; i < my_hash.Count; i++)
            {
                // The comparison is by string, so a suffix such as "01" does not count as number
                // 1.
                if (!my_hash.ContainsValue((i + 1).ToString()))
                {
                    yb_name = GobalData.allcatalog.GetString("Picture") + "-" + (i + 1).ToString();
                    return yb_name;
                }
            }
            // When 1 up to the count are all taken, the next number after them is used. For
            // example, "Picture-1" and "Picture-2" give "Picture-3".
            yb_name = GobalData.allcatalog.GetString("Picture") + "-" + (my_hash.Count + 1).ToString();
            return yb_name;


        }
        
        /// <summary>
        /// Adds a video panel to the selected program node, whose parent node holds the YBScreen.
        /// It creates the model, node and control, then focuses the new control, brings it into
        /// design order, and reports the program as changed.
        /// </summary>
        private void FmMain_Add_Video_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)node.Parent.Tag;
                YBProgram.YBProgram yb_program = (YBProgram.YBProgram)node.Tag;
                // Both the video-panel check and the total-panel check must pass for the given
                // device type. If either fails, the user is shown a message and nothing is added.
                bool add_tip1 = YBLedFormPubMethod.YB_Check_Program_Add_VideoPanel(yb_program, yb_screen.device_type);
                bool add_tip2 = YBLedFormPubMethod.YB_Check_Program_Add_Panel_Total(yb_program, yb_screen.device_type);
                if ((add_tip1 == false) || (add_tip2 == false))
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Only support one video area !"));
                    return;
                }
                string yb_name = this.YB_FmMain_Get_Video_Name(node);

                int temp_w = g_YB_Video_Default_Value_Settings.w;
                int temp_h = g_YB_Video_Default_Value_Settings.h;

                // The default size is clamped to the screen. For example, a default width of 320
                // on a screen 256 wide gives 256.
                if (yb_screen.soft_width < temp_w)
                {
                    temp_w = yb_screen.soft_width;
                }
                if (yb_screen.soft_height < temp_h)
                {
                    temp_h = yb_screen.soft_height;
                }
                // A single offset from the panel-position helper is added to both x and y, so the
                // default position shifts along the diagonal.
                int temp_x = YB_Get_Panel_Init_X_Y(node);
                YBVideo yb_video = new YBVideo();
                yb_video.soft_name = yb_name;
                yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                yb_video.x = g_YB_Video_Default_Value_Settings.x + temp_x;
                yb_video.y = g_YB_Video_Default_Value_Settings.y + temp_x;
                yb_video.w = (ushort)temp_w;
                yb_video.h = (ushort)temp_h;
                yb_video.mode = "manual";
                yb_video.transparency = g_YB_Video_Default_Value_Settings.transparency;
                // The Z order comes from the panel count the helper reports for the node before
                // the new node is added.
                yb_video.z_order = YB_FmMain_Get_Panel_Count(node);

                TreeNode temp_video_node = new TreeNode();
                temp_video_node.Text = yb_video.soft_name;
                temp_video_node.ImageIndex = 9;
                temp_video_node.SelectedImageIndex = 9;
                temp_video_node.Tag = yb_video;
                // The node is created and attached before the control, because YB_FmMain_Add_Video
                // copies soft_video_node into the control.
                node.Nodes.Add(temp_video_node);
                yb_video.soft_video_node = temp_video_node;
                this.YB_FmMain_Add_Video(yb_video, yb_screen.soft_zoom_times);
                // The program node's Tag is updated with the new video object so the model
                // includes it.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(node, temp_video_node.Tag);
                this.g_YB_Program_TreeView.SelectedNode = temp_video_node;

                // The control is looked up by the GUID set above. If it is not found, the Focus
                // call throws and the exception is caught and logged below.
                YBDesignCtrlVideo temp_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_video.csGuid);
                temp_ctrl_video.Focus();
                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_video);
                YB_FmMain_Set_Customer_Panel_Seq(temp_video_node.Parent);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_video_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Video_Click", ex.Message);
            }
        }
        /// <summary>
        /// Scene-level counterpart of the handler above. The selected node holds a YBScene, and the
        /// screen is two levels up. Compared with the program-level handler, it adds no position
        /// offset and does not set transparency. It also updates the program node before creating
        /// the control, and refreshes the scene picture at the end.
        /// </summary>
        private void FmMain_Add_Video_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode video_parent_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScreen yb_screen = (YBScreen)video_parent_node.Parent.Parent.Tag;
                YBScene yb_scene = (YBScene)video_parent_node.Tag;
                bool add_tip1 = YBLedFormPubMethod.YB_Check_Scene_Add_VideoPanel(yb_scene, yb_screen.device_type);
                bool add_tip2 = YBLedFormPubMethod.YB_Check_Scene_Add_Panel_Total(yb_scene, yb_screen.device_type);

                if ((add_tip1 == false) || (add_tip2 == false))
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Can't Add VideoPanel"));
                    return;
                }
                string yb_name = this.YB_FmMain_Get_Video_Name(video_parent_node);

                int temp_w = g_YB_Video_Default_Value_Settings.w;
                int temp_h = g_YB_Video_Default_Value_Settings.h;

                if (yb_screen.soft_width < temp_w)
                {
                    temp_w = yb_screen.soft_width;
                }
                if (yb_screen.soft_height < temp_h)
                {
                    temp_h = yb_screen.soft_height;
                }
                YBVideo yb_video = new YBVideo();
                yb_video.soft_name = yb_name;
                yb_video.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                yb_video.x = g_YB_Video_Default_Value_Settings.x;
                yb_video.y = g_YB_Video_Default_Value_Settings.y;
                yb_video.w = (ushort)temp_w;
                yb_video.h = (ushort)temp_h;
                yb_video.mode = "manual";
                yb_video.z_order = YB_FmMain_Get_Panel_Count(video_parent_node);

                TreeNode temp_video_node = new TreeNode();
                temp_video_node.Text = yb_video.soft_name;
                temp_video_node.ImageIndex = 9;
                temp_video_node.SelectedImageIndex = 9;
                temp_video_node.Tag = yb_video;
                video_parent_node.Nodes.Add(temp_video_node);
                yb_video.soft_video_node = temp_video_node;
               
                // The program node is the scene node's parent, and the scene is passed so the
                // panel is recorded under it.
                YB_FmMain_Update_ProgramNode_Tag_Add_Panel(video_parent_node.Parent, yb_scene, temp_video_node.Tag);
                this.g_YB_Program_TreeView.SelectedNode = temp_video_node;
                // The control is created after the node is selected, unlike the program-level
                // handler, where it is created before.
                this.YB_FmMain_Add_Video(yb_video, yb_screen.soft_zoom_times);

                YBDesignCtrlVideo temp_ctrl_video = YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(yb_video.csGuid);
                temp_ctrl_video.Focus();

                YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                g_YB_Design_Move_Control.DesignSetControlFocus(temp_ctrl_video);

                YB_FmMain_Set_Customer_Panel_Seq(temp_video_node.Parent);
                this.g_yb_program_saved = false;
                YB_Update_Program_Changed_1(temp_video_node);

                // The scene's preview is refreshed by the scene's GUID once every other update is
                // done.
                FmMain_Thread_Refresh_ScenePic(yb_scene.csGuid);
            }
            catch (Exception ex)
            {
                // The log entry uses the same method name as the program-level handler, so entries
                // from the two handlers look alike.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Add_Video_Click", ex.Message);
            }
        }
        /// <summary>
        /// Creates the design control for a video model. Screen units are scaled by the zoom factor
        /// into pixels, the reverse of the division in the sync methods. For example, x 50 at zoom
        /// 2.0 gives 100, with fractions truncated by the int cast.
        /// </summary>
        private void YB_FmMain_Add_Video(YBVideo yb_video, double yb_zoom_times)
        {
            YBDesignCtrlVideo temp_ctrl_video = new YBDesignCtrlVideo();

            temp_ctrl_video.Name = yb_video.soft_name;
            temp_ctrl_video.Lable_Name = yb_video.soft_name;
            temp_ctrl_video.Lable_Visable = true;

            temp_ctrl_video.YB_X = (int)(yb_video.x * yb_zoom_times);
            temp_ctrl_video.YB_Y = (int)(yb_video.y * yb_zoom_times);

            temp_ctrl_video.YB_W = (int)(yb_video.w * yb_zoom_times);
            temp_ctrl_video.YB_H = (int)(yb_video.h * yb_zoom_times);
            temp_ctrl_video.YB_CsGuid = yb_video.csGuid;
            // The control keeps the tree node so the sync methods can reach the model through
            // node.Tag.
            temp_ctrl_video.YB_Video_Node = yb_video.soft_video_node;
            temp_ctrl_video.YB_Z_Index = yb_video.z_order;
            // These handlers feed the flag-based sync; without them, drags and resizes would not
            // reach the model.
            temp_ctrl_video.MouseDown += new MouseEventHandler(temp_yb_video_MouseDown);
            temp_ctrl_video.MouseUp += new MouseEventHandler(temp_yb_video_MouseUp);
            temp_ctrl_video.SizeChanged += new EventHandler(temp_yb_video_SizeChanged);
            temp_ctrl_video.LocationChanged += new EventHandler(temp_yb_video_LocationChanged);

            // Key presses on the control go to the form's own key handler.
            temp_ctrl_video.KeyDown += new KeyEventHandler(this.FmMain_v2_KeyDown);
            this.g_YB_Current_DesignForm.Controls.Add(temp_ctrl_video);
            // The control is registered with the move helper after it is on the form, which
            // enables dragging and resizing in the designer.
            g_YB_Design_Move_Control.DesignMoveControl(temp_ctrl_video);
        }

        /// <summary>
        /// Unlike the size handlers, this sets its flag on every location change, whether or not a
        /// drag is in progress, and it does not record which control moved.
        /// </summary>
        private void temp_yb_video_LocationChanged(object sender, EventArgs e)
        {
            this.g_yb_videopanel_location_changed = true;
        }

        /// <summary>
        /// Syncs a moved video control's position into its YBVideo model at program level, with the
        /// screen one level above the panel's parent. The pixel position is divided by the zoom
        /// factor and truncated. For example, 151 at zoom 1.5 gives 100.67, which becomes 100.
        /// </summary>
        private void YB_YBDesignCtrlVideo_Location_Changed(YBDesignCtrlVideo yb_temp_ctrl_video)
        {
            int yb_x = yb_temp_ctrl_video.YB_X;
            int yb_y = yb_temp_ctrl_video.YB_Y;

            TreeNode node = yb_temp_ctrl_video.YB_Video_Node;
            YBVideo yb_video = (YBVideo)node.Tag;
            TreeNode panel_node = node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(panel_node, yb_temp_ctrl_video, yb_x, yb_y);
            YBScreen yb_screen = (YBScreen)panel_node.Parent.Tag;
            double zoom_times = yb_screen.soft_zoom_times;

            yb_video.x = (ushort)(yb_x / zoom_times);
            yb_video.y = (ushort)(yb_y / zoom_times);
            node.Tag = yb_video;
            yb_temp_ctrl_video.YB_Video_Node = node;

            YB_FmMain_PropertyGrid_Set_YBVideoProperty(yb_video, yb_screen);
            // The X and Y fields are set without detaching their handlers, unlike in the picture
            // size sync.
            this.numUpDown_Video_X.Value = (decimal)yb_video.x;
            this.numUpDown_Video_Y.Value = (decimal)yb_video.y;

            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(node);
        }

        /// <summary>
        /// Scene-level counterpart of the location sync. The screen is two levels up, and the
        /// numeric X and Y fields are not updated.
        /// </summary>
        private void YB_YBDesignCtrlVideo_Location_Changed_1(YBDesignCtrlVideo yb_temp_ctrl_video)
        {
            int yb_x = yb_temp_ctrl_video.YB_X;
            int yb_y = yb_temp_ctrl_video.YB_Y;

            TreeNode node = yb_temp_ctrl_video.YB_Video_Node;
            YBVideo yb_video = (YBVideo)node.Tag;
            TreeNode panel_node = node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(panel_node, yb_temp_ctrl_video, yb_x, yb_y);
            YBScreen yb_screen = (YBScreen)panel_node.Parent.Parent.Tag;
            double zoom_times = yb_screen.soft_zoom_times;

            yb_video.x = (ushort)(yb_x / zoom_times);
            yb_video.y = (ushort)(yb_y / zoom_times);
            node.Tag = yb_video;
            yb_temp_ctrl_video.YB_Video_Node = node;

            YB_FmMain_PropertyGrid_Set_YBVideoProperty(yb_video, yb_screen);

            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(node);
        }

        /// <summary>
        /// Records a resized video control for the sync step, but only while the move helper is
        /// dragging. A failed cast or any other error is logged instead of being raised from the
        /// event.
        /// </summary>
        private void temp_yb_video_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                YBDesignCtrlVideo temp_video = (YBDesignCtrlVideo)sender;
                if (this.g_YB_Design_Move_Control.dragging)
                {
                    this.g_yb_cur_ctrl_panel = temp_video;
                    this.g_yb_videopanel_size_changed = true;
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_yb_video_SizeChanged", ex.Message);
            }

        }

        /// <summary>
        /// Syncs a resized video control's position and size into its YBVideo model at program
        /// level. All four values are divided by the zoom factor and truncated. The property grid
        /// and the width and height fields are then updated.
        /// </summary>
        private void YB_YBDesignCtrlVideo_Size_Changed(YBDesignCtrlVideo yb_temp_ctrl_video)
        {
            int yb_x = yb_temp_ctrl_video.YB_X;
            int yb_y = yb_temp_ctrl_video.YB_Y;
            int yb_w = yb_temp_ctrl_video.YB_W;
            int yb_h = yb_temp_ctrl_video.YB_H;

            TreeNode node = yb_temp_ctrl_video.YB_Video_Node;
            YBVideo yb_video = (YBVideo)node.Tag;
            TreeNode panel_node = node.Parent;
            YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Size_And_Location(panel_node, yb_temp_ctrl_video, yb_x, yb_y, yb_w, yb_h);
            YBScreen yb_screen = (YBScreen)panel_node.Parent.Tag;
            double zoom_times = yb_screen.soft_zoom_times;

            yb_video.x = (ushort)(yb_x / zoom_times);
            yb_video.y = (ushort)(yb_y / zoom_times);

            yb_video.w = (ushort)(yb_w / zoom_times);
            yb_video.h = (ushort)(yb_h / zoom_times);


            node.Tag = yb_video;
            yb_temp_ctrl_video.YB_Video_Node = node;

            YB_FmMain_PropertyGrid_Set_YBVideoProperty(yb_video, yb_screen);
            // These values are in screen units, not pixels, so they match what the user enters in
            // the fields.
            this.numUpDown_Video_Width.Value = (decimal)yb_video.w;
            this.numUpDown_Video_Height.Value = (decimal)yb_video.h;

            this.g_yb_program_saved = false;
            YB_Update_Program_Changed(node);
        }

        #endregion


    }
}
