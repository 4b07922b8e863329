/*
 * Loads and saves the form's XML-backed settings objects and switches the user-interface language
 * at run time. Every Init method follows one load-or-create pattern through the shared data layer
 * g_YB_AppSoft_Xml_DataLayer. If the file exists it is read; otherwise a default object is written
 * and read back. The result is then stored in a form field, and any exception is logged while the
 * default-constructed object stays in place. A language switch starts in the menu click handler,
 * which records the choice in form fields and GobalData, sets the thread's UI culture,
 * re-translates the form through gettext, refreshes the title and toolbar, and saves the choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DynamicTypeDescriptor;
using XPTable.Models;
using YBObjectPreview;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Fills g_YB_AppSoft_Config_Settings from the config XML file, creating that file from a
        /// default object when it does not exist yet.
        /// </summary>
        private void YB_FmMain_Init_Config_Settings_Xml_Doc()
        {
            // The default instance is built before the try block so it is still what gets stored
            // if the check, the write or the read throws.
            ValneFen.Settings.YBAppSoftConfigSettings LocalVar_YB_AppSoft_Config_Settings = new ValneFen.Settings.YBAppSoftConfigSettings();
            // The data layer is created lazily, and each loader and the save method repeat this
            // check, so any of them can run first.
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                // First run: the file is missing, defaults are written, and then read back. Later
                // runs: the file exists, and only the read happens.
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_config_setting_xml_path))
                {
                    LocalVar_YB_AppSoft_Config_Settings = (ValneFen.Settings.YBAppSoftConfigSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_YB_AppSoft_Config_Settings, g_yb_appsoft_config_setting_xml_path);
                }
                else
                {
                    // Serializes the freshly constructed defaults to the same path the read below
                    // uses, so the next start takes the branch above.
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_YB_AppSoft_Config_Settings, g_yb_appsoft_config_setting_xml_path);
                    // When the write reports false, no read is attempted and the in-memory
                    // defaults are used without a file behind them.
                    if (LocalVar_IsOk == true)
                    {
                        // Reading back right after writing makes the stored object match what the
                        // file now holds. The cast fixes the returned object to the settings type
                        // and throws into the catch below if the type differs.
                        LocalVar_YB_AppSoft_Config_Settings = (ValneFen.Settings.YBAppSoftConfigSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_YB_AppSoft_Config_Settings, g_yb_appsoft_config_setting_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, under the form and method names, and
                // execution continues to the assignment below.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_Config_Settings_Xml_Doc", ex.Message);
            }

            // This line is outside the try, so the field is set on every path: to the file's
            // contents on success, or to the default instance when reading or writing failed.
            g_YB_AppSoft_Config_Settings = LocalVar_YB_AppSoft_Config_Settings;
        }

        /// <summary>
        /// Writes the current config object back to its XML file and then saves the View menu
        /// settings.
        /// </summary>
        private void YB_FmMain_Save_Config_Settings_Xml_Doc()
        {
            // Same lazy creation as in the loaders, because saving can happen before any of them
            // has run.
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                // The project name is recomputed from the program path just before writing, so the
                // saved file reflects the project open at save time rather than the one loaded at
                // start.
                g_YB_AppSoft_Config_Settings.ProjectName = FmMain_Get_ProjectName_By_AppSoft_Project_Program_Path();
                bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(g_YB_AppSoft_Config_Settings, g_yb_appsoft_config_setting_xml_path);
                // The View menu's pane states are kept beside the config.
                YB_FmMain_Save_Menu_Settings_Xml_Doc();
            }
            catch (Exception ex)
            {
                // A throw from the config write skips the menu save, because both calls share this
                // try block.
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Save_Config_Settings_Xml_Doc", ex.Message);
            }
        }

        /// <summary>
        /// Loads the picture panel defaults with the same load-or-create flow, using the picture
        /// settings path and storing the result in g_YB_Picture_Default_Value_Settings.
        /// </summary>
        private void YB_FmMain_Init_Picture_Default_Val_Settings()
        {
            ValneFen.Settings.YBPicturePanelDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBPicturePanelDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                // Each loader checks its own path, so a missing picture file is recreated from
                // defaults even when the other settings files already exist.
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_picture_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBPicturePanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_picture_val_settings_xml_path);
                }
                else
                {
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_picture_val_settings_xml_path);
                    // With a false result the constructor's defaults remain, and the file stays
                    // missing, so the same write is tried again on the next call.
                    if (LocalVar_IsOk == true)
                    {
                        LocalVar_Val = (ValneFen.Settings.YBPicturePanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_picture_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_Picture_Default_Val_Settings", ex.Message);
            }

            // Stored unconditionally, as in the config loader, so a failed load still leaves a
            // usable default object in the field.
            g_YB_Picture_Default_Value_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Loads the video panel defaults into g_YB_Video_Default_Value_Settings using the same
        /// read-or-write-then-read steps.
        /// </summary>
        private void YB_FmMain_Init_Video_Default_Val_Settings()
        {
            ValneFen.Settings.YBVideoPanelDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBVideoPanelDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_video_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBVideoPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_video_val_settings_xml_path);
                }
                else
                {
                    // Writes a new YBVideoPanelDefaultValueSettings to the video settings path
                    // when no file is found there.
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_video_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        LocalVar_Val = (ValneFen.Settings.YBVideoPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_video_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_Video_Default_Val_Settings", ex.Message);
            }

            // Holds the file contents on success, or the default instance after a failed check,
            // write or read.
            g_YB_Video_Default_Value_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Loads the clock panel defaults from the clockpanel settings path into
        /// g_YB_ClockPanel_Default_Value_Settings.
        /// </summary>
        private void YB_FmMain_Init_ClockPanel_Default_Val_Settings()
        {
            ValneFen.Settings.YBClockPanelDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBClockPanelDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_clockpanel_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBClockPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_clockpanel_val_settings_xml_path);
                }
                else
                {
                    // The default object is written to the clockpanel path only in the
                    // missing-file branch, so an existing file is never overwritten here.
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_clockpanel_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        LocalVar_Val = (ValneFen.Settings.YBClockPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_clockpanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_ClockPanel_Default_Val_Settings", ex.Message);
            }

            // Assigned after the try, as in every loader in this form, so exceptions do not leave
            // the field unassigned by this call.
            g_YB_ClockPanel_Default_Value_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Loads the time panel defaults from the timepanel settings path into
        /// g_YB_TimePanel_Default_Value_Settings.
        /// </summary>
        private void YB_FmMain_Init_TimePanel_Default_Val_Settings()
        {
            ValneFen.Settings.YBTimePanelDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBTimePanelDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                // Existence is checked through the data layer rather than directly, and the same
                // check is used by each loader here.
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_timepanel_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBTimePanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_timepanel_val_settings_xml_path);
                }
                else
                {
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_timepanel_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        LocalVar_Val = (ValneFen.Settings.YBTimePanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_timepanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_TimePanel_Default_Val_Settings", ex.Message);
            }

            // Receives the read result, or the untouched default instance if an exception was
            // logged.
            g_YB_TimePanel_Default_Value_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Loads the countdown defaults into g_YB_CountDown_Default_Value_Setting; note that this
        /// field name ends in Setting, not Settings.
        /// </summary>
        private void YB_FmMain_Init_CountDown_Default_Val_Settings()
        {
            ValneFen.Settings.YBCountDownDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBCountDownDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_countdown_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBCountDownDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_countdown_val_settings_xml_path);
                }
                else
                {
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_countdown_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        // The cast to YBCountDownDefaultValueSettings must match the type passed
                        // in, or the resulting exception is caught and the defaults are kept.
                        LocalVar_Val = (ValneFen.Settings.YBCountDownDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_countdown_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_CountDown_Default_Val_Settings", ex.Message);
            }

            // The countdown field is set on every path through this method.
            g_YB_CountDown_Default_Value_Setting = LocalVar_Val;
        }

        /// <summary>
        /// Loads the text panel defaults from the textpanel settings path into
        /// g_YB_TextPanel_Default_Value_Settings.
        /// </summary>
        private void YB_FmMain_Init_TextPanel_Default_Val_Settings()
        {
            ValneFen.Settings.YBTextPanelDefaultValueSettings LocalVar_Val = new ValneFen.Settings.YBTextPanelDefaultValueSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_textpanel_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBTextPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_textpanel_val_settings_xml_path);
                }
                else
                {
                    // On first run this creates the text panel file from a default-constructed
                    // object.
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_textpanel_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        LocalVar_Val = (ValneFen.Settings.YBTextPanelDefaultValueSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_textpanel_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_TextPanel_Default_Val_Settings", ex.Message);
            }

            // Stores either the file-backed object or the defaults.
            g_YB_TextPanel_Default_Value_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Loads the font table settings, of type YBAppSoftFontSettings, from the fonttable path
        /// into g_YB_FontTable_Val_Settings.
        /// </summary>
        private void YB_FmMain_Init_FontTable_Default_Val_Settings()
        {
            ValneFen.Settings.YBAppSoftFontSettings LocalVar_Val = new ValneFen.Settings.YBAppSoftFontSettings();
            if (g_YB_AppSoft_Xml_DataLayer == null)
            {
                g_YB_AppSoft_Xml_DataLayer = new ValneFen.Settings.YBAppSoftXmlDateLayer();
            }
            try
            {
                if (g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Check_Xml_Path_Exists(g_yb_appsoft_fonttable_val_settings_xml_path))
                {
                    LocalVar_Val = (ValneFen.Settings.YBAppSoftFontSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_fonttable_val_settings_xml_path);
                }
                else
                {
                    bool LocalVar_IsOk = g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Writer_Xml_Doc(LocalVar_Val, g_yb_appsoft_fonttable_val_settings_xml_path);
                    if (LocalVar_IsOk == true)
                    {
                        // Read-back after a successful write, as in the other loaders, so the
                        // field reflects the serialized state.
                        LocalVar_Val = (ValneFen.Settings.YBAppSoftFontSettings)g_YB_AppSoft_Xml_DataLayer.YB_AppSoft_Reader_Xml_Doc(LocalVar_Val, g_yb_appsoft_fonttable_val_settings_xml_path);
                    }
                }
            }
            catch (Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "YB_FmMain_Init_FontTable_Default_Val_Settings", ex.Message);
            }

            // Like the other loaders, this keeps the default-constructed font settings when
            // loading fails.
            g_YB_FontTable_Val_Settings = LocalVar_Val;
        }

        /// <summary>
        /// Applies g_selectlanguage and g_yb_language_type_enum to the form, so both must be set
        /// before this is called.
        /// </summary>
        private void YB_FmMain_Init_Language_Settings()
        {
            // The language string is turned into a culture name by replacing underscores with
            // hyphens, for example "zh_CN" becomes "zh-CN". Only the current thread's UI culture
            // changes, and a name the CultureInfo constructor does not recognize throws, which is
            // not caught here.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(g_selectlanguage.Replace('_', '-'));
            // Restores the control texts saved in store, so the Localize call below translates
            // from the original strings rather than from an earlier translation.
            GNU.Gettext.WinForms.Localizer.Revert(this, store);
            // Translates the form's controls using the shared catalog GobalData.allcatalog and
            // records what it changes in store for the next Revert.
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);
            // Moves the check mark in the Language menu to the entry for the current enum value.
            YB_FmMain_Set_Language_CheckState(g_yb_language_type_enum);
        }
        
        /// <summary>
        /// Updates the parts of the UI that the gettext pass does not reach: the title, the
        /// property grid, the scene tab and the toolbar style.
        /// </summary>
        private void YB_FmMain_Language_UI_Settings()
        {
            YB_FmMain_Set_UI_FmMain_Title_Language();
            // The grid is refreshed only when it shows an object, so its displayed texts are
            // redrawn for the new language.
            if (g_YB_PropertyGrid != null && g_YB_PropertyGrid.SelectedObject != null)
            {
                g_YB_PropertyGrid.Refresh();
            }
            // The tab text is looked up through the catalog at call time, so it follows whichever
            // language was last applied.
            if (g_YB_TabPage_Scene != null)
            {
                g_YB_TabPage_Scene.Text = GobalData.allcatalog.GetString("Program Preview");
            }
            // Runs last because it reads g_yb_language_type_enum, which the caller has already
            // updated.
            YB_FmMain_Set_ToolButton_Display_ImageAndText();
        }

        /// <summary>
        /// Sets the display style of the same 38 toolbar items in both branches, so an item added
        /// to one branch must also be added to the other to keep them in step.
        /// </summary>
        private void YB_FmMain_Set_ToolButton_Display_ImageAndText()
        {
            // Only Simplified Chinese shows text next to the icons, and every other language,
            // including Auto after detection, shows icons only.
            if (g_yb_language_type_enum == ValneFen.Language.YB_Language_Type_Enum.SimplifiedChinese)
            {
                this.toolStripButton_Create.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Open.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Save.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_SaveAs.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText; //另存为
                
                this.toolStripButton_Add_Program.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_Scenes.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_Add_Picture.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_txf.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_Video.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_Add_Time.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_Dial.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_Timer.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Add_Lunar.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStpBtn_Temperature.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStpBtn_Humidity.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStpBtn_Noise.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStpBtn_Light.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_Node_Delete.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_Adjust_Brightness.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_SysTime_Correct.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_Volume.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_FontLibs.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_ScreenSwitch.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_Bulletin.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStpSplitBtn_DisplayMode.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStrip_Btn_Send_Test.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_SendToUSB.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripBtn_Stop.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripBtn_Exit.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripButton_zoom_fix_window.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripButton_zoom_original.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripBtn_zoomin.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripBtn_zoomout.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripBtn_Seq_Up.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripBtn_Seq_Down.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripBtn_Seq_Top.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                this.toolStripBtn_Seq_Bottom.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                this.toolStripBtn_preview.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            else
            {
                // Icon-only branch: the items match the list above one for one, in the same order.
                this.toolStripButton_Create.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Open.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_SaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Add_Program.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_Scenes.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Add_Picture.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_txf.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_Video.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Add_Time.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_Dial.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_Timer.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Add_Lunar.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStpBtn_Temperature.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStpBtn_Humidity.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStpBtn_Noise.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStpBtn_Light.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Node_Delete.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Adjust_Brightness.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_SysTime_Correct.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_Volume.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_FontLibs.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_ScreenSwitch.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_Bulletin.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStpSplitBtn_DisplayMode.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStrip_Btn_Send_Test.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_SendToUSB.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripBtn_Stop.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripBtn_Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;

                this.toolStripButton_zoom_fix_window.DisplayStyle = ToolStripItemDisplayStyle.Image;
                this.toolStripButton_zoom_original.DisplayStyle = ToolStripItemDisplayStyle.Image;   //1:1标尺采样
                this.toolStripBtn_zoomin.DisplayStyle = ToolStripItemDisplayStyle.Image;             //放大
                this.toolStripBtn_zoomout.DisplayStyle = ToolStripItemDisplayStyle.Image;            //缩小

                this.toolStripBtn_Seq_Up.DisplayStyle = ToolStripItemDisplayStyle.Image;            //上移
                this.toolStripBtn_Seq_Down.DisplayStyle = ToolStripItemDisplayStyle.Image;          //下移
                this.toolStripBtn_Seq_Top.DisplayStyle = ToolStripItemDisplayStyle.Image;           //移到顶部
                this.toolStripBtn_Seq_Bottom.DisplayStyle = ToolStripItemDisplayStyle.Image;        //移到底部

                this.toolStripBtn_preview.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
        }

        private void YB_FmMain_Language_Settings_1(ValneFen.Language.YB_Language_Type_Enum yb_language_type_enum)
        {
        }

        /// <summary>
        /// The title string is passed through the catalog, so it shows the translation for the
        /// active language when the catalog has one.
        /// </summary>
        private void YB_FmMain_Set_UI_FmMain_Title_Language()
        {
            this.Text = GobalData.allcatalog.GetString("LedshowYQ 2015 ASYNC Media Editor");
        }

        private void YB_FmMain_Set_UI_Menu_File_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_Edit_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_Design_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_View_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_Settings_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_Language_Language()
        {
        }

        private void YB_FmMain_Set_UI_Menu_Help_Language()
        {
        }

        private void YB_FmMain_Set_UI_DockPanel_Language()
        {
        }

        /// <summary>
        /// Makes the Language menu behave like a radio group by clearing all 17 items and then
        /// checking the one matching the given value.
        /// </summary>
        private void YB_FmMain_Set_Language_CheckState(ValneFen.Language.YB_Language_Type_Enum yb_language_type_enum)
        {
            // All items are cleared first, so the previous selection never stays checked alongside
            // the new one.
            autoDetectToolStripMenuItem.Checked = false;
            englishToolStripMenuItem.Checked = false;
            simplifiedChineseToolStripMenuItem.Checked = false;
            traditionalChineseToolStripMenuItem.Checked = false;
            koreanToolStripMenuItem.Checked = false;
            japaneseToolStripMenuItem.Checked = false;
            frenchToolStripMenuItem.Checked = false;
            russianToolStripMenuItem.Checked = false;
            thaiToolStripMenuItem.Checked = false;
            arabicToolStripMenuItem.Checked = false; //阿拉伯
            germanToolStripMenuItem.Checked = false;
            spanishToolStripMenuItem.Checked = false;
            portugueseToolStripMenuItem.Checked = false;
            vietnameseToolStripMenuItem.Checked = false;
            kazakhToolStripMenuItem.Checked = false;
            croatianToolStripMenuItem.Checked = false;
            turkishToolStripMenuItem.Checked = false;
            // Each of the 17 enum values checks its own item, and any other value leaves every
            // item unchecked.
            switch (yb_language_type_enum)
            {
                case ValneFen.Language.YB_Language_Type_Enum.Auto:
                    autoDetectToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.English:
                    englishToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.SimplifiedChinese:
                    simplifiedChineseToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.TraditionalChinese:
                    traditionalChineseToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Korean:
                    koreanToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Japanese:
                    japaneseToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.French:
                    frenchToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Russian:
                    russianToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Thai:
                    thaiToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Arabic:
                    arabicToolStripMenuItem.Checked = true; //阿拉伯
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.German:
                    germanToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Spanish:
                    spanishToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Portuguese:
                    portugueseToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Vietnamese:
                    vietnameseToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Kazakh:
                    kazakhToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Croatian:
                    croatianToolStripMenuItem.Checked = true;
                    break;
                case ValneFen.Language.YB_Language_Type_Enum.Turkish:
                    turkishToolStripMenuItem.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shared Click handler for the language menu items. The clicked item's Tag names the
        /// language, and the handler applies, displays and saves it while keeping the tree
        /// selection.
        /// </summary>
        private void CheckItem_language_ItemClick(object sender, EventArgs e)
        {
            // Remembers the node selected before the switch so it can be reselected once the
            // language has changed.
            TreeNode SelectTreeNode = null;
            if (g_YB_Program_TreeView != null)
            {
                SelectTreeNode = g_YB_Program_TreeView.SelectedNode;
                if (SelectTreeNode != null)
                {
                    // The selection is moved to a related node before the switch: level 0 goes to
                    // its first child, levels 1 and 2 go to their parent, and level 3 goes to its
                    // grandparent.
                    if (SelectTreeNode.Level == 0)
                    {
                        // Assumes a level-0 node has at least one child, because Nodes[0] throws
                        // when the collection is empty.
                        g_YB_Program_TreeView.SelectedNode = SelectTreeNode.Nodes[0];
                    }
                    else if (SelectTreeNode.Level == 1)
                    {
                        g_YB_Program_TreeView.SelectedNode = SelectTreeNode.Parent;
                    }
                    else if (SelectTreeNode.Level == 2)
                    {
                        g_YB_Program_TreeView.SelectedNode = SelectTreeNode.Parent;
                    }
                    else if (SelectTreeNode.Level == 3)
                    {
                        g_YB_Program_TreeView.SelectedNode = SelectTreeNode.Parent.Parent;
                    }
                }
            }
            // Each menu item's Tag must be a string that Enum.Parse accepts, either a member name
            // with matching case or a number. A null Tag or an unknown name throws, and nothing
            // here catches it.
            string selecttype = (String)(((ToolStripMenuItem)sender).Tag);
            // Example: a Tag of "English" parses to that member's integer value, which is nonzero
            // here and so takes the else branch.
            int selectvalue = (int)Enum.Parse(typeof(ValneFen.Language.YB_Language_Type_Enum), selecttype);
            string selectinfo = "";
            // A value of 0 takes the detection path: the language type is obtained from
            // MUI.YB_Get_Language_Type instead of being the clicked value.
            if (selectvalue == 0)
            {
                // The detected type, not the zero value, is stored, so later code such as the
                // toolbar styling sees a concrete language.
                g_yb_language_type_enum = ValneFen.Language.MUI.YB_Get_Language_Type();
                selectinfo = Language.LanguageDescription.GetDescription(g_yb_language_type_enum);
            }
            else
            {
                // The description of the chosen language becomes g_selectlanguage, which
                // Init_Language_Settings then turns into a culture name. Descriptions must
                // therefore be culture names written with underscores or hyphens.
                selectinfo = Language.LanguageDescription.GetDescription((ValneFen.Language.YB_Language_Type_Enum)selectvalue);
                g_yb_language_type_enum = (ValneFen.Language.YB_Language_Type_Enum)selectvalue;
            }
            g_selectlanguage = selectinfo; //当前选择语言类型。
            // The choice is also copied into GobalData so code outside this form reads the same
            // language and type.
            GobalData.CurrentLanguage = g_selectlanguage;
            GobalData.gdata_yb_language_type_enum = g_yb_language_type_enum;
            // Must run after the fields above are set, because it builds the culture from
            // g_selectlanguage and sets the menu check from g_yb_language_type_enum.
            YB_FmMain_Init_Language_Settings();
            // Runs after the gettext pass so the title, tab and grid texts come from the newly
            // active catalog.
            YB_FmMain_Language_UI_Settings();

            // The chosen type is saved so the next start can use it.
            YB_FmMain_Save_Default_LanguageType(g_yb_language_type_enum);
            // Reselects the original node, returning the tree view to the state it was in before
            // the click.
            if (SelectTreeNode != null)
            {
                g_YB_Program_TreeView.SelectedNode = SelectTreeNode;
            }
        }
    }
}
