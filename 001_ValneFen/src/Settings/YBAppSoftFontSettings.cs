/*
 * XML-serializable font table of FontInfo entries, starting with one entry holding default font
 * values.
 */
using System.Xml.Serialization;

namespace ValneFen.Settings
{
    [XmlRootAttribute("FontTable")]
    public class YBAppSoftFontSettings
    {
        [XmlArray("FontTable"), XmlArrayItem("FontInfo")]
        public YBFontInfo[] FontTable = new YBFontInfo[] { new YBFontInfo() };
    }
}
