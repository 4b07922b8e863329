/*
 * Each test builds its own client on the loopback card through Connect or Login, checks both the
 * method's bool and ack.r_status, then frees the handle through Logout or YQ_DestroyClient. The
 * last test runs the library the other way round, as a server the card dials into. Every call
 * passes the same 15 unchanged.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;
using YQLedNetServerLib;

namespace ValneFen.Tests
{
    // The program reaches the card through GobalData.g_ledcomm (a LedNetServerComm) as YBLedPubComm
    // does: YQ_CreateClient on the screen's ip and tcp_port, YQ_SetDevParam, YQ_UserLogin, then the
    // commands, each answered in ack (r_status 0 when the card carried it out), then YQ_UserLogout
    // and YQ_DestroyClient. The card is the stand-in on 127.0.0.1:5005, user guest/guest.
    [Collection("Card")]
    public class LedNetServerCommTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own LedNetServerComm.
        /// </summary>
        private readonly LedNetServerComm comm = new LedNetServerComm();

        /// <summary>
        /// The close callback YQ_CreateClient takes; it does nothing, so closes during these tests
        /// go unobserved.
        /// </summary>
        private static void Client_OnClose(uint hand, int err)
        {
        }

        private uint Connect()
        {
            // A zero handle means the client was not created, so every test using Connect stops
            // here on that.
            uint hand = comm.YQ_CreateClient("127.0.0.1", 5005, new LedNetServerLibAPI.CallBackClientClose(Client_OnClose));
            Assert.NotEqual(0u, hand);
            comm.YQ_SetDevParam(hand, 0, 0, 0, 0, 0, 0);
            return hand;
        }

        private uint Login()
        {
            uint hand = Connect();
            return_type ack = new return_type();
            // Login needs both the call to succeed and the card to accept, r_status 0.
            Assert.True(comm.YQ_UserLogin(hand, 15, ref ack, "guest", "guest"));
            Assert.Equal(0, ack.r_status);
            return hand;
        }

        private void Logout(uint hand)
        {
            return_type ack = new return_type();
            // The logout's outcome is not checked, and YQ_DestroyClient runs whatever it was.
            comm.YQ_UserLogout(hand, 15, ref ack);
            comm.YQ_DestroyClient(hand);
        }

        [Fact]
        public void ConnectsOnLoopbackAndLogsIn()
        {
            uint hand = Login();
            return_type ack = new return_type();
            byte[] data = new byte[8192];
            int count = 0;
            Assert.True(comm.YQ_Conf_Ping(hand, 15, ref ack, data, ref count));
            // Here the card's answer carries YQERR_NEWPACKAGE rather than 0, and count comes back
            // as 1.
            Assert.Equal((int)YQ_ErrorCode.YQERR_NEWPACKAGE, ack.r_status);
            Assert.Equal(1, count);
            Logout(hand);
        }

        [Fact]
        public void ClockSetIsReadBack()
        {
            uint hand = Login();
            return_type ack = new return_type();
            // A fixed date far from the current clock, so reading it back proves the set took
            // effect.
            DateTime set = new DateTime(2031, 5, 6, 7, 8, 9);
            Assert.True(comm.YQ_Conf_SystemClockCorrect(hand, 15, ref ack, set));
            Assert.Equal(0, ack.r_status);
            byte[] rtc = new byte[8];
            Assert.True(comm.YQ_Conf_QueryCurrRtcTime(hand, 15, ref ack, ref rtc));
            // The reply packs the year little-endian in bytes 0 and 1, then month, day, hour,
            // minute and second; for 2031 (0x07EF), rtc[0] is 0xEF and rtc[1] is 0x07.
            DateTime read = new DateTime(rtc[0] | rtc[1] << 8, rtc[2], rtc[3], rtc[4], rtc[5], rtc[6]);
            // Up to five seconds are allowed for the card's clock running on between set and
            // query.
            Assert.InRange((read - set).TotalSeconds, 0, 5);
            Assert.Equal((byte)set.DayOfWeek, rtc[7]);
            // Puts the card back on the current time; the result is not checked.
            comm.YQ_Conf_SystemClockCorrect(hand, 15, ref ack, DateTime.Now);
            Logout(hand);
        }

        [Fact]
        public void PlaylistSetAndPlayedIsTheCurrentProgram()
        {
            uint hand = Login();
            return_type ack = new return_type();
            string list = @"/lists/playlist_1.xml";
            Assert.True(comm.YQ_Program_Setplaylist(hand, 15, ref ack, list));
            Assert.True(comm.YQ_Program_Playlist(hand, 15, ref ack, list));
            // Only the ack of YQ_Program_Playlist is checked; Setplaylist's r_status is
            // overwritten by it.
            Assert.Equal(0, ack.r_status);
            byte[] info = new byte[256];
            Assert.True(comm.YQ_Program_Querycurrprograminfo(hand, 15, ref ack, info));
            // The reply is NUL-padded ASCII in the 256-byte buffer, so the trailing zeros are
            // trimmed off.
            Assert.Equal(list, Encoding.ASCII.GetString(info).TrimEnd('\0'));
            Logout(hand);
        }

        [Fact]
        public void DiskListAndTheChosenDiskAreQueried()
        {
            uint hand = Login();
            return_type ack = new return_type();
            YQ_LedNet_DiskList disklist = new YQ_LedNet_DiskList();
            Assert.True(comm.YQ_RMQueryDiskList(hand, 15, ref ack, ref disklist));
            Assert.Equal(0, ack.r_status);
            Assert.Equal("sd", disklist.Disk1);
            YQ_LedNet_DiskInfo diskinfo = new YQ_LedNet_DiskInfo();
            Assert.True(comm.YQ_RMQueryDiskInfo(hand, disklist.Disk1, 15, ref ack, ref diskinfo));
            // Free space has to be positive and no larger than the disk's total.
            Assert.True(diskinfo.FreeSize > 0 && diskinfo.FreeSize <= diskinfo.TotalSize);
            Logout(hand);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndCommandsStayRefused()
        {
            uint hand = Connect();
            return_type ack = new return_type();
            bool bret = comm.YQ_UserLogin(hand, 15, ref ack, "guest", "wrong");
            // A refusal is either a false return or a nonzero status; only success on both counts
            // fails.
            Assert.False(bret && ack.r_status == 0);
            // A command after the failed login must be refused in the same way.
            bret = comm.YQ_Program_Stop(hand, 15, ref ack);
            Assert.False(bret && ack.r_status == 0);
            comm.YQ_DestroyClient(hand);
        }

        [Fact]
        public void CommandOnDestroyedHandleFails()
        {
            uint hand = Login();
            comm.YQ_DestroyClient(hand);
            return_type ack = new return_type();
            // On a destroyed handle the call itself returns false, before any ack.
            Assert.False(comm.YQ_Program_Stop(hand, 15, ref ack));
        }

        // Fm_NetServerConfig: the program listens; a card dials in with its net id (connect
        // callback), and its close is reported (close callback).
        [Fact]
        public void ServerReportsCardsDiallingInAndClosing()
        {
            string connected = null, closed = null;
            ManualResetEvent onConnect = new ManualResetEvent(false), onClose = new ManualResetEvent(false);
            LedNetServerLibAPI.CallBackLedConnect connect = (hand, netid) => { connected = Marshal.PtrToStringAnsi(netid); onConnect.Set(); };
            LedNetServerLibAPI.CallBackLedClose close = (hand, netid, err) => { closed = Marshal.PtrToStringAnsi(netid); onClose.Set(); };
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            // Port 0 lets the system pick a free port, read back before the listener is stopped
            // and the port handed to the server.
            uint port = (uint)((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.True(comm.YQ_YQ_StartServer("127.0.0.1", port, connect, close));
            try
            {
                using (TcpClient card = new TcpClient("127.0.0.1", (int)port))
                {
                    // The card's first 12 bytes are its net id, which the connect callback reads
                    // back as a string.
                    card.GetStream().Write(Encoding.ASCII.GetBytes("NET_00000001"), 0, 12);
                    Assert.True(onConnect.WaitOne(5000));
                }
                // Leaving the using block closes the socket, which the server reports through the
                // close callback.
                Assert.True(onClose.WaitOne(5000));
                Assert.Equal("NET_00000001", connected);
                Assert.Equal("NET_00000001", closed);
            }
            finally
            {
                comm.YQ_CloseServer();
                // The native library holds only the delegates' function pointers, so they are kept
                // reachable until the server is closed.
                GC.KeepAlive(connect);
                GC.KeepAlive(close);
            }
        }
    }
}
