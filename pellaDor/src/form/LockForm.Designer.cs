namespace pellaDor.form
{
    partial class LockForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.Panel_right_login = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.errLbl = new System.Windows.Forms.Label();
            this.panel_login_box = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label_scan_tipstxt = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_shutdownTime = new System.Windows.Forms.Label();
            this.toolTip_info = new System.Windows.Forms.ToolTip(this.components);
            this.btn_tab_scan = new System.Windows.Forms.Button();
            this.btn_tab_acc = new System.Windows.Forms.Button();
            this.pictureBox_qrcode = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txt_account = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.btn_tab_acc_login = new System.Windows.Forms.Button();
            this.pictureBox_tips_pcname = new System.Windows.Forms.PictureBox();
            this.btn_reboot = new System.Windows.Forms.Button();
            this.btn_shutdown = new System.Windows.Forms.Button();
            this.panel_lock_bg = new System.Windows.Forms.Panel();
            this.mainLayoutPanel.SuspendLayout();
            this.Panel_right_login.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_login_box.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_qrcode)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tips_pcname)).BeginInit();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.mainLayoutPanel.Controls.Add(this.Panel_right_login, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.panel_lock_bg, 0, 0);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.ForeColor = System.Drawing.Color.Transparent;
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.RowCount = 1;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(1161, 788);
            this.mainLayoutPanel.TabIndex = 0;
            this.mainLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mainLayoutPanel_Paint);
            // 
            // Panel_right_login
            // 
            this.Panel_right_login.BackColor = System.Drawing.Color.Transparent;
            this.Panel_right_login.Controls.Add(this.tableLayoutPanel1);
            this.Panel_right_login.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_right_login.Location = new System.Drawing.Point(761, 0);
            this.Panel_right_login.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_right_login.Name = "Panel_right_login";
            this.Panel_right_login.Size = new System.Drawing.Size(400, 788);
            this.Panel_right_login.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(55, 41, 94);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 500F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 788);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.errLbl);
            this.panel1.Controls.Add(this.panel_login_box);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 144);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 500);
            this.panel1.TabIndex = 0;
            // 
            // errLbl
            // 
            this.errLbl.BackColor = System.Drawing.Color.Transparent;
            this.errLbl.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.errLbl.ForeColor = System.Drawing.Color.Black;
            this.errLbl.Location = new System.Drawing.Point(21, 420);
            this.errLbl.Name = "errLbl";
            this.errLbl.Size = new System.Drawing.Size(358, 30);
            this.errLbl.TabIndex = 6;
            this.errLbl.Text = "系统正在初始化……";
            this.errLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_login_box
            // 
            this.panel_login_box.Controls.Add(this.btn_tab_scan);
            this.panel_login_box.Controls.Add(this.btn_tab_acc);
            this.panel_login_box.Controls.Add(this.panel2);
            this.panel_login_box.Location = new System.Drawing.Point(20, 20);
            this.panel_login_box.Margin = new System.Windows.Forms.Padding(0);
            this.panel_login_box.Name = "panel_login_box";
            this.panel_login_box.Size = new System.Drawing.Size(360, 380);
            this.panel_login_box.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(360, 300);
            this.panel2.TabIndex = 13;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 30);
            this.tabControl1.Location = new System.Drawing.Point(-3, -33);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(366, 336);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label_scan_tipstxt);
            this.tabPage1.Controls.Add(this.pictureBox_qrcode);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(358, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "扫码登录";
            // 
            // label_scan_tipstxt
            // 
            this.label_scan_tipstxt.BackColor = System.Drawing.Color.Transparent;
            this.label_scan_tipstxt.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_scan_tipstxt.ForeColor = System.Drawing.Color.DimGray;
            this.label_scan_tipstxt.Location = new System.Drawing.Point(89, 250);
            this.label_scan_tipstxt.Name = "label_scan_tipstxt";
            this.label_scan_tipstxt.Size = new System.Drawing.Size(180, 23);
            this.label_scan_tipstxt.TabIndex = 3;
            this.label_scan_tipstxt.Text = "微信扫码，快捷登录";
            this.label_scan_tipstxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pictureBox_tips_pcname);
            this.panel3.Controls.Add(this.btn_reboot);
            this.panel3.Controls.Add(this.label_shutdownTime);
            this.panel3.Controls.Add(this.btn_shutdown);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 644);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 144);
            this.panel3.TabIndex = 14;
            // 
            // label_shutdownTime
            // 
            this.label_shutdownTime.BackColor = System.Drawing.Color.Transparent;
            this.label_shutdownTime.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_shutdownTime.ForeColor = System.Drawing.Color.Black;
            this.label_shutdownTime.Location = new System.Drawing.Point(110, 100);
            this.label_shutdownTime.Name = "label_shutdownTime";
            this.label_shutdownTime.Size = new System.Drawing.Size(240, 23);
            this.label_shutdownTime.TabIndex = 13;
            this.label_shutdownTime.Text = "还剩 300 秒关机";
            this.label_shutdownTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_tab_scan
            // 
            this.btn_tab_scan.BackColor = System.Drawing.Color.Transparent;
            this.btn_tab_scan.BackgroundImage = global::pellaDor.Properties.Resources.btn_active;
            this.btn_tab_scan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_tab_scan.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_tab_scan.FlatAppearance.BorderSize = 0;
            this.btn_tab_scan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_scan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_scan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_tab_scan.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_tab_scan.Location = new System.Drawing.Point(0, 0);
            this.btn_tab_scan.Name = "btn_tab_scan";
            this.btn_tab_scan.Size = new System.Drawing.Size(180, 80);
            this.btn_tab_scan.TabIndex = 14;
            this.btn_tab_scan.Tag = "btn_tab_scan";
            this.btn_tab_scan.Text = "扫码登录";
            this.btn_tab_scan.UseVisualStyleBackColor = false;
            this.btn_tab_scan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            // 
            // btn_tab_acc
            // 
            this.btn_tab_acc.BackColor = System.Drawing.Color.Transparent;
            this.btn_tab_acc.BackgroundImage = global::pellaDor.Properties.Resources.btn_notactive_right;
            this.btn_tab_acc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_tab_acc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_tab_acc.FlatAppearance.BorderSize = 0;
            this.btn_tab_acc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_acc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_acc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_tab_acc.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_tab_acc.Location = new System.Drawing.Point(180, 0);
            this.btn_tab_acc.Name = "btn_tab_acc";
            this.btn_tab_acc.Size = new System.Drawing.Size(180, 80);
            this.btn_tab_acc.TabIndex = 15;
            this.btn_tab_acc.Tag = "btn_tab_acc";
            this.btn_tab_acc.Text = "账号登录";
            this.btn_tab_acc.UseVisualStyleBackColor = false;
            this.btn_tab_acc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            // 
            // pictureBox_qrcode
            // 
            this.pictureBox_qrcode.Location = new System.Drawing.Point(89, 50);
            this.pictureBox_qrcode.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_qrcode.Name = "pictureBox_qrcode";
            this.pictureBox_qrcode.Size = new System.Drawing.Size(180, 180);
            this.pictureBox_qrcode.TabIndex = 2;
            this.pictureBox_qrcode.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.BackgroundImage = global::pellaDor.Properties.Resources.tab_acc_bg;
            this.tabPage2.Controls.Add(this.txt_account);
            this.tabPage2.Controls.Add(this.txt_password);
            this.tabPage2.Controls.Add(this.btn_tab_acc_login);
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(358, 298);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "账号登录";
            // 
            // txt_account
            // 
            this.txt_account.BackColor = System.Drawing.Color.White;
            this.txt_account.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_account.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_account.Location = new System.Drawing.Point(69, 66);
            this.txt_account.Name = "txt_account";
            this.txt_account.Size = new System.Drawing.Size(230, 19);
            this.txt_account.TabIndex = 0;
            this.txt_account.Tag = "txt_account";
            this.txt_account.Text = "身份证/卡号";
            this.txt_account.Click += new System.EventHandler(this.txt_account_Click);
            // 
            // txt_password
            // 
            this.txt_password.BackColor = System.Drawing.Color.White;
            this.txt_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_password.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_password.Location = new System.Drawing.Point(69, 136);
            this.txt_password.Name = "txt_password";
            this.txt_password.PasswordChar = '*';
            this.txt_password.Size = new System.Drawing.Size(230, 19);
            this.txt_password.TabIndex = 1;
            this.txt_password.Tag = "txt_password";
            this.txt_password.Text = "123456";
            this.txt_password.Click += new System.EventHandler(this.txt_password_Click);
            this.txt_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.passwordTxt_KeyDown);
            // 
            // btn_tab_acc_login
            // 
            this.btn_tab_acc_login.BackgroundImage = global::pellaDor.Properties.Resources.btn_notactive_acc_login;
            this.btn_tab_acc_login.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_tab_acc_login.FlatAppearance.BorderSize = 0;
            this.btn_tab_acc_login.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_acc_login.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_tab_acc_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_tab_acc_login.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_tab_acc_login.ForeColor = System.Drawing.Color.White;
            this.btn_tab_acc_login.Location = new System.Drawing.Point(49, 200);
            this.btn_tab_acc_login.Name = "btn_tab_acc_login";
            this.btn_tab_acc_login.Size = new System.Drawing.Size(260, 45);
            this.btn_tab_acc_login.TabIndex = 2;
            this.btn_tab_acc_login.Tag = "btn_tab_acc_login";
            this.btn_tab_acc_login.Text = "登 录";
            this.btn_tab_acc_login.UseVisualStyleBackColor = true;
            this.btn_tab_acc_login.Click += new System.EventHandler(this.loginBtn_Click);
            this.btn_tab_acc_login.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_tab_acc_login.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            // 
            // pictureBox_tips_pcname
            // 
            this.pictureBox_tips_pcname.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_tips_pcname.Image = global::pellaDor.Properties.Resources.tips_pcname;
            this.pictureBox_tips_pcname.Location = new System.Drawing.Point(75, 95);
            this.pictureBox_tips_pcname.Name = "pictureBox_tips_pcname";
            this.pictureBox_tips_pcname.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_tips_pcname.TabIndex = 15;
            this.pictureBox_tips_pcname.TabStop = false;
            // 
            // btn_reboot
            // 
            this.btn_reboot.BackColor = System.Drawing.Color.Transparent;
            this.btn_reboot.BackgroundImage = global::pellaDor.Properties.Resources.btn_notactive_reboot;
            this.btn_reboot.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_reboot.FlatAppearance.BorderSize = 0;
            this.btn_reboot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_reboot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_reboot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_reboot.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reboot.ForeColor = System.Drawing.Color.Black;
            this.btn_reboot.Location = new System.Drawing.Point(50, 10);
            this.btn_reboot.Name = "btn_reboot";
            this.btn_reboot.Size = new System.Drawing.Size(120, 45);
            this.btn_reboot.TabIndex = 9;
            this.btn_reboot.TabStop = false;
            this.btn_reboot.Tag = "btn_reboot";
            this.btn_reboot.Text = "重 启";
            this.btn_reboot.UseVisualStyleBackColor = false;
            this.btn_reboot.Click += new System.EventHandler(this.btn_reboot_Click);
            this.btn_reboot.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_reboot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            // 
            // btn_shutdown
            // 
            this.btn_shutdown.BackColor = System.Drawing.Color.Transparent;
            this.btn_shutdown.BackgroundImage = global::pellaDor.Properties.Resources.btn_notactive_reboot;
            this.btn_shutdown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_shutdown.FlatAppearance.BorderSize = 0;
            this.btn_shutdown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_shutdown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_shutdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_shutdown.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_shutdown.ForeColor = System.Drawing.Color.Black;
            this.btn_shutdown.Location = new System.Drawing.Point(230, 10);
            this.btn_shutdown.Name = "btn_shutdown";
            this.btn_shutdown.Size = new System.Drawing.Size(120, 45);
            this.btn_shutdown.TabIndex = 10;
            this.btn_shutdown.TabStop = false;
            this.btn_shutdown.Tag = "btn_shutdown";
            this.btn_shutdown.Text = "关 机";
            this.btn_shutdown.UseVisualStyleBackColor = false;
            this.btn_shutdown.Click += new System.EventHandler(this.btn_shutdown_Click);
            this.btn_shutdown.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            this.btn_shutdown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
            // 
            // panel_lock_bg
            // 
            this.panel_lock_bg.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel_lock_bg.BackgroundImage = global::pellaDor.Properties.Resources._lock;
            this.panel_lock_bg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_lock_bg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_lock_bg.Location = new System.Drawing.Point(0, 0);
            this.panel_lock_bg.Margin = new System.Windows.Forms.Padding(0);
            this.panel_lock_bg.Name = "panel_lock_bg";
            this.panel_lock_bg.Size = new System.Drawing.Size(761, 788);
            this.panel_lock_bg.TabIndex = 4;
            // 
            // LockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1161, 788);
            this.Controls.Add(this.mainLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LockForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LockForm";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LockForm_FormClosing);
            this.Load += new System.EventHandler(this.LockForm_Load);
            this.mainLayoutPanel.ResumeLayout(false);
            this.Panel_right_login.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_login_box.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_qrcode)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tips_pcname)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.Panel Panel_right_login;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label_shutdownTime;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txt_account;
        private System.Windows.Forms.TextBox txt_password;
        private System.Windows.Forms.Button btn_tab_acc_login;
        private System.Windows.Forms.Button btn_reboot;
        private System.Windows.Forms.Button btn_shutdown;
        private System.Windows.Forms.Label errLbl;
        private System.Windows.Forms.Button btn_tab_acc;
        private System.Windows.Forms.Button btn_tab_scan;
        private System.Windows.Forms.Panel panel_login_box;
        private System.Windows.Forms.PictureBox pictureBox_tips_pcname;
        private System.Windows.Forms.ToolTip toolTip_info;
        private System.Windows.Forms.Panel panel_lock_bg;
        private System.Windows.Forms.Label label_scan_tipstxt;
        public System.Windows.Forms.PictureBox pictureBox_qrcode;
    }
}
