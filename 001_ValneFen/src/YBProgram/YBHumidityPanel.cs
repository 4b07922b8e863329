using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// 温湿度控件类
    /// </summary>
    [Serializable]
    public class YBHumidityPanel : ICloneable
    {
        /// <summary>
        /// 名称
        /// </summary>
        public String name;
        /// <summary>
        /// 横坐标
        /// </summary>
        public int x;
        /// <summary>
        /// 纵坐标 
        /// </summary>
        public int y;
        /// <summary>
        /// 宽度
        /// </summary>
        public int w;
        /// <summary>
        /// 高度
        /// </summary>
        public int h;
        /// <summary>
        /// Z序
        /// </summary>
        public int z_order;
        /// <summary>
        /// 展现内容：0:显示温度；1:显示湿度；2:显示日期；3:显示时间
        /// </summary>
        public int display_mode;
        /// <summary>
        /// 校正系数(-10 ~ 10)
        /// </summary>
        public float correction;
        /// <summary>
        /// 阀值类型：0:取上限；1:取下限；2:不限； 
        /// </summary>
        public int thresh_mode;
        /// <summary>
        /// 阀值
        /// </summary>
        public int thresh;
        /// <summary>
        /// 背景图
        /// </summary>
        public string bg_pic;
        /// <summary>
        /// 字体文件路径
        /// </summary>
        public string matrix_path;
        /// <summary>
        /// 透明度(0~100)
        /// </summary>
        public int transparency;
        /// <summary>
        /// 软件树节点
        /// </summary>
        public TreeNode soft_humiditypanel_node;

        #region 拷贝

        /// <summary>
        /// 拷贝自身对象
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies the fields, so without the step below the copy would share
            // the same TreeNode with this panel; the strings are shared as well.
            YBHumidityPanel panel = (YBHumidityPanel)this.MemberwiseClone();
            if (soft_humiditypanel_node != null)
            {
                // The tree node is cloned so the copy gets its own node; the field stays null when
                // this panel has none.
                panel.soft_humiditypanel_node = (TreeNode)soft_humiditypanel_node.Clone();
            }
            return panel;
        }

        #endregion
    }
}
