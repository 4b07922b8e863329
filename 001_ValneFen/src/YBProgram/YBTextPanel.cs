/*
 * Plain data holder for one text panel: name, GUID, stacking order, position, size and font. The
 * bold, italic and underline flags are kept as strings, and the class also holds a TreeNode
 * reference.
 */
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace ValneFen.YBProgram
{
    public class YBTextPanel
    {
        public string soft_name = "textpanel_1";
        public string csGuid;
        public int z_order;
        public string name;
        public int x;
        public int y;
        public int w;
        public int h;
        public string font_name;
        public int font_size;
        public string font_bold;
        public string font_italic;
        public string font_underline;

        public TreeNode soft_textpanel_node;
    }
}
