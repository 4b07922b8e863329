/*
 * Serializable record of one countdown panel in a program. It holds position, size and stacking
 * order, background and font settings, the target date and time, the width and unit label for
 * days, hours, minutes and seconds, optional custom text, and the tree node that represents the
 * panel. Clone makes a memberwise copy and gives the copy its own clone of that node, so the two
 * panels do not share one tree node.
 */
using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
	/// <summary>
	/// 倒计时面板工程结构体
	/// </summary>
   [Serializable()]
    public class YBCountDownPanel:ICloneable
    {
        public string csGuid;
        public int z_index;
        public string name;
        public int x;
        public int y;
        public int w;
        public int h;
        public string bg_color;
        public int transparency;
      
        public string font_name;
        public int font_name_index;
        public string font_color;
        public int font_size;
        public string font_bold;
        public string font_italic;
        public string font_underline;
        public string font_align;
        public string text_multiline;
        public int count_x;
        public int count_y;
         
        //日期
        public string time_flag;
        /// <summary>
        /// Set when the object is created, from the current local date in yyyy-MM-dd form. A
        /// deserialized copy takes the stored value instead.
        /// </summary>
        public string target_date = System.DateTime.Now.ToString("yyyy-MM-dd");       //目标日期
        public string target_time = "18:00:00";        //目标时间
        public string soft_name = "countdownpanel_1";  //信号软件中增加倒计时面板
        public string bgpng_file = "";                 //背景图片文件
        public string matrix_file = "";                //点阵字体文件

        //天
        public string add_enable; //"千位分隔符"
        public string unit_enable; //"天数"
        public int day_width;
        public string dayunit_enable;
        public string dayunit_text;     //天单位

        //时
        public int hour_width;
        public string hourunit_enable;
        public string hourunit_text;     //时单位
       
        //分
        public int min_width;
        public string minunit_enable;
        public string minunit_text;     //分单位
       
        //秒
        public int sec_width;
        public string secunit_enable;
        public string secunit_text;

       //自定义文本
       public string custext_enable;
       public int custext_x;
       public int custext_y;
       public string custext_color;   //自定义文本颜色
       public string custext_content; //自定义文本内容

       public System.Windows.Forms.TreeNode soft_countdownpanel_node;

        public YBCountDownPanel()
        {
        }
        
         public object Clone()  
    {  
        // MemberwiseClone copies every int and string reference. Strings are immutable, so
        // changing a field on the copy never affects the original.
        YBCountDownPanel copy = (YBCountDownPanel)this.MemberwiseClone();  
        if (soft_countdownpanel_node != null)  
        {  
            // TreeNode.Clone copies the node together with its child nodes. The copy can then be
            // added to a tree while the original node stays where it is.
            copy.soft_countdownpanel_node = (System.Windows.Forms.TreeNode)soft_countdownpanel_node.Clone();  
        }  
        return copy;  
    }  
        
        
    }
}
