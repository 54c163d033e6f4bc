namespace WakfuLancher
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btn_find = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lb_help = new System.Windows.Forms.Label();
            this.lb_lang = new System.Windows.Forms.Label();
            this.cob_lang = new System.Windows.Forms.ComboBox();
            this.btn_update = new System.Windows.Forms.Button();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.显示窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wakfuHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.btnBeta = new WakfuLancher.NoFocusCueButton();
            this.btnMain = new WakfuLancher.NoFocusCueButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.notifyIconMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_find
            // 
            this.btn_find.BackColor = System.Drawing.Color.Transparent;
            this.btn_find.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_find.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_find.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_find.Location = new System.Drawing.Point(145, 154);
            this.btn_find.Name = "btn_find";
            this.btn_find.Size = new System.Drawing.Size(109, 33);
            this.btn_find.TabIndex = 19;
            this.btn_find.Text = "》搜索";
            this.btn_find.UseVisualStyleBackColor = false;
            this.btn_find.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 160);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(127, 21);
            this.textBox1.TabIndex = 18;
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(127)))));
            this.richTextBox1.Location = new System.Drawing.Point(1, 330);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(278, 145);
            this.richTextBox1.TabIndex = 20;
            this.richTextBox1.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(10, 43);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(254, 110);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // lb_help
            // 
            this.lb_help.AutoSize = true;
            this.lb_help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_help.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_help.Location = new System.Drawing.Point(178, 19);
            this.lb_help.Name = "lb_help";
            this.lb_help.Size = new System.Drawing.Size(65, 12);
            this.lb_help.TabIndex = 3;
            this.lb_help.Text = "汉化帮助 >>";
            this.lb_help.Click += new System.EventHandler(this.lb_help_Click);
            // 
            // lb_lang
            // 
            this.lb_lang.AutoSize = true;
            this.lb_lang.Location = new System.Drawing.Point(8, 20);
            this.lb_lang.Name = "lb_lang";
            this.lb_lang.Size = new System.Drawing.Size(65, 12);
            this.lb_lang.TabIndex = 7;
            this.lb_lang.Text = "游戏语言：";
            // 
            // cob_lang
            // 
            this.cob_lang.BackColor = System.Drawing.SystemColors.Control;
            this.cob_lang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cob_lang.ForeColor = System.Drawing.Color.Black;
            this.cob_lang.FormattingEnabled = true;
            this.cob_lang.Location = new System.Drawing.Point(75, 15);
            this.cob_lang.Name = "cob_lang";
            this.cob_lang.Size = new System.Drawing.Size(95, 20);
            this.cob_lang.TabIndex = 8;
            this.cob_lang.SelectedIndexChanged += new System.EventHandler(this.cob_lang_SelectedIndexChanged);
            // 
            // btn_update
            // 
            this.btn_update.BackColor = System.Drawing.Color.Transparent;
            this.btn_update.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_update.Cursor = System.Windows.Forms.Cursors.Default;
            this.btn_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_update.Location = new System.Drawing.Point(145, 285);
            this.btn_update.Name = "btn_update";
            this.btn_update.Size = new System.Drawing.Size(109, 33);
            this.btn_update.TabIndex = 2;
            this.btn_update.Text = "》汉化检查";
            this.btn_update.UseVisualStyleBackColor = false;
            this.btn_update.Click += new System.EventHandler(this.btn_update_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Tag = "";
            this.notifyIcon.Text = "Wakfu汉化启动器";
            this.notifyIcon.Visible = true;
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            // 
            // notifyIconMenu
            // 
            this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示窗口ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.wakfuHelpToolStripMenuItem,
            this.toolStripSeparator1,
            this.退出ToolStripMenuItem});
            this.notifyIconMenu.Name = "notifyIconMenu";
            this.notifyIconMenu.Size = new System.Drawing.Size(155, 98);
            // 
            // 显示窗口ToolStripMenuItem
            // 
            this.显示窗口ToolStripMenuItem.Name = "显示窗口ToolStripMenuItem";
            this.显示窗口ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.显示窗口ToolStripMenuItem.Text = "显示窗口";
            this.显示窗口ToolStripMenuItem.Click += new System.EventHandler(this.显示窗口ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // wakfuHelpToolStripMenuItem
            // 
            this.wakfuHelpToolStripMenuItem.Name = "wakfuHelpToolStripMenuItem";
            this.wakfuHelpToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.wakfuHelpToolStripMenuItem.Text = "汉化帮助";
            this.wakfuHelpToolStripMenuItem.Click += new System.EventHandler(this.wakfuHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(10, 311);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "系统提示";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = global::WakfuLancher.Properties.Settings.Default.EnableBeta;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WakfuLancher.Properties.Settings.Default, "EnableBeta", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Location = new System.Drawing.Point(9, 161);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(131, 16);
            this.checkBox1.TabIndex = 21;
            this.checkBox1.Text = "游戏Beta测试服(右键)";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkBox1_MouseUp);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", global::WakfuLancher.Properties.Settings.Default, "EnableExtUrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel1.Location = new System.Drawing.Point(74, 315);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(35, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "官方论坛";
            this.linkLabel1.Visible = global::WakfuLancher.Properties.Settings.Default.EnableExtUrl;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseDown);
            // 
            // btnBeta
            // 
            this.btnBeta.BackColor = System.Drawing.Color.Transparent;
            this.btnBeta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBeta.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnBeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeta.Location = new System.Drawing.Point(145, 221);
            this.btnBeta.Name = "btnBeta";
            this.btnBeta.Size = new System.Drawing.Size(109, 33);
            this.btnBeta.TabIndex = 17;
            this.btnBeta.Text = "》游戏Beta测试服";
            this.btnBeta.UseVisualStyleBackColor = false;
            this.btnBeta.Click += new System.EventHandler(this.btnBeta_Click);
            // 
            // btnMain
            // 
            this.btnMain.BackColor = System.Drawing.Color.Transparent;
            this.btnMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMain.Location = new System.Drawing.Point(145, 220);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(109, 33);
            this.btnMain.TabIndex = 16;
            this.btnMain.Text = "》游戏正式服";
            this.btnMain.UseVisualStyleBackColor = false;
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_find;
            this.ClientSize = new System.Drawing.Size(284, 478);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnBeta);
            this.Controls.Add(this.btnMain);
            this.Controls.Add(this.btn_find);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btn_update);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.cob_lang);
            this.Controls.Add(this.lb_lang);
            this.Controls.Add(this.lb_help);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("AllowTransparency", global::WakfuLancher.Properties.Settings.Default, "AllowTransparency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wakfu汉化启动器";
            this.TransparencyKey = System.Drawing.SystemColors.ControlDark;
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Form1_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.notifyIconMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WakfuLancher.NoFocusCueButton btnMain;
        private WakfuLancher.NoFocusCueButton btnBeta;
        private System.Windows.Forms.Button btn_find;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_help;
        private System.Windows.Forms.Label lb_lang;
        private System.Windows.Forms.ComboBox cob_lang;
        private System.Windows.Forms.Button btn_update;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip notifyIconMenu;
        private System.Windows.Forms.ToolStripMenuItem 显示窗口ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wakfuHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
