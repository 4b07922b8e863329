/*
 * Opens a session with an LED control card and checks that the card suits this software, then
 * tears the session down again. YB_LedNet_Login gets a client handle according to
 * yb_screen.network_mode, sets device parameters on it, logs in and pings. It then rejects the
 * card if the reported controller type differs from yb_screen.device_type, or if its firmware
 * version is listed as incompatible in the device-list XML. YB_LedUDP_Login does the same over a
 * broadcast handle. On each failure after a handle exists, the handle is released before false is
 * returned, and progress text goes to callback_CommShowNoticeMessage. A file-size helper and the
 * callback delegate types complete the file.
 */
using System;
using System.Collections;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;
using YQLedNetServerLib;
using YBLedShowCommCSharp;
using ValneFen.YBProgram;
using YBLog;
namespace ValneFen
{
    public partial class YBLedPubComm
    {
        /// <summary>
        /// Returns true only when connect, login, ping, controller-type check and, unless
        /// ballow_uncompatible is set, the firmware check all pass. On success dwhand stays open
        /// for the caller, who must later call YB_LedNet_Logout. read_pinginfo holds the first ping
        /// reply, and ack holds the last library acknowledgement.
        /// </summary>
        public bool YB_LedNet_Login(YBScreenSendInfo screensendinfo, ref uint dwhand, ref return_type ack, ref YQ_LedNet_PingInfo read_pinginfo, bool ballow_uncompatible, ref string szerrormessage)
        {
            bool flag = false;
            // Each notice is the localized text plus a CRLF, so messages shown through the
            // callback appear one per line.
            string format = "{0}\r\n";
            string text = "";
            // Counts the extra connect attempts made in network_mode 3.
            int num = 0;
            try
            {
                string ip = screensendinfo.yb_screen.ip;
                int tcp_port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;
                string ddns = screensendinfo.yb_screen.ddns;
                text = string.Format(format, GobalData.allcatalog.GetString("Working with TCP connection to control card..."));
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, text);
                }
                // In mode 3 the card is first reached by its seq_id, and the IP it reports
                // replaces the configured one before the TCP client is created below.
                if (screensendinfo.yb_screen.network_mode == 3)
                {
                    flag = GobalData.g_ledcomm.YQ_LedVan_ConnectTo(screensendinfo.yb_screen.seq_id);
                    // The first attempt plus at most 10 retries spaced 1 s apart. With num going 0
                    // to 9, that is up to 11 calls and about 10 s of waiting before giving up.
                    while (!flag && num < 10)
                    {
                        Thread.Sleep(1000);
                        flag = GobalData.g_ledcomm.YQ_LedVan_ConnectTo(screensendinfo.yb_screen.seq_id);
                        num++;
                    }
                    if (!flag)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        if (this.callback_CommShowExcuteResult != null)
                        {
                            this.callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                        }
                        this._errormsg = "TCP Connection Failed!";
                        // The error code is taken from m_LedShow_Comm, not from g_ledcomm, which
                        // made the call.
                        this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        bool result = false;
                        return result;
                    }
                    flag = GobalData.g_ledcomm.YQ_LedVan_GetCardIp(screensendinfo.yb_screen.seq_id, ref ip);
                    if (!flag)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        if (this.callback_CommShowExcuteResult != null)
                        {
                            this.callback_CommShowExcuteResult(ip, YBOperateCode.CsConn.ToString("X"), YBResult.Failed, "TCP Connect " + ip);
                        }
                        this._errormsg = "TCP Connection Failed!";
                        this._errorcode = this.m_LedShow_Comm.Error_Code.ToString();
                        bool result = false;
                        return result;
                    }
                    // Writes the card's reported IP back into the shared screen object, so later
                    // users of yb_screen see it. The local ip also feeds YQ_CreateClient in the
                    // mode 0/3 branch below.
                    screensendinfo.yb_screen.ip = ip;
                }
                // Mode 1 reuses a handle derived from the shared g_ybcommsock. Modes 0 and 3
                // create a client by IP and port, and mode 2 creates one by DDNS name and port.
                // For any other mode no branch runs and dwhand keeps the value the caller passed
                // in.
                if (screensendinfo.yb_screen.network_mode == 1)
                {
                    dwhand = get_screen_dwhand(screensendinfo.yb_screen, GobalData.g_ybcommsock);
                }
                else if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 3)
                {
                    dwhand = GobalData.g_ledcomm.YQ_CreateClient(ip, (uint)tcp_port, new LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                else if (screensendinfo.yb_screen.network_mode == 2)
                {
                    dwhand = GobalData.g_ledcomm.YQ_CreateClientByName(ddns, tcp_port.ToString(), new LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
                }
                // A zero handle means no connection was made. Nothing has been created yet, so
                // there is nothing to release.
                if (dwhand == 0u)
                {
                    text = string.Format(format, GobalData.allcatalog.GetString("TCP connection control card failed!"));
                    szerrormessage = text;
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    bool result = false;
                    return result;
                }
                // Addressing, protocol version/type, device type and encryption are set on the
                // handle before the first request (login) is sent over it.
                GobalData.g_ledcomm.YQ_SetDevParam(dwhand, screensendinfo.yb_screen.DstAddr, screensendinfo.yb_screen.SrcAddr, screensendinfo.yb_screen.ProtocolVer, screensendinfo.yb_screen.ProtocolType, (short)screensendinfo.yb_screen.device_type, screensendinfo.yb_screen.EncryptionType);
                text = string.Format(format, GobalData.allcatalog.GetString("Are logining control card..."));
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, text);
                }
                flag = GobalData.g_ledcomm.YQ_UserLogin(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref ack, user, pwd);
                // Login fails either when the call itself fails or when the card answers with a
                // non-zero r_status.
                if (!flag || ack.r_status != 0)
                {
                    // Error code 17 from the card gets the "model mismatch" message instead of the
                    // generic login failure. Both paths release the handle the same way.
                    if (ack.r_error == 17)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        // Only modes 0, 2 and 3 own a client created above. The mode 1 handle
                        // belongs to the shared socket and is left open.
                        if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2 || screensendinfo.yb_screen.network_mode == 3)
                        {
                            GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                        }
                        return false;
                    }
                    text = string.Format(format, GobalData.allcatalog.GetString("Logining control card failed!"));
                    szerrormessage = text;
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2 || screensendinfo.yb_screen.network_mode == 3)
                    {
                        GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
                    }
                    bool result = false;
                    return result;
                }
                else
                {
                    text = string.Format(format, GobalData.allcatalog.GetString("Is Ping control card..."));
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    int deviceType = 0;
                    ArrayList arrayList = new ArrayList();
                    int card_num = 0;
                    // After a successful login, failures are cleaned up through YB_LedNet_Logout,
                    // which logs out and then destroys owned clients. The login-failure paths
                    // above only destroy.
                    flag = Send_Ping(dwhand, 15, ref ack, ref arrayList, ref card_num);
                    if (!flag || ack.r_status != 0)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("Ping control card failed!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        if (this.callback_CommShowExcuteResult != null)
                        {
                            // "030A" is the operation code reported for the ping step, in the same
                            // hex-string form as YBOperateCode.CsConn.ToString("X").
                            this.callback_CommShowExcuteResult(ip, "030A", YBResult.Failed, "Ping " + ip);
                        }
                        this.YB_LedNet_Logout(screensendinfo, dwhand, ref ack);
                        bool result = false;
                        return result;
                    }
                    // Only the first ping entry is used. If the list came back empty, the index
                    // throws, the catch below logs it, and the method returns false.
                    read_pinginfo = (YQ_LedNet_PingInfo)arrayList[0];
                    // The firmware version bytes are read as ASCII text and compared as strings in
                    // Get_Firmware_Compatible.
                    string firmwareVersion = Encoding.ASCII.GetString(read_pinginfo.FirmwareVersion);
                    deviceType = (int)read_pinginfo.ControllerType;
                    // The controller type reported by the card must equal the configured
                    // device_type. For example, configured 5 against reported 7 logs out and
                    // fails.
                    if (screensendinfo.yb_screen.device_type != deviceType)
                    {
                        this.YB_LedNet_Logout(screensendinfo, dwhand, ref ack);
                        text = string.Format(format, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        bool result = false;
                        return result;
                    }
                    // With ballow_uncompatible true the firmware list is not consulted, so a
                    // listed version still logs in.
                    if (!ballow_uncompatible && !this.Get_Firmware_Compatible(firmwareVersion, screensendinfo.yb_screen))
                    {
                        this.YB_LedNet_Logout(screensendinfo, dwhand, ref ack);
                        text = string.Format(format, GobalData.allcatalog.GetString("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware."));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        bool result = false;
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the library or from the XML lookup, is logged
                // and turned into false. A handle created before the throw is not released on this
                // path.
                ProgramLogger.Logger.Error("YB_LedNet_Login", ex);
                bool result = false;
                return result;
            }
            // Reaching here means the ping step succeeded, so flag is true.
            return flag;
        }
        /// <summary>
        /// Mirrors YB_LedNet_Login, but the session runs over a UDP broadcast handle instead of a
        /// per-card client. The ping uses 3 where the TCP path uses 15. On every failure after the
        /// handle exists, the broadcast is closed through YB_LedUDP_Logout.
        /// </summary>
        public bool YB_LedUDP_Login(YBScreenSendInfo screensendinfo, ref uint broadhand, ref return_type ack, ref YQ_LedNet_PingInfo read_pinginfo, bool ballow_uncompatible, ref string szerrormessage)
        {
            bool flag = false;
            string format = "{0}\r\n";
            string text = "";
            try
            {
                string ip = screensendinfo.yb_screen.ip;
                int tcp_port = screensendinfo.yb_screen.tcp_port;
                string user = screensendinfo.yb_screen.user;
                string pwd = screensendinfo.yb_screen.pwd;
                broadhand = GobalData.g_ledcomm.YQ_InitBroadCast("255.255.255.255", 5007u);
                if (broadhand == 0u)
                {
                    text = string.Format(format, GobalData.allcatalog.GetString("UDP broadcast initial failed!"));
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    bool result = false;
                    return result;
                }
                GobalData.g_ledcomm.YQ_SetDevParam(broadhand, screensendinfo.yb_screen.DstAddr, screensendinfo.yb_screen.SrcAddr, screensendinfo.yb_screen.ProtocolVer, screensendinfo.yb_screen.ProtocolType, (short)screensendinfo.yb_screen.device_type, screensendinfo.yb_screen.EncryptionType);
                text = string.Format(format, GobalData.allcatalog.GetString("Are logining control card..."));
                if (this.callback_CommShowNoticeMessage != null)
                {
                    this.callback_CommShowNoticeMessage(ip, text);
                }
                flag = GobalData.g_ledcomm.YQ_UserLogin(broadhand, GobalData.DEFULT_TIMEOUT_SEC, ref ack, user, pwd);
                if (!flag || ack.r_status != 0)
                {
                    if (ack.r_error == 17)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        // Unlike the TCP path, both login-failure cases close the broadcast here
                        // rather than destroying a client.
                        this.YB_LedUDP_Logout(broadhand);
                        return false;
                    }
                    text = string.Format(format, GobalData.allcatalog.GetString("Logining control card failed!"));
                    szerrormessage = text;
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    this.YB_LedUDP_Logout(broadhand);
                    bool result = false;
                    return result;
                }
                else
                {
                    text = string.Format(format, GobalData.allcatalog.GetString("Is Ping control card..."));
                    if (this.callback_CommShowNoticeMessage != null)
                    {
                        this.callback_CommShowNoticeMessage(ip, text);
                    }
                    int deviceType = 0;
                    ArrayList arrayList = new ArrayList();
                    int card_num = 0;
                    flag = Send_Ping(broadhand, 3, ref ack, ref arrayList, ref card_num);
                    if (!flag || ack.r_status != 0)
                    {
                        text = string.Format(format, GobalData.allcatalog.GetString("Ping control card failed!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        if (this.callback_CommShowExcuteResult != null)
                        {
                            this.callback_CommShowExcuteResult(ip, "030A", YBResult.Failed, "Ping " + ip);
                        }
                        this.YB_LedUDP_Logout(broadhand);
                        bool result = false;
                        return result;
                    }
                    // As in the TCP login, an empty reply list throws here and the catch returns
                    // false.
                    read_pinginfo = (YQ_LedNet_PingInfo)arrayList[0];
                    string firmwareVersion = Encoding.ASCII.GetString(read_pinginfo.FirmwareVersion);
                    deviceType = (int)read_pinginfo.ControllerType;
                    if (screensendinfo.yb_screen.device_type != deviceType)
                    {
                        this.YB_LedUDP_Logout(broadhand);
                        text = string.Format(format, GobalData.allcatalog.GetString("Controller model mismatch!"));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        bool result = false;
                        return result;
                    }
                    if (!ballow_uncompatible && !this.Get_Firmware_Compatible(firmwareVersion, screensendinfo.yb_screen))
                    {
                        this.YB_LedUDP_Logout(broadhand);
                        text = string.Format(format, GobalData.allcatalog.GetString("The current controller firmware is not compatible with this software version, please upgrade to the latest version of the controller firmware."));
                        szerrormessage = text;
                        if (this.callback_CommShowNoticeMessage != null)
                        {
                            this.callback_CommShowNoticeMessage(ip, text);
                        }
                        bool result = false;
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                ProgramLogger.Logger.Error("YB_LedUDP_Login", ex);
                bool result = false;
                return result;
            }
            return flag;
        }
        /// <summary>
        /// The library call takes no handle; broadhand only decides whether it runs, and zero means
        /// nothing was opened.
        /// </summary>
        public void YB_LedUDP_Logout(uint broadhand)
        {
            if (broadhand > 0u)
            {
                GobalData.g_ledcomm.YQ_CloseBroadCast();
            }
        }
        /// <summary>
        /// Logs out first and then destroys the client for modes 0, 2 and 3, the modes whose handle
        /// was created by YB_LedNet_Login. A mode 1 handle stays with the shared socket. The logout
        /// result lands in ack and is not checked.
        /// </summary>
        public void YB_LedNet_Logout(YBScreenSendInfo screensendinfo, uint dwhand, ref return_type ack)
        {
            GobalData.g_ledcomm.YQ_UserLogout(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref ack);
            if (screensendinfo.yb_screen.network_mode == 0 || screensendinfo.yb_screen.network_mode == 2 || screensendinfo.yb_screen.network_mode == 3)
            {
                GobalData.g_ledcomm.YQ_DestroyClient(dwhand);
            }
        }
        /// <summary>
        /// Returns the file length in bytes, or 0 when the file does not exist or reading the
        /// length throws. Exceptions from opening the stream are raised before the try and reach
        /// the caller.
        /// </summary>
        public int Get_File_Size(string file_name)
        {
            FileInfo fileInfo = new FileInfo(file_name);
            if (!fileInfo.Exists)
            {
                return 0;
            }
            FileStream fileStream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            BinaryReader binaryReader = new BinaryReader(fileStream);
            int length;
            try
            {
                // The length is a long. The cast to int does not fit files of 2 GiB or more; in an
                // unchecked context such a value wraps.
                length = (int)binaryReader.BaseStream.Length;
                fileStream.Close();
                binaryReader.Close();
            }
            catch (Exception)
            {
                fileStream.Close();
                binaryReader.Close();
                length = 0;
            }
            return length;
        }
        /// <summary>
        /// Treats every version as compatible unless the device-list entry for
        /// yb_screen.device_type holds an uncompatible-versions node with a child element whose
        /// trimmed text equals the trimmed curVersion. For example, a child "V2.1 " against
        /// curVersion "V2.1" gives false.
        /// </summary>
        public bool Get_Firmware_Compatible(string curVersion, YBScreen yb_screen)
        {
            bool result = true;
            int deviceIndex = -1;
            int groupIndex = -1;
            // If the lookup returns null, the SelectSingleNode call below throws. Inside the login
            // methods that exception is caught, and the login returns false.
            XmlElement xmlElement = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, yb_screen.device_type, ref deviceIndex, ref groupIndex);
            if (xmlElement.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_uncompatible_versions) != null)
            {
                XmlNodeList childNodes = xmlElement.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_uncompatible_versions).ChildNodes;
                foreach (XmlNode node in childNodes)
                {
                    XmlElement xmlElement2 = node as XmlElement;
                    // Non-element children such as comments or text nodes are skipped.
                    if (xmlElement2 != null)
                    {
                        string innerText = xmlElement2.InnerText;
                        if (innerText.Trim() == curVersion.Trim())
                        {
                            result = false;
                            // One match is enough, so the scan stops at the first hit.
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Callback signatures raised with the card's IP. The login code above uses the notice
        /// handler (ip, message) and the execute-result handler (ip, hex operation code, result,
        /// remark).
        /// </summary>
        public delegate void YBLedCommConnSocketInfoChangedHandler(string ip, uint dwhand);
        public delegate void YBLedCommFontLibFilesSaveHandler(string[] filenames, string ip);
        public delegate void YBLedCommPlayProgramFinshedHandler(string ip, bool result, string errorcode, string errormsg);
        public delegate void YBLedCommShowExcuteResultHandler(string ip, string hexcode, YBResult result, string remark);
        public delegate void YBLedCommShowNoticeMessageHandler(string ip, string message);
        public delegate void YBLedCommSingleFileUploadFinishedHandler(string ip, string @file, bool result);
        public delegate void YBLedCommSingleFileUploadProgressChangedHandler(string ip, int val);
        public delegate void YBLedCommTaskEndChangedHandler(string ip, string hexcode, YBResult result, string remark);
        public delegate void YBLedCommTaskStartChangedHandler(string ip, string hexcode, YBResult result, string remark);
        public delegate void YBLedCommUpLoadProgressChangedHandler(string ip, int val);
    }
}
