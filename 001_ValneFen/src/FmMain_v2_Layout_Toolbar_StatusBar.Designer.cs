using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;

using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Net.Sockets;

using YBLog;
using YBUIDesignControl_v2;
using XPTable.Models;
using YQLedNetServerLib;
using GNU.Gettext;
using DynamicTypeDescriptor;

using YBLedShowCommCSharp;
using YBObjectPreview;
namespace ValneFen
{
    partial class FmMain_v2
    {
        /// <summary>
        /// Toolbar images load from the FmMain_v2 resources by "&lt;name&gt;.Image" keys, so
        /// renaming a button means renaming its resource entry too.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Type CFmMainObj = typeof(FmMain_v2);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(CFmMainObj);

            #region FmMain_v2 [Part 3]
            checkTheScreenStateToolStripMenuItem.Click += new System.EventHandler(this.checkTheScreenStateToolStripMenuItem_Click);

            toolStripSeparator17.Name = "toolStripSeparator17";
            toolStripSeparator17.Size = new System.Drawing.Size(261, 6);

            bulletinManageToolStripMenuItem1.Name = "bulletinManageToolStripMenuItem1";
            bulletinManageToolStripMenuItem1.Size = new System.Drawing.Size(264, 22);
            bulletinManageToolStripMenuItem1.Text = "Bulletin Manage";
            bulletinManageToolStripMenuItem1.Visible = false;
            bulletinManageToolStripMenuItem1.Click += new System.EventHandler(this.bulletinManageToolStripMenuItem1_Click);

            toolStripSeparator13.Name = "toolStripSeparator13";
            toolStripSeparator13.Size = new System.Drawing.Size(261, 6);
            toolStripSeparator13.Visible = false;

            userManagerToolStripMenuItem.Name = "userManagerToolStripMenuItem";
            userManagerToolStripMenuItem.Size = new System.Drawing.Size(264, 22);
            userManagerToolStripMenuItem.Text = "User Manage";
            userManagerToolStripMenuItem.Click += new System.EventHandler(this.userManagerToolStripMenuItem_Click);


            commonCommandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.playingSDToolStripMenuItem,  this.playingUSBToolStripMenuItem, toolStripSeparator28, this.volumeToolStripMenuItem,  this.adjustBrightnessToolStripMenuItem,  this.timingToolStripMenuItem1, toolStripSeparator18, this.turnOnToolStripMenuItem, this.turnOffToolStripMenuItem, this.timeForSwitchToolStripMenuItem});
            commonCommandToolStripMenuItem.Name = "commonCommandToolStripMenuItem";
            commonCommandToolStripMenuItem.Size = new System.Drawing.Size(153, 21);
            commonCommandToolStripMenuItem.Text = "Common Command(&C)";

            playingSDToolStripMenuItem.Name = "playingSDToolStripMenuItem";
            playingSDToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            playingSDToolStripMenuItem.Text = "Playing SD";
            playingSDToolStripMenuItem.Click += new System.EventHandler(this.playingSDToolStripMenuItem_Click);

            playingUSBToolStripMenuItem.Name = "playingUSBToolStripMenuItem";
            playingUSBToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            playingUSBToolStripMenuItem.Text = "Playing USB";
            playingUSBToolStripMenuItem.Click += new System.EventHandler(this.playingUSBToolStripMenuItem_Click);

            toolStripSeparator28.Name = "toolStripSeparator28";
            toolStripSeparator28.Size = new System.Drawing.Size(174, 6);

            volumeToolStripMenuItem.Name = "volumeToolStripMenuItem";
            volumeToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            volumeToolStripMenuItem.Text = "Adjust Volume";
            volumeToolStripMenuItem.Click += new System.EventHandler(this.volumeToolStripMenuItem_Click);

            adjustBrightnessToolStripMenuItem.Name = "adjustBrightnessToolStripMenuItem";
            adjustBrightnessToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            adjustBrightnessToolStripMenuItem.Text = "Adjust Brightness";
            adjustBrightnessToolStripMenuItem.Click += new System.EventHandler(this.adjustBrightnessToolStripMenuItem_Click);

            timingToolStripMenuItem1.Name = "timingToolStripMenuItem1";
            timingToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            timingToolStripMenuItem1.Text = "Correction time";
            timingToolStripMenuItem1.Click += new System.EventHandler(this.timingToolStripMenuItem1_Click);

            toolStripSeparator18.Name = "toolStripSeparator18";
            toolStripSeparator18.Size = new System.Drawing.Size(174, 6);

            turnOnToolStripMenuItem.Name = "turnOnToolStripMenuItem";
            turnOnToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            turnOnToolStripMenuItem.Text = "Turn On";
            turnOnToolStripMenuItem.Click += new System.EventHandler(this.turnOnToolStripMenuItem_Click);

            turnOffToolStripMenuItem.Name = "turnOffToolStripMenuItem";
            turnOffToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            turnOffToolStripMenuItem.Text = "Turn Off";
            turnOffToolStripMenuItem.Click += new System.EventHandler(this.turnOffToolStripMenuItem_Click);

            timeForSwitchToolStripMenuItem.Name = "timeForSwitchToolStripMenuItem";
            timeForSwitchToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            timeForSwitchToolStripMenuItem.Text = "Time for switch";
            timeForSwitchToolStripMenuItem.Click += new System.EventHandler(this.timeForSwitchToolStripMenuItem_Click);

            advancedConfigurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.logoConfigurationToolStripMenuItem,  this.sensorsConfigurationToolStripMenuItem,  this.installFontToolStripMenuItem });
            advancedConfigurationToolStripMenuItem.Name = "advancedConfigurationToolStripMenuItem";
            advancedConfigurationToolStripMenuItem.Size = new System.Drawing.Size(176, 21);
            advancedConfigurationToolStripMenuItem.Text = "Advanced Configuration(&A)";

            logoConfigurationToolStripMenuItem.Name = "logoConfigurationToolStripMenuItem";
            logoConfigurationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            logoConfigurationToolStripMenuItem.Text = "Start logo configuration";
            logoConfigurationToolStripMenuItem.Click += new System.EventHandler(this.logoConfigurationToolStripMenuItem_Click);

            sensorsConfigurationToolStripMenuItem.Name = "sensorsConfigurationToolStripMenuItem";
            sensorsConfigurationToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            sensorsConfigurationToolStripMenuItem.Text = "Sensors configuration";
            sensorsConfigurationToolStripMenuItem.Click += new System.EventHandler(this.sensorsConfigurationToolStripMenuItem_Click);

            installFontToolStripMenuItem.Name = "installFontToolStripMenuItem";
            installFontToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            installFontToolStripMenuItem.Text = "Font Library";
            installFontToolStripMenuItem.Visible = false;
            installFontToolStripMenuItem.Click += new System.EventHandler(this.installFontToolStripMenuItem_Click);


            groupComToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {sendTheGroupScreenProgramToolStripMenuItem, toolStripSeparator20,  this.groupVolumeToolStripMenuItem,  this.groupAdjustBrightnessToolStripMenuItem,  this.groupCorrectionTimeToolStripMenuItem, toolStripSeparator19, this.groupTurnOnToolStripMenuItem,  this.groupTurnOffToolStripMenuItem,  this.groupTimeForSwitchToolStripMenuItem});
            groupComToolStripMenuItem.Name = "groupComToolStripMenuItem";
            groupComToolStripMenuItem.Size = new System.Drawing.Size(168, 21);
            groupComToolStripMenuItem.Text = "Group Communication(&G)";

            sendTheGroupScreenProgramToolStripMenuItem.Name = "sendTheGroupScreenProgramToolStripMenuItem";
            sendTheGroupScreenProgramToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            sendTheGroupScreenProgramToolStripMenuItem.Text = "Group send program";
            sendTheGroupScreenProgramToolStripMenuItem.Click += new System.EventHandler(this.sendTheGroupScreenProgramToolStripMenuItem_Click);

            toolStripSeparator20.Name = "toolStripSeparator20";
            toolStripSeparator20.Size = new System.Drawing.Size(214, 6);

            groupVolumeToolStripMenuItem.Name = "groupVolumeToolStripMenuItem";
            groupVolumeToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupVolumeToolStripMenuItem.Text = "Group volume";
            groupVolumeToolStripMenuItem.Click += new System.EventHandler(this.groupVolumeToolStripMenuItem_Click);

            groupAdjustBrightnessToolStripMenuItem.Name = "groupAdjustBrightnessToolStripMenuItem";
            groupAdjustBrightnessToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupAdjustBrightnessToolStripMenuItem.Text = "Group adjust brightness";
            groupAdjustBrightnessToolStripMenuItem.Click += new System.EventHandler(this.groupAdjustBrightnessToolStripMenuItem_Click);

            groupCorrectionTimeToolStripMenuItem.Name = "groupCorrectionTimeToolStripMenuItem";
            groupCorrectionTimeToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupCorrectionTimeToolStripMenuItem.Text = "Group correction time";
            groupCorrectionTimeToolStripMenuItem.Click += new System.EventHandler(this.groupCorrectionTimeToolStripMenuItem_Click);

            toolStripSeparator19.Name = "toolStripSeparator19";
            toolStripSeparator19.Size = new System.Drawing.Size(214, 6);

            groupTurnOnToolStripMenuItem.Name = "groupTurnOnToolStripMenuItem";
            groupTurnOnToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupTurnOnToolStripMenuItem.Text = "Group turn on";
            groupTurnOnToolStripMenuItem.Click += new System.EventHandler(this.groupTurnOnToolStripMenuItem_Click);

            groupTurnOffToolStripMenuItem.Name = "groupTurnOffToolStripMenuItem";
            groupTurnOffToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupTurnOffToolStripMenuItem.Text = "Group turn off";
            groupTurnOffToolStripMenuItem.Click += new System.EventHandler(this.groupTurnOffToolStripMenuItem_Click);

            groupTimeForSwitchToolStripMenuItem.Name = "groupTimeForSwitchToolStripMenuItem";
            groupTimeForSwitchToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            groupTimeForSwitchToolStripMenuItem.Text = "Group time for switch";
            groupTimeForSwitchToolStripMenuItem.Click += new System.EventHandler(this.groupTimeForSwitchToolStripMenuItem_Click);


            toolsTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {simpleVideoConvertToolStripMenuItem,videoConvertToolStripMenuItem});
            toolsTToolStripMenuItem.Name = "toolsTToolStripMenuItem";
            toolsTToolStripMenuItem.Size = new System.Drawing.Size(67, 21);
            toolsTToolStripMenuItem.Text = "Tools(&T)";

            simpleVideoConvertToolStripMenuItem.Name = "simpleVideoConvertToolStripMenuItem";
            simpleVideoConvertToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            simpleVideoConvertToolStripMenuItem.Text = "Simple Video Convert";
            simpleVideoConvertToolStripMenuItem.Click += new System.EventHandler(this.simpleVideoConvertToolStripMenuItem_Click);

            videoConvertToolStripMenuItem.Name = "videoConvertToolStripMenuItem";
            videoConvertToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            videoConvertToolStripMenuItem.Text = "Professional Video Convert";
            videoConvertToolStripMenuItem.Click += new System.EventHandler(this.videoConvertToolStripMenuItem_Click);


            languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 
                this.autoDetectToolStripMenuItem, 
                this.englishToolStripMenuItem, 
                this.simplifiedChineseToolStripMenuItem, 
                this.traditionalChineseToolStripMenuItem, 
                this.koreanToolStripMenuItem, 
                this.japaneseToolStripMenuItem, 
                this.frenchToolStripMenuItem, 
                this.russianToolStripMenuItem,
                this.thaiToolStripMenuItem,
                this.arabicToolStripMenuItem ,
                this.germanToolStripMenuItem, 
                this.spanishToolStripMenuItem, 
                this.portugueseToolStripMenuItem,
                this.vietnameseToolStripMenuItem, 
                this.kazakhToolStripMenuItem,
                this.croatianToolStripMenuItem,
                this.turkishToolStripMenuItem
            });
            languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            languageToolStripMenuItem.Size = new System.Drawing.Size(91, 21);
            languageToolStripMenuItem.Text = "Language(&L)";

            autoDetectToolStripMenuItem.Name = "autoDetectToolStripMenuItem";
            autoDetectToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            autoDetectToolStripMenuItem.Tag = "0";
            autoDetectToolStripMenuItem.Text = "Auto Detect";
            autoDetectToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            englishToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            englishToolStripMenuItem.Tag = "1";
            englishToolStripMenuItem.Text = "English";
            englishToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            simplifiedChineseToolStripMenuItem.Name = "simplifiedChineseToolStripMenuItem";
            simplifiedChineseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            simplifiedChineseToolStripMenuItem.Tag = "2";
            simplifiedChineseToolStripMenuItem.Text = "Simplified Chinese";
            simplifiedChineseToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            traditionalChineseToolStripMenuItem.Name = "traditionalChineseToolStripMenuItem";
            traditionalChineseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            traditionalChineseToolStripMenuItem.Tag = "3";
            traditionalChineseToolStripMenuItem.Text = "Traditional Chinese";
            traditionalChineseToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            koreanToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            koreanToolStripMenuItem.Tag = "4";
            koreanToolStripMenuItem.Text = "Korean";
            koreanToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            japaneseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            japaneseToolStripMenuItem.Tag = "5";
            japaneseToolStripMenuItem.Text = "Japanese";
            japaneseToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            frenchToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            frenchToolStripMenuItem.Tag = "6";
            frenchToolStripMenuItem.Text = "French";
            frenchToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            russianToolStripMenuItem.Name = "russianToolStripMenuItem";
            russianToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            russianToolStripMenuItem.Tag = "7";
            russianToolStripMenuItem.Text = "Russian";
            russianToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            thaiToolStripMenuItem.Name = "thaiToolStripMenuItem";
            thaiToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            thaiToolStripMenuItem.Tag = "8";
            thaiToolStripMenuItem.Text = "Thai";
            thaiToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            arabicToolStripMenuItem.Name = "arabicToolStripMenuItem";
            arabicToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            arabicToolStripMenuItem.Tag = "9";
            arabicToolStripMenuItem.Text = "Arabic";
            arabicToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            germanToolStripMenuItem.Name = "germanToolStripMenuItem";
            germanToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            germanToolStripMenuItem.Tag = "10";
            germanToolStripMenuItem.Text = "German";
            germanToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            spanishToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            spanishToolStripMenuItem.Tag = "11";
            spanishToolStripMenuItem.Text = "Spanish";
            spanishToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            portugueseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            portugueseToolStripMenuItem.Tag = "12";
            portugueseToolStripMenuItem.Text = "Portuguese";
            portugueseToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            vietnameseToolStripMenuItem.Name = "vietnameseToolStripMenuItem";
            vietnameseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            vietnameseToolStripMenuItem.Tag = "13";
            vietnameseToolStripMenuItem.Text = "Vietnamese";
            vietnameseToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            kazakhToolStripMenuItem.Name = "kazakhToolStripMenuItem";
            kazakhToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            kazakhToolStripMenuItem.Tag = "14";
            kazakhToolStripMenuItem.Text = "Kazakh";
            kazakhToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            croatianToolStripMenuItem.Name = "croatianToolStripMenuItem";
            croatianToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            croatianToolStripMenuItem.Tag = "15";
            croatianToolStripMenuItem.Text = "Croatian";
            croatianToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);

            turkishToolStripMenuItem.Name = "turkishToolStripMenuItem";
            turkishToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            turkishToolStripMenuItem.Tag = "16";
            turkishToolStripMenuItem.Text = "Turkish";
            turkishToolStripMenuItem.Click += new EventHandler(CheckItem_language_ItemClick);




            helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.userManualToolStripMenuItem,  this.aboutToolStripMenuItem, this.updateToolStripMenuItem });
            helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            helpHToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            helpHToolStripMenuItem.Text = "Help(&H)";

            userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            userManualToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            userManualToolStripMenuItem.Text = "User Manual";
            userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);

            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            aboutToolStripMenuItem.Text = "About";
            aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);

            updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            updateToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            updateToolStripMenuItem.Text = "Update";
            updateToolStripMenuItem.Visible = false;
            updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
            #endregion


            #region toolStrip1 [Part 3]
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[]{this.toolStripButton_Create
                                                     ,this.toolStripButton_Open
                                                     ,this.toolStripButton_Save
                                                     ,this.toolStripButton_SaveAs
                                                     ,this.toolStripSeparator8
                                                     ,this.toolStripButton_Add_Program
                                                     ,this.toolStripButton_Add_Scenes
                                                     ,this.toolStripSeparator9
                                                     ,this.toolStripButton_Add_Picture
                                                     ,this.toolStripButton_Add_txf
                                                     ,this.toolStripButton_Add_Video
                                                     ,this.toolStripButton_Add_Time
                                                     ,this.toolStripButton_Add_Dial
                                                     ,this.toolStripButton_Add_Timer
                                                     ,this.toolStripButton_Add_Lunar
                                                     ,this.toolStpBtn_Temperature
                                                     ,this.toolStpBtn_Humidity
                                                     ,this.toolStpBtn_Noise
                                                     ,this.toolStpBtn_Light
                                                     ,this.toolStripButton_Node_Delete
                                                     ,this.toolStripSeparator11
                                                     ,this.toolStripButton_Volume
                                                     ,this.toolStripButton_Adjust_Brightness
                                                     ,this.toolStripButton_SysTime_Correct
                                                     ,this.toolStripButton_FontLibs
                                                     ,this.toolStripButton_ScreenSwitch
                                                     ,this.toolStripSeparator10
                                                     ,this.toolStpSplitBtn_DisplayMode
                                                     ,this.toolStripSeparator30
                                                     ,this.toolStripButton_Bulletin
                                                     ,this.toolStripSeparator12
                                                     ,this.toolStripBtn_send
                                                     ,this.toolStripButton_SendToUSB
                                                     , this.toolStrip_Btn_Send_Test
                                                     ,this.toolStripBtn_Stop
                                                     ,this.toolStripSeparator24
                                                     ,this.toolStripBtn_Exit});
            toolStrip1.Location = new System.Drawing.Point(0, 25);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip1.Size = new System.Drawing.Size(1326, 40);
            toolStrip1.TabIndex = 21;
            toolStrip1.Text = "toolStrip1";


            toolStripButton_Create.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Create.Image"));
            toolStripButton_Create.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Create.Name = "toolStripButton_Create";
            toolStripButton_Create.Size = new System.Drawing.Size(38, 37);
            toolStripButton_Create.Text = "New";
            toolStripButton_Create.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Create.Click += new System.EventHandler(this.toolStripButton_Create_Click);


            toolStripButton_Open.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Open.Image"));
            toolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Open.Name = "toolStripButton_Open";
            toolStripButton_Open.Size = new System.Drawing.Size(44, 37);
            toolStripButton_Open.Text = "Open";
            toolStripButton_Open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Open.ToolTipText = "Open";
            toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);


            toolStripButton_Save.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Save.Image"));
            toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Save.Name = "toolStripButton_Save";
            toolStripButton_Save.Size = new System.Drawing.Size(39, 37);
            toolStripButton_Save.Text = "Save";
            toolStripButton_Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Save.Visible = false;
            toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);


            toolStripButton_SaveAs.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_SaveAs.Image"));
            toolStripButton_SaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_SaveAs.Name = "toolStripButton_SaveAs";
            toolStripButton_SaveAs.Size = new System.Drawing.Size(57, 37);
            toolStripButton_SaveAs.Text = "Save As";
            toolStripButton_SaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_SaveAs.Click += new System.EventHandler(this.toolStripButton_SaveAs_Click);


            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(6, 40);
            //toolStripButton_Add_Program
            toolStripButton_Add_Program.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Program.Image"));
            toolStripButton_Add_Program.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Program.Name = "toolStripButton_Add_Program";
            toolStripButton_Add_Program.Size = new System.Drawing.Size(63, 37);
            toolStripButton_Add_Program.Text = "Program";
            toolStripButton_Add_Program.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Program.Click += new System.EventHandler(this.toolStripButton_Add_Program__Click);

            //toolStripButton_Add_Scenes
            toolStripButton_Add_Scenes.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Scenes.Image"));
            toolStripButton_Add_Scenes.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Scenes.Name = "toolStripButton_Add_Scenes";
            toolStripButton_Add_Scenes.Size = new System.Drawing.Size(52, 37);
            toolStripButton_Add_Scenes.Text = "Scenes";
            toolStripButton_Add_Scenes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Scenes.Visible = false;
            toolStripButton_Add_Scenes.Click += new System.EventHandler(this.toolStripButton_Add_Scenes_Click);


            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(6, 40);

            toolStripButton_Add_Picture.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Picture.Image"));
            toolStripButton_Add_Picture.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Picture.Name = "toolStripButton_Add_Picture";
            toolStripButton_Add_Picture.Size = new System.Drawing.Size(51, 37);
            toolStripButton_Add_Picture.Text = "Picture";
            toolStripButton_Add_Picture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Picture.Click += new System.EventHandler(this.toolStripButton_Add_Picture_Click);

            //toolStripButton_Add_txf
            toolStripButton_Add_txf.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_txf.Image"));
            toolStripButton_Add_txf.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_txf.Name = "toolStripButton_Add_txf";
            toolStripButton_Add_txf.Size = new System.Drawing.Size(55, 37);
            toolStripButton_Add_txf.Text = "Subtitle";
            toolStripButton_Add_txf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_txf.Click += new System.EventHandler(this.toolStripButton_Add_txf_Click);


            toolStripButton_Add_Video.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Video.Image"));
            toolStripButton_Add_Video.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Video.Name = "toolStripButton_Add_Video";
            toolStripButton_Add_Video.Size = new System.Drawing.Size(46, 37);
            toolStripButton_Add_Video.Text = "Video";
            toolStripButton_Add_Video.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Video.Click += new System.EventHandler(this.toolStripButton_Add_Video_Click);

            //toolStripButton_Add_Time
            toolStripButton_Add_Time.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Time.Image"));
            toolStripButton_Add_Time.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Time.Name = "toolStripButton_Add_Time";
            toolStripButton_Add_Time.Size = new System.Drawing.Size(40, 37);
            toolStripButton_Add_Time.Text = "Time";
            toolStripButton_Add_Time.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Time.Click += new System.EventHandler(this.toolStripButton_Add_Time_Click);

            //toolStripButton_Add_Dial
            toolStripButton_Add_Dial.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Dial.Image"));
            toolStripButton_Add_Dial.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Dial.Name = "toolStripButton_Add_Dial";
            toolStripButton_Add_Dial.Size = new System.Drawing.Size(34, 37);
            toolStripButton_Add_Dial.Text = "Dial";
            toolStripButton_Add_Dial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Dial.Click += new System.EventHandler(this.toolStripButton_Add_Dial_Click);

            //toolStripButton_Add_Timer
            toolStripButton_Add_Timer.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Timer.Image"));
            toolStripButton_Add_Timer.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Timer.Name = "toolStripButton_Add_Timer";
            toolStripButton_Add_Timer.Size = new System.Drawing.Size(45, 37);
            toolStripButton_Add_Timer.Text = "Timer";
            toolStripButton_Add_Timer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Timer.Click += new System.EventHandler(this.toolStripButton_Add_Timer_Click);


            toolStripButton_Add_Lunar.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Add_Lunar.Image"));
            toolStripButton_Add_Lunar.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Add_Lunar.Name = "toolStripButton_Add_Lunar";
            toolStripButton_Add_Lunar.Size = new System.Drawing.Size(44, 37);
            toolStripButton_Add_Lunar.Text = "Lunar";
            toolStripButton_Add_Lunar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Add_Lunar.Click += new System.EventHandler(this.toolStripButton_Add_Lunar_Click);


            toolStpBtn_Temperature.Image = (System.Drawing.Image)(resources.GetObject("toolStpBtn_Temperature.Image"));
            toolStpBtn_Temperature.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStpBtn_Temperature.Name = "toolStpBtn_Temperature";
            toolStpBtn_Temperature.Size = new System.Drawing.Size(87, 37);
            toolStpBtn_Temperature.Text = "Temperature";
            toolStpBtn_Temperature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStpBtn_Temperature.Click += new System.EventHandler(this.toolStpBtn_Temperature_Click);

            //toolStpBtn_Humidity
            toolStpBtn_Humidity.Image = (System.Drawing.Image)(resources.GetObject("toolStpBtn_Humidity.Image"));
            toolStpBtn_Humidity.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStpBtn_Humidity.Name = "toolStpBtn_Humidity";
            toolStpBtn_Humidity.Size = new System.Drawing.Size(63, 37);
            toolStpBtn_Humidity.Text = "Humidity";
            toolStpBtn_Humidity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStpBtn_Humidity.Click += new System.EventHandler(this.toolStpBtn_Humidity_Click);


            toolStpBtn_Noise.Image = (System.Drawing.Image)(resources.GetObject("toolStpBtn_Noise.Image"));
            toolStpBtn_Noise.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStpBtn_Noise.Name = "toolStpBtn_Noise";
            toolStpBtn_Noise.Size = new System.Drawing.Size(46, 37);
            toolStpBtn_Noise.Text = "Noise";
            toolStpBtn_Noise.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStpBtn_Noise.Click += new System.EventHandler(this.toolStpBtn_Noise_Click);


            toolStpBtn_Light.Image = (System.Drawing.Image)(resources.GetObject("toolStpBtn_Light.Image"));
            toolStpBtn_Light.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStpBtn_Light.Name = "toolStpBtn_Light";
            toolStpBtn_Light.Size = new System.Drawing.Size(40, 37);
            toolStpBtn_Light.Text = "Light";
            toolStpBtn_Light.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStpBtn_Light.Visible = false;
            toolStpBtn_Light.Click += new System.EventHandler(this.toolStpBtn_Light_Click);


            toolStripButton_Node_Delete.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Node_Delete.Image"));
            toolStripButton_Node_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Node_Delete.Name = "toolStripButton_Node_Delete";
            toolStripButton_Node_Delete.Size = new System.Drawing.Size(49, 37);
            toolStripButton_Node_Delete.Text = "Delete";
            toolStripButton_Node_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Node_Delete.Click += new System.EventHandler(this.toolStripButton_Node_Delete_Click);


            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(6, 40);
            //toolStripButton_Volume
            toolStripButton_Volume.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Volume.Image"));
            toolStripButton_Volume.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Volume.Name = "toolStripButton_Volume";
            toolStripButton_Volume.Size = new System.Drawing.Size(56, 37);
            toolStripButton_Volume.Text = "Volume";
            toolStripButton_Volume.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Volume.Click += new System.EventHandler(this.toolStripButton_Volume_Click);


            toolStripButton_Adjust_Brightness.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Adjust_Brightness.Image"));
            toolStripButton_Adjust_Brightness.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Adjust_Brightness.Name = "toolStripButton_Adjust_Brightness";
            toolStripButton_Adjust_Brightness.Size = new System.Drawing.Size(73, 37);
            toolStripButton_Adjust_Brightness.Text = "Brightness";
            toolStripButton_Adjust_Brightness.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Adjust_Brightness.Click += new System.EventHandler(this.toolStripButton_Adjust_Brightness_Click);


            toolStripButton_SysTime_Correct.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_SysTime_Correct.Image"));
            toolStripButton_SysTime_Correct.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_SysTime_Correct.Name = "toolStripButton_SysTime_Correct";
            toolStripButton_SysTime_Correct.Size = new System.Drawing.Size(102, 37);
            toolStripButton_SysTime_Correct.Text = "Correction time";
            toolStripButton_SysTime_Correct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_SysTime_Correct.Click += new System.EventHandler(this.toolStripButton_SysTime_Correct_Click);


            toolStripButton_FontLibs.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_FontLibs.Image"));
            toolStripButton_FontLibs.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_FontLibs.Name = "toolStripButton_FontLibs";
            toolStripButton_FontLibs.Size = new System.Drawing.Size(76, 37);
            toolStripButton_FontLibs.Text = "Font_Install";
            toolStripButton_FontLibs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_FontLibs.Visible = false;
            toolStripButton_FontLibs.Click += new System.EventHandler(this.toolStripButton_FontLibs_Click);


            toolStripButton_ScreenSwitch.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_ScreenSwitch.Image"));
            toolStripButton_ScreenSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_ScreenSwitch.Name = "toolStripButton_ScreenSwitch";
            toolStripButton_ScreenSwitch.Size = new System.Drawing.Size(92, 37);
            toolStripButton_ScreenSwitch.Text = "Screen_Switch";
            toolStripButton_ScreenSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_ScreenSwitch.Visible = false;
            toolStripButton_ScreenSwitch.Click += new System.EventHandler(this.toolStripButton_ScreenSwitch_Click);


            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(6, 40);
            //toolStpSplitBtn_DisplayMode
            toolStpSplitBtn_DisplayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStpMenuItem_VedioMode,
            this.toolStpMenuItem_Recommend,
            this.toolStpMenuItem_TextMode});
            toolStpSplitBtn_DisplayMode.Image = (System.Drawing.Image)(resources.GetObject("toolStpSplitBtn_DisplayMode.Image"));
            toolStpSplitBtn_DisplayMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStpSplitBtn_DisplayMode.Name = "toolStpSplitBtn_DisplayMode";
            toolStpSplitBtn_DisplayMode.Size = new System.Drawing.Size(136, 37);
            toolStpSplitBtn_DisplayMode.Text = "Recommend Mode";
            toolStpSplitBtn_DisplayMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            //toolStpMenuItem_VedioMode
            toolStpMenuItem_VedioMode.Size = new System.Drawing.Size(193, 22);
            toolStpMenuItem_VedioMode.Name = "toolStpMenuItem_VedioMode";
            toolStpMenuItem_VedioMode.Text = "Video(High Refresh)";
            toolStpMenuItem_VedioMode.Click += new System.EventHandler(this.toolStpMenuItem_VedioMode_Click);
            //toolStpMenuItem_Recommend
            toolStpMenuItem_Recommend.Name = "toolStpMenuItem_Recommend";
            toolStpMenuItem_Recommend.Size = new System.Drawing.Size(193, 22);
            toolStpMenuItem_Recommend.Text = "Recommend Mode";
            toolStpMenuItem_Recommend.Click += new System.EventHandler(this.toolStpMenuItem_Recommend_Click);
            //toolStpMenuItem_TextMode
            toolStpMenuItem_TextMode.Name = "toolStpMenuItem_TextMode";
            toolStpMenuItem_TextMode.Size = new System.Drawing.Size(193, 22);
            toolStpMenuItem_TextMode.Text = "Text Mode";
            toolStpMenuItem_TextMode.Click += new System.EventHandler(this.toolStpMenuItem_TextMode_Click);


            toolStripSeparator30.Name = "toolStripSeparator30";
            toolStripSeparator30.Size = new System.Drawing.Size(6, 40);

            toolStripButton_Bulletin.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_Bulletin.Image"));
            toolStripButton_Bulletin.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_Bulletin.Name = "toolStripButton_Bulletin";
            toolStripButton_Bulletin.Size = new System.Drawing.Size(54, 37);
            toolStripButton_Bulletin.Text = "Bulletin";
            toolStripButton_Bulletin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_Bulletin.Visible = false;
            toolStripButton_Bulletin.Click += new System.EventHandler(this.toolStripButton_Bulletin_Click);


            toolStripSeparator12.Name = "toolStripSeparator12";
            toolStripSeparator12.Size = new System.Drawing.Size(6, 40);
            toolStripSeparator12.Visible = false;


            toolStripBtn_send.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_send.Image"));
            toolStripBtn_send.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_send.Name = "toolStripBtn_send";
            toolStripBtn_send.Size = new System.Drawing.Size(66, 37);
            toolStripBtn_send.Text = "Send test";
            toolStripBtn_send.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_send.Visible = false;
            toolStripBtn_send.Click += new System.EventHandler(this.toolStripBtn_send_Click);


            toolStripButton_SendToUSB.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_SendToUSB.Image"));
            toolStripButton_SendToUSB.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_SendToUSB.Name = "toolStripButton_SendToUSB";
            toolStripButton_SendToUSB.Size = new System.Drawing.Size(36, 37);
            toolStripButton_SendToUSB.Text = "USB";
            toolStripButton_SendToUSB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_SendToUSB.Click += new System.EventHandler(this.toolStripButton_SendToUSB_Click);


            toolStrip_Btn_Send_Test.Image = (System.Drawing.Image)(resources.GetObject("toolStrip_Btn_Send_Test.Image"));
            toolStrip_Btn_Send_Test.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStrip_Btn_Send_Test.Name = "toolStrip_Btn_Send_Test";
            toolStrip_Btn_Send_Test.Size = new System.Drawing.Size(41, 37);
            toolStrip_Btn_Send_Test.Text = "Send";
            toolStrip_Btn_Send_Test.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStrip_Btn_Send_Test.Click += new System.EventHandler(this.toolStrip_Btn_Send_Test_Click);


            toolStripBtn_Stop.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Stop.Image"));
            toolStripBtn_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Stop.Name = "toolStripBtn_Stop";
            toolStripBtn_Stop.Size = new System.Drawing.Size(39, 37);
            toolStripBtn_Stop.Text = "Stop";
            toolStripBtn_Stop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Stop.Click += new System.EventHandler(this.toolStripBtn_Stop_Click);

            toolStripSeparator24.Name = "toolStripSeparator24";
            toolStripSeparator24.Size = new System.Drawing.Size(6, 40);
            //toolStripBtn_Exit
            toolStripBtn_Exit.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Exit.Image"));
            toolStripBtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Exit.Name = "toolStripBtn_Exit";
            toolStripBtn_Exit.Size = new System.Drawing.Size(36, 37);
            toolStripBtn_Exit.Text = "Quit";
            toolStripBtn_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Exit.Click += new System.EventHandler(this.toolStripBtn_Exit_Click);
            #endregion

            #region miniToolStrip [Part 3]
            miniToolStrip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            miniToolStrip.AutoSize = false;
            miniToolStrip.CanOverflow = false;
            miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            miniToolStrip.GripMargin = new System.Windows.Forms.Padding(1);
            miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            miniToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            miniToolStrip.Location = new System.Drawing.Point(0, 35);
            miniToolStrip.Name = "miniToolStrip";
            miniToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            miniToolStrip.Size = new System.Drawing.Size(35, 32);
            miniToolStrip.Stretch = true;
            miniToolStrip.TabIndex = 1;
            #endregion

            #region statusStrip1 [Part 3]
            statusStrip1.Items.AddRange(new ToolStripItem[] { 
            this.toolStatus_x, 
            this.toolStatus_y, 
            this.toolStatus_w, 
            this.toolStatus_h, 
            this.toolStatus_path, 
            this.StatusLabel_User, 
            this.StatusProgress_Total,
            this.StatusLabel_ProgressLocation,
            this.StatusLabel_StatusInfo,
            this.toolStatus_zoompercet});
            statusStrip1.Location = new System.Drawing.Point(0, 535);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1326, 26);
            statusStrip1.TabIndex = 40;
            statusStrip1.Text = "statusStrip1";
            //toolStatus_x
            toolStatus_x.Name = "toolStatus_x";
            toolStatus_x.Size = new System.Drawing.Size(0, 21);
            //toolStatus_y
            toolStatus_y.Name = "toolStatus_y";
            toolStatus_y.Size = new System.Drawing.Size(0, 21);
            //toolStatus_w
            toolStatus_w.Name = "toolStatus_w";
            toolStatus_w.Size = new System.Drawing.Size(0, 21);
            //toolStatus_h
            toolStatus_h.Name = "toolStatus_h";
            toolStatus_h.Size = new System.Drawing.Size(0, 21);
            //toolStatus_path
            toolStatus_path.Name = "toolStatus_path";
            toolStatus_path.Size = new System.Drawing.Size(0, 21);
            //StatusLabel_User
            StatusLabel_User.AutoSize = false;
            StatusLabel_User.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            StatusLabel_User.Name = "StatusLabel_User";
            StatusLabel_User.Size = new System.Drawing.Size(192, 21);
            //StatusProgress_Total
            StatusProgress_Total.AutoSize = false;
            StatusProgress_Total.Name = "StatusProgress_Total";
            StatusProgress_Total.Padding = new System.Windows.Forms.Padding(1);
            StatusProgress_Total.Size = new System.Drawing.Size(240, 20);
            StatusProgress_Total.Visible = false;
            //StatusLabel_ProgressLocation
            StatusLabel_ProgressLocation.AutoSize = false;
            StatusLabel_ProgressLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            StatusLabel_ProgressLocation.Name = "StatusLabel_ProgressLocation";
            StatusLabel_ProgressLocation.Size = new System.Drawing.Size(250, 21);
            //StatusLabel_StatusInfo
            StatusLabel_StatusInfo.AutoSize = false;
            StatusLabel_StatusInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            StatusLabel_StatusInfo.Name = "StatusLabel_StatusInfo";
            StatusLabel_StatusInfo.Size = new System.Drawing.Size(250, 21);
            StatusLabel_StatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //toolStatus_zoompercet
            toolStatus_zoompercet.AutoSize = false;
            toolStatus_zoompercet.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            toolStatus_zoompercet.Name = "toolStatus_zoompercet";
            toolStatus_zoompercet.Size = new System.Drawing.Size(200, 21);
            toolStatus_zoompercet.Text = "100%";
            toolStatus_zoompercet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            #endregion

            #region MainPanel [Part 3]
            //MainPanel
            this.MainPanel.Controls.Add(this.Main_Panel_middle);
            this.MainPanel.Controls.Add(this.MainPanel_right);
            this.MainPanel.Controls.Add(this.MainPanel_Left);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 65);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1326, 470);
            this.MainPanel.TabIndex = 45;
            #endregion

            #region Main_Panel_middle [Part 3]
            Main_Panel_middle.Controls.Add(panel_middle);
            Main_Panel_middle.Controls.Add(toolStrip_shortcut_menu);
            Main_Panel_middle.Controls.Add(panel_resource);
            Main_Panel_middle.Dock = System.Windows.Forms.DockStyle.Fill;
            Main_Panel_middle.Location = new System.Drawing.Point(176, 0);
            Main_Panel_middle.Name = "Main_Panel_middle";
            Main_Panel_middle.Size = new System.Drawing.Size(937, 470);
            Main_Panel_middle.TabIndex = 35;

            //panel_middle
            panel_middle.Controls.Add(panel_middle_middle);
            panel_middle.Controls.Add(panel_middle_right);
            panel_middle.Controls.Add(panel_middle_left);
            panel_middle.Controls.Add(panel_middle_bottom_up);
            panel_middle.Controls.Add(panel_middle_top);
            panel_middle.Dock = System.Windows.Forms.DockStyle.Fill;
            panel_middle.Location = new System.Drawing.Point(0, 0);
            panel_middle.Name = "panel_middle";
            panel_middle.Size = new System.Drawing.Size(937, 288);
            panel_middle.TabIndex = 32;

            //panel_middle_middle
            panel_middle_middle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            panel_middle_middle.AutoScroll = true;
            panel_middle_middle.Location = new System.Drawing.Point(5, 5);
            panel_middle_middle.Name = "panel_middle_middle";
            panel_middle_middle.Size = new System.Drawing.Size(927, 278);
            panel_middle_middle.TabIndex = 5;
            panel_middle_middle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_middle_middle_MouseDown);
            //panel_middle_right
            panel_middle_right.Dock = System.Windows.Forms.DockStyle.Right;
            panel_middle_right.Location = new System.Drawing.Point(932, 5);
            panel_middle_right.Name = "panel_middle_right";
            panel_middle_right.Size = new System.Drawing.Size(5, 278);
            panel_middle_right.TabIndex = 4;
            //panel_middle_left
            panel_middle_left.Dock = System.Windows.Forms.DockStyle.Left;
            panel_middle_left.Location = new System.Drawing.Point(0, 5);
            panel_middle_left.Name = "panel_middle_left";
            panel_middle_left.Size = new System.Drawing.Size(5, 278);
            panel_middle_left.TabIndex = 3;
            //panel_middle_bottom_up
            panel_middle_bottom_up.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel_middle_bottom_up.Location = new System.Drawing.Point(0, 283);
            panel_middle_bottom_up.Name = "panel_middle_bottom_up";
            panel_middle_bottom_up.Size = new System.Drawing.Size(937, 5);
            panel_middle_bottom_up.TabIndex = 2;
            //panel_middle_top
            panel_middle_top.Dock = System.Windows.Forms.DockStyle.Top;
            panel_middle_top.Location = new System.Drawing.Point(0, 0);
            panel_middle_top.Name = "panel_middle_top";
            panel_middle_top.Size = new System.Drawing.Size(937, 5);
            panel_middle_top.TabIndex = 0;

            //toolStrip_shortcut_menu
            toolStrip_shortcut_menu.Dock = System.Windows.Forms.DockStyle.Bottom;
            toolStrip_shortcut_menu.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel_zoom_times, 
            this.toolStripButton_zoom_fix_window, 
            this.toolStripButton_zoom_original, 
            this.toolStripBtn_zoomin, 
            this.toolStripBtn_zoomout, 
            this.toolStripBtn_lock, 
            this.toolStripBtn_Unlock, 
            this.toolStripBtn_Seq_Up, 
            this.toolStripBtn_Seq_Down, 
            this.toolStripBtn_Seq_Top, 
            this.toolStripBtn_Seq_Bottom,
            this.toolStripBtn_preview});
            toolStrip_shortcut_menu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            toolStrip_shortcut_menu.Location = new System.Drawing.Point(0, 288);
            toolStrip_shortcut_menu.Name = "toolStrip_shortcut_menu";
            toolStrip_shortcut_menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip_shortcut_menu.Size = new System.Drawing.Size(937, 40);
            toolStrip_shortcut_menu.TabIndex = 31;
            toolStrip_shortcut_menu.Text = "toolStrip1";

            toolStripLabel_zoom_times.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            toolStripLabel_zoom_times.Font = new System.Drawing.Font("微软雅黑", 12F);
            toolStripLabel_zoom_times.Name = "toolStripLabel_zoom_times";
            toolStripLabel_zoom_times.Size = new System.Drawing.Size(0, 0);
            toolStripLabel_zoom_times.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;


            toolStripButton_zoom_fix_window.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_zoom_fix_window.Image"));
            toolStripButton_zoom_fix_window.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_zoom_fix_window.Name = "toolStripButton_zoom_fix_window";
            toolStripButton_zoom_fix_window.Size = new System.Drawing.Size(52, 37);
            toolStripButton_zoom_fix_window.Text = "AutoFit";
            toolStripButton_zoom_fix_window.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_zoom_fix_window.Click += new EventHandler(this.toolStripButton_zoom_fix_window_Click);


            toolStripButton_zoom_original.Image = (System.Drawing.Image)(resources.GetObject("toolStripButton_zoom_original.Image"));
            toolStripButton_zoom_original.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton_zoom_original.Name = "toolStripButton_zoom_original";
            toolStripButton_zoom_original.Size = new System.Drawing.Size(58, 37);
            toolStripButton_zoom_original.Text = "Original";
            toolStripButton_zoom_original.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton_zoom_original.Click += new EventHandler(this.toolStripButton_zoom_original_Click);


            toolStripBtn_zoomin.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_zoomin.Image"));
            toolStripBtn_zoomin.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_zoomin.Name = "toolStripBtn_zoomin";
            toolStripBtn_zoomin.Size = new System.Drawing.Size(46, 37);
            toolStripBtn_zoomin.Text = "Zoom";
            toolStripBtn_zoomin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_zoomin.Click += new EventHandler(this.toolStripBtn_zoomin_Click);


            toolStripBtn_zoomout.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_zoomout.Image"));
            toolStripBtn_zoomout.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_zoomout.Name = "toolStripBtn_zoomout";
            toolStripBtn_zoomout.Size = new System.Drawing.Size(56, 37);
            toolStripBtn_zoomout.Text = "Narrow";
            toolStripBtn_zoomout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_zoomout.Click += new EventHandler(this.toolStripBtn_zoomout_Click);


            toolStripBtn_lock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripBtn_lock.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_lock.Image"));
            toolStripBtn_lock.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_lock.Name = "toolStripBtn_lock";
            toolStripBtn_lock.Size = new System.Drawing.Size(23, 20);
            toolStripBtn_lock.Text = "Lock";
            toolStripBtn_lock.Visible = false;
            toolStripBtn_lock.Click += new EventHandler(this.toolStripBtn_lock_Click);


            toolStripBtn_Unlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripBtn_Unlock.Enabled = false;
            toolStripBtn_Unlock.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Unlock.Image"));
            toolStripBtn_Unlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Unlock.Name = "toolStripBtn_Unlock";
            toolStripBtn_Unlock.Size = new System.Drawing.Size(23, 20);
            toolStripBtn_Unlock.Text = "Unlock";
            toolStripBtn_Unlock.ToolTipText = "Unlock";
            toolStripBtn_Unlock.Visible = false;
            toolStripBtn_Unlock.Click += new EventHandler(this.toolStripBtn_Unlock_Click);


            toolStripBtn_Seq_Up.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Seq_Up.Image"));
            toolStripBtn_Seq_Up.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Seq_Up.Name = "toolStripBtn_Seq_Up";
            toolStripBtn_Seq_Up.Size = new System.Drawing.Size(84, 37);
            toolStripBtn_Seq_Up.Text = "Upper Layer";
            toolStripBtn_Seq_Up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Seq_Up.Click += new EventHandler(this.toolStripBtn_Seq_Up_Click);

            //toolStripBtn_Seq_Down
            toolStripBtn_Seq_Down.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Seq_Down.Image"));
            toolStripBtn_Seq_Down.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Seq_Down.Name = "toolStripBtn_Seq_Down";
            toolStripBtn_Seq_Down.Size = new System.Drawing.Size(82, 37);
            toolStripBtn_Seq_Down.Text = "Lower Layer";
            toolStripBtn_Seq_Down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Seq_Down.Click += new EventHandler(this.toolStripBtn_Seq_Down_Click);
            //toolStripBtn_Seq_Top
            toolStripBtn_Seq_Top.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Seq_Top.Image"));
            toolStripBtn_Seq_Top.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Seq_Top.Name = "toolStripBtn_Seq_Top";
            toolStripBtn_Seq_Top.Size = new System.Drawing.Size(70, 37);
            toolStripBtn_Seq_Top.Text = "Top Layer";
            toolStripBtn_Seq_Top.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Seq_Top.Click += new EventHandler(this.toolStripBtn_Seq_Top_Click);


            toolStripBtn_Seq_Bottom.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_Seq_Bottom.Image"));
            toolStripBtn_Seq_Bottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_Seq_Bottom.Name = "toolStripBtn_Seq_Bottom";
            toolStripBtn_Seq_Bottom.Size = new System.Drawing.Size(90, 37);
            toolStripBtn_Seq_Bottom.Text = "Bottom Layer";
            toolStripBtn_Seq_Bottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripBtn_Seq_Bottom.Click += new EventHandler(this.toolStripBtn_Seq_Bottom_Click);

            //toolStripBtn_preview
            toolStripBtn_preview.Image = (System.Drawing.Image)(resources.GetObject("toolStripBtn_preview.Image"));
            toolStripBtn_preview.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripBtn_preview.Name = "toolStripBtn_preview";
            toolStripBtn_preview.Size = new System.Drawing.Size(56, 37);
            toolStripBtn_preview.Text = "Preview";
            toolStripBtn_preview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;




            //panel_resource
            panel_resource.Controls.Add(this.tabControl_ScreenProgram);
            panel_resource.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel_resource.Location = new System.Drawing.Point(0, 328);
            panel_resource.Margin = new System.Windows.Forms.Padding(0);
            panel_resource.Name = "panel_resource";
            panel_resource.Size = new System.Drawing.Size(937, 142);
            panel_resource.TabIndex = 30;
            //tabControl_ScreenProgram
            tabControl_ScreenProgram.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Screen);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Group);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Program);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Picture);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Marquee);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Video);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Time);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Dial);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Timer);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Lunar);

            tabControl_ScreenProgram.Controls.Add(this.tabPage_Temperature);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Humidity);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Noise);
            tabControl_ScreenProgram.Controls.Add(this.tabPage_Light);
            tabControl_ScreenProgram.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl_ScreenProgram.ItemSize = new System.Drawing.Size(0, 1);
            tabControl_ScreenProgram.Location = new System.Drawing.Point(0, 0);
            tabControl_ScreenProgram.Margin = new System.Windows.Forms.Padding(1);
            tabControl_ScreenProgram.Name = "tabControl_ScreenProgram";
            tabControl_ScreenProgram.Padding = new System.Drawing.Point(0, 0);
            tabControl_ScreenProgram.SelectedIndex = 0;
            tabControl_ScreenProgram.Size = new System.Drawing.Size(937, 142);
            tabControl_ScreenProgram.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControl_ScreenProgram.TabIndex = 0;


            #endregion


            #region tabPage_Screen [Part 3]
            //tabPage_Screen
            tabPage_Screen.BackColor = System.Drawing.SystemColors.Control;
            tabPage_Screen.Controls.Add(this.label_Screen_Title);
            tabPage_Screen.Controls.Add(this.lab_screen_UdpPort_Val);
            tabPage_Screen.Controls.Add(this.lab_screen_TcpPort_Val);
            tabPage_Screen.Controls.Add(this.lab_screen_IP_Val);
            tabPage_Screen.Controls.Add(this.lab_ScreenSpecifications_Val);
            tabPage_Screen.Controls.Add(this.lab_screen_ControllerType_Val);
            tabPage_Screen.Controls.Add(this.lab_screen_UdpPort);
            tabPage_Screen.Controls.Add(this.label_screen_TcpPort);
            tabPage_Screen.Controls.Add(this.lab_screen_IP);
            tabPage_Screen.Controls.Add(this.lab_ScreenSpecifications);
            tabPage_Screen.Controls.Add(this.lab_screen_storage_space_value);
            tabPage_Screen.Controls.Add(this.lab_screen_network_communication_value);
            tabPage_Screen.Controls.Add(this.lab_screen_playing_program_value);

            tabPage_Screen.Controls.Add(this.lab_screen_playing_program);
            tabPage_Screen.Controls.Add(this.lab_screen_network_communication);
            tabPage_Screen.Controls.Add(this.lab_screen_storage_space);
            tabPage_Screen.Controls.Add(this.lab_screen_ControllerType);
            tabPage_Screen.Location = new System.Drawing.Point(4, 5);
            tabPage_Screen.Margin = new System.Windows.Forms.Padding(0);
            tabPage_Screen.Name = "tabPage_Screen";
            tabPage_Screen.Size = new System.Drawing.Size(929, 133);
            tabPage_Screen.TabIndex = 0;
            tabPage_Screen.Text = "Screen";
            tabPage_Screen.UseVisualStyleBackColor = true;



            label_Screen_Title.AutoSize = true;
            label_Screen_Title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label_Screen_Title.ForeColor = System.Drawing.Color.Black;
            label_Screen_Title.Location = new System.Drawing.Point(4, 4);
            label_Screen_Title.Name = "label_Screen_Title";
            label_Screen_Title.Size = new System.Drawing.Size(41, 12);
            label_Screen_Title.TabIndex = 1;
            #endregion

        }
    }
}
