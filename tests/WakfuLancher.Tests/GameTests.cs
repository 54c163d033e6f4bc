/*
 * Checks launching and client tracking. Clicking a start button runs the game's javaw, and the
 * test reads back the arguments from launched.txt. Choosing the cs package swaps in the Beta
 * button. Activation after a newer client jar rebuilds the copy, and DosTime returns a jar's entry
 * time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WakfuLancher.Tests
{
    public class GameTests
    {
        static string Launched(string game)
        {
            // The game process runs on its own, so the file is polled until it appears.
            Launcher.WaitFor(() => File.Exists(game + "/launched.txt"));
            return File.ReadAllText(game + "/launched.txt");
        }

        [Fact]
        public void MainStartsTheGameWithThePackageAndTheCopy()
        {
            string dir = Launcher.MakeStubs();
            using (Form1 form = Launcher.Start(dir))
            {
                Launcher.Click(form, "btnMain");
                string args = Launched(dir + "/game");
                // The order matters: package jar, then client copy, then the game's lib folder.
                Assert.Contains("-cp " + Form1.setup_path + "ch\\i18n_jp.jar;" + Form1.setup_path + "wakfu-client.jar;" + dir + "/game\\lib\\*", args);
                Assert.EndsWith(" com.ankamagames.wakfu.client.WakfuClient\n", args);
            }
        }

        [Fact]
        public void BetaPackageShowsTheBetaButtonThatStartsTheBetaGame()
        {
            string dir = Launcher.MakeStubs();
            using (Form1 form = Launcher.Start(dir))
            {
                // The fifth entry is the package coded cs, the only one that swaps in the Beta
                // button.
                Launcher.Get<ComboBox>(form, "cob_lang").SelectedIndex = 4;
                Assert.True(Launcher.Get<Button>(form, "btnBeta").Visible);
                Assert.False(Launcher.Get<Button>(form, "btnMain").Visible);

                Launcher.Click(form, "btnBeta");
                string args = Launched(dir + "/game-beta");
                Assert.Contains(Form1.setup_path + "cs\\i18n_jp.jar;" + Form1.setup_path + "beta\\wakfu-client.jar;" + dir + "/game-beta\\lib\\*", args);
            }
        }

        [Fact]
        public void ActivationRebuildsTheCopyAfterAGameUpdate()
        {
            string dir = Launcher.MakeStubs();
            using (Form1 form = Launcher.Start(dir))
            {
                // Dated a day ahead so its time surely differs from the one recorded at start.
                Launcher.Jar(dir + "/game/lib/wakfu-client.jar", DateTime.Now.AddDays(1),
                    "com/ankamagames/wakfu/client/WakfuClient.class", Launcher.Marked("build 2"));
                Launcher.Raise(form, "Form1_Activated");
                Assert.Contains("build 2", Launcher.Read(dir + "/i18n/wakfu-client.jar", "com/ankamagames/wakfu/client/WakfuClient.class"));
            }
        }

        [Fact]
        public void DosTimeReadsTheFirstEntrysTime()
        {
            string jar = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jar");
            // DOS times keep only even seconds, so 20 survives exactly; both entries share the
            // time, and the first entry's time is what must come back.
            Launcher.Jar(jar, new DateTime(2024, 3, 3, 14, 5, 20), "a.txt", "a", "b.txt", "b");
            Assert.Equal(new DateTime(2024, 3, 3, 14, 5, 20), DosTime.GetDateTime(jar));
        }
    }
}
