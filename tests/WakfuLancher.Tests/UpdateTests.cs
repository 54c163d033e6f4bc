/*
 * Checks the update cycle against a local server folder. It covers an older installed package
 * replaced by the served one, rejected or missing downloads and an unreachable server. It also
 * covers failed 64-bit downloads in Form2 and the version comparison in IsNeedUpdate.
 */
using System;
using System.IO;
using Xunit;

namespace WakfuLancher.Tests
{
    public class UpdateTests
    {
        static string InstallOld(string dir)
        {
            string jar = dir + "/i18n/ch/i18n_jp.jar";
            // The installed package declares version 200102.0304 in its info.xml, older than the
            // version ver.txt serves.
            Launcher.Jar(jar, new DateTime(2020, 1, 2, 3, 4, 0),
                "texts_jp.properties", "welcome=old\n", "info.xml", "<info language=\"ch\" datetime=\"200102.0304\" />");
            return jar;
        }

        [Fact]
        public void OlderPackageIsReplacedByTheServersAndThenUpToDate()
        {
            string dir = Launcher.MakeStubs();
            string jar = InstallOld(dir);
            // Turned off first, so a visible link afterwards proves the forum value from ver.txt
            // turned it on.
            WakfuLancher.Properties.Settings.Default.EnableExtUrl = false;
            using (Form1 form = Launcher.Start(dir))
            {
                Launcher.WaitFor(() => Launcher.Text(form).Contains("已更新到"));
                Assert.Contains("QQ群收录", Launcher.Text(form));
                Assert.True(Launcher.Get<System.Windows.Forms.LinkLabel>(form, "linkLabel1").Visible);
                Assert.Equal("welcome=简体中文\n", Launcher.Read(jar, "texts_jp.properties"));
                // The first line of ver.txt is read as "ch=" plus a version; skipping those three
                // characters gives the version that must now be installed.
                string served = File.ReadAllText(dir + "/server/ver.txt").Split('\n')[0].Substring(3);
                Assert.Equal(served, I18nManager.Current.cur_ver_datetime);
                // A successful install leaves no temp file behind.
                Assert.False(File.Exists(dir + "/i18n/update.tmp"));

                // A second check finds nothing newer and reports the package as current.
                Launcher.Check(form, "简体中文已是最新版");
            }
        }

        [Fact]
        public void FaultyOrMissingPackageIsNotInstalled()
        {
            string dir = Launcher.MakeStubs();
            string served = dir + "/server/ch/i18n_jp.jar";
            // The served jar declares tw while being fetched as ch, so it must be rejected.
            Launcher.Jar(served, DateTime.Now, "texts_jp.properties", "welcome=x\n", "info.xml", "<info language=\"tw\" />");
            using (Form1 form = Launcher.Start(dir))
            {
                Launcher.WaitFor(() => Launcher.Text(form).Contains("语言包有误"));

                // A file that is not a zip fails the info read and is rejected the same way.
                File.WriteAllText(served, "not a zip");
                Launcher.Check(form, "语言包有误");

                // With the file gone, the download itself fails.
                File.Delete(served);
                Launcher.Check(form, "下载出错");

                // None of the three attempts installed a package or left a temp file.
                Assert.False(File.Exists(dir + "/i18n/ch/i18n_jp.jar"));
                Assert.False(File.Exists(dir + "/i18n/update.tmp"));
            }
        }

        [Fact]
        public void UnreachableServerLeavesThePackageAsItWas()
        {
            string dir = Launcher.MakeStubs();
            string jar = InstallOld(dir);
            // Without the server folder the version check fails, and the installed package and its
            // version stay untouched.
            Directory.Delete(dir + "/server", true);
            using (Form1 form = Launcher.Start(dir))
            {
                Assert.Contains("无法连接汉化服务器", Launcher.Text(form));
                Assert.Equal("welcome=old\n", Launcher.Read(jar, "texts_jp.properties"));
                Assert.Equal("200102.0304", I18nManager.Current.cur_ver_datetime);
            }
        }

        [Fact]
        public void FailedJava64DownloadsAreShownAndNotInstalled()
        {
            // Form2 downloads into the current folder; the server folder has neither zip.
            string dir = Launcher.MakeStubs();
            Directory.SetCurrentDirectory(dir);
            string url = new Uri(dir + "/server/").AbsoluteUri;
            Form2 java = new Form2();
            Form2 file = new Form2();
            java.Show();
            file.Show();
            Func<Form2, string> label = f => Launcher.Get<System.Windows.Forms.Label>(f, "label1").Text;
            // Null means no message box appeared; each failure must show only in that form's own
            // label.
            Assert.Null(Launcher.Message(() =>
            {
                java.Setup64Java(url, null);
                file.Setup64File(url, null);
                Launcher.WaitFor(() => label(java).StartsWith("下载出错") && label(file).StartsWith("下载出错"));
            }));
            java.Close();
            file.Close();
            Assert.False(File.Exists("jre64.zip") || File.Exists("file64.zip"));
        }

        [Fact]
        public void IsNeedUpdateOnlyForANewerOrMissingPackage()
        {
            // With both versions empty, nothing is needed. A known newer version is needed when
            // nothing is installed or the installed one is older, for example 240303.1404 against
            // 240303.1405. An equal or newer installed version needs nothing.
            JP p = new JP("ch", "简体中文");
            Assert.False(p.IsNeedUpdate());
            p.new_ver_datetime = "240303.1405";
            Assert.True(p.IsNeedUpdate());
            p.cur_ver_datetime = "240303.1404";
            Assert.True(p.IsNeedUpdate());
            p.cur_ver_datetime = "240303.1405";
            Assert.False(p.IsNeedUpdate());
            p.cur_ver_datetime = "240304.0000";
            Assert.False(p.IsNeedUpdate());
        }
    }
}
