/*
 * Handles the project menu commands: new, open, save, package export and folder import. New, open
 * and import first ask whether to save the current tree when needed, save it with
 * FmMain_Save_Group_Node_Info followed by YB_FmMain_Save_Config_Settings_Xml_Doc, and clear the
 * tree before loading anything. The g_yb_program_saved flag is shared between them: save sets it,
 * new clears it, and open reads it to decide whether to prompt. When a file or folder dialog is
 * cancelled or its choice is rejected, the tree is reloaded from
 * g_yb_appsoft_project_program_soft_xml_file. A valid import is handed to a comm thread, and the
 * two BeginInvoke helpers let work come back onto the UI thread.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using ValneFen.YBProgram;
using YBLedShowCommCSharp;

namespace ValneFen 
{
    public partial class FmMain_v2 : Form
    {
        #region 文件处理

        /// <summary>
        /// Yes saves the current project and config, No discards it, and Cancel changes nothing.
        /// Both accepted answers clear the tree, create a fresh group node, point the project path
        /// at the name returned by FmMain_Get_Project_Name, and mark the program unsaved.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                String m = "提示";
                String n = "保存工程目录文件！";
                // This prompt uses fixed text rather than the GobalData.allcatalog lookups used by
                // the other handlers.
                DialogResult r = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(m, n);

                if (r == DialogResult.Yes)
                {
                    FmMain_Save_Group_Node_Info();
                    YB_FmMain_Save_Config_Settings_Xml_Doc();
                    FmMain_Clear_UI_Group_Node_Info();
                    FmMain_Create_New_Group_Node();
                    FmMain_Set_Project_Path(FmMain_Get_Project_Name());
                    // A new project counts as unsaved until Save is chosen, so a later Open
                    // prompts again once the tree has nodes.
                    g_yb_program_saved = false;
                }
                else if (r == DialogResult.No)
                {
                    FmMain_Clear_UI_Group_Node_Info();
                    // FmMain_Delete_Project_Program_File runs only when the soft program XML does
                    // not exist on disk; an existing file is left in place.
                    if (!File.Exists(g_yb_appsoft_project_program_soft_xml_file))
                    {
                        FmMain_Delete_Project_Program_File();
                    }
                    FmMain_Create_New_Group_Node();
                    FmMain_Set_Project_Path(FmMain_Get_Project_Name());
                    g_yb_program_saved = false;
                }
            }
            catch (Exception ex)
            {
                // Errors go only to the error log; the user sees no message.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_file_create_ItemClick", ex.Message);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unsaved changes are written without a prompt only when the tree is empty; otherwise
                // the prompt below decides whether they are saved.
                if (!g_yb_program_saved && g_YB_Program_TreeView.Nodes.Count == 0)
                {
                    FmMain_Save_Group_Node_Info();
                    YB_FmMain_Save_Config_Settings_Xml_Doc();
                }
                // With unsaved changes and a non-empty tree the user chooses: Yes saves then
                // clears, No clears and discards, and Cancel leaves before any file dialog opens.
                // An already saved project is cleared without asking.
                if (!g_yb_program_saved)
                {
                    if (g_YB_Program_TreeView.Nodes.Count > 0)
                    {
                        String title = GobalData.allcatalog.GetString("Prompt");
                        String info = GobalData.allcatalog.GetString("Save project file!");
                        DialogResult ret = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(title, info);
                        if (ret == DialogResult.Yes)
                        {
                            FmMain_Save_Group_Node_Info();
                            YB_FmMain_Save_Config_Settings_Xml_Doc();
                            FmMain_Clear_UI_Group_Node_Info();
                        }
                        else if (ret == DialogResult.No)
                        {
                            FmMain_Clear_UI_Group_Node_Info();
                            if (!File.Exists(g_yb_appsoft_project_program_soft_xml_file))
                            {
                                FmMain_Delete_Project_Program_File();
                            }
                        }
                        else if (ret == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    FmMain_Clear_UI_Group_Node_Info();
                }

                // Only .xml files are offered, and the dialog starts in the project directory.
                OpenFileDialog openfiledialog = new OpenFileDialog();
                openfiledialog.Title = GobalData.allcatalog.GetString("Open project file");
                openfiledialog.Filter = "XML文档(*.xml)|*.xml";
                openfiledialog.InitialDirectory = g_yb_appsoft_project_path;
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    String file = openfiledialog.FileName;
                    int index1 = file.LastIndexOf(Path.DirectorySeparatorChar);
                    // A path with only one separator makes index1 - 1 point before it and then the
                    // search fails, which lands in the catch below.
                    int index2 = file.LastIndexOf(Path.DirectorySeparatorChar, index1 - 1);
                    // Example: for C:\App\project\Demo\soft_program.xml, index1 is the separator
                    // before soft_program.xml and index2 the one before Demo. So projectname is
                    // "Demo" and pathname is "C:\App\project\" with its trailing separator.
                    String projectname = openfiledialog.FileName.Substring(index2 + 1, index1 - index2 - 1);
                    String pathname = openfiledialog.FileName.Substring(0, index2 + 1);
                    // Projects open only from folders that sit directly in the project directory,
                    // compared as strings (either separator) including the trailing one.
                    if (pathname.Replace('\\', '/') == g_yb_appsoft_project_path.Replace('\\', '/'))
                    {
                        if (File.Exists(file))
                        {
                          
                            // If YB_FmMain_Check_Xml_By_Soft_Program_XML fails the file's content,
                            // the file is rejected. The tree is then reloaded from
                            // g_yb_appsoft_project_program_soft_xml_file, which this branch does
                            // not repoint, so the tree cleared above comes back.
                            if (!YB_FmMain_Check_Xml_By_Soft_Program_XML(file))
                            {
                                String temp = GobalData.allcatalog.GetString("project file invalid!");
                                YBLedFormPubMethod.YB_Message_Show(temp, MessageBoxIcon.Error);
                                XmlDocument doc4 = new XmlDocument();
                                YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc4);
                            }
                            
                            else
                            {
                                // The tree is loaded from
                                // g_yb_appsoft_project_program_soft_xml_file rather than from
                                // file, so the chosen project appears only if
                                // FmMain_Set_Project_Path repoints that field. The network server
                                // info is then read from the same file.
                                FmMain_Set_Project_Path(projectname);
                                XmlDocument doc5 = new XmlDocument();
                                YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc5);
                                YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
                            }
                        }
                        else
                        {
                            String temp = GobalData.allcatalog.GetString("project file invalid!");
                            YBLedFormPubMethod.YB_Message_Show(temp, MessageBoxIcon.Error);
                            XmlDocument doc4 = new XmlDocument();
                            YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc4);
                        }
                    }
                    else
                    {
                        // The rejection message names the project folder under the application's
                        // startup path.
                        String icon_srcPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "project");
                        String tempformat = GobalData.allcatalog.GetString("Can only open the project file in the directory of [{0}] !");
                        String temp = String.Format(tempformat, icon_srcPath);
                        YBLedFormPubMethod.YB_Message_Show(temp, MessageBoxIcon.Error);
                        XmlDocument doc4 = new XmlDocument();
                        YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc4);
                    }

                }
                else
                {
                    // Cancelling the file dialog reloads the current project, since its tree may
                    // already have been cleared above.
                    XmlDocument doc6 = new XmlDocument();
                    YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc6);
                    YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_file_open_ItemClick", ex.Message);
            }
        }

        /// <summary>
        /// The flag is set only after both writes return. If either write throws, the catch logs
        /// the error and the flag keeps its previous value.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FmMain_Save_Group_Node_Info();
                YB_FmMain_Save_Config_Settings_Xml_Doc();
                g_yb_program_saved = true;
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_file_save_ItemClick", ex.Message);
            }
        }
        #endregion

        #region 工程项目

        /// <summary>
        /// The save dialog only picks a name and location, which FmMain_Export_Onbonbx_Package
        /// receives as is.
        /// </summary>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog fDialog = new SaveFileDialog();
                fDialog.Title = GobalData.allcatalog.GetString("Create...");
                if (fDialog.ShowDialog() == DialogResult.OK)
                {
                    String file = fDialog.FileName;
                    // A name with a dot after its first character is rejected as a folder name.
                    // "Demo.zip" gives IndexOf 4 and shows the error, while "Demo" gives -1 and is
                    // exported.
                    if (Path.GetFileName(file).IndexOf('.') > 0)
                    {
                        String temp = "请输入正确的文件夹名!";
                        YBLedFormPubMethod.YB_Message_Show(temp, MessageBoxIcon.Error);
                    }
                    else
                    {
                        FmMain_Export_Onbonbx_Package(file);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_create_project_ItemClick", ex.Message);
            }
        }

        /// <summary>
        /// Unlike Open, the save prompt here depends only on the tree having nodes, not on the
        /// saved flag, and Cancel returns before the folder dialog opens. With an empty tree,
        /// nothing is saved or cleared.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String temp = "";
            try
            {
                if (g_YB_Program_TreeView.Nodes.Count > 0)
                {
                    String title = GobalData.allcatalog.GetString("Prompt");
                    String info = GobalData.allcatalog.GetString("Save project file!");
                    DialogResult ret = YBLedFormPubMethod.YB_Message_Notice_Show_YesNoCancel(title, info);
                    if (ret == DialogResult.Yes)
                    {
                        FmMain_Save_Group_Node_Info();
                        YB_FmMain_Save_Config_Settings_Xml_Doc();
                        FmMain_Clear_UI_Group_Node_Info();
                    }
                    else if (ret == DialogResult.No)
                    {
                        FmMain_Clear_UI_Group_Node_Info();
                        if (!File.Exists(g_yb_appsoft_project_program_soft_xml_file))
                        {
                            FmMain_Delete_Project_Program_File();
                        }
                    }
                    else if (ret == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                FolderBrowserDialog f = new FolderBrowserDialog();
                f.ShowNewFolderButton = false;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The preview identifiers are reset as soon as a folder is chosen, whatever
                    // the outcome of the import.
                    YB_Clear_Preview_CsGuid();
                    String file = f.SelectedPath;
                    int index = file.LastIndexOf(Path.DirectorySeparatorChar);
                    String selectfolder = file.Substring(index + 1);

                    // Example: D:\Backup\Demo gives selectfolder "Demo" and projectxmlpath
                    // D:\Backup\Demo\soft_program.xml. The file name is joined with a fixed
                    // backslash.
                    String projectxmlpath = file + "\\soft_program.xml";
                    if (File.Exists(projectxmlpath))
                    {
                        // A rejected import is reported in the status bar rather than a message
                        // box, and the current project's tree and network server info are
                        // reloaded.
                        if (!YB_FmMain_Check_Xml_By_Soft_Program_XML(projectxmlpath))
                        {
                            temp = GobalData.allcatalog.GetString("Import project invalid!");
                            StatusLabel_StatusInfo.Text = temp;
                            XmlDocument doc6 = new XmlDocument();
                            YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc6);

                            YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
                        }
                        else
                        {
                            // Import runs on a comm thread; the button stays disabled until
                            // YB_FmMain_Set_Button_Import_Enable turns it back on.
                            importToolStripMenuItem.Enabled = false;
                            // The three import fields are filled before the thread is created. The
                            // send info itself carries only the ImportProject thread type and a
                            // new, empty YBScreen.
                            g_yb_import_project_folder_name = selectfolder;
                            g_yb_import_project_program_path = file;
                            g_yb_import_project_program_xml_path = projectxmlpath;
                            YBScreenSendInfo t_yb_screensendinfo = new YBScreenSendInfo();
                            t_yb_screensendinfo.yb_screen = new YBScreen();
                            t_yb_screensendinfo.ledcomm_threadtype = (LedCommThreadType.ImportProject);
                            YB_FmMain_Create_LedComm_Thread(t_yb_screensendinfo);

                        }
                    }
                    else
                    {
                        temp = GobalData.allcatalog.GetString("Import project is not complete!");
                        StatusLabel_StatusInfo.Text = temp;
                        XmlDocument doc6 = new XmlDocument();
                        YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc6);
                        YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
                    }
                }
                else
                {
                    XmlDocument doc6 = new XmlDocument();
                    YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, null, ref doc6);
                    YBScreenXmlTools.Get_Network_Server_Info(g_yb_appsoft_project_program_soft_xml_file);
                }

            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "barBtnItem_file_Import_ItemClick", ex.Message);
            }
        }

        /// <summary>
        /// Posts the import to the UI thread and returns at once, so it can be called from another
        /// thread. g_yb_appsoft_project_program_path is read when the posted delegate runs, not
        /// when it is queued.
        /// </summary>
        private void YB_FmMain_Set_Import_Refresh_TreeView(String project_program_xml_path)
        {
           
            MethodInvoker mi = () => YB_FmMain_Import_Program(project_program_xml_path, g_yb_appsoft_project_program_path);
            this.BeginInvoke(mi);
        }

        /// <summary>
        /// Re-enables the import menu item through BeginInvoke, undoing the disable that is set
        /// when the import thread is started.
        /// </summary>
        private void YB_FmMain_Set_Button_Import_Enable()
        {
            MethodInvoker mi = () => importToolStripMenuItem.Enabled =true;
            this.BeginInvoke(mi);
        }

         /// <summary>
         /// Empties the screen, program and scene preview identifiers.
         /// </summary>
         private void YB_Clear_Preview_CsGuid()
        {
            g_yb_preview_screen_csguid = "";
            g_yb_preview_program_csguid = "";
            g_yb_preview_scene_csguid = "";
        }

        #endregion


   }
}
