namespace lanneTra.form
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tlp_formUI = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_formUI_titlebar = new System.Windows.Forms.TableLayoutPanel();
            this.pl_cmm = new System.Windows.Forms.Panel();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_max = new System.Windows.Forms.Button();
            this.btn_settings = new System.Windows.Forms.Button();
            this.btn_min = new System.Windows.Forms.Button();
            this.lb_txt_title = new System.Windows.Forms.Label();
            this.pl_web = new System.Windows.Forms.Panel();
            this.tlp_formUI.SuspendLayout();
            this.tlp_formUI_titlebar.SuspendLayout();
            this.pl_cmm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_formUI
            // 
            this.tlp_formUI.ColumnCount = 1;
            this.tlp_formUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_formUI.Controls.Add(this.tlp_formUI_titlebar, 0, 0);
            this.tlp_formUI.Controls.Add(this.pl_web, 0, 1);
            this.tlp_formUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_formUI.Location = new System.Drawing.Point(0, 0);
            this.tlp_formUI.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_formUI.Name = "tlp_formUI";
            this.tlp_formUI.RowCount = 2;
            this.tlp_formUI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlp_formUI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_formUI.Size = new System.Drawing.Size(1200, 800);
            this.tlp_formUI.TabIndex = 0;
            // 
            // tlp_formUI_titlebar
            // 
            this.tlp_formUI_titlebar.BackColor = System.Drawing.Color.FromArgb(99, 168, 245);
            this.tlp_formUI_titlebar.ColumnCount = 3;
            this.tlp_formUI_titlebar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tlp_formUI_titlebar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_formUI_titlebar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 148F));
            this.tlp_formUI_titlebar.Controls.Add(this.pl_cmm, 2, 0);
            this.tlp_formUI_titlebar.Controls.Add(this.lb_txt_title, 1, 0);
            this.tlp_formUI_titlebar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_formUI_titlebar.Location = new System.Drawing.Point(0, 0);
            this.tlp_formUI_titlebar.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_formUI_titlebar.Name = "tlp_formUI_titlebar";
            this.tlp_formUI_titlebar.RowCount = 1;
            this.tlp_formUI_titlebar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_formUI_titlebar.Size = new System.Drawing.Size(1200, 35);
            this.tlp_formUI_titlebar.TabIndex = 0;
            // 
            // pl_cmm
            // 
            this.pl_cmm.Controls.Add(this.btn_close);
            this.pl_cmm.Controls.Add(this.btn_max);
            this.pl_cmm.Controls.Add(this.btn_settings);
            this.pl_cmm.Controls.Add(this.btn_min);
            this.pl_cmm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_cmm.Location = new System.Drawing.Point(1052, 0);
            this.pl_cmm.Margin = new System.Windows.Forms.Padding(0);
            this.pl_cmm.Name = "pl_cmm";
            this.pl_cmm.Size = new System.Drawing.Size(148, 35);
            this.pl_cmm.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.BackgroundImage = global::lanneTra.Properties.Resources.close_def;
            this.btn_close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(203, 17, 9);
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(232, 19, 12);
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(111, 0);
            this.btn_close.Margin = new System.Windows.Forms.Padding(0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(37, 35);
            this.btn_close.TabIndex = 2;
            this.btn_close.Tag = "btn_close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_max
            // 
            this.btn_max.BackgroundImage = global::lanneTra.Properties.Resources.max_def;
            this.btn_max.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_max.FlatAppearance.BorderSize = 0;
            this.btn_max.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(118, 183, 247);
            this.btn_max.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 174, 243);
            this.btn_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_max.Location = new System.Drawing.Point(74, 0);
            this.btn_max.Margin = new System.Windows.Forms.Padding(0);
            this.btn_max.Name = "btn_max";
            this.btn_max.Size = new System.Drawing.Size(37, 35);
            this.btn_max.TabIndex = 1;
            this.btn_max.Tag = "btn_max";
            this.btn_max.UseVisualStyleBackColor = true;
            this.btn_max.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_settings
            // 
            this.btn_settings.BackgroundImage = global::lanneTra.Properties.Resources.settings_def;
            this.btn_settings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_settings.FlatAppearance.BorderSize = 0;
            this.btn_settings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(118, 183, 247);
            this.btn_settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 174, 243);
            this.btn_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_settings.Location = new System.Drawing.Point(0, 0);
            this.btn_settings.Margin = new System.Windows.Forms.Padding(0);
            this.btn_settings.Name = "btn_settings";
            this.btn_settings.Size = new System.Drawing.Size(37, 35);
            this.btn_settings.TabIndex = 0;
            this.btn_settings.Tag = "btn_settings";
            this.btn_settings.UseVisualStyleBackColor = true;
            this.btn_settings.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_min
            // 
            this.btn_min.BackgroundImage = global::lanneTra.Properties.Resources.min_def;
            this.btn_min.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.btn_min.FlatAppearance.BorderSize = 0;
            this.btn_min.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(118, 183, 247);
            this.btn_min.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(111, 174, 243);
            this.btn_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_min.Location = new System.Drawing.Point(37, 0);
            this.btn_min.Margin = new System.Windows.Forms.Padding(0);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(37, 35);
            this.btn_min.TabIndex = 0;
            this.btn_min.Tag = "btn_min";
            this.btn_min.UseVisualStyleBackColor = true;
            this.btn_min.Click += new System.EventHandler(this.btn_Click);
            // 
            // lb_txt_title
            // 
            this.lb_txt_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_txt_title.Font = new System.Drawing.Font("新宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_txt_title.ForeColor = System.Drawing.Color.White;
            this.lb_txt_title.Location = new System.Drawing.Point(5, 0);
            this.lb_txt_title.Margin = new System.Windows.Forms.Padding(0);
            this.lb_txt_title.Name = "lb_txt_title";
            this.lb_txt_title.Size = new System.Drawing.Size(1047, 35);
            this.lb_txt_title.TabIndex = 2;
            this.lb_txt_title.Text = "收银端";
            this.lb_txt_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_txt_title.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.btn_BarClick);
            this.lb_txt_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Frm_oem_MouseDown);
            this.lb_txt_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Frm_oem_MouseMove);
            this.lb_txt_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Frm_oem_MouseUp);
            // 
            // pl_web
            // 
            this.pl_web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_web.Location = new System.Drawing.Point(0, 35);
            this.pl_web.Margin = new System.Windows.Forms.Padding(0);
            this.pl_web.Name = "pl_web";
            this.pl_web.Size = new System.Drawing.Size(1200, 765);
            this.pl_web.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tlp_formUI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收银端";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tlp_formUI.ResumeLayout(false);
            this.tlp_formUI_titlebar.ResumeLayout(false);
            this.pl_cmm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp_formUI;
        private System.Windows.Forms.TableLayoutPanel tlp_formUI_titlebar;
        private System.Windows.Forms.Panel pl_cmm;
        private System.Windows.Forms.Button btn_min;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_max;
        private System.Windows.Forms.Panel pl_web;
        private System.Windows.Forms.Label lb_txt_title;
        private System.Windows.Forms.Button btn_settings;
    }
}
