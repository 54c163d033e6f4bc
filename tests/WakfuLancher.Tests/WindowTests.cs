/*
 * Checks window behaviour: search stepping forward and wrapping, closing to the tray versus
 * exiting, and the About text built from the member value in ver.txt.
 */
using System.Windows.Forms;
using Xunit;

namespace WakfuLancher.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Clicks 》搜索 and returns the caption of the message it showed, or null.
        /// </summary>
        static string Find(Form1 form)
        {
            return Launcher.Message(() => Launcher.Click(form, "btn_find"));
        }

        [Fact]
        public void SearchSelectsTheNextMatchAndWraps()
        {
            using (Form1 form = Launcher.Start(Launcher.MakeStubs()))
            {
                RichTextBox box = Launcher.Get<RichTextBox>(form, "richTextBox1");
                TextBox text = Launcher.Get<TextBox>(form, "textBox1");
                box.Text = "abc xyz abc";
                text.Text = "abc";
                // The first find selects 0, Enter moves to 8 with length 3, and the next find
                // wraps back to 0, all without a message box.
                Assert.Null(Find(form));
                Assert.Equal(0, box.SelectionStart);
                Launcher.Raise(form, "textBox1_KeyUp", new KeyEventArgs(Keys.Enter));
                Assert.Equal(8, box.SelectionStart);
                Assert.Equal(3, box.SelectionLength);
                Find(form);
                Assert.Equal(0, box.SelectionStart);

                text.Text = "";
                // An empty search returns at once, with no box.
                Assert.Null(Find(form));
                text.Text = "none";
                // A missing text shows the box captioned 搜索 and leaves the selection where it was.
                Assert.Equal("搜索", Find(form));
                Assert.Equal(0, box.SelectionStart);
            }
        }

        [Fact]
        public void CloseHidesToTheTrayAndExitCloses()
        {
            Form1 form = Launcher.Start(Launcher.MakeStubs());
            // A user close only hides the form; it stays undisposed.
            form.Close();
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);

            // The exit menu really closes and disposes the form, and the tray icon is hidden.
            Launcher.Get<ToolStripMenuItem>(form, "退出ToolStripMenuItem").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.False(Launcher.Get<NotifyIcon>(form, "notifyIcon").Visible);
        }

        [Fact]
        public void AboutShowsTheChangelogWithTheServersMembers()
        {
            using (Form1 form = Launcher.Start(Launcher.MakeStubs()))
            {
                form.Close();
                // About brings the hidden window back before filling in the text.
                Launcher.Get<ToolStripMenuItem>(form, "关于ToolStripMenuItem").PerformClick();
                Assert.True(form.Visible);
                Assert.Contains("特别感谢: 汉化组成员 小明、小红。", Launcher.Text(form));
                Assert.Contains(version.appVer + ":", Launcher.Text(form));
            }
        }
    }
}
