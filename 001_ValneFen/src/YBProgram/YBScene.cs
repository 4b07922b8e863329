/*
 * Serializable scene record holding background, ordering, panels, play settings and a tree node,
 * which Clone copies in full.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace ValneFen.YBProgram
{
	[Serializable]
	public class YBScene:ICloneable
	{
		public YBScene()
		{
		}

		public object Clone()
		{
			// Round-trips through binary serialization to get a deep copy, so every object stored
			// in panels must be serializable or Serialize throws.
			MemoryStream memStream = new MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			binFormatter.Serialize(memStream, this);
			memStream.Position = 0;
			return binFormatter.Deserialize(memStream) as YBScene;
		}

        public string csGuid;
        public string bgColor;
        public string bgImage;
        public string order;

        public object[] panels;

		public string play_mode = "0";
		public string play_time = "10";
		public double zoom_times = 1.0;

        public int soft_locked;
        public int soft_checked;

        public string soft_name = "scene";

		public TreeNode soft_scene_node;
	}
}
