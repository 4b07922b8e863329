using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ValneFen.ftp;
using ValneFen.YBProgram;
using Xunit;
using static ValneFen.Tests.ProgramHost;

namespace ValneFen.Tests
{
    // EdtFTPHelper uploading a program package folder to the card's FTP server (127.0.0.1:21,
    // serving LED_CARD_DIR), started as the send paths start it: YBLedPubComm's
    // YB_UpLoad_Pack_To_SDCard with the selected screen of the main window's tree.
    [Collection("FmMain_v2")]
    public class FtpUploadTests
    {
        // The package's programs and lists land on the card under the screen's onbonbx folder,
        // also when the card's root holds a folder of that name.
        [Fact]
        public void APackageFolderUploadsToTheCard()
        {
            ProgramHost.RunOnSta(() =>
            {
                YBScreen screen = Screen(ProgramHost.OpenMainWindow());
                string root = "t7_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string package = Package("p1", "a.dat");
                Directory.CreateDirectory(Path.Combine(Card, "onbonbx"));

                Assert.True(Upload(screen, package, "/" + root + "/onbonbx/"));
                Assert.Equal("a.dat of p1", File.ReadAllText(Path.Combine(Card, root, "onbonbx", "programs", "p1", "a.dat")));
                Assert.Equal("playlist of p1", File.ReadAllText(Path.Combine(Card, root, "onbonbx", "lists", "playlist_1.xml")));
            });
        }

        // Sending again replaces the card's programs and lists with the new package: the old
        // folders are deleted and the uploaded ".tmp" folders renamed into their place.
        [Fact]
        public void ASecondUploadReplacesTheFirstPackage()
        {
            ProgramHost.RunOnSta(() =>
            {
                YBScreen screen = Screen(ProgramHost.OpenMainWindow());
                string aim = "/t7_" + Guid.NewGuid().ToString("N").Substring(0, 8) + "/onbonbx/";
                Assert.True(Upload(screen, Package("p1", "a.dat"), aim));

                Assert.True(Upload(screen, Package("p2", "b.dat"), aim));
                string onbonbx = Card + aim;
                Assert.Equal(new[] { "p2" }, Directory.GetDirectories(Path.Combine(onbonbx, "programs")).Select(Path.GetFileName));
                Assert.Equal("b.dat of p2", File.ReadAllText(Path.Combine(onbonbx, "programs", "p2", "b.dat")));
                Assert.Equal("playlist of p2", File.ReadAllText(Path.Combine(onbonbx, "lists", "playlist_1.xml")));
                Assert.False(Directory.Exists(Path.Combine(onbonbx, "programs.tmp")));
            });
        }

        // A font whose content differs from the one the card's checklist lists under its name is
        // sent again whole, not appended to the card's old copy.
        [Fact]
        public void AChangedFontReplacesTheCardsOldCopy()
        {
            ProgramHost.RunOnSta(() =>
            {
                YBScreen screen = Screen(ProgramHost.OpenMainWindow());
                string name = "t36_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".ttf";
                string on_card = Path.Combine(Card, "fonts", name);
                Directory.CreateDirectory(Path.Combine(Card, "fonts"));
                File.WriteAllText(on_card, "old font");
                File.WriteAllText(Path.Combine(Card, "fonts", "md5checklist.txt"), string.Concat(System.Security.Cryptography.MD5.Create().ComputeHash(File.ReadAllBytes(on_card)).Select(b => b.ToString("x2"))) + ",/fonts/" + name + "\n");
                string fonts = Path.Combine(Path.GetTempPath(), "t36_fonts_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(fonts);
                File.WriteAllText(Path.Combine(fonts, name), "the new font, longer");
                EdtFTPHelper helper = new EdtFTPHelper(fonts);

                Assert.True(helper.YB_Up_Project_To_SDCard_FontLib(fonts, "/fonts/", screen.ip, 21, screen.user, screen.pwd));
                Assert.True(WaitFor(() => helper.YB_Upload_Progress_Total_Val == 100));
                Assert.Equal("the new font, longer", File.ReadAllText(on_card));
            });
        }

        // A password the server refuses: the helper retries, then gives up with its own message
        // and error flag, and nothing is uploaded.
        [Fact]
        public void AWrongPasswordFailsWithTheHelpersMessage()
        {
            ProgramHost.RunOnSta(() =>
            {
                YBScreen screen = Screen(ProgramHost.OpenMainWindow());
                screen.pwd = "wrong";
                string root = "t7_" + Guid.NewGuid().ToString("N").Substring(0, 8);
                List<string> messages = new List<string>();
                EdtFTPHelper helper = new EdtFTPHelper(new YBScreenSendInfo { yb_screen = screen, ledcomm_threadtype = LedCommThreadType.PlayProgram });
                helper.YBFTPUploadFileMessageNoticed += (ip, message) => { lock (messages) messages.Add(message); };
                helper.YB_FTP_ReconnTag = true;
                ArrayList finished = new ArrayList();

                Assert.True(helper.YB_Up_Project_To_SDCard(Package("p1", "a.dat"), "/" + root + "/onbonbx/", screen.ip, 21, screen.user, screen.pwd, 0, LedCommThreadType.PlayProgram, ref finished));
                string failed = "连接FTP服务器已失败！\n";
                for (int i = 0; i < 600 && !messages.Contains(failed); i++)
                {
                    Thread.Sleep(100);
                }

                Assert.Equal(failed, messages.Last());
                Assert.True(helper.YB_Ftp_Error_Tag);
                Assert.False(helper.YB_FTP_OverTag);
                Assert.False(Directory.Exists(Path.Combine(Card, root)));
            });
        }

        // The toolbar's FTP send: the screen at the FTP server's address gets its package exported,
        // and Fm_edtFtp's upload puts its onbonbx folder into the card's root, also into the
        // folders a card that has played before already holds.
        [Fact]
        public void TheToolbarFtpSendUploadsThePackageIntoTheCardsRoot()
        {
            ProgramHost.RunOnSta(() =>
            {
                FmMain_v2 main = ProgramHost.OpenMainWindow();
                Screen(main);
                Directory.CreateDirectory(Path.Combine(Card, "programs"));
                Directory.CreateDirectory(Path.Combine(Card, "lists"));
                string log = null;
                using (ProgramHost.OnDialog<Fm_edtFtp>(fm =>
                {
                    System.Windows.Forms.Control text = fm.Controls.Find("richTextBox1", true)[0];
                    ((System.Windows.Forms.Button)fm.Controls.Find("btn_ftp_upload", true)[0]).PerformClick();
                    for (int i = 0; i < 400 && !text.Text.Contains("disconn server!"); i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    log = text.Text;
                    fm.Close();
                }))
                {
                    typeof(FmMain_v2).GetMethod("toolStripBtn_send_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                }

                Assert.Contains("文件[/programs/program_0/program.xml]上传成功！", log);
                Assert.Contains("文件[/lists/playlist_1.xml]上传成功！", log);
                Assert.True(File.Exists(Path.Combine(Card, "programs", "program_0", "program.xml")));
                Assert.True(File.Exists(Path.Combine(Card, "lists", "playlist_1.xml")));
            });
        }

        // The selected screen of the tree, addressed to the loopback card.
        private static YBScreen Screen(FmMain_v2 main)
        {
            YBScreen screen = (YBScreen)ProgramHost.FindTree(main).Nodes[0].Nodes[0].Tag;
            screen.ip = screen.ftp_ip = "127.0.0.1";
            screen.network_mode = 0;
            return screen;
        }

        // A package as the send path exports it: programs/<program>/<file> and lists/playlist_1.xml.
        private static string Package(string program, string file)
        {
            string package = Path.Combine(Path.GetTempPath(), "t7_pkg_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(package, "programs", program));
            Directory.CreateDirectory(Path.Combine(package, "lists"));
            File.WriteAllText(Path.Combine(package, "programs", program, file), file + " of " + program);
            File.WriteAllText(Path.Combine(package, "lists", "playlist_1.xml"), "playlist of " + program);
            return package;
        }

        private static bool Upload(YBScreen screen, string package, string aim)
        {
            ArrayList finished = new ArrayList();
            object[] args = { new YBScreenSendInfo { yb_screen = screen, ledcomm_threadtype = LedCommThreadType.PlayProgram }, package, aim, LedCommThreadType.PlayProgram, finished };
            return (bool)typeof(YBLedPubComm).GetMethod("YB_UpLoad_Pack_To_SDCard", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new YBLedPubComm(), args);
        }
    }
}
