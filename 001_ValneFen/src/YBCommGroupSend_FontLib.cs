/*
 * Queues font-library install jobs and sends them to LED screens on background threads.
 * AddSendData puts items on a wait list. Once Start runs, a wait thread moves the oldest item to a
 * send list whenever that list holds fewer than m_SendListCount items, and a send thread takes the
 * oldest send-list item and starts a new thread for it. That new thread builds a packet header
 * from the screen settings and runs the install. Both loops poll every 100 ms and share the
 * m_ExeProc flag, which Stop clears before it aborts them.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using YBLedShowCommCSharp;

namespace ValneFen
{
    public class YBCommGroupSend_FontLib
    {
    
        private Thread m_WaitThread;  //等待线程
        private Thread m_SendThread;  // 发送线程
        /************************/
        private ArrayList m_WaitList = ArrayList.Synchronized(new ArrayList());
        private ArrayList m_SendList = ArrayList.Synchronized(new ArrayList());
        /// <summary>
        /// Limit on the send list: the wait thread stops moving items across while the send list
        /// holds this many or more.
        /// </summary>
        private int m_SendListCount = 15;
    
        /// <summary>
        /// Nothing sets this back to true after Stop, so calling Start after Stop starts threads
        /// whose loops end at once.
        /// </summary>
        private bool m_ExeProc = true;
   
        public YBCommGroupSend_FontLib()
        {

        }
        /// <summary>
        /// The wait thread casts each item to YBPackSendInfo, so an item of another type throws
        /// there and ends that thread.
        /// </summary>
        public void AddSendData(object data)
        {
            m_WaitList.Add(data);
        }
       public void Start()
        {          
            OpenWaitThread();
            OpenSendThread();
        }
        #region 管理等待列表
        private void OpenWaitThread()
        {
            this.m_WaitThread = new System.Threading.Thread(WaitThreadProc);
            this.m_WaitThread.Priority = System.Threading.ThreadPriority.Normal;
            this.m_WaitThread.Start();        
        }
        private void WaitThreadProc()//等待线程
        {
            while (m_ExeProc)
            {
                // 添加指令
                while (m_WaitList.Count > 0 && m_ExeProc)
                {
                    // When the send list is full, the item stays at the head of the wait list and
                    // is tried again after the 100 ms sleep, so at most one item moves every 100
                    // ms.
                    if (m_SendList.Count< m_SendListCount)
                    {
                        YBPackSendInfo sd = (YBPackSendInfo)m_WaitList[0];
                        m_WaitList.Remove(sd);
                        m_SendList.Add(sd);
                    }
                    Thread.Sleep(100);
                }

                Thread.Sleep(100);
            }
        }
        private void CloseWaitThread()
        {
            // Clearing the flag first means both loops stop at their next check, even before Abort
            // is called.
            m_ExeProc = false;
            if (m_WaitThread != null)
            {
                m_WaitThread.Abort();
                m_WaitThread = null;
            }
        }
        #endregion
        #region 发送线程
        private void OpenSendThread()
        {
            this.m_SendThread = new System.Threading.Thread(SendThreadProc);
            this.m_SendThread.Priority = System.Threading.ThreadPriority.Normal;
            this.m_SendThread.Start();
        }
        private void SendThreadProc()
        {
            while (m_ExeProc)
            {
                while (m_SendList.Count > 0 && m_ExeProc)
                {
                    YBPackSendInfo sd= (YBPackSendInfo)m_SendList[0];
                    m_SendList.Remove(sd);

                    // CommThread returns as soon as its thread starts, so sends overlap: a new
                    // send begins about every 100 ms whether or not earlier ones have finished.
                    this.CommThread(sd);
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
            }
        }

        private void CloseSendThread()
        {
            m_ExeProc = false;
            if (m_SendThread != null)
            {
                m_SendThread.Abort();
                m_SendThread = null;
            }
        }
        public void Stop()
        {

            CloseWaitThread();
            CloseSendThread();
         

        }
        public void CommThread(object data)
        {
            Thread th = new Thread(CommThreadProc);
            th.Start(data);
        }
        #endregion

        private void CommThreadProc(object data)
        {
            YBPackSendInfo psd = (YBPackSendInfo)data;

            try
            {
                bool bsend = false;
          
             

                YB_Pack_Head head = new YB_Pack_Head();
                // Every header field comes from the target screen's settings, except ReplyMode,
                // which is fixed at 0.
                head.DeviceType = (short)psd.screensendinfo.yb_screen.device_type;
                head.DstAddr = psd.screensendinfo.yb_screen.DstAddr;
                head.SrcAddr = psd.screensendinfo.yb_screen.SrcAddr;
                head.Secret = psd.screensendinfo.yb_screen.Secret;
                head.ProtocolType = psd.screensendinfo.yb_screen.ProtocolType;
                head.ProtocolVer = psd.screensendinfo.yb_screen.ProtocolVer;
                head.EncryptionType = psd.screensendinfo.yb_screen.EncryptionType;
                head.ReplyMode = 0;
                // A false result means the install failed. The error message and code are then
                // only read into locals, and any exception is caught and dropped, so nothing about
                // the outcome reaches the caller.
                bsend = psd.YBComm.YB_Comm_Install_FontLib(psd.screensendinfo, head, psd.IpAddr, psd.Tcpport, psd.Ftpport, psd.Username, psd.Password, psd.SrcPath, psd.DescPath);
                if (bsend == false)
                {
                    var errorMsg = psd.YBComm.YB_Comm_ErrorMsg;
                    var errorCode = psd.YBComm.YB_Comm_ErrorCode;
                }
            }
            catch (Exception)
             {
     
             }
        }

    }




}
