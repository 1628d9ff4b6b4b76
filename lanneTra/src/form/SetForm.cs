/*
 * Lets an operator view and edit settings that RegeditUtil stores as registry strings: a server
 * address, a face-device port, a card switch and the voice announcement options. SetForm_Load
 * reads each key and falls back to a default when the key is empty. btn_save_Click checks the two
 * network fields, writes every key back and then closes the form. The three track bars update
 * their value labels as they scroll. The audition button plays a sample announcement on a
 * background thread, which reads and changes the controls only through Invoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CashLibrary.util;

namespace lanneTra.form
{
    public class SetForm : Form
    {
        public SetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty registry string means the key was never saved, and it selects the same default
        /// that the designer puts on the control.
        /// </summary>
        private void SetForm_Load(object sender, EventArgs e)
        {
            //万象地址
            tb_wxAdd_info.Text = RegeditUtil.readRegistry("wxadd") == "" ? "127.0.0.1" : RegeditUtil.readRegistry("wxadd");
            //人脸设备端口
            tb_FacePort.Text = RegeditUtil.readRegistry("FacePort") == "" ? "11017" : RegeditUtil.readRegistry("FacePort");
            //是否开启刷卡功能
            cb_card.Checked = RegeditUtil.readRegistry("card") == "1" ? true : false;

            tb_prefix.Text = RegeditUtil.readRegistry("prefix");
            // A value that is not empty but not all digits also falls back to 5, so "abc" gives 5
            // and "3" gives 3. The label is set by hand because Scroll fires only on user input,
            // not when code sets Value.
            trb_spd.Value = RegeditUtil.readRegistry("spd") == "" ? 5 : int.Parse(IsNumeric( RegeditUtil.readRegistry("spd")) ? RegeditUtil.readRegistry("spd") : "5");
            lab_trb_spd_value.Text = trb_spd.Value.ToString();
            trb_vol.Value = RegeditUtil.readRegistry("vol") == "" ? 7 : int.Parse(IsNumeric(RegeditUtil.readRegistry("vol")) ? RegeditUtil.readRegistry("vol") : "7");
            lab_trb_vol_value.Text = trb_vol.Value.ToString();
            // Save writes voice position 2 as an empty string, so reading "" back here lands on 2.
            trb_per.Value = RegeditUtil.readRegistry("per") == "" ? 2 : int.Parse(IsNumeric(RegeditUtil.readRegistry("per")) ? RegeditUtil.readRegistry("per") : "2");
            // Maps track bar positions 0 to 4 to voice names. trb_per_Scroll holds the same table,
            // so the two must stay in step.
            switch (trb_per.Value)
            {
                case 0:
                    lab_trb_per_value.Text = "女声";
                    break;
                case 1:
                    lab_trb_per_value.Text = "男声";
                    break;
                case 2:
                    lab_trb_per_value.Text = "普通女"; //默认
                    break;
                case 3:
                    lab_trb_per_value.Text = "度逍遥";
                    break;
                case 4:
                    lab_trb_per_value.Text = "度丫丫";
                    break;
            }
            cb_voice.Checked = RegeditUtil.readRegistry("voice") == "1" ? true : false;
            // The loop switch is stored as "2" for on and "1" for off, while the other switches
            // use "1" and "0".
            cb_voice_loop.Checked = RegeditUtil.readRegistry("loop") == "2" ? true : false;
            cb_silence.Checked = RegeditUtil.readRegistry("silence") == "1" ? true : false;
            cb_speed.Checked = RegeditUtil.readRegistry("speed") == "1" ? true : false;
        }
        private void btn_shortcut_Click(object sender, EventArgs e)
        {
            // The bool that CreateShortcutOnDesktop returns decides which of the two messages
            // appears.
            if (ShortcutUtil.CreateShortcutOnDesktop("星辰收银端", ""))
            {
                MessageBox.Show("桌面快捷方式，创建成功！", "提示");
            }
            else
            {
                MessageBox.Show("桌面快捷方式，创建失败！", "提示");
            }
        }
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The checks run in order, and each failure shows a message and returns. The address
            // is written before the port is checked, so a rejected port still leaves the new
            // address saved, but no later key is written.
            IPAddress address;
            ushort port;
            if ( IPAddress.TryParse(tb_wxAdd_info.Text, out address))
            {
                RegeditUtil.writeRegistry("wxadd", tb_wxAdd_info.Text);
            }
            else
            {
                MessageBox.Show("万象地址输入错误", "提示"); return;
            }
            // IsNumeric rejects signs and spaces, ushort.TryParse rejects anything over 65535, and
            // the last test rejects 0. For example, "11017" passes, while "70000" and "0" fail.
            if ( IsNumeric(tb_FacePort.Text) && ushort.TryParse(tb_FacePort.Text, out port) && port > 0)
            {
                RegeditUtil.writeRegistry("FacePort", tb_FacePort.Text);
            }
            else
            {
                MessageBox.Show("人脸识别端口输入错误", "提示"); return;
            }

            if(cb_card.Checked)
            {
                RegeditUtil.writeRegistry("card", "1");
            }
            else
            {
                RegeditUtil.writeRegistry("card", "0");
            }

            RegeditUtil.writeRegistry("prefix", tb_prefix.Text);
            RegeditUtil.writeRegistry("spd", trb_spd.Value.ToString());
            RegeditUtil.writeRegistry("vol", trb_vol.Value.ToString());
            // The default voice 2 is written as an empty string, which SetForm_Load reads back as
            // position 2.
            RegeditUtil.writeRegistry("per", trb_per.Value == 2 ? "" : trb_per.Value.ToString());
            if (cb_voice.Checked)
            {
                RegeditUtil.writeRegistry("voice", "1");
            }
            else
            {
                RegeditUtil.writeRegistry("voice", "0");
            }
            if (cb_voice_loop.Checked)
            {
                RegeditUtil.writeRegistry("loop", "2");
            }
            else
            {
                RegeditUtil.writeRegistry("loop", "1");
            }
            if(cb_silence.Checked)
            {
                RegeditUtil.writeRegistry("silence", "1");
            }
            else
            {
                RegeditUtil.writeRegistry("silence", "0");
            }

            if (cb_speed.Checked)
            {
                RegeditUtil.writeRegistry("speed", "1");
            }
            else
            {
                RegeditUtil.writeRegistry("speed", "0");
            }

            // Nothing is written until this handler runs, and the message tells the user that the
            // settings apply only after a restart.
            MessageBox.Show("保存成功！重启收银端后生效。", "提示");

            this.Close();
        }
        /// <summary>
        /// Returns true only for a non-empty string made entirely of ASCII digits 0 to 9. Non-ASCII
        /// characters encode as '?' (63), so they fail like any other non-digit. For example, "12a"
        /// returns false when it reaches 'a' (97), and "" returns false at once.
        /// </summary>
        public bool IsNumeric(string str)
        {

            if (str == null || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里

            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                if (c < 48 || c > 57)                          //判断是否为数字
                {
                    return false;                              //不是，就返回False
                }
            }
            return true;                                        //是，就返回True
        }
        /// <summary>
        /// 语音播报速度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trb_spd_Scroll(object sender, EventArgs e)
        {
            // Keeps the number beside the bar in step while the user drags it.
            lab_trb_spd_value.Text = trb_spd.Value.ToString();
        }
        /// <summary>
        /// 语音播报音量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trb_vol_Scroll(object sender, EventArgs e)
        {
            lab_trb_vol_value.Text = trb_vol.Value.ToString();
        }
        /// <summary>
        /// 发音人声线设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trb_per_Scroll(object sender, EventArgs e)
        {
            // This table is the same as the one in SetForm_Load, so each position shows the same
            // name after loading and after scrolling.
            switch (trb_per.Value)
            {
                case 0:
                    lab_trb_per_value.Text = "女声";
                    break;
                case 1:
                    lab_trb_per_value.Text = "男声";
                    break;
                case 2:
                    lab_trb_per_value.Text = "普通女";
                    break;
                case 3:
                    lab_trb_per_value.Text = "度逍遥";
                    break;
                case 4:
                    lab_trb_per_value.Text = "度丫丫";
                    break;
            }
        }
        /// <summary>
        /// 试听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_audition_Click(object sender, EventArgs e)
        {
            // Only one preview plays at a time. A click while the previous thread is still alive
            // is ignored.
            if (thrd != null && thrd.IsAlive) return;
            thrd = new Thread(new ThreadStart(tick));
            // Being a background thread, it does not keep the process running after the last
            // foreground thread ends.
            thrd.IsBackground = true;
            thrd.Start();
        }
        private Thread thrd;
        private void tick()
        {
            // These locals are filled inside the first Invoke, so play below works from a snapshot
            // of the controls and never touches them from this thread.
            string text = "";
            int spd = 0, vol = 0, per = 0;
            // The controls are read and changed on the UI thread; only playback runs here.
            this.Invoke(new Action(() =>
            {
                // Disabling the button while playing gives a second guard against overlapping
                // previews, alongside the IsAlive check.
                btn_audition.Text = "播放中…";
                btn_audition.Enabled = false;
                // The sample text follows the saved prefix, so the preview matches a real
                // announcement.
                text = tb_prefix.Text + "012号机，已下机，请及时清理桌面，保持卫生。";
                spd = trb_spd.Value;
                vol = trb_vol.Value;
                per = trb_per.Value;
            }));
            // Voice position 2 is passed to play as 0; every other position is passed unchanged.
            BaiduPlayerUtil.play(text, 1, spd, vol, per == 2 ? 0 : per);
            // Restores the button after play returns, so the button stays disabled for the whole
            // playback.
            this.Invoke(new Action(() =>
            {
                btn_audition.Enabled = true;
                btn_audition.Text = "试听";
            }));
        }
        /// <summary>
        /// 窗口关闭时切断播报线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When the form closes, this aborts the preview thread that the audition button
            // created, if one was ever started.
            if (thrd != null) thrd.Abort();
        }

        private IContainer components;
        private GroupBox gb_box1;
        private CheckBox cb_card;
        private Button btn_save;
        private Label lab_tip;
        private Button btn_shortcut;
        private TextBox tb_FacePort;
        private Label lab_FacePort;
        private GroupBox gb_box2;
        private TextBox tb_prefix;
        private Label lab_prefix;
        private CheckBox cb_silence;
        private CheckBox cb_voice_loop;
        private CheckBox cb_voice;
        private ToolTip toolTip;
        private Label lab_vol;
        private Label lab_spd;
        private TrackBar trb_vol;
        private TrackBar trb_spd;
        private TrackBar trb_per;
        private Label lab_per;
        private GroupBox groupBox2;
        private Label lab_trb_per_value;
        private Label lab_trb_vol_value;
        private Label lab_trb_spd_value;
        private Button btn_audition;
        private TextBox tb_wxAdd_info;
        private Label lab_wxAdd;
        private CheckBox cb_speed;

        /// <summary>
        /// Disposes the container, which owns the ToolTip created with it, before the base form
        /// disposes its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The Maximum values bound what can be saved: speed 0 to 9,
        /// volume 0 to 15 and voice 0 to 4, with a minimum of 0 for each. SuspendLayout and
        /// BeginInit hold back layout and track bar validation until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gb_box1 = new GroupBox();
            this.tb_wxAdd_info = new TextBox();
            this.lab_wxAdd = new Label();
            this.tb_FacePort = new TextBox();
            this.lab_FacePort = new Label();
            this.cb_card = new CheckBox();
            this.btn_save = new Button();
            this.lab_tip = new Label();
            this.btn_shortcut = new Button();
            this.gb_box2 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.lab_spd = new Label();
            this.trb_spd = new TrackBar();
            this.lab_trb_per_value = new Label();
            this.trb_vol = new TrackBar();
            this.lab_trb_vol_value = new Label();
            this.lab_vol = new Label();
            this.lab_trb_spd_value = new Label();
            this.lab_per = new Label();
            this.trb_per = new TrackBar();
            this.btn_audition = new Button();
            this.tb_prefix = new TextBox();
            this.lab_prefix = new Label();
            this.cb_silence = new CheckBox();
            this.cb_voice_loop = new CheckBox();
            this.cb_voice = new CheckBox();
            this.toolTip = new ToolTip(this.components);
            this.cb_speed = new CheckBox();
            this.gb_box1.SuspendLayout();
            this.gb_box2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.trb_spd)).BeginInit();
            ((ISupportInitialize)(this.trb_vol)).BeginInit();
            ((ISupportInitialize)(this.trb_per)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_box1
            // 
            this.gb_box1.Controls.Add(this.tb_wxAdd_info);
            this.gb_box1.Controls.Add(this.lab_wxAdd);
            this.gb_box1.Controls.Add(this.tb_FacePort);
            this.gb_box1.Controls.Add(this.lab_FacePort);
            this.gb_box1.Controls.Add(this.cb_card);
            this.gb_box1.Location = new Point(12, 12);
            this.gb_box1.Name = "gb_box1";
            this.gb_box1.Size = new Size(520, 130);
            this.gb_box1.TabIndex = 0;
            this.gb_box1.TabStop = false;
            this.gb_box1.Text = "基本设置";
            // 
            // tb_wxAdd_info
            // 
            this.tb_wxAdd_info.Location = new Point(94, 35);
            this.tb_wxAdd_info.Name = "tb_wxAdd_info";
            this.tb_wxAdd_info.Size = new Size(121, 21);
            this.tb_wxAdd_info.TabIndex = 12;
            this.tb_wxAdd_info.Text = "127.0.0.1";
            this.toolTip.SetToolTip(this.tb_wxAdd_info, "万象接口对接");
            // 
            // lab_wxAdd
            // 
            this.lab_wxAdd.Location = new Point(23, 39);
            this.lab_wxAdd.Name = "lab_wxAdd";
            this.lab_wxAdd.Size = new Size(65, 12);
            this.lab_wxAdd.TabIndex = 11;
            this.lab_wxAdd.Text = "万象地址：";
            this.lab_wxAdd.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tb_FacePort
            // 
            this.tb_FacePort.Location = new Point(94, 80);
            this.tb_FacePort.Name = "tb_FacePort";
            this.tb_FacePort.Size = new Size(121, 21);
            this.tb_FacePort.TabIndex = 10;
            this.tb_FacePort.Text = "11017";
            this.toolTip.SetToolTip(this.tb_FacePort, "人脸设备端口，非技术指导，请勿随意修改。");
            // 
            // lab_FacePort
            // 
            this.lab_FacePort.Location = new Point(23, 83);
            this.lab_FacePort.Name = "lab_FacePort";
            this.lab_FacePort.Size = new Size(65, 12);
            this.lab_FacePort.TabIndex = 9;
            this.lab_FacePort.Text = "人脸设备：";
            this.lab_FacePort.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lab_FacePort, "人脸设备端口，非技术指导，请勿随意修改。");
            // 
            // cb_card
            // 
            this.cb_card.AutoSize = true;
            this.cb_card.Location = new Point(370, 36);
            this.cb_card.Name = "cb_card";
            this.cb_card.Size = new Size(96, 16);
            this.cb_card.TabIndex = 0;
            this.cb_card.Text = "开启刷卡功能";
            this.toolTip.SetToolTip(this.cb_card, "身份证阅读器开关");
            this.cb_card.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.Location = new Point(402, 442);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(130, 43);
            this.btn_save.TabIndex = 5;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            // 
            // lab_tip
            // 
            this.lab_tip.BackColor = SystemColors.ControlLight;
            this.lab_tip.ForeColor = Color.Green;
            this.lab_tip.Location = new Point(0, 508);
            this.lab_tip.Name = "lab_tip";
            this.lab_tip.Size = new Size(544, 30);
            this.lab_tip.TabIndex = 2;
            this.lab_tip.Text = "提示：鼠标停留控件，显示帮助内容。";
            this.lab_tip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_shortcut
            // 
            this.btn_shortcut.Location = new Point(12, 442);
            this.btn_shortcut.Name = "btn_shortcut";
            this.btn_shortcut.Size = new Size(130, 43);
            this.btn_shortcut.TabIndex = 4;
            this.btn_shortcut.Text = "创建桌面快捷方式";
            this.btn_shortcut.UseVisualStyleBackColor = true;
            this.btn_shortcut.Click += new EventHandler(this.btn_shortcut_Click);
            // 
            // gb_box2
            // 
            this.gb_box2.Controls.Add(this.cb_speed);
            this.gb_box2.Controls.Add(this.groupBox2);
            this.gb_box2.Controls.Add(this.btn_audition);
            this.gb_box2.Controls.Add(this.tb_prefix);
            this.gb_box2.Controls.Add(this.lab_prefix);
            this.gb_box2.Controls.Add(this.cb_silence);
            this.gb_box2.Controls.Add(this.cb_voice_loop);
            this.gb_box2.Controls.Add(this.cb_voice);
            this.gb_box2.Location = new Point(12, 157);
            this.gb_box2.Name = "gb_box2";
            this.gb_box2.Size = new Size(520, 260);
            this.gb_box2.TabIndex = 6;
            this.gb_box2.TabStop = false;
            this.gb_box2.Text = "声音设置";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lab_spd);
            this.groupBox2.Controls.Add(this.trb_spd);
            this.groupBox2.Controls.Add(this.lab_trb_per_value);
            this.groupBox2.Controls.Add(this.trb_vol);
            this.groupBox2.Controls.Add(this.lab_trb_vol_value);
            this.groupBox2.Controls.Add(this.lab_vol);
            this.groupBox2.Controls.Add(this.lab_trb_spd_value);
            this.groupBox2.Controls.Add(this.lab_per);
            this.groupBox2.Controls.Add(this.trb_per);
            this.groupBox2.Location = new Point(30, 60);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(309, 164);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            // 
            // lab_spd
            // 
            this.lab_spd.Location = new Point(15, 30);
            this.lab_spd.Name = "lab_spd";
            this.lab_spd.Size = new Size(60, 23);
            this.lab_spd.TabIndex = 15;
            this.lab_spd.Text = "语速：";
            this.lab_spd.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lab_spd, "默认：5");
            // 
            // trb_spd
            // 
            this.trb_spd.AutoSize = false;
            this.trb_spd.Location = new Point(81, 30);
            this.trb_spd.Maximum = 9;
            this.trb_spd.Name = "trb_spd";
            this.trb_spd.Size = new Size(160, 23);
            this.trb_spd.TabIndex = 13;
            this.trb_spd.Value = 5;
            this.trb_spd.Scroll += new EventHandler(this.trb_spd_Scroll);
            // 
            // lab_trb_per_value
            // 
            this.lab_trb_per_value.Location = new Point(247, 117);
            this.lab_trb_per_value.Name = "lab_trb_per_value";
            this.lab_trb_per_value.Size = new Size(50, 23);
            this.lab_trb_per_value.TabIndex = 21;
            this.lab_trb_per_value.Text = "普通女";
            this.lab_trb_per_value.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // trb_vol
            // 
            this.trb_vol.AutoSize = false;
            this.trb_vol.Location = new Point(81, 71);
            this.trb_vol.Maximum = 15;
            this.trb_vol.Name = "trb_vol";
            this.trb_vol.Size = new Size(160, 23);
            this.trb_vol.TabIndex = 14;
            this.trb_vol.Value = 7;
            this.trb_vol.Scroll += new EventHandler(this.trb_vol_Scroll);
            // 
            // lab_trb_vol_value
            // 
            this.lab_trb_vol_value.Location = new Point(247, 71);
            this.lab_trb_vol_value.Name = "lab_trb_vol_value";
            this.lab_trb_vol_value.Size = new Size(50, 23);
            this.lab_trb_vol_value.TabIndex = 20;
            this.lab_trb_vol_value.Text = "7";
            this.lab_trb_vol_value.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lab_vol
            // 
            this.lab_vol.Location = new Point(15, 71);
            this.lab_vol.Name = "lab_vol";
            this.lab_vol.Size = new Size(60, 23);
            this.lab_vol.TabIndex = 16;
            this.lab_vol.Text = "音量：";
            this.lab_vol.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lab_vol, "默认：7");
            // 
            // lab_trb_spd_value
            // 
            this.lab_trb_spd_value.Location = new Point(247, 30);
            this.lab_trb_spd_value.Name = "lab_trb_spd_value";
            this.lab_trb_spd_value.Size = new Size(50, 23);
            this.lab_trb_spd_value.TabIndex = 19;
            this.lab_trb_spd_value.Text = "5";
            this.lab_trb_spd_value.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lab_per
            // 
            this.lab_per.Location = new Point(17, 117);
            this.lab_per.Name = "lab_per";
            this.lab_per.Size = new Size(60, 23);
            this.lab_per.TabIndex = 17;
            this.lab_per.Text = "发音人：";
            this.lab_per.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lab_per, "默认：普通女");
            // 
            // trb_per
            // 
            this.trb_per.AutoSize = false;
            this.trb_per.Location = new Point(82, 117);
            this.trb_per.Maximum = 4;
            this.trb_per.Name = "trb_per";
            this.trb_per.Size = new Size(160, 23);
            this.trb_per.TabIndex = 18;
            this.trb_per.Value = 2;
            this.trb_per.Scroll += new EventHandler(this.trb_per_Scroll);
            // 
            // btn_audition
            // 
            this.btn_audition.Location = new Point(370, 194);
            this.btn_audition.Name = "btn_audition";
            this.btn_audition.Size = new Size(80, 30);
            this.btn_audition.TabIndex = 22;
            this.btn_audition.Text = "试听";
            this.btn_audition.UseVisualStyleBackColor = true;
            this.btn_audition.Click += new EventHandler(this.btn_audition_Click);
            // 
            // tb_prefix
            // 
            this.tb_prefix.Location = new Point(94, 32);
            this.tb_prefix.Name = "tb_prefix";
            this.tb_prefix.Size = new Size(245, 21);
            this.tb_prefix.TabIndex = 12;
            this.toolTip.SetToolTip(this.tb_prefix, "播报前的语音提示（如：工作人员，请注意。）");
            // 
            // lab_prefix
            // 
            this.lab_prefix.Location = new Point(28, 36);
            this.lab_prefix.Name = "lab_prefix";
            this.lab_prefix.Size = new Size(65, 12);
            this.lab_prefix.TabIndex = 11;
            this.lab_prefix.Text = "语音前缀：";
            this.lab_prefix.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lab_prefix, "播报前的语音提示（如：工作人员，请注意。）");
            // 
            // cb_silence
            // 
            this.cb_silence.AutoSize = true;
            this.cb_silence.Location = new Point(370, 130);
            this.cb_silence.Name = "cb_silence";
            this.cb_silence.Size = new Size(96, 16);
            this.cb_silence.TabIndex = 10;
            this.cb_silence.Text = "语音播报静音";
            this.cb_silence.UseVisualStyleBackColor = true;
            // 
            // cb_voice_loop
            // 
            this.cb_voice_loop.AutoSize = true;
            this.cb_voice_loop.Location = new Point(370, 100);
            this.cb_voice_loop.Name = "cb_voice_loop";
            this.cb_voice_loop.Size = new Size(90, 16);
            this.cb_voice_loop.TabIndex = 9;
            this.cb_voice_loop.Text = "语音播报2次";
            this.toolTip.SetToolTip(this.cb_voice_loop, "目前仅工作项、呼叫网管、下机提示播报2两次。");
            this.cb_voice_loop.UseVisualStyleBackColor = true;
            // 
            // cb_voice
            // 
            this.cb_voice.AutoSize = true;
            this.cb_voice.Location = new Point(370, 70);
            this.cb_voice.Name = "cb_voice";
            this.cb_voice.Size = new Size(108, 16);
            this.cb_voice.TabIndex = 8;
            this.cb_voice.Text = "开启独立语音端";
            this.cb_voice.UseVisualStyleBackColor = true;
            // 
            // cb_speed
            // 
            this.cb_speed.AutoSize = true;
            this.cb_speed.Location = new Point(370, 160);
            this.cb_speed.Name = "cb_speed";
            this.cb_speed.Size = new Size(108, 16);
            this.cb_speed.TabIndex = 24;
            this.cb_speed.Text = "客户机百兆播报";
            this.cb_speed.UseVisualStyleBackColor = true;
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 538);
            this.Controls.Add(this.gb_box2);
            this.Controls.Add(this.btn_shortcut);
            this.Controls.Add(this.lab_tip);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.gb_box1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "程序配置";
            this.FormClosed += new FormClosedEventHandler(this.SetForm_FormClosed);
            this.Load += new EventHandler(this.SetForm_Load);
            this.gb_box1.ResumeLayout(false);
            this.gb_box1.PerformLayout();
            this.gb_box2.ResumeLayout(false);
            this.gb_box2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.trb_spd)).EndInit();
            ((ISupportInitialize)(this.trb_vol)).EndInit();
            ((ISupportInitialize)(this.trb_per)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
