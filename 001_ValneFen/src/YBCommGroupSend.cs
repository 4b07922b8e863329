/*
 * Queues send jobs and runs them one at a time on background threads, in two stages. AddSendData
 * appends a job to a wait list. After Start, a wait thread moves the oldest job into a send list,
 * at most one per 100 ms and only while the send list holds fewer than 15. A send thread takes the
 * oldest send-list job and runs CommThreadProc on it under a lock on this object; each job must be
 * a YBPackSendInfo, whose thread type picks which YBComm call is made. Stop clears the shared run
 * flag and aborts both threads, while CommThread runs one job at once on its own thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections;

namespace ValneFen
{
    public class YBCommGroupSend
    {
        /// <summary>
        /// Both lists are plain ArrayLists touched by the caller's thread and both worker threads;
        /// each list is locked on itself while items are added or removed.
        /// </summary>
        private ArrayList m_WaitList = new ArrayList();
        private ArrayList m_SendList = new ArrayList();
        /// <summary>
        /// Cap on the send list; the wait thread stops moving jobs while the list holds this many,
        /// leaving the rest in the wait list.
        /// </summary>
        private int m_SendListCount = 15;
        private Thread m_WaitThread;
        private Thread m_SendThread;
        /// <summary>
        /// Run flag read by both worker loops and cleared by either Close method.
        /// </summary>
        private bool m_ExeProc = true;
        public YBCommGroupSend()
        {
        }
        public void AddSendData(object data)
        {
            lock (m_WaitList)
            {
                m_WaitList.Add(data);
            }
        }
        public void Start()
        {
            OpenWaitThread();
            OpenSendThread();
        }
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
                // Drains while jobs wait; when the list is empty, the outer loop keeps polling
                // every 100 ms until the flag is cleared.
                while (this.m_WaitList.Count > 0 && m_ExeProc)
                {
                    if (m_SendList.Count < m_SendListCount)
                    {
                        lock (m_WaitList)
                        {
                            lock (m_SendList)
                            {
                                // Index 0 is the oldest job because Add appends, so jobs move in
                                // arrival order; an item that is not a YBPackSendInfo throws
                                // InvalidCastException here.
                                YBPackSendInfo sinfo = (YBPackSendInfo)m_WaitList[0];
                                m_WaitList.Remove(sinfo);
                                m_SendList.Add(sinfo);
                            }
                        }
                    }
                    // This pause also runs when the send list is full, so a full list is rechecked
                    // every 100 ms.
                    Thread.Sleep(100);
                }
                Thread.Sleep(100);
            }
        }
        private void CloseWaitThread()
        {
            this.m_ExeProc = false;
            if (this.m_WaitThread != null)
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
                while (this.m_SendList.Count > 0 && m_ExeProc)
                {
                    YBPackSendInfo sinfo;
                    // The list lock covers only the dequeue, so adding and moving jobs can go on
                    // while a slow send is under way.
                    lock (m_SendList)
                    {
                        sinfo = (YBPackSendInfo)m_SendList[0];
                        m_SendList.Remove(sinfo);
                    }
                    // Locking on this serializes queued sends with any other code that locks this
                    // instance; CommThread's direct calls skip this lock.
                    lock (this)
                    {
                        CommThreadProc(sinfo);
                    }
                    System.Threading.Thread.Sleep(100);
                }
                System.Threading.Thread.Sleep(100);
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
        /// <summary>
        /// Jobs still in either list stay there; the worker loops no longer send them once the flag
        /// is cleared.
        /// </summary>
        public void Stop()
        {
            CloseWaitThread();
            CloseSendThread();
        }
        /// <summary>
        /// Runs one job immediately on a new thread, bypassing both lists, the 100 ms pacing and
        /// the lock on this.
        /// </summary>
        public void CommThread(object data)
        {
            Thread commThread;
            commThread = new Thread(new ParameterizedThreadStart(CommThreadProc));
            commThread.Start(data);
        }
        private void CommThreadProc(object data)
        {
            YBPackSendInfo cfg = (YBPackSendInfo)data;
            try
            {
                bool result = false;
                String IpAddr = cfg.IpAddr;
                int TcpPort = cfg.Tcpport;
                int FtpPort = cfg.Ftpport;
                String Username = cfg.Username;
                String Password = cfg.Password;

                // Each thread type maps to one YBComm call; a type not matched below leaves result
                // false.
                if (cfg.YBThreadType == LedCommThreadType.PlayProgram)
                {
                    result = cfg.YBComm.YB_Comm_Play_PlayList(cfg.screensendinfo, IpAddr, TcpPort, FtpPort, Username, Password, cfg.SrcPath, cfg.DescPath,cfg.storageMedia);
                }
                else if (cfg.YBThreadType == LedCommThreadType.PlayBulletin)
                {
                    result = cfg.YBComm.YB_Comm_Send_Bulletin(cfg.screensendinfo, IpAddr, TcpPort, FtpPort, Username, Password, cfg.SrcPath, cfg.DescPath);
                }
                else if (cfg.YBThreadType == LedCommThreadType.Brightness)
                {
                    result = cfg.YBComm.YB_Comm_Adjust_Brightness(cfg.screensendinfo, (Byte)cfg.BrightnessMode, cfg.BrightnessVal);
                }
                else if (cfg.YBThreadType == LedCommThreadType.CorrectSysTime)
                {
                    result = cfg.YBComm.YB_Comm_SysTime_Correct(cfg.screensendinfo, IpAddr, TcpPort, Username, Password);
                }
                else if (cfg.YBThreadType == LedCommThreadType.ScreenTurnOn)
                {
                    // Turn-on and turn-off share one call, told apart by the 1 or 0 passed.
                    result = cfg.YBComm.YB_Comm_Screen_TurnOnOff(cfg.screensendinfo, 1);
                }
                else if (cfg.YBThreadType == LedCommThreadType.ScreenTurnOff)
                {
                    result = cfg.YBComm.YB_Comm_Screen_TurnOnOff(cfg.screensendinfo, 0);
                }
                else if (cfg.YBThreadType == LedCommThreadType.ScreenSwitch)
                {
                    result = cfg.YBComm.YB_Comm_Screen_Switch(cfg.screensendinfo, cfg.SrcPath, cfg.DescPath);
                }
                else if (cfg.YBThreadType == LedCommThreadType.SetVolume)
                {
                    result = cfg.YBComm.YB_Comm_Set_Volume(cfg.screensendinfo, cfg.Volume);
                }

                if (result == false)
                {
                    String outPathErrorMsg = cfg.YBComm.YB_Comm_ErrorMsg;
                    string outPathErrorCode = cfg.YBComm.YB_Comm_ErrorCode;
                }
            }
            catch (Exception e)
            {
            }
        }
    }
}
