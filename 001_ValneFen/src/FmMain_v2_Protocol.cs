/*
 * Handles the custom window messages that the LED comm layer posts to the main form, and passes
 * every other message to the base DefWndProc. Connect and disconnect messages carry a connection
 * handle in WParam and an unmanaged ANSI network id in LParam. They update the shared socket list
 * in GobalData.g_ybcommsock, find the screen with that id across all group nodes, and set its
 * handle and tree icon. A refresh message reports a send thread's result in the status bar and
 * then saves or resets the screen it names. A text refresh message redraws the text preview onto
 * the design control of the selected picture.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

using ValneFen.YBProgram;
using YBLedShowCommCSharp;
using YQLedNetServerLib;
using YBUIDesignControl_v2;


namespace ValneFen 
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        protected override void DefWndProc(ref Message m)
        {
           
            switch (m.Msg)
            {
                case GobalData.WM_LED_ANALOG_Connect:
                    {
                        UInt32 hand = (UInt32)m.WParam;
                        // The id string is copied into managed memory first. LParam is freed at
                        // the end of the case, so each such message must be handled only once.
                        String net_id = Marshal.PtrToStringAnsi(m.LParam);
                        net_id = net_id.Trim();
                        YBSocketInfo socket_info = new YBSocketInfo();
                        socket_info.netid = net_id;
                        socket_info.dwhand = hand;
                        GobalData.g_ybcommsock.Add(socket_info);

                        if (g_YB_Program_TreeView != null)
                        {
                            int group_count = g_YB_Program_TreeView.Nodes.Count;
                            if (group_count > 0)
                            {
                                // Each top-level node's Tag is taken as a YBGroup, so the search
                                // spans every group.
                                YBGroup[] ybgroup = new YBGroup[group_count];
                                for (int i = 0; i < group_count; i++)
                                {
                                    ybgroup[i] = (YBGroup)g_YB_Program_TreeView.Nodes[i].Tag;
                                }
                                YBScreen ybscreen = YBLedFormPubMethod.YB_Get_YBScreenByNetId(ybgroup, net_id);
                                if (ybscreen != null)
                                {
                                    // The device parameters are applied to the connection before
                                    // the handle is stored on the screen. The alive tick is the
                                    // screen's heartbeat interval plus 5, so a heartbeat of 30
                                    // gives 35.
                                    GobalData.g_ledcomm.YQ_SetDevParam(hand, ybscreen.DstAddr, ybscreen.SrcAddr, (byte)ybscreen.ProtocolVer, (byte)ybscreen.ProtocolType, (Int16)ybscreen.device_type, (byte)ybscreen.EncryptionType);
                                    GobalData.g_ledcomm.YQ_SetLedAliveTick(hand, ybscreen.heartbeat_interval + 5);
                                    ybscreen.dwhand = hand;

                                    // The screen's tree node switches to the online icon. An id
                                    // with no matching screen changes only the socket list.
                                    ybscreen.soft_screen_node.ImageIndex = (int)ImgIndex.led_online;
                                    ybscreen.soft_screen_node.SelectedImageIndex = (int)ImgIndex.led_online;
                                }
                            }
                        }
                      

                        Marshal.FreeHGlobal(m.LParam);
                        break;
                    }
                case GobalData.WM_LED_ANALOG_DisConnect:
                    {
                        UInt32 hand = (UInt32)m.WParam;
                        String net_id = Marshal.PtrToStringAnsi(m.LParam);
                        net_id = net_id.Trim();
                        YBSocketInfo socket_info = new YBSocketInfo();
                        socket_info.netid = net_id;
                        socket_info.dwhand = hand;
                        GobalData.g_ybcommsock.Delete(socket_info);
                        if (g_YB_Program_TreeView != null)
                        {
                            int group_count = g_YB_Program_TreeView.Nodes.Count;
                            if (group_count > 0)
                            {
                                YBGroup[] ybgroup = new YBGroup[group_count];
                                for (int i = 0; i < group_count; i++)
                                {
                                    ybgroup[i] = (YBGroup)g_YB_Program_TreeView.Nodes[i].Tag;
                                }
                                YBScreen ybscreen = YBLedFormPubMethod.YB_Get_YBScreenByNetId(ybgroup, net_id);
                                if (ybscreen != null)
                                {
                                    // The stored handle is reset to 0, and the node's icon
                                    // switches to the off image.
                                    ybscreen.dwhand = 0;

                                    ybscreen.soft_screen_node.ImageIndex = (int)ImgIndex.led_Off;
                                    ybscreen.soft_screen_node.SelectedImageIndex = (int)ImgIndex.led_Off;
            
                                }
                            }
                        }
                        Marshal.FreeHGlobal(m.LParam);
                        break;
                    }
                case GobalData.WM_LED_ANALOG_RECVDATA:
                    {
                        // Received-data messages are consumed here and never reach the base
                        // handler.
                        UInt32 hand = (UInt32)m.WParam;
 
                        break;
                    }
                case GobalData.WM_LED_ANALOG_BUTTON_ENABLE_REFRESH:
                    {
      
                        // WParam points to an ANSI string naming the screen. LParam is marshalled
                        // into a GobalData.My_lParam structure, whose szShowInfo goes to the
                        // status bar.
                        IntPtr ptr = m.WParam;
                        string szShowInfo = Marshal.PtrToStringAnsi(ptr);
                        GobalData.My_lParam param = new GobalData.My_lParam();
                        Type type_TMyParam = param.GetType();
                        param = (GobalData.My_lParam)m.GetLParam(type_TMyParam);

                       StatusLabel_StatusInfo.Text = param.szShowInfo;

                        // For a display-parameter send that ended in failure, mismatch,
                        // incompatibility or success, the screen's display mode is refreshed. Its
                        // display mode and OE minimum are then saved under its scan path.
                        if (param.CommThreadType == (LedCommThreadType.ScreenDPARA))
                        {
                            if (param.enum_SendStatus == (GobalData.SendStatus.Send_Failed) || param.enum_SendStatus == (GobalData.SendStatus.Send_Paras_Disaccord)
                              || param.enum_SendStatus == (GobalData.SendStatus.Send_UnCompatible) || param.enum_SendStatus == (GobalData.SendStatus.Send_Failed)
                              || param.enum_SendStatus == (GobalData.SendStatus.Send_Sucessed))
                            {
                                // As in the branch below, an unmatched identifier is skipped.
                                YBScreen currentscreen = GobalData.GetSelectYBScreen(g_YB_Program_TreeView,szShowInfo);
                                if (currentscreen != null)
                                {
                                    RefreshScreenDisplayMode(currentscreen);
                                    TxcXmlTools.Save_DparaInfo(currentscreen.scan_path, currentscreen.ybtx.DPARA.Display_Mode, currentscreen.ybtx.DPARA.OE_Min);
                                }
                            }
                        }
                        else if (param.enum_SendStatus == (GobalData.SendStatus.Send_Failed) || param.enum_SendStatus == (GobalData.SendStatus.Send_Paras_Disaccord)
                            || param.enum_SendStatus == (GobalData.SendStatus.Send_UnCompatible) || param.enum_SendStatus == (GobalData.SendStatus.Send_Failed)
                            || param.enum_SendStatus == (GobalData.SendStatus.Send_Sucessed))
                        {
                            // For any other thread type, the same finished statuses reset the
                            // screen to Send_No_Send and drop its send thread reference. Any other
                            // status only updates the status bar.
                            YBScreen currentscreen = GobalData.GetSelectYBScreen(g_YB_Program_TreeView, szShowInfo);
                            if (currentscreen != null)
                            {
                                currentscreen.sendstatus = GobalData.SendStatus.Send_No_Send;
                                currentscreen.sendthread = null;
                            }

                        }
                        break;
                    }
                case GobalData.WM_LED_ANALOG_REFRESHTEXT:
                    {
                        YBLedPreivewMethod led_preview_method = new YBLedPreivewMethod();
                        // The text image is rendered again with the mode last stored in
                        // g_yb_txt_showstyle.
                        Bitmap bmp = led_preview_method.YB_Preview_Refresh_TxtImage(g_yb_txt_showstyle);

                        Control perview_temp_control = null;
                        TreeNode perview_node = g_YB_Program_TreeView.SelectedNode;
                        if (perview_node != null && perview_node.Tag is YBPicture)
                        {
                            YBPicture percurrentpicture = (YBPicture)perview_node.Tag;
                            YBDesignCtrlPicture temp_ctrl_pic = YB_FmMain_Get_YBDesignCtrlPicture_By_CsGuid(percurrentpicture.csGuid);
                            perview_temp_control = temp_ctrl_pic;
                        }
                        // The bitmap is applied only when a picture node is selected and its
                        // design control exists; otherwise it is discarded.
                        if (bmp != null )
                        {
                            if (perview_temp_control != null)
                            {
                                perview_temp_control.BackgroundImage = bmp;
                            }
                        }
                        break;
                    }
                default:
                    {
                        // Every message not listed above keeps the default window handling.
                        base.DefWndProc(ref m);
                        break;
                    }
            }
        }
    }
}
