using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
	/// <summary>
	/// Description of LuarPanel.
	/// </summary>
	[Serializable()]
	public class YBLuarPanel : ICloneable
	{
	    
		/// <summary>
		/// Each region is a flat set of public fields, so a clone or a serialized copy carries
		/// every setting with it.
		/// </summary>
		public string csGuid;                  //GUID
		
		public int z_order;                    //叠加顺序
		
		public string name;                    //区域名称
		
		public int x;                          //起始坐标
		
		public int y;                          //起始坐标
		
		public int w;                          //宽度
		
		public int h;                          //高度
		
		public string font_name;               //字体名称
		
		public int    font_name_index;         //字体索引

		public int font_size;                  //字体大小
		
		public string font_bold;               //是否加粗
		
		public string font_italic;		       //是否斜体
		
		public string font_underline;          //是否下划线
		
		public string date_enable;             //是否启用日期
		
		public uint date_x;                    //日期起始坐标X
		
		public uint date_y;                    //日期起始坐标Y
		
		public string date_color;              //日期颜色
		
		public string date_format;             //日期显示格式
		
		public int date_format_index;          //日期显示格式

		public string month_table;             //月名称表，按顺序中间以英文逗号隔开 eg: 一月 二月 ...十二月

		public string time_enable;             //是否启用时间
		
		public uint time_x;                    //时间起始坐标X
		
		public uint time_y;                    //时间起始坐标Y
		
		public string time_color;              //时间颜色
		
		public string time_format;             //时间显示格式
		
		public int time_format_index;          //时间显示格式

		public string halfday_table;           //半天显示名称 eg: 上午 下午

		public string custext_enable;          //自定义文本是否启用
		
		public uint custext_x;                 //自定义文本起始坐标X
		
		public uint custext_y;                 //自定义文本起始坐标Y
		
		public string custext_color;           //自定义文本颜色
		
		public string custext_context;         //自定义文本内容

		
		public string timediff_flag;           //时差+-标志位
		
		public int timediff_hour;              //时差的小时数
		
		public int timediff_min;               //时差的分钟数
		
		public string bg_color;                //背景色
		
		public int transparency;               //背景色透明度
		
		public string font_align;              //对齐方式
		
		public string text_multiline;          //多行显示
		
		public int month_enable;               //月显示标志
		
		public string month_color;             //月颜色
		
		public int heavenly_enable;            //天干农历的年月日使能
		
		public string heavenly_color;          //天干农历的年月日颜色
		
		public int luar_enable;                //农历时间显示使能
		
		public string luar_color;              //农历时间显示颜色
		
		public int solar_enable;               //公历时间显示使能
		
		public string solar_color;             //公历时间显示颜色

		/// <summary>
		/// TreeNode is a Windows Forms type; because this class is marked Serializable, serializing
		/// it also takes in this node.
		/// </summary>
		public TreeNode soft_luarpanel_node;   //触发该区域的节点

		public string matrix_file;             //区域绑定的子文件名


		#region 2013-07-25新增参数
		/// <summary>
		/// Starts as an empty string rather than null, so the field holds a string even if it is
		/// never assigned.
		/// </summary>
		public string bgpng_file="";           //背景贴图文件
		#endregion
		
 

		#region ICloneable 成员
		
		//实现深拷贝
		public object Clone()
		{
			// MemberwiseClone copies every field as is, so value fields and string references are
			// shared by the copy; strings cannot be changed in place, so sharing them is harmless.
			YBLuarPanel copy = (YBLuarPanel)MemberwiseClone();
			// The tree node is the only reference field copied separately, so the copy never
			// points back at the same node; a null node stays null in the copy.
			if (soft_luarpanel_node != null)
				copy.soft_luarpanel_node = (TreeNode)soft_luarpanel_node.Clone();
			return copy;
		}
       #endregion
	}
}
