/*
 * Loads a receive card type list from an XML file and looks up entries in it.
 * Open_rc_type_List_XML produces the document, and Get_rc_type_List returns the children of the
 * list root. The two lookup methods walk those children to pick either the default entry, named by
 * an index attribute on the root, or the entry whose type number matches. Failures come back as
 * null, and the lookups also report the entry's position through a ref index.
 */
using System;
using System.Xml;
using System.IO;

namespace ValneFen.YBProgram
{
    class YBReceiveCardListXmlTools
    {
        // 打开接收卡列表文件

        public static XmlDocument Open_rc_type_List_XML(String yb_rc_type_list_filename)
        {
            // A missing file yields null rather than an exception, so callers check the result
            // before passing the document on.
            if (File.Exists(yb_rc_type_list_filename))
            {
                XmlDocument yb_xml = new XmlDocument();
                XmlReaderSettings yb_xml_settings = new XmlReaderSettings();
                // Comments are dropped at load, so the root's ChildNodes contain no comment nodes
                // for the lookups to cast to XmlElement.
                yb_xml_settings.IgnoreComments = true;
                XmlReader yb_xml_reader = XmlReader.Create(yb_rc_type_list_filename, yb_xml_settings);
                yb_xml.Load(yb_xml_reader);
                return yb_xml;
            }

            else
                return null;

        }

        //获得接收卡列表

        public static XmlNodeList Get_rc_type_List(XmlDocument temp_rc_type_list_xml)
        {
            // Null when the document has no list root; otherwise the root's direct children are
            // the card entries.
            XmlNode yb_n = temp_rc_type_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_root);
            if (yb_n != null)
            {
                XmlNodeList temp_rc_type_list_nodelist = temp_rc_type_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_root).ChildNodes;
                return temp_rc_type_list_nodelist;
            }
            else
                return null;
        }

        // 获取默认的接收卡类型

        public static XmlElement Get_rc_type_list_Def_rc_type(XmlDocument temp_rc_type_list_xml, ref int nrc_type_index)
        {
            int yb_index = 0;
            XmlElement ret_rc_type_xml = null;
            // Reset first so that every failure path leaves the index at 0; it takes the found
            // position only on success.
            nrc_type_index = 0;
            XmlNode yb_n = temp_rc_type_list_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_root);
            if (yb_n != null)
            {
                XmlElement yb_e = (XmlElement)yb_n;
                // With the attribute "2" and three children, the third child is returned with
                // index 2; with only two children, the result is null and the index stays 0.
                yb_index = Convert.ToInt32(yb_e.Attributes[YBProgramInfoXmlString.YB_Soft_rctype_list_def_rctype_index].Value);
                XmlNodeList yb_n_list = YBReceiveCardListXmlTools.Get_rc_type_List(temp_rc_type_list_xml);
                if (yb_n_list != null)
                {
                    if (yb_n_list.Count > yb_index)
                        ret_rc_type_xml = (XmlElement)yb_n_list[yb_index];
                    else
                        return null;
                }
                else
                    return null;
            }
            else
                return null;
            nrc_type_index = yb_index;
            return ret_rc_type_xml;
        }

        // 从接收卡列表xml中根据接收卡编号找到对应的接收卡节点
        // 成功找到 则返回接收卡节点 失败则返回 null

        public static XmlElement Get_rc_type_list_rc_type_from_rc_element(XmlDocument temp_rc_type_list_xml, int rc_type, ref int nrc_type_index)
        {
            XmlElement ret_rc_type_xml = null;
            // A null document or a missing root leaves -1. On a match the counter stops at the
            // entry's position. If nothing matches, the index ends equal to the child count and
            // the result is null.
            nrc_type_index = -1;
            int yb_counter = 0;
            if (temp_rc_type_list_xml != null)
            {
                XmlNodeList yb_n_list = YBReceiveCardListXmlTools.Get_rc_type_List(temp_rc_type_list_xml);
                if (yb_n_list != null)
                {
                    yb_counter = 0;
                    foreach (XmlNode yb_n in yb_n_list)
                    {
                        XmlElement yb_e = (XmlElement)yb_n;
                        int yb_type = Convert.ToInt32(yb_e.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_rc_type).InnerText);
                        if (yb_type == rc_type)
                        {
                            ret_rc_type_xml = yb_e;
                            break;
                        }
                        yb_counter++;
                    }
                }
                else
                    return ret_rc_type_xml;
            }
            else
                return ret_rc_type_xml;

            nrc_type_index = yb_counter;

            return ret_rc_type_xml;
        }
    }
}
