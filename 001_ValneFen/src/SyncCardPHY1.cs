/*
 * Packs and unpacks a frame made of a 10-byte header, a data payload and one trailing XOR check
 * byte. The header properties read and write bytes of Frame directly, and the two addresses are
 * stored low byte first. To send, fill Data, Data_len and the header fields, then call
 * Create_Frame. To receive, call Get_SyncCardPHY1 with a raw buffer, and the header properties
 * then read from it.
 */
using System;


namespace ValneFen
{
    public class SyncCardPHY1
    {

        /// <summary>
        /// Little-endian: the value 0x1234 stores 0x34 in Frame[0] and 0x12 in Frame[1].
        /// </summary>
        public ushort Dst_addr
        {
            get
            {
                return (ushort)(Frame[0] | (Frame[1] << 8));
            }
            set
            {
                Frame[0] = (byte)(value & 0xff);
                Frame[1] = (byte)(value >> 8);
            }
        }

        public ushort Src_addr
        {
            get
            {
                return (ushort)(Frame[2] | (Frame[3] << 8));
            }
            set
            {
                Frame[2] = (byte)(value & 0xff);
                Frame[3] = (byte)(value >> 8);
            }
        }

        public byte Version
        {
            get
            {
                return Frame[4];
            }
            set
            {
                Frame[4] = value;
            }
        }

        public byte Seq_num
        {
            get
            {
                return Frame[5];
            }
            set
            {
                Frame[5] = value;
            }
        }

        public byte Controller_class
        {
            get
            {
                return Frame[6];
            }
            set
            {
                Frame[6] = value;
            }
        }

        public byte Reserved0
        {
            get
            {
                return Frame[7];
            }
            set
            {
                Frame[7] = value;
            }
        }

        public byte Reserved1
        {
            get
            {
                return Frame[8];
            }
            set
            {
                Frame[8] = value;
            }
        }

        public byte Command
        {
            get
            {
                return Frame[9];
            }
            set
            {
                Frame[9] = value;
            }
        }
        /// <summary>
        /// Header fields occupy Frame[0] to Frame[9], so the payload starts at Frame[10].
        /// </summary>
        private const byte HEADER_LEN = 10;

        //for receive.
        public byte[] Data;
        public ushort Data_len;

        public byte Crc;

        public ushort Frame_len;
        public byte[] Frame;

        //for send.
        public SyncCardPHY1() //CTOR:构造函数.
        {
            // Both buffers are 4096 bytes, and the length checks in Create_Frame and
            // Get_SyncCardPHY1 are bounded by these sizes.
            Frame = new byte[4096];
            Data = new byte[4096];
            for(uint i=0; i<1024; i++)
            {
                Frame[i] = 0;
                Data[i] = 0;
            }
        }

        /// <summary>
        /// XORs the first Frame_len bytes, covering header and payload. Create_Frame sets Frame_len
        /// before calling this, so the check byte itself is not included.
        /// </summary>
        public void Cal_Crc() // 异或校验: 校验位的主要作用是用来  判断数据码(信息码)在传输过程中有无出错，
        {
            Crc = 0;
            for (uint i = 0; i < Frame_len; i++)
            {
                Crc ^= Frame[i];
            }
        }

        public void Create_Frame()
        {
            // 把数据(具体指令数据(就是发送给 发送卡、接收卡 的具体数据内容),数据帧长,校验帧)  封装打包进 帧 ...

            if (Data_len > Data.Length || Data_len + HEADER_LEN + 1 > Frame.Length)
            {
                throw new InvalidOperationException("Data_len exceeds the frame buffer size.");
            }

            for (uint i = 0; i < Data_len; i++)
            {
                Frame[i + HEADER_LEN] = Data[i];
            }

            // For example, Data_len 3 gives Frame_len 13, which is the header plus the payload.
            Frame_len = (ushort)(Data_len + HEADER_LEN);

            Cal_Crc(); //调用计算校验方法.

            // The check byte goes right after the payload. With 3 data bytes it lands at
            // Frame[13], and Frame_len ends at 14.
            Frame[Frame_len] = Crc; 
            Frame_len++;
        }

        public void Get_SyncCardPHY1(byte[] tmp_data, ushort tmp_len) //得到SyncCard对象(发送卡对象) 通过  tmp_data  tmp_len.
        {
            if (tmp_data == null)
            {
                throw new ArgumentNullException("tmp_data");
            }
            // A frame needs at least 11 bytes, the header plus the check byte. A shorter one would
            // make the Data_len subtraction below wrap around.
            if (tmp_len < HEADER_LEN + 1 || tmp_len > tmp_data.Length || tmp_len > Frame.Length)
            {
                throw new ArgumentOutOfRangeException("tmp_len");
            }
            Array.Copy(tmp_data, Frame, tmp_len); // 对象(new SyncCardPHY1())属性 Frame[] 数组 = 参数传递进来的 tmp_data[] 数组;

            // Everything between the header and the last byte is payload, so a 14-byte frame
            // yields Data_len 3.
            Data_len = (ushort)(tmp_len - (HEADER_LEN + 1)); // 对象(new SyncCardPHY1())属性 Data_len = 由参数传递进来的 tmp_len 完成赋值;

            Array.Copy(tmp_data, HEADER_LEN, Data, 0, Data_len); // 对象(new SyncCardPHY1())属性 Data[] 数组 = 参数传递进来的 tmp_data[] 数组;

            Frame_len = tmp_len;   // 对象(new SyncCardPHY1())属性 Frame_len = 参数传递进来的 tmp_len;

            Array.Copy(tmp_data, Frame, Frame_len);
        }
    }

}
