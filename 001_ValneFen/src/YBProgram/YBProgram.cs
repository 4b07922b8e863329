using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// Serializable is required because Clone copies the whole object graph through
    /// BinaryFormatter.
    /// </summary>
    [Serializable]
    public class YBPicture : ICloneable
    {
        public String csGuid;// 标识符


        // 向导X, 偏移量
        public int x;
        // 向导Y, 偏移量
        public int y;
        // 宽 
        public int w;
        // 高 
        public int h;
        // 文件名
        public String path;

        public String soft_name = "picture_1";                //图片名

        public UInt16 time;//播放时间
        public string mode;//播放方式

        public int z_order;//覆盖方式
        public int trans_order;//透明顺序
        public int transparency;//透明度

        /// <summary>
        /// Per-image playback settings for this picture item; Clone copies the array and its
        /// elements.
        /// </summary>
        public YBPicture_Unit[] pic_unit;

        /// <summary>
        /// 一般图片	0
        /// 时间日期控件	1
        /// 静态文字控件	2
        /// 透明图片	3
        /// </summary>
        public int type;
        /// <summary>
        /// 全屏窗口	0
        /// 固定窗口	1
        /// 自由窗口	2
        /// </summary>
        public int window_type;
        /// <summary>
        ///  0 填满
        ///  1 等比
        /// </summary>
        public int stretchimagestyle=0;
        /// <summary>
        /// 是否可以与其他区域重叠 false 不可以 true 可以
        /// </summary>
        public bool area_overlap_flag = false;
        /// <summary>
        /// 片树形节点
        /// </summary>
        public TreeNode soft_picture_node;

        public Object Clone()
        {
            // Deep copy by binary serialization, so every field type reached from here must be
            // serializable or Serialize throws; YBPicture_Unit is marked [Serializable] for this
            // reason.
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, this);
            stream.Position = 0;
            // The copy gets the same csGuid and the same contents in pic_unit, so callers that
            // need a distinct identity must reset csGuid themselves.
            return formatter.Deserialize(stream) as YBPicture;
        }



    }

    /// <summary>
    /// Must stay [Serializable] because YBPicture.Clone serializes the pic_unit array along with
    /// its owner.
    /// </summary>
    [Serializable]
    public class YBPicture_Unit
    {
        public String csGuid;// 标识符


        public String file;                //文件名

        public UInt16 stay_time;           //停留时间
        public UInt16 order;              //显示顺序

        /// <summary>
        /// Effect and speed fields hold the indexes in the ranges noted; nothing here checks the
        /// ranges, so callers must keep values inside them.
        /// </summary>
        public int pic_show_mode;         // 图片特技（显示） 0~58
        public int trans_index;           // 图片过渡（显示） 0~12
        public int display_effects;       // 图片进入特效（显示） 0~152
        public int display_speed;         // 图片进入速度（显示） 0~10 
        public int clear_effects;         // 图片退出特效
        public int clear_speed;           // 图片退出速度 0~10
        public int pixel_speed;           // 点滚动速度

        public bool transparent;//是否透明检测

    }
}
