/*
 * One XML font entry pairing a font file name with a display description, each with a default
 * value.
 */
using System.Xml.Serialization;

namespace ValneFen.Settings
{
    [XmlRootAttribute("FontInfo")]
    public class YBFontInfo
    {
        [XmlElement("FontName")]
        public string FontName = "simsum.ttc";
        [XmlElement("FontDesc")]
        public string FontDesc = "宋体";
    }
}
