/*
 * Saves and restores objects as XML files with XmlSerializer. The static YB_Xml_Serialize_Object
 * writes any object to a path and reports success as a bool. YB_Xml_Deserializer_Object reads a
 * path back into an instance of a given type, or yields null. The instance writer and reader only
 * forward to these two, and the reader takes its type from a sample object. No state is kept
 * between calls.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace ValneFen.Settings
{
    /// <summary>
    /// 将程序的配置数据存储到XML文件中
    /// </summary>
    public class YBAppSoftXmlDateLayer
    {
        /// <summary>
        /// 类实例化
        /// </summary>
        public YBAppSoftXmlDateLayer()
        { }
        /// <summary>
        /// 判断软件配置的默认参数是否存在
        /// </summary>
        /// <param name="yb_appsoft_xml_path">默认参数的路径</param>
        /// <returns>存在TRUE或FALSE</returns>
        public bool YB_AppSoft_Check_Xml_Path_Exists(string yb_appsoft_xml_path)
        {
            // File.Exists also returns false for a null or empty path, and for a path the process
            // is not allowed to read.
            if (File.Exists(yb_appsoft_xml_path))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 使用XML序列化保存对象
        /// </summary>
        /// <param name="yb_seri_obj">被序列化的对象</param>
        /// <param name="yb_xml_path">保存的路径</param>
        /// <returns>是否成功</returns>
        public static bool YB_Xml_Serialize_Object(object yb_seri_obj, string yb_xml_path)
        {

            //获取文件地址
            FileStream yb_app_fs = new FileStream(yb_xml_path, System.IO.FileMode.Create);

            // The stream is opened before the try with FileMode.Create, so an existing file is
            // emptied first, and a bad or locked path throws to the caller instead of giving
            // false.
            try 
            {
                //创建序列化器对象
                XmlSerializer yb_xmlser = new XmlSerializer(yb_seri_obj.GetType());
                yb_xmlser.Serialize(yb_app_fs, yb_seri_obj);

                return true;
            }
            catch
            {
                // A null object, or a type XmlSerializer rejects, ends here as false.
                return false;
            }
            finally
            {
                yb_app_fs.Close();
                yb_app_fs.Dispose();
            }
        }

        /// <summary>
        /// 使用XML序列化恢复对象
        /// </summary>
        /// <param name="yb_seri_obj_type">被序列化的对象</param>
        /// <param name="yb_xml_path">保存的路径</param>
        /// <returns>是否成功</returns>
        public static object YB_Xml_Deserializer_Object(Type yb_seri_obj_type, string yb_xml_path)
        {
            object yb_ret_de_ser_obj = null;

            // The file is opened outside the try, so a missing file throws to the caller; only
            // reading and parsing errors are swallowed.
            FileStream yb_app_fs = new FileStream(yb_xml_path, System.IO.FileMode.Open);

            try
            {
                XmlTextReader yb_xmlreader = new XmlTextReader(yb_app_fs);
                // With no resolver, external entities and DTDs named in the file are not fetched.
                yb_xmlreader.XmlResolver = null;
                XmlSerializer yb_xmlser = new XmlSerializer(yb_seri_obj_type);
                yb_ret_de_ser_obj = yb_xmlser.Deserialize(yb_xmlreader);

            }
            catch
            {
            }
            finally
            {
                yb_app_fs.Close();
                yb_app_fs.Dispose();
            }

            return yb_ret_de_ser_obj;
        }
        /// <summary>
        /// 对编程软件的参数进行序列化
        /// </summary>
        /// <param name="yb_appsoft_obj_class">使用AppSoftPropertyObjectClass克隆的对象</param>
        /// <param name="yb_appsoft_xml_path">保存的文件目录路径</param>
        /// <returns>是否成功</returns>
        public bool YB_AppSoft_Writer_Xml_Doc(Object yb_appsoft_obj_class, string yb_appsoft_xml_path)
        {
            bool yb_ret_writer_xml = YB_Xml_Serialize_Object(yb_appsoft_obj_class, yb_appsoft_xml_path);
            if (yb_ret_writer_xml)//序号化成功
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 对编程软件的参数进行反序列化
        /// </summary>
        /// <param name="yb_appsoft_obj_class">使用AppSoftPropertyObjectClass克隆的对象</param>
        /// <param name="yb_appsoft_path">保存的文件路与名</param>
        /// <returns>对象或空</returns>
        public object YB_AppSoft_Reader_Xml_Doc(object yb_appsoft_obj_class, string yb_appsoft_path)
        {
            object yb_sofeware_obj = null;

            // Only the runtime type of the sample is used, so the sample must be non-null; the
            // result is a new object that the caller casts.
            yb_sofeware_obj = YB_Xml_Deserializer_Object(yb_appsoft_obj_class.GetType(), yb_appsoft_path);

            return yb_sofeware_obj;
        }
    }
}
