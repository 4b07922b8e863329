using System;
using System.IO;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// A program: the data behind a program node of the tree (Tag). Clone makes a deep copy the
    /// way YBScene does, so every field must stay serializable.
    /// </summary>
    [Serializable]
    public class YBProgram : ICloneable
    {
        public YBProgram()
        {
        }

        public object Clone()
        {
            MemoryStream memStream = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Serialize walks every object reachable from this one, so any field holding a type
            // that is not serializable makes Clone throw here.
            binFormatter.Serialize(memStream, this);
            // Rewind so Deserialize reads from the start of the stream; otherwise it would begin
            // at the end.
            memStream.Position = 0;
            // The result is a fresh object graph, so scenes and panels in the copy are separate
            // from the original's.
            return binFormatter.Deserialize(memStream) as YBProgram;
        }

        public string csGuid;
        public string soft_name;                //节目名称
        public string soft_path;
        public string devicetype;
        public string order;
        public string bgColor;
        public string bgImage;

        public YBScene[] scenes;                //场景
        public object[] panels;                 //节目中的区域

        public int play_mode;                   //播放方式
        public uint play_time;                  //播放次数
        public int play_second;                 //播放时长(秒)

        public bool playaging_enable;           //定时播放
        public string aging_start_time;
        public string aging_stop_time;

        public bool playperiod_enable;          //时段播放
        public string period_ontime;
        public string period_offtime;

        public bool playweek_enable;            //按星期播放
        /// <summary>
        /// For example, Monday and Wednesday give 0b0000101 = 5.
        /// </summary>
        public int play_week;                   //bit0 = 星期一 … bit6 = 星期日
        public bool week_monday;
        public bool week_tuesday;
        public bool week_wednesday;
        public bool week_thursday;
        public bool week_friday;
        public bool week_saturday;
        public bool week_sunday;

        public bool program_changed;
        public bool program_share;
        public int soft_checked;
        public int soft_locked;
        public double zoom_times = 1.0;

        public TreeNode soft_program_node;
    }
}
