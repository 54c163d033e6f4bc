/*
 * Runs the launcher window. On load it finds the game folder, asking once if the client jar is
 * missing. It then lists the language packages, rebuilds the client copies through I18nManager and
 * reads ver.txt from the update server. One shared WebClient carries both steps of an update: the
 * string reply fills the links and each package's newest version, and may start a file download
 * whose handler checks the package language before installing. Activation rebuilds the copies when
 * the client jar's time changes, and closing only hides to the tray unless the exit menu has set
 * exiting.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using WakfuLancher.Properties;

namespace WakfuLancher
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 启动器自己的文件目录（客户端副本与语言包）
        /// </summary>
        public static string setup_path = Application.StartupPath + "\\i18n\\";
        /// <summary>
        /// 语言包下载用的临时文件
        /// </summary>
        public static string tempFileName
        {
            get
            {
                return setup_path + "update.tmp";
            }
        }
        /// <summary>
        /// Public and static so it can be set before the form exists; Form1_Load overwrites it from
        /// settings and every launch and client-time check appends lib\wakfu-client.jar to it.
        /// </summary>
        public static string game_path = "";
        /// <summary>
        /// Stays empty until settings or the Beta button supply a folder; IsBetaReady and
        /// btnBeta_Click test it for lib\wakfu-client.jar.
        /// </summary>
        public static string game_path_beta = "";

        /// <summary>
        /// One client serves both the ver.txt check and the package download, so CheckUpdate
        /// refuses to start while either is running.
        /// </summary>
        WebClient wc = new WebClient();
        /// <summary>
        /// 正在下载的语言包
        /// </summary>
        i18n downloading;
        /// <summary>
        /// Filled from ver.txt; until the server answers they stay empty, and OpenUrl ignores empty
        /// values, so the links do nothing before then.
        /// </summary>
        string member = "";
        string help = "";
        string forum = "";
        /// <summary>
        /// 上次看到的游戏客户端时间
        /// </summary>
        DateTime clientTime;
        /// <summary>
        /// 退出菜单才真正关闭窗口，否则关闭只是隐藏到托盘
        /// </summary>
        bool exiting = false;

        public Form1()
        {
            InitializeComponent();
            wc.Encoding = Encoding.UTF8;
            wc.DownloadStringCompleted += new DownloadStringCompletedEventHandler(wc_DownloadStringCompleted);
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
        }

        /// <summary>
        /// 去掉只读属性后删除文件
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                // File.Delete throws on a read-only file, so the flag is cleared first; a missing
                // path is skipped without error.
                if ((File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(path, FileAttributes.Normal);
                }
                File.Delete(path);
            }
        }

        private static bool IsBetaReady()
        {
            // Needs both the setting and an installed beta client; with an empty game_path_beta
            // the tested path becomes \lib\wakfu-client.jar.
            return Settings.Default.EnableBeta && File.Exists(game_path_beta + "\\lib\\wakfu-client.jar");
        }

        /// <summary>
        /// 检查正式服的客户端副本，启用Beta且已安装时也检查Beta的
        /// </summary>
        private static void CheckClients()
        {
            I18nManager.CheckSetup();
            // The beta copy is only touched when beta is ready, so a missing beta install costs
            // nothing here.
            if (IsBetaReady())
            {
                I18nManager.CheckSetupBeta();
            }
        }

        /// <summary>
        /// 游戏客户端的时间，没有客户端时为 DateTime.MinValue
        /// </summary>
        private static DateTime GetClientTime()
        {
            string jar = game_path + "\\lib\\wakfu-client.jar";
            // DateTime.MinValue stands for no client, which Form1_Activated and pictureBox1_Paint
            // both test for.
            return File.Exists(jar) ? DosTime.GetDateTime(jar) : DateTime.MinValue;
        }

        /// <summary>
        /// 选择游戏目录，取消时返回空字符串
        /// </summary>
        private static string AskFolder(string description)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = description;
            // A cancel returns an empty string, which callers treat as keeping the old path.
            return fbd.ShowDialog() == DialogResult.OK ? fbd.SelectedPath : "";
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.Text = version.appName + " " + version.appVer;

            game_path = Settings.Default.GamePath;
            // The saved path is only replaced when it lacks the client jar and the user picks a
            // folder; on cancel the saved value is kept.
            if (!File.Exists(game_path + "\\lib\\wakfu-client.jar"))
            {
                string path = AskFolder("请选择Wakfu游戏目录");
                if (path != "")
                {
                    game_path = path;
                    Settings.Default.GamePath = game_path;
                    Settings.Default.Save();
                }
            }
            game_path_beta = Settings.Default.GamePathBeta;

            I18nManager.Load(cob_lang);
            // Packages must already be in the combo box; selecting index 0 raises
            // cob_lang_SelectedIndexChanged, which sets I18nManager.SelectIndex and relays out the
            // buttons.
            cob_lang.SelectedIndex = 0;
            I18nManager.Init();
            CheckClients();
            // Recorded after the copies are checked, so the first Activated event sees an
            // unchanged time and does not rebuild them again.
            clientTime = GetClientTime();
            CheckUpdate();
        }

        private void AddLine(string text)
        {
            richTextBox1.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// 读取汉化服务器的 ver.txt，完成后在 wc_DownloadStringCompleted 中处理
        /// </summary>
        private void CheckUpdate()
        {
            // A busy client means a check or download is still in progress; the request is
            // dropped, not queued.
            if (wc.IsBusy)
            {
                return;
            }
            wc.DownloadStringAsync(new Uri(Settings.Default.UpdateUrl + "ver.txt"));
        }

        private void wc_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // On failure the package versions keep their old values and nothing is downloaded.
            if (e.Error != null)
            {
                AddLine("无法连接汉化服务器，请稍后再试。");
                return;
            }
            string qun = "";
            // Each line is key=value, split at the first '=' so values may contain '='. Trim also
            // strips the '\r' of CRLF lines, and lines without '=' are skipped. For example
            // "ch=240303.1405" sets package ch's newest version to 240303.1405.
            foreach (string line in e.Result.Split('\n'))
            {
                int i = line.IndexOf('=');
                if (i < 0)
                {
                    continue;
                }
                string key = line.Substring(0, i).Trim();
                string value = line.Substring(i + 1).Trim();
                switch (key)
                {
                    case "qun":
                        qun = value;
                        break;
                    case "member":
                        member = value;
                        break;
                    case "help":
                        help = value;
                        break;
                    case "forum":
                        forum = value;
                        break;
                    default:
                        // Any other key is taken as a package code; keys matching no package are
                        // ignored, and a repeated key keeps its last value.
                        foreach (i18n p in I18nManager.List)
                        {
                            if (p.code == key)
                            {
                                p.new_ver_datetime = value;
                            }
                        }
                        break;
                }
            }
            // Replaces the whole log, so any earlier messages are lost.
            richTextBox1.Text = version.addQunText(qun);
            Settings.Default.EnableExtUrl = forum != "";
            // Mono 的数据绑定不跟随设置的改动
            linkLabel1.Visible = Settings.Default.EnableExtUrl;

            i18n cur = I18nManager.Current;
            // Only the selected package is downloaded; the others just get their newest version
            // recorded for display.
            if (cur.IsNeedUpdate())
            {
                AddLine("正在下载" + cur.name + " " + cur.new_ver_datetime + " ...");
                // Remembered so wc_DownloadFileCompleted knows which package the finished file
                // belongs to.
                downloading = cur;
                cur.Update(wc, Settings.Default.UpdateUrl + cur.code + "/i18n_jp.jar");
            }
            else
            {
                AddLine(cur.name + "已是最新版。");
            }
            // Repaints so the new version numbers appear.
            pictureBox1.Invalidate();
        }

        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // A failed download deletes the temp file and leaves the installed package as it
                // was.
                AddLine(downloading.name + "下载出错：" + e.Error.Message);
                DeleteFile(tempFileName);
                return;
            }
            string language = "";
            // Any failure reading the info, such as a file that is not a zip, leaves language
            // empty, which then fails the check below.
            try
            {
                language = new ReadXmlInfo(tempFileName).language;
            }
            catch (Exception)
            {
            }
            // The declared language must equal the code the file was fetched for; a jar declaring
            // "tw" fetched for "ch" is deleted, not installed.
            if (language != downloading.code)
            {
                AddLine(downloading.name + "语言包有误，未安装。");
                DeleteFile(tempFileName);
                return;
            }
            downloading.UpdateCompleted();
            AddLine(downloading.name + "已更新到 " + downloading.cur_ver_datetime + "。");
            pictureBox1.Invalidate();
        }

        private void Form1_Layout(object sender, LayoutEventArgs e)
        {
            // InitializeComponent 时语言包还没载入
            if (I18nManager.List.Count == 0)
            {
                return;
            }
            // The Beta button replaces the main one only for the package coded cs while beta is
            // enabled; textBox1 is shown exactly when checkBox1 is hidden.
            bool beta = Settings.Default.EnableBeta && I18nManager.Current.code == "cs";
            btnBeta.Visible = beta;
            btnMain.Visible = !beta;
            textBox1.Visible = !checkBox1.Visible;
        }

        private void cob_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            I18nManager.SelectIndex = cob_lang.SelectedIndex;
            PerformLayout();
            pictureBox1.Invalidate();
        }

        private void linkLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click reveals the hidden checkBox1; the relayout then hides textBox1 in its
            // place.
            if (e.Button == MouseButtons.Right)
            {
                checkBox1.Visible = true;
                PerformLayout();
            }
        }

        private void checkBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click hides the checkbox again; a left click saves settings and, if beta has
            // just become ready, checks the beta copy at once.
            if (e.Button == MouseButtons.Right)
            {
                checkBox1.Visible = false;
            }
            else if (e.Button == MouseButtons.Left)
            {
                Settings.Default.Save();
                if (IsBetaReady())
                {
                    I18nManager.CheckSetupBeta();
                }
            }
            PerformLayout();
        }

        /// <summary>
        /// 旧版本的64位Java选项，本窗口已没有该选项
        /// </summary>
        public void rb_java64_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btn_update_Click(object sender, EventArgs e)
        {
            CheckUpdate();
        }

        /// <summary>
        /// 用选中的语言包和客户端副本启动游戏的Java
        /// </summary>
        private void StartGame(string game, string client)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(game + "\\jre\\bin\\javaw.exe");
                psi.UseShellExecute = false;
                psi.WorkingDirectory = game;
                // Java searches the classpath in order, so the selected package's i18n_jp.jar and
                // the rebuilt client copy come before the game's lib\*. For package ch this gives
                // setup_path\ch\i18n_jp.jar;setup_path\wakfu-client.jar;game\lib\*.
                psi.Arguments = "-cp \"" + setup_path + I18nManager.Current.code + "\\i18n_jp.jar;" + client + ";" + game + "\\lib\\*\" com.ankamagames.wakfu.client.WakfuClient";
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                // Any start failure, such as a missing javaw.exe, is shown in a box instead of
                // ending the launcher.
                MessageBox.Show("启动游戏出错：" + ex.Message, "异常");
            }
        }

        private void btnMain_Click(object sender, EventArgs e)
        {
            StartGame(game_path, setup_path + "wakfu-client.jar");
        }

        private void btnBeta_Click(object sender, EventArgs e)
        {
            // An invalid beta folder makes the user choose one; cancel aborts the launch, while a
            // chosen folder is saved and its copy built before starting.
            if (!File.Exists(game_path_beta + "\\lib\\wakfu-client.jar"))
            {
                string path = AskFolder("请选择Wakfu Beta测试服游戏目录");
                if (path == "")
                {
                    return;
                }
                game_path_beta = path;
                Settings.Default.GamePathBeta = game_path_beta;
                Settings.Default.Save();
                I18nManager.CheckSetupBeta();
            }
            StartGame(game_path_beta, setup_path + "beta\\wakfu-client.jar");
        }

        /// <summary>
        /// 游戏更新后重建客户端副本并重读语言包
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            DateTime t = GetClientTime();
            // Runs on every activation but acts only when the jar's time changed; a vanished jar
            // (MinValue) is ignored and the old time is kept.
            if (t == DateTime.MinValue || t == clientTime)
            {
                return;
            }
            clientTime = t;
            CheckClients();
            // Packages are reinitialised after the copies, so they are rebuilt from the updated
            // client.
            I18nManager.Init();
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Paint can run before Form1_Load has filled the list, when Current has nothing to
            // return.
            if (I18nManager.List.Count == 0)
            {
                return;
            }
            i18n cur = I18nManager.Current;
            string text = "语言包：" + cur.name + Environment.NewLine + Environment.NewLine
                + "当前版本：" + (cur.cur_ver_datetime != "" ? cur.cur_ver_datetime : "未安装") + Environment.NewLine + Environment.NewLine
                + "最新版本：" + (cur.new_ver_datetime != "" ? cur.new_ver_datetime : "未知") + Environment.NewLine + Environment.NewLine
                + "游戏版本：" + (clientTime != DateTime.MinValue ? clientTime.ToString("yyyy-MM-dd HH:mm") : "未知");
            e.Graphics.DrawString(text, this.Font, Brushes.Black, 0, 0);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; the exit menu sets exiting first, and other close
            // reasons such as shutdown pass through.
            if (e.CloseReason == CloseReason.UserClosing && !exiting)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hides the tray icon so it does not linger after the process ends.
            notifyIcon.Visible = false;
            Settings.Default.Save();
        }

        private void ShowWindow()
        {
            Show();
            // Activate also raises Activated, so reopening from the tray runs the client-time
            // check.
            Activate();
        }

        /// <summary>
        /// 用系统浏览器打开网址
        /// </summary>
        private static void OpenUrl(string url)
        {
            if (url == "")
            {
                return;
            }
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开网页出错：" + ex.Message, "异常");
            }
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            ShowWindow();
        }

        private void 显示窗口ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWindow();
        }

        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWindow();
            // The about text includes the member value from ver.txt, empty if the server has not
            // answered.
            richTextBox1.Text = version.addVerText(member);
        }

        private void wakfuHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenUrl(help);
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Must be set before Close, or FormClosing would cancel the close and only hide.
            exiting = true;
            Close();
        }

        private void lb_help_Click(object sender, EventArgs e)
        {
            OpenUrl(help);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrl(forum);
        }

        /// <summary>
        /// 从当前选中处往后找，找不到时从头再找
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            string text = textBox1.Text;
            if (text == "")
            {
                return;
            }
            // The search starts after the current selection, so repeated finds step forward. In
            // "abc xyz abc", with the match at 0 selected, the next search starts at 3 and finds
            // 8. The one after that finds nothing past 11 and wraps to 0.
            int i = richTextBox1.Find(text, richTextBox1.SelectionStart + richTextBox1.SelectionLength, RichTextBoxFinds.None);
            if (i < 0)
            {
                i = richTextBox1.Find(text, 0, RichTextBoxFinds.None);
            }
            if (i < 0)
            {
                MessageBox.Show("找不到“" + text + "”", "搜索");
                return;
            }
            // Mono 的 Find 不会选中找到的文字
            richTextBox1.Select(i, text.Length);
            richTextBox1.ScrollToCaret();
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box acts like clicking the find button.
            if (e.KeyCode == Keys.Enter)
            {
                btnFind_Click(sender, e);
            }
        }
    }
}
