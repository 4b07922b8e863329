using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
     /// <summary>
     /// 语音对象
     /// </summary>
    [Serializable]
    public class YBAudio:ICloneable
    {

        /// <summary>
        /// 生成GUID
        /// </summary>
        public String csGuid;
        /// <summary>
        /// 语音序号，01-16
        /// </summary>
        public int index;
        /// <summary>
        /// 语音名称
        /// </summary>
        public String name;
        /// <summary>
        /// 语音文件存储路径
        /// </summary>
        public String path;
        /// <summary>
        /// Default display name used until one is assigned.
        /// </summary>
        public String soft_name = "audio_1";

        /// <summary>
        /// 播放模式
        /// </summary>
        public String mode;
        /// <summary>
        /// 播放次数(播放模式为“计次”时有效)
        /// </summary>
        public UInt16 time;
        /// <summary>
        /// 播放音量
        /// </summary>
        public int volume;
        /// <summary>
        /// 播放的语音
        /// </summary>
        public YBAudio_Unit[] audio_unit;

        
        /// <summary>
        /// 软件所在树节点
        /// </summary>
        public TreeNode soft_audio_node;

        /// <summary>
        /// 克隆当前YBAudio
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            //内存流
            MemoryStream memStream = new MemoryStream();
            //二进制格式
            BinaryFormatter binFormat = new BinaryFormatter();
            //YBAudio对象序列化
            binFormat.Serialize(memStream, this);
            //设置内存流的位置为开始点
            memStream.Position = 0;
            //YBAudio对象反序列化
            return binFormat.Deserialize(memStream) as YBAudio;
        }
    }


    /// <summary>
    /// 语音对象
    /// </summary>
    [Serializable]
    public class YBAudio_Unit
    {
        /// <summary>
        /// 生成GUID
        /// </summary>
        public String csGuid;
        /// <summary>
        /// 指定音源路径
        /// </summary>
        public String file;
        /// <summary>
        /// 指定时间
        /// </summary>
        public UInt16 time;
        /// <summary>
        /// 顺序
        /// </summary>
        public UInt16 order;
        /// <summary>
        /// 指定音量
        /// </summary>
        public byte unit_vol;
    }


}
