/*
 * Describes a clock panel as a serializable record. It holds the panel's place and size, face
 * style and colors, marks and hands, an optional custom text block, and date and week lines that
 * each have their own font and box. It also holds a time offset, an array of unit entries and a
 * tree node. Clone makes a deep copy by writing the whole object graph with BinaryFormatter and
 * reading it back, so every type it reaches, including YBClockPanel_Unit, must be serializable.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
namespace ValneFen.YBProgram
{
    [Serializable]
    public class YBClockPanel : ICloneable
    {
        /// <summary>
        /// Every new instance starts with this same name until it is set.
        /// </summary>
        public String soft_name = "clockpanel_1";
        public string csGuid;
        public int z_order;
        public string name;
        public int x;
        public int y;
        public int w;
        public int h;
        public string bg_pic;
        public int clockstyle;
        public string bg_color;
        public int transparency;
        public string font_name;
        public int font_name_index;
        public int font_size;
        public string font_bold;
        public string font_italic;
        public string font_underline;
        public int rightangle_shape;
        /// <summary>
        /// Mark and hand widths are bytes, so each holds 0 to 255.
        /// </summary>
        public byte rightangle_width;
        public string rightangle_color;
        public int integral_shape;
        public byte integral_width;
        public string integral_color;
        public int minute_shape;
        public byte minute_width;
        public string minute_color;
        public int hourhand_length;
        public byte hourhand_width;
        public string hourhand_color;
        public int minhand_length;
        public byte minhand_width;
        public string minhand_color;
        public int secondhand_length;
        public byte secondhand_width;
        public string secondhand_color;
        public String custext_enable;
        public uint custext_x;
        public uint custext_y;
        public int custext_w;
        public int custext_h;
        public string custext_font_name;
        public int custext_font_name_index;
        public ushort custext_font_size;
        public string custext_font_bold;
        public string custext_font_italic;
        public string custext_font_underline;
        public string custext_fontcolor;
        public string custext_context;
        public string timediff_flag;
        public String bgpng_file = "";
        /// <summary>
        /// The date line flag starts as the string "0" rather than null, as week_enable does below.
        /// </summary>
        public String ymd_enable = "0";
        /// <summary>
        /// The offset hour and minute are bytes, each limited to 0 to 255.
        /// </summary>
        public byte timediff_hour;
        public byte timediff_min;
        public String ymd_format;
        public int ymd_format_index;
        public String ymd_color;
        public String ymd_font_name;
        public int ymd_font_name_index;
        public int ymd_font_size;
        public int ymd_font_bold;
        public int ymd_font_italic;
        public int ymd_font_underline;
        public int ymd_x;
        public int ymd_y;
        public int ymd_w;
        public int ymd_h;
        public string week_enable = "0";
        public String week_format;
        public int week_format_index;
        public String week_color;
        public String week_font_name;
        public int week_font_name_index;
        public int week_font_size;
        public int week_font_bold;
        public int week_font_italic;
        public int week_font_underline;
        public int week_x;
        public int week_y;
        public int week_w;
        public int week_h;
        public int unittype;
        public String text_font_name;
        public int text_font_name_index;
        public int text_font_size;
        public int text_font_bold;
        public int text_font_italic;
        public int text_font_underline;
        public YBClockPanel_Unit[] clock_units;
        /// <summary>
        /// This node is serialized along with the rest in Clone, so a clone holds its own TreeNode
        /// object rather than a reference to the original node.
        /// </summary>
        public TreeNode soft_clockpanel_node;
        public String matrix_file;
        public object Clone()
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();
            binFormatter.Serialize(memStream, this);
            // Rewinds the stream so that Deserialize reads from the start of what was just
            // written.
            memStream.Position = 0;
            // The result is a new object graph, so the clone's clock_units and its entries can be
            // changed without touching the original.
            return binFormatter.Deserialize(memStream) as YBClockPanel;
        }
    }
    [Serializable]
    public class YBClockPanel_Unit
    {
        public String x;
        public String y;
        public String w;
        public String h;
        public String align_h;
        public String align_v;
        public String type;
        public String color;
        public String mode;
        public String table;
        public String font_name;
        public String font_size;
        public String font_bold;
        public String font_italic;
        public String font_underline;
    }
}
