/*
 * Wraps a YBLedShowComm connection to LED display controllers: the constructor creates and
 * initialises it, and the finalizer shuts it down. Callers subscribe to upload progress, playback,
 * notice, result, task and socket notifications through events. The add and remove accessors of
 * those events only combine delegates into private fields. A static ping helper queries the global
 * GobalData.g_ledcomm rather than this instance's connection, and unpacks the fixed-size ping
 * records it returns into an ArrayList. Error text and error code are exposed read-only.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ValneFen;
using ValneFen.ftp;


namespace ValneFen
{
    /// <summary>
    /// 系统操作类
    /// </summary>

    public partial class YBLedPubComm
    {
        #region 定义变量
        //LCD最小宽高
        const int LCDW_MIN = 128;
        const int LCDH_MIN = 64;

        /// <summary>
        /// USER is the base for custom message numbers, so SEND_STATUS_MSG works out to 0x500 + 160
        /// = 0x5A0 (1440).
        /// </summary>
        private const int USER = 0x500;
        //显示屏状态返回消息
        private const int SEND_STATUS_MSG = USER + 160;

        /// <summary>
        /// Created once per instance in the constructor, and the finalizer calls DeInitComm on it,
        /// so it must stay non-null for the object's whole lifetime.
        /// </summary>
        YBLedShowCommCSharp.YBLedShowComm m_LedShow_Comm = null;

        /// <summary>
        /// Each callback_ field holds the combined subscriber list of the matching public event
        /// below. A null field means no subscribers, so code raising the event must check for null
        /// first.
        /// </summary>
        YBLedCommFontLibFilesSaveHandler callback_FontLibFilesSave;
        YBLedCommSingleFileUploadProgressChangedHandler callback_SingleFileUploadProgressChanged;
        YBLedCommSingleFileUploadFinishedHandler callback_SingleFileUploadFinished;
        YBLedCommUpLoadProgressChangedHandler callback_CommUploadProgressChanged;
        YBLedCommPlayProgramFinshedHandler callback_CommPlayProgramFinshed;
        YBLedCommShowNoticeMessageHandler callback_CommShowNoticeMessage;
        YBLedCommShowExcuteResultHandler callback_CommShowExcuteResult;
        YBLedCommTaskStartChangedHandler callback_CommTaskStart;
        YBLedCommTaskEndChangedHandler callback_CommTaskEnd;
        YBLedCommConnSocketInfoChangedHandler callback_CommConnSocketInfo;
        #endregion

        #region Event事件
        //保存字库中进度条事件
        public event YBLedCommFontLibFilesSaveHandler YBLedCommFontLibFilesSave
        {
            // Add and remove forward straight to the private delegate. Subscribing the same
            // handler twice makes it run twice, and removing it once drops only one copy.
            add
            {
                callback_FontLibFilesSave += value;
            }
            remove
            {
                callback_FontLibFilesSave -= value;
            }
        }
        //单文件中进度条事件
        public event YBLedCommSingleFileUploadProgressChangedHandler YBLedCommSingleFileUploadProgressChanged
       {
            add
            {
                callback_SingleFileUploadProgressChanged += value;
            }
            remove
            {
                callback_SingleFileUploadProgressChanged -= value;
            }
        }
        //单文件上传完成事件
        public event YBLedCommSingleFileUploadFinishedHandler YBLedCommSingleFileUploadFinished
        {
            add
            {
                callback_SingleFileUploadFinished += value;
            }
            remove
            {
                callback_SingleFileUploadFinished -= value;
            }
        }

        //进度条总事件
        public event YBLedCommUpLoadProgressChangedHandler YBLedCommUploadProgressChanged
        {
            add
            {
                callback_CommUploadProgressChanged += value;
            }
            remove
            {
                callback_CommUploadProgressChanged -= value;
            }
        }

        //当前节目播放完成
        public event YBLedCommPlayProgramFinshedHandler YBLedCommPlayProgramFinshed
        {
            add
            {
                callback_CommPlayProgramFinshed += value;
            }
            remove
            {
                callback_CommPlayProgramFinshed -= value;
            }
        }

        //显示通知消息
        public event YBLedCommShowNoticeMessageHandler YBLedCommShowNoticeMessage
        {
            add
            {
                callback_CommShowNoticeMessage += value;
            }
            remove
            {
                callback_CommShowNoticeMessage -= value;
            }
        }

        //显示执行返回结果
        public event YBLedCommShowExcuteResultHandler YBLedCommShowExcuteResult
        {
            add
            {
                callback_CommShowExcuteResult += value;
            }
            remove
            {
                callback_CommShowExcuteResult -= value;
            }
        }

        //任务开始显示
        public event YBLedCommTaskStartChangedHandler YBLedCommTaskStart
        {
            add
            {
                callback_CommTaskStart += value;
            }
            remove
            {
                callback_CommTaskStart -= value;
            }
        }

        //任务结束显示
        public event YBLedCommTaskEndChangedHandler YBLedCommTaskEnd
        {
            add
            {
                callback_CommTaskEnd += value;
            }
            remove
            {
                callback_CommTaskEnd -= value;
            }
        }

        //显示通讯连接信息
        public event YBLedCommConnSocketInfoChangedHandler YBLedCommConnSocketInfo
        {
            add
            {
                callback_CommConnSocketInfo += value;
            }
            remove
            {
                callback_CommConnSocketInfo -= value;
            }
        }
        #endregion

        ProgressBar m_ProgressBar = new ProgressBar();
        int m_TotalVal = 0;
        int m_ProgreessTotal_Count = 0;

        private string _errormsg = "";
        private string _errorcode = "";
        EdtFTPHelper m_EdtFTPhelper = null;

        public YBLedPubComm()
        {
            //连接服务器
            if (m_LedShow_Comm == null)
            {
                // The null check always passes here because the field starts as null, and InitComm
                // runs before the connection is used anywhere else.
                m_LedShow_Comm = new YBLedShowCommCSharp.YBLedShowComm();
                m_LedShow_Comm.InitComm();
            }
        }

        /// <summary>
        /// Runs on the finalizer thread at an unspecified time after the object becomes
        /// unreachable, not at the moment the caller stops using it.
        /// </summary>
        ~YBLedPubComm()
        {
            //断开服务器
            m_LedShow_Comm.DeInitComm();
        }

        /// <summary>
        /// Starts as an empty string and is read-only to callers.
        /// </summary>
        public string YB_Comm_ErrorMsg
        {
            get { return _errormsg; }
        }

        /// <summary>
        /// Starts as an empty string and is read-only to callers.
        /// </summary>
        public string YB_Comm_ErrorCode
        {
            get { return _errorcode; }
        }


        /// <summary>
        /// 断开指定句柄显示屏的回调函数
        /// </summary>
        /// <param name="hand"></param>
        /// <param name="err"></param>
        private static void Client_OnClose(uint hand, int err)
        {
        }


        /// <summary>
        /// 发测试包，提取LCD类型
        /// </summary>
        /// <param name="dwHand"></param>
        /// <param name="timeout_sec"></param>
        /// <param name="ack"></param>
        /// <param name="srt_pinginfo"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool Send_Ping(UInt32 dwHand, int timeout_sec, ref YQLedNetServerLib.return_type ack, ref ArrayList srt_pinginfo, ref int count)
        {
            // Fixed receive buffer, and the number of whole records it can hold caps how many
            // entries are parsed.
            Byte[] data = new Byte[8192];
            // count is passed by reference and may be changed by this call. Data is unpacked only
            // when the call succeeds and the status is YQERR_NEWPACKAGE.
            bool res = GobalData.g_ledcomm.YQ_Conf_Ping(dwHand, timeout_sec, ref ack, data, ref count);
            if (res && ack.r_status == (Int32)YQLedNetServerLib.YQ_ErrorCode.YQERR_NEWPACKAGE)
            {
                // Each ping entry is a YQ_LedNet_PingInfo of PING_INFO_LENGTH (64) bytes, so an
                // 8192-byte buffer holds at most 128 entries.
                int iCount = data.Length / GobalData.PING_INFO_LENGTH;   // 计算多少条数据
                // Keeps the loop from reading past the buffer end. With an entry length of L,
                // iCount is 8192 / L rounded down, and any larger count is cut down to it.
                if (iCount < count)
                {
                    count = iCount;
                }
                for (int i = 0; i < count; i++)
                {
                    byte[] infodata = new byte[GobalData.PING_INFO_LENGTH];
                    // Entry i starts at i * PING_INFO_LENGTH, so entry 2 starts at twice the
                    // length. Each entry is copied into its own array before conversion to the
                    // struct.
                    Array.Copy(data, (i * GobalData.PING_INFO_LENGTH), infodata, 0, GobalData.PING_INFO_LENGTH);
                    YQLedNetServerLib.YQ_LedNet_PingInfo sto = (YQLedNetServerLib.YQ_LedNet_PingInfo)GobalData.BytesToStruct(infodata, typeof(YQLedNetServerLib.YQ_LedNet_PingInfo));
                    // Entries are appended, so anything already in the caller's list is kept.
                    srt_pinginfo.Add(sto);
                }
            }
            // Returns the raw call result. A true result with any other status leaves srt_pinginfo
            // untouched, so callers must also check ack.r_status.
            return res;
        }

    }
}
