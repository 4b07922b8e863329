/*
 * Drives the LED card client end to end against a card listening on loopback. Each test connects
 * with a fixed pack head, logs in, sends a command, checks its success flag and often the file the
 * card wrote under its folder, then logs out and disconnects. xUnit builds a new instance per
 * test, so every test gets its own comm object.
 */
using System;
using System.IO;
using Xunit;
using YBLedShowCommCSharp;

namespace ValneFen.Tests
{
    // The program reaches the card through YBLedShowComm as YBLedPubComm.Font_Bulletin.cs and
    // YBLedPubComm_Timing.cs do: InitComm, YB_CsConn on the screen's ip and tcp_port with its pack
    // head, YB_User_Login, the command, YB_User_Logout and YB_CsDisConn. The card is the stand-in
    // on 127.0.0.1:5005, user guest/guest; what a command did is read back from the card's folder.
    [Collection("Card")]
    public class YBLedShowCommTests
    {
        /// <summary>
        /// InitComm runs on this object in the constructor, before any test calls YB_CsConn.
        /// </summary>
        private readonly YBLedShowComm comm = new YBLedShowComm();

        public YBLedShowCommTests()
        {
            comm.InitComm();
        }

        /// <summary>
        /// Builds a new head on every call, so no two connections share one instance; 344 matches
        /// the device type of the default screen.
        /// </summary>
        private static YB_Pack_Head Head()
        {
            YB_Pack_Head head = new YB_Pack_Head();
            head.DeviceType = 344;
            head.EncryptionType = 0x96;
            head.ProtocolType = 0x02;
            head.ProtocolVer = 0x05;
            head.Secret = new byte[6];
            return head;
        }

        private int Login()
        {
            // YB_CsConn fills socket through ref; starting from 0 lets ConnectsOnLoopbackAndLogsIn
            // see that the connection replaced it.
            int socket = 0;
            Assert.True(comm.YB_CsConn("127.0.0.1", 5005, Head(), ref socket));
            Assert.True(comm.YB_User_Login("guest", "guest", socket, 15));
            return socket;
        }

        /// <summary>
        /// Logout asserts only the logout; YB_CsDisConn's result is not checked.
        /// </summary>
        private void Logout(int socket)
        {
            Assert.True(comm.YB_User_Logout(socket, 15));
            comm.YB_CsDisConn(socket);
        }

        private static string OnCard(string rel)
        {
            // LED_CARD_DIR, when set, takes priority; otherwise ".state/bulletins" resolves to the
            // "card" folder beside the test binaries, e.g. BaseDirectory/card/.state/bulletins.
            string dir = Environment.GetEnvironmentVariable("LED_CARD_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "card");
            return Path.Combine(dir, rel);
        }

        [Fact]
        public void ConnectsOnLoopbackAndLogsIn()
        {
            int socket = Login();
            Assert.NotEqual(0, socket);
            Logout(socket);
        }

        [Fact]
        public void ClockCorrectedIsTheCardsClock()
        {
            int socket = Login();
            // The card's clock is set one day ahead. The card stores the offset in seconds, so 24
            // × 3600 = 86400, and ±5 allows for the time between DateTime.Now and the card reading
            // its own clock.
            Assert.True(comm.YB_LedCard_SystemClockCorrect(DateTime.Now.AddDays(1), socket, 15));
            long offset = long.Parse(File.ReadAllText(OnCard(".state/clock_offset")));
            Assert.InRange(offset, 86400 - 5, 86400 + 5);
            Assert.True(comm.YB_LedCard_QueryCurrRtcTime(socket, 15));
            Logout(socket);
        }

        [Fact]
        public void FontUploadedIsOnTheCard()
        {
            // A GUID in the name keeps repeated runs from colliding in the card's fonts folder.
            string font = Path.Combine(Path.GetTempPath(), "yb_" + Guid.NewGuid().ToString("N") + ".font.h");
            File.WriteAllText(font, "font data");
            int socket = Login();
            Assert.True(comm.YB_Font_Install(font, socket, 15));
            Assert.Equal("font data", File.ReadAllText(OnCard("fonts/" + Path.GetFileName(font))));
            Assert.True(comm.YB_Font_QueryInstalled(socket, 15));
            // The delete takes the path relative to the card folder, the same one used to read the
            // font back.
            Assert.True(comm.YB_Resource_DeleteFile("fonts/" + Path.GetFileName(font), socket, 15));
            Assert.False(File.Exists(OnCard("fonts/" + Path.GetFileName(font))));
            Logout(socket);
        }

        [Fact]
        public void BulletinsDisabledThenEnabled()
        {
            int socket = Login();
            Assert.True(comm.YB_Bulletin_DisableBulletin(socket, 15));
            // The card writes "0" when bulletins are disabled and "1" when they are enabled.
            Assert.Equal("0", File.ReadAllText(OnCard(".state/bulletins")));
            Assert.True(comm.YB_Bulletin_EnableBulletin(socket, 15));
            Assert.Equal("1", File.ReadAllText(OnCard(".state/bulletins")));
            Logout(socket);
        }

        [Fact]
        public void AppInstallActivateAndUninstallReportTheCardsSuccess()
        {
            int socket = Login();
            Assert.True(comm.YB_App_Install("app", socket, 15));
            Assert.True(comm.YB_App_Activate("app", socket, 15));
            Assert.True(comm.YB_App_Unistall("app", socket, 15));
            Logout(socket);
        }

        [Fact]
        public void ConnectToAClosedPortFailsAndCommandsOnItFail()
        {
            int socket = 0;
            // Nothing listens on 5999, so the connect fails and socket stays 0; a login on that
            // socket must then fail too.
            Assert.False(comm.YB_CsConn("127.0.0.1", 5999, Head(), ref socket));
            Assert.False(comm.YB_User_Login("guest", "guest", socket, 15));
        }

        [Fact]
        public void WrongPasswordIsRefusedWithItsCode()
        {
            int socket = 0;
            Assert.True(comm.YB_CsConn("127.0.0.1", 5005, Head(), ref socket));
            Assert.False(comm.YB_User_Login("guest", "wrong", socket, 15));
            // A refused login leaves both the numeric code and its name on comm, where they can be
            // read after the call returns.
            Assert.Equal((int)ERRORTYPE.ERR_USER_PASSWORD, comm.Error_Code);
            Assert.Equal("ERR_USER_PASSWORD", comm.Error_Message);
            comm.YB_CsDisConn(socket);
        }
    }
}
