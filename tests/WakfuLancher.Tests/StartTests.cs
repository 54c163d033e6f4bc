/*
 * Checks what start-up builds: the language list, the client copy and the English-based package.
 * It also checks when I18nManager.CheckSetup and EN.Init decide to rebuild, keeping the old build
 * when nothing changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace WakfuLancher.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsPackagesAndBuildsTheCopies()
        {
            string dir = Launcher.MakeStubs();
            using (Form1 form = Launcher.Start(dir))
            {
                Assert.Equal(version.appName + " " + version.appVer, form.Text);
                ComboBox cob = Launcher.Get<ComboBox>(form, "cob_lang");
                // All five packages, in this order.
                Assert.Equal(new[] { "简体中文", "繁体中文", "汉化英文", "中英名称", "测试服" }, cob.Items.Cast<string>());

                string client = Launcher.Read(dir + "/i18n/wakfu-client.jar", "com/ankamagames/wakfu/client/core/Translator.class");
                // The copied Translator class must carry the en sequence and not the ja one, so
                // the copy was changed rather than copied as is.
                Assert.Contains("en\u0001\u0000\u0010java/lang", client);
                Assert.DoesNotContain("ja\u0001\u0000\u0010java/lang", client);

                // The ja package is built from the game's English texts, stored under the texts_jp
                // name with no texts_en entry left.
                Assert.StartsWith("welcome=Welcome to main", Launcher.Read(dir + "/i18n/ja/i18n_jp.jar", "texts_jp.properties"));
                Assert.Null(Launcher.Read(dir + "/i18n/ja/i18n_jp.jar", "texts_en.properties"));
            }
        }

        [Fact]
        public void CheckSetupRebuildsTheCopyOnlyWhenTheMarkedEntryChanged()
        {
            string dir = Launcher.MakeStubs();
            string copy = dir + "/i18n/wakfu-client.jar";
            I18nManager.CheckSetup();
            using (ZipFile zip = new ZipFile(copy))
            {
                // An extra entry marks this copy; whether it survives shows whether the next
                // CheckSetup rebuilt it.
                zip.BeginUpdate();
                zip.Add(new StringDataSource("kept"), "extra.txt");
                zip.CommitUpdate();
            }

            I18nManager.CheckSetup();
            Assert.Equal("kept", Launcher.Read(copy, "extra.txt"));

            // A client class with a different marked body must force a rebuild, which drops
            // extra.txt and takes in the new class.
            Launcher.Jar(dir + "/game/lib/wakfu-client.jar", DateTime.Now,
                "com/ankamagames/wakfu/client/WakfuClient.class", Launcher.Marked("build 2"));
            I18nManager.CheckSetup();
            Assert.Null(Launcher.Read(copy, "extra.txt"));
            Assert.Contains("build 2", Launcher.Read(copy, "com/ankamagames/wakfu/client/WakfuClient.class"));
        }

        [Fact]
        public void EnglishPackageRebuildsOnlyWhenTheTextChanged()
        {
            string dir = Launcher.MakeStubs();
            string built = dir + "/i18n/ja/i18n_jp.jar";
            EN en = new EN("ja", "汉化英文");
            en.Init();
            Assert.NotEqual("", en.cur_ver_datetime);
            // Backdating the built file lets the next Init prove it left the file alone while the
            // English text was unchanged.
            File.SetLastWriteTime(built, new DateTime(2020, 1, 1));

            en.Init();
            Assert.Equal(new DateTime(2020, 1, 1), File.GetLastWriteTime(built));

            Launcher.Jar(dir + "/game/contents/i18n/i18n_en.jar", DateTime.Now, "texts_en.properties", "welcome=Hello\n");
            en.Init();
            Assert.Equal("welcome=Hello\n", Launcher.Read(built, "texts_jp.properties"));

            File.Delete(dir + "/game/contents/i18n/i18n_en.jar");
            // With the source jar gone, Init shows a box captioned 异常 and the last built package
            // is kept.
            Assert.Equal("异常", Launcher.Message(en.Init));
            Assert.Equal("welcome=Hello\n", Launcher.Read(built, "texts_jp.properties"));
        }
    }
}
