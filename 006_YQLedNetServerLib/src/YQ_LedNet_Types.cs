using System;
using System.Runtime.InteropServices;

namespace YQLedNetServerLib
{
    /// <summary>
    /// 控制卡对每条命令的应答, passed by ref to every command of LedNetServerLib.dll.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct return_type
    {
        /// <summary>0 when the card carried out the command.</summary>
        public int r_status;
        /// <summary>The card's error code when r_status is not 0.</summary>
        public int r_error;
        /// <summary>Seconds the card needs to finish the command (restart).</summary>
        public int r_cmd_pcs_stat;
        /// <summary>Id of the command, for Global_QueryCmdStatus.</summary>
        public uint r_timerid;
    }

    /// <summary>
    /// One 64-byte record of the card's ping answer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct YQ_LedNet_PingInfo
    {
        public int ControllerType;
        public int ScreenWidth;
        public int ScreenHeight;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 52)]
        public byte[] FirmwareVersion;
    }

    /// <summary>
    /// 控制卡属性: type and value text.
    /// </summary>
    public struct YQ_LedNet_Property_Info
    {
        public YQ_LedNet_PropertyType propertyType;
        public string propertyVal;
    }

    /// <summary>
    /// 磁盘列表: up to six disk names.
    /// </summary>
    public struct YQ_LedNet_DiskList
    {
        public string Disk1;
        public string Disk2;
        public string Disk3;
        public string Disk4;
        public string Disk5;
        public string Disk6;
    }

    /// <summary>
    /// 磁盘信息: sizes in KB.
    /// </summary>
    public struct YQ_LedNet_DiskInfo
    {
        public uint TotalSize;
        public uint UsedSize;
        public uint FreeSize;
        public byte UsedPercent;
        public byte[] path;
        public byte[] FileSystem;
    }

    /// <summary>
    /// 校时: the date and time sent to the card.
    /// </summary>
    public struct YQ_LedNet_SystemClockCorrect
    {
        public ushort year;
        public byte Month;
        public byte Day;
        public byte Hour;
        public byte Minute;
        public byte Second;
        public byte Week;
    }

    /// <summary>
    /// 存储介质. The names the callers use for one medium stand for the same value.
    /// </summary>
    public enum YQ_LedNet_StorageMedia
    {
        ALL = 0,
        SD = 1,
        SDCard = SD,
        StorgeSoftSd = SD,
        YQ_LedNet_SdCard = SD,
        USB = 2,
        StorgeSoftUsb = USB,
        YQ_LedNet_UsbDisk = USB,
    }

    /// <summary>
    /// 属性类型 (byte 0 of a property answer).
    /// </summary>
    public enum YQ_LedNet_PropertyType : byte
    {
        YQ_LED_Property_Disk = 1,
    }

    /// <summary>
    /// r_status values of the card's answers.
    /// </summary>
    public enum YQ_ErrorCode
    {
        /// <summary>The card answered with a new package (status 0).</summary>
        YQERR_NEWPACKAGE = 0,
    }
}
