/*
 * Adds files to the selected picture node and previews them on the design canvas. Each file goes
 * through YB_FmMain_ListBox_Add_Picture_File. The list box Tag is then rebuilt as the csGuid
 * array, the first file is drawn onto the matching design control, the owning nodes are updated,
 * and the program is marked unsaved. The two add routines differ in where the picture sits: under
 * a program node, or under a scene node whose parent is the program. They call different tag
 * updaters accordingly. Text files (.txf, .txs, .grd) map to a show mode and are rendered as text
 * rather than as images; the mode stored in g_yb_txt_showstyle is the one the text refresh message
 * in DefWndProc later uses.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using XPTable.Models;
using ValneFen.YBProgram;
using YQLedNetServerLib;
using YBLedShowCommCSharp;
using YBUIDesignControl_v2;

namespace ValneFen
{
    public partial class FmMain_v2 : Form , IMessageFilter
    {
        /// <summary>
        /// Expects the selected node's Tag to be a YBPicture. Each call to
        /// YB_FmMain_ListBox_Add_Picture_File returns the updated picture, which feeds the next
        /// call, so files are added in array order.
        /// </summary>
        private void YB_FmMain_ListBox_Pic_Add_File(String[] files)
        {
            String perview_file = "";
            TreeNode g_selected_node = g_YB_Program_TreeView.SelectedNode;
            YBPicture pic = (YBPicture)(g_selected_node.Tag);

            for (int i = 0; i < files.Length; i++)
            {
                perview_file = files[i];
                pic = YB_FmMain_ListBox_Add_Picture_File(perview_file, pic);
            }
            int pic_count = pic.pic_unit.Length;
            String[] csguid_unit = new String[pic_count];
            for (int j = 0; j < pic_count; j++)
            {
                csguid_unit[j] = pic.pic_unit[j].csGuid;
            }
            // The list box Tag holds the units' csGuids in pic_unit order.
            g_YB_FileList_ListBox_Picture.Tag = csguid_unit;

            YB_FmMain_Update_TreeNode_YBPicture_Tag(g_selected_node, pic);

            g_YB_FileList_ListBox_Picture.ClearSelected();
            // After adding, the first entry is selected. The first unit's file, not the newly
            // added one, is shown on the design control found by the picture's csGuid.
            g_YB_FileList_ListBox_Picture.SelectedIndex = 0;
            if (pic.pic_unit != null)
            {
                int selected_index = 0;
                String file = pic.pic_unit[selected_index].file;
                YBDesignCtrlPicture temp_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (temp_ctrl_pic != null)
                {
                    YB_FmMain_Pic_Show_BackgroundImage(pic, temp_ctrl_pic, file);
                }
            }

            // The parent node's tag is updated with the picture and its new units.
            YB_FmMain_Update_ProgramNode_Tag(g_selected_node.Parent, pic, pic.pic_unit);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(g_selected_node);

         }

        /// <summary>
        /// Same steps for a picture inside a scene: the scene is the parent node's Tag, and the
        /// grandparent is passed as the program node.
        /// </summary>
        private void YB_FmMain_ListBox_Pic_Add_File_1(String[] files)
        {
            String perview_file = "";
            TreeNode g_selected_node = g_YB_Program_TreeView.SelectedNode;
            YBPicture pic = (YBPicture)(g_selected_node.Tag);

            for (int i = 0; i < files.Length; i++)
            {
                perview_file = files[i];
                pic = YB_FmMain_ListBox_Add_Picture_File(perview_file, pic);
            }
            int pic_count = pic.pic_unit.Length;
            String[] csguid_unit = new String[pic_count];
            for (int j = 0; j < pic_count; j++)
            {
                csguid_unit[j] = pic.pic_unit[j].csGuid;
            }
            g_YB_FileList_ListBox_Picture.Tag = csguid_unit;

            YB_FmMain_Update_TreeNode_YBPicture_Tag_1(g_selected_node, pic);

            g_YB_FileList_ListBox_Picture.ClearSelected();
            g_YB_FileList_ListBox_Picture.SelectedIndex = 0;
            if (pic.pic_unit != null)
            {
                int selected_index = 0;
                String file = pic.pic_unit[selected_index].file;
                YBDesignCtrlPicture temp_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(pic.csGuid);
                if (temp_ctrl_pic != null)
                {
                    YB_FmMain_Pic_Show_BackgroundImage(pic, temp_ctrl_pic, file);
                }
            }

            YB_FmMain_Update_ProgramNode_Tag(g_selected_node.Parent.Parent, ((YBScene)(g_selected_node.Parent.Tag)), pic, pic.pic_unit);

            g_yb_program_saved = false;
            YB_Update_Program_Changed(g_selected_node);

        }

        /// <summary>
        /// Only picture and picture-background controls are drawn; other control types are left
        /// untouched. The mode comes from the extension, compared case-sensitively: .txf gives 1,
        /// .txs 0, .grd 2, and anything else stays 0.
        /// </summary>
        private void YB_FmMain_Pic_Show_BackgroundImage(YBPicture temp_picture,  YBDesignCtrlPicture temp_ctrl_pic,String temp_file)
        {
            Bitmap bmp = null;
            if (temp_ctrl_pic.YB_Type == (int)YBUIDesignControl_v2.CtrlType.eCtrlPicture)
            {
                YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
                String perview_file = temp_file;
                FileInfo info = new FileInfo(perview_file);
                string suffix = info.Extension;
                int mode = 0;
                if (suffix == ".txf")
                {
                    mode = 1;
                }
                else if(suffix == ".txs")
                {
                    mode = 0;
                }
                else if(suffix == ".grd")
                {
                    mode = 2;
                }
                // Example: a.txf is rendered as text in mode 1 at the picture's w by h. b.png, or
                // A.TXF, goes through YB_Convert_Picture with the picture's stretch style.
                if (suffix == ".txf" || suffix == ".txs" || suffix == ".grd")
                {
                    bmp = led_preview_method.YB_Preview_TextFile(mode, perview_file, temp_picture.w, temp_picture.h);
                }
                else
                {
                    bmp = YBLedFormPubMethod.YB_Convert_Picture(temp_file, new Size(temp_picture.w, temp_picture.h), temp_picture.stretchimagestyle);
                }
                // A null bitmap keeps the current background and label.
                if (bmp != null)
                {
                    temp_ctrl_pic.BackgroundImage = bmp;
                    temp_ctrl_pic.Lable_Visable = false;
                }
            }
            else if (temp_ctrl_pic.YB_Type == (int)YBUIDesignControl_v2.CtrlType.eCtrlPictureBackground)
            {
                YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
                String perview_file = temp_file;
                FileInfo info = new FileInfo(perview_file);
                string suffix = info.Extension;
                int mode = 0;
                if (suffix == ".txf")
                {
                    mode = 1;
                }
                else if (suffix == ".txs")
                {
                    mode = 0;
                }
                else if (suffix == ".grd")
                {
                    mode = 2;
                }
                // A background control always renders as text, so an unknown extension is drawn in
                // mode 0.
                bmp = led_preview_method.YB_Preview_TextFile(mode, perview_file, temp_picture.w, temp_picture.h);
                if (bmp != null)
                {
                    temp_ctrl_pic.BackgroundImage = bmp;
                    temp_ctrl_pic.Lable_Visable = false;
                }
            }
        }

        /// <summary>
        /// Opens the text panel for a text file, using the same extension-to-mode mapping, and
        /// stores the mode in g_yb_txt_showstyle; other extensions do nothing. The second argument
        /// here is 1, while the txs buttons pass 0.
        /// </summary>
        private void YB_FmMain_Update_TextPanel(String file,int width,int height)
        {
            String perview_file = file;
            FileInfo info = new FileInfo(perview_file);
            string suffix = info.Extension;
            int mode = 0;
            if (suffix == ".txf")
            {
                mode = 1;
            }
            else if (suffix == ".txs")
            {
                mode = 0;
            }
            else if (suffix == ".grd")
            {
                mode = 2;
            }
            if (suffix == ".txf" || suffix == ".txs" || suffix == ".grd")
            {
                g_yb_txt_showstyle = mode;
                YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
                led_preview_method.YB_Preview_TextPanel(mode, 1, perview_file, g_yb_screen_x, g_yb_screen_y, width,height,this);
            }
        }

       /// <summary>
       /// Builds the new file's path from YB_FmMain_Get_txs_Name under g_yb_appsoft_text_path and
       /// fixes the show style to static. The text panel opens only when a picture node is
       /// selected, but the add step runs either way.
       /// </summary>
       private void toolStripBtn_txs_Click(object sender, EventArgs e)
        {
          
            
            YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
            String new_file = YB_FmMain_Get_txs_Name();

            String dstPath = Path.Combine(g_yb_appsoft_text_path, new_file);
                 
            g_yb_txt_showstyle = (int)(YBLedCommunication_v2.YBLed_TextShowStyle.eStatic);

            TreeNode perview_node = g_YB_Program_TreeView.SelectedNode;
            if (perview_node != null && perview_node.Tag is YBPicture)
            {
                YBPicture pic = (YBPicture)perview_node.Tag;
                led_preview_method.YB_Preview_TextPanel((int)(YBLedCommunication_v2.YBLed_TextShowStyle.eStatic), 0, dstPath, g_yb_screen_x, g_yb_screen_y, pic.w, pic.h, this);
            }
            // After adding, the list's tool buttons and context menu are refreshed for the new
            // contents.
            YB_FmMain_ListBox_Pic_Add_File(new String[1] { dstPath }); 
            YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture); 
            YB_Picture_File_ListBox_Set_ContextMenuItem();
        }
       /// <summary>
       /// Scene variant: adds through YB_FmMain_ListBox_Pic_Add_File_1, then refreshes the scene's
       /// pictures by the csGuid of the scene that owns the selected node.
       /// </summary>
       private void toolStripBtn_txs_Click_1(object sender, EventArgs e)
       {
          
           YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
           String new_file = YB_FmMain_Get_txs_Name();

           String dstPath = Path.Combine(g_yb_appsoft_text_path, new_file);

           g_yb_txt_showstyle = (int)(YBLedCommunication_v2.YBLed_TextShowStyle.eStatic);

           TreeNode perview_node = g_YB_Program_TreeView.SelectedNode;
           if (perview_node != null && perview_node.Tag is YBPicture)
           {
               YBPicture pic = (YBPicture)perview_node.Tag;
               led_preview_method.YB_Preview_TextPanel((int)(YBLedCommunication_v2.YBLed_TextShowStyle.eStatic), 0, dstPath, g_yb_screen_x, g_yb_screen_y, pic.w, pic.h, this);
           }
           YB_FmMain_ListBox_Pic_Add_File_1(new String[1] { dstPath });
           YB_FmMain_Set_FileList_ToolButton_Enable(g_YB_FileList_ListBox_Picture);
           YB_Picture_File_ListBox_Set_ContextMenuItem();
           YBScene currentscene = (YBScene)(perview_node.Parent.Tag);
           YB_FmMain_ScenePic_Refresh(currentscene.csGuid);
       }
  
    }
}
