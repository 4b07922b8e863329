/*
 * Rebuilds the design canvas when a node of the program tree is selected, and lets other code
 * focus or label the controls on that canvas. Selection maps the node's depth to a screen and a
 * playlist, then compares their ids with two remembered fields, g_yb_preview_screen_csguid and
 * g_yb_preview_program_csguid, so that reselecting what is already shown does no work. A change of
 * screen resets the screen and zoom state and forgets the previewed playlist. A change of playlist
 * clears the canvas to the playlist's background, adds design controls for its panels, then loads
 * their preview pictures. The focus helpers search the current design form's direct child controls
 * by item id or by control name and hand the match to g_YB_Design_Move_Control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using YBLedShowCommCSharp;
using YBUIDesignControl_v2;
using ValneFen.YBProgram;
using ValneFen.Settings;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 树控件点击节点显示面板（最终方案1）

        /// <summary>
        /// Resolves the selected node to a screen and a playlist and redraws only what changed.
        /// Depth 0 uses the first screen and that screen's first playlist, depth 1 the screen's
        /// first playlist, depth 2 the node itself, and depth 3 its parent; depth 4 defers to its
        /// parent, and deeper nodes do nothing. Each drawing path returns at once. When both ids
        /// already match the preview, the method falls through to the end and leaves the canvas as
        /// it is.
        /// </summary>
        private void YB_FmMain_Display_CustomerPanel_By_Selected_Node_Ver2(TreeNode yb_selected_node)
        {
            int yb_selected_level = yb_selected_node.Level;
            if (yb_selected_level == 0)//方案
            {
                // GetNodeCount(true) counts all descendants, so this is above zero exactly when
                // the solution has at least one screen, whatever that screen holds.
                int sel_node_count = yb_selected_node.GetNodeCount(true);
                if (sel_node_count > 0)
                {
                    // Only the first screen of a solution is previewed. Its Tag must be a YBScreen
                    // or the cast throws.
                    YBScreen yb_screen_sel = (YBScreen)yb_selected_node.Nodes[0].Tag;
                    // Screen switch: the screen is reset and its id remembered. Its stored
                    // soft_zoom_times becomes the design zoom, and g_yb_fix_to_win_times is
                    // refreshed. The zoom buttons, the status bar and the ZoomTimesChanged
                    // listeners then each receive the zoom value just copied from the screen.
                    if (g_yb_preview_screen_csguid != yb_screen_sel.csGuid)
                    {
                        YB_FmMain_Screen_Reset(yb_screen_sel);
                        g_yb_preview_screen_csguid = yb_screen_sel.csGuid;
                        g_yb_design_zoom_times = yb_screen_sel.soft_zoom_times;
                        g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen_sel);
                        YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                        YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);
                        this.RaiseZoomTimesChanged(g_yb_design_zoom_times);

                        // The previewed playlist belonged to the old screen, so its id and the
                        // scene picture are cleared. The playlist comparison below is then made
                        // against the cleared id, not the old screen's playlist.
                        g_yb_preview_program_csguid = "";
                        YB_FmMain_Clear_ScenePic();
                    }
                    // The min and max sizes are initialised on every selection, whether or not the
                    // screen changed. In this branch that happens after the reset; in the other
                    // branches it happens before the screen check.
                    YB_Init_Screen_Control_Min_Max_Size(yb_screen_sel);

                    // Counts descendants of the first screen only. Zero means that screen has no
                    // playlists, and the canvas goes black without any playlist id being recorded.
                    int yb_screen_node_count = yb_selected_node.Nodes[0].GetNodeCount(true);
                    if (yb_screen_node_count > 0)
                    {
                        // A solution node always previews the first playlist of its first screen.
                        TreeNode yb_node_program = yb_selected_node.Nodes[0].Nodes[0];
                        ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_selected_node.Nodes[0].Nodes[0].Tag;
                        // If this playlist is already on the canvas, nothing is redrawn and
                        // control reaches the end of the method.
                        if (g_yb_preview_program_csguid != yb_program.csGuid)
                        {
                            // Drawing sequence shared by every branch: remember the playlist id,
                            // clear the canvas to bgColor (a hex string turned into a Color), and
                            // set bgImage sized to the screen's soft_width and soft_height. Then
                            // add the panel controls, which also applies the screen zoom,
                            // initialise the panel sequence, and load each child's preview
                            // picture. The id is stored before any drawing step runs.
                            g_yb_preview_program_csguid = yb_program.csGuid;
                            Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                            YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                            YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen_sel.soft_width, yb_screen_sel.soft_height);
                            YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                            YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                            YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                            return;
                        }
                    }
                    else
                    {
                        // A screen without playlists is shown as an empty black canvas.
                        YB_FmMain_Screen_Clear_Controls(Color.Black);
                        return;
                    }
                }
                else
                {
                    // A solution with no screens at all calls YB_FmMain_Delete_Screen instead of
                    // clearing the canvas.
                    YB_FmMain_Delete_Screen();
                    return;
                }
            }
            else if (yb_selected_level == 1)//屏幕
            {
                // A depth-1 node carries the screen in its own Tag.
                ValneFen.YBProgram.YBScreen yb_screen = (ValneFen.YBProgram.YBScreen)yb_selected_node.Tag;
                YB_Init_Screen_Control_Min_Max_Size(yb_screen);
                // Taken only when a different screen was last previewed. Reselecting the screen
                // that is already shown goes to the else branch below.
                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);
                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);
                    this.RaiseZoomTimesChanged(g_yb_design_zoom_times);
                    
                    g_yb_preview_program_csguid = "";
                    YB_FmMain_Clear_ScenePic();
                    // Nodes.Count counts only direct children, the playlists. The else branch uses
                    // GetNodeCount(true), but both are above zero exactly when the screen has at
                    // least one playlist.
                    int node_program_count = yb_selected_node.Nodes.Count;
                    if (node_program_count > 0)
                    {
                        TreeNode yb_node_program = yb_selected_node.Nodes[0];
                        ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                        if (g_yb_preview_program_csguid != yb_program.csGuid)
                        {
                            g_yb_preview_program_csguid = yb_program.csGuid;
                            Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                            YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                            YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                            YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                            YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                            YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                            return;
                        }
                    }
                    else if (node_program_count == 0)
                    {
                        // A newly chosen screen with no playlists gets a black canvas.
                        YB_FmMain_Screen_Clear_Controls(Color.Black);
                        return;
                    }
                }
                else
                {
                    // Same screen as before: its first playlist is drawn only if that playlist
                    // isn't the one showing. Clicking the screen node while its second playlist is
                    // open therefore returns the canvas to the first; if the first is already
                    // open, nothing happens.
                    int yb_screen_node_count = yb_selected_node.GetNodeCount(true);
                    if (yb_screen_node_count > 0)
                    {
                        TreeNode yb_node_program = yb_selected_node.Nodes[0];
                        ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                        if (g_yb_preview_program_csguid != yb_program.csGuid)
                        {
                            g_yb_preview_program_csguid = yb_program.csGuid;
                            Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                            YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                            YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                            YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                            YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                            YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                            return;
                        }
                    }                        
                    else
                    {
                        // Same screen with no playlists: the canvas is cleared to black again.
                        YB_FmMain_Screen_Clear_Controls(Color.Black);
                        return;
                    }
                }
            }
            else if (yb_selected_level == 2)//节目单
            {
                // A playlist's parent node holds its screen.
                ValneFen.YBProgram.YBScreen yb_screen =
                    (ValneFen.YBProgram.YBScreen)yb_selected_node.Parent.Tag;
                YB_Init_Screen_Control_Min_Max_Size(yb_screen);
                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);
                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);
                    this.RaiseZoomTimesChanged(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    YB_FmMain_Clear_ScenePic();
                    // Counts the playlist's own child nodes, its panels. On a newly chosen screen,
                    // an empty playlist gets a black canvas and no recorded id. On the current
                    // screen, the else branch draws an empty playlist with its own background.
                    int node_program_count = yb_selected_node.Nodes.Count;
                    if (node_program_count == 0)
                    {
                        YB_FmMain_Screen_Clear_Controls(Color.Black);
                        return;
                    }

                    // The screen switch above cleared the remembered playlist id, so this playlist
                    // is drawn without an id comparison.
                    TreeNode yb_node_program = yb_selected_node;
                    ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                    g_yb_preview_program_csguid = yb_program.csGuid;
                    Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                    YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                    YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                    YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                    YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                    YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                    return;
                }
                else
                {
                    // Same screen: redraw only when a different playlist of it was showing.
                    // Reselecting the previewed playlist changes nothing.
                    TreeNode yb_node_program = yb_selected_node;
                    ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                    if (g_yb_preview_program_csguid != yb_program.csGuid)
                    {
                        g_yb_preview_program_csguid = yb_program.csGuid;
                        Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                        YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                        YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                        YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                        YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                        YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                        return;
                    }
                }
            }
            else if (yb_selected_level == 3)//节目面板
            {
                // A panel's grandparent is its screen and its parent is its playlist, so selecting
                // a panel previews the whole playlist that holds it.
                ValneFen.YBProgram.YBScreen yb_screen =
                    (ValneFen.YBProgram.YBScreen)yb_selected_node.Parent.Parent.Tag;
                YB_Init_Screen_Control_Min_Max_Size(yb_screen);
                if (g_yb_preview_screen_csguid != yb_screen.csGuid)
                {
                    YB_FmMain_Screen_Reset(yb_screen);
                    g_yb_preview_screen_csguid = yb_screen.csGuid;
                    g_yb_design_zoom_times = yb_screen.soft_zoom_times;
                    g_yb_fix_to_win_times = YB_Get_DesignForm_Fix_To_Window_ZoomTimes(yb_screen);
                    YB_FmMain_Zoom_Button_Enable_Set(g_yb_design_zoom_times);
                    YB_StatusBar_Display_ZoomTimes(g_yb_design_zoom_times);
                    this.RaiseZoomTimesChanged(g_yb_design_zoom_times);

                    g_yb_preview_program_csguid = "";
                    YB_FmMain_Clear_ScenePic();
                    int node_program_count = yb_selected_node.Parent.Nodes.Count;
                    if (node_program_count == 0)
                    {
                        YB_FmMain_Screen_Clear_Controls(Color.Black);
                        return;
                    }
                    // The containing playlist node is drawn, not only the selected panel.
                    TreeNode yb_node_program = yb_selected_node.Parent;
                    ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                    g_yb_preview_program_csguid = yb_program.csGuid;
                    Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                    YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                    YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                    YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                    YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                    YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                    return;
                }
                else
                {
                    // While the panel's playlist is already on the canvas, nothing is redrawn.
                    // Clicking from panel to panel within one playlist therefore keeps the
                    // existing controls.
                    TreeNode yb_node_program = yb_selected_node.Parent;
                    ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_node_program.Tag;
                    if (g_yb_preview_program_csguid != yb_program.csGuid)
                    {
                        g_yb_preview_program_csguid = yb_program.csGuid;
                        Color yb_program_bgcolor = YBLedFormPubMethod.YB_Convert_HexString_To_Color(yb_program.bgColor);
                        YB_FmMain_Screen_Clear_Controls(yb_program_bgcolor);
                        YB_FmMain_Set_Scene_BackGroundImage(yb_program.bgImage, yb_screen.soft_width, yb_screen.soft_height);
                        YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(yb_node_program);
                        YB_FmMain_Init_Customer_Panel_Seq(yb_node_program);
                        YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(yb_node_program);
                        return;
                    }
                }
            }
            else if (yb_selected_level == 4)//场景面板: shown as its scene is
            {
                // The parent of a depth-4 node is at depth 3, so this recursion runs the panel
                // branch exactly once. That branch resolves the screen two levels above the parent
                // and the playlist one level above it.
                YB_FmMain_Display_CustomerPanel_By_Selected_Node_Ver2(yb_selected_node.Parent);
            }
        }

        #endregion

        #region 树控件点击节点显示面板（最终方案2）

        #region 范围内对象预览图片

        /// <summary>
        /// Calls YB_FmMain_Display_Preview_Pic for each direct child of the given node, in tree
        /// order. Grandchildren, such as the areas under a scene, are not visited, and a node with
        /// no children does nothing. The selection method passes a playlist node here.
        /// </summary>
        private void YB_FmMain_CustomerPanel_Display_Preview_Pic_By_Scene_Node(TreeNode yb_scene_node)
        {
            int node_count = yb_scene_node.Nodes.Count;
            if (node_count > 0)
            {
                for (int i = 0; i < node_count; i++)
                {
                    // Index order follows the tree order of the children.
                    YB_FmMain_Display_Preview_Pic(yb_scene_node.Nodes[i]);
                }
            }
        }

        #endregion

        #region 添加范围内面板

        /// <summary>
        /// Adds design controls for the children of a scene node to the current canvas, each scaled
        /// by the screen's soft_zoom_times. The node's Tag must be a YBScene and its grandparent's
        /// Tag a YBScreen, so the scene must sit directly under a playlist. Unlike the playlist
        /// variant, it handles no YBLuarPanel or YBSensorPanel tags. It does not refresh clock
        /// format indices and does not zoom the canvas.
        /// </summary>
        private void YB_FmMain_Add_CustomerPanel_By_Selected_Node(TreeNode yb_scene_node)
        {
            YBScene yb_scene = (YBScene)yb_scene_node.Tag;
            YBScreen yb_screen = (YBScreen)yb_scene_node.Parent.Parent.Tag;
            foreach (TreeNode node in yb_scene_node.Nodes)
            {
                object node_tag = node.Tag;
                // The type checks run in order, and each tag matches at most one branch. YBAudio
                // tags and any other types add no control.
                if (node_tag is YBPicture)
                {
                    YBPicture yb_picture = (YBPicture)node_tag;
                    // The zoom passed in is the screen's stored value, not the current design
                    // zoom.
                    YB_FmMain_Add_Picture(yb_picture, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBVideo)
                {
                    YBVideo yb_video = (YBVideo)node_tag;
                    YB_FmMain_Add_Video(yb_video, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBAudio)
                {

                }
                else if (node_tag is YBClockPanel)
                {
                    YBClockPanel yb_clockpanel = (YBClockPanel)node_tag;
                    // The clock's format indices are not recomputed here, so it is added with the
                    // indices it already holds. The ref argument lets YB_FmMain_Add_ClockPanel
                    // replace the local variable; the node's Tag is not reassigned by that.
                    YB_FmMain_Add_ClockPanel(ref yb_clockpanel, 0, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBTimePanel)
                {
                    YBTimePanel yb_timepanel = (YBTimePanel)node_tag;
                    // The date, time and week indices are derived from the stored format strings
                    // each time the panel is added, and written into the panel before
                    // YB_FmMain_Add_TimePanel runs.
                    yb_timepanel.date_format_index = YB_FmMain_Get_TimePanel_YMD_Format_Index(yb_timepanel.date_format);
                    yb_timepanel.time_format_index = YB_FmMain_Get_TimePanel_HMS_Format_Index(yb_timepanel.time_format);
                    yb_timepanel.week_format_index = YB_FmMain_Get_TimePanel_Week_Format_Index(yb_timepanel.week_format);
                    YB_FmMain_Add_TimePanel(yb_timepanel, 0, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBCountDownPanel)
                {
                    YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)node_tag;
                    // The target moment is target_date and target_time joined by one space and
                    // parsed by Convert.ToDateTime with the current culture. Text that doesn't
                    // parse throws FormatException, which leaves the loop and leaves later nodes
                    // without controls.
                    string yb_now_str = yb_countdownpanel.target_date + " " + yb_countdownpanel.target_time;
                    DateTime yb_time = Convert.ToDateTime(yb_now_str);
                    // time_flag becomes "0" while the target is still ahead of the local clock,
                    // and "1" once it is now or past. Example: a target one hour ahead gives "0";
                    // the same panel rebuilt two hours later gives "1". The flag is only
                    // re-evaluated when the canvas is rebuilt.
                    if (yb_time > DateTime.Now)
                    {
                        yb_countdownpanel.time_flag = "0";
                    }
                    else
                    {
                        yb_countdownpanel.time_flag = "1";
                    }

                    // The panel is added after time_flag is set, so the control is created with
                    // the flag already decided.
                    YB_FmMain_Add_CountDownPanel(yb_countdownpanel, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBFontPanel)
                {
                    YBFontPanel yb_fontpanel = (YBFontPanel)node_tag;
                    // Font panels are added as stored, with no derived fields.
                    YB_FmMain_Add_FontPanel(yb_fontpanel, yb_screen.soft_zoom_times);
                }
            }
        }

        #endregion

        #region 添加范围内面板 1

        /// <summary>
        /// Adds a design control for each panel under a playlist node, scaled by the screen's zoom,
        /// then zooms the whole canvas once. A scene's areas are added by the scene variant above.
        /// Audio items and unknown Tag types get no control.
        /// </summary>
        private void YB_FmMain_Add_CustomerPanel_By_Selected_Node_Ver2(TreeNode yb_program_node)
        {
            // The node's Tag must be a YBProgram and its parent's Tag the YBScreen, which matches
            // a depth-2 node. Every control below uses that screen's soft_zoom_times.
            ValneFen.YBProgram.YBProgram yb_program = (ValneFen.YBProgram.YBProgram)yb_program_node.Tag;
            YBScreen yb_screen = (YBScreen)yb_program_node.Parent.Tag;
            foreach (TreeNode node in yb_program_node.Nodes)
            {
                object node_tag = node.Tag;
                if (node_tag is YBPicture)
                {
                    YBPicture yb_picture = (YBPicture)node_tag;
                    // Pictures and videos are added with no derived fields.
                    YB_FmMain_Add_Picture(yb_picture, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBVideo)
                {
                    YBVideo yb_video = (YBVideo)node_tag;
                    YB_FmMain_Add_Video(yb_video, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBAudio)
                {

                }
                else if (node_tag is YBClockPanel)
                {
                    YBClockPanel yb_clockpanel = (YBClockPanel)node_tag;
                    // Clock panels get their date and week indices refreshed from the format
                    // strings here, which the scene variant does not do.
                    yb_clockpanel.ymd_format_index = YB_FmMain_Get_TimePanel_YMD_Format_Index(yb_clockpanel.ymd_format);
                    yb_clockpanel.week_format_index = YB_FmMain_Get_TimePanel_Week_Format_Index(yb_clockpanel.week_format);
                    YB_FmMain_Add_ClockPanel(ref yb_clockpanel, 0, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBTimePanel)
                {
                    YBTimePanel yb_timepanel = (YBTimePanel)node_tag;
                    yb_timepanel.date_format_index = YB_FmMain_Get_TimePanel_YMD_Format_Index(yb_timepanel.date_format);
                    yb_timepanel.time_format_index = YB_FmMain_Get_TimePanel_HMS_Format_Index(yb_timepanel.time_format);
                    yb_timepanel.week_format_index = YB_FmMain_Get_TimePanel_Week_Format_Index(yb_timepanel.week_format);
                    YB_FmMain_Add_TimePanel(yb_timepanel, 0, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBCountDownPanel)
                {
                    YBCountDownPanel yb_countdownpanel = (YBCountDownPanel)node_tag;
                    // Same countdown rule as the scene variant: a future target gives "0",
                    // otherwise "1", and unparseable text throws before the zoom call below.
                    string yb_now_str = yb_countdownpanel.target_date + " " + yb_countdownpanel.target_time;
                    DateTime yb_time = Convert.ToDateTime(yb_now_str);
                    if (yb_time > DateTime.Now)
                    {
                        yb_countdownpanel.time_flag = "0";
                    }
                    else
                    {
                        yb_countdownpanel.time_flag = "1";
                    }

                    // The control is created after time_flag is decided.
                    YB_FmMain_Add_CountDownPanel(yb_countdownpanel, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBFontPanel)
                {
                    YBFontPanel yb_fontpanel = (YBFontPanel)node_tag;
                    YB_FmMain_Add_FontPanel(yb_fontpanel, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBLuarPanel)
                {
                    YBLuarPanel yb_luarpanel = (YBLuarPanel)node_tag;
                    // YBLuarPanel gets its date and time indices from the format strings, but no
                    // week index, before being added by ref.
                    yb_luarpanel.date_format_index = YB_FmMain_Get_TimePanel_YMD_Format_Index(yb_luarpanel.date_format);
                    yb_luarpanel.time_format_index = YB_FmMain_Get_TimePanel_HMS_Format_Index(yb_luarpanel.time_format);
                    YB_FmMain_Add_LuarPanel(ref yb_luarpanel, 0, yb_screen.soft_zoom_times);
                }
                else if (node_tag is YBSensorPanel)
                {
                    YBSensorPanel yb_sensorpanel = (YBSensorPanel)node_tag;
                    // The sensor kind picks the add method: temperature, humidity or noise. Any
                    // other SensorPanelType value adds no control.
                    if (yb_sensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                    {
                        YB_FmMain_Add_SensorPanel(ref yb_sensorpanel, 0, yb_screen.soft_zoom_times);
                    }
                    else if (yb_sensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
                    {
                        YB_FmMain_Add_HumidityPanel(ref yb_sensorpanel, 0, yb_screen.soft_zoom_times);
                    }
                    else if (yb_sensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
                    {
                        YB_FmMain_Add_NoisePanel(ref yb_sensorpanel, 0, yb_screen.soft_zoom_times);
                    }
                }
                else if (node_tag is YBScene)
                {
                    // A scene's children are added straight onto this canvas by the scene variant,
                    // which zooms nothing itself. The single zoom call below runs after all nodes,
                    // scenes included, have been added.
                    YB_FmMain_Add_CustomerPanel_By_Selected_Node(node);
                }
            }


            // Runs once, after every child is added, on g_YB_Current_DesignForm with the screen,
            // the playlist node and the screen's zoom. It is skipped if any add above throws.
            YB_FmMain_DesignForm_Zoom_Ver2(g_YB_Current_DesignForm, yb_screen, yb_program_node, yb_screen.soft_zoom_times);
        }
        #endregion
        #endregion

        #region 设置预览界面控件焦点

        /// <summary>
        /// Maps a selected tree node to its item id and focuses the matching control through the
        /// string overload. Only picture, video, clock, time, countdown and font tags are mapped.
        /// YBLuarPanel, YBSensorPanel, scenes and other tags leave focus unchanged, although the
        /// string overload could find Luar and sensor controls.
        /// </summary>
        private void YB_FmMain_Set_CustomerCtrl_Panel_Focusd(TreeNode yb_selected_node)
        {
            object yb_tree_node_tag = yb_selected_node.Tag;
            if (yb_tree_node_tag is YBPicture)
            {
                YBPicture yb_pic = (YBPicture)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_pic.csGuid);
            }
            else if (yb_tree_node_tag is YBVideo)
            {
                YBVideo yb_video = (YBVideo)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_video.csGuid);
            }
            else if (yb_tree_node_tag is YBClockPanel)
            {
                YBClockPanel yb_clock_panel = (YBClockPanel)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_clock_panel.csGuid);
            }
            else if (yb_tree_node_tag is YBTimePanel)
            {
                YBTimePanel yb_time_panel = (YBTimePanel)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_time_panel.csGuid);
            }
            else if (yb_tree_node_tag is YBCountDownPanel)
            {
                YBCountDownPanel yb_time_panel = (YBCountDownPanel)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_time_panel.csGuid);
            }
            else if (yb_tree_node_tag is YBFontPanel)
            {
                YBFontPanel yb_font_panel = (YBFontPanel)yb_tree_node_tag;
                YB_FmMain_Set_CustomerCtrl_Panel_Focusd(yb_font_panel.csGuid);
            }
        }

        #endregion

        #region 设置预览界面控件是否显示Label

        /// <summary>
        /// Hides each Label that is a direct child of the current design form. Labels nested inside
        /// other controls are not reached.
        /// </summary>
        private void YB_FmMain_Set_CustomerCtrl_Panel_Hide_Lable()
        {
            foreach (Control c in g_YB_Current_DesignForm.Controls)
            {
                if (c is Label)
                {
                    c.Hide();
                }
                
            }
        }
        /// <summary>
        /// Shows each Label among the design form's direct children again, mirroring the hide
        /// method above.
        /// </summary>
        private void YB_FmMain_Set_CustomerCtrl_Panel_Show_Lable()
        {
            foreach (Control c in g_YB_Current_DesignForm.Controls)
            {
                if (c is Label)
                {
                    c.Show();
                }
            }
        }

        /// <summary>
        /// Walks the design form's direct child controls in order and gives focus, through
        /// g_YB_Design_Move_Control, to the first design control whose YB_CsGuid equals the given
        /// id, then stops. Labels are skipped. If no control matches, or the matching control is of
        /// a type not listed, nothing is focused. Listed types: picture, video, clock, time,
        /// countdown, Luar, font and sensor controls.
        /// </summary>
        private void YB_FmMain_Set_CustomerCtrl_Panel_Focusd(string yb_csguid)
        {
            foreach (Control c in g_YB_Current_DesignForm.Controls)
            {
                if (!(c is Label))
                {
                    if (c is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture yb_design_ctrl = (YBDesignCtrlPicture)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            // The break ends the search at the first match, so a duplicate id
                            // later in the collection is never focused.
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo yb_design_ctrl = (YBDesignCtrlVideo)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }

                    else if (c is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel yb_design_ctrl = (YBDesignCtrlClockPanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel yb_design_ctrl = (YBDesignCtrlTimePanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel yb_design_ctrl = (YBDesignCountDownPanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCtrlLuarPanel)
                    {
                        YBDesignCtrlLuarPanel yb_design_ctrl = (YBDesignCtrlLuarPanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel yb_design_ctrl = (YBDesignCtrlFontPanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                    else if (c is YBDesignCtrlSensorPanel)
                    {
                        YBDesignCtrlSensorPanel yb_design_ctrl = (YBDesignCtrlSensorPanel)c;
                        if (yb_design_ctrl.YB_CsGuid == yb_csguid)
                        {
                            g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like the id search, but matches on the control's Name. Only picture, video, clock, time,
        /// countdown and font controls can be focused. A control with the right name but another
        /// type is passed over and the search continues, so a later control with the same name can
        /// still be focused.
        /// </summary>
        private void YB_FmMain_Set_CustomerCtrl_Panel_Focusd_2(string yb_soft_name)
        {
            foreach (Control c in g_YB_Current_DesignForm.Controls)
            {
                if (c.Name == yb_soft_name)
                {
                    if (c is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture yb_design_ctrl = (YBDesignCtrlPicture)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }
                    else if (c is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo yb_design_ctrl = (YBDesignCtrlVideo)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }

                    else if (c is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel yb_design_ctrl = (YBDesignCtrlClockPanel)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }
                    else if (c is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel yb_design_ctrl = (YBDesignCtrlTimePanel)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }
                    else if (c is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel yb_design_ctrl = (YBDesignCountDownPanel)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }
                    else if (c is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel yb_design_ctrl = (YBDesignCtrlFontPanel)c;
                        g_YB_Design_Move_Control.DesignSetControlFocus(yb_design_ctrl);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
