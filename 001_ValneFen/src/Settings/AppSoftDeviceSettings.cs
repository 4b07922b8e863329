/*
 * Defines the XML layout of a device list for serialization: a root element carrying a default
 * protocol index and repeated protocol entries, each protocol holding its own attributes and
 * repeated device entries with size limits and per-kind panel counts. Because every array field
 * has an initializer, a newly constructed root already holds one protocol entry containing one
 * device, populated with the field defaults.
 */
using System.Xml.Serialization;


namespace ValneFen.Settings
{
    [System.Xml.Serialization.XmlRoot("root_device_list")]
    public class YBAppSoftDeviceSettings
    {
        [XmlAttribute("def_protocol_ver_index")]
        public int def_protocol_ver_index;
        /// <summary>
        /// XmlElement on an array writes each entry as a repeated protocol_ver_list element
        /// directly under the root, with no wrapping list element.
        /// </summary>
        [XmlElement("protocol_ver_list")]
        public protocol_ver_list[] _protocol_ver_list = new protocol_ver_list[] { new protocol_ver_list() };
    }

    public class protocol_ver_list
    {
        [XmlAttribute("def_device_index")]
        public int def_device_index;
        [XmlAttribute("protocol_ver")]
        public int protocol_ver = 5;
        [XmlAttribute("protocol_type")]
        public int protocol_type = 2;
        [XmlAttribute("protocol_name")]
        public string protocol_name = "BX-YQ Series";

        /// <summary>
        /// Each device is written as a repeated device element inside its protocol entry, again
        /// without a wrapper.
        /// </summary>
        [XmlElement("device")]
        public device[] _devices = new device[] { new device() };


    }

    public class device
    {
        /// <summary>
        /// Unlike the protocol entry's attribute values, every device field is serialized as a
        /// child element.
        /// </summary>
        [XmlElement("support_receiver")]
        public int support_receiver;

        [XmlElement("device_type")]
        public int device_type = 344;

        [XmlElement("device_name")]
        public string device_name = "BX-YQ1";

        [XmlElement("max_width")]
        public int max_width = 640;

        [XmlElement("max_height")]
        public int max_height = 480;

        /// <summary>
        /// The default size, 256 by 128, sits inside the maximum of 640 by 480 set above.
        /// </summary>
        [XmlElement("def_width")]
        public int def_width = 256;

        [XmlElement("def_height")]
        public int def_height = 128;

        [XmlElement("support_totalpanel")]
        public int support_totalpanel = 8;

        [XmlElement("support_picturepanel")]
        public int support_picturepanel = 10;

        [XmlElement("support_textpanel")]
        public int support_textpanel = 10;

        [XmlElement("support_videopanel")]
        public int support_videopanel = 1;

        [XmlElement("support_clockpanel")]
        public int support_clockpanel = 10;

        [XmlElement("support_timepanel")]
        public int support_timepanel = 10;

        [XmlElement("support_countdownpanel")]
        public int support_countdownpanel = 10;

        [XmlElement("support_luarpanel")]
        public int support_luarpanel = 10;

        [XmlElement("max_video_width")]
        public int max_video_width = 640;

        [XmlElement("max_video_height")]
        public int max_video_height = 480;

    }
}
