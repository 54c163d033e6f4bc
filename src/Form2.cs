/*
 * Downloads a zip archive with a shared WebClient, shows percentage progress, then extracts it
 * into the application startup folder. There are two parallel flows: Setup64Java handles
 * jre64.zip, and Setup64File handles file64.zip and then moves the extracted amd64 folder under
 * the game directory. Each flow attaches its own progress and completion handlers, and those
 * handlers pass UI updates to progressBar1's thread through Invoke. If the archive already exists
 * locally, the download is skipped and the install step runs at once. Closing the form cancels any
 * download, disposes the WebClient and deletes both archives.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace WakfuLancher
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Set by both setup methods; only the patch flow uses it, to call back into the caller
        /// after installing.
        /// </summary>
        private Form1 form;
        /// <summary>
        /// Both flows share this client, and Form2_FormClosing disposes it.
        /// </summary>
        WebClient wc = new WebClient();
        public Form2()
        {
            InitializeComponent();
        }

        private void wc_J6DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Invoke runs the update on the thread that owns progressBar1, because controls may
            // only be changed from their UI thread.
            dpcDelegate f = new dpcDelegate(wc_J6ProgressChanged);
            this.progressBar1.Invoke(f, e);
        }
        private delegate void dpcDelegate(DownloadProgressChangedEventArgs e);

        private void wc_J6ProgressChanged(DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs from 0 to 100, which fits the bar's default range; for
            // example, 42 shows "正在下载 42%".
            progressBar1.Value = e.ProgressPercentage;
            this.label1.Text = "正在下载 " + progressBar1.Value + "%";
        }

        /// <summary>
        /// 下载被取消或出错时返回 true，出错时在 label1 显示原因
        /// </summary>
        private bool DownloadFailed(AsyncCompletedEventArgs e)
        {
            // 关闭窗口时下载被取消，下载的文件由 Form2_FormClosing 删除
            if (e.Cancelled)
            {
                return true;
            }
            if (e.Error != null)
            {
                this.label1.Text = "下载出错：" + e.Error.Message;
                return true;
            }
            return false;
        }

        private void wc_J6DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // On cancel or error the install step is skipped, and the form stays open showing any
            // error text.
            if (DownloadFailed(e))
            {
                return;
            }
            dcDelegate f = new dcDelegate(wc_J6Completed);
            this.progressBar1.Invoke(f);
        }
        private delegate void dcDelegate();

        private void wc_J6Completed()
        {
            this.label1.Text = "正在安装";
            // The check is repeated here because this method is also reached directly from
            // Setup64Java when the zip already exists.
            if (File.Exists("jre64.zip")){
                FastZip fz = new FastZip();
                fz.ExtractZip("jre64.zip", Application.StartupPath, "");
            }
            // Close raises Form2_FormClosing, which deletes the archive that was just extracted.
            if (System.Windows.Forms.MessageBox.Show("64位Java安装完成", "提示", System.Windows.Forms.MessageBoxButtons.OK) == DialogResult.OK){
                this.Hide();
                this.Close();
            }
        }

        public void Setup64Java(string url, Form1 f)
        {
            form = f;
            // A zip left over from an earlier run is reused as is, without being downloaded again.
            if (File.Exists("jre64.zip")){
                wc_J6Completed();
                return;
            }
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_J6DownloadProgressChanged);
            wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(wc_J6DownloadCompleted);
            // The file name is appended directly to url, so url must already end in a slash.
            wc.DownloadFileAsync(new Uri(url + "jre64.zip"), "jre64.zip");
        }

        private void wc_F6DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            dpcDelegate f = new dpcDelegate(wc_F6ProgressChanged);
            this.progressBar1.Invoke(f, e);
        }

        private void wc_F6ProgressChanged(DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            this.label1.Text = "正在下载 " + progressBar1.Value + "%";
        }

        private void wc_F6DownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (DownloadFailed(e))
            {
                return;
            }
            dcDelegate f = new dcDelegate(wc_F6Completed);
            this.progressBar1.Invoke(f);
        }

        private void wc_F6Completed()
        {
            this.label1.Text = "正在安装";
            if (File.Exists("file64.zip"))
            {
                FastZip fz = new FastZip();
                fz.ExtractZip("file64.zip", Application.StartupPath, "");
                // Directory.Move throws if the target folder already exists, so a second install
                // over an existing patch fails here.
                Directory.Move(Application.StartupPath + "\\amd64", Application.StartupPath + "\\game\\natives\\win32\\amd64");
            }
            if (System.Windows.Forms.MessageBox.Show("64位补丁安装完成", "提示", System.Windows.Forms.MessageBoxButtons.OK) == DialogResult.OK)
            {
                this.Hide();
                // The caller is notified after hiding and before closing, and null is passed for
                // both handler arguments.
                form.rb_java64_CheckedChanged(null, null);
                this.Close();
            }
        }

        public void Setup64File(string url, Form1 f)
        {
            form = f;
            if (File.Exists("file64.zip"))
            {
                wc_F6Completed();
                return;
            }
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_F6DownloadProgressChanged);
            wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(wc_F6DownloadCompleted);
            wc.DownloadFileAsync(new Uri(url + "file64.zip"), "file64.zip");
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling raises DownloadFileCompleted with Cancelled set, so DownloadFailed
            // returns early and no install runs.
            wc.CancelAsync();
            wc.Dispose();
            try
            {
                if (File.Exists("jre64.zip"))
                {
                    // The read-only flag is cleared first because File.Delete throws
                    // UnauthorizedAccessException on read-only files.
                    if ((File.GetAttributes("jre64.zip") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        File.SetAttributes("jre64.zip", FileAttributes.Normal);
                    }
                    File.Delete("jre64.zip");
                }
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show("删除jre64.zip出错");
            }
            // Each archive gets its own try block, so a failure on jre64.zip does not stop the
            // deletion of file64.zip.
            try
            {
                if (File.Exists("file64.zip"))
                {
                    if ((File.GetAttributes("file64.zip") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        File.SetAttributes("file64.zip", FileAttributes.Normal);
                    }
                    File.Delete("file64.zip");
                }
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show("删除file64.zip出错");
            }
        }
    }
}
