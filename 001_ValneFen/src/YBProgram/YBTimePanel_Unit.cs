using System;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// One laid-out piece of a time area (date, time, week or custom text), as YBClockPanel_Unit
    /// without the font fields; the values are kept as strings the way the XML holds them.
    /// </summary>
    [Serializable]
    public class YBTimePanel_Unit
    {
        public String x;
        public String y;
        public String w;
        public String h;
        public String align_h;
        public String align_v;
        public String type;
        public String color;
        public String mode;
        public String table;
    }
}
