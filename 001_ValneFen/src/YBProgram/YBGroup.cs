using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// 分组对象
    /// </summary>
    [Serializable]
    public class YBGroup:ICloneable
    {
        /// <summary>
        /// 生成GUID
        /// </summary>
        public String csGuid;
        /// <summary>
        /// Default display name used until one is assigned.
        /// </summary>
        public String soft_name = "group";

        /// <summary>
        /// 是否为禁用分组
        /// </summary>
        public int soft_locked;
        /// <summary>
        /// 分组是否在节目文件选中 1为选中 0为未选中
        /// </summary>
        public int soft_checked;
        /// <summary>
        /// 该分组下的区域集合
        /// </summary>
        public YBScreen[] screens;
        /// <summary>
        /// 软件TreeView分组节点
        /// </summary>
        public TreeNode soft_group_node;

        /// <summary>
        /// 克隆分组
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            //内存流
            MemoryStream memStream=new MemoryStream();
            //二进制格式
            BinaryFormatter binFormat=new BinaryFormatter();
            //分组对象序列化
            binFormat.Serialize(memStream, this);
            //设置内存流的开始地址
            memStream.Seek(0, SeekOrigin.Begin);
            //将分组对象反序列化
            return binFormat.Deserialize(memStream) as YBGroup;

        }
    }
}
