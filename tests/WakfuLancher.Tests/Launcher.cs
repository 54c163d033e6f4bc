using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using WakfuLancher.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WakfuLancher.Tests
{
    /// <summary>
    /// Stand-in folders from stubs/make_stubs.py, the launcher started on them, and small jars.
    /// </summary>
    static class Launcher
    {
        /// <summary>
        /// A new folder holding game, game-beta and server; setup_path points into it.
        /// </summary>
        public static string MakeStubs()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "make_stubs.py")))
            {
                root = Path.GetDirectoryName(root);
            }
            string dir = Path.Combine(Path.GetTempPath(), "wakfu-" + Guid.NewGuid().ToString("N"));
            Process p = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(root, "stubs", "make_stubs.py") + "\" \"" + dir + "\"") { UseShellExecute = false });
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            Form1.setup_path = dir + "\\i18n\\";
            Form1.game_path = dir + "/game";
            Form1.game_path_beta = dir + "/game-beta";
            return dir;
        }

        /// <summary>
        /// Form1 shown as Program shows it, with the settings pointing at the stand-ins, once its
        /// first server check has answered.
        /// </summary>
        public static Form1 Start(string dir)
        {
            I18nManager.List.Clear();
            I18nManager.SelectIndex = 0;
            Settings.Default.GamePath = dir + "/game";
            Settings.Default.GamePathBeta = dir + "/game-beta";
            Settings.Default.UpdateUrl = new Uri(dir + "/server/").AbsoluteUri;
            Settings.Default.EnableBeta = true;
            Form1 form = new Form1();
            form.Show();
            WaitFor(() => Text(form).Length > 0);
            return form;
        }

        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Runs the action, closing every message box it shows, and returns the first one's caption
        /// or null.
        /// </summary>
        public static string Message(Action action)
        {
            string caption = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        caption = caption ?? f.Text;
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return caption;
        }

        public static void Click(Form1 form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// 》汉化检查 on an emptied message box, until the expected line shows.
        /// </summary>
        public static void Check(Form1 form, string expected)
        {
            Get<RichTextBox>(form, "richTextBox1").Clear();
            Click(form, "btn_update");
            WaitFor(() => Text(form).Contains(expected));
        }

        public static string Text(Form1 form)
        {
            return Get<RichTextBox>(form, "richTextBox1").Text;
        }

        /// <summary>
        /// Raises a handler the designer wires, as the event would.
        /// </summary>
        public static void Raise(Form1 form, string handler, EventArgs args = null)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, args ?? EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.Elapsed.TotalSeconds < 20, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Writes a zip whose entries, given as name then text or bytes, all carry the time.
        /// </summary>
        public static void Jar(string path, DateTime time, params object[] entries)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                for (int i = 0; i < entries.Length; i += 2)
                {
                    byte[] data = entries[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)entries[i + 1]);
                    zip.PutNextEntry(new ZipEntry((string)entries[i]) { DateTime = time });
                    zip.Write(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// A class entry of the size CheckSetup looks at, with its marker at bytes 9-12.
        /// </summary>
        public static byte[] Marked(string body)
        {
            byte[] data = new byte[3800];
            new byte[] { 204, 3, 255, 255 }.CopyTo(data, 9);
            Encoding.ASCII.GetBytes(body).CopyTo(data, 13);
            return data;
        }

        public static string Read(string jar, string entry)
        {
            using (ZipFile zip = new ZipFile(jar))
            {
                ZipEntry ze = zip.GetEntry(entry);
                return ze == null ? null : new StreamReader(zip.GetInputStream(ze)).ReadToEnd();
            }
        }
    }
}
