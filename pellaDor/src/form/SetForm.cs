/*
 * A configuration window for the client. The user signs in with an account and password; the
 * server returns that account's outlets, and the user picks one. The user then chooses an action
 * for checkout, a lock time and an optional start with Windows, and the choices are written to an
 * ini file beside the executable. The query handler fills the form's outlet lists and uniacid. The
 * save handler reads them, so a successful query must come before a save.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using pellaDor.util;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace pellaDor.form
{
    public class SetForm : Skin_Mac
    {
        /// <summary>
        /// Left at zero until a query returns outlets, so the save handler uses it as a sign that a
        /// query has succeeded. After a query it holds the last outlet's uniacid, not the selected
        /// one's.
        /// </summary>
        private int uniacid = 0;
        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_box1;
        private TextBox tb_pwd;
        private TextBox tb_acc;
        private Label lab_pwd;
        private Label lab_acc;
        private GroupBox gb_box2;
        private ComboBox cb_netbarname;
        private Label lab_netbarname;
        private TextBox tb_locktime;
        private Label lab_locktime;
        private ComboBox cb_checkout;
        private Label lab_checkout;
        private Label label1;
        private GroupBox xiaochengxu_box;
        private Label label4;
        private Label label3;
        private Label label2;
        private PictureBox laobanduan;
        private PictureBox shanghuduan;
        private PictureBox shouyinduan;
        private Label jishuzhichi;
        private CheckBox cb_aoturun;
        private SkinButton btn_query;
        private SkinButton btn_register;
        private SkinButton btn_save;
        /// <summary>
        /// Outlet name and gid pairs that are bound to the outlet combo box. The list is kept
        /// index-aligned with uniacids.
        /// </summary>
        private IList<DictionaryEntry> nblist = new List<DictionaryEntry>();
        /// <summary>
        /// Holds one uniacid per outlet, in the same order as nblist, so the combo box's
        /// SelectedIndex picks the matching entry.
        /// </summary>
        private IList<int> uniacids = new List<int>();
        /// <summary>
        /// The checkout choices, each a display label paired with the numeric code written to the
        /// ini as offaction.
        /// </summary>
        private IList<DictionaryEntry> shutdown = new List<DictionaryEntry>();
        public SetForm()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Sets the title from the compiled edition and fills the checkout combo box. Index 1 makes
        /// the default code 1; picking the lock option instead writes offaction=3.
        /// </summary>
        private void SetForm_Load(object sender, EventArgs e)
        {
            if (CashLibrary.model.Compilation.type==0)
            {
                this.Text = "大吧掌-客户端配置-计费版";
            }
            else
            {
                this.Text = "大吧掌-客户端配置-营销版";
            }
            //关机
            shutdown.Add(new DictionaryEntry("永不关机", -1));
            shutdown.Add(new DictionaryEntry("关机", 1));
            shutdown.Add(new DictionaryEntry("重启", 2));
            shutdown.Add(new DictionaryEntry("锁屏", 3));
            this.cb_checkout.DataSource = null;
            this.cb_checkout.DataSource = shutdown;
            this.cb_checkout.DisplayMember = "Key";
            this.cb_checkout.ValueMember = "Value";
            this.cb_checkout.SelectedIndex = 1;
        }

        /// <summary>
        /// Posts the account and password to the login endpoint and, on success, loads the returned
        /// outlets into the combo box. The query button is disabled while a request is running, so
        /// a second request cannot start.
        /// </summary>
        private async void btn_query_Click(object sender, EventArgs e)
        {
            if ("".Equals(tb_acc.Text.Trim()) || "".Equals(tb_pwd.Text.Trim()))
            {
                MessageBox.Show("输入账号信息有误，请重新输入。", "提示",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                tb_acc.Text = "";
                tb_pwd.Text = "";
                tb_acc.Focus();
                return;
            }
            btn_query.Text = "查询中…";
            btn_query.Enabled = false;
            try
            {
                string url = UrlUtil.baseUrl + "userProvider/OAuth/userLogin";
                IDictionary<string, string> p = new Dictionary<string, string>();
                p.Add("source", "2");
                p.Add("account", tb_acc.Text);
                p.Add("password", tb_pwd.Text);
                // Only the request runs on a worker thread; the controls are changed on the UI thread.
                // A null or unparsable response throws here and is reported by the catch
                // below.
                ResNetbarList<string> rd = JsonConvert.DeserializeObject<ResNetbarList<string>>(await Task.Run(() => CashLibrary.util.HttpUtil.HttpPost(url, p, 10)));
                // A state of 0 means success; any other value shows the server's des text.
                if (rd.state == 0)
                {
                    List<data> data = rd.data;
                    if (data != null && data.Count > 0)
                    {
                        // Both lists are cleared together so that their indexes stay aligned
                        // across repeated queries.
                        nblist.Clear();
                        uniacids.Clear();
                        foreach (var item in data)
                        {
                            nblist.Add(new DictionaryEntry(item.netbarname, item.gid));
                            uniacids.Add(item.uniacid);
                            uniacid = item.uniacid;
                        }
                        // The binding is reset to null first, because assigning the same list
                        // instance again would not refresh the items.
                        this.cb_netbarname.DataSource = null;
                        this.cb_netbarname.DataSource = nblist;
                        this.cb_netbarname.DisplayMember = "Key";
                        this.cb_netbarname.ValueMember = "Value";
                        this.cb_netbarname.SelectedIndex = 0;
                        MessageBox.Show("门店列表查询成功，请设置后保存。", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("门店列表查询失败，请确认是否创建门店！", "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    MessageBox.Show("INFO：" + rd.des, "提示",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("INFO：" + ex.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs on every path after the guard, so the password is always cleared and the button
            // is restored, while the account text is kept.
            tb_pwd.Text = "";
            btn_query.Text = "查询";
            btn_query.Enabled = true;
        }

        /// <summary>
        /// Writes the client settings. It requires a prior successful query, because it reads
        /// uniacids and the combo box's selected gid.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (uniacid == 0)
            {
                MessageBox.Show("请获取门店信息后，在执行此操作！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this.cb_aoturun.Checked)
            {
                try
                {
                    // Writing under HKLM usually needs administrator rights. A failure only shows
                    // a message, and the ini file is still written.
                    RegistryKey rgkRun = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                    rgkRun.SetValue("pellaDor", Application.StartupPath + "\\pellaDor.exe");
                    rgkRun.Close();
                }
                catch (Exception e1)
                {
                    Console.WriteLine(e1.Message);
                    MessageBox.Show("加入启动项失败，请手动添加。", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // FileMode.Create replaces any existing pellaDor.ini. For example, outlet gid 7,
            // uniacid 12, the default action and lock time 5 give the lines uniacid=12, gid=7,
            // offaction=1 and live=5.
            StreamWriter sw = new StreamWriter(new FileStream(Application.StartupPath + "\\pellaDor.ini", FileMode.Create, FileAccess.ReadWrite));

            sw.WriteLine("#clientconfig");
            sw.WriteLine("[client]");
            // Each outlet keeps its own uniacid, so the picked outlet's is written.
            sw.WriteLine("uniacid=" + uniacids[this.cb_netbarname.SelectedIndex]);
            sw.WriteLine("gid=" + this.cb_netbarname.SelectedValue.ToString());
            sw.WriteLine("offaction=" + this.cb_checkout.SelectedValue.ToString());
            // The lock time is written exactly as typed, because the text box's content is not
            // parsed.
            sw.WriteLine("live=" + this.tb_locktime.Text);
            sw.Close();
            MessageBox.Show("保存成功！请重启客户机", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        //跳转到注册界面
        private void btn_register_Click(object sender, EventArgs e)
        {
            // Opens the registration page in the default browser.
            Process.Start("http://admin.vendor.example/home/register");
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls, loads the images and icon from resources, and
        /// connects the three button Click handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetForm));
            this.gb_box1 = new GroupBox();
            this.label1 = new Label();
            this.tb_pwd = new TextBox();
            this.tb_acc = new TextBox();
            this.lab_pwd = new Label();
            this.lab_acc = new Label();
            this.gb_box2 = new GroupBox();
            this.cb_aoturun = new CheckBox();
            this.cb_netbarname = new ComboBox();
            this.lab_netbarname = new Label();
            this.tb_locktime = new TextBox();
            this.lab_locktime = new Label();
            this.cb_checkout = new ComboBox();
            this.lab_checkout = new Label();
            this.xiaochengxu_box = new GroupBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.laobanduan = new PictureBox();
            this.shanghuduan = new PictureBox();
            this.shouyinduan = new PictureBox();
            this.jishuzhichi = new Label();
            this.btn_query = new SkinButton();
            this.btn_register = new SkinButton();
            this.btn_save = new SkinButton();
            this.gb_box1.SuspendLayout();
            this.gb_box2.SuspendLayout();
            this.xiaochengxu_box.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laobanduan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shanghuduan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shouyinduan)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_box1
            // 
            this.gb_box1.Controls.Add(this.btn_register);
            this.gb_box1.Controls.Add(this.btn_query);
            this.gb_box1.Controls.Add(this.label1);
            this.gb_box1.Controls.Add(this.tb_pwd);
            this.gb_box1.Controls.Add(this.tb_acc);
            this.gb_box1.Controls.Add(this.lab_pwd);
            this.gb_box1.Controls.Add(this.lab_acc);
            this.gb_box1.Location = new System.Drawing.Point(13, 50);
            this.gb_box1.Name = "gb_box1";
            this.gb_box1.Size = new System.Drawing.Size(300, 230);
            this.gb_box1.TabIndex = 104;
            this.gb_box1.TabStop = false;
            this.gb_box1.Text = "查询门店";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label1.Location = new System.Drawing.Point(64, 194);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 106;
            this.label1.Text = "请使用管理账号或门店账号获取";
            // 
            // tb_pwd
            // 
            this.tb_pwd.Location = new System.Drawing.Point(101, 71);
            this.tb_pwd.Name = "tb_pwd";
            this.tb_pwd.PasswordChar = '*';
            this.tb_pwd.Size = new System.Drawing.Size(160, 21);
            this.tb_pwd.TabIndex = 1;
            this.tb_pwd.UseSystemPasswordChar = true;
            // 
            // tb_acc
            // 
            this.tb_acc.Location = new System.Drawing.Point(101, 31);
            this.tb_acc.Name = "tb_acc";
            this.tb_acc.Size = new System.Drawing.Size(160, 21);
            this.tb_acc.TabIndex = 0;
            // 
            // lab_pwd
            // 
            this.lab_pwd.AutoSize = true;
            this.lab_pwd.Location = new System.Drawing.Point(40, 75);
            this.lab_pwd.Name = "lab_pwd";
            this.lab_pwd.Size = new System.Drawing.Size(65, 12);
            this.lab_pwd.TabIndex = 102;
            this.lab_pwd.Text = "管理密码：";
            // 
            // lab_acc
            // 
            this.lab_acc.AutoSize = true;
            this.lab_acc.Location = new System.Drawing.Point(40, 35);
            this.lab_acc.Name = "lab_acc";
            this.lab_acc.Size = new System.Drawing.Size(65, 12);
            this.lab_acc.TabIndex = 101;
            this.lab_acc.Text = "管理账号：";
            // 
            // gb_box2
            // 
            this.gb_box2.Controls.Add(this.btn_save);
            this.gb_box2.Controls.Add(this.cb_aoturun);
            this.gb_box2.Controls.Add(this.cb_netbarname);
            this.gb_box2.Controls.Add(this.lab_netbarname);
            this.gb_box2.Controls.Add(this.tb_locktime);
            this.gb_box2.Controls.Add(this.lab_locktime);
            this.gb_box2.Controls.Add(this.cb_checkout);
            this.gb_box2.Controls.Add(this.lab_checkout);
            this.gb_box2.Location = new System.Drawing.Point(341, 50);
            this.gb_box2.Name = "gb_box2";
            this.gb_box2.Size = new System.Drawing.Size(300, 230);
            this.gb_box2.TabIndex = 106;
            this.gb_box2.TabStop = false;
            this.gb_box2.Text = "设置门店";
            // 
            // cb_aoturun
            // 
            this.cb_aoturun.AutoSize = true;
            this.cb_aoturun.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_aoturun.Location = new System.Drawing.Point(40, 177);
            this.cb_aoturun.Name = "cb_aoturun";
            this.cb_aoturun.Size = new System.Drawing.Size(84, 16);
            this.cb_aoturun.TabIndex = 108;
            this.cb_aoturun.Text = "开机自启：";
            this.cb_aoturun.UseVisualStyleBackColor = true;
            // 
            // cb_netbarname
            // 
            this.cb_netbarname.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_netbarname.FormattingEnabled = true;
            this.cb_netbarname.ItemHeight = 12;
            this.cb_netbarname.Location = new System.Drawing.Point(100, 31);
            this.cb_netbarname.Name = "cb_netbarname";
            this.cb_netbarname.Size = new System.Drawing.Size(160, 20);
            this.cb_netbarname.TabIndex = 2;
            // 
            // lab_netbarname
            // 
            this.lab_netbarname.AutoSize = true;
            this.lab_netbarname.Location = new System.Drawing.Point(40, 35);
            this.lab_netbarname.Name = "lab_netbarname";
            this.lab_netbarname.Size = new System.Drawing.Size(65, 12);
            this.lab_netbarname.TabIndex = 104;
            this.lab_netbarname.Text = "门店名称：";
            // 
            // tb_locktime
            // 
            this.tb_locktime.Location = new System.Drawing.Point(100, 111);
            this.tb_locktime.Name = "tb_locktime";
            this.tb_locktime.Size = new System.Drawing.Size(160, 21);
            this.tb_locktime.TabIndex = 4;
            this.tb_locktime.Text = "5";
            // 
            // lab_locktime
            // 
            this.lab_locktime.AutoSize = true;
            this.lab_locktime.Location = new System.Drawing.Point(40, 115);
            this.lab_locktime.Name = "lab_locktime";
            this.lab_locktime.Size = new System.Drawing.Size(65, 12);
            this.lab_locktime.TabIndex = 106;
            this.lab_locktime.Text = "锁屏时间：";
            // 
            // cb_checkout
            // 
            this.cb_checkout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_checkout.FormattingEnabled = true;
            this.cb_checkout.Location = new System.Drawing.Point(100, 71);
            this.cb_checkout.Name = "cb_checkout";
            this.cb_checkout.Size = new System.Drawing.Size(160, 20);
            this.cb_checkout.TabIndex = 3;
            // 
            // lab_checkout
            // 
            this.lab_checkout.AutoSize = true;
            this.lab_checkout.Location = new System.Drawing.Point(40, 75);
            this.lab_checkout.Name = "lab_checkout";
            this.lab_checkout.Size = new System.Drawing.Size(65, 12);
            this.lab_checkout.TabIndex = 105;
            this.lab_checkout.Text = "结账行为：";
            // 
            // xiaochengxu_box
            // 
            this.xiaochengxu_box.Controls.Add(this.label4);
            this.xiaochengxu_box.Controls.Add(this.label3);
            this.xiaochengxu_box.Controls.Add(this.label2);
            this.xiaochengxu_box.Controls.Add(this.laobanduan);
            this.xiaochengxu_box.Controls.Add(this.shanghuduan);
            this.xiaochengxu_box.Controls.Add(this.shouyinduan);
            this.xiaochengxu_box.Location = new System.Drawing.Point(13, 295);
            this.xiaochengxu_box.Name = "xiaochengxu_box";
            this.xiaochengxu_box.Size = new System.Drawing.Size(628, 230);
            this.xiaochengxu_box.TabIndex = 109;
            this.xiaochengxu_box.TabStop = false;
            this.xiaochengxu_box.Text = "掌上服务，请关注（大吧掌）小程序";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(480, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "大吧掌老板端";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "大吧掌商户端";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(70, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "大吧掌收银端";
            // 
            // laobanduan
            // 
            this.laobanduan.BorderStyle = BorderStyle.FixedSingle;
            this.laobanduan.Image = ((System.Drawing.Image)(resources.GetObject("laobanduan.Image")));
            this.laobanduan.Location = new System.Drawing.Point(443, 38);
            this.laobanduan.Name = "laobanduan";
            this.laobanduan.Size = new System.Drawing.Size(150, 150);
            this.laobanduan.SizeMode = PictureBoxSizeMode.Zoom;
            this.laobanduan.TabIndex = 2;
            this.laobanduan.TabStop = false;
            // 
            // shanghuduan
            // 
            this.shanghuduan.BorderStyle = BorderStyle.FixedSingle;
            this.shanghuduan.Image = ((System.Drawing.Image)(resources.GetObject("shanghuduan.Image")));
            this.shanghuduan.Location = new System.Drawing.Point(238, 38);
            this.shanghuduan.Name = "shanghuduan";
            this.shanghuduan.Size = new System.Drawing.Size(150, 150);
            this.shanghuduan.SizeMode = PictureBoxSizeMode.Zoom;
            this.shanghuduan.TabIndex = 1;
            this.shanghuduan.TabStop = false;
            // 
            // shouyinduan
            // 
            this.shouyinduan.BorderStyle = BorderStyle.FixedSingle;
            this.shouyinduan.Image = ((System.Drawing.Image)(resources.GetObject("shouyinduan.Image")));
            this.shouyinduan.Location = new System.Drawing.Point(33, 38);
            this.shouyinduan.Name = "shouyinduan";
            this.shouyinduan.Size = new System.Drawing.Size(150, 150);
            this.shouyinduan.SizeMode = PictureBoxSizeMode.Zoom;
            this.shouyinduan.TabIndex = 0;
            this.shouyinduan.TabStop = false;
            // 
            // jishuzhichi
            // 
            this.jishuzhichi.AutoSize = true;
            this.jishuzhichi.Location = new System.Drawing.Point(259, 545);
            this.jishuzhichi.Name = "jishuzhichi";
            this.jishuzhichi.Size = new System.Drawing.Size(137, 12);
            this.jishuzhichi.TabIndex = 110;
            this.jishuzhichi.Text = "技术支持：www.vendor.example";
            // 
            // btn_query
            // 
            this.btn_query.BackColor = System.Drawing.Color.Transparent;
            this.btn_query.ControlState = ControlState.Normal;
            this.btn_query.DownBack = null;
            this.btn_query.Location = new System.Drawing.Point(101, 130);
            this.btn_query.MouseBack = null;
            this.btn_query.Name = "btn_query";
            this.btn_query.NormlBack = null;
            this.btn_query.Size = new System.Drawing.Size(70, 30);
            this.btn_query.TabIndex = 108;
            this.btn_query.Text = "查询";
            this.btn_query.UseVisualStyleBackColor = false;
            this.btn_query.Click += new EventHandler(this.btn_query_Click);
            // 
            // btn_register
            // 
            this.btn_register.BackColor = System.Drawing.Color.Transparent;
            this.btn_register.ControlState = ControlState.Normal;
            this.btn_register.DownBack = null;
            this.btn_register.Location = new System.Drawing.Point(191, 130);
            this.btn_register.MouseBack = null;
            this.btn_register.Name = "btn_register";
            this.btn_register.NormlBack = null;
            this.btn_register.Size = new System.Drawing.Size(70, 30);
            this.btn_register.TabIndex = 109;
            this.btn_register.Text = "注册";
            this.btn_register.UseVisualStyleBackColor = false;
            this.btn_register.Click += new EventHandler(this.btn_register_Click);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.ControlState = ControlState.Normal;
            this.btn_save.DownBack = null;
            this.btn_save.Location = new System.Drawing.Point(190, 169);
            this.btn_save.MouseBack = null;
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(70, 30);
            this.btn_save.TabIndex = 109;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 581);
            this.Controls.Add(this.jishuzhichi);
            this.Controls.Add(this.xiaochengxu_box);
            this.Controls.Add(this.gb_box2);
            this.Controls.Add(this.gb_box1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SetForm";
            this.Text = "大吧掌客户端配置";
            this.Load += new EventHandler(this.SetForm_Load);
            this.gb_box1.ResumeLayout(false);
            this.gb_box1.PerformLayout();
            this.gb_box2.ResumeLayout(false);
            this.gb_box2.PerformLayout();
            this.xiaochengxu_box.ResumeLayout(false);
            this.xiaochengxu_box.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.laobanduan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shanghuduan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shouyinduan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


    /// <summary>
    /// The JSON shape of the login response: state 0 means success, des carries the server's
    /// message, and data is the outlet list.
    /// </summary>
    public class ResNetbarList<T>
    {
        public int state { get; set; }
        public string des { get; set; }
        public List<data> data { get; set; }
    }
    /// <summary>
    /// One outlet from the response: gid becomes the combo box value, uniacid goes into the
    /// parallel list, and netbarname is the displayed text.
    /// </summary>
    public class data
    {
        public int gid { get; set; }
        public int uniacid { get; set; }
        public string netbarname { get; set; }
    }

}
