/*
 * Connects the property grid to the program tree. When a scene, picture or video node is selected,
 * a fresh property object is filled from the node's Tag model, its change events are hooked to the
 * handlers here, and it is shown in g_YB_PropertyGrid. Each handler re-reads the tree's currently
 * selected node, casts its Tag to the model type, writes the new value and clears
 * g_yb_program_saved; most then call YB_Update_Program_Changed. Picture geometry handlers also
 * find the matching canvas control by csGuid and scale the value by g_yb_design_zoom_times. The
 * lookup helpers scan the direct child controls of g_YB_Current_DesignForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using YBLog;

using YBUIDesignControl_v2;

using DynamicTypeDescriptor;
using ValneFen.UIDesignAttri;
using ValneFen.YBProgram;
namespace ValneFen
{
    public partial class FmMain_v2 : Form,IMessageFilter
    {
        #region 设计参数-设置属性
        /// <summary>
        /// Stores a program-level background colour as a hex string in the selected node's
        /// YBProgram model. Unlike the scene handlers, it does not repaint the design form or call
        /// YB_Update_Program_Changed; it only writes the model and marks the program unsaved.
        /// </summary>
        private void temp_program_property_YB_BackColor_Changed(Color yb_color)
        {
            try
            {
                // If nothing is selected, or the Tag is not a YBProgram, the dereference or cast
                // throws and the catch below logs it, leaving the colour unchanged.
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBProgram.YBProgram temp_ybprogram = (YBProgram.YBProgram)temp_node.Tag;
                temp_ybprogram.bgColor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_color);
                // Reassigning Tag only has an effect if the model is a value type; for a class,
                // the field write above has already changed the tagged object. The same write-back
                // appears in every handler below.
                temp_node.Tag = temp_ybprogram;
                g_yb_program_saved = false;
            }
            catch (Exception ex)
            {
                // The exception is logged with its message only and then swallowed, so the caller
                // never sees it and the saved flag is left as it was.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_program_property_YB_BackColor_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Builds a new YBSceneProperty on every call and subscribes the scene handlers to that new
        /// object, so edits in the grid reach the handlers through its events. Nothing is caught
        /// here: the Convert.ToInt32 calls throw FormatException on non-numeric play_mode or
        /// play_time strings, and yield 0 if either string is null.
        /// </summary>
        private void YB_FmMain_PropertyGrid_Set_YBSceneProperty(YBScene yb_scene)
        {
            // With no grid, the whole method does nothing, including the label update.
            if (g_YB_PropertyGrid != null)
            {
                YBSceneProperty temp_scene_property = new YBSceneProperty();
                // The scene keeps its colour as a hex string, which is converted back to the
                // grid's CustomerColors type for editing.
                temp_scene_property.YB_BackColor =
                    YBLedFormPubMethod.YB_Convert_HexString_To_CustomerColors(yb_scene.bgColor);
                temp_scene_property.YB_BackImage_Path = yb_scene.bgImage;
                // play_mode and play_time are kept as strings in the model. The handlers below
                // write them back with int.ToString, so "30" comes in as 30 and goes out as "30".
                temp_scene_property.YB_PlayMode = Convert.ToInt32(yb_scene.play_mode);
                temp_scene_property.YB_PlayTime = Convert.ToInt32(yb_scene.play_time);

                temp_scene_property.YB_Back_CustomerColor_Changed += temp_scene_property_YB_Back_CustomerColor_Changed;
                temp_scene_property.YB_BackImagePath_Changed += temp_scene_property_YB_BackImagePath_Changed;
                temp_scene_property.YB_Order_Changed += temp_scene_property_YB_Order_Changed;
                temp_scene_property.YB_PlayMode_Changed += temp_scene_property_YB_PlayMode_Changed;
                temp_scene_property.YB_PlayTime_Changed += temp_scene_property_YB_PlayTime_Changed;

                // Shows the scene's soft_name as the caption above the grid.
                Label_Attribute.Text = yb_scene.soft_name;

                // The category order is set on the descriptor before the object is given to the
                // grid.
                temp_scene_property.m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName;
                g_YB_PropertyGrid.SelectedObject = temp_scene_property;
                // Hides the grid's description pane for every element type in this file.
                g_YB_PropertyGrid.HelpVisible = false;
            }
        }

        /// <summary>
        /// Converts the enum value to uint and formats it in base 16 with a "0x" prefix.
        /// Convert.ToString gives lowercase digits with no zero padding, so a value of 0xFF00
        /// becomes "0xff00" and 255 becomes "0xff". The same string is then parsed back to a Color
        /// for the design form, so canvas and model come from one value.
        /// </summary>
        private void temp_scene_property_YB_Back_CustomerColor_Changed(CustomerColors yb_back_customercolor)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                // The cast requires CustomerColors to have an underlying value that fits in uint;
                // the enum values themselves come from outside this file.
                temp_ybscene.bgColor = "0x" + Convert.ToString((uint)yb_back_customercolor, 16);
                temp_node.Tag = temp_ybscene;
                // Repaints the canvas background at once, before the program-changed notification.
                g_YB_Current_DesignForm.BackColor =
                    YBLedFormPubMethod.YB_Convert_HexString_To_Color(temp_ybscene.bgColor);
                g_yb_program_saved = false;

                // Runs after the model and the saved flag are updated, so it sees the new colour.
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_scene_property_YB_Back_CustomerColor_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Play time arrives as an int from the grid and is stored back as its decimal string,
        /// matching how it was read with Convert.ToInt32.
        /// </summary>
        private void temp_scene_property_YB_PlayTime_Changed(int yb_playtime)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                temp_ybscene.play_time = yb_playtime.ToString();
                temp_node.Tag = temp_ybscene;
                g_yb_program_saved = false;

                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "temp_scene_property_YB_PlayTime_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Same pattern as play time: the int mode is stored as a string, and the canvas is not
        /// touched.
        /// </summary>
        private void temp_scene_property_YB_PlayMode_Changed(int yb_playmode)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                temp_ybscene.play_mode = yb_playmode.ToString();
                temp_node.Tag = temp_ybscene;
                g_yb_program_saved = false;

                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_scene_property_YB_PlayMode_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Writes the scene order as a string. This event is subscribed in the scene setup, but the
        /// initial order is not copied into the property object there.
        /// </summary>
        private void temp_scene_property_YB_Order_Changed(int yb_order)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                temp_ybscene.order = yb_order.ToString();
                temp_node.Tag = temp_ybscene;
                g_yb_program_saved = false;

                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_scene_property_YB_Order_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Changes the scene background image in the model and then redraws it on the canvas at the
        /// owning screen's size.
        /// </summary>
        private void temp_scene_property_YB_BackImagePath_Changed(string yb_backimage_path)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                // The model is updated before the canvas step. If a later line throws, the new
                // path stays in the model, but the saved flag and the update call are skipped.
                temp_ybscene.bgImage = yb_backimage_path;
                temp_node.Tag = temp_ybscene;

                //序列图片背景

                YBScreen temp_ybscreen = (YBScreen)temp_node.Parent.Parent.Tag;
                // The grandparent node's Tag must be a YBScreen, so the scene node has to sit two
                // levels below its screen node. A different tree shape gives a null Parent or an
                // invalid cast, which the catch logs.
                YB_FmMain_Set_Scene_BackGroundImage(yb_backimage_path, temp_ybscreen.soft_width, temp_ybscreen.soft_height);

                g_yb_program_saved = false;

                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_scene_property_YB_BackImagePath_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Color-typed variant of the background handler. It stores the colour through
        /// YB_Convert_Color_To_HexString and sets the design form colour directly from the Color,
        /// without parsing the string back.
        /// </summary>
        private void temp_scene_property_YB_BackColor_Changed(Color yb_color)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBScene temp_ybscene = (YBScene)temp_node.Tag;
                temp_ybscene.bgColor = YBLedFormPubMethod.YB_Convert_Color_To_HexString(yb_color);
                temp_node.Tag = temp_ybscene;
                
                g_YB_Current_DesignForm.BackColor=yb_color;
                g_yb_program_saved = false;
                
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_scene_property_YB_BackColor_Changed", ex.Message);
            }
        }

        /// <summary>
        /// 设置选取的图片节目元素的属性
        /// </summary>
        /// <param name="yb_picture"></param>
        /// <param name="yb_screen"></param>
        private void YB_FmMain_PropertyGrid_Set_YBPictureProperty(YBPicture yb_picture, Size yb_screen)
        {
            // A null grid skips everything, so no picture handlers are attached.
            if (g_YB_PropertyGrid != null)
            {
                // A new property object is made per selection; the handlers below are attached to
                // this instance only.
                YBPictureProperty pic_property = new YBPictureProperty();

                // Copies the model's geometry in unscaled units; the zoom factor is applied only
                // when values flow back to the canvas.
                pic_property.YB_X = yb_picture.x;
                pic_property.YB_Y = yb_picture.y;
                pic_property.YB_W = yb_picture.w;
                pic_property.YB_H = yb_picture.h;

                // 10 is the minimum for both height and width, here and for video.
                pic_property.YB_Min_H = 10;
                pic_property.YB_Min_W = 10;
                // The screen size is passed in as a Size here, while the video setup reads it from
                // a YBScreen.
                pic_property.YB_Screen_W = yb_screen.Width;
                pic_property.YB_Screen_H = yb_screen.Height;
                pic_property.YB_Transparency = yb_picture.transparency;
                pic_property.YB_StrecthImageStyle = yb_picture.stretchimagestyle;


                // Only X, Y, W, H, transparency and stretch style are wired. The geometry handlers
                // move the canvas control; the other two update only the model, plus the preview
                // for stretch style.
                pic_property.YB_X_Changed += yb_picture_property_YB_X_Changed;
                pic_property.YB_Y_Changed += yb_picture_property_YB_Y_Changed;
                pic_property.YB_H_Changed += yb_picture_property_YB_H_Changed;
                pic_property.YB_W_Changed += yb_picture_property_YB_W_Changed;
                pic_property.YB_Transparency_Changed += temp_picture_property_YB_Transparency_Changed;

                pic_property.YB_Pic_StretchImageStyle_Changed += temp_picture_property_YB_Pic_StretchImageStyle_Changed;

                Label_Attribute.Text = yb_picture.soft_name;

                pic_property.m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName;
                g_YB_PropertyGrid.SelectedObject = pic_property;
                g_YB_PropertyGrid.HelpVisible = false;
            }

        }
        /// <summary>
        /// Has no try/catch, unlike the scene handlers. A null selection or a wrong Tag type throws
        /// back into the property object that raised the event.
        /// </summary>
        void temp_picture_property_YB_Pic_StretchImageStyle_Changed(int yb_pic_stretchimagestyle)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.stretchimagestyle = yb_pic_stretchimagestyle;
            temp_node.Tag = temp_picture;

            // The preview is refreshed only when the picture file list exists and has a selected
            // item, so the new stretch style is shown at once.
            if (g_YB_FileList_ListBox_Picture != null && g_YB_FileList_ListBox_Picture.SelectedItem != null)
            {
                int select_index = g_YB_FileList_ListBox_Picture.SelectedIndex;
                // The list's Tag must be a string[] of paths in the same order as its items. With
                // index 2 selected, temp_path_list[2] is the file previewed. A shorter array
                // throws IndexOutOfRangeException here.
                string[] temp_path_list = (string[])g_YB_FileList_ListBox_Picture.Tag;
                string temp_img_path = temp_path_list[select_index];

                YB_FmMain_Display_Preview_Pic(temp_img_path);
            }



            // The saved flag is cleared whether or not the preview ran.
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }
        /// <summary>
        /// Stores transparency in the model only; the canvas control is not changed here.
        /// </summary>
        void temp_picture_property_YB_Transparency_Changed(int yb_transparency)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.transparency = yb_transparency;
            temp_node.Tag = temp_picture;

            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// The handlers from here to the mode handler share one shape: update one model field, mark
        /// unsaved, notify. None of them catches exceptions.
        /// </summary>
        void temp_picture_property_YB_Trans_Order_Changed(int yb_trans_order)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.trans_order = yb_trans_order;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// Replaces the whole pic_unit array reference with the one passed in.
        /// </summary>
        void yb_picture_property_YB_Pic_Unit_Changed(YBPicture_Unit[] yb_pic_units)
        {

            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.pic_unit = yb_pic_units;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// z_order is stored as UInt16, so values range from 0 to 65535.
        /// </summary>
        void yb_picture_property_YB_Z_Order_Changed(UInt16 yb_z_order)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.z_order = yb_z_order;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// time is UInt16 as well. The video time handler below takes the same type, while video
        /// z_order takes an int.
        /// </summary>
        void yb_picture_property_YB_Time_Changed(UInt16 yb_time)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.time = yb_time;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// Only the model path changes here; no preview or canvas refresh is made.
        /// </summary>
        void yb_picture_property_YB_Path_Changed(string yb_path)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.path = yb_path;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        void yb_picture_property_YB_Mode_Changed(string yb_mode)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.mode = yb_mode;
            temp_node.Tag = temp_picture;
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }


        /// <summary>
        /// The model keeps the width in screen units, and the canvas control gets it multiplied by
        /// the zoom factor. The (int) cast drops any fraction: w = 150 at zoom 0.33 gives 49.5 on
        /// the canvas, stored as 49.
        /// </summary>
        void yb_picture_property_YB_W_Changed(int yb_w)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.w = yb_w;
            temp_node.Tag = temp_picture;

            // The control is found by csGuid. If none matches, the lookup returns null and the
            // next line throws after the model has already changed, leaving model and canvas out
            // of step.
            YBDesignCtrlPicture temp_ybctrlpicutre = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
            temp_ybctrlpicutre.YB_W = (int)(yb_w * g_yb_design_zoom_times);
            // Called after the resize so the move/resize helper re-focuses the changed control.
            g_YB_Design_Move_Control.DesignSetControlFocus(temp_ybctrlpicutre);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }
        /// <summary>
        /// Height follows the same path as width: unscaled in the model, scaled and truncated on
        /// the canvas, then re-focused.
        /// </summary>
        void yb_picture_property_YB_H_Changed(int yb_h)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.h = yb_h;
            temp_node.Tag = temp_picture;

            YBDesignCtrlPicture temp_ybctrlpicutre = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
            temp_ybctrlpicutre.YB_H = (int)(yb_h * g_yb_design_zoom_times);
            g_YB_Design_Move_Control.DesignSetControlFocus(temp_ybctrlpicutre);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }
        /// <summary>
        /// X uses the same zoom scaling, so at zoom 2 a model x of 15 places the control at 30 on
        /// the canvas.
        /// </summary>
        void yb_picture_property_YB_X_Changed(int yb_x)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.x = yb_x;
            temp_node.Tag = temp_picture;

            YBDesignCtrlPicture temp_ybctrlpicutre = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
            temp_ybctrlpicutre.YB_X = (int)(yb_x * g_yb_design_zoom_times);
            g_YB_Design_Move_Control.DesignSetControlFocus(temp_ybctrlpicutre);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }
        /// <summary>
        /// Y mirrors X: the unscaled value goes into the model, and the zoomed, truncated value
        /// goes onto the canvas control.
        /// </summary>
        void yb_picture_property_YB_Y_Changed(int yb_y)
        {
            TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
            YBPicture temp_picture = (YBPicture)temp_node.Tag;
            temp_picture.y = yb_y;
            temp_node.Tag = temp_picture;

            YBDesignCtrlPicture temp_ybctrlpicutre = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(temp_picture.csGuid);
            temp_ybctrlpicutre.YB_Y = (int)(yb_y * g_yb_design_zoom_times);
            g_YB_Design_Move_Control.DesignSetControlFocus(temp_ybctrlpicutre);
            g_yb_program_saved = false;
            YB_Update_Program_Changed(temp_node);
        }

        /// <summary>
        /// 值改变后修改预览画布中的控件的属性
        /// </summary>
        /// <param name="yb_soft_name"></param>
        /// <returns></returns>
        private YBDesignCtrlPicture YB_FmMain_Get_YBDesignCtrlPicture_By_Name(string yb_soft_name)
        {
            // Searches only the direct children of the current design form, not nested controls.
            // The first match in collection order wins, and null is returned if none matches or
            // duplicates are never reached.
            YBDesignCtrlPicture temp_picture = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                // The name test runs first; a control with the right name but another type is
                // skipped and the scan continues.
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCtrlPicture)
                {
                    temp_picture = (YBDesignCtrlPicture)temp_control;
                    break;
                }
            }

            return temp_picture;
        }

        /// <summary>
        /// Matches on YB_CsGuid with string equality, which is ordinal and case-sensitive. The
        /// geometry handlers above use this lookup, not the name lookup.
        /// </summary>
        private YBDesignCtrlPicture YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlPicture temp_picture = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                // The type test comes first, so the cast in the second test cannot fail.
                if (temp_control is YBDesignCtrlPicture && ((YBDesignCtrlPicture)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_picture = (YBDesignCtrlPicture)temp_control;
                    break;
                }
            }

            return temp_picture;
        }
        /// <summary>
        /// Video lookup by Name with the same first-match, null-if-absent behaviour as the picture
        /// version.
        /// </summary>
        private YBDesignCtrlVideo YB_FmMain_Get_YBDesignCtrlVideo_By_Name(string yb_soft_name)
        {
            YBDesignCtrlVideo temp_video = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCtrlVideo)
                {
                    temp_video = (YBDesignCtrlVideo)temp_control;
                    break;
                }
            }

            return temp_video;
        }

        /// <summary>
        /// Video lookup by csGuid; a null argument matches only a video control whose YB_CsGuid is
        /// also null.
        /// </summary>
        private YBDesignCtrlVideo YB_FmMain_Get_YBDesignCtrlVideo_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlVideo temp_video = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlVideo && ((YBDesignCtrlVideo)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_video = (YBDesignCtrlVideo)temp_control;
                    break;
                }
            }
            return temp_video;
        }
        /// <summary>
        /// Clock panel lookup by Name over the design form's direct children.
        /// </summary>
        private YBDesignCtrlClockPanel YB_FmMain_Get_YBDesignCtrlClockPanel_By_Name(string yb_soft_name)
        {
            YBDesignCtrlClockPanel temp_clock = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCtrlClockPanel)
                {
                    temp_clock = (YBDesignCtrlClockPanel)temp_control;
                    break;
                }
            }

            return temp_clock;
        }

        /// <summary>
        /// Clock panel lookup by csGuid, returning the first match or null.
        /// </summary>
        private YBDesignCtrlClockPanel YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlClockPanel temp_clock = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlClockPanel && ((YBDesignCtrlClockPanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_clock = (YBDesignCtrlClockPanel)temp_control;
                    break;
                }
            }

            return temp_clock;
        }
        /// <summary>
        /// Time panel lookup by Name, with the same scan and break.
        /// </summary>
        private YBDesignCtrlTimePanel YB_FmMain_Get_YBDesignCtrlTimePanel_By_Name(string yb_soft_name)
        {
            YBDesignCtrlTimePanel temp_time = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCtrlTimePanel)
                {
                    temp_time = (YBDesignCtrlTimePanel)temp_control;
                    break;
                }
            }

            return temp_time;
        }

        /// <summary>
        /// Time panel lookup by csGuid.
        /// </summary>
        private YBDesignCtrlTimePanel YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlTimePanel temp_time = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlTimePanel && ((YBDesignCtrlTimePanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_time = (YBDesignCtrlTimePanel)temp_control;
                    break;
                }
            }

            return temp_time;
        }
        /// <summary>
        /// Countdown panel lookup by Name.
        /// </summary>
        private YBDesignCountDownPanel YB_FmMain_Get_YBDesignCountDownPanel_By_Name(string yb_soft_name)
        {
            YBDesignCountDownPanel temp_countdown = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCountDownPanel)
                {
                    temp_countdown = (YBDesignCountDownPanel)temp_control;
                    break;
                }
            }

            return temp_countdown;
        }

        /// <summary>
        /// Countdown panel lookup by csGuid.
        /// </summary>
        private YBDesignCountDownPanel YB_FmMain_Get_YBDesignCountDownPanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCountDownPanel temp_countdown = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCountDownPanel && ((YBDesignCountDownPanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_countdown = (YBDesignCountDownPanel)temp_control;
                    break;
                }
            }

            return temp_countdown;
        }

        /// <summary>
        /// Font panel lookup by Name.
        /// </summary>
        private YBDesignCtrlFontPanel YB_FmMain_Get_YBDesignCtrlFontPanel_By_Name(string yb_soft_name)
        {
            YBDesignCtrlFontPanel temp_font = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control.Name == yb_soft_name && temp_control is YBDesignCtrlFontPanel)
                {
                    temp_font = (YBDesignCtrlFontPanel)temp_control;
                    break;
                }
            }

            return temp_font;
        }

        /// <summary>
        /// Font panel lookup by csGuid.
        /// </summary>
        private YBDesignCtrlFontPanel YB_FmMain_Get_YBDesignCtrlFontPanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlFontPanel temp_font = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlFontPanel && ((YBDesignCtrlFontPanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_font = (YBDesignCtrlFontPanel)temp_control;
                    break;
                }
            }

            return temp_font;
        }

        /// <summary>
        /// Lookup by csGuid only; this file has no by-name variant for this panel type.
        /// </summary>
        private YBDesignCtrlLuarPanel YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlLuarPanel temp_luar = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlLuarPanel && ((YBDesignCtrlLuarPanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_luar = (YBDesignCtrlLuarPanel)temp_control;
                    break;
                }
            }

            return temp_luar;
        }

        /// <summary>
        /// Sensor panel lookup by csGuid, also with no by-name variant here.
        /// </summary>
        private YBDesignCtrlSensorPanel YB_FmMain_Get_YBDesignCtrlSensorPanel_By_CsGuid(string yb_csguid)
        {
            YBDesignCtrlSensorPanel temp_Sensor = null;
            foreach (Control temp_control in g_YB_Current_DesignForm.Controls)
            {
                if (temp_control is YBDesignCtrlSensorPanel && ((YBDesignCtrlSensorPanel)temp_control).YB_CsGuid == yb_csguid)
                {
                    temp_Sensor = (YBDesignCtrlSensorPanel)temp_control;
                    break;
                }
            }

            return temp_Sensor;
        }

        /// <summary>
        /// 设置选取的视频节目元素的属性
        /// </summary>
        /// <param name="yb_voide"></param>
        /// <param name="yb_screen"></param>
        private void YB_FmMain_PropertyGrid_Set_YBVideoProperty(YBVideo yb_voide, YBScreen yb_screen)
        {
            // The setup mirrors the picture one, but the screen size comes from the YBScreen's
            // soft_width and soft_height rather than a Size.
            if (g_YB_PropertyGrid != null)
            {
                YBVideoProperty temp_video_property = new YBVideoProperty();

                // Minimum width and height are 10, the same as for pictures.
                temp_video_property.YB_Min_W = 10;
                temp_video_property.YB_Min_H = 10;
                temp_video_property.YB_Screen_W = yb_screen.soft_width;
                temp_video_property.YB_Screen_H = yb_screen.soft_height;

                temp_video_property.YB_X = yb_voide.x;
                temp_video_property.YB_Y = yb_voide.y;
                temp_video_property.YB_W = yb_voide.w;
                temp_video_property.YB_H = yb_voide.h;

                // The grid limits the volume to 0 through 100.
                temp_video_property.YB_Volume_MinValue = 0;
                temp_video_property.YB_Volume_MaxValue = 100;

                // Only the geometry events are wired for video; none of the video handlers below
                // is attached in this method.
                temp_video_property.YB_X_Changed += temp_video_property_YB_X_Changed;
                temp_video_property.YB_Y_Changed += temp_video_property_YB_Y_Changed;
                temp_video_property.YB_W_Changed += temp_video_property_YB_W_Changed;
                temp_video_property.YB_H_Changed += temp_video_property_YB_H_Changed;

                Label_Attribute.Text = yb_voide.soft_name;

                temp_video_property.m_dctd.CategorySortOrder = CustomSortOrder.AscendingByName;
                g_YB_PropertyGrid.SelectedObject = temp_video_property;
                g_YB_PropertyGrid.HelpVisible = false;
            }
        }

        /// <summary>
        /// Replaces the video's unit array reference in the model. Any failure is logged and
        /// swallowed.
        /// </summary>
        void temp_video_property_YB_Video_Unit_Changed(YBVideo_Unit[] yb_video_units)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_voide = (YBVideo)temp_node.Tag;
                temp_voide.video_unit = yb_video_units;
                temp_node.Tag = temp_voide;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Video_Unit_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Video z_order is an int here, while the picture z_order handler takes a UInt16.
        /// </summary>
        void temp_video_property_YB_Z_Order_Changed(int yb_z_order)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_voide = (YBVideo)temp_node.Tag;
                temp_voide.z_order = yb_z_order;
                temp_node.Tag = temp_voide;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Z_Order_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Stores volume in the model without clamping. Keeping it within 0 to 100 depends on the
        /// limits given to the property object.
        /// </summary>
        void temp_video_property_YB_Volume_Changed(int yb_volume)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_voide = (YBVideo)temp_node.Tag;
                temp_voide.volume = yb_volume;
                temp_node.Tag = temp_voide;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Volume_Changed", ex.Message);
            }
        }

        /// <summary>
        /// Video play time as UInt16. The catch logs failures under the "FmMain" label, like most
        /// of the handlers in this file.
        /// </summary>
        void temp_video_property_YB_Time_Changed(UInt16 yb_time)
        {
            try
            {
                TreeNode temp_node = this.g_YB_Program_TreeView.SelectedNode;
                YBVideo temp_voide = (YBVideo)temp_node.Tag;
                temp_voide.time = yb_time;
                temp_node.Tag = temp_voide;

                g_yb_program_saved = false;
                YB_Update_Program_Changed(temp_node);
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "temp_video_property_YB_Time_Changed", ex.Message);
            }
        }
        #endregion
    }
}
