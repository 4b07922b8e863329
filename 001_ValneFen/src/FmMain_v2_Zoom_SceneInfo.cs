/*
 * Scales a design canvas and the content controls placed on it by a zoom factor, and keeps
 * snapshots of their unzoomed geometry in g_YB_Hashtable_SceneInfo. The main zoom path reads
 * unzoomed rectangles from the program tree: the screen's soft size for the canvas, and for each
 * control the tagged program or scene object with the same csGuid. It multiplies these by the
 * factor, then updates the zoom buttons, centers the canvas and shows the percentage. A second
 * path first records the canvas and its controls as a YBDesignScene under a key, and later
 * rescales from that record. When a control is moved while zoomed, its position is divided by the
 * factor and written back, so the stored values stay unzoomed.
 */
using System;
using System.Windows.Forms;

using global::YBLedShowCommCSharp;
using XPTable.Events;
using XPTable.Models;
using XPTable;

using YBObjectPreview;

using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2:Form,IMessageFilter
    {
        #region 区域三:缩放信息
        /// <summary>
        /// 区分DesignForm等比例缩放显示
        /// </summary>
        /// <param name="yb_design_form">DesignForm 对象</param>
        /// <param name="yb_screen">屏幕信息</param>
        /// <param name="yb_program_node">选中的节点</param>
        /// <param name="yb_zoom_times">缩放比例</param>
        private void YB_FmMain_DesignForm_Zoom_Ver2(YBDesignForm yb_design_form, YBProgram.YBScreen yb_screen, TreeNode yb_program_node,double yb_zoom_times)
        {
            // 局部变量
            int x1 = 0;         // 读样板信息
            // The "1" locals hold an unzoomed rectangle and the "2" locals its scaled copy. The
            // same eight variables serve first for the canvas and then, overwritten, for each
            // control in turn.
            int x2 = 0;         // 写样板信息
            int y1 = 0;         // 读样板信息
            int y2 = 0;         // 写样板信息

            int w1 = 0;         // 读样板信息
            int w2 = 0;         // 写样板信息
            int h1 = 0;         // 读样板信息
            int h2 = 0;         // 写样板信息

            // The factor is a plain multiplier on every coordinate: 1 shows the design at its
            // stored size, 0.5 at half and 2 at double. Nothing in this method bounds it; the zoom
            // button state set at the end reacts to it.
            double h_times = yb_zoom_times;                     // 缩放比例
            // Holds the csGuid that links the control being handled to the program object in the
            // tree that owns its unzoomed geometry.
            string yb_ctrl_csGuid = "";
            
            // The canvas size comes from the screen's stored soft size, not from the form's
            // current size, so repeated zooms do not compound. On a 320x160 screen, zooming to 2
            // and then to 1.5 gives 480x240, not 960x480.
            x1 = yb_screen.soft_Left;
            y1 = yb_screen.soft_top;
            w1 = yb_screen.soft_width;
            h1 = yb_screen.soft_height;
            
            // Convert.ToInt32 on a double rounds to the nearest integer with ties to even, unlike
            // a cast, which truncates. With factor 0.5, 75 becomes 38 and 73 becomes 36. The
            // scaled x2 and y2 are not applied to the form, because its placement is left to
            // YB_FmMain_DesignForm_Set_Center.
            x2 = System.Convert.ToInt32(x1 * h_times);
            y2 = System.Convert.ToInt32(y1 * h_times);
            w2 = System.Convert.ToInt32(w1 * h_times);
            h2 = System.Convert.ToInt32(h1 * h_times);

            // 缩放显示Design 窗口
            yb_design_form.Width = w2;
            yb_design_form.Height = h2;
            
            // 缩放显示Design中的Control控件
            Scene.YB_Design_Ctrl_Info yb_ctrl_info;
            // Every child of the canvas is visited. A control is moved and resized only when its
            // csGuid resolves to a tagged program or scene object; other children keep their
            // bounds.
            foreach (Control var_Control in yb_design_form.Controls)
            {
                // 跳过Label,Label只用与Design窗口中提示信息
                if ((var_Control is Label))
                    continue;

                // Each content type exposes YB_CsGuid on its own, with no shared base used here,
                // so every type needs its own cast. A new content control type must be added both
                // to this chain and to the matching branches of YB_FmMain_Get_CtrlInfo_By_CsGuid.
                if (var_Control is YBDesignCtrlPicture)
                {
                    YBDesignCtrlPicture yb_ctrl_picture = (YBDesignCtrlPicture)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_picture.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlVideo)
                {
                    YBDesignCtrlVideo yb_ctrl_video = (YBDesignCtrlVideo)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_video.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlClockPanel)
                {
                    YBDesignCtrlClockPanel yb_ctrl_clock = (YBDesignCtrlClockPanel)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_clock.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlTimePanel)
                {
                    YBDesignCtrlTimePanel yb_ctrl_time = (YBDesignCtrlTimePanel)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_time.YB_CsGuid;
                }
                else if (var_Control is YBDesignCountDownPanel)
                {
                    YBDesignCountDownPanel yb_ctrl_count_down = (YBDesignCountDownPanel)var_Control;

                    yb_ctrl_csGuid = yb_ctrl_count_down.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlLuarPanel)
                {
                    YBDesignCtrlLuarPanel yb_ctrl_luar = (YBDesignCtrlLuarPanel)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_luar.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlSensorPanel)
                {
                    YBDesignCtrlSensorPanel yb_ctrl_sensor = (YBDesignCtrlSensorPanel)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_sensor.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlFontPanel)
                {
                    YBDesignCtrlFontPanel yb_ctrl_font = (YBDesignCtrlFontPanel)var_Control;
                    yb_ctrl_csGuid = yb_ctrl_font.YB_CsGuid;
                }

                // The geometry comes from the tree node's tagged program objects, which hold the
                // unzoomed x, y, w, h: the program's own areas, then its scenes' areas (the canvas
                // draws both). When nothing matches, the control keeps its current bounds.
                yb_ctrl_info = YB_FmMain_Get_CtrlInfo_By_CsGuid(yb_program_node, yb_ctrl_csGuid);
                // Scene children are searched only while nothing has been found. The first scene
                // in tree order that holds the csGuid therefore supplies the geometry. Child nodes
                // tagged with anything other than a YBScene are ignored.
                foreach (TreeNode yb_scene_node in yb_program_node.Nodes)
                    if (yb_ctrl_info == null && yb_scene_node.Tag is YBProgram.YBScene)
                        yb_ctrl_info = YB_FmMain_Get_CtrlInfo_By_CsGuid(yb_scene_node, yb_ctrl_csGuid);
                if (yb_ctrl_info != null)
                {
                    // The looked-up values are unzoomed coordinates relative to the canvas.
                    // Scaling them by the same factor as the canvas keeps each area in the same
                    // proportional place: x 40 and width 100 at factor 1.5 become 60 and 150.
                    x1 = yb_ctrl_info.YB_Left;
                    y1 = yb_ctrl_info.YB_Top;
                    w1 = yb_ctrl_info.YB_Width;
                    h1 = yb_ctrl_info.YB_Height;

                    // The same rounding as for the canvas applies, so a control edge and the
                    // canvas edge scaled from equal stored values land on the same pixel.
                    x2 = System.Convert.ToInt32(x1 * h_times);
                    y2 = System.Convert.ToInt32(y1 * h_times);
                    w2 = System.Convert.ToInt32(w1 * h_times);
                    h2 = System.Convert.ToInt32(h1 * h_times);

                    // The position is in the canvas's client coordinates. Because the canvas has
                    // already been resized above, the scaled area stays inside it as long as the
                    // stored area lay inside the screen's soft size.
                    var_Control.Left = x2;
                    var_Control.Top = y2;
                    var_Control.Width = w2;
                    var_Control.Height = h2;

                }

            }

            // 判断缩放比例是否已经达上限
            YB_FmMain_Zoom_Button_Enable_Set(h_times);
            
            // 让Design窗口放置到屏幕的中间.
            YB_FmMain_DesignForm_Set_Center(yb_design_form);

            // 设置状态栏中显示的缩放百分比
            YB_StatusBar_Display_ZoomTimes(h_times);
        }

        /// <summary>
        /// 设置状态栏中显示的缩放百分比
        /// </summary>
        /// <param name="times"></param>
        private void YB_StatusBar_Display_ZoomTimes(double times)
        {
            // The factor becomes a whole percentage by truncation, not rounding: 0.75 shows "75%"
            // and 1.255 shows "125%".
            int zoom_percent = (int)(times * 100);
            this.toolStatus_zoompercet.Text = zoom_percent.ToString()+"%";
        }

        /// <summary>
        /// 根据节点和控件的csGuid获取YBCtrlInfo对象
        /// </summary>
        /// <param name="yb_scene_node"></param>
        /// <param name="yb_panel_csguid"></param>
        /// <returns></returns>
        private Scene.YB_Design_Ctrl_Info YB_FmMain_Get_CtrlInfo_By_CsGuid(TreeNode yb_scene_node,string yb_panel_csguid)
        {
            // Scans only the direct children of the given node, not deeper levels, and reads the
            // Tag of each. On the first object of a listed content type whose csGuid equals the
            // argument, it builds a new YB_Design_Ctrl_Info from that object's x, y, w and h. The
            // result is a fresh copy, linked neither to the tree object nor to the scene
            // hashtable, so editing it changes nothing else. It returns null when no child
            // matches, including when the node has no children.
            object yb_program_node_obj = null; // 存放节点
            YBProgram.YBPicture yb_ctrl_info_picture = null;
            YBProgram.YBVideo yb_ctrl_info_video = null;
            YBProgram.YBClockPanel yb_ctrl_info_clock = null;
            YBProgram.YBTimePanel yb_ctrl_info_time = null;
            YBProgram.YBCountDownPanel yb_ctrl_info_count_down = null;
            YBProgram.YBLuarPanel yb_ctrl_info_luar = null;
            YBProgram.YBSensorPanel yb_ctrl_info_sensor = null;
            YBProgram.YBFontPanel yb_ctrl_info_font = null;
            // 局部变量
            Scene.YB_Design_Ctrl_Info yb_ctrl_info = null;

            // The child count is read once. The loop never changes the tree, so the count stays
            // valid throughout.
            int yb_ctrl_total = yb_scene_node.Nodes.Count;
            for (int yb_i = 0; yb_i < yb_ctrl_total; yb_i++)
            {
                // 保存Picture控件信息
                yb_program_node_obj = yb_scene_node.Nodes[yb_i].Tag;
                // The type test picks the branch. Inside a branch, a csGuid mismatch continues to
                // the next child and a match breaks out. The first match in child order therefore
                // wins, and later children with the same csGuid are never reached.
                if (yb_program_node_obj is YBProgram.YBPicture)
                {
                    yb_ctrl_info_picture = (YBProgram.YBPicture)yb_program_node_obj;
                    // String == and != compare content ordinally, so the two csGuids must match
                    // exactly, including case. A null csGuid equals only a null argument.
                    if (yb_ctrl_info_picture.csGuid != yb_panel_csguid)
                        continue;

                    // The object's x, y, w and h are stored as Left, Top, Width and Height in
                    // unzoomed units; callers multiply them by the zoom factor themselves.
                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_picture.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_picture.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_picture.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_picture.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBVideo)
                {
                    // 保存Video控件信息
                    yb_ctrl_info_video = (YBProgram.YBVideo)yb_program_node_obj;
                    if (yb_ctrl_info_video.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_video.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_video.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_video.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_video.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBClockPanel)
                {
                    // 保存Clock控件信息
                    yb_ctrl_info_clock = (YBProgram.YBClockPanel)yb_program_node_obj;
                    if (yb_ctrl_info_clock.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_clock.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_clock.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_clock.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_clock.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBTimePanel)
                {
                    // 保存Time控件信息
                    yb_ctrl_info_time = (YBProgram.YBTimePanel)yb_program_node_obj;
                    if (yb_ctrl_info_time.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_time.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_time.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_time.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_time.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBCountDownPanel)
                {
                    // 保存CountDown控件信息
                    yb_ctrl_info_count_down = (YBProgram.YBCountDownPanel)yb_program_node_obj;
                    if (yb_ctrl_info_count_down.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_count_down.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_count_down.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_count_down.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_count_down.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBLuarPanel)
                {
                    // 保存Luar控件信息
                    yb_ctrl_info_luar = (YBProgram.YBLuarPanel)yb_program_node_obj;
                    if (yb_ctrl_info_luar.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_luar.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_luar.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_luar.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_luar.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBSensorPanel)
                {
                    // 保存Sensor控件信息
                    yb_ctrl_info_sensor = (YBProgram.YBSensorPanel)yb_program_node_obj;
                    if (yb_ctrl_info_sensor.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_sensor.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_sensor.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_sensor.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_sensor.h;
                    break;
                }
                else if (yb_program_node_obj is YBProgram.YBFontPanel)
                {
                    yb_ctrl_info_font = (YBProgram.YBFontPanel)yb_program_node_obj;
                    if (yb_ctrl_info_font.csGuid != yb_panel_csguid)
                        continue;

                    yb_ctrl_info = new Scene.YB_Design_Ctrl_Info();
                    yb_ctrl_info.YB_Left = yb_ctrl_info_font.x;
                    yb_ctrl_info.YB_Top = yb_ctrl_info_font.y;
                    yb_ctrl_info.YB_Width = yb_ctrl_info_font.w;
                    yb_ctrl_info.YB_Height = yb_ctrl_info_font.h;
                    break;
                }
                else
                {
                    // A child whose Tag is null or of an unlisted type is passed over, because
                    // "is" yields false for null; the search goes on to the next child.
                    continue;
                }
            }

            // Stays null unless one of the break branches above assigned it.
            return yb_ctrl_info;

        }
        #endregion

        #region 备份样本
        /// <summary>
        /// 等比例缩放显示节目中的内容
        /// </summary>
        /// <param name="yb_design_form"></param>
        /// <param name="yb_scene_csguid"></param>
        /// <param name="yb_zoom_times"></param>
        private void YB_FmMain_DesignForm_Zoom_2(YBDesignForm yb_design_form,string yb_scene_csguid,double yb_zoom_times)
        {
            // 局部变量
            int x1 = 0;         // 读样板信息
            // Rescales the canvas children from the snapshot stored under yb_scene_csguid rather
            // than from the program tree. YB_FmMain_Record_Orign_DesignForm_Size must have
            // recorded that scene while its controls were at unzoomed size; otherwise recorded
            // values that are already zoomed get multiplied again. If nothing was recorded, every
            // lookup returns null and only the centering happens.
            int x2 = 0;         // 写样板信息
            int y1 = 0;         // 读样板信息
            int y2 = 0;         // 写样板信息

            int w1 = 0;         // 读样板信息
            int w2 = 0;         // 写样板信息
            int h1 = 0;         // 读样板信息
            int h2 = 0;         // 写样板信息
            // One factor is used for both axes, so the aspect ratio of every control and of the
            // canvas is kept.
            double h_times = yb_zoom_times;


            // 缩放显示Design中的Control控件
            Scene.YB_Design_Ctrl_Info yb_ctrl_info;
            // Labels are skipped before the lookup. A control that has no record, shown by a null
            // from the lookup, is left as it is.
            foreach (Control var_Control in yb_design_form.Controls)
            {
                // 跳过Label,Label只用与Design窗口中提示信息
                if ((var_Control is Label))
                    continue;

                // 输口所存控件尺寸信息
                yb_ctrl_info = YB_FmMain_Get_CtrlInfo_From_SceneInfo(yb_scene_csguid, var_Control);

                // 显示起始尺寸
                if (yb_ctrl_info == null)
                    continue;
                // The record returned is the stored instance, but it is only read here. Only the
                // control changes, so the snapshot keeps its values and zooming back to 1 restores
                // the recorded bounds exactly.
                x1 = yb_ctrl_info.YB_Left;
                y1 = yb_ctrl_info.YB_Top;
                w1 = yb_ctrl_info.YB_Width;
                h1 = yb_ctrl_info.YB_Height;

                // With factor 2, a recorded 50, 20, 100, 40 becomes 100, 40, 200, 80. With factor
                // 0.5 and an odd value such as 75, ties round to even, giving 38.
                x2 = System.Convert.ToInt32(x1 * h_times);
                y2 = System.Convert.ToInt32(y1 * h_times);
                w2 = System.Convert.ToInt32(w1 * h_times);
                h2 = System.Convert.ToInt32(h1 * h_times);

                var_Control.Left = x2;
                var_Control.Top = y2;
                var_Control.Width = w2;
                var_Control.Height = h2;
            }

            // 缩放DesignForm窗口
            Scene.YB_Design_Form_Info yb_design_form_info = YB_FmMain_Get_FormInfo_From_SceneInfo(yb_scene_csguid);
            // The form record is fetched separately from the control records. If the scene was
            // never recorded, the canvas keeps its current size but is still centered below.
            if (yb_design_form_info != null)
            {
                // Only the scaled width and height are assigned to the form. The scaled left and
                // top are computed but not applied, since placement comes from centering.
                x1 = yb_design_form_info.YB_DesignForm_Left;
                y1 = yb_design_form_info.YB_DesignForm_Top;
                w1 = yb_design_form_info.YB_DesignForm_Width;
                h1 = yb_design_form_info.YB_DesignForm_Height;

                x2 = System.Convert.ToInt32(x1 * h_times);
                y2 = System.Convert.ToInt32(y1 * h_times);
                w2 = System.Convert.ToInt32(w1 * h_times);
                h2 = System.Convert.ToInt32(h1 * h_times);

                yb_design_form.Width = w2;
                yb_design_form.Height = h2;
            }
            // Centering runs whether or not a form record was found, so the canvas is repositioned
            // even when its size did not change.
            YB_FmMain_DesignForm_Set_Center(yb_design_form);

        }
        /// <summary>
        /// 等比例缩放显示插播节目中的内容
        /// </summary>
        /// <param name="yb_design_form"></param>
        /// <param name="yb_zoom_times"></param>
        private void YB_FmMain_DesignForm_Zoom_1(YBDesignForm yb_design_form, double yb_zoom_times)
        {
        }
        /// <summary>
        /// 记录节目所用DesignForm原始大小信息
        /// (缩放显示前记录原始的窗体控件位置信息)
        /// </summary>
        /// <param name="yb_design_form">DesignForm对象</param>
        /// <param name="yb_scene_csguid">选中场景的csGuid</param>
        /// <param name="yb_zoom_times">缩放系数</param>
        private void YB_FmMain_Record_Orign_DesignForm_Size(YBDesignForm yb_design_form,string yb_scene_csguid, double yb_zoom_times)
        {
            // 存储本次设计窗口的场景信息
            // 保存设计窗体的控件信息（Left,Top,Width,Height）
            int yb_dsg_form_total_count = YBLedFormPubMethod.YB_FmMain_DesignForm_Get_Z_Index(yb_design_form);

            // 保存场景的数据(将控制元素的大小和控件本身信息保存)
            Scene.YBDesignScene yb_dsg_scene_info = new Scene.YBDesignScene();
            // 在场景中保存DesignForm窗口的信息
            yb_dsg_scene_info.YB_Ctrl_Infos = new Scene.YB_Design_Ctrl_Info[yb_dsg_form_total_count];

            // Takes a snapshot of the canvas. It stores the control and the current Left, Top,
            // Width and Height of every non-Label child in a new YBDesignScene, together with the
            // canvas size and the given factor. The scene is stored under yb_scene_csguid,
            // replacing any earlier snapshot for that key. Each non-Label child uses one array
            // slot, so their number must not exceed the length returned by
            // YB_FmMain_DesignForm_Get_Z_Index.
            int yb_ctrl_info_index = -1;
            // 遍历所有的控件
            foreach (Control var_Control in yb_design_form.Controls)
            {
                // 跳过Label,Label只用与Design窗口中提示信息
                if ((var_Control is Label))
                    continue;

                // 初始化控件信息
                yb_ctrl_info_index++;
                // The slot is filled before the type is checked. A non-Label child of an unlisted
                // type still occupies a slot with its control and bounds, but gets no csGuid or
                // Seq_Index; the final else continue skips only the type-specific part.
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index] = new Scene.YB_Design_Ctrl_Info();
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Control = var_Control;

                // These are the control's bounds at the moment of the call. If the canvas is
                // zoomed when this runs, the stored values are zoomed ones and later rescaling
                // multiplies them again.
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Left = var_Control.Left;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Top = var_Control.Top;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Width = var_Control.Width;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Height = var_Control.Height;

                // 截取控件信息
                if (var_Control is YBDesignCtrlPicture)
                {
                    YBDesignCtrlPicture var_Control_Sp = (YBDesignCtrlPicture)var_Control;

                    // YB_Seq_Index receives the control's YB_Z_Index. The Luar and Sensor branches
                    // below record only the csGuid and leave YB_Seq_Index unset.
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlVideo)
                {
                    YBDesignCtrlVideo var_Control_Sp = (YBDesignCtrlVideo)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlClockPanel)
                {
                    YBDesignCtrlClockPanel var_Control_Sp = (YBDesignCtrlClockPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlTimePanel)
                {
                    YBDesignCtrlTimePanel var_Control_Sp = (YBDesignCtrlTimePanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCountDownPanel)
                {
                    YBDesignCountDownPanel var_Control_Sp = (YBDesignCountDownPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlFontPanel)
                {
                    YBDesignCtrlFontPanel var_Control_Sp = (YBDesignCtrlFontPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlLuarPanel)
                {
                    YBDesignCtrlLuarPanel var_Control_Sp = (YBDesignCtrlLuarPanel)var_Control;
                    // Only the csGuid is copied for Luar panels, which is enough for the
                    // csGuid-based lookups and updates in this class.
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlSensorPanel)
                {
                    YBDesignCtrlSensorPanel var_Control_Sp = (YBDesignCtrlSensorPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else
                {
                    continue;
                }

            }

            // 保存DesignForm视图
            if (yb_dsg_scene_info.YB_Form_Info == null)
            {
                yb_dsg_scene_info.YB_Form_Info = new Scene.YB_Design_Form_Info();
            }
            // The canvas is stored with its size. Its position comes from the g_yb_designform_left
            // and g_yb_designform_top fields rather than from the form's own Left and Top, while
            // width and height come from the form.
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Info = yb_design_form;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Left = g_yb_designform_left;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Top = g_yb_designform_top;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Width = yb_design_form.Width;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Height = yb_design_form.Height;
            // The factor recorded here is what YB_FmMain_Get_Scene_Zoom_Times later returns for
            // this key. YB_FmMain_Set_Scene_Zoom_Times can overwrite it without touching the
            // recorded bounds.
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Zoom_Times = yb_zoom_times;
            
            // 编辑新的场景数据，然后添加到尾部
            YB_FmMain_Set_Hashtable_SceneInfo(yb_scene_csguid, yb_dsg_scene_info);
        }

        /// <summary>
        /// 记录节目所用DesignForm原始大小信息
        /// (缩放显示前记录原始的窗体控件位置信息)
        /// </summary>
        /// <param name="yb_design_form">DesignForm对象</param>
        /// <param name="yb_zoom_times">缩放系数</param>
        private void YB_FmMain_Record_Orign_DesignForm_Size_2(YBDesignForm yb_design_form,double yb_zoom_times)
        {

            // 存储本次设计窗口的场景信息
            // 保存设计窗体的控件信息（Left,Top,Width,Height）
            int yb_dsg_form_total_count = YBLedFormPubMethod.YB_FmMain_DesignForm_Get_Z_Index(yb_design_form);

            // 保存场景的数据(将控制元素的大小和控件本身信息保存)
            Scene.YBDesignScene yb_dsg_scene_info = new Scene.YBDesignScene();
            // 在场景中保存DesignForm窗口的信息
            yb_dsg_scene_info.YB_Ctrl_Infos = new Scene.YB_Design_Ctrl_Info[yb_dsg_form_total_count];

            // Takes the same snapshot as the method above but stores it under the integer key 1
            // instead of a scene csGuid. Hashtable keys compare by Equals, so 1 never collides
            // with a string csGuid, and each call replaces the previous snapshot under 1. This
            // type chain has no branch for Luar or Sensor panels.
            int yb_ctrl_info_index = -1;
            // 遍历所有的控件
            foreach (Control var_Control in yb_design_form.Controls)
            {
                // 跳过Label,Label只用与Design窗口中提示信息
                if ((var_Control is Label))
                    continue;

                // 初始化控件信息
                yb_ctrl_info_index++;
                // Slot filling and the skip rules are the same as in the method above, including
                // the index that starts at -1 so the first kept child lands in slot 0.
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index] = new Scene.YB_Design_Ctrl_Info();
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Control = var_Control;

                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Left = var_Control.Left;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Top = var_Control.Top;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Width = var_Control.Width;
                yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Height = var_Control.Height;

                // 截取控件信息
                if (var_Control is YBDesignCtrlPicture)
                {
                    YBDesignCtrlPicture var_Control_Sp = (YBDesignCtrlPicture)var_Control;

                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlVideo)
                {
                    YBDesignCtrlVideo var_Control_Sp = (YBDesignCtrlVideo)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlClockPanel)
                {
                    YBDesignCtrlClockPanel var_Control_Sp = (YBDesignCtrlClockPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlTimePanel)
                {
                    YBDesignCtrlTimePanel var_Control_Sp = (YBDesignCtrlTimePanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCountDownPanel)
                {
                    YBDesignCountDownPanel var_Control_Sp = (YBDesignCountDownPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else if (var_Control is YBDesignCtrlFontPanel)
                {
                    YBDesignCtrlFontPanel var_Control_Sp = (YBDesignCtrlFontPanel)var_Control;
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_Seq_Index = var_Control_Sp.YB_Z_Index;

                    //保存控件csGuid,方便判断(插播节目要用到)
                    yb_dsg_scene_info.YB_Ctrl_Infos[yb_ctrl_info_index].YB_CsGuid = var_Control_Sp.YB_CsGuid;
                }
                else
                {
                    continue;
                }

            }

            // 保存DesignForm视图
            if (yb_dsg_scene_info.YB_Form_Info == null)
            {
                yb_dsg_scene_info.YB_Form_Info = new Scene.YB_Design_Form_Info();
            }

            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Info = yb_design_form;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Left = g_yb_designform_left;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Top = g_yb_designform_top;
            // The canvas width and height are read at call time, so they are unzoomed only if the
            // canvas has not been scaled yet.
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Width = yb_design_form.Width;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Height = yb_design_form.Height;
            yb_dsg_scene_info.YB_Form_Info.YB_DesignForm_Zoom_Times = yb_zoom_times;

            // 编辑新的场景数据，然后添加到尾部
            YB_FmMain_Set_Hashtable_SceneInfo(1, yb_dsg_scene_info);
        }

        /// <summary>
        /// 记录插播节目所用DesignForm原始大小信息
        /// (缩放显示前记录原始的窗体控件位置信息)
        /// </summary>
        /// <param name="yb_design_form">DesignForm对象</param>
        /// <param name="yb_zoom_times">缩放系数</param>
        private void YB_FmMain_Record_Orign_DesignForm_Size_1(YBDesignForm yb_design_form, double yb_zoom_times)
        {

        }

        /// <summary>
        /// 根据场景的HashKey获取场景中DesignForm信息
        /// </summary>
        /// <param name="yb_hash_key"></param>
        private Scene.YB_Design_Form_Info YB_FmMain_Get_FormInfo_From_SceneInfo(object yb_hash_key)
        {
            // Returns the stored form record for the key, or null when the key was never stored.
            // The object returned is the one held in the snapshot, so changing its fields changes
            // the snapshot.
            Scene.YB_Design_Form_Info yb_design_form_info = null;
            // The key check keeps a missing key from reaching the member access on the looked-up
            // scene below.
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                // The cast requires the stored value to be a YBDesignScene, and the recording
                // methods here store only that type. A value of any other type under this key
                // would throw InvalidCastException.
                Scene.YBDesignScene yb_scene_info = (Scene.YBDesignScene)g_YB_Hashtable_SceneInfo[yb_hash_key];

                yb_design_form_info = yb_scene_info.YB_Form_Info;
            }

            return yb_design_form_info;
        }

        /// <summary>
        /// 获取场景中控件的信息
        /// </summary>
        /// <param name="yb_hash_key"></param>
        /// <param name="yb_design_control"></param>
        /// <returns></returns>
        private Scene.YB_Design_Ctrl_Info YB_FmMain_Get_CtrlInfo_From_SceneInfo(object yb_hash_key, Control yb_design_control)
        {
            // Finds the record in the stored scene whose csGuid equals the control's YB_CsGuid. It
            // returns the stored instance itself, so a caller that changes its fields changes the
            // snapshot directly. It returns null when the key is missing, when no record matches,
            // or when the control is of none of the listed types, such as a Label.
            Scene.YB_Design_Ctrl_Info yb_design_ctrl_info = null;
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                Scene.YBDesignScene yb_scene_info = (Scene.YBDesignScene)g_YB_Hashtable_SceneInfo[yb_hash_key];
                // 遍历控件
                Scene.YB_Design_Ctrl_Info[] yb_ctrl_infos = yb_scene_info.YB_Ctrl_Infos;
                // Records are checked in the order they were captured, so if two share a csGuid
                // the earlier one is returned.
                for (int i = 0; i < yb_ctrl_infos.Length; i++)
                {
                    if (yb_design_control is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture yb_ctrl_sp = (YBDesignCtrlPicture)yb_design_control;
                        // String != compares content ordinally, so the record's csGuid and the
                        // control's must match exactly.
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo yb_ctrl_sp = (YBDesignCtrlVideo)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel yb_ctrl_sp = (YBDesignCtrlClockPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel yb_ctrl_sp = (YBDesignCtrlTimePanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel yb_ctrl_sp = (YBDesignCountDownPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlLuarPanel)
                    {
                        YBDesignCtrlLuarPanel yb_ctrl_sp = (YBDesignCtrlLuarPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel yb_ctrl_sp = (YBDesignCtrlFontPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                    else if (yb_design_control is YBDesignCtrlSensorPanel)
                    {
                        YBDesignCtrlSensorPanel yb_ctrl_sp = (YBDesignCtrlSensorPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid != yb_ctrl_sp.YB_CsGuid)
                        {
                            continue;
                        }
                        yb_design_ctrl_info = yb_ctrl_infos[i];
                        break;
                    }
                }



            }

            return yb_design_ctrl_info;
        }

        /// <summary>
        /// 修改场景中控件的大小与位置
        /// </summary>
        /// <param name="yb_hash_key"></param>
        /// <param name="yb_design_control"></param>
        /// <param name="yb_design_ctrl_info"></param>
        private void YB_FmMain_Update_CtrlInfo_In_SceneInfo(object yb_hash_key,
Control yb_design_control, Scene.YB_Design_Ctrl_Info yb_design_ctrl_info)
        {
            // Replaces the array slot whose csGuid matches the control with the given record and
            // returns at once. If the key is missing or nothing matches, it does nothing and
            // reports nothing. The array belongs to the stored scene, so the change is seen by
            // every later lookup.
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                Scene.YBDesignScene yb_scene_info = (Scene.YBDesignScene)g_YB_Hashtable_SceneInfo[yb_hash_key];
                // 遍历控件
                Scene.YB_Design_Ctrl_Info[] yb_ctrl_infos = yb_scene_info.YB_Ctrl_Infos;
                for (int i = 0; i < yb_ctrl_infos.Length; i++)
                {
                    if (yb_design_control is YBDesignCtrlPicture)
                    {
                        YBDesignCtrlPicture yb_ctrl_sp = (YBDesignCtrlPicture)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            // The whole slot is swapped for the passed object, not merged field by
                            // field. The passed record should therefore carry every field the
                            // snapshot needs, which a record obtained from
                            // YB_FmMain_Get_CtrlInfo_From_SceneInfo and then edited does.
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlVideo)
                    {
                        YBDesignCtrlVideo yb_ctrl_sp = (YBDesignCtrlVideo)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlClockPanel)
                    {
                        YBDesignCtrlClockPanel yb_ctrl_sp = (YBDesignCtrlClockPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlTimePanel)
                    {
                        YBDesignCtrlTimePanel yb_ctrl_sp = (YBDesignCtrlTimePanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCountDownPanel)
                    {
                        YBDesignCountDownPanel yb_ctrl_sp = (YBDesignCountDownPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlLuarPanel)
                    {
                        YBDesignCtrlLuarPanel yb_ctrl_sp = (YBDesignCtrlLuarPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlSensorPanel)
                    {
                        YBDesignCtrlSensorPanel yb_ctrl_sp = (YBDesignCtrlSensorPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                    else if (yb_design_control is YBDesignCtrlFontPanel)
                    {
                        YBDesignCtrlFontPanel yb_ctrl_sp = (YBDesignCtrlFontPanel)yb_design_control;
                        if (yb_ctrl_infos[i].YB_CsGuid == yb_ctrl_sp.YB_CsGuid)
                        {
                            yb_ctrl_infos[i] = yb_design_ctrl_info;
                            return;
                        }
                    }
                }



            }

        }

    
        /// <summary>
        /// 设置Hashtable--场景信息
        /// </summary>
        /// <param name="yb_hash_key"></param>
        /// <param name="yb_hash_value"></param>
        private void YB_FmMain_Set_Hashtable_SceneInfo(object yb_hash_key, object yb_hash_value)
        {
            // Inserts or replaces: an existing key has its value overwritten and a new key is
            // added. Key equality follows the key object's Equals, so a string csGuid and the
            // integer 1 are separate entries.
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                g_YB_Hashtable_SceneInfo[yb_hash_key] = yb_hash_value;
            }
            else
            {
                g_YB_Hashtable_SceneInfo.Add(yb_hash_key, yb_hash_value);
            }
        }

        /// <summary>
        /// 获取场景中场景设计窗口的视图缩放系数
        /// </summary>
        /// <param name="yb_hash_key"></param>
        /// <returns></returns>
        private double YB_FmMain_Get_Scene_Zoom_Times(object yb_hash_key)
        {
            // Defaults to 1, so a key that was never recorded is treated as unzoomed.
            double yb_scene_zoom_times = 1;
            Scene.YBDesignScene yb_scene_info;
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                yb_scene_info = (Scene.YBDesignScene)g_YB_Hashtable_SceneInfo[yb_hash_key];
                // Relies on the stored scene having a form record; both recording methods here set
                // one before storing.
                yb_scene_zoom_times = yb_scene_info.YB_Form_Info.YB_DesignForm_Zoom_Times;
            }
            return yb_scene_zoom_times;
        }
        /// <summary>
        /// 设置场景设计窗口的视图缩放系数
        /// </summary>
        /// <param name="yb_hash_key"></param>
        /// <param name="yb_zoom_times"></param>
        private void YB_FmMain_Set_Scene_Zoom_Times(object yb_hash_key, object yb_zoom_times)
        {


            // Changes only the stored factor; the recorded bounds stay as they are. The factor
            // arrives as object and is unboxed with (double), so it must be a boxed double; a
            // boxed int such as 2 throws InvalidCastException. For an unknown key nothing happens.
            Scene.YBDesignScene yb_scene_info;
            if (g_YB_Hashtable_SceneInfo.ContainsKey(yb_hash_key))
            {
                yb_scene_info = (Scene.YBDesignScene)g_YB_Hashtable_SceneInfo[yb_hash_key];
                yb_scene_info.YB_Form_Info.YB_DesignForm_Zoom_Times = (double)yb_zoom_times;
            }
        }

        /// <summary>
        /// 记录节目的缩放视图起始数据
        /// 
        /// 判断是否处在缩放状态
        /// 单控件缩放是，控件要按着比例移动，如果按原样移动需要在节目中记录控件的原收位置
        /// </summary>
        /// <param name="yb_selected_node"></param>
        /// <param name="yb_control"></param>
        /// <param name="yb_x"></param>
        /// <param name="yb_y"></param>
        private void YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location(TreeNode yb_selected_node,Control yb_control, int yb_x,int yb_y)
        {
            // Receives a control's new on-canvas position. When the selected node is a level-2
            // program node shown at a factor other than 1, the position is divided by that factor
            // and stored in the record under the program's csGuid. The snapshot then holds
            // unzoomed coordinates, and the next rescale puts the control where it was dropped.
            // The program must already have been recorded with this control in it.
            if(yb_selected_node.Level!=2)
                return;
            // The Tag of a level-2 node is cast straight to YBProgram, and the level check above
            // is what guards this cast.
            YBProgram.YBProgram yb_program = (YBProgram.YBProgram)yb_selected_node.Tag;
            // At exactly 1 the on-canvas position already equals the unzoomed one, so nothing
            // needs converting.
            if(yb_program.zoom_times == 1)
                return;
            Scene.YB_Design_Ctrl_Info yb_ctrl_info_from_scene;
            // The record returned is the stored instance, so the field writes below already change
            // the snapshot. The update call then puts the same object back into its slot.
            yb_ctrl_info_from_scene = YB_FmMain_Get_CtrlInfo_From_SceneInfo(yb_program.csGuid,yb_control);
            // At factor 2, a drop at x 101 gives 50.5, which the int cast truncates toward zero to
            // 50, so a later rescale shows 100. At factor 0.5, x 37 gives 74. Width and height
            // keep their recorded values.
            double yue_x = yb_x/yb_program.zoom_times;
            double yue_y = yb_y/yb_program.zoom_times;
            yb_ctrl_info_from_scene.YB_Left = (int)yue_x;
            yb_ctrl_info_from_scene.YB_Top = (int)yue_y;
            YB_FmMain_Update_CtrlInfo_In_SceneInfo(yb_program.csGuid, yb_control,yb_ctrl_info_from_scene);
        }
        /// <summary>
        /// 记录场景的缩放视图起始数据
        /// 
        /// 判断是否处在缩放状态
        /// 单控件缩放是，控件要按着比例移动，如果按原样移动需要在节目中记录控件的原收位置
        /// </summary>
        /// <param name="yb_selected_node"></param>
        /// <param name="yb_control"></param>
        /// <param name="yb_x"></param>
        /// <param name="yb_y"></param>
        private void YB_FmMain_Zoom_Update_Orgin_Design_Ctrl_Info_Location_1(TreeNode yb_selected_node, Control yb_control, int yb_x, int yb_y)
        {
            // Follows the same steps as the program variant above, but for a level-3 scene node
            // whose Tag is a YBScene, with the record kept under the scene's csGuid.
            if(yb_selected_node.Level!=3)
                return;
            // The level check guards this direct cast to YBScene, in the same way as in the
            // program variant.
            YBProgram.YBScene yb_program = (YBProgram.YBScene)yb_selected_node.Tag;
            if (yb_program.zoom_times == 1)
                return;
            Scene.YB_Design_Ctrl_Info yb_ctrl_info_from_scene;
            yb_ctrl_info_from_scene = YB_FmMain_Get_CtrlInfo_From_SceneInfo(yb_program.csGuid,yb_control);
            // Same truncation as in the program variant: at factor 1.5, x 100 gives 66.67, which
            // is stored as 66 and later shown at 99.
            double yue_x = yb_x / yb_program.zoom_times;
            double yue_y = yb_y/yb_program.zoom_times;
            yb_ctrl_info_from_scene.YB_Left = (int)yue_x;
            yb_ctrl_info_from_scene.YB_Top = (int)yue_y;
            // Writes the edited stored record back into its slot; nothing happens if the scene key
            // is absent.
            YB_FmMain_Update_CtrlInfo_In_SceneInfo(yb_program.csGuid, yb_control, yb_ctrl_info_from_scene);
        }
        #endregion
    }
}
