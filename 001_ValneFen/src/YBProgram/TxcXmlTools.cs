/*
 * Reads and writes one screen configuration that is split across two XML files, a tx file and an
 * rxcs file, and converts it to and from a TTx object tree. Get_Tx_Info opens both files and takes
 * the first child of each root element as that file's screen node. It fills TTx from the tx screen
 * attributes and its Txc and DPARA children, while the rxcs file supplies the two port subtrees
 * through Get_Screen_Info, Get_TxcInfo_Port_Info, Get_Rxcs_Info and Get_Rxc_ChMux_Info.
 * Save_Tx_Info walks the same tree in reverse and builds both documents from scratch under the
 * names the readers select, with enum fields stored as integers. Save_DparaInfo patches two DPARA
 * attributes of an existing tx file in place, and every method is static and works only on its
 * arguments.
 */
using System;
using System.Xml;

namespace ValneFen.YBProgram
{
    public class TxcXmlTools
    {
        /// <summary>
        /// 打开tx.xml文件并读取信息
        /// </summary>
        /// <param name="rxcs_file"></param>
        /// <param name="tx_file"></param>
        /// <returns></returns>
        public static bool Open_Tx_Xml(string rxcs_file, string tx_file, ref XmlDocument rxcs_xml_doc, ref XmlDocument tx_xml_doc)
        {
            // Both files must exist; if either does not, nothing is loaded, false is returned and
            // both ref arguments are overwritten with null, even if the caller passed in loaded
            // documents.
            if (System.IO.File.Exists(rxcs_file) && System.IO.File.Exists(tx_file))
            {
                rxcs_xml_doc = new XmlDocument();
                // A null XmlResolver stops Load from fetching external DTDs or entities the file
                // refers to; Load still throws on malformed XML, and nothing here catches it.
                rxcs_xml_doc.XmlResolver = null;
                rxcs_xml_doc.Load(rxcs_file);

                // The tx document is created and loaded only after the rxcs one succeeds, so a
                // parse error in rxcs_file leaves tx_xml_doc as the caller had it while
                // rxcs_xml_doc already points at a new document.
                tx_xml_doc = new XmlDocument();
                tx_xml_doc.XmlResolver = null;
                tx_xml_doc.Load(tx_file);
                return true;
            }
            rxcs_xml_doc = null;
            tx_xml_doc = null;
            return false;
        }

        /// <summary>
        /// 保存Txc相关信息
        /// </summary>
        /// <param name="rxcs_file"></param>
        /// <param name="tx_file"></param>
        /// <param name="tx_xml_doc"></param>
        /// <returns></returns>
        public static bool Save_Tx_Xml(string rxcs_file, string tx_file, ref XmlDocument rxcs_xml_doc, ref XmlDocument tx_xml_doc)
        {
            //判断文件目录是否存在
            string rxcs_dir = System.IO.Path.GetDirectoryName(rxcs_file);
            // Only the folder of rxcs_file is created when absent; the folder of tx_file must
            // already exist or its Save throws, and both documents must be non-null.
            if (!System.IO.Directory.Exists(rxcs_dir))
            {
                System.IO.Directory.CreateDirectory(rxcs_dir);
            }
            //保存rxcs.xml文件
            rxcs_xml_doc.Save(rxcs_file);

            //保存tx.xml文件
            tx_xml_doc.Save(tx_file);
            // True is returned on every path that does not throw; if saving tx_file fails,
            // rxcs_file has already been rewritten.
            return true;
        }

        #region 读取信息

        /// <summary>
        /// 获取接收卡应用参数
        /// </summary>
        /// <param name="rxcs_file"></param>
        /// <param name="tx_file"></param>
        public static TTx Get_Tx_Info(string rxcs_file, string tx_file)
        {
            XmlDocument rxcs_xml_doc = null;
            XmlDocument tx_xml_doc = null;
            // tx stays null, and null is returned, when either file does not exist; once both
            // load, a TTx is returned even if none of the expected nodes are found, with its
            // members as the TTx constructor leaves them.
            TTx tx = null;

            if(Open_Tx_Xml(rxcs_file, tx_file, ref rxcs_xml_doc, ref tx_xml_doc))
            {
                tx = new TTx();
                // Selecting the root name from the document matches only the root element, so a
                // file whose root has another name yields a bare TTx.
                XmlNode tx_screen_node = tx_xml_doc.SelectSingleNode(TxcXmlString.SO_Root_Screen);
                if (tx_screen_node != null)
                {
                    XmlElement tx_screen_element = (XmlElement)tx_screen_node;
                    // Count includes every child node, comments too, so a root whose first child
                    // is a comment passes this check and then fails the XmlElement cast below with
                    // InvalidCastException.
                    XmlNodeList tx_screen_nodelist = tx_screen_element.ChildNodes;
                    //获取屏体信息节点
                    if (tx_screen_nodelist.Count > 0)
                    {
                        XmlNode tx_screen_info_node = tx_screen_nodelist[0];
                        XmlElement tx_screen_info_element = (XmlElement)(tx_screen_info_node);
                        // Each attribute read passes a value as the third argument, here 1 for the
                        // scan mode; the integer is turned into Scan_Mode by TTx.Get_Scan_Mode,
                        // matching the Convert.ToInt32 that Save_Tx_Info writes.
                        tx.Scan_Mode = TTx.Get_Scan_Mode(GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_Scan_Mode, 1));
                        // The ushort and byte casts narrow what the reader returns, so these
                        // fields can only hold 0 to 65535 and 0 to 255 respectively.
                        tx.Scan = (ushort)GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_Scan, 16);
                        tx.Conf_Num = (ushort)GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_Conf_Num, 0);
                        tx.Chip_ID = (ushort)GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_Chip_ID, 0);
                        tx.DA = (byte)GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_DA, 1);
                        tx.OE = (byte)GobalData.GetXMLAttributeValue(tx_screen_info_element, TxcXmlString.SO_OE, 0);

                        #region 发送卡信息
                        // Txc and DPARA are child elements of the tx screen node found by name, so
                        // their order under it does not affect reading.
                        XmlElement txc_element = (XmlElement)tx_screen_info_element.SelectSingleNode(TxcXmlString.SO_Txc);
                        // If the screen node has no Txc child, txc_element is null and that null
                        // is handed straight to Get_Txc_Info.
                        tx.Txc = Get_Txc_Info(txc_element);
                        #endregion

                        #region 接收卡信息
                        // Port and receiver data comes from the second file; tx.Screen keeps its
                        // constructed value when the rxcs root name does not match or the root has
                        // no children.
                        XmlNode rxcs_screen = rxcs_xml_doc.SelectSingleNode(TxcXmlString.SO_Root_Screen);
                        if (rxcs_screen != null)
                        {
                            XmlElement rxcs_screen_element = (XmlElement)rxcs_screen;
                            XmlNodeList rxcs_screen_nodelist = rxcs_screen_element.ChildNodes;
                            //获取屏体信息节点
                            if (rxcs_screen_nodelist.Count > 0)
                            {
                                // As with tx, the first child of the rxcs root is taken as the
                                // screen node and must be an element for the cast to succeed.
                                XmlNode rxcs_screen_info_node = rxcs_screen_nodelist[0];
                                XmlElement rxcs_screen_info_element = (XmlElement)(rxcs_screen_info_node);
                                tx.Screen = Get_Screen_Info(rxcs_screen_info_element);
                            }
                        }
                        #endregion

                        #region DPARA信息
                        // DPARA is read from the tx screen node even though it comes after the
                        // rxcs block.
                        XmlElement dpara_element = (XmlElement)tx_screen_info_element.SelectSingleNode(TxcXmlString.SO_DPARA);
                        tx.DPARA = Get_DPARA_Info(dpara_element);
                        #endregion
                    }
                }
            }
            return tx;
        }

        /// <summary>
        /// 获取发送卡参数
        /// </summary>
        /// <param name="txc_element"></param>
        /// <returns></returns>
        public static TTxc Get_Txc_Info(XmlElement txc_element)
        {
            // Builds a TTxc from ten Txc attributes; the values passed with them describe
            // resolution 1024 by 768, port 1 at (0,0) sized 1024 by 512 and port 2 at (0,512)
            // sized 1024 by 256, so port 2 starts on the row where port 1 ends (0 + 512).
            TTxc txc = new TTxc();
            txc.Resolution_W = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Resolution_W, 1024);
            txc.Resolution_H = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Resolution_H, 768);
            txc.Port1_X = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port1_X, 0);
            txc.Port1_Y = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port1_Y, 0);
            txc.Port1_W = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port1_W, 1024);
            txc.Port1_H = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port1_H, 512);
            txc.Port2_X = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port2_X, 0);
            txc.Port2_Y = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port2_Y, 512);
            txc.Port2_W = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port2_W, 1024);
            txc.Port2_H = (ushort)GobalData.GetXMLAttributeValue(txc_element, TxcXmlString.SO_Port2_H, 256);
            return txc;
        }

        /// <summary>
        /// 获取屏体信息
        /// </summary>
        /// <param name="screen_element"></param>
        /// <returns></returns>
        public static TScreen Get_Screen_Info(XmlElement screen_element)
        {
            // Only the two port subtrees are read into the screen; other attributes of the rxcs
            // screen node are not looked at.
            TScreen screen = new TScreen();

            // Both ports are found by element name; if one is not there its element is null, and
            // Get_TxcInfo_Port_Info cannot take null because it calls SelectSingleNode on its
            // argument.
            XmlElement txcinfo_port1_element = (XmlElement)screen_element.SelectSingleNode(TxcXmlString.SO_TxcInfo_Port1);
            XmlElement txcinfo_port2_element = (XmlElement)screen_element.SelectSingleNode(TxcXmlString.SO_TxcInfo_Port2);

            // Both ports go through the same reader, so each has one layout: port attributes plus
            // an Rxcs list of receivers.
            screen.TxcInfo_Port1 = Get_TxcInfo_Port_Info(txcinfo_port1_element);
            screen.TxcInfo_Port2 = Get_TxcInfo_Port_Info(txcinfo_port2_element);
            return screen;
        }

        /// <summary>
        /// 获取接发送卡连接端口信息
        /// </summary>
        /// <param name="txcinfo_port_element"></param>
        /// <returns></returns>
        public static TTxcPortInfo Get_TxcInfo_Port_Info(XmlElement txcinfo_port_element)
        {
            TTxcPortInfo txcPortinfo = new TTxcPortInfo();
            // Connect and Sort are stored as integers and become enum values through
            // TTxcPortInfo.Get_Rxc_Connect and Get_Rxc_Sort; Save_TxcInfo_Port_Info writes them
            // back with Convert.ToInt32.
            txcPortinfo.Connect = TTxcPortInfo.Get_Rxc_Connect(GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_Connect, 0));
            // Enabled is read through the bool form of the reader; on save it is written as
            // bool.ToString gives it, "True" or "False".
            txcPortinfo.Enabled = GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_Enabled, false);
            txcPortinfo.Sort = TTxcPortInfo.Get_Rxc_Sort(GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_Sort, 0));
            txcPortinfo.X = (ushort)GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_X, 0);
            txcPortinfo.Y = (ushort)GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_Y, 0);
            txcPortinfo.ColCount = (ushort)GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_ColCount, 0);
            txcPortinfo.RowCount = (ushort)GobalData.GetXMLAttributeValue(txcinfo_port_element, TxcXmlString.SO_RowCount, 0);

            // The Rxcs child must exist, since Get_Rxcs_Info reads ChildNodes from it and a null
            // element there throws NullReferenceException.
            XmlElement txc_rxcs_element = (XmlElement)txcinfo_port_element.SelectSingleNode(TxcXmlString.SO_Rxcs);
            txcPortinfo.Rxcs = Get_Rxcs_Info(txc_rxcs_element);
            return txcPortinfo;
        }

        /// <summary>
        /// Turns each child node of an Rxcs element into a TRxc in document order; child names are
        /// not checked, so every child counts as one receiver and must be an element.
        /// </summary>
        public static TRxc[] Get_Rxcs_Info(XmlElement rxcs_element)
        {
            TRxc[] rxcs = null;
            XmlNodeList rxc_list = rxcs_element.ChildNodes;

            // An Rxcs element with no children gives null rather than an empty array, so callers
            // have to test Rxcs for null; Save_Rxcs_Info writes no children for null, so an empty
            // list reads back as null.
            if (rxc_list.Count > 0)
            {
                rxcs = new TRxc[rxc_list.Count];

                // The counter runs 1 to Count and ii = i - 1 is the real index: with three
                // children ii takes 0, 1 and 2, filling rxcs[0] to rxcs[2] in file order.
                for (int i = 1; i <= rxc_list.Count; i++)
                {
                    int ii = i - 1;
                    rxcs[ii] = new TRxc();

                    XmlElement rxc_element = (XmlElement)rxc_list[ii];
                    rxcs[ii].Empty = GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Empty, false);
                    rxcs[ii].Seted = GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Seted, false);
                    rxcs[ii].X = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_X, 0);
                    rxcs[ii].Y = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Y, 0);
                    rxcs[ii].Width = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Width, 128);
                    rxcs[ii].Height = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Height, 96);
                    // SetOrd and RealOrd are kept as read; nothing here compares them with the
                    // position ii or with each other.
                    rxcs[ii].SetOrd = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_SetOrd, 0);
                    rxcs[ii].RealOrd = (ushort)GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_RealOrd, 0);
                    // Rxc_ChExpand is stored as a number and mapped to its enum through
                    // TRxc.Get_Rxc_ChExpand, with 1 passed to the reader.
                    rxcs[ii].Rxc_ChExpand = TRxc.Get_Rxc_ChExpand(GobalData.GetXMLAttributeValue(rxc_element, TxcXmlString.SO_Rxc_ChExpand, 1));

                    // Each receiver carries its own channel map in a ChMux child; if it has none,
                    // a null element is passed to Get_Rxc_ChMux_Info.
                    XmlElement chmux_element = (XmlElement)rxc_element.SelectSingleNode(TxcXmlString.SO_Rxc_ChMux);
                    rxcs[ii].Rxc_ChMux = Get_Rxc_ChMux_Info(chmux_element);
                }
            }
            return rxcs;
        }

        /// <summary>
        /// 获取接收卡通道信息
        /// </summary>
        /// <param name="chmux_element"></param>
        /// <returns></returns>
        public static TRxc_ChMux Get_Rxc_ChMux_Info(XmlElement chmux_element)
        {
            // The values passed with Ch0_Mux through Ch23_Mux are each channel's own index, 0 to
            // 23, an identity mapping, and Normal is passed true; each mux result is narrowed to a
            // byte.
            TRxc_ChMux rxc_chmux = new TRxc_ChMux();
            rxc_chmux.Normal = GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Normal, true);
            rxc_chmux.Ch0_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch0_Mux, 0);
            rxc_chmux.Ch1_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch1_Mux, 1);
            rxc_chmux.Ch2_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch2_Mux, 2);
            rxc_chmux.Ch3_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch3_Mux, 3);
            rxc_chmux.Ch4_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch4_Mux, 4);
            rxc_chmux.Ch5_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch5_Mux, 5);
            rxc_chmux.Ch6_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch6_Mux, 6);
            rxc_chmux.Ch7_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch7_Mux, 7);
            rxc_chmux.Ch8_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch8_Mux, 8);
            rxc_chmux.Ch9_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch9_Mux, 9);
            rxc_chmux.Ch10_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch10_Mux, 10);
            rxc_chmux.Ch11_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch11_Mux, 11);
            rxc_chmux.Ch12_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch12_Mux, 12);
            rxc_chmux.Ch13_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch13_Mux, 13);
            rxc_chmux.Ch14_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch14_Mux, 14);
            rxc_chmux.Ch15_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch15_Mux, 15);
            rxc_chmux.Ch16_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch16_Mux, 16);
            rxc_chmux.Ch17_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch17_Mux, 17);
            rxc_chmux.Ch18_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch18_Mux, 18);
            rxc_chmux.Ch19_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch19_Mux, 19);
            rxc_chmux.Ch20_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch20_Mux, 20);
            rxc_chmux.Ch21_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch21_Mux, 21);
            rxc_chmux.Ch22_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch22_Mux, 22);
            rxc_chmux.Ch23_Mux = (byte)GobalData.GetXMLAttributeValue(chmux_element, TxcXmlString.SO_Ch23_Mux, 23);
            return rxc_chmux;
        }

        /// <summary>
        /// 获取显示控制设置信息
        /// </summary>
        /// <param name="dpara_element"></param>
        /// <returns></returns>
        public static TRxc_DPARA Get_DPARA_Info(XmlElement dpara_element)
        {
            TRxc_DPARA dpara = new TRxc_DPARA();
            // Display_Mode is stored as an integer and mapped to its enum by
            // TRxc_DPARA.Get_Rxc_DisplayMode.
            dpara.Display_Mode = TRxc_DPARA.Get_Rxc_DisplayMode(GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_Display_Mode, 0));
            // Gray_Scale and the three gamma reads take their passed values from constants on
            // TRxc_DPARA rather than literals, so changing those constants changes what all four
            // reads are given.
            dpara.Gray_Scale = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_Gray_Scale, TRxc_DPARA.Gray_Scale_Default);
            dpara.H_Forward = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_H_Forward, 8);
            dpara.H_En = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_H_En, 23);
            dpara.H_Back = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_H_Back, 9);
            dpara.Freq = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_Freq, 2);
            dpara.Freq_L = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_Freq_L, 2);
            dpara.Freq_H = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_Freq_H, 2);
            dpara.OE_Forward = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_OE_Forward, 9);
            // Like the other timing values, OE_Min is narrowed to a byte, which limits it to 0 to
            // 255 in memory.
            dpara.OE_Min = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_OE_Min, 3);
            dpara.OE_Back = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_OE_Back, 0);
            dpara.GAMMA_R = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_GAMMA_R, TRxc_DPARA.Gamma_Default_Value);
            dpara.GAMMA_G = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_GAMMA_G, TRxc_DPARA.Gamma_Default_Value);
            dpara.GAMMA_B = (byte)GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_GAMMA_B, TRxc_DPARA.Gamma_Default_Value);
            // OE_Min_Auto is passed true; OE_Min_Mode is passed the integer of
            // TRxc_OEMin_Mode.OEMin_Recommended and mapped back by Get_Rxc_OEMin_Mode, mirroring
            // the Convert.ToInt32 on save.
            dpara.OE_Min_Auto = GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_OEMin_Auto, true);
            dpara.OE_Min_Mode = TRxc_DPARA.Get_Rxc_OEMin_Mode(GobalData.GetXMLAttributeValue(dpara_element, TxcXmlString.SO_OEMin_Mode, Convert.ToInt32(TRxc_OEMin_Mode.OEMin_Recommended)));
            return dpara;
        }

        #endregion

        #region 保存信息

        /// <summary>
        /// 保存发送卡参数
        /// </summary>
        /// <param name="tx"></param>
        /// <returns></returns>
        public static bool Save_Tx_Info(string rxcs_file, string tx_file, TTx tx)
        {
            // For a null tx nothing is written and true is still returned; the method returns true
            // on every path that does not throw.
            if (tx != null)
            {
                // Both documents are built from scratch rather than loaded, so anything in the
                // existing files that this code does not write is dropped when they are
                // overwritten.
                XmlDocument tx_xml_doc = new System.Xml.XmlDocument();
                XmlDeclaration xmldec = tx_xml_doc.CreateXmlDeclaration("1.0", "utf-8", null);
                tx_xml_doc.AppendChild(xmldec);

                // The root gets the name Get_Tx_Info selects, and the Screen element becomes its
                // only child, which meets the reader's rule that the root's first child is the
                // screen node.
                XmlElement root = tx_xml_doc.CreateElement(TxcXmlString.SO_Root_Screen);

                //添加子节点
                XmlElement tx_screen = tx_xml_doc.CreateElement(TxcXmlString.SO_Screen);  //创建名为Screen的节点
                // Scan_Mode is written as its integer value so TTx.Get_Scan_Mode can map it back;
                // the other screen attributes use the numbers' own ToString.
                tx_screen.SetAttribute(TxcXmlString.SO_Scan_Mode, Convert.ToInt32(tx.Scan_Mode).ToString());
                tx_screen.SetAttribute(TxcXmlString.SO_Scan, tx.Scan.ToString());
                tx_screen.SetAttribute(TxcXmlString.SO_Conf_Num, tx.Conf_Num.ToString());
                tx_screen.SetAttribute(TxcXmlString.SO_Chip_ID, tx.Chip_ID.ToString());
                tx_screen.SetAttribute(TxcXmlString.SO_DA, tx.DA.ToString());
                tx_screen.SetAttribute(TxcXmlString.SO_OE, tx.OE.ToString());

                // The Txc element is created by tx_xml_doc because it is later appended under
                // tx_screen, and a node made by one XmlDocument cannot be appended into another.
                XmlElement txc = tx_xml_doc.CreateElement(TxcXmlString.SO_Txc);
                Save_Txc_Info(tx.Txc, ref txc);

                // The rxcs document is built and saved in the middle of the tx build, so rxcs_file
                // is written before tx_file; if saving rxcs throws, tx_file is left unchanged.
                XmlDocument rxcs_xml_doc = new System.Xml.XmlDocument();
                XmlDeclaration xmldec1 = rxcs_xml_doc.CreateXmlDeclaration("1.0", "utf-8", null);
                rxcs_xml_doc.AppendChild(xmldec1);
                XmlElement root1 = rxcs_xml_doc.CreateElement(TxcXmlString.SO_Root_Screen);
                XmlElement rxc_screen = rxcs_xml_doc.CreateElement(TxcXmlString.SO_Screen);  //创建名为Screen的节点

                // Save_Screen_Info gets rxcs_xml_doc so that every port, Rxcs, Rxc and ChMux node
                // it creates belongs to that document.
                Save_Screen_Info(tx.Screen, rxcs_xml_doc, ref rxc_screen);

                root1.AppendChild(rxc_screen);
                // Appending the root after the declaration keeps the declaration as the document's
                // first node.
                rxcs_xml_doc.AppendChild(root1);

                // Unlike Save_Tx_Xml, no folder is created here, so the folders of both paths must
                // already exist.
                rxcs_xml_doc.Save(rxcs_file);

                // DPARA goes after Txc under the screen node; the reader finds both by name, so
                // this order only fixes the file layout.
                XmlElement dpara = tx_xml_doc.CreateElement(TxcXmlString.SO_DPARA);
                Save_DPARA_Info(tx.DPARA, ref dpara);

                tx_screen.AppendChild(txc);
                tx_screen.AppendChild(dpara);

                root.AppendChild(tx_screen);
                tx_xml_doc.AppendChild(root);

                tx_xml_doc.Save(tx_file);
            }
            return true;
        }

        /// <summary>
        /// 保存发送卡信息
        /// </summary>
        /// <param name="txc"></param>
        /// <param name="txc_element"></param>
        /// <returns></returns>
        public static bool Save_Txc_Info(TTxc txc, ref XmlElement txc_element)
        {
            // Writes the ten TTxc fields as decimal strings under the names Get_Txc_Info reads;
            // txc must be non-null, the element passed by ref is changed in place and never
            // reassigned, and the result is always true.
            txc_element.SetAttribute(TxcXmlString.SO_Resolution_W, txc.Resolution_W.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Resolution_H, txc.Resolution_H.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port1_X, txc.Port1_X.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port1_Y, txc.Port1_Y.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port1_W, txc.Port1_W.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port1_H, txc.Port1_H.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port2_X, txc.Port2_X.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port2_Y, txc.Port2_Y.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port2_W, txc.Port2_W.ToString());
            txc_element.SetAttribute(TxcXmlString.SO_Port2_H, txc.Port2_H.ToString());
            return true;
        }

        /// <summary>
        /// 保存发送卡DPARA信息
        /// </summary>
        /// <param name="dpara"></param>
        /// <param name="dpara_element"></param>
        /// <returns></returns>
        public static bool Save_DPARA_Info(TRxc_DPARA dpara, ref XmlElement dpara_element)
        {
            // Display_Mode and OE_Min_Mode are written as integers through Convert.ToInt32 so the
            // Get_ mappers can read them back; for the numeric Gray_Scale it gives the same digits
            // ToString would.
            dpara_element.SetAttribute(TxcXmlString.SO_Display_Mode, Convert.ToInt32(dpara.Display_Mode).ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_Gray_Scale, Convert.ToInt32(dpara.Gray_Scale).ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_H_Forward, dpara.H_Forward.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_H_En, dpara.H_En.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_H_Back, dpara.H_Back.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_Freq, dpara.Freq.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_Freq_L, dpara.Freq_L.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_Freq_H, dpara.Freq_H.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_OE_Forward, dpara.OE_Forward.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_OE_Min, dpara.OE_Min.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_OE_Back, dpara.OE_Back.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_GAMMA_R, dpara.GAMMA_R.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_GAMMA_G, dpara.GAMMA_G.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_GAMMA_B, dpara.GAMMA_B.ToString());
            // OE_Min_Auto is written as bool.ToString gives it, "True" or "False".
            dpara_element.SetAttribute(TxcXmlString.SO_OEMin_Auto, dpara.OE_Min_Auto.ToString());
            dpara_element.SetAttribute(TxcXmlString.SO_OEMin_Mode, Convert.ToInt32(dpara.OE_Min_Mode).ToString());
            return true;
        }

        /// <summary>
        /// 保存屏体信息
        /// </summary>
        /// <param name="screen"></param>
        /// <param name="rxcs_xml_doc"></param>
        /// <param name="rxcs_screen_element"></param>
        /// <returns></returns>
        public static bool Save_Screen_Info(TScreen screen, XmlDocument rxcs_xml_doc, ref XmlElement rxcs_screen_element)
        {
            #region 保存发送卡连接端口信息
            // Port 1 is filled before port 2, and both are always written, even for a port with no
            // receivers; the reader finds them by name, so the order only fixes the file layout.
            XmlElement txcinfo_port1_element = rxcs_xml_doc.CreateElement(TxcXmlString.SO_TxcInfo_Port1);
            Save_TxcInfo_Port_Info(screen.TxcInfo_Port1, rxcs_xml_doc, ref txcinfo_port1_element);
            XmlElement txcinfo_port2_element = rxcs_xml_doc.CreateElement(TxcXmlString.SO_TxcInfo_Port2);
            Save_TxcInfo_Port_Info(screen.TxcInfo_Port2, rxcs_xml_doc, ref txcinfo_port2_element);

            rxcs_screen_element.AppendChild(txcinfo_port1_element);
            rxcs_screen_element.AppendChild(txcinfo_port2_element);
            #endregion
            return true;
        }

        /// <summary>
        /// 保存接发送卡连接端口信息
        /// </summary>
        /// <param name="txcportinfo"></param>
        /// <param name="txcinfo_port_element"></param>
        /// <returns></returns>
        public static bool Save_TxcInfo_Port_Info(TTxcPortInfo txcportinfo, XmlDocument rxcs_xml_doc, ref XmlElement txcinfo_port_element)
        {
            // Attribute names mirror Get_TxcInfo_Port_Info, with Connect and Sort stored as their
            // integer values; txcportinfo must be non-null.
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_Connect, Convert.ToInt32(txcportinfo.Connect).ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_Enabled, txcportinfo.Enabled.ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_Sort, Convert.ToInt32(txcportinfo.Sort).ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_X, txcportinfo.X.ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_Y, txcportinfo.Y.ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_ColCount, txcportinfo.ColCount.ToString());
            txcinfo_port_element.SetAttribute(TxcXmlString.SO_RowCount, txcportinfo.RowCount.ToString());


            // The Rxcs element is appended even when txcportinfo.Rxcs is null, so every port this
            // writes has the Rxcs child that Get_TxcInfo_Port_Info needs.
            XmlElement txc_rxcs_element = rxcs_xml_doc.CreateElement(TxcXmlString.SO_Rxcs);
            Save_Rxcs_Info(txcportinfo.Rxcs, rxcs_xml_doc, ref txc_rxcs_element);
            txcinfo_port_element.AppendChild(txc_rxcs_element);
            return true;
        }

        /// <summary>
        /// 保存接收卡
        /// </summary>
        /// <param name="rxcs"></param>
        /// <param name="txc_rxc_element"></param>
        /// <returns></returns>
        public static bool Save_Rxcs_Info(TRxc[] rxcs, XmlDocument rxcs_xml_doc, ref XmlElement rxcs_element)
        {
            // A null array adds no children; every element of a non-null array must itself be
            // non-null, because its fields are read without a check.
            if (rxcs != null)
            {
                // The counter works as in Get_Rxcs_Info, with ii as the array index, so rxcs[0]
                // becomes the first Rxc child and the order is the same when read back.
                for (int i = 1; i <= rxcs.Length; i++)
                {
                    int ii = i - 1;
                    // Each receiver becomes an Rxc element; the reader does not check this name,
                    // only the order of the children.
                    XmlElement rxc_element = rxcs_xml_doc.CreateElement(TxcXmlString.SO_Rxc);
                    rxc_element.SetAttribute(TxcXmlString.SO_Empty, rxcs[ii].Empty.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_Seted, rxcs[ii].Seted.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_X, rxcs[ii].X.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_Y, rxcs[ii].Y.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_Width, rxcs[ii].Width.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_Height, rxcs[ii].Height.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_SetOrd, rxcs[ii].SetOrd.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_RealOrd, rxcs[ii].RealOrd.ToString());
                    rxc_element.SetAttribute(TxcXmlString.SO_Rxc_ChExpand, Convert.ToInt32(rxcs[ii].Rxc_ChExpand).ToString());

                    XmlElement chmux_element = rxcs_xml_doc.CreateElement(TxcXmlString.SO_Rxc_ChMux);
                    // Rxc_ChMux must be non-null because Save_Rxc_ChMux_Info reads its fields
                    // directly.
                    Save_Rxc_ChMux_Info(rxcs[ii].Rxc_ChMux, ref chmux_element);
                    rxc_element.AppendChild(chmux_element);
                    rxcs_element.AppendChild(rxc_element);
                }
            }
            return true;
        }

        /// <summary>
        /// 保存通道信息
        /// </summary>
        /// <param name="rxc_chmux"></param>
        /// <param name="chmux_element"></param>
        /// <returns></returns>
        public static bool Save_Rxc_ChMux_Info(TRxc_ChMux rxc_chmux, ref XmlElement chmux_element)
        {
            // Normal is written as "True" or "False" and the 24 channel values as decimal numbers,
            // under the names Get_Rxc_ChMux_Info reads, so a mapping saved here reads back
            // unchanged.
            chmux_element.SetAttribute(TxcXmlString.SO_Normal, rxc_chmux.Normal.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch0_Mux, rxc_chmux.Ch0_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch1_Mux, rxc_chmux.Ch1_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch2_Mux, rxc_chmux.Ch2_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch3_Mux, rxc_chmux.Ch3_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch4_Mux, rxc_chmux.Ch4_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch5_Mux, rxc_chmux.Ch5_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch6_Mux, rxc_chmux.Ch6_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch7_Mux, rxc_chmux.Ch7_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch8_Mux, rxc_chmux.Ch8_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch9_Mux, rxc_chmux.Ch9_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch10_Mux, rxc_chmux.Ch10_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch11_Mux, rxc_chmux.Ch11_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch12_Mux, rxc_chmux.Ch12_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch13_Mux, rxc_chmux.Ch13_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch14_Mux, rxc_chmux.Ch14_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch15_Mux, rxc_chmux.Ch15_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch16_Mux, rxc_chmux.Ch16_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch17_Mux, rxc_chmux.Ch17_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch18_Mux, rxc_chmux.Ch18_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch19_Mux, rxc_chmux.Ch19_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch20_Mux, rxc_chmux.Ch20_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch21_Mux, rxc_chmux.Ch21_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch22_Mux, rxc_chmux.Ch22_Mux.ToString());
            chmux_element.SetAttribute(TxcXmlString.SO_Ch23_Mux, rxc_chmux.Ch23_Mux.ToString());
            return true;
        }

        /// <summary>
        /// 保存DPARA信息
        /// </summary>
        /// <param name="tx_file"></param>
        /// <param name="displaymode"></param>
        /// <param name="oemin"></param>
        /// <returns></returns>
        public static bool Save_DparaInfo(string tx_file, TRxc_DisplayMode displaymode, ushort oemin)
        {
            // Edits the tx file in place: only Display_Mode and OE_Min on the DPARA element change
            // and every other node stays as loaded; if the file does not exist, false is returned
            // and nothing is created.
            if (System.IO.File.Exists(tx_file))
            {
                XmlDocument tx_xml_doc = new XmlDocument();
                tx_xml_doc.XmlResolver = null;
                tx_xml_doc.Load(tx_file);
                // When the root name does not match or the root has no children, nothing changes,
                // but the file is still saved again and true is returned.
                XmlNode tx_screen_node = tx_xml_doc.SelectSingleNode(TxcXmlString.SO_Root_Screen);
                if (tx_screen_node != null)
                {
                    XmlElement tx_screen_element = (XmlElement)tx_screen_node;
                    XmlNodeList tx_screen_nodelist = tx_screen_element.ChildNodes;
                    //获取屏体信息节点
                    if (tx_screen_nodelist.Count > 0)
                    {
                        XmlNode tx_screen_info_node = tx_screen_nodelist[0];
                        XmlElement tx_screen_info_element = (XmlElement)(tx_screen_info_node);
                        // The DPARA element must exist under the first child of the root; if it
                        // does not, dpara_element is null and SetAttribute throws
                        // NullReferenceException.
                        XmlElement dpara_element = (XmlElement)tx_screen_info_element.SelectSingleNode(TxcXmlString.SO_DPARA);
                        dpara_element.SetAttribute(TxcXmlString.SO_Display_Mode, Convert.ToInt32(displaymode).ToString());
                        // oemin arrives as a ushort, but Get_DPARA_Info narrows OE_Min to a byte,
                        // so only values 0 to 255 keep their value after a reload.
                        dpara_element.SetAttribute(TxcXmlString.SO_OE_Min, oemin.ToString());
                    }
                }
                tx_xml_doc.Save(tx_file);
                return true;
            }
            return false;
        }
        #endregion
    }
}
