using System.Xml.Serialization;

namespace ValneFen.Settings
{
    /// <summary>
    /// 特效设置
    /// </summary>
    [XmlRoot("DisplayEffectList")]
    public class YBAppSoftDisplayEffectSettings
    {

        /// <summary>
        /// 特效文件名
        /// </summary>
        [XmlArrayItem("DisplayEffect")]
        [XmlArray("DisplayEffectList")]
        public YBDisplayEffect[] YBDisplayEffectList = { new YBDisplayEffect() };
    }

    /// <summary>
    /// 特效分组信息
    /// </summary>
    [XmlRoot("DisplayEffect")]
    public class YBDisplayEffect
    {
        /// <summary>
        /// 特效索引值
        /// </summary>
        [XmlElement("EffectIndex")]
        public int EffectIndex = 0;
        /// <summary>
        /// 特效纹理名称
        /// </summary>
        [XmlElement("EffectName")]
        public string EffectName = "None";
    }
}
