/*
 * Holds four integer speed settings that XmlSerializer reads and writes as an EffectSpeedInfo
 * element, with field initializers supplying values for missing elements.
 */
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

namespace ValneFen.Settings
{
    [XmlRoot("EffectSpeedInfo")]
    public class YBEffectSpeedInfo
    {
        [XmlElement("SpeedLevel")]
        public int   SpeedLevel = 1;

        /// <summary>
        /// Stored XML names come from these attributes, not the underscored field names.
        /// </summary>
        [XmlElement("DisplaySpeed")]
        public int   Display_Speed = 1;
        [XmlElement("ClearSpeed")]
        public int   Clear_Speed = 1;
        [XmlElement("PixelSpeed")]
        public int   Pixel_Speed = 2;
    }
}
