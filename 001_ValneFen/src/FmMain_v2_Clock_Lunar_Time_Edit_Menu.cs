/*
 * Menu handlers on the main form rename, copy, paste and delete three kinds of panels (clock, luar
 * and time) that sit in the program tree under a program node, or under a scene node in the
 * handlers ending in _1. Every handler starts from the selected node of g_YB_Program_TreeView and
 * reads the panel from that node's Tag. After that, each edit clears g_yb_program_saved and calls
 * YB_Update_Program_Changed. Copy serializes the whole panel with BinaryFormatter onto the
 * clipboard, and paste reads it back, gives it a new csGuid and name, adds it to the tree, the
 * owning node's Tag data and the design area, then focuses the new design control. Every handler
 * wraps its work in try/catch and writes only the exception message to g_YB_ErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Permissions;
using ValneFen;
using ValneFen.YBProgram;
using YBUIDesignControl_v2;
using System.Xml.Serialization;
using YBLedShowCommCSharp;
using YBLog;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        #region 计时面板操作
        /// <summary>
        /// 菜单-改变计时面板名称
        /// </summary>
        private void FmMain_Rename_ClockPanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                // The selected node must carry a YBClockPanel in its Tag. A null selection or any
                // other Tag throws here, and the catch below only logs it, so nothing is renamed.
                YBClockPanel tr_ClockPanel = (YBClockPanel)tn.Tag;
                FmRename fm = new FmRename(tr_ClockPanel.soft_name);
                fm.Owner = this;
                // The name is applied only on OK. The panel's soft_name and the node text are set
                // together so the tree shows the stored name, and the edit is then reported on
                // this node.
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    tr_ClockPanel.soft_name = fm.YB_Name;
                    tn.Text = tr_ClockPanel.soft_name;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(tn);
                }
            }
            catch (System.Exception er)
            {
                // The user sees no message when a rename fails; only the exception text reaches
                // the log.
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_ClockPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 菜单-复制计时面板
        /// </summary>
        private void FmMain_Copy_ClockPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBClockPanel tr_ClockPanel = (YBClockPanel)tn.Tag;
                // Storing the current tree node in the panel before serializing makes that node
                // part of the copied data. The paste handlers then take the deserialized node as
                // the new tree entry instead of building a fresh one.
                tr_ClockPanel.soft_clockpanel_node = tn;
                this.YB_FmMain_Copy_YBClockPanel_To_Clipboard(tr_ClockPanel);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_ClockPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 菜单-粘贴计时面板
        /// </summary>
        private void FmMain_Paster_ClockPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBScreen tr_screen = null;
                String tr_name = "";
                // This is null when the clipboard holds nothing from this form or holds another
                // panel type, for example a time panel copied earlier. The first member access on
                // it then throws, and the catch logs it, so nothing is pasted.
                YBClockPanel tr_Clock_Panel = YB_FmMain_Get_YBClockPanel_From_Clipboard();
                // The selection may be the program itself, so the new node becomes its child, or a
                // clock panel inside a program, so the new node becomes its sibling. The screen is
                // the program's parent in the tree, which is one level higher when a panel is
                // selected.
                if (tn.Tag is YBProgram.YBProgram)
                {
                    tr_screen = (YBScreen)tn.Parent.Tag;
                    // The screen's device type decides, through YB_Check_Program_Add_ClockPanel,
                    // whether this program may take another clock panel. A refusal shows a
                    // localized message and returns before the tree, the data or the design area
                    // is touched.
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_ClockPanel((YBProgram.YBProgram)tn.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add ClockPanel"));
                        return;
                    }
                    // z_order and the name are recomputed for the target program instead of being
                    // kept from the source. YB_FmMain_Get_Copy_Panel_Name gets the owning node
                    // together with the copied name.
                    tr_Clock_Panel.z_order = YB_FmMain_Get_Panel_Count(tn);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(tn, tr_Clock_Panel.soft_name);
                    tr_Clock_Panel.soft_name = tr_name;
                }
                else if (tn.Tag is YBClockPanel)
                {
                    tr_screen = (YBScreen)tn.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_ClockPanel((YBProgram.YBProgram)tn.Parent.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add ClockPanel"));
                        return;
                    }
                    // For a selected panel, the count and the name come from its parent, the
                    // program, so the result matches pasting onto the program node itself.
                    tr_Clock_Panel.z_order = YB_FmMain_Get_Panel_Count(tn.Parent);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(tn.Parent, tr_Clock_Panel.soft_name);
                    tr_Clock_Panel.soft_name = tr_name;
                }
                // A fresh csGuid keeps the pasted panel apart from its source. The design control
                // is later looked up by this value, so a shared guid could return the source
                // panel's control.
                tr_Clock_Panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // The node that travelled inside the copied data becomes the new tree entry. Its
                // text, Tag and icons are rewritten for the pasted panel before it joins the tree.
                TreeNode tn2 = tr_Clock_Panel.soft_clockpanel_node;
                tn2.Text = tr_Clock_Panel.soft_name;
                tn2.Tag = tr_Clock_Panel;
                tn2.ImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;
                tn2.SelectedImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;

                YBLedPreivewMethod tr_preview = new YBLedPreivewMethod();
                YBClockPanel_Unit[] cpu;
                // The preview is rendered with the panel passed by ref and a second argument of 0.
                // It fills the clock unit array, which is stored on the panel, and the bitmap is
                // held until the design control exists.
                Bitmap bitmap = tr_preview.YB_Preview_ClockPanel(ref tr_Clock_Panel, 0,out cpu);
                tr_Clock_Panel.clock_units = cpu;
               
                // The node must be added here, before tn2.Parent is read further down. Until it is
                // added, Parent is null, and the tag update and resequencing would have no program
                // node to work on.
                if (tn.Tag is YBProgram.YBProgram)
                {
                    tn.Nodes.Add(tn2); 
                }
                else if (tn.Tag is YBClockPanel)
                {
                    tn.Parent.Nodes.Add(tn2);//本节点的兄弟节点                    
                }
                tr_Clock_Panel.soft_clockpanel_node = tn2;
                // 设计区添加区域  
                this.YB_FmMain_Add_ClockPanel(ref tr_Clock_Panel, 0, tr_screen.soft_zoom_times);
                // 数据加到Tag
                this.YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tn2.Parent, tr_Clock_Panel);
                // Selection moves to the new node. The design control created by
                // YB_FmMain_Add_ClockPanel is then found by the new csGuid, so this lookup has to
                // follow that add call.
                g_YB_Program_TreeView.SelectedNode = tn2;
                YBDesignCtrlClockPanel clockpanel = YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(tr_Clock_Panel.csGuid);
                clockpanel.Focus();
                // After focusing, the current design form is re-sequenced through
                // YB_FmMain_DesignCtrl_Seq_Top_2 and the move helper takes the new control as its
                // focus. YB_FmMain_Set_Customer_Panel_Seq then re-orders the panels of the owning
                // program node.
                this.YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(clockpanel);
                YB_FmMain_Set_Customer_Panel_Seq(tn2.Parent);

                // A null preview leaves the control's background unchanged; the panel is still
                // added.
                if (bitmap != null)
                {
                    clockpanel.BackgroundImage = bitmap;
                }
                // The unsaved flag and the change notice come last, once the tree, the Tag data
                // and the design area all hold the pasted panel.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn2);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_ClockPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 菜单-粘贴计时面板
        /// </summary>
        private void FmMain_Paster_ClockPanel_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBScreen tr_screen = null;
                String tr_name = "";
                // This is the scene variant of the clock paste, and the tree is one level deeper.
                // The screen is the grandparent of a selected scene and the great-grandparent of a
                // selected clock panel, and capacity is checked per scene with
                // YB_Check_Scene_Add_ClockPanel.
                YBClockPanel tr_Clock_Panel = YB_FmMain_Get_YBClockPanel_From_Clipboard();
                if (tn.Tag is YBScene)
                {
                    tr_screen = (YBScreen)tn.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Scene_Add_ClockPanel((YBScene)tn.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add ClockPanel"));
                        return;
                    }
                    tr_Clock_Panel.z_order = YB_FmMain_Get_Panel_Count(tn);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(tn, tr_Clock_Panel.soft_name);
                    tr_Clock_Panel.soft_name = tr_name;
                }
                else if (tn.Tag is YBClockPanel)
                {
                    // A selected clock panel sits under a scene, which sits under a program. Three
                    // Parent steps therefore reach the screen that supplies the device type and
                    // zoom.
                    tr_screen = (YBScreen)tn.Parent.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Scene_Add_ClockPanel((YBScene)tn.Parent.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add ClockPanel"));
                        return;
                    }
                    tr_Clock_Panel.z_order = YB_FmMain_Get_Panel_Count(tn.Parent);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(tn.Parent, tr_Clock_Panel.soft_name);
                    tr_Clock_Panel.soft_name = tr_name;
                }
                // The new csGuid is needed for the same reason as in the program-level paste: the
                // design control lookup further down uses it.
                tr_Clock_Panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                TreeNode tn2 = tr_Clock_Panel.soft_clockpanel_node;
                tn2.Text = tr_Clock_Panel.soft_name;
                tn2.Tag = tr_Clock_Panel;
                tn2.ImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;
                tn2.SelectedImageIndex = (int)YBTreeViewImageIndex.IconClockPanel;

                YBLedPreivewMethod tr_preview = new YBLedPreivewMethod();
                YBClockPanel_Unit[] cpu;
                Bitmap bitmap = tr_preview.YB_Preview_ClockPanel(ref tr_Clock_Panel, 0,out cpu);

                // Adding tn2 here makes the scene its Parent and the program its grandparent. The
                // Tag data update passes both, and the scene refresh at the end reads the scene
                // from tn2.Parent.
                if (tn.Tag is YBScene)
                {
                    tn.Nodes.Add(tn2);
                }
                else if (tn.Tag is YBClockPanel)
                {
                    tn.Parent.Nodes.Add(tn2);//本节点的兄弟节点                    
                }
                tr_Clock_Panel.soft_clockpanel_node = tn2;
                // 设计区添加区域
                YB_FmMain_Add_ClockPanel(ref tr_Clock_Panel, 0,tr_screen.soft_zoom_times);
                // 数据加到Tag
                this.YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tn2.Parent.Parent,(YBScene)tn2.Parent.Tag, tr_Clock_Panel);

                // The lookup by csGuid depends on YB_FmMain_Add_ClockPanel having created the
                // control for this panel just above.
                g_YB_Program_TreeView.SelectedNode = tn2;
                YBDesignCtrlClockPanel clockpanel = this.YB_FmMain_Get_YBDesignCtrlClockPanel_By_CsGuid(tr_Clock_Panel.csGuid);
                clockpanel.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(clockpanel);
                YB_FmMain_Set_Customer_Panel_Seq(tn2.Parent);

                if (bitmap != null)
                {
                    clockpanel.BackgroundImage = bitmap;
                }
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn2);

                // Once the edit is recorded, the scene picture is refreshed by the scene's csGuid,
                // which is read back from the new node's parent.
                YBScene scene = (YBScene)tn2.Parent.Tag;
                this.FmMain_Thread_Refresh_ScenePic(scene.csGuid);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_ClockPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 从剪切板获取计时面板信息
        /// </summary>
        /// <returns></returns>
        private YBClockPanel YB_FmMain_Get_YBClockPanel_From_Clipboard()
        {
            // The audio slot of the clipboard is read because the copy helpers put the same
            // serialized stream there. Anything that is not a MemoryStream, or that
            // YB_FmMain_Is_Own_Clipboard_Data rejects, yields null without deserializing.
            YBClockPanel ybclockpanel = null;
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The as cast yields null when the stored object is another panel type, so a paste
                // of the wrong kind also returns null.
                ybclockpanel = deserializer.Deserialize(ms) as YBClockPanel;
            }
            return ybclockpanel;
        }
        /// <summary>
        /// 把计时面板信息放到剪切板中去
        /// </summary>
        /// <param name="yb_clockpanel"></param>
        private void YB_FmMain_Copy_YBClockPanel_To_Clipboard(YBClockPanel yb_clockpanel)
        {
            // The whole panel object graph is serialized into one memory stream, including the
            // tree node that the copy handler placed in it.
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, yb_clockpanel);
            // The raw bytes are also kept in the form field g_yb_clipboard_bytes, separate from
            // what the clipboard holds.
            g_yb_clipboard_bytes = stream.ToArray();
            // Clearing first drops any earlier clipboard formats. The same stream is then offered
            // both as Serializable data and as audio, and the get helpers read only the audio
            // slot. The stream is handed over with its position at the end after Serialize, which
            // is why readers rewind it.
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, stream);
            Clipboard.SetAudio(stream);
        }
        #endregion

        #region 字库面板操作
        /// <summary>
        /// 菜单-删除字库面板
        /// </summary>
        private void FmMain_Delete_LuarPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected node is the panel, and its parent, held in screen_tn, is the
                // program node. The cast of the parent's Tag throws before anything is removed if
                // that Tag is not a program, and the catch logs it.
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                TreeNode screen_tn = program_tn.Parent;
                YBProgram.YBProgram tr_program = (YBProgram.YBProgram)screen_tn.Tag;
                YBLuarPanel tr_LuarPanel = (YBLuarPanel)program_tn.Tag;
                // Deletion has to reach three places: the design control by csGuid, the tree node,
                // and below, the panel entry in the program's Tag data.
                YB_FmMain_Delete_CustomerCtrl_Panel(tr_LuarPanel.csGuid);
                program_tn.Remove();
                // SelectedNode is read again after the removal. If the new selection is a sibling
                // panel, its parent program is resequenced. If it is the program node itself, its
                // parent is the screen, so the step is skipped.
                program_tn = g_YB_Program_TreeView.SelectedNode;
                if (program_tn != null && program_tn.Parent.Tag is YBProgram.YBProgram)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(program_tn.Parent);
                }
                this.YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(screen_tn, tr_LuarPanel);
                this.g_yb_program_saved = false;
                // The change is reported on the program node, because the panel's own node has
                // left the tree.
                this.YB_Update_Program_Changed(screen_tn);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Delete_LuarPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// Renames the selected luar panel in the same way as the clock rename, but reads and
        /// writes its name field. The cast fails and is logged when the selection holds something
        /// other than a YBLuarPanel.
        /// </summary>
        private void FmMain_Rename_LuarPanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBLuarPanel tr_LuarPanel = (YBLuarPanel)tn.Tag;
                FmRename fm = new FmRename(tr_LuarPanel.name);
                fm.Owner = this;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    tr_LuarPanel.name = fm.YB_Name;
                    tn.Text = tr_LuarPanel.name;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(tn);
                }
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Rename_LuarPanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-复制字库面板
        /// </summary>
        private void FmMain_Copy_LuarPanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBLuarPanel tr_LuarPanel = (YBLuarPanel)tn.Tag;
                // As with clock panels, the current node is stored inside the panel so that it is
                // serialized with it and reused as the tree entry on paste.
                tr_LuarPanel.soft_luarpanel_node = tn;
                this.YB_FmMain_Copy_YBLuarPanel_To_Clipboard(tr_LuarPanel);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Copy_LuarPanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-粘贴字库面板
        /// </summary>
        private void FmMain_Paster_LuarPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // The placement rules match the program-level clock paste. A selected program
                // receives the panel as a child, a selected luar panel gets it as a sibling, and
                // YB_Check_Program_Add_LuarPanel may refuse by device type.
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                YBScreen tr_screen = null;
                String tr_name = "";
                YBLuarPanel tr_LuarPanel = this.YB_FmMain_Get_YBLuarPanel_From_Clipboard();
                if (program_tn.Tag is YBProgram.YBProgram)
                {
                    tr_screen = (YBScreen)program_tn.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_LuarPanel((YBProgram.YBProgram)program_tn.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add LuarPanel"));
                        return;
                    }
                    tr_LuarPanel.z_order = YB_FmMain_Get_Panel_Count(program_tn);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn, tr_LuarPanel.name);
                    tr_LuarPanel.name = tr_name;
                }
                else if (program_tn.Tag is YBLuarPanel)
                {
                    // With a luar panel selected, the program is its parent and the screen its
                    // grandparent.
                    tr_screen = (YBScreen)program_tn.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_LuarPanel((YBProgram.YBProgram)program_tn.Parent.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add LuarPanel"));
                        return;
                    }
                    tr_LuarPanel.z_order = YB_FmMain_Get_Panel_Count(program_tn.Parent);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn.Parent, tr_LuarPanel.name);
                    tr_LuarPanel.name = tr_name;
                }
                // A new csGuid gives the later design control lookup a value that only this pasted
                // panel carries.
                tr_LuarPanel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                TreeNode tn2 = tr_LuarPanel.soft_luarpanel_node;
                tn2.Text = tr_LuarPanel.name;
                tn2.Tag = tr_LuarPanel;
                tn2.ImageIndex = (int)YBTreeViewImageIndex.IconLuarPanel;
                tn2.SelectedImageIndex = (int)YBTreeViewImageIndex.IconLuarPanel;

                YBLedPreivewMethod tr_previewer = new YBLedPreivewMethod();
                // YB_Preview_LuarPanel returns only a bitmap; no unit array is produced for this
                // panel type.
                Bitmap bitmap = tr_previewer.YB_Preview_LuarPanel(ref tr_LuarPanel,0);

                // The node joins the tree here so that tn2.Parent is the program for the Tag
                // update and resequencing that follow.
                if (program_tn.Tag is YBProgram.YBProgram)
                {
                    program_tn.Nodes.Add(tn2);
                }
                else if (program_tn.Tag is YBLuarPanel)
                {
                    program_tn.Parent.Nodes.Add(tn2);//本节点的兄弟节点
                }
                tr_LuarPanel.soft_luarpanel_node = tn2;
                // 设计区添加区域
                this.YB_FmMain_Add_LuarPanel(ref tr_LuarPanel, 0, tr_screen.soft_zoom_times);
                // 数据加到Tag
                this.YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tn2.Parent, tr_LuarPanel);
                // The lookup by the new csGuid needs the control that YB_FmMain_Add_LuarPanel
                // created just above.
                g_YB_Program_TreeView.SelectedNode = tn2;
                YBDesignCtrlLuarPanel luarpanel = YB_FmMain_Get_YBDesignCtrlLuarPanel_By_CsGuid(tr_LuarPanel.csGuid);
                luarpanel.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(luarpanel);
                YB_FmMain_Set_Customer_Panel_Seq(tn2.Parent);
                if (bitmap != null)
                {
                    luarpanel.BackgroundImage = bitmap;
                }
                // As in the other pastes, the unsaved flag and the change notice follow the design
                // area update.
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn2);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_LuarPanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 从剪切板获取字库面板信息
        /// </summary>
        /// <returns></returns>
        private YBLuarPanel YB_FmMain_Get_YBLuarPanel_From_Clipboard()
        {
            YBLuarPanel ybluarpanel = null;
            // This uses the same audio stream, ownership check and rewind as the clock reader; the
            // as cast gives null for any other stored panel type.
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                ybluarpanel = deserializer.Deserialize(ms) as YBLuarPanel;
            }
            return ybluarpanel;
        }
        /// <summary>
        /// 把字库面板信息放到剪切板中去
        /// </summary>
        /// <param name="yb_luarpanel"></param>
        private void YB_FmMain_Copy_YBLuarPanel_To_Clipboard(YBLuarPanel yb_luarpanel)
        {
            // The clipboard layout is the same as in the clock writer, so a luar panel copy
            // replaces whichever panel was copied before.
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, yb_luarpanel);
            g_yb_clipboard_bytes = stream.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, stream);
            Clipboard.SetAudio(stream);
        }

        #endregion

        #region 时间面板操作
        /// <summary>
        /// 菜单-删除时间面板
        /// </summary>
        private void FmMain_Delete_TimePanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This program-level delete follows the same order as the luar delete. It removes
                // the design control by csGuid and the tree node, resequences the new selection's
                // program, and then updates the program's Tag data.
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                TreeNode screen_tn = program_tn.Parent;
                YBProgram.YBProgram tr_program = (YBProgram.YBProgram)screen_tn.Tag;
                YBTimePanel tr_TimePanel = (YBTimePanel)program_tn.Tag;
                // The control has to be removed while the panel's csGuid is still at hand; the
                // tree node goes next.
                YB_FmMain_Delete_CustomerCtrl_Panel(tr_TimePanel.csGuid);
                program_tn.Remove();
                program_tn = g_YB_Program_TreeView.SelectedNode;
                if (program_tn != null && program_tn.Parent.Tag is YBProgram.YBProgram)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(program_tn.Parent);
                }
                this.YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(screen_tn, tr_TimePanel);
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(screen_tn);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_TimePanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-删除时间面板
        /// </summary>
        private void FmMain_Delete_TimePanel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // In this scene variant, the parent node holds a YBScene and that node's parent
                // holds the program. Both are passed to the Tag update, and the scene picture is
                // refreshed by the scene's csGuid afterwards.
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                TreeNode scene_tn = program_tn.Parent;
                YBScene tr_scene = (YBScene)scene_tn.Tag;
                YBTimePanel tr_TimePanel = (YBTimePanel)program_tn.Tag;
                YB_FmMain_Delete_CustomerCtrl_Panel(tr_TimePanel.csGuid);
                program_tn.Remove();
                program_tn = g_YB_Program_TreeView.SelectedNode;
                // Resequencing runs only when the new selection is a panel directly under a scene,
                // so a selected scene or program node skips it.
                if (program_tn != null && program_tn.Parent.Tag is YBScene)
                {
                    YB_FmMain_Set_Customer_Panel_Seq(program_tn.Parent);
                }
                this.YB_FmMain_Update_ProgramNode_Tag_Delete_Panel(scene_tn.Parent,tr_scene, tr_TimePanel);
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(scene_tn);
                this.FmMain_Thread_Refresh_ScenePic(tr_scene.csGuid);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Delete_TimePanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 菜单-改变时间面板名称
        /// </summary>
        private void FmMain_Rename_TimePanel_Click(object sender, System.EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBTimePanel tr_TimePanel = (YBTimePanel)tn.Tag;
                // The rename flow is the same as for clock panels. The time panel keeps its
                // display name in soft_name, which is also written to the node text.
                FmRename fm = new FmRename(tr_TimePanel.soft_name);
                fm.Owner = this;
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    tr_TimePanel.soft_name = fm.YB_Name;
                    tn.Text = tr_TimePanel.soft_name;
                    this.g_yb_program_saved = false;
                    this.YB_Update_Program_Changed(tn);
                }
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Rename_TimePanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-复制时间面板
        /// </summary>
        private void FmMain_Copy_TimePanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode tn = g_YB_Program_TreeView.SelectedNode;
                YBTimePanel tr_TimePanel = (YBTimePanel)tn.Tag;
                // The node is stored in the panel before serializing, so the paste handlers get it
                // back as the ready-made tree entry.
                tr_TimePanel.soft_timepanel_node = tn;
                this.YB_FmMain_Copy_YBTimePanel_To_Clipboard(tr_TimePanel);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain", "FmMain_Copy_TimePanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-粘贴时间面板
        /// </summary>
        private void FmMain_Paster_TimePanel_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                YBScreen tr_screen = null;
                String tr_name = "";
                // This is null for clipboard data of another panel type. The first member access
                // on it then throws, and the catch logs it.
                YBTimePanel tr_time_Panel = YB_FmMain_Get_YBTimePanel_From_Clipboard();
                if (program_tn.Tag is YBProgram.YBProgram)
                {
                    tr_screen = (YBScreen)program_tn.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_TimePanel((YBProgram.YBProgram)program_tn.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TimePanel"));
                        return;
                    }
                    // Time panels keep their order in z_index rather than z_order. It is set from
                    // the count of the owning program node.
                    tr_time_Panel.z_index = YB_FmMain_Get_Panel_Count(program_tn);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn, tr_time_Panel.soft_name);
                    tr_time_Panel.soft_name = tr_name;
                }
                else if (program_tn.Tag is YBTimePanel)
                {
                    tr_screen = (YBScreen)program_tn.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Program_Add_TimePanel((YBProgram.YBProgram)program_tn.Parent.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TimePanel"));
                        return;
                    }
                    tr_time_Panel.z_index = YB_FmMain_Get_Panel_Count(program_tn.Parent);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn.Parent, tr_time_Panel.soft_name);
                    tr_time_Panel.soft_name = tr_name;
                }
                tr_time_Panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                // Unlike the clock and luar pastes, the node's Tag is set only after the preview
                // has adjusted the panel's units and width.
                TreeNode tn2 = tr_time_Panel.soft_timepanel_node;
                tn2.Text = tr_time_Panel.soft_name;
                tn2.ImageIndex = (int)YBTreeViewImageIndex.IconTimePanel;
                tn2.SelectedImageIndex = (int)YBTreeViewImageIndex.IconTimePanel;

                YBLedPreivewMethod tr_previewer = new YBLedPreivewMethod();
                YBTimePanel_Unit[] u;
                Size tr_back_size = new Size(0, 0);
                // The preview does not get the panel by ref. It returns the units and the size of
                // the rendered background through out parameters.
                Bitmap bitmap = tr_previewer.YB_Preview_TimePanel(tr_time_Panel, 0, out u, out tr_back_size);
                tr_time_Panel.time_units = u;
                // The width follows the preview only while the panel still fits on the screen.
                // With x 100, a rendered width of 150 and soft_width 256, the sum of 250 fits and
                // w becomes 150. With a rendered width of 180, the sum of 280 exceeds 256 and the
                // old w stays.
                if ((tr_back_size.Width + tr_time_Panel.x) <= tr_screen.soft_width)
                {
                    tr_time_Panel.w = tr_back_size.Width;
                }
                tn2.Tag = tr_time_Panel;

                if (program_tn.Tag is YBProgram.YBProgram)
                {
                    program_tn.Nodes.Add(tn2);
                }
                else if (program_tn.Tag is YBTimePanel)
                {
                    program_tn.Parent.Nodes.Add(tn2);//本节点的兄弟节点
                }
                tr_time_Panel.soft_timepanel_node = tn2;
                // The program's Tag data is updated and the node selected before the design
                // control is created, which is the reverse of the clock and luar pastes. tn2 must
                // already be in the tree for tn2.Parent to be the program.
                this.YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tn2.Parent, tr_time_Panel);
                this.g_YB_Program_TreeView.SelectedNode = tn2;
                this.YB_FmMain_Add_TimePanel(tr_time_Panel,0,tr_screen.soft_zoom_times);
                // YB_FmMain_Add_TimePanel has just created the design control, so the lookup by
                // the new csGuid can find it.
                YBDesignCtrlTimePanel timepanel = this.YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tr_time_Panel.csGuid);
                timepanel.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(timepanel);
                if (bitmap != null)
                {
                    timepanel.BackgroundImage = bitmap;
                }
              
                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn2);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_TimePanel_Click", er.Message);
            }
        }
        /// <summary>
        /// 菜单-粘贴时间面板
        /// </summary>
        private void FmMain_Paster_TimePanel_Click_1(object sender, EventArgs e)
        {
            try
            {
                TreeNode program_tn = g_YB_Program_TreeView.SelectedNode;
                YBScreen tr_screen = null;
                String tr_name = "";
                YBTimePanel tr_time_Panel = YB_FmMain_Get_YBTimePanel_From_Clipboard();
                // This is the scene variant of the time paste. The screen is two levels above a
                // selected scene and three above a selected time panel, and capacity is checked
                // with YB_Check_Scene_Add_TimePanel.
                if (program_tn.Tag is YBScene)
                {
                    tr_screen = (YBScreen)program_tn.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Scene_Add_TimePanel((YBScene)program_tn.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TimePanel"));
                        return;
                    }
                    tr_time_Panel.z_index = YB_FmMain_Get_Panel_Count(program_tn);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn, tr_time_Panel.soft_name);
                    tr_time_Panel.soft_name = tr_name;
                }
                else if (program_tn.Tag is YBTimePanel)
                {
                    // A selected time panel sits under a scene, so its parent supplies the scene
                    // for the capacity check and the count.
                    tr_screen = (YBScreen)program_tn.Parent.Parent.Parent.Tag;
                    bool tr_can_add = YBLedFormPubMethod.YB_Check_Scene_Add_TimePanel((YBScene)program_tn.Parent.Tag, tr_screen.device_type);
                    if (!tr_can_add)
                    {
                        MessageBox.Show(GobalData.allcatalog.GetString("Can't Add TimePanel"));
                        return;
                    }
                    tr_time_Panel.z_index = YB_FmMain_Get_Panel_Count(program_tn.Parent);
                    tr_name = YB_FmMain_Get_Copy_Panel_Name(program_tn.Parent, tr_time_Panel.soft_name);
                    tr_time_Panel.soft_name = tr_name;
                }
                tr_time_Panel.csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                TreeNode tn2 = tr_time_Panel.soft_timepanel_node;
                tn2.Text = tr_time_Panel.soft_name;
                tn2.ImageIndex = (int)YBTreeViewImageIndex.IconTimePanel;
                tn2.SelectedImageIndex = (int)YBTreeViewImageIndex.IconTimePanel;
                YBLedPreivewMethod tr_previewer = new YBLedPreivewMethod();
                YBTimePanel_Unit[] u;
                Size tr_back_size = new Size(0, 0);      
                Bitmap bitmap = tr_previewer.YB_Preview_TimePanel(tr_time_Panel, 0, out u, out tr_back_size);
                tr_time_Panel.time_units = u;
                // In this scene variant, the width always takes the preview width, with no
                // comparison against the screen width.
                tr_time_Panel.w = tr_back_size.Width;
                tn2.Tag = tr_time_Panel;

                if (program_tn.Tag is YBScene)
                {
                    program_tn.Nodes.Add(tn2);
                }
                else if (program_tn.Tag is YBTimePanel)
                {
                    program_tn.Parent.Nodes.Add(tn2);//本节点的兄弟节点
                }
                tr_time_Panel.soft_timepanel_node = tn2;
                // tn2 was just added under the scene, so its grandparent is the program node that
                // goes to the Tag update together with the scene.
                this.YB_FmMain_Update_ProgramNode_Tag_Add_Panel(tn2.Parent.Parent, (YBScene)tn2.Parent.Tag, tr_time_Panel);
                this.g_YB_Program_TreeView.SelectedNode = tn2;
                YB_FmMain_Add_TimePanel(tr_time_Panel, 0,tr_screen.soft_zoom_times);
                YBDesignCtrlTimePanel timepanel = this.YB_FmMain_Get_YBDesignCtrlTimePanel_By_CsGuid(tr_time_Panel.csGuid);
                timepanel.Focus();
                this.YB_FmMain_DesignCtrl_Seq_Top_2(g_YB_Current_DesignForm);
                this.g_YB_Design_Move_Control.DesignSetControlFocus(timepanel);

                if (bitmap != null)
                {
                    timepanel.BackgroundImage = bitmap;
                }

                this.g_yb_program_saved = false;
                this.YB_Update_Program_Changed(tn2);
                // The scene picture is refreshed last, by the csGuid of the scene that now holds
                // the pasted panel.
                YBScene tr_scene = (YBScene)tn2.Parent.Tag;
                this.FmMain_Thread_Refresh_ScenePic(tr_scene.csGuid);
            }
            catch (System.Exception er)
            {
                this.g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "FmMain_Paster_TimePanel_Click", er.Message);
            }
        }

        /// <summary>
        /// 从剪切板获取时间面板信息
        /// </summary>
        /// <returns></returns>
        private YBTimePanel YB_FmMain_Get_YBTimePanel_From_Clipboard()
        {
            YBTimePanel ybtimepanel = null;
            // This uses the same audio stream, ownership check and rewind as the other readers; a
            // stored object of another type becomes null through the as cast.
            MemoryStream ms = Clipboard.GetAudioStream() as MemoryStream;
            if (ms != null && YB_FmMain_Is_Own_Clipboard_Data(ms))
            {
                ms.Position = 0; // Mono's clipboard hands back the copied stream itself, not a fresh copy
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                ybtimepanel = deserializer.Deserialize(ms) as YBTimePanel;
            }
            return ybtimepanel;
        }
        /// <summary>
        /// 把时间面板信息放到剪切板中去
        /// </summary>
        /// <param name="yb_timepanel"></param>
        private void YB_FmMain_Copy_YBTimePanel_To_Clipboard(YBTimePanel yb_timepanel)
        {
            // The clipboard layout is the same as in the other writers, so copying a time panel
            // replaces any clock or luar panel copied before.
            MemoryStream stream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, yb_timepanel);
            g_yb_clipboard_bytes = stream.ToArray();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Serializable, stream);
            Clipboard.SetAudio(stream);
        }
        #endregion
    }
}
