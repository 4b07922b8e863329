using System;
namespace ValneFen.YBProgram
{
    /// <summary>
    /// Default layout puts port 1 at 1024x512 from the top and port 2 at 1024x256 starting at Y
    /// 512, filling the 1024x768 resolution without overlap.
    /// </summary>
    [Serializable]
    public class TTxc
    {
        /// <summary>
        /// 端口一起始坐标X
        /// </summary>
        public ushort Port1_X;
        /// <summary>
        /// 端口一起始坐标Y
        /// </summary>
        public ushort Port1_Y;
        /// <summary>
        /// 端口二起始坐标X
        /// </summary>
        public ushort Port2_X;
        /// <summary>
        /// 分辨率 宽
        /// </summary>
        public ushort Resolution_W = 1024;
        /// <summary>
        /// 分辨率 高
        /// </summary>
        public ushort Resolution_H = 768;
        /// <summary>
        /// 端口一宽度
        /// </summary>
        public ushort Port1_W = 1024;
        /// <summary>
        /// 端口一高度
        /// </summary>
        public ushort Port1_H = 512;
        /// <summary>
        /// 端口二起始坐标Y
        /// </summary>
        public ushort Port2_Y = 512;
        /// <summary>
        /// 端口二宽度
        /// </summary>
        public ushort Port2_W = 1024;
        /// <summary>
        /// 端口二高度
        /// </summary>
        public ushort Port2_H = 256;
    }
    /// <summary>
    /// Tx配置
    /// </summary>
    [Serializable]
    public class TTx
    {
        /// <summary>
        /// 显示屏配置号
        /// </summary>
        public int Conf_Num;
        /// <summary>
        /// 芯片ID
        /// </summary>
        public ushort Chip_ID;
        /// <summary>
        /// OE脉冲宽度
        /// </summary>
        public ushort OE;        
        /// <summary>
        /// 最大宽度。单、双端口
        /// </summary>
        public ushort MaxWidth
        {
            get
            {
                // Port 1 is scanned first and port 2 continues from the same Result, so the value
                // is the widest non-empty card across both ports, e.g. 256 on port 1 and 320 on
                // port 2 gives 320.
                TTxcPortInfo txciPort = Screen.TxcInfo_Port1;
                ushort Result = 0;
                // A null card array on a port is skipped instead of throwing, and the other port
                // is still checked.
                if (txciPort.Rxcs != null)
                    for (uint i = 1; i <= txciPort.Rxcs.Length; i++)//单端口宽度(异步数据)
                    {
                        // Cards marked Empty are skipped even when they carry a width, so a stale
                        // width on an unused slot cannot widen the screen.
                        if ((Result < txciPort.Rxcs[i - 1].Width) && (!txciPort.Rxcs[i - 1].Empty))
                        { Result = txciPort.Rxcs[i - 1].Width; }
                    }
                txciPort = Screen.TxcInfo_Port2;
                if (txciPort.Rxcs != null)
                    for (uint i = 1; i <= txciPort.Rxcs.Length; i++)//第二端口
                    {
                        if ((Result < txciPort.Rxcs[i - 1].Width) && (!txciPort.Rxcs[i - 1].Empty))
                        { Result = txciPort.Rxcs[i - 1].Width; }
                    }

                // When no non-empty receiving card has a width on either port, including when both
                // Rxcs arrays are null, the width falls back to 128 so callers never get zero.
                if (Result <= 0)
                { Result = 128; }//最大宽度为0 ，则设为128
                return Result;
            }
        }
        /// <summary>
        /// 扫描模式
        /// </summary>
        public static TScan_Mode Get_Scan_Mode(int value)
        {
            // Any value outside the two known modes, including bad or old saved values, maps to
            // Scan_Normal, matching the field's default.
            switch (value)
            {
                case ((int)TScan_Mode.Scan_Quick):
                    { return TScan_Mode.Scan_Quick; }
                case ((int)TScan_Mode.Scan_Normal):
                    { return TScan_Mode.Scan_Normal; }
                default:
                    { return TScan_Mode.Scan_Normal; }
            }
        }
        /// <summary>
        /// 发送屏配置信息
        /// </summary>
        public TTxc Txc = new TTxc();
        /// <summary>
        /// 屏体信息
        /// </summary>
        public TScreen Screen = new TScreen();
        /// <summary>
        /// 扫描模式
        /// </summary>
        public TScan_Mode Scan_Mode = TScan_Mode.Scan_Normal;
        /// <summary>
        /// 扫描数
        /// </summary>
        public int Scan = 16;
        /// <summary>
        /// 数据类型
        /// </summary>
        public byte DA = 1;        
        /// <summary>
        /// RX延时
        /// </summary>
        public TRxc_DPARA DPARA = new TRxc_DPARA();
        /// <summary>
        /// 常量，默认频率
        /// </summary>
        public const byte Default_Freq = 4;
        /// <summary>
        /// 常量，固定电源输出限压脚最小输出频率
        /// </summary>
        public const ushort High_Freq_WMax = 256;
        /// <summary>
        /// 常量，固定电源输出限压脚，调到目标电压需要的频率
        /// </summary>
        public const byte Default_High_WMax_Freq = 6;
        /// <summary>
        /// 常量，可变电源输出限压脚最小输出频率
        /// </summary>
        public const ushort Mid_Freq_WMax = 224;
        /// <summary>
        /// 常量，可变电源输出限压脚，调到目标电压需要的频率
        /// </summary>
        public const byte Default_Mid_WMax_Freq = 5;
    }
}
