/*
 * Calls YB_Comm_SysTime_Correct for queued items on background threads. Callers queue items with
 * AddSendData and then call Start. The wait thread moves one item per 100 ms from the wait list
 * into the send list while the send list holds fewer than m_SendListCount. The send thread takes
 * the head of the send list and hands it to CommThread, which passes the item's address, port and
 * credentials to its YBComm. Stop clears m_ExeProc and aborts both loop threads; worker threads
 * started by CommThread are not tracked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;

using ValneFen;
using ValneFen.YBProgram;
using System.Windows.Forms;
using ValneFen.Settings;
using System.Drawing.Imaging;
using YQLedNetServerLib;
using ValneFen.Scene;
using YBLedShowCommCSharp;

namespace ValneFen
{
    /// <summary>
    /// Two-stage pipeline. The wait list feeds the send list, which holds at most m_SendListCount
    /// items, and each sent item gets its own thread. Both ArrayLists are shared across threads
    /// and each is locked on itself while it is changed.
    /// </summary>
    public class YBCommGroupSend_Timing
    {
        private Thread m_WaitThread;
        private Thread m_SendThread;

        private ArrayList m_WaitList = new ArrayList();
        private ArrayList m_SendList = new ArrayList();

        private int m_SendListCount = 15;
        /// <summary>
        /// Shared stop flag for both loops. Nothing sets it back to true, so after Stop a later
        /// Start creates threads whose loops exit at once.
        /// </summary>
        private bool m_ExeProc = true;

        public YBCommGroupSend_Timing()
        { }

        #region add data

        /// <summary>
        /// Items must be YBProgramSendInfo_Timing, since both loops cast them to that type.
        /// </summary>
        public void AddSendData(object data)
        {
            lock (m_WaitList)
            {
                m_WaitList.Add(data);
            }
        }

        #endregion

        #region run thread

        public void Start()
        {
            OpenWaitThread();
            OpenSendThread();
        }


        /// <summary>
        /// 打开线程
        /// </summary>
        private void OpenWaitThread()
        {
            m_WaitThread = new Thread(new ThreadStart(WaitThreadProc));
            m_WaitThread.Priority = ThreadPriority.Normal;
            m_WaitThread.Start();
        }

        private void WaitThreadProc()
        {
            while (m_ExeProc)
            {
                while (m_WaitList.Count > 0 && m_ExeProc)
                {
                    // Locks are taken wait list first, then send list. AddSendData and the send
                    // loop each take only one of them, so the pair is never held in the opposite
                    // order.
                    lock (m_WaitList)
                    lock (m_SendList)
                    if (m_SendList.Count < m_SendListCount)
                    {
                        YBProgramSendInfo_Timing yb_send_info = (YBProgramSendInfo_Timing)m_WaitList[0];
                        m_WaitList.Remove(yb_send_info);

                        m_SendList.Add(yb_send_info);
                    }

                    // At most one item moves per 100 ms. When the send list is full, the item
                    // stays at the head of the wait list and is tried again after the pause.
                    Thread.Sleep(100);
                }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 关闭线程
        /// </summary>
        private void CloseWaitThread()
        {
            m_ExeProc = false;
            if (m_WaitThread != null)
            {
                m_WaitThread.Abort();
                m_WaitThread = null;
            }
        }


        private void OpenSendThread()
        {
            m_SendThread = new Thread(new ThreadStart(SendThreadProc));
            m_SendThread.Priority = ThreadPriority.Normal;
            m_SendThread.Start();
        }

        private void SendThreadProc()
        {
            while (m_ExeProc)
            {
                while (m_SendList.Count > 0 && m_ExeProc)
                {
                        YBProgramSendInfo_Timing yb_send_info;
                        lock (m_SendList)
                        {
                            yb_send_info = (YBProgramSendInfo_Timing)m_SendList[0];
                            // The item leaves the send list before its thread starts, so
                            // m_SendListCount caps items waiting in the send list, not transfers
                            // in flight.
                            m_SendList.Remove(yb_send_info);
                        }

                        // Returns as soon as the worker thread starts; the loop does not wait for
                        // the transfer to finish.
                        CommThread(yb_send_info);

                    Thread.Sleep(100);
                }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// 关闭线程
        /// </summary>
        private void CloseSendThread()
        {
            m_ExeProc = false;
            if (m_SendThread != null)
            {
                m_SendThread.Abort();
                m_SendThread = null;
            }
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void Stop()
        {
            CloseWaitThread();
            CloseSendThread();
        }

        #endregion

        #region comm

        public void CommThread(object data)
        {
            Thread yb_thread = new Thread(new ParameterizedThreadStart(CommThreadProc));
            yb_thread.Start(data);
        }

        /// <summary>
        /// Each item is handled once. A false result or any exception ends the worker without a
        /// retry and without a report to the loops.
        /// </summary>
        private void CommThreadProc(object data)
        {
            YBProgramSendInfo_Timing yb_program = (YBProgramSendInfo_Timing)data;
            try
            {
                bool yb_comm_ret = false;

                //获得发送文件地址
                string yb_src_path = yb_program.SrcPath + "\\onbonbx";

                yb_comm_ret = yb_program.YBComm.YB_Comm_SysTime_Correct(yb_program, yb_program.IpAddr, yb_program.Tcpport, yb_program.Username, yb_program.Password);
                if (!yb_comm_ret)
                {
                    string yb_comm_error = yb_program.YBComm.YB_Comm_ErrorMsg;
                    string yb_comm_error_code = yb_program.YBComm.YB_Comm_ErrorCode;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
