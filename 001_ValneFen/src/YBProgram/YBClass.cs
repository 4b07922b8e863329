/*
 * Describes a video area of a program and the video files it plays, both marked serializable.
 * Clone gives each copy its own unit array and tree node, using YBVideo_Unit.Copy for the units.
 */
using System;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// YBVideo 节目对象中播放视频对象，用于同一区域播放多个视频
    /// </summary>
    [Serializable]
    public class YBVideo : ICloneable
    {
        public string soft_name = "video_1";
        public string csGuid;
        public int x;
        public int y;
        public int w;
        public int h;
        public string path;
        public ushort time;
        public string mode;
        public byte scaleMode;
        public int volume;
        public int z_order;
        public int transparency;
        public YBVideo_Unit[] video_unit;
        public TreeNode soft_video_node;

        public YBVideo() { }
        public object Clone()
        {
            YBVideo copy = (YBVideo)MemberwiseClone();
            // A null unit array stays null in the copy, and null entries stay null. Every other
            // unit is copied field by field, so editing a copied unit leaves the source unchanged.
            if (video_unit != null)
            {
                copy.video_unit = new YBVideo_Unit[video_unit.Length];
                for (int i = 0; i < video_unit.Length; i++)
                    copy.video_unit[i] = video_unit[i] == null ? null : video_unit[i].Copy();
            }
            // TreeNode.Clone also copies the node's child nodes, and the cloned node is not
            // attached to any tree.
            if (soft_video_node != null)
                copy.soft_video_node = (TreeNode)soft_video_node.Clone();
            return copy;
        }
    }

    /// <summary>
    /// 播放视频类，解析视频播放顺序
    /// </summary>
    [Serializable]
    public class YBVideo_Unit
    {
        public string csGuid;
        public string file;
        public ushort play_time;
        public ushort order;
        public byte volume;
        public int scale_mode;

        public YBVideo_Unit() { }

        internal YBVideo_Unit Copy()
        {
            return (YBVideo_Unit)MemberwiseClone();
        }
    }
}
