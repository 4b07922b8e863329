/*
 * Reads and updates an XML file describing display screens, where each screen is a
 * /root_group/group/screen element keyed by its ip attribute. The constructor loads one document
 * into the shared doc field. The screen-info and brightness methods read and edit that in-memory
 * copy. getXmlScreenNUM must run before getXmlScreenInfo, because it fills the screen list that
 * the indexer uses. setXmlFontLibs works on its own freshly loaded copy of a given path and saves
 * it back to disk.
 */
using System;
using System.Xml;
using System.Windows.Forms;
namespace ValneFen
{
    public class FetchXMLInfo
    {
        /// <summary>
        /// Set by the constructor and shared by every instance method except setXmlFontLibs.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Filled only by getXmlScreenNUM; it stays null until that method has run.
        /// </summary>
        private XmlNodeList xnl_screens;
        private XmlNode cur_screen;
        /// <summary>
        /// Supplies the FTP user name and password, which come from application settings rather
        /// than from the XML.
        /// </summary>
        private Settings.YBAppSoftFTPSettings FTP_Info = new Settings.YBAppSoftFTPSettings();
        public FetchXMLInfo(string xml_path)
        {
            try
            {
                doc = new XmlDocument();
                // With a null resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(xml_path);
            }
            catch (System.Exception ex)
            {
                // On a load failure doc is already assigned but empty, so later queries find no
                // nodes and dereferencing their results throws.
                MessageBox.Show(ex.Message);
            }
        }
        public string getXmlScreenIP()
        {
            cur_screen = doc.SelectSingleNode("//当前操作的显示屏");
            // If the node or its attribute is missing, SelectSingleNode or GetNamedItem returns
            // null and this line throws.
            return cur_screen.Attributes.GetNamedItem("ip地址").Value;
        }


        public int getXmlScreenNUM()
        {
            XmlElement root = doc.DocumentElement;
            // The absolute path ignores root, so the count covers every screen under every group.
            xnl_screens = root.SelectNodes("/root_group/group/screen");
            return xnl_screens.Count;
        }
        public string[] getXmlScreenInfo(int index)
        {

            // Item returns null for an index outside 0..Count-1, which makes the attribute reads
            // below throw; any missing attribute throws the same way.
            XmlNode xn_screen = xnl_screens.Item(index);
            return new string[] {   xn_screen.Attributes["name"].Value,                                       //屏名字
                                    xn_screen.Attributes["tcp_port"].Value,                                   //TCP端口
                                    (xn_screen.Attributes["w"].Value+","+ xn_screen.Attributes["h"].Value),   //屏体大小
                                    xn_screen.Attributes["ip"].Value,                                         //　IP
                                    xn_screen.Attributes["ftp_port"].Value,                                   //ＦＴＰ端口
                                    FTP_Info.FTP_user,                                                        //FTP用户名
                                    FTP_Info.FTP_pwd,                                                         //FTP密码
                                    xn_screen.Attributes["csguid"].Value,                                     //GUID
                                    xn_screen.Attributes["devicetype"].Value,                                 //显示屏类型  
                                    xn_screen.Attributes["user"].Value,
                                    xn_screen.Attributes["pwd"].Value,};
        }

        public Boolean setXmlFontLibs(string[] s,string xmlpath,string ip)
        {
            try
            {
                // Loads a separate document from xmlpath, so the shared doc field is neither used
                // nor refreshed.
                XmlDocument myDoc = new XmlDocument();
                myDoc.XmlResolver = null;
                myDoc.Load(xmlpath);
                XmlNodeList nodeList = myDoc.SelectNodes("/root_group/group/screen");
                string fontlibs = "";
                foreach (var item in s)
                {
                    // Each item is prefixed with a comma, so s = {"a","b"} gives ",a,b", with a
                    // leading comma.
                    fontlibs += ",";
                    fontlibs += item;

                }
                foreach (XmlNode node in nodeList) //遍历
                {
                    // Only the first screen whose ip matches is updated; the break statements end
                    // the loop after the save.
                    if (node.Attributes["ip"].Value == ip)
                    {

                        XmlNode font = node.Attributes.GetNamedItem("fontlib_installed");
                        if (font == null)
                        {
                            //如果没有找到节点，就创建这个属性

                            XmlAttribute xa = myDoc.CreateAttribute("fontlib_installed");
                            xa.Value = fontlibs;
                            node.Attributes.SetNamedItem(xa);
                            myDoc.Save(xmlpath);
                            break;
                        }
                        else
                        {
                            string aa = node.Attributes.GetNamedItem("fontlib_installed").Value;
                            // The stored value is treated as a comma-separated list and compared
                            // entry by entry.
                            string[] xmlfonts = aa.Split(',');
                            string awa = "";
                            foreach (var item in s)
                            {
                                bool bs=false;
                                foreach (var xml in xmlfonts)
                                {
                                    if (item == xml)
                                    {
                                        bs = true;
                                        break;
                                    }
                                }
                                if (!bs)
                                {
                                    // Only names not already stored are kept, each followed by a
                                    // comma, and the old value is appended after them: stored
                                    // "x,y" with s = {"x","z"} becomes "z,x,y".
                                    awa += item;
                                    awa += ",";
                                    bs = false;
                                }
                            }
                            awa += (aa);
                            node.Attributes["fontlib_installed"].Value = awa;
                            myDoc.Save(xmlpath);
                            break;
                        }

                    }
                }
                
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // The result is false on every path, including after a successful save.
            return false;
        }

        /*XML亮度参数读写**********************************************************************/
        public Boolean XmlBrightnessSave(string value,int mode,string ip)
        {
            try
            {

                // Edits only the document loaded by the constructor; nothing here writes it to a
                // file.
                XmlNodeList nodeList = doc.SelectNodes("/root_group/group/screen");
                // Mode 1 writes the timed setting and mode 0 writes the manual one; any other mode
                // changes nothing but still returns true.
                if (mode == 1)
                {
                    // One attribute object is created before the loop and attached to a matching
                    // screen that lacks the attribute.
                    XmlAttribute xa = doc.CreateAttribute("brightness_timing");
                    xa.Value = value;

                    foreach (XmlNode node in nodeList) //遍历
                    {
                        if (node.Attributes["ip"].Value == ip)
                        {
                            XmlNode tblevel = node.Attributes.GetNamedItem("brightness_timing");
                            if (tblevel == null)
                            {
                                //如果没有找到节点，就创建这个属性

                                node.Attributes.SetNamedItem(xa);
                            }
                            else
                            {
                                node.Attributes["brightness_timing"].Value = value;
                            }
                            // Timed and manual brightness exclude each other, so the other mode is
                            // blanked when that attribute is present.
                            if (node.Attributes["brightness_manual"] != null)
                                node.Attributes["brightness_manual"].Value = "";
                        }


                    }
                }
                if (mode == 0)
                {
                    XmlAttribute xa = doc.CreateAttribute("brightness_manual");
                    xa.Value = value;

                    foreach (XmlNode node in nodeList) //遍历
                    {
                        if (node.Attributes["ip"].Value == ip)
                        {
                            XmlNode lightlevel = node.Attributes.GetNamedItem("brightness_manual");
                            if (lightlevel == null)
                            {
                                //如果没有找到节点，就创建这个属性

                                node.Attributes.SetNamedItem(xa);
                            }
                            else
                            {
                                node.Attributes["brightness_manual"].Value = value;
                            }
                            if (node.Attributes["brightness_timing"] != null)
                                node.Attributes["brightness_timing"].Value = "";

                        }
                    }
                }


                // Returns true even when no screen has the given ip.
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception is shown to the user and reported as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

    }

}
