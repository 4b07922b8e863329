/*
 * Declares the XML shape of an effect speed list, an array of EffectSpeedInfo items that starts
 * with one default-constructed entry.
 */
using System.Xml.Serialization;

namespace ValneFen.Settings
{
    /// <summary>
    /// 特效速度设置
    /// </summary>
    [XmlRoot("EffectRunSpeedList")]
    public class YBAppSoftEffectRunSpeedSettings
    {

        [XmlArrayItem("EffectSpeedInfo")]
        [XmlArray("EffectRunSpeedList")]
        public YBEffectSpeedInfo[] YBEffectRunSpeedList = { new YBEffectSpeedInfo() };
    }
}
