/*
 * Builds the command frames that a PC uses to configure LED send cards and receiver cards over a
 * pass-through channel, and sends them. The commands are register writes, RAM reads and writes,
 * flash erase and write, RAM-to-flash and flash-to-RAM copies, version reads, reconfiguration, and
 * firmware upload. The Create_* helpers lay out small byte payloads, and Create_SyncCardPHY1_Data
 * wraps a payload in a SyncCardPHY1 frame. Send_FPGA_Data or one of the Send_SyncCardPHY1_*
 * methods then pushes the frame through GobalData.g_ledcomm and checks the status byte of the
 * reply. The higher-level methods chain these steps: read the send card's port status to learn
 * card counts and set timeouts, write RAM blocks, commit them to flash, then write a register that
 * flags the updated blocks. The multi-step methods post progress through GobalData.SendMessage
 * using a My_lParam, and in each chain a failing step returns false before the next step is sent.
 */
using System;
using System.Text;
using System.IO;
using YBLedShowCommCSharp;
namespace ValneFen
{
    /// <summary>
    /// 异步通讯协议类.
    /// </summary>
    public class YBXSer
    {
        /// <summary>
        /// Erase granularity, sent as the fifth payload byte of an erase request
        /// (Create_Erase_FlashData converts the enum to a byte). The values 1, 2, 4 and 8 are
        /// distinct bits. The erase loops in this class pick only among Erase_4K, Erase_32K and
        /// Erase_64K, matched with the sector counts SECTOR_4K, SECTOR_32K and SECTOR_64K. No
        /// method here selects Erase_ALL.
        /// </summary>
        public enum Flash_Erase_Type
        {
            Erase_4K = 1,
            Erase_32K = 2,
            Erase_64K = 4,
            Erase_ALL = 8
        }
        /// <summary>
        /// Firmware slot selector, written as a single byte into parameter sector 1 by
        /// Create_ParaSector1_Data. The values 0 to 3 match the Flash_Txc_Rxc_User_App0..3 regions
        /// and the FirmWare_Location cases in SendController_UpdateFirmware, where slot n maps to
        /// User_Appn.
        /// </summary>
        public enum Para_Sector1_Type
        {
            User_Firmware0 = 0,
            User_Firmware1 = 1,
            User_Firmware2 = 2,
            User_Firmware3 = 3
        }
        /// <summary>
        /// 交互命令：扫描，用接收卡和调速扇区的默认地址回复数据。发送地址：0xF000，回复地址：0x_ _ F8或0x_ _ FA。
        /// </summary>
        public const byte Command_Serach_Rxc = 0x10;
        /// <summary>
        /// 交互命令：写RAM。
        /// </summary>
        public const byte Command_Write_Ram = 0x60;
        /// <summary>
        /// 交互命令：读RAM。
        /// </summary>
        public const byte Command_Read_Ram = 0x61;
        /// <summary>
        /// 交互命令：擦除flash。
        /// </summary>
        public const byte Command_Erase_Flash = 0x70;
        /// <summary>
        /// 交互命令：写flash。
        /// </summary>
        public const byte Command_Write_Flash = 0x71;
        /// <summary>
        /// 交互命令：读flash。
        /// </summary>
        public const byte Command_Read_Flash = 0x72;
        /// <summary>
        /// 交互命令：从flash到RAM。
        /// </summary>
        public const byte Command_Flash_To_Ram = 0x80;
        /// <summary>
        /// 交互命令：从ram到flash。
        /// </summary>
        public const byte Command_Ram_To_Flash = 0x81;
        /// <summary>
        /// 交互命令：读程序版本。
        /// </summary>
        public const byte Command_Get_Version = 0x82;
        /// <summary>
        /// 交互命令：复位。
        /// </summary>
        public const byte Command_ReConfig = 0x84;
        /// <summary>
        /// 交互命令：写寄存器。
        /// </summary>
        public const byte Command_Write_Register = 0xA0;
        /// <summary>
        /// 交互命令：读寄存器。
        /// </summary>
        public const byte Command_Read_Register = 0xA1;
        /// <summary>
        /// One flash sector, 4096 bytes. The erase loops advance their address by this size times
        /// the number of sectors erased. The same value sizes the staging buffers for payloads and
        /// the buffers that receive reply frames, so any payload built by the Create_* helpers or
        /// any reply read here must fit in 4096 bytes.
        /// </summary>
        public const ushort Flash_Sector_Size = 0x1000;
        /// <summary>
        /// 交互数据包的最大大小。如果大于此大小，则做拆帧处理。
        /// </summary>
        public const ushort Package_Data_Len = 512;
        /// <summary>
        /// These block codes are sent as the first byte of the two-byte payload [code, 0] of
        /// Command_Ram_To_Flash and Command_Flash_To_Ram. SendRAMToFlash and SendFlashToRAM send
        /// the selected blocks in a fixed order: MPARA, SPARA, DPARA, USER, the three gammas,
        /// STABLE, ETABLE, RSTABLE. That is not numeric order, because USER (9) is sent fourth.
        /// </summary>
        public const byte Rst_Save_MPARA = 0;   //本屏参数参数。
        public const byte Rst_Save_SPARA = 1;   //编号的LED屏参数。
        public const byte Rst_Save_DPARA = 2;   //显示器件参数。
        public const byte Rst_Save_GAM_R = 3;   //红色伽玛校正值。
        public const byte Rst_Save_GAM_G = 4;   //绿色伽玛校正值。
        public const byte Rst_Save_GAM_B = 5;   //蓝色伽玛校正值。
        public const byte Rst_Save_STABLE = 6;  //扫描表格。
        public const byte Rst_Save_ETABLE = 7;  //点等表格。
        public const byte Rst_Save_RSTABLE = 8;  //隔行消隐表格。
        public const byte Rst_Save_USER = 9;  //用户参数。
        /// <summary>
        /// Used only by SendFlashToRAM when bALL is set. That single request replaces the per-block
        /// requests, and the ten block flags are then not read.
        /// </summary>
        public const byte Rst_All = 0x80;        //全部参数设置。
        ///  <summary>
        /// 接收卡端口的地址的高4位的低3位定义的值。<br />
        /// 0：表示接收卡端口；<br />
        /// 2：表示多功能卡端口；
        /// </summary>
        public const ushort Addr_Type_Rxc = 0x0;        //接收卡端口。
        /// <summary>
        /// 特殊：表示发送卡地址和广播地址。
        /// </summary>
        public const ushort Addr_Type_Special = 0x3000;   //特殊：表示发送卡地址和广播地址。
        //0000 0000 0000 0000，表示接收卡端口，地址的4-6位为000时，表示接收卡，地址的4-6位为1时表示多功能卡。
        //0010 0000 0000 0000，表示多功能卡端口。

        /// <summary>
        /// 发送卡端口1地址。
        /// </summary>
        public const ushort Addr_Rxc_Port1 = 0x0000;      //发送卡端口1地址。
        /// <summary>
        /// 发送卡端口2地址。
        /// </summary>
        public const ushort Addr_Rxc_Port2 = 0x1000;      //发送卡端口2地址。
        /// <summary>
        /// 发送卡端口3地址。
        /// </summary>
        public const ushort Addr_Rxc_Port3 = 0x2000;      //发送卡端口3地址。
        /// <summary>
        /// 发送卡端口4地址。
        /// </summary>
        public const ushort Addr_Rxc_Port4 = 0x3000;      //发送卡端口4地址。
        /// <summary>
        /// 网卡的地址为0x0。
        /// </summary>
        public const ushort Addr_Rxc_Nic = 0x0000;        //网卡的地址为0x0。
        /// <summary>
        /// 起始地址1开始的地址为接收卡地址。
        /// </summary>
        public const ushort Addr_Rxc_Start = 0x0000;      //起始地址1开始的地址为接收卡地址。
        /// <summary>
        /// 中间地址为0x_ _ F0的地址是用于512微秒以内的招收程度读取。
        /// </summary>
        public const ushort Addr_Rxc_End = 0xFF0;         //中间地址为0x_ _ F0的地址是用于512微秒以内的招收程度读取。
        /// <summary>
        /// 中间地址为0x_ _ FE的地址是数据流接收地址。
        /// </summary>
        public const ushort Addr_Rxc_DataFlow = 0xFFE;    //中间地址为0x_ _ FE的地址是数据流接收地址。
        /// <summary>
        /// 中间地址为0x_ _ FF的地址是广播地址。
        /// </summary>
        public const ushort Addr_Rxc_Broadcast = 0xFFF;   //中间地址为0x_ _ FF的地址是广播地址。
        /// <summary>
        /// Source address put into every frame the PC sends (phy1.Src_addr). ADDRESS_PC further
        /// down holds the same value.
        /// </summary>
        public const ushort Address_PC = 0xF010;
        /// <summary>
        /// Destination used when the send card itself must answer, for example for the port-status
        /// read at RAM 0x60. A card address is a port base (0x0000, 0x1000, 0x2000, 0x3000) plus a
        /// 12-bit number, so receiver card 3 on port 2 is 0x1000 + 2 = 0x1002.
        /// SetCurScreenConnection and the version and update loops build addresses this way.
        /// </summary>
        public const ushort Address_Send = 0xF000;
        /// <summary>
        /// 发送卡类型：发送卡
        /// </summary>
        public const byte Controller_Class_Txc = 0;     //发送卡类型：发送卡
        /// <summary>
        /// 发送卡类型：接收卡
        /// </summary>
        public const byte Controller_Class_Rxc = 1;     //发送卡类型：接收卡
        /// <summary>
        /// 发送卡端口1
        /// </summary>
        public const byte TXC_PORT1 = 0;
        /// <summary>
        /// 发送卡端口2
        /// </summary>
        public const byte TXC_PORT2 = 1;

        /// <summary>
        /// 4K扇区大小
        /// </summary>
        public const int SECTOR_4K = 1;
        /// <summary>
        /// 32K扇区大小
        /// </summary>
        public const int SECTOR_32K = 8;
        /// <summary>
        /// 64K扇区大小
        /// </summary>
        public const int SECTOR_64K = 16;
        /// <summary>
        /// 32位RAM地址。
        /// </summary>
        public const uint Ram_Address_Rxc_MPARA = 0x0;          //32位RAM地址。
        /// <summary>
        /// The receiver RAM block addresses put the block number in bits 24 and up: 0x1000000 is
        /// block 1 and 0x6000000 is block 6, leaving the low 24 bits as the offset inside the
        /// block. SendRxcPort_ScanParas and SendRxcPort_DPARAParas write their tables to these
        /// addresses before asking the card to copy RAM to flash.
        /// </summary>
        public const uint Ram_Address_Rxc_Gamma_R = 0x1000000;   //红伽玛校正值(256 X 16位)。
        public const uint Ram_Address_Rxc_Gamma_G = 0x2000000;   //绿伽玛校正值(256 X 16位)。
        public const uint Ram_Address_Rxc_Gamma_B = 0x3000000;   //蓝伽玛校正值(256 X 16位)。
        public const uint Ram_Address_Rxc_STable = 0x4000000;    //扫描表格(256 X 16位)。 
        public const uint Ram_Address_Rxc_ETable = 0x5000000;    //点等表格(256 X 16位)。
        public const uint Ram_Address_Rxc_RSTable = 0x6000000;   //隔行消隐表格
        /// <summary>
        /// Unlike the table blocks, this address is in the low region, beside MPARA at 0. The DPARA
        /// and scan senders write two bytes here: the row-table length in bytes divided by two, low
        /// byte first.
        /// </summary>
        public const uint Ram_Address_Rxc_RSTable_Len = 0x69;   //隔行消隐表格大小
        /// <summary>
        /// Flash map shared by send cards and receiver cards. The user program regions start at
        /// 0x80000 and step by 0x40000 (256K, which is 64 sectors of 4K). That size is why
        /// SendController_UpdateFirmware erases 64 sectors before writing a program. PARA1 is the
        /// 4K sector just below User_App0 and holds the one-byte slot selection written by
        /// SendController_Para1Data.
        /// </summary>
        public const uint Flash_Txc_Rxc_PARA0 = 0x3F000;      //发送卡，接收卡扇区0。
        public const uint Flash_Txc_Rxc_Factory_App = 0x40000;//发送卡，接收卡工厂程序。
        public const uint Flash_Txc_Rxc_PARA1 = 0x7F000;      //发送卡，接收卡扇区1。
        public const uint Flash_Txc_Rxc_User_App0 = 0x80000;  //发送卡，接收卡程序区0，每个用户程序大小256K。
        public const uint Flash_Txc_Rxc_User_App1 = 0xC0000;  //发送卡，接收卡程序区1，每个用户程序大小256K。
        public const uint Flash_Txc_Rxc_User_App2 = 0x100000; //发送卡，接收卡程序区2，每个用户程序大小256K。
        public const uint Flash_Txc_Rxc_User_App3 = 0x140000; //发送卡，接收卡程序区3，每个用户程序大小256K。

        /// <summary>
        /// The upper-case constants from here on repeat values defined above under other names. For
        /// example, ADDRESS_PC equals Address_PC, CMD_RAM_WRITE equals Command_Write_Ram, and
        /// FLASH_RC_PARA_SECTOR1 equals Flash_Txc_Rxc_PARA1. Changing one of a pair does not change
        /// its twin, so edit both.
        /// </summary>
        public const uint FLASH_SECTOR_SIZE = 0x1000;
        public const int PACKAGE_DATA_LEN = 512;
        /// <summary>
        /// Matches the literal 0x0010 that Send_FPGA_Data and the Send_SyncCardPHY1_* senders write
        /// into phy1.Version. Send_FPGA_Data rejects a reply whose Version differs from the one it
        /// sent.
        /// </summary>
        public const byte PHY1_VERSION = 0x10;
        /// <summary>
        /// 单个接收卡的等待时间(毫秒)
        /// </summary>
        public const int SINGLE_RC_WAITOUT = 800;
        public const int SINGLE_SC_WAITOUT = 600;
        public const int PORT1_START_X = 0;
        public const int PORT1_START_Y = 0;
        public const int PORT2_START_X = 0;
        public const int PORT2_START_Y = 512;
        public const ushort ADDR_TYPE_RC = 0x0;
        public const ushort ADDR_TYPE_SPECIAL = 0x3000;
        public const ushort ADDR_PORT_PORT1 = 0x0000;
        public const ushort ADDR_PORT_PORT2 = 0x1000;
        public const ushort ADDR_PORT_PORT3 = 0x2000;
        public const ushort ADDR_PORT_PORT4 = 0x3000;
        public const ushort ADDR_CARD_START = 0x0000;
        public const ushort ADDR_CARD_END = 0xFF0;
        public const ushort ADDR_CARD_DATAFLOW = 0xFFE;
        public const ushort ADDR_CARD_BROADCAST = 0xFFF;
        public const ushort ADDRESS_PC = 0xF010;
        public const ushort ADDRESS_SEND = 0xF000;
        public const byte CMD_RAM_WRITE = 0x60;
        public const byte CMD_RAM_READ = 0x61;
        public const byte CMD_FLASH_ERASE = 0x70;
        public const byte CMD_FLASH_WRITE = 0x71;
        public const byte CMD_FLASH_READ = 0x72;
        public const byte CMD_F2R = 0x80;
        public const byte CMD_R2F = 0x81;
        public const byte CMD_GET_VERSION = 0x82;
        public const byte CMD_GET_UID = 0x83;
        /// <summary>
        /// Same byte as Command_ReConfig. SendReConfig and Send_SyncCardPHY1_ReConfig_Data send it
        /// with an empty payload.
        /// </summary>
        public const byte CMD_START_UPDATE = 0x84;
        public const byte CMD_REG_WRITE = 0xA0;
        public const byte CMD_REG_READ = 0xA1;
        /// <summary>
        /// Register 0 with mask 1 is the port-status register that Send_SyncCardPHY1_TC_Port_Status
        /// writes on the send card. The data byte is REG_PORT_STATUS_ENABLED (0) to enable the port
        /// and REG_PORT_STATUS_NO (1) otherwise.
        /// </summary>
        public const byte REG_PORT_STATUS_ADDR = 0;
        public const byte REG_PORT_STATUS_MARK = 1;
        public const byte REG_PORT_STATUS_ENABLED = 0;
        public const byte REG_PORT_STATUS_NO = 1;
        /// <summary>
        /// Equals FLASH_RC_USER_FIRMWARE2_ADDR and Flash_Txc_Rxc_User_App2. The receiver firmware
        /// addresses below repeat Flash_Txc_Rxc_User_App0..3.
        /// </summary>
        public const uint FLASH_TC_USER_FIRMWARE_ADDR = 0x100000;
        public const uint FLASH_RC_PARA_SECTOR1 = 0x7F000;
        public const uint FLASH_RC_USER_FIRMWARE0_ADDR = 0x80000;
        public const uint FLASH_RC_USER_FIRMWARE1_ADDR = 0xC0000;
        public const uint FLASH_RC_USER_FIRMWARE2_ADDR = 0x100000;
        public const uint FLASH_RC_USER_FIRMWARE3_ADDR = 0x140000;
        /// <summary>
        /// The receiver parameter sectors begin at 0x180000 and are spaced in 4K steps. DPARA spans
        /// 8K (0x182000 to 0x184000), and the S table spans 8K (0x188000 to 0x18A000).
        /// Send_SyncCardPHY1_RC_Flash_SPARA erases and rewrites the single 4K sector at
        /// FLASH_RC_SPARA_ADDR.
        /// </summary>
        public const uint FLASH_RC_FLAG_ADDR = 0x180000;
        public const uint FLASH_RC_SPARA_ADDR = 0x181000;
        public const uint FLASH_RC_DPARA_ADDR = 0x182000;
        public const uint FLASH_RC_R_GAMMA_ADDR = 0x184000;
        public const uint FLASH_RC_G_GAMMA_ADDR = 0x185000;
        public const uint FLASH_RC_B_GAMMA_ADDR = 0x186000;
        public const uint FLASH_RC_MPARA_ADDR = 0x187000;
        public const uint FLASH_SEC_STABLE_ADDR = 0x188000;
        public const uint FLASH_SEC_RTABLE_ADDR = 0x18A000;
        public const uint FLASH_SEC_ETABLE_ADDR = 0x18B000;
        public const int CONTROLLER_CLASS_TC = 0;
        public const int CONTROLLER_CLASS_RC = 1;
        public const int CONTROLLER_CLASS_MULI = 3;
        public const int CONTROLLER_CLASS_ALL_WILD = 255;
        /// <summary>
        /// Filled by Read_SyncCardPHY1_Eth_Status from a 12-byte RAM read at 0x60 on the send card.
        /// After the reply's status byte, payload byte 0 holds the two port bits and bytes 1 to 3
        /// hold the 24-bit delay. Four little-endian 16-bit counts follow, in the same order as the
        /// fields below.
        /// </summary>
        public struct srt_Eth_Status
        {
            /// <summary>
            /// 1：工作；0：未工作。
            /// </summary>
            public byte port1_status;
            /// <summary>
            /// 1：工作；0：未工作。
            /// </summary>
            public byte port2_status;
            /// <summary>
            /// 网口延时时间，单位：1个系统指令周期时间。
            /// </summary>
            public uint eth_delay;
            /// <summary>
            /// 发送接收端口1接收卡数量
            /// </summary>
            public ushort port1_rc_count;
            /// <summary>
            /// 发送接收端口2接收卡数量
            /// </summary>
            public ushort port2_rc_count;
            /// <summary>
            /// 发送接收端口1多功能卡数量
            /// </summary>
            public ushort port1_muli_count;
            /// <summary>
            /// 发送接收端口2多功能卡数量
            /// </summary>
            public ushort port2_muli_count;
        }
        /// <summary>
        /// Filled by Parse_ReadFPGAVersion from a version reply. Address is the destination the
        /// request went to, not a value from the reply, which tells the caller which card answered.
        /// Fpga_version is the four version bytes turned into hex text with a leading V.
        /// </summary>
        public struct srt_FPGAVersion
        {
            public byte FirmwareInfo;       // 固件信息
            public byte Control_Class;      // 发送或接收卡类型
            public ushort Control_Type;     // 控制器类型，彩灯，单双色，户外
            public byte Hardware_Version;   // 硬件版本，1，2，3，4，...
            public string Fpga_version;     // Fpga版本。
            public byte Firmware_Location;  // 发送或接收卡位置
            public byte Chip_Type;          // CPLD或FPGA的型号。
            /// <summary>
            /// Parse_ReadFPGAVersion sets this to true whenever it accepts a reply. A
            /// default-constructed struct keeps false, which separates filled entries from entries
            /// never filled.
            /// </summary>
            public bool bHaveReceiveCard;
            /// <summary>
            /// 采用主从格式区别发送卡的地址
            /// </summary>
            public ushort Address;
        }

        /// <summary>
        /// Fpga的固件格式
        /// </summary>
        public struct srt_FCG_Header
        {
            /// <summary>
            /// ParseFirmwareFile reads this header from fixed offsets in the firmware file image:
            /// File_Type at 16, File_Version 17, Control_Type 18-19, Control_Class 20, Reserved0
            /// 21, Hardware_Version 22, version bytes 23-26, Firmware_Location 27, Chip_Type 28,
            /// Reserved1 and Reserved2 29-30.
            /// </summary>
            public byte File_Type;       // 发送或接收卡类型
            public byte File_Version;   // 中间通讯的版本
            public ushort Control_Type;     // 控制器类型，彩灯，单双色，户外
            public byte Control_Class;      // 发送或接收卡类型
            public byte Reserved0;      // 保留
            public byte Hardware_Version;   // 硬件版本，1，2，3，4，...
            public string Fpga_Version;     // Fpga版本。
            public byte Firmware_Location;  // 发送或接收卡位置
            public byte Chip_Type;          // CPLD或FPGA的型号。
            public byte Reserved1;       // 保留
            public byte Reserved2;      // 保留
            /// <summary>
            /// Read as little-endian 32-bit values: Bin_Length from bytes 31-34 and Bin_CheckNum
            /// from bytes 35-38.
            /// </summary>
            public uint Bin_Length;      // 固件的大小。
            public uint Bin_CheckNum;     // 固件的校验和。
            /// <summary>
            /// Nineteen bytes from offset 39, decoded with Encoding.ASCII. Any byte above 0x7F
            /// becomes '?', and trailing zero bytes stay in the string as '\0' characters.
            /// </summary>
            public string Create_Time;
        }

        /// <summary>
        /// 计算协议通讯随机数
        /// </summary>
        public static byte GetRandomValue(int AFrom, int ATo)
        {
            // Each call creates a new Random, and the upper bound of Next is exclusive. With the
            // bounds 0 and 0xff used by Send_FPGA_Data, the value falls in 0..254 before the byte
            // cast. An ATo above 256 would produce values that the cast wraps.
            Random ARandom = new Random();
            int val = ARandom.Next(AFrom, ATo);
            return (byte)(val);
        }

        /// <summary>
        /// 建立RAM数据
        /// </summary>
        public static ushort Create_RamData(uint ram_addr, byte[] data, ushort data_len, out byte[] ram_data)
        {
            // Payload layout: 4 address bytes, 2 length bytes, 2 zero bytes, then data_len data
            // bytes, so the result is 8 + data_len bytes long. BitConverter writes in host byte
            // order. Example on a little-endian host: address 0x1000000 with 16 data bytes gives
            // 00 00 00 01 10 00 00 00, then the 16 bytes, and returns 24.
            ushort send_len = 0;
            // The staging buffer is one flash sector, so data_len can be at most 4088 (4096 minus
            // the 8 header bytes); a larger value throws IndexOutOfRangeException inside the copy
            // loop. The chunking callers keep data_len at or below Package_Data_Len.
            byte[] _FPGA_PKG = new byte[Flash_Sector_Size];
            byte[] temp_data = BitConverter.GetBytes(ram_addr);
            // BitConverter returns 4 bytes for a uint and 2 for a ushort, which matches the two
            // fixed-count copy loops.
            for (int i = 0; i < 4; i++)
            {
                _FPGA_PKG[send_len++] = temp_data[i];
            }
            temp_data = BitConverter.GetBytes(data_len);
            for (int i = 0; i < 2; i++)
            {
                _FPGA_PKG[send_len++] = temp_data[i];
            }
            _FPGA_PKG[send_len++] = (byte)0;
            _FPGA_PKG[send_len++] = (byte)0;
            // Copies data[0] through data[data_len - 1], so data must hold at least data_len
            // bytes. With data_len 0 the result is only the 8 header bytes.
            for (int i = 1; i <= data_len; i++)
            {
                _FPGA_PKG[send_len++] = data[i - 1];
            }
            // Trims the sector-sized staging buffer to the bytes actually written, so the returned
            // array length and send_len agree.
            ram_data = new byte[send_len];
            Array.Copy(_FPGA_PKG, ram_data, send_len);
            return send_len;
        }

        /// <summary>
        /// 建立Flash数据
        /// </summary>
        public static ushort Create_FlashData(uint flash_addr, byte[] data, ushort data_len, out byte[] flash_data)
        {
            // Same layout and the same 4088-byte limit as Create_RamData. Whether the target is
            // flash or RAM is carried by the command byte in the frame header (Command_Write_Flash
            // rather than Command_Write_Ram), not by this payload.
            ushort send_len = 0;
            byte[] _FPGA_PKG = new byte[Flash_Sector_Size];
            byte[] temp_data = BitConverter.GetBytes(flash_addr);
            for (int i = 0; i < 4; i++)
            {
                _FPGA_PKG[send_len++] = temp_data[i];
            }
            temp_data = BitConverter.GetBytes(data_len);
            for (int i = 0; i < 2; i++)
            {
                _FPGA_PKG[send_len++] = temp_data[i];
            }
            _FPGA_PKG[send_len++] = (byte)0;
            _FPGA_PKG[send_len++] = (byte)0;
            for (int i = 1; i <= data_len; i++)
            {
                _FPGA_PKG[send_len++] = data[i - 1];
            }
            flash_data = new byte[send_len];
            Array.Copy(_FPGA_PKG, flash_data, send_len);
            return send_len;
        }
        /// <summary>
        /// 建立寄存器数据
        /// </summary>
        public static ushort Create_RegisterData(byte reg_addr, byte reg_mark, byte op_flag, byte data, out byte[] reg_data)
        {
            // Four bytes in fixed order: register address, mask, operation flag, data. The
            // returned length is always 4. Example from SendRxcs_Register_Ram_Enabled with MPARA
            // and SPARA selected: 01 03 00 03.
            ushort send_len = 0;
            byte[] _FPGA_PKG = new byte[Flash_Sector_Size];
            _FPGA_PKG[send_len++] = reg_addr;
            _FPGA_PKG[send_len++] = reg_mark;
            _FPGA_PKG[send_len++] = op_flag;
            _FPGA_PKG[send_len++] = data;
            reg_data = new byte[send_len];
            Array.Copy(_FPGA_PKG, reg_data, send_len);
            return send_len;
        }

        /// <summary>
        /// 建立读RAM数据
        /// </summary>
        public static ushort Create_Read_RAMData(uint ram_addr, ushort read_len, out byte[] ram_data)
        {
            // Eight bytes: 4 address bytes and 2 length bytes in host byte order, then 2 zero
            // bytes. Example on a little-endian host: (0x60, 12) gives 60 00 00 00 0C 00 00 00.
            // The reply carries one status byte followed by read_len data bytes, which is why
            // SendReadRAM expects read_len + 1.
            ushort send_len = 0;
            ram_data = new byte[8];
            byte[] temp_data = BitConverter.GetBytes(ram_addr);
            for (int i = 0; i < 4; i++)
            {
                ram_data[send_len++] = temp_data[i];
            }
            temp_data = BitConverter.GetBytes(read_len);
            for (int i = 0; i < 2; i++)
            {
                ram_data[send_len++] = temp_data[i];
            }
            ram_data[send_len++] = (byte)0;
            ram_data[send_len++] = (byte)0;
            return send_len;
        }

        /// <summary>
        /// 建立擦除Flash数据
        /// </summary>
        public static ushort Create_Erase_FlashData(uint flash_addr, Flash_Erase_Type erase_type, out byte[] flash_data)
        {
            // Eight bytes: 4 address bytes, the erase type byte, then 3 zero bytes. No alignment
            // is applied here. The erase loops step the address in whole multiples of 4096 from
            // the start address the caller gives.
            ushort send_len = 0;
            flash_data = new byte[8];
            // Convert.ToByte on an enum goes through its underlying value, so Erase_64K becomes 4
            // and Erase_32K becomes 2.
            byte temp_type = Convert.ToByte(erase_type);
            byte[] temp_data = BitConverter.GetBytes(flash_addr);
            for (int i = 0; i < 4; i++)
            {
                flash_data[send_len++] = temp_data[i];
            }
            flash_data[send_len++] = temp_type;
            flash_data[send_len++] = (byte)0;
            flash_data[send_len++] = (byte)0;
            flash_data[send_len++] = (byte)0;
            return send_len;
        }
        /// <summary>
        /// 建立读Flash数据
        /// </summary>
        public static ushort Create_Read_FlashData(uint flash_addr, ushort read_len, out byte[] flash_data)
        {
            // Same 8-byte shape as Create_Read_RAMData, with the flash address and the read length
            // in the same positions.
            ushort send_len = 0;
            flash_data = new byte[8];
            byte[] temp_data = BitConverter.GetBytes(flash_addr);
            for (int i = 0; i < 4; i++)
            {
                flash_data[send_len++] = temp_data[i];
            }
            temp_data = BitConverter.GetBytes(read_len);
            for (int i = 0; i < 2; i++)
            {
                flash_data[send_len++] = temp_data[i];
            }
            flash_data[send_len++] = (byte)0;
            flash_data[send_len++] = (byte)0;
            return send_len;
        }
        /// <summary>
        /// 建立读取程序版本的数据
        /// </summary>
        public static ushort Create_GetVersion_Data(out byte[] getversion_data)
        {
            // A version request has no payload: the returned array is empty and the length is 0.
            ushort send_len = 0;
            getversion_data = new byte[send_len];
            return send_len;
        }
        /// <summary>
        /// 建立Flash到RAM的数据
        /// </summary>
        public static ushort Create_F2R_Data(out byte[] f2r_data)
        {
            // Two zero bytes. SendFlashToRAM uses the payload shape [block code, 0]; in that shape
            // a first byte of 0 is Rst_Save_MPARA.
            ushort send_len = 0;
            f2r_data = new byte[2];
            f2r_data[send_len++] = 0;
            f2r_data[send_len++] = 0;
            return send_len;
        }
        /// <summary>
        /// 建立RAM到Flash的数据
        /// </summary>
        public static ushort Create_R2F_Data(out byte[] r2f_data)
        {
            // Returns an empty payload. SendRAMToFlash builds its own [block code, 0] payload and
            // does not call this.
            ushort send_len = 0;
            r2f_data = new byte[send_len];
            return send_len;
        }
        /// <summary>
        /// 建立重启程序数据
        /// </summary>
        public static ushort Create_ReConfig_Data(out byte[] r2f_data)
        {
            // Reconfiguration is sent with an empty payload; only the command byte in the frame
            // header carries the request.
            ushort send_len = 0;
            r2f_data = new byte[send_len];
            return send_len;
        }
        /// <summary>
        /// 建立参数扇区1的数据。
        /// </summary>
        public static ushort Create_ParaSector1_Data(Para_Sector1_Type parasector1, out byte[] data)
        {
            // One byte, the slot number 0 to 3 taken from the enum.
            // Send_SyncCardPHY1_ParaSector1_Data writes it to Flash_Txc_Rxc_PARA1 after erasing
            // that sector.
            ushort send_len = 0;
            data = new byte[1];
            data[send_len++] = Convert.ToByte(parasector1);
            return send_len;
        }


        /// <summary>
        /// 建立扇区参数的数据
        /// </summary>
        public static ushort Create_Flash_SPARA_Data(ushort number, ushort x, ushort y, ushort width, ushort height, ushort maxwidth, out byte[] data)
        {
            // Sixteen bytes: a leading 0; then number, x, y, width - 1, height - 1 and maxwidth -
            // 1 as little-endian 16-bit values; then three zero bytes. A width of 128 is stored as
            // 127, bytes 7F 00. The subtraction happens in int, so a width of 0 becomes -1 and is
            // stored as FF FF.
            ushort send_len = 0;
            data = new byte[16];
            data[send_len++] = 0;
            data[send_len++] = (byte)(number & 0xFF);
            data[send_len++] = (byte)((number >> 8) & 0xFF);
            data[send_len++] = (byte)(x & 0xFF);
            data[send_len++] = (byte)((x >> 8) & 0xFF);
            data[send_len++] = (byte)(y & 0xFF);
            data[send_len++] = (byte)((y >> 8) & 0xFF);
            data[send_len++] = (byte)((width - 1) & 0xFF);
            data[send_len++] = (byte)(((width - 1) >> 8) & 0xFF);
            data[send_len++] = (byte)((height - 1) & 0xFF);
            data[send_len++] = (byte)(((height - 1) >> 8) & 0xFF);
            data[send_len++] = (byte)((maxwidth - 1) & 0xFF);
            data[send_len++] = (byte)(((maxwidth - 1) >> 8) & 0xFF);
            // Pads to the 16 bytes allocated above, so the returned length is always 16.
            for (int i = 0; i < 3; i++)
            {
                data[send_len++] = 0;
            }
            return send_len;
        }


        /// <summary>
        /// 建立发送SyncCard1数据
        /// </summary>
        public static ushort Create_SyncCardPHY1_Data(SyncCardPHY1 phy1, byte[] data, ushort data_len, out byte[] synccardphy1_data)
        {
            // Loads the payload into phy1, has phy1 build its frame, and returns a copy of exactly
            // Frame_len bytes. The header fields of phy1 (addresses, class, command, sequence
            // number, version) must be set before calling, because Create_Frame uses them as they
            // are now. phy1.Data must be able to hold data_len bytes.
            phy1.Data_len = data_len;
            Array.Copy(data, phy1.Data, data_len);
            // The frame is copied into a new array, so later changes to phy1 for the next request
            // do not alter bytes already returned.
            phy1.Create_Frame();
            synccardphy1_data = new byte[phy1.Frame_len];
            Array.Copy(phy1.Frame, synccardphy1_data, phy1.Frame_len);
            return phy1.Frame_len;
        }

        /// <summary>
        /// 建立校验数据
        /// </summary>
        public static uint Create_RC_Flash_Flag_Data(out byte[] flash_data)
        {
            // One byte, 0xAA; the returned length is 1.
            uint send_len = 0;
            flash_data = new byte[1];
            flash_data[send_len++] = 0xAA;
            return send_len;
        }

        /// <summary>
        /// 解析校验数据包
        /// </summary>
        public static void Parse_SyncCardPHY1_Data(ref SyncCardPHY1 read_phy1, byte[] read_data, ushort read_len)
        {
            // Decoding is left to the frame object. Callers then read Src_addr, Version, Seq_num,
            // Command, Data_len and Data from read_phy1. read_len tells the parser how much of the
            // sector-sized read buffer was filled.
            read_phy1.Get_SyncCardPHY1(read_data, read_len);
        }


        /// <summary>
        /// The offsets are shifted by one because data[0] is the reply status byte: FirmwareInfo at
        /// 1, Control_Class 2, Control_Type 3-4 little-endian, Hardware_Version 5, version bytes
        /// 6-9, Firmware_Location 10, Chip_Type 11. With fewer than 7 bytes the struct is left
        /// unchanged and false is returned.
        /// </summary>
        public static bool Parse_ReadFPGAVersion(ushort rc_number,
            ref srt_FPGAVersion srt_fpgaversion,
            byte[] data, ushort data_len)
        {
            if (data_len < 7)
            {
                return false;
            }
            // Address comes from the caller, not from the reply, so it names the destination the
            // request was sent to.
            srt_fpgaversion.Address = rc_number;
            srt_fpgaversion.FirmwareInfo = data[0 + 1];
            srt_fpgaversion.Control_Class = data[1 + 1];
            srt_fpgaversion.Control_Type = (ushort)(data[2 + 1] + (data[3 + 1] << 8));
            srt_fpgaversion.Hardware_Version = data[4 + 1];
            byte[] temp_fcg = new byte[4];
            Array.Copy(data, 5 + 1, temp_fcg, 0, 4);
            // The four version bytes become text through GobalData.BytesToHexString with a V in
            // front. ParseFirmwareFile builds Fpga_Version with the same helper but without the V,
            // so strip the V before comparing the two strings.
            srt_fpgaversion.Fpga_version = "V" + GobalData.BytesToHexString(temp_fcg, temp_fcg.Length, true);
            srt_fpgaversion.Firmware_Location = data[9 + 1];
            srt_fpgaversion.Chip_Type = data[10 + 1];
            srt_fpgaversion.bHaveReceiveCard = true;
            return true;
        }
        #region 同步发送指令

        /// <summary>
        /// 发送数据同步通讯，返回校验数据包。
        /// </summary>
        /// <param name="dwhand">驱动设备的句柄</param>
        /// <param name="command">命令</param>
        /// <param name="s_data">发送数据缓存的地址</param>
        /// <param name="s_len">发送数据的长度</param>
        public static XSer_Status
            Send_FPGA_Data(uint dwhand, byte command, byte[] s_data, ushort s_len, 
            int timeout_sec, ref SyncCardPHY1 phy1, ref SyncCardPHY1 read_phy1,
            ref YQLedNetServerLib.return_type ack)
        {
            // A fresh sequence number for each request lets the checks below reject a reply meant
            // for another request. The reply must echo this Seq_num, the Version set here and the
            // command byte.
            phy1.Seq_num = GetRandomValue(0,0xff);
            phy1.Command = command;
            // 0x0010 is the same value as PHY1_VERSION.
            phy1.Version = 0x0010;
            phy1.Reserved0 = (byte)(0);
            phy1.Reserved1 = (byte)(0);
            // Each branch below sets both xser_result and xser_error, so the caller always
            // receives a definite outcome in the returned status.
            XSer_Status xsatus = new XSer_Status();
            byte[] send_data ;
            ushort send_len = 0;
            //读取文件数据
            byte[] read_data = new byte[Flash_Sector_Size];
            int read_len = 0;

            // Building the frame copies s_data into phy1 and fixes the header fields set above
            // into the frame, so those assignments must come before this call.
            send_len = Create_SyncCardPHY1_Data(phy1, s_data, s_len, out send_data);

            // There are two failure levels here. The call returning false means the pass-through
            // exchange itself failed. A nonzero ack.r_status means the exchange ran but reported
            // an error. Both are reported as Ptcp_Status_Failure.
            if (GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec, 
                ref ack, send_data, send_len, read_data, ref read_len))
            {
                if (ack.r_status == 0)
                {
                    Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                    // An empty reply payload is Null_Return_Data, because the result checks need
                    // the status byte at Data[0].
                    if (read_phy1.Data_len > 0)
                    {
                        int index = 0;
                        // The echo checks run in order: version, then sequence number, then
                        // command. The first mismatch decides xser_result.
                        if (phy1.Version != read_phy1.Version)
                        {
                            // Header mismatches leave xser_error at NO_COMMAND. Only the
                            // status-byte branch below maps a card error code into xser_error.
                            xsatus.xser_result = XSer_Result.Check_Version_Error;
                            xsatus.xser_error = XSer_Error.NO_COMMAND;
                        }
                        else if (phy1.Seq_num != read_phy1.Seq_num)
                        {
                            xsatus.xser_result = XSer_Result.Check_Seq_num_Error;
                            xsatus.xser_error = XSer_Error.NO_COMMAND;
                        }
                        else if (phy1.Command != read_phy1.Command)
                        {
                            xsatus.xser_result = XSer_Result.Check_Command_Error;
                            xsatus.xser_error = XSer_Error.NO_COMMAND;
                        }
                        else
                        {
                            // Data[0] is the card's return code: 0 gives XSer_Success and any
                            // other value gives Return_Value_Error. In both cases
                            // GobalData.Get_XSer_Error translates the code into xser_error.
                            xsatus.xser_result = read_phy1.Data[index] == 0
                                ? XSer_Result.XSer_Success : XSer_Result.Return_Value_Error;
                            xsatus.xser_error =
                                GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        }
                    }
                    else
                    {
                        xsatus.xser_result = XSer_Result.Null_Return_Data;
                        xsatus.xser_error = XSer_Error.NO_COMMAND;
                    }
                }
                else
                {
                    xsatus.xser_result = XSer_Result.Ptcp_Status_Failure;
                    xsatus.xser_error = XSer_Error.NO_COMMAND;
                }
            }
            else
            {
                xsatus.xser_result = XSer_Result.Ptcp_Status_Failure;
                xsatus.xser_error = XSer_Error.NO_COMMAND;
            }
            return xsatus;
        }

        /// <summary>
        /// 写寄存器数据
        /// </summary>
        public static bool SendWriteRegister(uint dwhand, 
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            byte nWriteAddr, byte nMask, byte nOpFlag, byte nData,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            byte[] data = null;
            // A register write fits in one frame, so there is no chunking here. read_phy1 exists
            // only to receive the reply that Send_FPGA_Data checks.
            ushort data_len = YBXSer.Create_RegisterData(nWriteAddr, nMask, nOpFlag, nData, out data);
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();

            try
            {
                // Both the transport status and the protocol result must succeed. A card-side
                // error code in byte 0 of the reply fails the protocol result.
                xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Write_Register,
                    data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                if ( ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)         
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Any exception from framing or transport becomes false. If the exception happens
                // inside Send_FPGA_Data, xser_status keeps the value it had before the call.
                return false;
            }
        }
        /// <summary>
        /// 发送读RAM指令
        /// </summary>
        public static bool SendReadRAM(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint nReadRAMAddr, ushort nReadRAMLen, ref byte[] ReadRamData,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            byte[] data = null;
            // The request asks for nReadRAMLen bytes. The reply payload is one status byte
            // followed by those bytes.
            ushort data_len = YBXSer.Create_Read_RAMData(nReadRAMAddr, nReadRAMLen, out data);
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();

            try
            {
                xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Read_Ram,
                    data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                {
                    // An exact length match is required: a 12-byte read must come back with
                    // Data_len 13. Bytes 1 to 12 of the payload are then copied to
                    // ReadRamData[0..11]. ReadRamData must already be at least nReadRAMLen long,
                    // because it is not reallocated here.
                    if (nReadRAMLen + 1 == read_phy1.Data_len)
                    {
                        Array.Copy(read_phy1.Data, 1, ReadRamData, 0, read_phy1.Data_len - 1);
                        return true;
                    }
                    else
                    { 
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送写RAM指令
        /// </summary>
        public static bool SendWriteRAM(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint nWriteRAMAddr, ushort nWriteRAMLen, byte[] WriteData,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Splits WriteData into packets of at most Package_Data_Len (512) bytes, each written
            // at the address just after the previous packet. Example: 1200 bytes at address A go
            // out as 512 bytes at A, 512 at A + 512 and 176 at A + 1024.
            int nWritePos = 0;
            int nPackageDataLen = YBXSer.Package_Data_Len;
            int nDataLeft = nWriteRAMLen;
            uint nPackageWriteAddr = nWriteRAMAddr;
            bool bResult = false;
            // When the whole write is shorter than one packet, the first and only packet carries
            // just nWriteRAMLen bytes.
            if (nDataLeft < nPackageDataLen)
            {
                nPackageDataLen = nDataLeft;
            }
            phy1.Command = YBXSer.Command_Write_Flash;
            // This is a do-while loop, so a zero-length write still sends one packet whose payload
            // is only the 8-byte header with length 0.
            do 
            {
                // Buffer for the current packet. Only its first nPackageDataLen bytes matter, and
                // Create_RamData copies just those.
                byte[] pkg_data = new byte[4096];
                Array.Copy(WriteData, nWritePos, pkg_data, 0, nPackageDataLen);
                byte[] data = null;
                ushort data_len = YBXSer.Create_RamData(nPackageWriteAddr, pkg_data,
                    (ushort)nPackageDataLen, out data);
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();

                try
                {
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Write_Ram,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 
                        && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        // bResult becomes true once a packet has succeeded. Any failure returns
                        // false at once, and packets already written stay in the card's RAM.
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
                // Source position, target address and remaining count advance by the same amount,
                // so they stay in step. The last packet shrinks to whatever is left.
                nWritePos += nPackageDataLen;
                nPackageWriteAddr += (uint)nPackageDataLen;
                nDataLeft -= nPackageDataLen;
                if (nDataLeft < nPackageDataLen)
                {
                    nPackageDataLen = nDataLeft;
                }
                          
            } while(nDataLeft > 0);
            return bResult;
        }

        /// <summary>
        /// 发送擦除flash命令
        /// </summary>
        public static bool SendEraseFlash(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint nEraseFlashAddr, Flash_Erase_Type erasetype,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Sends a single erase request of the given size at nEraseFlashAddr. SendWriteFlash
            // splits a larger range into 64K, 32K and 4K requests before calling this.
            byte[] data = null;
            ushort data_len = YBXSer.Create_Erase_FlashData(nEraseFlashAddr, erasetype, out data);
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();

            try
            {
                xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Erase_Flash,
                    data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发送写flash命令，可以是参数块部分，也可以是程序部分。
        /// </summary>
        public static bool SendWriteFlash(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint nFlashAddr, long nFlashLen, byte[] FlashData, uint sector_count,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Runs two phases against the same start address: first it erases sector_count 4K
            // sectors, then it writes nFlashLen bytes in 512-byte packets. The caller must choose
            // sector_count so the erased range covers nFlashLen; nothing here derives one from the
            // other. Progress goes to screensendinfo.hwnd, tagged with the screen's csGuid.
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            string erase_flash = GobalData.allcatalog.GetString("Erase flash information");
            IntPtr hwnd = screensendinfo.hwnd;
            my_lparam.szShowInfo = erase_flash + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);

            // sector_count is in 4K units. Each pass erases the largest block that still fits: 64K
            // while 16 or more sectors remain, 32K while 8 or more remain, otherwise 4K. Example:
            // 25 sectors erase 64K at A, 32K at A + 0x10000, then 4K at A + 0x18000.
            int nClearFlashCount = (int)sector_count;
            uint nClearFlashAddr = nFlashAddr;
            bool bResult = false;
            while (nClearFlashCount > 0) 
            {
                YBXSer.Flash_Erase_Type erase_flash_type = YBXSer.Flash_Erase_Type.Erase_4K;
                int nClearSecFlashCount = 0;
                if (nClearFlashCount >= YBXSer.SECTOR_64K)
                {
                    nClearSecFlashCount = YBXSer.SECTOR_64K;
                    erase_flash_type = YBXSer.Flash_Erase_Type.Erase_64K;
                }
                else if (nClearFlashCount >= YBXSer.SECTOR_32K)
                {
                    nClearSecFlashCount = YBXSer.SECTOR_32K;
                    erase_flash_type = YBXSer.Flash_Erase_Type.Erase_32K;
                }
                else if (nClearFlashCount >= YBXSer.SECTOR_4K)
                {
                    // SECTOR_4K is 1, so any positive remaining count matches one of the three
                    // branches. Each pass therefore removes at least one sector and the loop ends.
                    nClearSecFlashCount = YBXSer.SECTOR_4K;
                    erase_flash_type = YBXSer.Flash_Erase_Type.Erase_4K;     
                }
                // Progress counts the sectors covered once this pass completes: (total -
                // (remaining - this block)) / total. With 25 sectors the three passes report 64,
                // 96 and 100.
                my_lparam.nPercent 
                    = (int)(((long)sector_count - (nClearFlashCount - nClearSecFlashCount))
                    / (float)sector_count * 100);
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);

                // Each block is its own request. On the first failure the erase stops and the
                // write phase never starts, so the blocks already handled stay erased.
                bResult = YBXSer.SendEraseFlash(dwhand, timeout_sec,
                    ref phy1, erase_flash, ref my_lparam, screensendinfo, 
                    nClearFlashAddr, erase_flash_type,
                    ref ack, ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = erase_flash + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return bResult;
                }
                // The address steps by whole blocks: 16 sectors times 4096 is 0x10000, and 8
                // sectors is 0x8000.
                nClearFlashAddr += (uint)(nClearSecFlashCount * YBXSer.Flash_Sector_Size);
                nClearFlashCount -= nClearSecFlashCount;
            }
            my_lparam.szShowInfo = erase_flash + sucessed;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
            
            // Resets progress for the write phase, now labelled with the caller's message instead
            // of the erase text.
            my_lparam.szShowInfo = szmessagestr + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);

            // The write phase reuses nClearFlashAddr as the moving write address, restarting at
            // nFlashAddr.
            int nWritePos = 0;
            int nPackageDataLen = YBXSer.Package_Data_Len;
            int nDataLeft = (int)nFlashLen;
            nClearFlashAddr = nFlashAddr;
            if (nDataLeft < nPackageDataLen)
            {
                nPackageDataLen = nDataLeft;
            }
            phy1.Command = YBXSer.Command_Write_Flash;
            do
            {
                // Progress is computed before sending and counts the bytes written once this
                // packet is done. For 1200 bytes the three packets report 42, 85 and 100.
                my_lparam.nPercent = (int)(((float)(nFlashLen - (nDataLeft - nPackageDataLen)))
                    / nFlashLen * 100.0);
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                byte[] pkg_data = new byte[4096];
                Array.Copy(FlashData, nWritePos, pkg_data, 0, nPackageDataLen);
                byte[] data = null;
                ushort data_len = YBXSer.Create_FlashData(nClearFlashAddr, pkg_data,
                    (ushort)nPackageDataLen, out data);
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();

                try
                {
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Write_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    // A write failure posts the caller's message with the failed suffix before
                    // returning. An exception, caught below, returns without a message.
                    if (ack.r_status != 0 || xser_status.xser_result != YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        my_lparam.szShowInfo = szmessagestr + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                    else
                    {
                        bResult = true;
                    }
                }
                catch
                {
                    // On an exception, packets already written stay in flash and no failure text
                    // is posted.
                    return false;
                }
                nWritePos += nPackageDataLen;
                nClearFlashAddr += (uint)nPackageDataLen;
                nDataLeft -= nPackageDataLen;
                if (nDataLeft < nPackageDataLen)
                {
                    nPackageDataLen = nDataLeft;
                }
            } while (nDataLeft > 0);
            // Each successful packet sets bResult to true, so it is true here only when the loop
            // finished without returning.
            if (bResult)
            { 
                my_lparam.szShowInfo = szmessagestr + sucessed;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
            }
            return bResult;
        }
        /// <summary>
        /// 发指令从RAM中读数据到Flash。
        /// </summary>
        public static bool SendRAMToFlash(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            bool bMPARA, bool bSPARA, bool bDPARA, bool bUSER,
            bool bGAM_R, bool bGAM_G, bool bGAM_B,
            bool bSTable, bool bETable, bool bRSTable,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Each selected block is committed by its own Command_Ram_To_Flash request with
            // payload [block code, 0]. The same two-byte buffer and read_phy1 serve every request;
            // only data[0] changes.
            byte[] data = new byte[2];
            ushort data_len = 2;
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            // The first pass counts the selected flags, so the second pass can report progress as
            // a share of the total.
            int nAllSendCount = 0;
            if (bMPARA)
            {
                nAllSendCount++;
            }
            if (bSPARA)
            {
                nAllSendCount++;
            }
            if (bDPARA)
            {
                nAllSendCount++;
            }
            if (bUSER)
            {
                nAllSendCount++;
            }
            if (bGAM_R)
            {
                nAllSendCount++;
            }
            if (bGAM_G)
            {
                nAllSendCount++;
            }
            if (bGAM_B)
            {
                nAllSendCount++;
            }
            if (bSTable)
            {
                nAllSendCount++;
            }
            if (bETable)
            {
                nAllSendCount++;
            }
            if (bRSTable)
            {
                nAllSendCount++;
            }
            // With no flag set, nothing is sent and the method returns false, because bResult
            // becomes true only after a successful request.
            int nCurSendCount = 0;
            data_len = 2;
            my_lparam.szShowInfo = szmessagestr + " ......";
            if (bMPARA)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_MPARA;
                    data[1] = 0;
                    // The expression reduces to nCurSendCount / nAllSendCount * 100. With three
                    // blocks selected it reports 33, 66 and 100.
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    // The first failed or throwing request returns false at once. Blocks later in
                    // the order stay uncommitted, while earlier ones are already in flash.
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            // The remaining blocks repeat the same pattern in a fixed order: SPARA, DPARA, USER,
            // GAM_R, GAM_G, GAM_B, STABLE, ETABLE, RSTABLE.
            if (bSPARA)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_SPARA;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bDPARA)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_DPARA;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            // USER is sent fourth here, although its code 9 is numerically after the table codes 6
            // to 8.
            if (bUSER)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_USER;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bGAM_R)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_GAM_R;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bGAM_G)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_GAM_G;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bGAM_B)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_GAM_B;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bSTable)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_STABLE;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bETable)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_ETABLE;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            if (bRSTable)
            {
                try
                {
                    nCurSendCount++;
                    data[0] = YBXSer.Rst_Save_RSTABLE;
                    data[1] = 0;
                    my_lparam.nPercent = (int)(((float)(nAllSendCount - (nAllSendCount - nCurSendCount)))
                        / nAllSendCount * 100.0);
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 发指令从RAM中读数据到Flash。
        /// </summary>
        public static bool SendRAMToFlash_Txc(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Commits only the MPARA block, with the same [Rst_Save_MPARA, 0] payload that
            // SendRAMToFlash uses. data_len 2 limits the frame to those two bytes even though the
            // buffer is 4096 long. There is no try/catch, so exceptions reach the caller.
            byte[] data = new byte[4096];
            ushort data_len = 2;
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            IntPtr hwnd = screensendinfo.hwnd;
            data[0] = YBXSer.Rst_Save_MPARA;
            data[1] = 0;
            // The status message goes out with my_lparam as the caller left it; this method does
            // not change its text or percentage.
            GobalData.SendMessage(hwnd,
                   GobalData.SEND_STATUS_MSG,
                   screensendinfo.yb_screen.csGuid, ref my_lparam);
            xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Ram_To_Flash,
                data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
            if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends Command_ReConfig with an empty payload (data_len 0) to phy1's current destination.
        /// Success means the card acknowledged with status byte 0. Exceptions are not caught here,
        /// and the posted status message reuses the caller's my_lparam unchanged.
        /// </summary>
        public static bool SendReConfig(uint dwhand,
        int timeout_sec, ref SyncCardPHY1 phy1,
        string szmessagestr,
        ref GobalData.My_lParam my_lparam,
        ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
        ref YQLedNetServerLib.return_type ack,
        ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            byte[] data = new byte[4096];
            ushort data_len = 0;
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            IntPtr hwnd = screensendinfo.hwnd;
            GobalData.SendMessage(hwnd,
                   GobalData.SEND_STATUS_MSG,
                   screensendinfo.yb_screen.csGuid, ref my_lparam);
            xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_ReConfig,
                data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
            if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 发送配置
        /// </summary>
        public static bool SendRxcs_Register_Ram_Enabled(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            bool bMPARA, bool bSPARA, bool bDPARA, bool bUSER,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Builds matching mask and value bits (MPARA 0x01, SPARA 0x02, DPARA 0x04, USER 0x08),
            // so only the selected bits are written and each one is set to 1. Example: MPARA and
            // DPARA give mask 0x05 and value 0x05. The write goes to register 0x01 with operation
            // flag 0. Callers send it after committing the corresponding blocks to flash.
            byte mask = 0;
            byte Updata = 0;
            if (bMPARA)
            {
                mask |= 0x01;
                Updata |= 0x01;
            }
            if (bSPARA)
            {
                mask |= 0x02;
                Updata |= 0x02;
            }
            if (bDPARA)
            {
                mask |= 0x04;
                Updata |= 0x04;
            }
            if (bUSER)
            {
                mask |= 0x08;
                Updata |= 0x08;
            }
            return SendWriteRegister(dwhand,
                timeout_sec, ref phy1,
             szmessagestr,
             ref my_lparam,
             screensendinfo,
             0x01, mask, 0, Updata,
             ref ack,
             ref xser_status);
        }

        /// <summary>
        /// 发指令从Flash中读数据到RAM。
        /// </summary>
        public static bool SendFlashToRAM(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            bool bMPARA, bool bSPARA, bool bDPARA, bool bUSER,
            bool bGAM_R, bool bGAM_G, bool bGAM_B,
            bool bSTable, bool bETable, bool bRSTable, bool bALL,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Mirror of SendRAMToFlash using Command_Flash_To_Ram, with the same [block code, 0]
            // payloads, block order, stop-on-first-failure rule and progress formula. When bALL is
            // set, a single Rst_All request replaces all of them and the ten flags are ignored.
            byte[] data = new byte[2];
            ushort data_len = 2;
            SyncCardPHY1 read_phy1 = new SyncCardPHY1();
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            if (bALL)
            {
                try
                {
                    data[0] = YBXSer.Rst_All;
                    data[1] = 0;
                    // In the bALL branch the status message goes out with my_lparam unchanged; no
                    // percentage is computed.
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                        data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                    if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                    {
                        bResult = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // With bALL false and no flags set, nothing is sent and false is returned.
                int nAllSendCount1 = 0;
                if (bMPARA)
                {
                    nAllSendCount1++;
                }
                if (bSPARA)
                {
                    nAllSendCount1++;
                }
                if (bDPARA)
                {
                    nAllSendCount1++;
                }
                if (bUSER)
                {
                    nAllSendCount1++;
                }
                if (bGAM_R)
                {
                    nAllSendCount1++;
                }
                if (bGAM_G)
                {
                    nAllSendCount1++;
                }
                if (bGAM_B)
                {
                    nAllSendCount1++;
                }
                if (bSTable)
                {
                    nAllSendCount1++;
                }
                if (bETable)
                {
                    nAllSendCount1++;
                }
                if (bRSTable)
                {
                    nAllSendCount1++;
                }
                int nCurSendCount1 = 0;
                data_len = 2;
                // This branch prefixes the caller's message. The bALL branch above leaves
                // szShowInfo as the caller set it.
                my_lparam.szShowInfo = szmessagestr + " ......";
                if (bMPARA)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_MPARA;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bSPARA)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_SPARA;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bDPARA)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_DPARA;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bUSER)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_USER;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bGAM_R)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_GAM_R;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bGAM_G)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_GAM_G;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bGAM_B)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_GAM_B;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bSTable)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_STABLE;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bETable)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_ETABLE;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bRSTable)
                {
                    try
                    {
                        nCurSendCount1++;
                        data[0] = YBXSer.Rst_Save_RSTABLE;
                        data[1] = 0;
                        my_lparam.nPercent = (int)(((float)(nAllSendCount1 - (nAllSendCount1 - nCurSendCount1)))
                            / nAllSendCount1 * 100.0);
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Flash_To_Ram,
                            data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                        if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                        {
                            bResult = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return bResult;
        }
        /// <summary>
        /// 发送设置等待超时数据对象
        /// </summary>
        public static bool Send_CommWaitTimeOut(
            uint dwhand, int timeout_sec, int set_waittimeout_100ms, ref int def_waittimeout_100ms,
            ref YQLedNetServerLib.return_type ack)
        {
            // Sets the pass-through layer's reply wait time in 100 ms units and returns the
            // previous value in def_waittimeout_100ms. The cast to ushort keeps only the low 16
            // bits, so a value above 65535 wraps. Send_SyncCardPHY1_CommWaitTimeOut makes the
            // identical call.
            return GobalData.g_ledcomm.YQ_FPGA_SetCommWaitTimeOut(dwhand, timeout_sec,
                ref ack, (ushort)set_waittimeout_100ms, ref def_waittimeout_100ms);
        }
        /// <summary>
        /// 发送读取指定发送卡端口硬件状态的指令。
        /// </summary>
        public static bool SendReadTxcPortStatus(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ref ushort RxcCount1, ref ushort MuliCount1, ref ushort RxcCount2, ref ushort MuliCount2,
            bool bFindRxc, ref bool bFindedTxc,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Reads 12 bytes from RAM address 0x60 of the card that phy1 targets; every caller
            // here sets Dst_addr to Address_Send first. Byte 0 carries one enable bit per port:
            // bit 0 for port 1, bit 1 for port 2. Bytes 4-5 and 6-7 are the receiver counts of
            // ports 1 and 2, and bytes 8-9 and 10-11 the multi-function counts, all little-endian.
            // Bytes 1-3 are not read here.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            // SendReadRAM copies into this array without resizing it, so it must be at least 12
            // bytes.
            byte[] data = new byte[4096];
            string search_rxc = GobalData.allcatalog.GetString("Search receiver card");
            my_lparam.szShowInfo = search_rxc + " ......";
            GobalData.SendMessage(hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            bResult = YBXSer.SendReadRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                0x60, 12, ref data,
                ref ack,
                ref xser_status);
            if (bResult)
            {
                // bFindedTxc reports that the send card answered. It is set even when the method
                // later returns false because no cards of the wanted kind were found.
                bFindedTxc = true;
                // A port whose bit is clear has its counts forced to 0, whatever the bytes after
                // it say. Example: byte 0 = 0x01 with bytes 4-5 = 03 00 gives RxcCount1 3 and
                // RxcCount2 0.
                if ((data[0] & 0x01) == 0)
                {
                    RxcCount1 = 0;
                    MuliCount1 = 0;
                }
                else
                {
                    // The high byte is shifted into bits 8-15 and masked, then OR-ed with the low
                    // byte, giving a 16-bit count.
                    RxcCount1 = (ushort)(data[4 + 0] | ((data[5 + 0] << 8) & 0xFF00));
                    MuliCount1 = (ushort)(data[8 + 0] | ((data[9 + 0] << 8) & 0xFF00));
                }
                if (((data[0] >> 1) & 0x01) == 0)
                {
                    RxcCount2 = 0;
                    MuliCount2 = 0;
                }
                else
                {
                    RxcCount2 = (ushort)(data[6 + 0] | ((data[7 + 0] << 8) & 0xFF00));
                    MuliCount2 = (ushort)(data[10 + 0] | ((data[11 + 0] << 8) & 0xFF00));
                }
                // bFindRxc chooses which kind of card must be present: receiver cards when true,
                // multi-function cards when false. If that kind is absent, the method sets a
                // specific xser_result and returns false. The counts have already been written to
                // the ref parameters by then.
                if (bFindRxc && RxcCount1 == 0 && RxcCount2 == 0)
                {
                    my_lparam.szShowInfo =
                        GobalData.allcatalog.GetString("Did not search the receiver card!");
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status.xser_result = YBLedShowCommCSharp.XSer_Result.Txc_Not_Set_Rxc_Error;
                    return false;
                }
                else if (!bFindRxc && MuliCount1 == 0 && MuliCount2 == 0)
                {
                    my_lparam.szShowInfo =
                        GobalData.allcatalog.GetString("Did not search the multi function card!");
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    xser_status.xser_result = YBLedShowCommCSharp.XSer_Result.Muli_Not_Set_Rxc_Error;
                    return false;
                }
            }
            else
            {
                // Only a failed read posts the search-failed text here. The reason is in
                // xser_status, as set by SendReadRAM.
                my_lparam.szShowInfo = search_rxc + failed;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
            }
            return bResult;
        }

        /// <summary>
        /// 发送指定地址的接收卡扇区参数指令
        /// </summary>
        public static bool SendWriteRam_SPARA(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            byte ntxcport, ushort nrealnumber, ushort nx, ushort ny, ushort nwidth, ushort nheight,
            ushort nWMax,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Writes the 16-byte SPARA block into RAM at 0x42 on the card that phy1 targets: 0,
            // port, 0, 0, then real number, x, y, width, height and maximum width as little-endian
            // 16-bit values. Unlike Create_Flash_SPARA_Data, width and height are sent as they
            // are, not minus one, and byte 1 carries the send card port.
            bool bResult = false;
            ushort ram_send_len = 16;
            byte[] ram_data = new byte[ram_send_len];
            ram_data[0] = 0;
            ram_data[1] = ntxcport;
            ram_data[2] = 0;
            ram_data[3] = 0;
            ram_data[4] = (byte)(nrealnumber & 0xFF);
            ram_data[5] = (byte)((nrealnumber >> 8) & 0xFF);
            ram_data[6] = (byte)(nx & 0xFF);
            ram_data[7] = (byte)((nx >> 8) & 0xFF);
            ram_data[8] = (byte)(ny & 0xFF);
            ram_data[9] = (byte)((ny >> 8) & 0xFF);
            ram_data[10] = (byte)(nwidth & 0xFF);
            ram_data[11] = (byte)((nwidth >> 8) & 0xFF);
            ram_data[12] = (byte)(nheight & 0xFF);
            ram_data[13] = (byte)((nheight >> 8) & 0xFF);
            ram_data[14] = (byte)(nWMax & 0xff);
            ram_data[15] = (byte)((nWMax >> 8) & 0xff);
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                0x42, ram_send_len, ram_data,
                ref ack,
                ref xser_status);
            return bResult;            
        }

        /// <summary>
        /// 发送RAM数据，到指定地址。
        /// </summary>
        public static bool SendWriteRam_ChMux(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ValneFen.YBProgram.TRxc_ChMux rxc_chmux,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Copies the 24 channel multiplexer bytes in channel order, Ch0 to Ch23, to RAM at
            // 0x11 on the card that phy1 targets. At 24 bytes this goes out as a single packet.
            bool bResult = false;
            ushort ram_send_len = 24;
            byte[] ram_data = new byte[ram_send_len];
            ram_data[0] = rxc_chmux.Ch0_Mux;
            ram_data[1] = rxc_chmux.Ch1_Mux;
            ram_data[2] = rxc_chmux.Ch2_Mux;
            ram_data[3] = rxc_chmux.Ch3_Mux;
            ram_data[4] = rxc_chmux.Ch4_Mux;
            ram_data[5] = rxc_chmux.Ch5_Mux;
            ram_data[6] = rxc_chmux.Ch6_Mux;
            ram_data[7] = rxc_chmux.Ch7_Mux;
            ram_data[8] = rxc_chmux.Ch8_Mux;
            ram_data[9] = rxc_chmux.Ch9_Mux;
            ram_data[10] = rxc_chmux.Ch10_Mux;
            ram_data[11] = rxc_chmux.Ch11_Mux;
            ram_data[12] = rxc_chmux.Ch12_Mux;
            ram_data[13] = rxc_chmux.Ch13_Mux;
            ram_data[14] = rxc_chmux.Ch14_Mux;
            ram_data[15] = rxc_chmux.Ch15_Mux;
            ram_data[16] = rxc_chmux.Ch16_Mux;
            ram_data[17] = rxc_chmux.Ch17_Mux;
            ram_data[18] = rxc_chmux.Ch18_Mux;
            ram_data[19] = rxc_chmux.Ch19_Mux;
            ram_data[20] = rxc_chmux.Ch20_Mux;
            ram_data[21] = rxc_chmux.Ch21_Mux;
            ram_data[22] = rxc_chmux.Ch22_Mux;
            ram_data[23] = rxc_chmux.Ch23_Mux;
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                0x11, ram_send_len, ram_data,
                ref ack,
                ref xser_status);
            return bResult;
        }

        /// <summary>
        /// 获取屏幕发送卡的接收卡总数
        /// </summary>
        public static ushort GetScreen_TxcPort_RxcCount(ValneFen.YBProgram.TTxcPortInfo txcportinfo)
        {
            // Counts entries whose Empty flag is false, whether or not they are Seted or have a
            // set order. A null Rxcs array throws, so SendCurScreen_SPARA checks for null before
            // calling.
            ushort nTxc_RxcCount = 0;
            ushort rxc_ord = 0;
            //紧凑型屏幕  
            for (rxc_ord = 1; rxc_ord <= txcportinfo.Rxcs.Length; rxc_ord++)
            {
                if (txcportinfo.Rxcs[rxc_ord - 1].Empty == false)
                {
                    nTxc_RxcCount++;
                }
            }
            return nTxc_RxcCount;
        }
        /// <summary>
        /// 根据顺序号取得接收卡的信息
        /// </summary>
        public static bool GetRxcInfo(ushort nSetOrd,
            ValneFen.YBProgram.TTxcPortInfo txcportinfo,
            ref ValneFen.YBProgram.TRxc rxc)
        {
            // Linear search for an entry that is non-empty, marked Seted, and whose SetOrd equals
            // nSetOrd. rxc is written only on a match, and the method then returns true.
            bool bResult = false;
            //紧凑型屏幕  
            for (int rxc_ord = 1; rxc_ord <= txcportinfo.Rxcs.Length; rxc_ord++)
            {
                if (!txcportinfo.Rxcs[rxc_ord - 1].Empty
                    && txcportinfo.Rxcs[rxc_ord - 1].Seted
                    && nSetOrd == txcportinfo.Rxcs[rxc_ord - 1].SetOrd)
                {
                    // The first match wins; a later entry with the same SetOrd is never returned.
                    rxc = txcportinfo.Rxcs[rxc_ord - 1];
                    bResult = true;
                    break;
                }
            }
            return bResult;
        }
        /// <summary>
        /// 发送当前屏幕参数功能块
        /// </summary>
        public static bool SendCurScreenPort_SPARA(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            byte nportord, ValneFen.YBProgram.TTxcPortInfo txcportinfo, ushort nWMax,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Walks set orders 1..N, where N is the number of non-empty cards on the port. For
            // each card found, it sends four steps to that card's address: the SPARA RAM block,
            // the channel mux RAM block, a RAM-to-flash commit of MPARA and SPARA, and the
            // register write that flags MPARA and SPARA. The first failing step stops the whole
            // port.
            bool bResult = true;
            IntPtr hwnd = screensendinfo.hwnd;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            
            uint nTxc_RxcCount = 0;
            ValneFen.YBProgram.TRxc rxc = new ValneFen.YBProgram.TRxc();
            
            // From here on, frames go from the PC address to receiver cards. Each card's
            // destination is set inside the loop.
            phy1.Src_addr = YBXSer.Address_PC;
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            string port_info_message;
            // This sets only the label text: with a single send port the generic ' Port ' text is
            // used, otherwise Port 1 or Port 2.
            if (nportord == TXC_PORT1)
            {
                    if (screensendinfo.yb_screen.send_port_count > 1)
                    {
                        port_info_message =
                        GobalData.allcatalog.GetString("Port 1");
                    }
                    else
                    {
                       port_info_message =
                       GobalData.allcatalog.GetString(" Port ");
                    }
                
            }
            else
            {
                port_info_message =
                GobalData.allcatalog.GetString("Port 2");
            }
            // If no card is non-empty, the loop does not run and the method returns true without
            // sending anything.
            nTxc_RxcCount = GetScreen_TxcPort_RxcCount(txcportinfo);

            try
            {
                string rxc_info_message;
                string port_rxc_message;
                ushort rxc_ord;
                //紧凑型屏幕
                for (rxc_ord = 1; rxc_ord <= nTxc_RxcCount; rxc_ord++)
                {
                    // A set order with no matching card is skipped silently and reports no
                    // progress; for example, a non-empty card whose Seted flag is false has no
                    // match.
                    if (GetRxcInfo(rxc_ord, txcportinfo, ref rxc))
                    {
                        rxc_info_message = string.Format(
                            GobalData.allcatalog.GetString("receiver card {0}"),
                            rxc_ord);
                        port_rxc_message = szmessagestr
                            + string.Format("( {0}, {1} )", port_info_message, rxc_info_message);
                        // Example: the third of eight cards reports 37 percent.
                        my_lparam.nPercent = (int)((float)rxc_ord / nTxc_RxcCount * 100.0);
                        my_lparam.szShowInfo = port_rxc_message + " ......";
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        // RealOrd, computed earlier by SetCurScreenConnection, serves both as the
                        // frame's destination and as the number written into the SPARA block.
                        phy1.Dst_addr = (ushort)(rxc.RealOrd);
                        ushort nrealnumber = (ushort)(rxc.RealOrd);
                        ushort nx = (ushort)rxc.X;
                        ushort ny = (ushort)rxc.Y;
                        
                        // Dst_addr was just set, so the SPARA, mux, commit and register frames
                        // below all go to this card.
                        bResult = SendWriteRam_SPARA(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo,
                            nportord, nrealnumber, nx, ny, rxc.Width, rxc.Height,
                            nWMax,
                            ref ack,
                            ref xser_status);
                        if (bResult)
                        {
                            bResult = SendWriteRam_ChMux(dwhand,
                                timeout_sec, ref phy1,
                                szmessagestr,
                                ref my_lparam,
                                screensendinfo,
                                rxc.Rxc_ChMux,
                                ref ack,
                                ref xser_status);
                            if (bResult)
                            { 
                                // The commit flags select only MPARA and SPARA. The other blocks
                                // already in the card's flash are not recommitted.
                                bResult = SendRAMToFlash(dwhand,
                                    timeout_sec, ref phy1,
                                    szmessagestr,
                                    ref my_lparam,
                                    screensendinfo,
                                    true, true, false, false,
                                    false, false, false, false, false, false,
                                    ref ack,
                                    ref xser_status);
                                if (bResult)
                                {
                                    //发送Resgister通知接收卡有新参数发送
                                    bResult = SendRxcs_Register_Ram_Enabled(dwhand,
                                        timeout_sec, ref phy1,
                                        szmessagestr,
                                        ref my_lparam,
                                        screensendinfo,
                                        true, true, false, false,
                                        ref ack,
                                        ref xser_status);
                                }
                            }
                        }
                        // If any of the four steps fails, bResult is false here. The failure
                        // message names this card, and later cards are not touched.
                        if (!bResult)
                        {

                            my_lparam.szShowInfo = port_rxc_message + failed;
                            GobalData.SendMessage(hwnd,
                                GobalData.SEND_STATUS_MSG,
                                screensendinfo.yb_screen.csGuid, ref my_lparam);
                            return bResult;
                        }
                    }
                }
                return bResult;
            }
            catch
            {
                // Exceptions become false without a status message.
                return false;
            }  
        }
        /// <summary>
        /// 获取屏幕端口的接收段起始位置
        /// </summary>
        public static ushort GetScreen_TxcPort_RxcStart(byte nTxcPortOrd)
        {
            // 获取当前屏接收卡的实际地址的起始位置
            ushort nRealStart = 0;    
            // Port 1 starts at 0x0000. Any other value, not just TXC_PORT2, maps to 0x1000, the
            // same as Addr_Rxc_Port2.
            if (nTxcPortOrd == YBXSer.TXC_PORT1)    //发送卡端口1。
            {
                nRealStart = 0x0000;
            }
            else
            {
                nRealStart = 0x1000;
            }
            return nRealStart;
        }

        /// <summary>
        /// 计算超时时间
        /// </summary>
        public static bool Send_Rxc_Timeout_Sec(uint dwhand,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ushort RxcCount1, ushort RxcCount2,
            ref int timeout_sec,
            ref YQLedNetServerLib.return_type ack)
        {
            // Uses the larger of the two port counts. The pass-through wait is set to 800 ms per
            // card in 100 ms units, and timeout_sec becomes that time rounded up to whole seconds
            // plus 15. Example: counts 5 and 3 give a wait of 40 (4 s) and timeout_sec 4 + 15 =
            // 19. Three cards give 2400 ms, rounded up to 3 s, so 18.
            int rxccount = 0;
            timeout_sec = 0;
            int old_wait_100ms = 0;
            // With no cards on either port, no wait is set and timeout_sec ends at 15.
            if (RxcCount1 > 0 || RxcCount2 > 0)
            {
                if (RxcCount1 > RxcCount2)
                {
                    rxccount = RxcCount1;
                }
                else
                {
                    rxccount = RxcCount2;
                }
                int set_wait_100ms = rxccount * YBXSer.SINGLE_RC_WAITOUT / 100;
                // The wait-time request itself runs with a fixed 15-second timeout, since
                // timeout_sec is only computed after it.
                bool bResult = YBXSer.Send_SyncCardPHY1_CommWaitTimeOut(dwhand,
                    15, set_wait_100ms, ref old_wait_100ms, 
                    ref ack);
                // Either a failed call or a nonzero ack status returns false, leaving timeout_sec
                // at 0.
                if (!bResult || ack.r_status != 0)
                {
                    return false;
                }
            }
            timeout_sec = rxccount * YBXSer.SINGLE_RC_WAITOUT / 1000;
            if (rxccount * YBXSer.SINGLE_RC_WAITOUT % 1000 != 0)
            {
                timeout_sec = timeout_sec + 1;
            }
            // The 15 seconds are added on top of the per-card time, so timeout_sec is never below
            // 15 on the success path.
            timeout_sec = timeout_sec + 15;
            return true;
        }

        /// <summary>
        /// 设置屏幕连接
        /// </summary>
        public static void SetCurScreenConnection(byte nTxcPortOrd, ref ValneFen.YBProgram.TTx tx)
        {
            // Works on the port picked by nTxcPortOrd: TXC_PORT1 takes TxcInfo_Port1, and any
            // other value takes TxcInfo_Port2. Results are written into the entries of that port's
            // Rxcs array.
            ushort nRealStart = GetScreen_TxcPort_RxcStart(nTxcPortOrd);
            ValneFen.YBProgram.TTxcPortInfo txcportinfo;
            //取出对应端口的信息
            if (nTxcPortOrd == TXC_PORT1)
            {
                txcportinfo = tx.Screen.TxcInfo_Port1;
            }
            else
            {
                txcportinfo = tx.Screen.TxcInfo_Port2;
            }
            // acc_x and acc_y are running pixel positions that start at the port's own origin.
            ushort acc_x = txcportinfo.X;
            ushort acc_y = txcportinfo.Y;
            ushort acc_height = 0;
            ushort acc_index = 0;
            int rxc_index = 0;
            //对应端口接收卡信息排列方式
            if (txcportinfo.Connect == ValneFen.YBProgram.TRxc_Connect.Standed_Connect) 
            { 
                //循环行
                for (ushort i = 1; i <= txcportinfo.RowCount; i++)
                {
                    // The standard layout is row-major. Each row restarts at the port's X, cards
                    // in a row sit side by side by adding their widths, and the next row starts
                    // lower by the row height. Example: a 2 x 2 grid of 128 x 64 cards at (0, 0)
                    // is placed at (0,0), (128,0), (0,64) and (128,64).
                    acc_x = txcportinfo.X;
                    //循环列
                    for (ushort j = 1; j <= txcportinfo.ColCount; j++) 
                    {
                        //计算出排列中的接收卡序号
                        rxc_index = (i - 1) * txcportinfo.ColCount + (j - 1);
                        // Rxcs must hold at least RowCount * ColCount entries. The index (i-1) *
                        // ColCount + (j-1) reaches them row by row.
                        txcportinfo.Rxcs[rxc_index].X = acc_x;
                        txcportinfo.Rxcs[rxc_index].Y = acc_y;
                        acc_x += txcportinfo.Rxcs[rxc_index].Width;
                        // Only the last card's height in a row carries over to acc_y. If heights
                        // in a row differ, the next row starts below the last card's height.
                        acc_height = txcportinfo.Rxcs[rxc_index].Height;
                        //设置了顺序的接收卡才有实际地址
                        if (txcportinfo.Rxcs[rxc_index].SetOrd > 0
                            && !txcportinfo.Rxcs[rxc_index].Empty
                            && txcportinfo.Rxcs[rxc_index].Seted)
                        {
                            // The real address is the port base plus SetOrd - 1, so SetOrd 3 on
                            // port 2 gives 0x1000 + 2 = 0x1002. Cards that are empty, not Seted,
                            // or have SetOrd 0 keep their previous RealOrd.
                            txcportinfo.Rxcs[rxc_index].RealOrd =
                                (ushort)(nRealStart + txcportinfo.Rxcs[rxc_index].SetOrd - 1);
                        }
                    }
                    acc_y += acc_height;
                }
            }
            else if (txcportinfo.Connect == ValneFen.YBProgram.TRxc_Connect.Complex_Connect)
            {
                // The complex layout keeps each card's stored X and Y and only assigns real
                // addresses, using the same rule as the standard layout.
                for (ushort i = 1; i <= txcportinfo.Rxcs.Length; i++)
                {
                    acc_index = (ushort)(i - 1);
                    //设置了顺序的接收卡才有实际地址
                    if (txcportinfo.Rxcs[acc_index].SetOrd > 0
                        && !txcportinfo.Rxcs[acc_index].Empty
                        && txcportinfo.Rxcs[acc_index].Seted)
                    {
                        txcportinfo.Rxcs[acc_index].RealOrd =
                            (ushort)(nRealStart + txcportinfo.Rxcs[acc_index].SetOrd - 1);
                    }
                }
            }
        }

        /// <summary>
        /// 发送单元系统参数指令
        /// </summary>
        public static bool SendCurScreen_SPARA(uint dwhand,
            int timeout_sec,
            string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ref ValneFen.YBProgram.TTx tx,
            ref GobalData.My_lParam my_lparam,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Reads port status and receiver counts from the send card, then checks that the
            // software has cards configured. Then, for each port with configured cards, it checks
            // that the hardware reports at least as many, computes layout and real addresses, and
            // sends the per-card parameters. Port 2 is handled only after port 1 succeeded or had
            // no entries.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            ushort RxcCount1 = 0;
            ushort Muli1Count1 = 0;
            ushort RxcCount2 = 0;
            ushort Muli1Count2 = 0;
            ValneFen.YBProgram.TTxcPortInfo txcportinfo;
            //Tx0-屏幕端口1的信息中接收卡数
            ushort nTxc_Port1_RxcCount = 0;
            //Tx1-屏幕端口2的信息中接收卡数
            ushort nTxc_Port2_RxcCount = 0;
            //端口接收卡起始地址
            ushort nPortRxcStart = 0;
            //屏幕的所有接收卡都需要设置的最大客户区宽度
            ushort nWMax = tx.MaxWidth;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            string err_message;
            bool bFindedTxc = false;
            // One frame object serves the whole run. SendCurScreenPort_SPARA later switches its
            // class to receiver and sets its destination per card.
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            my_lparam.CommThreadType = LedCommThreadType.ReceiveCardArray_Connection;
            phy1.Dst_addr = YBXSer.Address_Send;    //全部都发给发送卡

            // The status read runs with bFindRxc true, so it fails when both ports report zero
            // receiver cards.
            phy1.Controller_class = YBXSer.Controller_Class_Txc;
            //发送卡读到一方面是探测发送卡端口状态，另一方面就是要判断连接的接收卡数目
            if (!YBXSer.SendReadTxcPortStatus(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                ref RxcCount1, ref Muli1Count1, ref RxcCount2, ref Muli1Count2,
                true,ref bFindedTxc,
                ref ack,
                ref xser_status))
            {
                // Posts a second, generic message after any more specific one that
                // SendReadTxcPortStatus posted.
                err_message = GobalData.allcatalog.GetString("Did not search the receiver card!");
                my_lparam.szShowInfo = err_message;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                return false;
            }
            bResult = true;
            try
            { 
                #region 统计软件设置的数目
                //取出第一个端口的信息
                txcportinfo = tx.Screen.TxcInfo_Port1;
                // A port whose Rxcs array is null counts as zero cards.
                if (txcportinfo.Rxcs != null)
                {
                    nTxc_Port1_RxcCount = GetScreen_TxcPort_RxcCount(txcportinfo);
                }
                //取出第二个端口的信息
                txcportinfo = tx.Screen.TxcInfo_Port2;
                if (txcportinfo.Rxcs != null)
                {
                    nTxc_Port2_RxcCount = GetScreen_TxcPort_RxcCount(txcportinfo);
                }
                //统计软件设置的端口和数目
                if (nTxc_Port1_RxcCount == 0 && nTxc_Port2_RxcCount == 0)
                {
                    err_message = GobalData.allcatalog.GetString("The software is not set receiver card, please re-confirm!");
                    my_lparam.szShowInfo = err_message;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                #endregion
                //取出第一个端口的信息
                txcportinfo = tx.Screen.TxcInfo_Port1;
                //存在端口1信息
                if (txcportinfo.Rxcs != null && txcportinfo.Rxcs.Length > 0)
                {
                    nPortRxcStart = GetScreen_TxcPort_RxcStart(YBXSer.TXC_PORT1);
                    // Port 1 addresses start at 0, so the check reduces to configured count <=
                    // detected count. Example: 6 configured cards with RxcCount1 8 passes, while 6
                    // with RxcCount1 4 fails with the 'less than' message.
                    if (nPortRxcStart + GetScreen_TxcPort_RxcCount(txcportinfo)
                        <= RxcCount1)
                    {
                        // Layout and real addresses are computed just before sending and written
                        // into the card entries of tx, which the caller passed by ref.
                        SetCurScreenConnection(YBXSer.TXC_PORT1, ref tx);
                        bResult = YBXSer.SendCurScreenPort_SPARA(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo,
                            (byte)YBXSer.TXC_PORT1, txcportinfo, nWMax,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return bResult;
                        }
                    }
                    else
                    {
                        string strportinfo = "";
                        if (screensendinfo.yb_screen.send_port_count > 1)
                        {
                            strportinfo =
                            GobalData.allcatalog.GetString("Port 1");
                        }
                        else
                        {
                            strportinfo =
                            GobalData.allcatalog.GetString(" Port ");
                        }
                        err_message = GobalData.allcatalog.GetString("Detect system is connected with the receiver card number less than the current number of software settings ({0}) to receiver card, please re-confirm!");
                        err_message = string.Format(err_message, strportinfo);
                        my_lparam.szShowInfo = err_message;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                //取出第二个端口的信息
                txcportinfo = tx.Screen.TxcInfo_Port2;
                //存在端口2信息
                if (txcportinfo.Rxcs != null && txcportinfo.Rxcs.Length > 0)
                {
                    nPortRxcStart = GetScreen_TxcPort_RxcStart(YBXSer.TXC_PORT2);
                    // Subtracting ADDR_PORT_PORT2 (0x1000) from the port-2 start (0x1000) gives 0,
                    // so port 2 uses the same count comparison against RxcCount2.
                    if (nPortRxcStart - YBXSer.ADDR_PORT_PORT2 + GetScreen_TxcPort_RxcCount(txcportinfo)
                        <= RxcCount2)
                    {
                        SetCurScreenConnection(YBXSer.TXC_PORT2, ref tx);
                        bResult = YBXSer.SendCurScreenPort_SPARA(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo,
                            (byte)YBXSer.TXC_PORT2, txcportinfo, nWMax,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return bResult;
                        }
                    }
                    else
                    {
                        string strportinfo
                            = GobalData.allcatalog.GetString("Port 2");
                        err_message = GobalData.allcatalog.GetString("Detect system is connected with the receiver card number less than the current number of software settings ({0}) to receiver card, please re-confirm!");
                        err_message = string.Format(err_message, strportinfo);
                        my_lparam.szShowInfo = err_message;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                // bResult is true here when each port with entries succeeded. A port with no Rxcs
                // entries is skipped without changing it.
                if (bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + sucessed;
                    GobalData.SendMessage(screensendinfo.hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
                else
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(screensendinfo.hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
                return bResult;
            }
            catch
            {
                my_lparam.szShowInfo = szmessagestr + failed;
                GobalData.SendMessage(screensendinfo.hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                return false;
            }
        }
        /// <summary>
        /// 发送指定端口的接收卡显示器件参数
        /// </summary>
        public static bool SendRxcPort_DPARAParas(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            string app_path, int nSetDisplayMode, ref int nOEMin,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Builds display device parameters and a row table from the screen's smart-scan file.
            // It writes DPARA to RAM 0x60, the table to the RS table block and the table's half
            // length to Ram_Address_Rxc_RSTable_Len. It then commits DPARA and RSTABLE to flash
            // and sets the MPARA and DPARA update bits. The caller picks phy1's destination.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            int nAllCount = 4;
            int nProgress = 0;
            // The scan file path is built from the screen's Scan and Conf_Num settings under
            // app_path plus \smartscan\.
            string smartscanfilename = GobalData.Get_Scan_FileName(
                    screensendinfo.yb_screen.ybtx.Scan,
                    screensendinfo.yb_screen.ybtx.Conf_Num, app_path + "\\smartscan\\");
            string userinfofilepath = screensendinfo.yb_screen.scan_path;
            ValneFen.YBProgram.YBScreen screen_info = screensendinfo.yb_screen;
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
            //3 显示器件参数                     
            int txc_out_len = 0;
            // The output width given to the generator is the software width when the screen has no
            // send card ports, and the send card's maximum width otherwise.
            if (screen_info.send_port_count == 0)
            {
                txc_out_len = screen_info.soft_width;
            }
            else
            {
                txc_out_len = screen_info.ybtx.MaxWidth;
            }
            byte[] dpara_bytes = new byte[4096];
            int dpara_data_len = 0;
            // ScanTable is sized 695535 bytes for the generator to fill; table_len reports how
            // much of it was used.
            byte[] ScanTable = new byte[695535];
            int table_len = 0;

            // Fills dpara_bytes with dpara_data_len bytes and ScanTable with table_len bytes, and
            // sets nOEMin. SendRxcs_DPARAParas stores nOEMin into the screen's DPARA once every
            // port succeeds.
            YBLedSmartScan.YB_GetDPARA_SetDisplayMode_Data(smartscanfilename, userinfofilepath,
                txc_out_len, nSetDisplayMode, dpara_bytes, ref dpara_data_len,
                ScanTable, ref table_len, ref nOEMin);
            // This write goes to phy1's destination, set by SendRxcs_DPARAParas, and not to
            // Address_Send, although SendReadTxcPortStatus reads the same address number from the
            // send card.
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                0x60, (ushort)dpara_data_len, dpara_bytes,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            // The table goes out in 512-byte packets starting at the RS table block address.
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_RSTable, (ushort)table_len, ScanTable,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }

            // The length record is two bytes, little-endian, holding table_len / 2. Example: a
            // 300-byte table writes 150, bytes 96 00.
            byte[] RSTable_data = new byte[4096];
            UInt16 number = 2;
            UInt16 RSTabelHalfLen = (UInt16)(table_len / 2);
            RSTable_data[0] = ((byte)(RSTabelHalfLen & 0xFF));
            RSTable_data[1] = ((byte)((RSTabelHalfLen >> 8) & 0xFF));
            number = 2;
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_RSTable_Len, number, RSTable_data,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            // The commit flags select DPARA and RSTable only. The MPARA, SPARA and table blocks
            // already in flash are not recommitted here.
            bResult = YBXSer.SendRAMToFlash(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                false, false, true, false,
                false, false, false, false, false, true,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;


            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            bResult = YBXSer.SendRxcs_Register_Ram_Enabled(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo,
                    true, false, true, false, //FLASH中存了MPara是为了MUX的设置！，通知参数更新
                    ref ack,
                    ref xser_status);
            return bResult;
        }

        /// <summary>
        /// Top-level DPARA send. It learns each send port's receiver count and sets the timeout
        /// from it, then runs SendRxcPort_DPARAParas once for each port that has cards, addressed
        /// to that port's data-flow address. The display mode and OE minimum are saved into the
        /// screen only after every port succeeds.
        /// </summary>
        public static bool SendRxcs_DPARAParas(uint dwhand, string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, string app_path,
            int nSetDisplayMode,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            bool bResult = false;
            int nOEMin = 0;
            IntPtr hwnd = screensendinfo.hwnd;
            ushort Tx1Count = 0;
            ushort Mut1Count = 0;
            ushort Tx2Count = 0;
            ushort Mut2Count = 0;
            int timeout_sec = 15;
            string strportinfo = "";
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.ScreenDPARA;

            //发送卡计算超时时间
            bool bFindedTxc = false;
            phy1.Src_addr = YBXSer.Address_PC;
            // With send card ports, the counts come from the hardware, and a failure there ends
            // the run. Without them, a single directly connected receiver is assumed on port 1,
            // with the default 15-second timeout.
            if (screensendinfo.yb_screen.send_port_count > 0)
            {
                phy1.Dst_addr = YBXSer.Address_Send;    //全部都发给发送卡
                phy1.Controller_class = YBXSer.Controller_Class_Txc;
                if (!YBXSer.SendReadTxcPortStatus(dwhand, 
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo, 
                    ref Tx1Count, ref Mut1Count, ref Tx2Count, ref Mut2Count,
                    true,ref bFindedTxc,
                    ref ack,
                    ref xser_status))
                {
                    return false;
                }
                // The timeout is derived from the detected counts, and a failure to set the wait
                // ends the run.
                if (!Send_Rxc_Timeout_Sec(dwhand, screensendinfo, Tx1Count, Tx2Count, ref timeout_sec, ref ack))
                {
                    return false;
                }
            }
            else
            {
                //只有接收卡
                Tx1Count = 1;
                Tx2Count = 0;
                timeout_sec = 15;
            }
            // All further frames in this method go to receiver cards.
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            try    //tx1
            {
                string err_message = "";
                if (Tx1Count > 0)
                {
                    if (screensendinfo.yb_screen.send_port_count == 0)
                    {
                        err_message = szmessagestr;
                    }
                    else if (screensendinfo.yb_screen.send_port_count == 1)
                    {
                        strportinfo =
                            GobalData.allcatalog.GetString(" Port ");
                        err_message = szmessagestr + string.Format("( {0} )", strportinfo);
                    }
                    else
                    {
                        strportinfo =
                            GobalData.allcatalog.GetString("Port 1");
                        err_message = szmessagestr + string.Format("( {0} )", strportinfo);
                    }
                    my_lparam.szShowInfo = err_message + " ......";
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

                    // Port 1's base 0x0000 plus Addr_Rxc_DataFlow (0xFFE). The DPARA sequence
                    // therefore runs once per port, not once per card.
                    ushort send_phy1_dst = 0xFFE; //开放这个端口通讯
                    phy1.Dst_addr = send_phy1_dst;
                    bResult = SendRxcPort_DPARAParas(dwhand,
                        timeout_sec, ref phy1,
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        app_path, nSetDisplayMode, ref nOEMin,
                        ref ack,
                        ref xser_status);
                    if (!bResult)
                    {
                        my_lparam.szShowInfo = err_message + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                // Port 2 runs only if port 1 succeeded or had no cards.
                if (Tx2Count > 0)
                {
                    strportinfo =
                            GobalData.allcatalog.GetString("Port 2");
                    err_message = strportinfo;
                    my_lparam.szShowInfo = err_message + " ......";
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

                    // 0x1FFE is port 2's base 0x1000 plus Addr_Rxc_DataFlow.
                    ushort send_phy1_dst = 0x1FFE; //开放这个端口通讯
                    phy1.Dst_addr = send_phy1_dst;
                    bResult = SendRxcPort_DPARAParas(dwhand,
                        timeout_sec, ref phy1,
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        app_path, nSetDisplayMode,
                        ref nOEMin,
                        ref ack,
                        ref xser_status);
                    if (!bResult)
                    {
                        my_lparam.szShowInfo = err_message + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                if (bResult)
                {
                    // nOEMin holds the value from the last port sent. Both ports use the same scan
                    // file and the same mode.
                    screensendinfo.yb_screen.ybtx.DPARA.Display_Mode =
                        ValneFen.YBProgram.TRxc_DPARA.Get_Rxc_DisplayMode(nSetDisplayMode);
                    screensendinfo.yb_screen.ybtx.DPARA.OE_Min = (ushort)nOEMin;
                    my_lparam.szShowInfo = err_message + sucessed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
            }
            catch
            {
                return false;
            }  
            return bResult;
        }

        /// <summary>
        /// 发送指定端口的接收卡扫描参数
        /// </summary>
        public static bool SendRxcPort_ScanParas(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            string app_path,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Per port it runs six steps. It writes MPARA to RAM address 0, the scan table to the
            // S table block, and the row table plus its half length to the RS table block. It then
            // writes the empty-point table to the E table block and commits MPARA, DPARA, STABLE,
            // ETABLE and RSTABLE. Last, it sets the MPARA and DPARA update bits. Any failing step
            // ends the chain.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            int nAllCount = 6;
            int nProgress = 0;
            string smartscanfilename = GobalData.Get_Scan_FileName(
                screensendinfo.yb_screen.ybtx.Scan,
                screensendinfo.yb_screen.ybtx.Conf_Num, app_path + "\\smartscan\\");
            string userinfofilepath = screensendinfo.yb_screen.scan_path;
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
            // Each table buffer is 8192 bytes. The generator returns the length it used, which is
            // narrowed to ushort for SendWriteRAM.
            ushort mpara_dlen = 4096 * 2;
            byte[] mpara_bytes = new byte[mpara_dlen];
            // YB_GetScan_MPARA_DATA fills mpara_bytes and returns the byte count. That count
            // decides how many 512-byte packets SendWriteRAM sends.
            ushort mpara_data_len = (ushort)YBLedSmartScan.YB_GetScan_MPARA_DATA(smartscanfilename, userinfofilepath,
                mpara_bytes);
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_MPARA, mpara_data_len, mpara_bytes,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            // Each table gets a fresh zeroed buffer, so bytes from the previous table never go
            // into the next one.
            mpara_bytes = new byte[4096 * 2];
            mpara_data_len = (ushort)YBLedSmartScan.YB_GetScan_MPARA_SCAN_TABLE(smartscanfilename, mpara_bytes);
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_STable, mpara_data_len, mpara_bytes,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            mpara_bytes = new byte[4096 * 2];
            // The row table generator also takes the user info path, unlike the scan and
            // empty-point table generators.
            mpara_data_len = (ushort)YBLedSmartScan.YB_GetScan_MPARA_ROW_TABLE(smartscanfilename, userinfofilepath, mpara_bytes);
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_RSTable, mpara_data_len, mpara_bytes,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }

            byte[] RSTable_data = new byte[4096 * 2];
            // Half length again: a 256-byte row table is recorded as 128, bytes 80 00.
            UInt16 mon_hlen = (UInt16)(mpara_data_len / 2);
            RSTable_data[0] = ((byte)(mon_hlen & 0xFF));
            RSTable_data[1] = ((byte)((mon_hlen >> 8)));
            int number = 2;
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_RSTable_Len, (ushort)(number), RSTable_data,
                ref ack,
                ref xser_status);

            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            mpara_bytes = new byte[4096 * 2];
            mpara_data_len = (ushort)YBLedSmartScan.YB_GetScan_MPARA_EMPTY_TABLE(smartscanfilename, mpara_bytes);
            bResult = YBXSer.SendWriteRAM(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Ram_Address_Rxc_ETable, mpara_data_len, mpara_bytes,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }

            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            // The flags select MPARA, DPARA, STable, ETable and RSTable. SPARA, USER and the gamma
            // blocks are not committed.
            bResult = YBXSer.SendRAMToFlash(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                true, false, true, false,
                false, false, false, true, true, true,
                ref ack,
                ref xser_status);
            if (!bResult)
            {
                return bResult;
            }
            nProgress++;
            my_lparam.nPercent = nProgress / nAllCount * 100;
            GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

            bResult = YBXSer.SendRxcs_Register_Ram_Enabled(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                true, false, true, false,//FLASH中存了MPara是为了MUX的设置！，通知参数更新
                ref ack,
                ref xser_status);
            return bResult;
        }

        /// <summary>
        /// Same port discovery, timeout and per-port data-flow addressing as SendRxcs_DPARAParas,
        /// but each port runs SendRxcPort_ScanParas. No screen settings are updated afterwards.
        /// </summary>
        public static bool SendRxcs_ScanParas(uint dwhand, string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, string app_path, 
            ref YQLedNetServerLib.return_type ack, ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            ushort Tx1Count = 0;
            ushort Mut1Count = 0;
            ushort Tx2Count = 0;
            ushort Mut2Count = 0;
            int timeout_sec = 15;
            string strportinfo = "";
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.ScreenScan;

            //发送卡计算超时时间
            bool bFindedTxc = false;
            phy1.Src_addr = YBXSer.Address_PC;
            if (screensendinfo.yb_screen.send_port_count > 0)
            {
                phy1.Dst_addr = YBXSer.Address_Send;    //全部都发给发送卡
                phy1.Controller_class = YBXSer.Controller_Class_Txc;
                if (!YBXSer.SendReadTxcPortStatus(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo, 
                    ref Tx1Count, ref Mut1Count, ref Tx2Count, ref Mut2Count,
                    true, ref bFindedTxc,
                    ref ack,
                    ref xser_status))
                {
                    return false;
                }
                if (!Send_Rxc_Timeout_Sec(dwhand, screensendinfo, Tx1Count, Tx2Count, ref timeout_sec, ref ack))
                {
                    return false;
                }
            }
            else
            {
                //只有接收卡
                Tx1Count = 1;
                Tx2Count = 0;
                timeout_sec = 15;
            }
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            try
            {
                string err_message = "";
                if (Tx1Count > 0)
                {
                    if (screensendinfo.yb_screen.send_port_count == 0)
                    {
                        err_message = szmessagestr;
                    }
                    else if (screensendinfo.yb_screen.send_port_count == 1)
                    {
                        strportinfo =
                            GobalData.allcatalog.GetString(" Port ");
                        err_message = szmessagestr + string.Format("( {0} )",strportinfo);
                    }
                    else
                    {
                        strportinfo =
                            GobalData.allcatalog.GetString("Port 1");
                        err_message = szmessagestr + string.Format("( {0} )", strportinfo);
                    }
                    my_lparam.szShowInfo = err_message + " ......";
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

                    ushort send_phy1_dst = 0xFFE; //开放这个端口通讯
                    phy1.Dst_addr = send_phy1_dst;
                    bResult = SendRxcPort_ScanParas(dwhand,
                        timeout_sec, ref phy1, 
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        app_path,
                        ref ack,
                        ref xser_status);
                    if (!bResult)
                    {
                        my_lparam.szShowInfo = err_message + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                if (Tx2Count > 0)
                {
                    strportinfo =
                            GobalData.allcatalog.GetString("Port 2");
                    err_message = strportinfo;
                    my_lparam.szShowInfo = err_message + " ......";
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);

                    ushort send_phy1_dst = 0x1FFE; //开放这个端口通讯
                    phy1.Dst_addr = send_phy1_dst;
                    bResult = SendRxcPort_ScanParas(dwhand,
                        timeout_sec, ref phy1, 
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        app_path,
                        ref ack,
                        ref xser_status);
                    if (!bResult)
                    {
                        my_lparam.szShowInfo = err_message + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                if (bResult)
                {
                    my_lparam.szShowInfo = err_message + sucessed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
            }
            catch
            {
                return false;
            }  
            return bResult;
        }

        /// <summary>
        /// 打开一个二进制文件。
        /// </summary>
        public static bool OpenBinFile(string filename, ref byte[] data, ref long data_len)
        {
            // Reads the whole file into the caller's buffer, which must already be at least as
            // long as the file, since data is not resized. data_len is set to the file size before
            // the read. If the read throws, for example on a too-short buffer, false is returned
            // with data_len already holding the size.
            try
            {
                if (File.Exists(filename))
                {
                    FileInfo fileinfo = new FileInfo(filename);
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    BinaryReader binreader = new BinaryReader(fs);
                    data_len = fileinfo.Length;
                    binreader.Read(data, 0, (int)data_len);
                    binreader.Close();
                    fs.Close();
                    return true;
                }
                else
                {
                    // Missing file: data_len is 0 and the result is false.
                    data_len = 0;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解析Fpga固件
        /// </summary>
        public static bool ParseFirmwareFile(byte[] data, long len, out srt_FCG_Header srt_fcgfile_Header)
        {
            // Decodes the header at fixed offsets 16 to 57 of the file image, with multi-byte
            // numbers little-endian; bytes 0 to 15 are not read. A buffer too short for an offset
            // throws inside the try. The method then returns false with the fields read before
            // that point filled and the rest at their defaults.
            bool bresult = false;
            srt_fcgfile_Header = new srt_FCG_Header();
            try
            {
                srt_fcgfile_Header.File_Type = data[16];
                srt_fcgfile_Header.File_Version = data[17];
                srt_fcgfile_Header.Control_Type = (ushort)(data[18] + (data[19] << 8));
                srt_fcgfile_Header.Control_Class = data[20];
                srt_fcgfile_Header.Reserved0 = data[21];
                srt_fcgfile_Header.Hardware_Version = data[22];
                byte[] temp_fcg = new byte[4];
                Array.Copy(data, 23, temp_fcg, 0, 4);
                // Stored without the V prefix that Parse_ReadFPGAVersion adds to the version read
                // back from a card.
                srt_fcgfile_Header.Fpga_Version = GobalData.BytesToHexString(temp_fcg, temp_fcg.Length, true);
                srt_fcgfile_Header.Firmware_Location = data[27];
                srt_fcgfile_Header.Chip_Type = data[28];
                srt_fcgfile_Header.Reserved1 = data[29];
                srt_fcgfile_Header.Reserved2 = data[30];
                // Example: bytes 00 00 04 00 at offsets 31-34 give Bin_Length 0x40000, which is
                // 256K.
                srt_fcgfile_Header.Bin_Length =
                    (uint)(data[31] + (((uint)data[32]) << 8) + (((uint)data[33]) << 16) + ((uint)data[34] << 24)); //总大小
                srt_fcgfile_Header.Bin_CheckNum =
                    (uint)(data[35] + (((uint)data[36]) << 8) + (((uint)data[37]) << 16) + ((uint)data[38] << 24));
                byte[] temp_fcg_time = new byte[19];
                Array.Copy(data, 39, temp_fcg_time, 0, temp_fcg_time.Length);
                srt_fcgfile_Header.Create_Time
                    = System.Text.Encoding.ASCII.GetString(temp_fcg_time);
                bresult = true;
            }
            catch
            {
                bresult = false;
            }
            return bresult;
        }

        /// <summary>
        ///  发送选择程序版本的命令。
        /// </summary>
        public static bool SendController_Para1Data(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, byte Firmware_Location,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Stores the firmware slot as a single byte at Flash_Txc_Rxc_PARA1. It goes through
            // SendWriteFlash with one sector, so that 4K sector is erased and then this one byte
            // is written.
            bool bResult = false;
            ushort data_len = 1;
            byte[] data = new byte[data_len];
            data[0] = Firmware_Location;
            bResult = YBXSer.SendWriteFlash(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                YBXSer.Flash_Txc_Rxc_PARA1, data_len, data, 1,
                ref ack,
                ref xser_status);
            return bResult;
        }

        /// <summary>
        /// 发送更新控制器固件的指令
        /// </summary>
        /// <param name="bReConfig">是否reconfig</param> 
        /// <param name="FirmWare_Location">程序代码所在扇区序号</param> 
        /// <param name="SendChar">程序数据</param>
        /// <param name="nSendLen">程序大小</param>
        public static bool SendController_UpdateFirmware(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            bool bReConfig, byte FirmWare_Location, 
            byte[] SendChar, long nSendLen,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // With bReConfig, the order is: erase PARA1, write the program, write the slot byte to
            // PARA1, send reconfigure. PARA1 is erased before the program write, so if the upload
            // fails after that point, PARA1 stays erased.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            uint nWriteAddr;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            if (bReConfig)
            {
                bResult = YBXSer.SendEraseFlash(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr, 
                    ref my_lparam, screensendinfo,
                    YBXSer.Flash_Txc_Rxc_PARA1, YBXSer.Flash_Erase_Type.Erase_4K,  
                    ref ack,
                    ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
            }
            // Slot 0 to 3 selects the matching 256K region. Any other value falls back to
            // User_App0.
            nWriteAddr = YBXSer.Flash_Txc_Rxc_User_App0;
            if (FirmWare_Location == 0)
            {
                nWriteAddr = YBXSer.Flash_Txc_Rxc_User_App0;
            }
            else if (FirmWare_Location == 1)
            {
                nWriteAddr = YBXSer.Flash_Txc_Rxc_User_App1;
            }
            else if (FirmWare_Location == 2)
            {
                nWriteAddr = YBXSer.Flash_Txc_Rxc_User_App2;
            }
            else if (FirmWare_Location == 3)
            {
                nWriteAddr = YBXSer.Flash_Txc_Rxc_User_App3;
            }
            my_lparam.szShowInfo = szmessagestr + "......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            // 64 sectors of 4K equal the 256K slot size, so the whole slot is erased before
            // writing. nSendLen must stay within 0x40000 bytes to remain inside the erased slot.
            bResult = YBXSer.SendWriteFlash(dwhand,
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                nWriteAddr, nSendLen, SendChar, 64, ref ack, ref xser_status);
            if (!bResult)
            {
                my_lparam.szShowInfo = szmessagestr + failed;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                return false;
            }
            // Without bReConfig, only the program is written; PARA1 is neither erased nor
            // rewritten, and no reconfigure is sent.
            if (bReConfig)
            {
                bResult = SendController_Para1Data(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo, FirmWare_Location,
                    ref ack, ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                // Reconfigure is sent last, after the slot byte is in flash.
                bResult = YBXSer.SendReConfig(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo,
                    ref ack,
                    ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
            }
            return bResult;
        }
        /// <summary>
        /// 发送更新接收卡固件，不是逐端口更新，而是以接收卡为对象个别更新
        /// </summary>
        public static bool SendRxc_UpdateFirmware(uint dwhand,
            string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, bool bReConfig,
            byte[] SendChar, long nSendLen,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Uploads firmware to a single receiver card. The slot comes from the firmware file
            // header, and the frame goes to address 0x0000 with the receiver class.
            // SendController_UpdateFirmware then does the erase, write and optional reconfigure
            // with a 15-second timeout.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            int timeout_sec = 15;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            YBXSer.srt_FCG_Header srt_fcgfile_Header;
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.Update_TC_Firmware;
            string pwrasetrsmessage = GobalData.allcatalog.GetString("Erase receiver card flash information");
            // For a file image too short to reach offset 27, the header keeps its defaults:
            // Firmware_Location is 0 and the program goes to User_App0.
            YBXSer.ParseFirmwareFile(SendChar, nSendLen, out srt_fcgfile_Header);
            
            byte FirmWare_Location = srt_fcgfile_Header.Firmware_Location;
            #region 硬件下载通讯模拟
            phy1.Dst_addr = 0x0000;  //此值无效，相当于直接到NIC点
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            try
            {
                bResult = YBXSer.SendController_UpdateFirmware(dwhand,
                        timeout_sec, ref phy1,
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        bReConfig, FirmWare_Location, SendChar, nSendLen,
                        ref ack,
                        ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                if (bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + sucessed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
                return bResult;
            }
            catch
            {
                return false;
            }
            #endregion
        }
        /// <summary>
        /// 发送更新发送卡固件
        /// </summary>
        public static bool SendTxc_UpdateFirmware(uint dwhand,
            string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, bool bReConfig,
            byte[] SendChar, long nSendLen,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Same flow as SendRxc_UpdateFirmware, but the frame is addressed to 0xF000 with the
            // send card class.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            int timeout_sec = 15;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            YBXSer.srt_FCG_Header srt_fcgfile_Header;
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.Update_TC_Firmware;
            string pwrasetrsmessage = GobalData.allcatalog.GetString("Erase controller Flash Information");
            YBXSer.ParseFirmwareFile(SendChar, nSendLen, out srt_fcgfile_Header);
            
            byte FirmWare_Location = srt_fcgfile_Header.Firmware_Location;
            #region 硬件下载通讯模拟
            phy1.Dst_addr = 0xF000;  //此值无效，相当于直接到Txcs
            phy1.Controller_class = YBXSer.Controller_Class_Txc;
            try
            {
                bResult = YBXSer.SendController_UpdateFirmware(dwhand,
                        timeout_sec, ref phy1,
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        bReConfig, FirmWare_Location, SendChar, nSendLen,
                        ref ack,
                        ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                if (bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + sucessed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
                return bResult;
            }
            catch
            {
                return false;
            }
            #endregion
        }

        /// <summary>
        /// 发送读取程序版本的指令
        /// </summary>
        public static bool SendReadVersion(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ref srt_FPGAVersion srt_fpgaversion,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Sends Command_Get_Version with an empty payload to phy1's current destination. On
            // success it decodes the reply into srt_fpgaversion, with Address set to that
            // destination. The return value of Parse_ReadFPGAVersion does not affect the result: a
            // reply with fewer than 7 payload bytes still returns true and leaves srt_fpgaversion
            // unchanged.
            IntPtr hwnd = screensendinfo.hwnd;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            ushort data_len = 0;
            byte[] data = new byte[data_len];
            // Posts the caller's message before the request. The per-card success and failure
            // lines come from the callers.
            my_lparam.szShowInfo = szmessagestr + " ......";
            GobalData.SendMessage(hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            try
            {
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                xser_status = YBXSer.Send_FPGA_Data(dwhand, YBXSer.Command_Get_Version,
                    data, data_len, timeout_sec, ref phy1, ref read_phy1, ref ack);
                if (ack.r_status == 0 && xser_status.xser_result == YBLedShowCommCSharp.XSer_Result.XSer_Success)
                {
                    YBXSer.Parse_ReadFPGAVersion(phy1.Dst_addr, ref srt_fpgaversion, read_phy1.Data, read_phy1.Data_len);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }  
        }


        /// <summary>
        /// 发送读取指定端口的接收卡版本的指令
        /// </summary>
        public static bool SendRxcPort_ReadVersion(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint nportord, uint nrxccount,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Reads versions from cards 1 to nrxccount on one port, at the port base plus i - 1;
            // port 0 uses base 0x0000 and any other port 0x1000. After each success the version is
            // posted in my_lparam.ReadInfo and then cleared. With nrxccount 0, nothing is sent and
            // the method returns false.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            ushort nRxcRealAddr;
            string err_message;
            string port_info_message;
            string rxc_info_message;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            YBXSer.srt_FPGAVersion srt_fpgaversion = new YBXSer.srt_FPGAVersion();
            if (nportord == 0)
            {
                nRxcRealAddr = YBXSer.Addr_Rxc_Port1;
                nRxcRealAddr = YBXSer.Addr_Rxc_Start;
                if (screensendinfo.yb_screen.send_port_count > 1)
                { 
                     port_info_message =
                            GobalData.allcatalog.GetString("Port 1");
                }
                else
                {
                       port_info_message =
                            GobalData.allcatalog.GetString(" Port ");
                }
            }
            else 
            {
                nRxcRealAddr = YBXSer.Addr_Rxc_Port2;
                port_info_message =
                            GobalData.allcatalog.GetString("Port 2");
            }
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            for (int i = 1; i <= nrxccount; i++)
            {

                rxc_info_message = string.Format(
                    GobalData.allcatalog.GetString("receiver card {0}"), 
                    i);
                err_message = string.Format( 
                    szmessagestr + "( {0}, {1} )", port_info_message, rxc_info_message);

                // Example: port 2, card 3 is addressed at 0x1002.
                phy1.Dst_addr = (ushort)(nRxcRealAddr + (i - 1));
                // Percent is set before the request: the second of four cards reports 50.
                my_lparam.nPercent = (int)((float)i / nrxccount * 100.0);
                bResult = SendReadVersion(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo,
                    ref srt_fpgaversion,
                    ref ack,
                    ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = err_message + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                my_lparam.szShowInfo = err_message + sucessed;
                my_lparam.ReadInfo = srt_fpgaversion;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                // Cleared so that later status messages sent with the same my_lparam do not repeat
                // this card's version.
                my_lparam.ReadInfo = null;
            }
            return bResult;
        }

        /// <summary>
        /// 读取指定的所有接收卡的固件信息
        /// </summary>
        public static bool SendRxcs_ReadVersion(uint dwhand,
            int timeout_sec,
            string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            ref ushort rxccount,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Gets the receiver counts from the send card and returns their sum in rxccount. The
            // sum is set before the zero check, so on that failure the caller sees 0. Then it
            // reads every card's version, port 1 first, and stops at the first failure.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            ushort Tx1Count = 0;
            ushort Muli1Count = 0;
            ushort Tx2Count = 0;
            ushort Muli2Count = 0;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            string err_message;
            bool bFindedTxc = false;
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            //我的参数
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.Check_ReceiveCardList;
            phy1.Dst_addr = YBXSer.Address_Send;    //全部都发给发送卡
            phy1.Controller_class = YBXSer.Controller_Class_Txc;
            //发送卡读到一方面是探测发送卡端口状态，另一方面就是要判断连接的接收卡数目
            if (!YBXSer.SendReadTxcPortStatus(dwhand, 
                timeout_sec, ref phy1,
                szmessagestr,
                ref my_lparam,
                screensendinfo,
                ref Tx1Count, ref Muli1Count, ref Tx2Count, ref Muli2Count,
                true, ref bFindedTxc,
                ref ack,
                ref xser_status))
            {
                err_message = GobalData.allcatalog.GetString("Did not search the receiver card!");
                my_lparam.szShowInfo = err_message;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                return false;
            }
            // rxccount counts receiver cards only; multi-function counts are read but not added.
            rxccount = (ushort)(Tx1Count + Tx2Count);
            if (Tx1Count == 0 && Tx2Count == 0)
            {
                err_message = GobalData.allcatalog.GetString("Did not search the receiver card!");
                my_lparam.szShowInfo = err_message;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                return false;
            }
            bResult = true;
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            try
            {
                if (Tx1Count > 0)
                {
                    try
                    {
                        bResult = SendRxcPort_ReadVersion(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo, 0, Tx1Count,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (Tx2Count > 0)
                {
                    try
                    {
                        bResult = SendRxcPort_ReadVersion(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo, 1, Tx2Count,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            if (bResult)
            {
                my_lparam.szShowInfo = szmessagestr + sucessed;
                GobalData.SendMessage(hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
            }
            return bResult;
        }


        /// <summary>
        /// 发送更新指定端口接收卡固件的指令
        /// </summary>
        public static bool SendRxcPort_UpdateFirmware(uint dwhand,
            int timeout_sec, ref SyncCardPHY1 phy1,
            string szmessagestr,
            ref GobalData.My_lParam my_lparam,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            bool bReConfig, byte[] SendChar, long nSendLen,
            byte nportord, ushort nrxccount,
            ushort Control_Type, byte FirmWare_Location, 
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // First reads each card's version on the port and compares its Control_Type with the
            // file's. If all match, one upload goes to the port's data-flow address, base plus
            // 0xFFE. If any differ, the user is asked: on OK, only the matching cards are updated
            // one by one at base + i - 1 and the others are skipped; on Cancel, nothing is
            // written.
            bool bResult = true;
            ushort nRxcRealAddr = 0;  
            string strportinfo, strrxcinfo;
            string prsszFind = "";

            string strasmessage;
            string err_message;
            IntPtr hwnd = screensendinfo.hwnd;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            bool bequal = true;
            // One version record per card, indexed by the card's position on the port.
            YBXSer.srt_FPGAVersion[] srt_fpgaversion = new YBXSer.srt_FPGAVersion[nrxccount];
            ushort nRxcStartAddr = 0;
            string pwrasetrsmessage = GobalData.allcatalog.GetString("Erase receiver card flash information");
            if (nportord == YBXSer.TXC_PORT1)
            {
                nRxcStartAddr = YBXSer.Addr_Rxc_Port1;
                nRxcRealAddr = YBXSer.Addr_Rxc_Start;
                if (screensendinfo.yb_screen.send_port_count == 1)
                {
                    prsszFind =
                    GobalData.allcatalog.GetString("Port");
                }
                else
                {
                prsszFind =
                    GobalData.allcatalog.GetString("Port 1");
                }
                
            }
            else if (nportord == YBXSer.TXC_PORT2)
            {
                nRxcStartAddr = YBXSer.Addr_Rxc_Port2;
                nRxcRealAddr = nRxcStartAddr;
                prsszFind =
                    GobalData.allcatalog.GetString("Port 2");
            }
            strportinfo =
                    GobalData.allcatalog.GetString("Search receiver card");
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            // A card that does not answer stops the whole port before anything is written.
            for (int i = 1; i <= nrxccount; i++)
            {
                strrxcinfo = string.Format(
                    GobalData.allcatalog.GetString("receiver card {0}"), 
                    i);
                strasmessage = string.Format(
                    strportinfo + "( {0}, {1} )", prsszFind, strrxcinfo);
                phy1.Dst_addr = (ushort)(nRxcRealAddr + (ushort)(i - 1));
                srt_fpgaversion[i - 1] = new YBXSer.srt_FPGAVersion();
                #region 读取固件版本
                bResult = SendReadVersion(dwhand,
                    timeout_sec, ref phy1,
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo,
                    ref srt_fpgaversion[i - 1],
                    ref ack,
                    ref xser_status);
                if (!bResult)
                {
                    my_lparam.szShowInfo = strasmessage + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                #endregion
                // A card whose type differs marks the port as mixed. Reading continues, so every
                // card's type is known for the individual pass.
                if (srt_fpgaversion[i - 1].Control_Type != Control_Type)
                {
                    bequal = false;
                }
            }
            strasmessage =
            GobalData.allcatalog.GetString("The controller type is non-conforming , if continue, it will updated individually, but the process will be very slow. Or, please modify it, update again.");
            err_message =
                GobalData.allcatalog.GetString("Prompt");
            // MessageBox.Show blocks the calling thread until the user answers, so this path needs
            // an interactive session.
            if (!bequal)
            {
                //询问是否按类型升级
                if (System.Windows.Forms.MessageBox.Show(strasmessage,
                    err_message,
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Information)
                        == System.Windows.Forms.DialogResult.Cancel)
                {
                    strasmessage = string.Format(szmessagestr + "( {0} )", prsszFind);
                    my_lparam.szShowInfo = strasmessage + failed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }
                phy1.Controller_class = YBXSer.Controller_Class_Rxc;
                for (int i = 1; i <= nrxccount; i++)
                {
                    if (srt_fpgaversion[i - 1].Control_Type == Control_Type)
                    {
                        // nRxcStartAddr equals nRxcRealAddr for both ports (0 and 0x1000), so the
                        // individual updates hit the same addresses as the version reads.
                        phy1.Dst_addr = (ushort)(nRxcStartAddr + (ushort)(i - 1));
                        err_message = string.Format(szmessagestr + "( %s, ' + '%s )", prsszFind, i);
                        string pwrasetrsinfomessage = string.Format(pwrasetrsmessage + "( %s, '+ '%s )", prsszFind, i);
                        try
                        {
                            // Each matching card gets the full SendController_UpdateFirmware
                            // sequence, including reconfigure when bReConfig is set. A failure
                            // stops the loop, and cards earlier in the loop keep their new
                            // firmware.
                            bResult = SendController_UpdateFirmware(dwhand,
                                timeout_sec, ref phy1,
                                szmessagestr,
                                ref my_lparam,
                                screensendinfo,
                                bReConfig, FirmWare_Location, SendChar, nSendLen,
                                ref ack,
                                ref xser_status);
                            if (!bResult)
                            {
                                my_lparam.szShowInfo = err_message + failed;
                                GobalData.SendMessage(hwnd,
                                    GobalData.SEND_STATUS_MSG,
                                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                return bResult;
            }
            else
            {//一起升级
                // With nrxccount 0, the version loop does nothing and bequal stays true, so this
                // branch still sends the upload to the data-flow address.
                phy1.Dst_addr = (ushort)(nRxcStartAddr + 0xFFE);
                err_message = string.Format(szmessagestr + "( {0} )", prsszFind);
                string pwrasetrsinfomessage = string.Format(pwrasetrsmessage + "( {0} )", prsszFind);
                try
                {
                    bResult = SendController_UpdateFirmware(dwhand,
                        timeout_sec, ref phy1,
                        szmessagestr,
                        ref my_lparam,
                        screensendinfo,
                        bReConfig, FirmWare_Location, SendChar, nSendLen,
                        ref ack,
                        ref xser_status);
                    if (!bResult)
                    {
                        my_lparam.szShowInfo = err_message + failed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return bResult;
        }


        /// <summary>
        /// 发送更新接收卡固件，逐端口发
        /// </summary>
        public static bool SendRxcs_UpdateFirmware(uint dwhand,
            string szmessagestr,
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo, bool bReConfig,
            byte[] SendChar, long nSendLen,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Receiver upload, port by port. It parses the file header for controller type and
            // slot, then gets card counts and sets the timeout through the send card, or assumes
            // one direct card. It then runs SendRxcPort_UpdateFirmware for port 0 and then port 1.
            // A success message is posted after each port and once more at the end.
            bool bResult = false;
            IntPtr hwnd = screensendinfo.hwnd;
            int timeout_sec = 15;
            ushort Tx1Count = 0;
            ushort Mut1Count = 0;
            ushort Tx2Count = 0;
            ushort Mut2Count = 0;
            string failed = GobalData.allcatalog.GetString(" failed!");
            string err_message;
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            YBXSer.srt_FCG_Header srt_fcgfile_Header;
            SyncCardPHY1 phy1 = new SyncCardPHY1();
            GobalData.My_lParam my_lparam;
            my_lparam = new GobalData.My_lParam();
            my_lparam.CommThreadType = LedCommThreadType.Update_ReceiveCardFirmware;
            bool bFindedTxc = false;
            YBXSer.ParseFirmwareFile(SendChar, nSendLen,
                out srt_fcgfile_Header);

            phy1.Src_addr = YBXSer.Address_PC;
            //发送卡计算超时时间
            if (screensendinfo.yb_screen.send_port_count > 0)
            {
                phy1.Dst_addr = YBXSer.Address_Send;    //全部都发给发送卡
                phy1.Controller_class = YBXSer.Controller_Class_Txc;
                if (!YBXSer.SendReadTxcPortStatus(dwhand,
                    timeout_sec, ref phy1, 
                    szmessagestr,
                    ref my_lparam,
                    screensendinfo,
                    ref Tx1Count, ref Mut1Count, ref Tx2Count, ref Mut2Count,
                    true, ref bFindedTxc,
                    ref ack,
                    ref xser_status))
                {
                    return false;
                }
                if (Tx1Count == 0 && Tx2Count == 0)
                {
                    err_message = GobalData.allcatalog.GetString("Did not search the receiver card!");
                    my_lparam.szShowInfo = err_message;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return false;
                }

                if (!Send_Rxc_Timeout_Sec(dwhand, screensendinfo, Tx1Count, Tx2Count, ref timeout_sec, ref ack))
                {
                    return false;
                }
            }
            else
            {
                //只有接收卡
                Tx1Count = 1;
                Tx2Count = 0;
                timeout_sec = 15;
            }
            bResult = true;
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            try
            {
                if (Tx1Count > 0)
                {
                    try
                    {
                        bResult = SendRxcPort_UpdateFirmware(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo,
                            bReConfig, SendChar, nSendLen,
                            0, Tx1Count,
                            srt_fcgfile_Header.Control_Type, srt_fcgfile_Header.Firmware_Location,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return false;
                        }
                        my_lparam.szShowInfo = szmessagestr + sucessed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (Tx2Count > 0)
                {
                    try
                    {
                        bResult = SendRxcPort_UpdateFirmware(dwhand,
                            timeout_sec, ref phy1,
                            szmessagestr,
                            ref my_lparam,
                            screensendinfo,
                            bReConfig, SendChar, nSendLen,
                            1, Tx2Count,
                            srt_fcgfile_Header.Control_Type, srt_fcgfile_Header.Firmware_Location,
                            ref ack,
                            ref xser_status);
                        if (!bResult)
                        {
                            return false;
                        }
                        my_lparam.szShowInfo = szmessagestr + sucessed;
                        GobalData.SendMessage(hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                    }
                    catch
                    {
                        return false;
                    }
                }
                if (bResult)
                {
                    my_lparam.szShowInfo = szmessagestr + sucessed;
                    GobalData.SendMessage(hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                }
            }
            catch
            {                
                return false;
            }
            return bResult;
        }


        /// <summary>
        /// 发送读取网口状态数据
        /// </summary>
        public static bool Read_SyncCardPHY1_Eth_Status(uint dwhand, int timeout_sec,
            ref srt_Eth_Status eth_status,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Reads the same 12 status bytes at send card RAM 0x60 as SendReadTxcPortStatus, but
            // builds and checks the frame itself: sequence number 0, class 0, and no comparison of
            // the reply's version, sequence number or command. eth_status is filled only when the
            // reply holds the status byte plus at least 12 data bytes. The return value is the
            // pass-through call's result.
            byte[] ram_data;
            ushort ram_data_len = YBXSer.Create_Read_RAMData(0x60, 12, out ram_data);

            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            phy1.Dst_addr = YBXSer.Address_Send;
            phy1.Version = 0x0010;
            phy1.Seq_num = 0;
            phy1.Controller_class = 0;
            phy1.Reserved0 = 0;
            phy1.Reserved1 = 0;
            phy1.Command = YBXSer.Command_Read_Ram;   //读 

            byte[] send_data;
            ushort send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, ram_data, ram_data_len, out send_data);

            //读取数据
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec,
                ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        return false;
                    }
                }
                else
                { 
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
                if (read_phy1.Data_len > 12)
                {
                    // The payload starts after the status byte. Bits 0 and 1 of Data[1] give the
                    // port 1 and port 2 states.
                    int index = 1;
                    if ((read_phy1.Data[index] & 0x01) == 0x01)
                    {
                        eth_status.port1_status = 1;
                    }
                    else
                    {
                        eth_status.port1_status = 0;
                    }
                    if (((read_phy1.Data[index] >> 1) & 0x01) == 0x01)
                    {
                        eth_status.port2_status = 1;
                    }
                    else
                    {
                        eth_status.port2_status = 0;
                    }

                    index++;    
                    // C# evaluates the index++ operands left to right, so the three bytes are
                    // taken in order as a 24-bit little-endian delay. Example: 10 27 00 gives
                    // 10000.
                    eth_status.eth_delay =
                        (uint)(read_phy1.Data[index++] | (read_phy1.Data[index++] << 8))
                        | (uint)(read_phy1.Data[index++] << 16);
                    // Each count is a little-endian 16-bit value, in the order port 1 receiver,
                    // port 2 receiver, port 1 multi-function, port 2 multi-function.
                    eth_status.port1_rc_count =
                        (ushort)(read_phy1.Data[index++] | (read_phy1.Data[index++] << 8));
                    eth_status.port2_rc_count =
                        (ushort)(read_phy1.Data[index++] | (read_phy1.Data[index++] << 8));
                    eth_status.port1_muli_count =
                        (ushort)(read_phy1.Data[index++] | (read_phy1.Data[index++] << 8));
                    eth_status.port2_muli_count =
                        (ushort)(read_phy1.Data[index++] | (read_phy1.Data[index++] << 8));
                }
            }
            return bsend;

        }


        /// <summary>
        /// 发送选择网口指令，选择哪个发送卡端口连接
        /// </summary>
        public static bool Send_SyncCardPHY1_TC_Port_Status(uint dwhand, int timeout_sec,
            bool bPortEnabled,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status)
        {
            // Writes the port-status register on the send card (register 0, mask 1, operation flag
            // 0). The data byte is 0 when bPortEnabled is true and 1 otherwise, matching
            // REG_PORT_STATUS_ENABLED and REG_PORT_STATUS_NO. Only the reply's status byte is
            // checked, not its sequence number or command.
            byte[] reg_data;
            ushort reg_data_len = 0;

            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            phy1.Dst_addr = YBXSer.Address_Send;
            phy1.Version = 0x0010;
            phy1.Seq_num = 0;
            phy1.Controller_class = 0;
            phy1.Reserved0 = 0;
            phy1.Reserved1 = 0;
            phy1.Command = YBXSer.Command_Write_Register;

            byte[] send_data;
            ushort send_len = 0;



            //读取数据
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            byte endflag = 0x00;
            if (bPortEnabled)
            {
                endflag = 0x00;
            }
            else
            {
                endflag = 0x01;
            }
            reg_data_len = YBXSer.Create_RegisterData(YBXSer.REG_PORT_STATUS_ADDR, YBXSer.REG_PORT_STATUS_MARK, 0x00, endflag, out reg_data);
            send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, reg_data, reg_data_len, out send_data);
            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec, ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
            }
            return bsend;

        }

        /// <summary>
        /// 发送指定地址的接收卡扇区参数指令
        /// </summary>
        public static bool Send_SyncCardPHY1_RC_Flash_SPARA(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            uint dwhand, int timeout_sec,
            ushort number, ushort x, ushort y, ushort width, ushort height, ushort maxwidth,
            string szmessageinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            //发送命令
            byte[] flash_data;
            // Writes the SPARA record straight into one receiver card's flash in three requests.
            // It erases the 4K sector at FLASH_RC_SPARA_ADDR, writes the 16-byte record from
            // Create_Flash_SPARA_Data, then calls Send_SyncCardPHY1_F2R_Data to load flash into
            // RAM. Each reply is checked before the next request, and phy1.Command is switched
            // between requests.
            ushort flash_data_len = 0;

            SyncCardPHY1 phy1 = new SyncCardPHY1();
            phy1.Src_addr = YBXSer.Address_PC;
            // The card number also serves as the destination address, so it must already include
            // the port base.
            phy1.Dst_addr = number;
            phy1.Version = 0x0010;
            phy1.Seq_num = 0;
            phy1.Controller_class = YBXSer.Controller_Class_Rxc;
            phy1.Reserved0 = 0;
            phy1.Reserved1 = 0;
            phy1.Command = YBXSer.Command_Erase_Flash;

            byte[] send_data;
            ushort send_len = 0;

            //读取数据
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            #region 擦除FLASH
            flash_data_len = YBXSer.Create_Erase_FlashData(YBXSer.FLASH_RC_SPARA_ADDR, YBXSer.Flash_Erase_Type.Erase_4K, out flash_data);
            send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, flash_data, flash_data_len, out send_data);
            //发送发送卡参数
            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec, 
                ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                #region //解析数据
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                // In data-flow mode the reply must come from read_dataflow_addr. Otherwise the
                // answering card's source address plus 2 is reported in error_addr.
                if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                { 
                    //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                    xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    error_addr = read_phy1.Src_addr + 1 + 1;
                    return false;
                }
                // A reply with no payload, or with a nonzero status byte, fails the step. A
                // nonzero code is translated by GobalData.Get_XSer_Error.
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
                #endregion
            }
            else
            {
                // A transport failure or nonzero ack returns false without touching xser_status.
                return false;
            }
            #endregion

            //写FLASH数据
            flash_data_len = YBXSer.Create_Flash_SPARA_Data(number, x, y, width, height,
                maxwidth,out flash_data);
            byte[] send_rawdata;
            // The 16-byte record is wrapped with the 8-byte flash header for FLASH_RC_SPARA_ADDR,
            // giving 24 bytes in one packet.
            ushort send_rawlen = YBXSer.Create_FlashData(YBXSer.FLASH_RC_SPARA_ADDR, flash_data, flash_data_len, out send_rawdata);
            // The command must be switched before framing, because Create_SyncCardPHY1_Data copies
            // the current header into the frame.
            phy1.Command = YBXSer.Command_Write_Flash;
            send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, send_rawdata, send_rawlen, out send_data);

            bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec, 
                ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                #region //解析数据
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                { 
                    //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                    xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    error_addr = read_phy1.Src_addr + 1 + 1;
                    return false;
                }
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
                #endregion
            }
            else
            {
                return false;
            }

            //写FLASH到RAM
            bsend = Send_SyncCardPHY1_F2R_Data(screensendinfo, phy1,
                dwhand, timeout_sec, szmessageinfo,
                ref ack, ref xser_status,
                bdataflow, read_dataflow_addr, ref error_addr);
            return bsend;
        }

        /// <summary>
        /// 发送设置通讯超时指令，设置所有通讯中大部分命令的超时参数
        /// </summary>
        public static bool Send_SyncCardPHY1_CommWaitTimeOut(
            uint dwhand, int timeout_sec,
            int set_waittimeout_100ms, ref int def_waittimeout_100ms, 
            ref YQLedNetServerLib.return_type ack)
        {
            // Same call as Send_CommWaitTimeOut. Send_Rxc_Timeout_Sec uses this one.
            return GobalData.g_ledcomm.YQ_FPGA_SetCommWaitTimeOut(dwhand,timeout_sec,
                ref ack, (ushort)set_waittimeout_100ms, ref def_waittimeout_100ms);
        }


        /// <summary>
        /// 发送创建接收卡文件的连接关系 .rxcs
        /// </summary>
        public static void Create_Rxcs_ConnectionFile(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            string filename)
        {
            // Writes a binary .rxcs file describing both ports' card grids: a 56-byte header, two
            // 8-byte port directory entries, then 12-byte card records for port 1 followed by port
            // 2. Each record holds RealOrd, X, Y, Width, Height and the screen's MaxWidth as
            // little-endian 16-bit values. A record is written for every grid position, empty or
            // not.
            byte[] port1_data = new byte[65535];
            int port1_index = 0;
            
            byte[] port2_data = new byte[65535];
            int port2_index = 0;

            // The card count per port is RowCount * ColCount, cast to ushort. The Rxcs array must
            // have at least that many entries.
            ushort port1_rxc_count
                = (ushort)(screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount
                * screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount);

            ushort port2_rxc_count
                = (ushort)(screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount
                * screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount);
            ushort nMaxWidth = screensendinfo.yb_screen.ybtx.MaxWidth;

            // pkg_count counts the ports with at least one grid position, so it is 0, 1 or 2.
            ushort pkg_count = 0;
            ValneFen.YBProgram.TRxc[] send_rxc = null;
            //Port1
            if (port1_rxc_count > 0)
            {
                pkg_count++;
                send_rxc = 
                    screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.Rxcs;
                for (int i = 0; i < screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.RowCount; i++)
                {
                    for (int j = 0; j < screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount; j++)
                    {
                        int index = i * screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port1.ColCount + j;
                        // Each per-port buffer is 65535 bytes, which limits a port to 5461 records
                        // of 12 bytes.
                        port1_data[port1_index++] = (byte)(send_rxc[index].RealOrd & 0xFF); //实际顺序
                        port1_data[port1_index++] = (byte)(send_rxc[index].RealOrd >> 8);
                        port1_data[port1_index++] = (byte)(send_rxc[index].X & 0xFF);       //X
                        port1_data[port1_index++] = (byte)(send_rxc[index].X >> 8);
                        port1_data[port1_index++] = (byte)(send_rxc[index].Y & 0xFF);       //Y
                        port1_data[port1_index++] = (byte)(send_rxc[index].Y >> 8);
                        port1_data[port1_index++] = (byte)(send_rxc[index].Width & 0xFF);   //Width
                        port1_data[port1_index++] = (byte)(send_rxc[index].Width >> 8);
                        port1_data[port1_index++] = (byte)(send_rxc[index].Height & 0xFF);  //Height
                        port1_data[port1_index++] = (byte)(send_rxc[index].Height >> 8);
                        port1_data[port1_index++] = (byte)(nMaxWidth & 0xFF);  //WMax
                        port1_data[port1_index++] = (byte)(nMaxWidth >> 8);
                    }
                }
            }
            //Port2
            if (port2_rxc_count > 0)
            {
                pkg_count++;
                send_rxc =
                    screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.Rxcs;
                for (int i = 0; i < screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.RowCount; i++)
                {
                    for (int j = 0; j < screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount; j++)
                    {
                        int index = i * screensendinfo.yb_screen.ybtx.Screen.TxcInfo_Port2.ColCount + j;
                        port2_data[port2_index++] = (byte)(send_rxc[index].RealOrd & 0xFF); //实际顺序
                        port2_data[port2_index++] = (byte)(send_rxc[index].RealOrd >> 8);
                        port2_data[port2_index++] = (byte)(send_rxc[index].X & 0xFF);       //X
                        port2_data[port2_index++] = (byte)(send_rxc[index].X >> 8);
                        port2_data[port2_index++] = (byte)(send_rxc[index].Y & 0xFF);       //Y
                        port2_data[port2_index++] = (byte)(send_rxc[index].Y >> 8);
                        port2_data[port2_index++] = (byte)(send_rxc[index].Width & 0xFF);   //Width
                        port2_data[port2_index++] = (byte)(send_rxc[index].Width >> 8);
                        port2_data[port2_index++] = (byte)(send_rxc[index].Height & 0xFF);  //Height
                        port2_data[port2_index++] = (byte)(send_rxc[index].Height >> 8);
                        port2_data[port2_index++] = (byte)(nMaxWidth & 0xFF);  //WMax
                        port2_data[port2_index++] = (byte)(nMaxWidth >> 8);
                    }
                }
            }

            //准备写入数据块
            byte[] send_data = new byte[65535 * 2];
            int send_index = 0;
            int port1_pos = 0;
            int port2_pos = 0;
            // Header: 16 bytes of 0xFF, then FC 10, 18 zero bytes, pkg_count as 2 bytes, and 18
            // more zero bytes, 56 bytes in all.
            for (int i = 0; i < 16; i++)
            {
                send_data[send_index++] = 0xFF;
            }
            send_data[send_index++] = 0xFC;
            send_data[send_index++] = 0x10;
            for (int i = 0; i < 18; i++)
            {
                send_data[send_index++] = 0x00;
            }
            send_data[send_index++] = (byte)(pkg_count & 0xFF);
            send_data[send_index++] = (byte)(pkg_count >> 8);
            for (int i = 0; i < 18; i++)
            {
                send_data[send_index++] = 0x00;
            }
            // Port data begins after the header and the two 8-byte directory entries, at 56 + 16 =
            // 72. Port 2's data follows port 1's, so with 4 cards on port 1 (48 bytes), port 2
            // starts at 120.
            port1_pos = send_index + 16;
            port2_pos = port1_pos + port1_index;
            // Directory entry: the card count in 3 bytes (the third is 0, since the count is a
            // ushort), the port id 1 or 2, then the 4-byte offset, all little-endian. Both entries
            // are written even when a port has no cards; its count is then 0.
            send_data[send_index++] = (byte)(port1_rxc_count & 0xFF);
            send_data[send_index++] = (byte)((port1_rxc_count >> 8) & 0xFF);
            send_data[send_index++] = (byte)((port1_rxc_count >> 16) & 0xFF);
            send_data[send_index++] = 0x01;
            send_data[send_index++] = (byte)(port1_pos & 0xFF);
            send_data[send_index++] = (byte)((port1_pos >> 8) & 0xFF);
            send_data[send_index++] = (byte)((port1_pos >> 16) & 0xFF);
            send_data[send_index++] = (byte)((port1_pos >> 24) & 0xFF);

            send_data[send_index++] = (byte)(port2_rxc_count & 0xFF);
            send_data[send_index++] = (byte)((port2_rxc_count >> 8) & 0xFF);
            send_data[send_index++] = (byte)((port2_rxc_count >> 16) & 0xFF);
            send_data[send_index++] = 0x02;
            send_data[send_index++] = (byte)(port2_pos & 0xFF);
            send_data[send_index++] = (byte)((port2_pos >> 8) & 0xFF);
            send_data[send_index++] = (byte)((port2_pos >> 16) & 0xFF);
            send_data[send_index++] = (byte)((port2_pos >> 24) & 0xFF);
        
            // Port 1 records go right after the directory and port 2's follow them, matching the
            // offsets written above.
            Array.Copy(port1_data, 0, send_data, send_index, port1_index);
            send_index += port1_index;
            Array.Copy(port2_data, 0, send_data, send_index, port2_index);
            send_index += port2_index;
            //写文件
            FileStream hFile = new FileStream(filename, FileMode.Create, FileAccess.Write);
            // FileMode.Create above replaces any existing file, and exactly send_index bytes are
            // written.
            hFile.Write(send_data, 0, send_index);
            hFile.Flush();
            hFile.Close();
        }

        /// <summary>
        /// 发送擦除指定地址Flash扇区的指令。
        /// </summary>
        public static bool Send_SyncCardPHY1_Erase_Flash(
            SyncCardPHY1 phy1, uint flash_addr, Flash_Erase_Type erase_type,
            uint dwhand, int timeout_sec,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            //发送命令
            byte[] flash_data;
            // Sends one erase request framed with phy1 as given. It does not set phy1.Command, so
            // the caller must set Command_Erase_Flash first, as Send_SyncCardPHY1_Write_Data does.
            // The reply checks match those in Send_SyncCardPHY1_RC_Flash_SPARA.
            ushort flash_data_len = 0;
            flash_data_len = YBXSer.Create_Erase_FlashData(flash_addr, erase_type, out flash_data);
            byte[] send_data;
            ushort send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, flash_data, flash_data_len, out send_data);
            //发送发送卡参数
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec,
                ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                #region //解析数据
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                {
                    //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                    xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    error_addr = read_phy1.Src_addr + 1 + 1;
                    return false;
                }
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
                #endregion
            }
            return bsend;
        }

        /// <summary>
        /// 发指令从Flash中读数据到RAM。
        /// </summary>
        public static bool Send_SyncCardPHY1_F2R_Data(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            SyncCardPHY1 phy1,
            uint dwhand, int timeout_sec, 
            string szmessageinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            // Sets phy1.Command to Command_Flash_To_Ram and sends the two zero bytes from
            // Create_F2R_Data. Progress goes through a fresh My_lParam, so only its text and
            // percent are set on these messages.
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            //发送命令
            my_lparam.szShowInfo = szmessageinfo + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            byte[] flash_data;
            ushort flash_data_len = 0;
            flash_data_len = YBXSer.Create_F2R_Data(out flash_data);
            phy1.Command = YBXSer.Command_Flash_To_Ram;
            byte[] send_data;
            ushort send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, flash_data, flash_data_len, out send_data);

            //发送发送卡参数
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec,
                ref ack, send_data, send_len, read_data, ref read_len);
            if (bsend && ack.r_status == 0)
            {
                #region //解析数据
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                {
                    //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                    xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    error_addr = read_phy1.Src_addr + 1 + 1;
                    return false;
                }
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        my_lparam.szShowInfo = szmessageinfo + failed;
                        GobalData.SendMessage(screensendinfo.hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
                #endregion
            }
            return bsend;
        }

        /// <summary>
        /// 发送参数扇区1的数据
        /// </summary>
        public static bool Send_SyncCardPHY1_ParaSector1_Data(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            SyncCardPHY1 phy1, YBXSer.Para_Sector1_Type parasector1,
            uint dwhand, int timeout_sec,
            string szmessageinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            // Writes the one-byte slot number to Flash_Txc_Rxc_PARA1 through
            // Send_SyncCardPHY1_Write_Data with one sector, so that sector is erased first. The
            // failure text here is posted in addition to the messages Send_SyncCardPHY1_Write_Data
            // posts.
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            //发送命令
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.szShowInfo = szmessageinfo + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            //发送配置数据
            byte[] flash_data;
            ushort flash_data_len = 0;
            flash_data_len = YBXSer.Create_ParaSector1_Data(parasector1, out flash_data);

            bool bresult = YBXSer.Send_SyncCardPHY1_Write_Data(screensendinfo, phy1,
                YBXSer.Flash_Txc_Rxc_PARA1, 1, flash_data, (uint)flash_data_len, //4K为一扇区
                dwhand, timeout_sec, szmessageinfo, ref ack, ref xser_status,
                bdataflow, read_dataflow_addr, ref error_addr);
            if (!bresult)
            {
                my_lparam.szShowInfo = szmessageinfo + failed;
                GobalData.SendMessage(screensendinfo.hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
            }
            return bresult;
        }

        /// <summary>
        /// 发送指令，重新配置
        /// </summary>
        public static bool Send_SyncCardPHY1_ReConfig_Data(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            SyncCardPHY1 phy1,
            uint dwhand, int timeout_sec,
            string szmessageinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            // Frames Command_ReConfig with an empty payload and applies the same reply checks as
            // the other Send_SyncCardPHY1_* senders. A nonzero status byte also posts a failure
            // message.
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!"); 
            //发送命令
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            my_lparam.szShowInfo = szmessageinfo + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            byte[] flash_data;
            ushort flash_data_len = 0;
            flash_data_len = YBXSer.Create_ReConfig_Data(out flash_data);
            phy1.Command = YBXSer.Command_ReConfig;
            byte[] send_data;
            ushort send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, flash_data, flash_data_len, out send_data);

            //发送发送卡参数
            byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
            int read_len = 0;

            bool bsend = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec,
                ref ack, send_data, send_len, read_data, ref read_len);

            if (bsend && ack.r_status == 0)
            {
                SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                {
                    //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                    xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    error_addr = read_phy1.Src_addr + 1 + 1;
                    return false;
                }
                if (read_phy1.Data_len > 0)
                {
                    int index = 0;
                    if (read_phy1.Data[index] != 0)
                    {
                        //返回包错误
                        xser_status.xser_result = XSer_Result.Return_Value_Error;
                        xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                        my_lparam.szShowInfo = szmessageinfo + failed;
                        GobalData.SendMessage(screensendinfo.hwnd,
                            GobalData.SEND_STATUS_MSG,
                            screensendinfo.yb_screen.csGuid, ref my_lparam);
                        return false;
                    }
                }
                else
                {
                    //返回包无数据
                    xser_status.xser_result = XSer_Result.Null_Return_Data;
                    xser_status.xser_error = XSer_Error.NO_COMMAND;
                    return false;
                }
            }
            return bsend;
        }
        /// <summary>
        /// 发送写数据命令，到指定FLASH地址。
        /// </summary>
        public static bool Send_SyncCardPHY1_Write_Data(
            ValneFen.YBProgram.YBScreenSendInfo screensendinfo,
            SyncCardPHY1 phy1, uint flash_addr, int sector_num, byte[] data, uint data_len,
            uint dwhand, int timeout_sec, 
            string szmessageinfo,
            ref YQLedNetServerLib.return_type ack,
            ref YBLedShowCommCSharp.XSer_Status xser_status,
            bool bdataflow, int read_dataflow_addr, ref int error_addr)
        {
            // Erase-then-write sequence for the frame-level senders. It erases sector_num 4K
            // sectors from flash_addr in 64K, 32K and 4K blocks, then writes data_len bytes in
            // 512-byte packets. Each reply is checked, including the data-flow source check,
            // before the next packet. phy1.Command ends up as Command_Write_Flash, not the
            // caller's value.
            string failed = GobalData.allcatalog.GetString(" failed!");
            string sucessed = GobalData.allcatalog.GetString(" successed!");
            GobalData.My_lParam my_lparam = new GobalData.My_lParam();
            //先删除数据
            string szmessageinfo_erase = GobalData.allcatalog.GetString("Erase flash information");
            my_lparam.szShowInfo = szmessageinfo_erase + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);
            int nClearFlashCount = sector_num;
            uint nClearFlashAddr = flash_addr;
            // Set once for the whole erase loop, because Send_SyncCardPHY1_Erase_Flash frames with
            // whatever command phy1 holds.
            phy1.Command = YBXSer.Command_Erase_Flash;
            bool bresult = false;
            while (nClearFlashCount > 0 )
            {
                Flash_Erase_Type erase_flash_type = Flash_Erase_Type.Erase_4K;
                int nClearSecFlashCount = 0;
                if (nClearFlashCount >= YBXSer.SECTOR_64K)
                {
                    nClearSecFlashCount = YBXSer.SECTOR_64K;
                    erase_flash_type = Flash_Erase_Type.Erase_64K;
                }
                else if (nClearFlashCount >= YBXSer.SECTOR_32K)
                {
                    nClearSecFlashCount = YBXSer.SECTOR_32K;
                    erase_flash_type = Flash_Erase_Type.Erase_32K;
                }
                else if (nClearFlashCount >= YBXSer.SECTOR_4K)
                {
                    nClearSecFlashCount = YBXSer.SECTOR_4K;
                    erase_flash_type = Flash_Erase_Type.Erase_4K;
                }
                // Same sector-based progress as SendWriteFlash: 25 sectors report 64, 96 and 100.
                my_lparam.nPercent = (int)((float)(sector_num - (nClearFlashCount - nClearSecFlashCount))
                    / sector_num * 100.0);
                GobalData.SendMessage(screensendinfo.hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                bresult = YBXSer.Send_SyncCardPHY1_Erase_Flash(phy1, nClearFlashAddr, erase_flash_type,
                    dwhand, timeout_sec, ref ack, ref xser_status,
                    bdataflow, read_dataflow_addr, ref error_addr);
                if (!bresult)
                {
                    my_lparam.szShowInfo = szmessageinfo_erase + failed;
                    GobalData.SendMessage(screensendinfo.hwnd,
                        GobalData.SEND_STATUS_MSG,
                        screensendinfo.yb_screen.csGuid, ref my_lparam);
                    return bresult;
                }
                nClearFlashAddr += (uint)(YBXSer.Flash_Sector_Size * nClearSecFlashCount);
                nClearFlashCount -= nClearSecFlashCount;
            }
            my_lparam.szShowInfo = szmessageinfo_erase + sucessed;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);

            my_lparam.szShowInfo = szmessageinfo + " ......";
            my_lparam.nPercent = 0;
            GobalData.SendMessage(screensendinfo.hwnd,
                GobalData.SEND_STATUS_MSG,
                screensendinfo.yb_screen.csGuid, ref my_lparam);

            int nWritePos = 0;
            int nPackageDataLen = YBXSer.Package_Data_Len;
            int nDataLeft = (int)data_len;
            nClearFlashAddr = flash_addr;
            if (nDataLeft < nPackageDataLen)
            {
                nPackageDataLen = nDataLeft;
            }
            // Switches to the write command before the packet loop; every packet is framed with
            // it.
            phy1.Command = YBXSer.Command_Write_Flash;
            do
            {
                my_lparam.nPercent = (int)(((float)(data_len - (nDataLeft - nPackageDataLen)))
                    / data_len * 100.0);
                GobalData.SendMessage(screensendinfo.hwnd,
                    GobalData.SEND_STATUS_MSG,
                    screensendinfo.yb_screen.csGuid, ref my_lparam);
                // Each packet is copied into a fresh 4096-byte buffer and wrapped by
                // Create_FlashData with its own target address.
                byte[] pkg_data = new byte[4096];
                Array.Copy(data, nWritePos, pkg_data, 0, nPackageDataLen);
                byte[] flash_data;
                ushort flash_data_len = YBXSer.Create_FlashData(nClearFlashAddr, pkg_data,
                    (ushort)nPackageDataLen, out flash_data);

                //发送发送卡参数
                byte[] read_data = new byte[YBXSer.Flash_Sector_Size];
                int read_len = 0;
                byte[] send_data;
                ushort send_len = YBXSer.Create_SyncCardPHY1_Data(phy1, flash_data, flash_data_len, out send_data);


                bresult = GobalData.g_ledcomm.YQ_FPGA_SendPassTrough(dwhand, timeout_sec,
               ref ack, send_data, send_len, read_data, ref read_len);
                if (bresult && ack.r_status == 0)
                {
                    #region //解析数据
                    SyncCardPHY1 read_phy1 = new SyncCardPHY1();
                    YBXSer.Parse_SyncCardPHY1_Data(ref read_phy1, read_data, (ushort)(read_len));
                    if (bdataflow && read_phy1.Src_addr != read_dataflow_addr)
                    {
                        //1、PHY1不包含本次操作的数据；2是针对正式通讯中的数据包是否数据流设定。
                        xser_status.xser_result = XSer_Result.Return_Datagroup_Error;
                        xser_status.xser_error = XSer_Error.NO_COMMAND;
                        error_addr = read_phy1.Src_addr + 1 + 1;
                        return false;
                    }
                    if (read_phy1.Data_len > 0)
                    {
                        int index = 0;
                        if (read_phy1.Data[index] != 0)
                        {
                            //返回包错误
                            xser_status.xser_result = XSer_Result.Return_Value_Error;
                            xser_status.xser_error = GobalData.Get_XSer_Error(read_phy1.Data[index]);
                            my_lparam.szShowInfo = szmessageinfo + failed;
                            GobalData.SendMessage(screensendinfo.hwnd,
                                GobalData.SEND_STATUS_MSG,
                                screensendinfo.yb_screen.csGuid, ref my_lparam);
                            return false;
                        }
                    }
                    else
                    {
                        //返回包无数据
                        xser_status.xser_result = XSer_Result.Null_Return_Data;
                        xser_status.xser_error = XSer_Error.NO_COMMAND;
                        return false;
                    }
                    #endregion
                }
                else
                {
                    return false;
                }
                // Position, address and remaining count advance together, and the final packet
                // carries the remainder. Example: a single slot byte is one packet of length 1.
                nWritePos += nPackageDataLen;
                nClearFlashAddr += (uint)nPackageDataLen;
                nDataLeft -= nPackageDataLen;
                if (nDataLeft < nPackageDataLen)
                {
                    nPackageDataLen = nDataLeft;
                }
            } while (nDataLeft > 0);
            // Reaching here means every write packet was acknowledged with status byte 0.
            return bresult;
        }
        #endregion

        /// <summary>
        /// Every member of the class is static or a nested type; the instance constructor does
        /// nothing.
        /// </summary>
        public YBXSer()
        {
        }
    }
}
