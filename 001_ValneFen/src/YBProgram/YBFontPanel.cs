/*
 * Serializable data holder for a font panel: position and size, z-order, font name and style
 * bytes, a display name defaulting to fontpanel_1, and a linked tree node.
 */
using System;
using System.Windows.Forms;



namespace ValneFen.YBProgram
{
    [Serializable]
    public class YBFontPanel
    {
        public String csGuid = null;
        public int z_index;
        public string name;
        public int x;
        public int y;
        public int w;
        public int h;
        public string fontname;
        public byte font_size;
        public byte font_bold;
        public byte font_italic;
        public byte font_underline;
        public String soft_name = "fontpanel_1";
        public TreeNode soft_fontpanel_node = null;
    }
}
