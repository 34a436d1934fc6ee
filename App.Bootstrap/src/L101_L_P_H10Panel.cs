/*
 * Lets the user read, edit, save and load a device's parameters over a serial port, using AT-style
 * text commands. QueryParam and SetParam fill the static queue OrderCmd.lisSendOrders with query
 * or save entries, then call TmrSendTimer_Tick, which writes the head entry through
 * CommandSender.Instance and later resends it or times it out. Replies arrive in
 * Instance_ReceiveHandel, are converted from hex, logged and posted to the UI thread. There
 * PerformParseOrder, or orderSetProcess for save entries, classifies each reply against the head
 * entry, updates controls or the cached query values, removes the entry and calls the tick again
 * to send the next one. The static queryFlag and setFlag keep one session running at a time, and
 * they are cleared only when the tick finds the queue empty. ExportParams and ImportParams copy
 * the same fields to and from one INI section, so both must follow the key names and the
 * five-field UART layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace App.Bootstrap
{
    /// <summary>
    /// L101-L-P-H10P序列产品的配置界面
    /// </summary>
    public class L101_L_P_H10Panel : BaseContent
    {
        /// <summary>
        /// Static, so every panel instance shares it. It is never reset in the code shown.
        /// </summary>
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Passed to the OrderCmd built in the constructor as well, so command building and this
        /// panel log to the same sink.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Static and shared across instances, like setFlag. While either flag is true, QueryParam
        /// and SetParam return at once, so only one queued exchange runs at a time.
        /// TmrSendTimer_Tick clears both flags once the queue is empty.
        /// </summary>
        public static bool queryFlag = false;//是不是处于查询状态中
        /// <summary>
        /// Set only in SetParam, and only after every validation check has passed, so a set that
        /// stops at an empty field never enters the busy state.
        /// </summary>
        public static bool setFlag = false;  //是不是处于设置状态中
        /// <summary>
        /// Builds queue entries and classifies replies. SetParam checks
        /// OrderCmd.lisSendOrders.Count after calling AddSave, so AddQuery and AddSave add to that
        /// shared static queue, which the tick then drains from the front.
        /// </summary>
        OrderCmd oc = null;                  //串口交互命令类
       
        /// <summary>
        /// Counts resends of the command at the head of the queue. A single counter serves the
        /// whole queue, so it is reset to 0 each time a WAITSEND command is first written.
        /// </summary>
        int orderSendNum = 0;//当前查询或设置命令的执行总次数 
        /// <summary>
        /// Incremented for every received line containing "ERR". It is reset to 0 when a query or
        /// set starts, and set to -1 when the queue drains. A success message is logged only while
        /// it is exactly 0.
        /// </summary>
        int SetErrParamNum = 0;//设置失败的参数次数

        /// <summary>
        /// Owns the send timer and the tooltip. Dispose does its cleanup, including detaching from
        /// the serial port, only when this container exists, and InitializeComponent always creates
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Not enabled by the designer. It first starts when a direct call to TmrSendTimer_Tick
        /// re-enables it in finally. From then on it ticks every 6000 ms, even while the queue is
        /// empty, and each tick then just clears the flags again.
        /// </summary>
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Its CheckedChanged handler writes AT+E straight to the port, outside the command queue.
        /// </summary>
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label114;
        /// <summary>
        /// Eight entries come from resources. UIinit selects the last one, and the UART readback
        /// and ImportParams reselect by prefix match.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdBtnDd;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Its state is saved to the application settings file on every change and read back in
        /// UIinit. The same stored value decides whether the channel combos open MessageBoxEx.
        /// </summary>
        private System.Windows.Forms.CheckBox chbdontModify;
        private System.Windows.Forms.Label lblPwr;
        private System.Windows.Forms.Label lblUpDownDivider;
        private System.Windows.Forms.ComboBox cmbChannl1Rate;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Holds two entries. The UART readback and ImportParams choose index 1 only for a flow
        /// field of exactly 485.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.RadioButton rdbtnFecOpen;
        private System.Windows.Forms.RadioButton rdbtnFecClose;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblForward;
        private System.Windows.Forms.ComboBox cmbTranPower1;
        /// <summary>
        /// Filled with 128 entries by UIinit. Its SelectedIndexChanged handler can open a modal
        /// dialog, so code that sets it programmatically must detach the handler or run with
        /// queryFlag set.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbRcvChannel;
        private System.Windows.Forms.TextBox txtTaAddress;
        private System.Windows.Forms.Label lblWorkMode;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblSleepMode;
        private System.Windows.Forms.RadioButton rdbtnLSR;
        private System.Windows.Forms.RadioButton rdbtnLR;
        private System.Windows.Forms.RadioButton rdbtnWu;
        private System.Windows.Forms.RadioButton rdbtnRun;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFreeTime;
        private System.Windows.Forms.Label lblFreeTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtRcvTimeout;
        private System.Windows.Forms.Label lblRcvTime;
        private System.Windows.Forms.Label lblWakeUpTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSPTimeout;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// A TextBox, so ShowTextBox fills it on readback and SetParam sends its Text exactly as
        /// typed.
        /// </summary>
        private System.Windows.Forms.TextBox cmbWakeUpTime;
        private System.Windows.Forms.Label lblRcvChannel;
        private System.Windows.Forms.RadioButton rdbUpDownOpen;
        private System.Windows.Forms.RadioButton rdbUpDownClose;
        /// <summary>
        /// Shares the channel handler with cmbRcvChannel. It is enabled or disabled by the split
        /// radios and the work-mode radios.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSendChannel;
        private System.Windows.Forms.Label lblSendChannel;
        private System.Windows.Forms.RadioButton rdbLBTOpen;
        private System.Windows.Forms.RadioButton rdbLBTClose;
        private System.Windows.Forms.Label lblLBT;
        private System.Windows.Forms.TextBox txtLRIdleTime;
        private System.Windows.Forms.Label lblLRIdleTime;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Holds the localized hint set on the receive channel combo at load time, as well as the
        /// resource tooltips.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label8;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logger">日志类</param>
        public L101_L_P_H10Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            // Created before InitializeComponent, so it exists before any control event can fire.
            oc = new OrderCmd(logger);
            // Must run before UIinit, which clears, fills and selects items in combo boxes that
            // this call creates.
            InitializeComponent();
            UIinit();//界面数据初始化
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended window style, which paints this control and
                // all its children double-buffered. This keeps the many group boxes and combo
                // boxes from flickering when a query response updates them one after another.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The disposing check means this cleanup runs only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                // The receive handler is detached before the port is closed so a late line cannot
                // reach a disposed panel.
                if (CommandSender.Instance != null)
                {
                    // A new delegate over the same method is enough for removal, because C#
                    // delegate removal matches on target and method. This undoes the subscription
                    // made in OpenPort.
                    CommandSender.Instance.ReceiveHandel -= new Action<string>(Instance_ReceiveHandel);
                    if (CommandSender.Instance.IsOpen)
                    {
                        // The port belongs to the static Instance, so it stays closed after this
                        // panel is gone until something calls Open again.
                        CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 打开串口的方法
        /// </summary>
        public override void OpenPort()
        {
            // Without a CommandSender instance, nothing is opened and no handler is attached.
            if (CommandSender.Instance != null)
            {          
                CommandSender.Instance.Open();
                if (CommandSender.Instance.IsOpen)
                {
                    // The handler is attached only if the open succeeded. With a closed port, no
                    // responses are parsed.
                    CommandSender.Instance.ReceiveHandel += new Action<string>(Instance_ReceiveHandel);
                }
            }
        }

        /// <summary>
        /// 关闭串口的方法
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance != null)
            {
                CommandSender.Instance.Close();
                // The port is closed before the handler is removed. Removing a handler that was
                // never attached has no effect on a C# event, so this also runs cleanly after a
                // failed OpenPort.
                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
            }
        }

        /// <summary>
        /// 发送手动命令
        /// </summary>
        /// <param name="msg">手动命令</param>
        /// <param name="hex"></param>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // Without a sender the call returns silently. With a closed port, only an SPNotOpen
            // trace is logged.
            if (CommandSender.Instance == null) { return; }

            if (CommandSender.Instance.IsOpen)
            {
                // Clearing the queue stops a running query or set from taking the reply to this
                // manual command as its own answer.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    // The busy flags are not cleared here. They stay set until the next tick finds
                    // the empty queue, so QueryParam and SetParam can ignore clicks for up to one
                    // 6000 ms interval.
                    OrderCmd.lisSendOrders.Clear();
                }
                // hex is passed to Write unchanged. The reply still goes through
                // Instance_ReceiveHandel, but with an empty queue PerformParseOrder ignores it.
                CommandSender.Instance.Write(msg, hex);//直接发送命令
            }
            else
            {
                logger.Trace("", TraceType.SPNotOpen);
            }
        }

        /// <summary>
        /// 导出参数
        /// </summary>
        /// <param name="path">保存文件的路径</param>
        public override void ExportParams(string path)
        {
            try
            {
                // Every key goes under the section L101-L-P-H10, the same section ImportParams
                // reads, so a rename must change both methods.
                IniFiles ini = new IniFiles(path);//写入配置文件
                // NID and VER come from read-only boxes, so they hold whatever the last query or
                // import put there.
                ini.IniWriteValue("L101-L-P-H10", "NID", txtDeviceID.Text);
                ini.IniWriteValue("L101-L-P-H10", "VER", txtFwVer.Text);
                // If neither radio is checked, an empty value is written rather than skipping the
                // key, so the file always holds every key. The PMODE, FDMODE, FEC and LBT blocks
                // below follow the same rule.
                if (this.rdBtnTc.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "WMODE", "TRANS"); }
                else if (this.rdBtnDd.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "WMODE", "FP"); }
                else ini.IniWriteValue("L101-L-P-H10", "WMODE", "");

                if (this.rdbtnRun.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "PMODE", "RUN"); }
                else if (this.rdbtnWu.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "PMODE", "WU"); }
                else if (this.rdbtnLR.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "PMODE", "LR"); }
                else if (this.rdbtnLSR.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "PMODE", "LSR"); }
                else ini.IniWriteValue("L101-L-P-H10", "PMODE", "");
                
                // Text fields are written as typed, with no range or number check. An empty box
                // gives an empty value.
                ini.IniWriteValue("L101-L-P-H10", "ITM", txtFreeTime.Text);
                ini.IniWriteValue("L101-L-P-H10", "WTM", cmbWakeUpTime.Text);
                ini.IniWriteValue("L101-L-P-H10", "RTO", txtRcvTimeout.Text);

                if (this.rdbUpDownOpen.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "FDMODE", "ON"); }
                else if (this.rdbUpDownClose.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "FDMODE", "OFF"); }
                else ini.IniWriteValue("L101-L-P-H10", "FDMODE", "");
                
                // CH and TXCH store the full combo text, such as 5(403M), not just the number.
                // ImportParams depends on FindString prefix matching to select the same entry
                // again.
                ini.IniWriteValue("L101-L-P-H10", "CH", cmbRcvChannel.Text);
                ini.IniWriteValue("L101-L-P-H10", "TXCH", cmbSendChannel.Text);
                ini.IniWriteValue("L101-L-P-H10", "SPD", cmbChannl1Rate.Text);            
                ini.IniWriteValue("L101-L-P-H10", "PWR", cmbTranPower1.Text);

                if (this.rdbtnFecOpen.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "FEC", "ON"); }
                else if (this.rdbtnFecClose.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "FEC", "OFF"); }
                else ini.IniWriteValue("L101-L-P-H10", "FEC", "");

                if (this.rdbLBTOpen.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "LBT", "ON"); }
                else if (this.rdbLBTClose.Checked == true) { ini.IniWriteValue("L101-L-P-H10", "LBT", "OFF"); }
                else ini.IniWriteValue("L101-L-P-H10", "LBT", "");

                ini.IniWriteValue("L101-L-P-H10", "ADDR", txtTaAddress.Text);
                ini.IniWriteValue("L101-L-P-H10", "LRTO", txtLRIdleTime.Text);
                ini.IniWriteValue("L101-L-P-H10", "UARTFT", txtSPTimeout.Text);
                // Written as five comma-separated fields in the order baud, data bits, stop bits,
                // parity, flow. ImportParams and the UART query response both split on this exact
                // order.
                ini.IniWriteValue("L101-L-P-H10", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);
                // Shown only after every key has been written. An exception from any IniWriteValue
                // call skips it and shows the exception message instead.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 导入参数
        /// </summary>
        /// <param name="path">打开的配置文件路径</param>
        public override void ImportParams(string path)
        {
            try
            {
                // Detached so that selecting the channel from the file does not open the
                // channel-change dialog. It is reattached on both the success path and the
                // exception path. cmbSendChannel stays wired to the same handler during the
                // import.
                this.cmbRcvChannel.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged_1;
                // A new IniFiles is opened on the chosen path. Every read below uses the same
                // section name that ExportParams writes.
                IniFiles ini = new IniFiles(path);
                // NID and VER are loaded into read-only boxes. SetParam never sends them, so they
                // are shown only.
                this.txtDeviceID.Text = ini.IniReadValue("L101-L-P-H10", "NID");
                this.txtFwVer.Text = ini.IniReadValue("L101-L-P-H10", "VER");

                string wMode = ini.IniReadValue("L101-L-P-H10", "WMODE");
                // Values other than the known keywords, including an empty value, leave the radio
                // buttons as they were.
                if (wMode == "TRANS") { rdBtnTc.Checked = true; }
                else if (wMode == "FP") { rdBtnDd.Checked = true; }

                string startMode = ini.IniReadValue("L101-L-P-H10", "PMODE");
                if (startMode == "RUN") { rdbtnRun.Checked = true; }
                else if (startMode == "WU") { rdbtnWu.Checked = true; }
                else if (startMode == "LR") { rdbtnLR.Checked = true; }
                else if (startMode == "LSR") { rdbtnLSR.Checked = true; }
                // Whatever text IniReadValue returns is copied as is, so these boxes can become
                // empty. The radio groups above, by contrast, keep their state on unknown values.
                txtFreeTime.Text = ini.IniReadValue("L101-L-P-H10", "ITM");
                cmbWakeUpTime.Text = ini.IniReadValue("L101-L-P-H10", "WTM");
                txtRcvTimeout.Text = ini.IniReadValue("L101-L-P-H10", "RTO");

                string fdmode = ini.IniReadValue("L101-L-P-H10", "FDMODE");
                if (fdmode == "ON") { rdbUpDownOpen.Checked = true; }
                else if (fdmode == "OFF") { rdbUpDownClose.Checked = true; }

                // FindString does a prefix match against entries such as "5(403M)". A stored value
                // with no match gives -1, which clears the selection.
                int index = this.cmbSendChannel.FindString(ini.IniReadValue("L101-L-P-H10", "TXCH"));
                // Channels are selected by prefix. For a stored 5(403M), FindString returns index
                // 5.
                this.cmbSendChannel.SelectedIndex = index;
                index = this.cmbRcvChannel.FindString(ini.IniReadValue("L101-L-P-H10", "CH"));
                this.cmbRcvChannel.SelectedIndex = index;
                index = this.cmbChannl1Rate.FindString(ini.IniReadValue("L101-L-P-H10", "SPD"));
                this.cmbChannl1Rate.SelectedIndex = index;
                index = this.cmbTranPower1.FindString(ini.IniReadValue("L101-L-P-H10", "PWR"));
                this.cmbTranPower1.SelectedIndex = index;

                string fec = ini.IniReadValue("L101-L-P-H10", "FEC");
                if (fec == "ON") { rdbtnFecOpen.Checked = true; }
                else if (fec == "OFF") { rdbtnFecClose.Checked = true; }

                string lbt = ini.IniReadValue("L101-L-P-H10", "LBT");
                if (lbt == "ON") { rdbLBTOpen.Checked = true; }
                else if (lbt == "OFF") { rdbLBTClose.Checked = true; }

                this.txtTaAddress.Text = ini.IniReadValue("L101-L-P-H10", "ADDR");
                this.txtLRIdleTime.Text = ini.IniReadValue("L101-L-P-H10", "LRTO");
                this.txtSPTimeout.Text = ini.IniReadValue("L101-L-P-H10", "UARTFT");


                // Expects exactly five fields, for example "a,b,c,d,485". If the field count
                // differs, the serial combo boxes keep their current values.
                string[] IOPort = ini.IniReadValue("L101-L-P-H10", "UART").Split(',');
                if (IOPort.Length == 5)
                {
                    // Each field is matched by prefix. A field with no match gives -1 and clears
                    // that combo's selection.
                    this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(IOPort[0]);
                    this.cmbData.SelectedIndex = this.cmbData.FindString(IOPort[1]);
                    this.cmbStop.SelectedIndex = this.cmbStop.FindString(IOPort[2]);
                    this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(IOPort[3]);
                    // A flow field of exactly "485" selects the second entry. Anything else falls
                    // back to the first.
                    if (IOPort[4] == "485") { this.cmbFlow.SelectedIndex = 1; }
                    else { this.cmbFlow.SelectedIndex = 0; }
                }
                // Reattached only after every control has been set, so later selections made by
                // the user open the channel dialog again.
                cmbRcvChannel.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged_1;
            }
            catch (Exception ex)
            {
                cmbRcvChannel.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged_1;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 参数设置界面的数据初始化方法
        /// </summary>
        public void UIinit()//主界面当中的参数的初始化
        {
            // Empty handler, called with null arguments. It has no effect at present.
            this.ChbGJLgPara1_CheckedChanged(null, null);//自发自取
            // publicFun supplies the range-filling helper used for the rate and power combos.
            publicFun pf = new publicFun();//界面数字控制类
            // The rate entries come from cmbInit with bounds 1 and 10. The SPD readback and
            // ImportParams select among them by prefix.
            pf.cmbInit(1, 10, cmbChannl1Rate);
            // Cleared first so that a second UIinit call does not add the 128 entries again.
            cmbRcvChannel.Items.Clear();
            // Entry i is shown as "i(i+398M)". For example, channel 5 becomes "5(403M)" and
            // channel 127 becomes "127(525M)". SetParam sends only the part before "(".
            for (int i = 0; i <= 127; i++)
            {
                cmbRcvChannel.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M" + ")");
            }
            // Built the same way as the receive list, so the same index means the same channel in
            // both combos. The CH readback depends on this when it copies into the send combo.
            cmbSendChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                cmbSendChannel.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M" + ")");
            }
            // The power entries come from cmbInit with bounds 10 and 22. PWR readback and SetParam
            // use their text directly.
            pf.cmbInit(10, 22, cmbTranPower1);
            // Index 7 is the last of the eight baud-rate entries defined in InitializeComponent.
            this.cmbBaudRate.SelectedIndex = 7;
            // The other serial combos start on their first entry. cmbData has a single resource
            // item, so index 0 is its only choice.
            this.cmbCheck.SelectedIndex = 0;
            this.cmbData.SelectedIndex = 0;
            this.cmbStop.SelectedIndex = 0;
            this.cmbFlow.SelectedIndex = 0;

            // An empty result means the user has never chosen. Any other text goes to bool.Parse,
            // which throws unless it is "True" or "False" (case-insensitive).
            string write_YN = OperateIniFile.ReadInIPara("LG101LPH10", "dontModify");
            if (write_YN != "")
            {
                // If the stored value differs from the current state, the change fires
                // chbdontModify_CheckedChanged, which writes the same value straight back to the
                // settings file.
                chbdontModify.Checked = bool.Parse(write_YN);
            }
        }

        /// <summary>
        /// 串口回传输出处理
        /// </summary>
        /// <param name="obj"></param>
        private void Instance_ReceiveHandel(string obj)
        {
            // Runs on whatever thread raises ReceiveHandel. Only the parsing step below is
            // marshalled to the UI thread.
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }
            // Incoming data is converted from hex to text before any matching. Every check below
            // works on the converted string.
            obj = publicFun.ConvertHexToString(obj, null);
            // Counted before the queue is looked at, so an error reply to the head command is
            // counted here and then classified again by GetQueryOrder or GetSaveOrder.
            if (obj.Contains("ERR"))
            {
                SetErrParamNum++;
                logger.Trace(obj, TraceType.Error);
            }
            else
                logger.Trace(obj, TraceType.RX);
            // A bare "a" line is answered with "a" unless SendManua is set. In that case the flag
            // is cleared instead, so a manually sent "a" is not echoed back.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                }
                else
                {
                    CommandSender.Instance.Write("a", false, true);
                }
                // Returning here keeps the bare a line out of PerformParseOrder, so it is never
                // taken as the answer to the head command.
                return;
            }
            // Firmware-update text is logged but never passed to the command queue, so it cannot
            // be mistaken for an answer to the head command.
            if (!obj.Contains("Firmware update"))
            {
                // BeginInvoke posts the parse to the UI thread and returns at once. Posted calls
                // run in arrival order, so replies are matched in the order they came in.
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }

        }
        #region 辅助功能
        private void ChbGJLgPara1_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        #endregion End

        #region 查询参数
        /// <summary>
        /// 查询参数
        /// </summary>
        public override void QueryParam()
        {
            // Ignored while a query or set is running, so a second click cannot interleave
            // commands on the shared queue.
            if (queryFlag == true || setFlag == true)
            {
                return;
            }
            // Reset so that errors counted in an earlier session do not trigger the SetFail
            // warning when this query ends.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();//方便查询，清空所有的命令
            }
            if (publicFun.lisqueryParams.Count > 0)
            {
                // The cache is rebuilt from scratch. orderSetProcess looks entries up by command,
                // so a set done without a prior query finds nothing to update.
                publicFun.lisqueryParams.Clear();//将查询的参数暂时存储的集合进行清空 
            }
            // Set before any command is queued, so the channel combo handler already skips the
            // selections that the readback causes.
            queryFlag = true;//现在处于查询状态中

            #region 将需要查询的参数按顺序进行添加
            //其他配置的参数
            oc.AddQuery(Cmd.NID);//设备ID
            oc.AddQuery(Cmd.VER);//固件版本
            //基本配置
            oc.AddQuery(Cmd.WMODE);//发射模式
            oc.AddQuery(Cmd.PMODE);//工作类型
            oc.AddQuery(Cmd.ITM);//自由时间
            oc.AddQuery(Cmd.WTM);//唤醒周期
            oc.AddQuery(Cmd.RTO);//接收超时
            // FDMODE comes before both channel queries, so the split radios already show the
            // device state when the CH reply decides whether to copy into the send combo.
            oc.AddQuery(Cmd.FDMODE);//上下行分隔
            oc.AddQuery(Cmd.TXCH);//发送通道
            oc.AddQuery(Cmd.CH);//接收通道
            oc.AddQuery(Cmd.SPD);//空中速率
            oc.AddQuery(Cmd.PWR);//发射功率
            oc.AddQuery(Cmd.FEC);//FEC开关
            oc.AddQuery(Cmd.LBT);//LBT开关
            oc.AddQuery(Cmd.ADDR);//自身地址
            oc.AddQuery(Cmd.LRTO);//LRwake空闲时间
            //串口配置
            oc.AddQuery(Cmd.UARTFT);//SP Byte Interval
            // UART is queried last. Its reply must carry five comma-separated fields for the UART
            // case in PerformParseOrder.
            oc.AddQuery(Cmd.UART);//SP
            #endregion
            // Sends the first command right away instead of waiting up to one timer interval (6000
            // ms).
            TmrSendTimer_Tick(null, null);//将查询命令发送出去           
        }

        #endregion end

        #region 设置参数
        /// <summary>
        /// 设置参数
        /// </summary>
        public override void SetParam()
        {
            // The same guard as in QueryParam, so a set cannot start while a query is still
            // draining the shared queue.
            if (queryFlag == true || setFlag == true)
            {
                return;
            }
            SetErrParamNum = 0;
            // Clears any pending commands, including leftovers from an earlier SetParam that
            // returned at a validation check.
            if (OrderCmd.lisSendOrders.Count > 0)//方便设置，清空所有的命令
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // If neither radio is checked, wMode stays unassigned and no WMODE entry is queued.
            // The PMODE group below follows the same rule.
            string wMode;
            if (rdBtnTc.Checked == true)
            {
                wMode = "TRANS";
                oc.AddSave(Cmd.WMODE, wMode);
            }
            else if (rdBtnDd.Checked == true)
            {
                wMode = "FP";
                oc.AddSave(Cmd.WMODE, wMode);
            }

            string startMode;
            // The four radios sit directly in groupBox2, so at most one is checked, and the test
            // order does not change which mode is queued.
            if (rdbtnRun.Checked == true)
            {
                startMode = "RUN";
                oc.AddSave(Cmd.PMODE, startMode);
            }
            else if (rdbtnWu.Checked == true)
            {
                startMode = "WU";
                oc.AddSave(Cmd.PMODE, startMode);
            }
            else if (rdbtnLSR.Checked == true)
            {
                startMode = "LSR";
                oc.AddSave(Cmd.PMODE, startMode);
            }
            else if (rdbtnLR.Checked == true)
            {
                startMode = "LR";
                oc.AddSave(Cmd.PMODE, startMode);
            }

            // Each empty-field check below logs a message, focuses the field and returns. Saves
            // added before that point are cleared from the queue, so nothing is sent and setFlag
            // stays false.
            if (txtFreeTime.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("FreeTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtFreeTime.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            // Sent exactly as typed. No range or format check is made before queuing.
            oc.AddSave(Cmd.ITM, txtFreeTime.Text);
            if (cmbWakeUpTime.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmbWakeUpTime.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.WTM, cmbWakeUpTime.Text);
            if (txtRcvTimeout.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("RcTimeOut") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtRcvTimeout.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.RTO, txtRcvTimeout.Text);
            // FDMODE and TXCH are queued only in TRANS mode, and TXCH only when the split is on.
            // In FP mode, neither is sent.
            if (rdBtnTc.Checked == true)
            {
                // The FDMODE entry is queued before the send channel is checked, so an empty send
                // channel also discards it when the queue is cleared.
                string fdMode;
                if (rdbUpDownOpen.Checked == true)
                {
                    fdMode = "ON";
                    oc.AddSave(Cmd.FDMODE, fdMode);
                    if (cmbSendChannel.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                        cmbSendChannel.Focus(); OrderCmd.lisSendOrders.Clear(); return;
                    }
                    // Sends only the channel number. For example, "5(403M)" becomes "5".
                    oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                }
                else if (rdbUpDownClose.Checked == true)
                {
                    fdMode = "OFF";
                    oc.AddSave(Cmd.FDMODE, fdMode);
                }
            }
            if (cmbRcvChannel.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmbRcvChannel.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            // The CH value is cut at the first parenthesis in the same way as TXCH. With the split
            // off, only CH is written and no TXCH entry is queued.
            oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);
            if (cmbChannl1Rate.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmbChannl1Rate.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            // SPD and PWR send the whole combo text, with no cut at a parenthesis.
            oc.AddSave(Cmd.SPD, cmbChannl1Rate.Text);
            if (cmbTranPower1.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmbTranPower1.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.PWR, cmbTranPower1.Text);
            // Unlike the text checks, FEC and LBT failures do not move focus, and their message is
            // a fixed English string rather than a localized one.
            string sFec = "";
            if (rdbtnFecOpen.Checked == true) sFec = "ON";
            else if (rdbtnFecClose.Checked == true) sFec = "OFF";
            if (sFec == "")
            {
                logger.Trace("FEC  is not selected", TraceType.Info);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.FEC, sFec);
            string sLBT = "";
            if (rdbLBTOpen.Checked == true) sLBT = "ON";
            else if (rdbLBTClose.Checked == true) sLBT = "OFF";
            if (sLBT == "")
            {
                logger.Trace("LBT  is not selected", TraceType.Info);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.LBT, sLBT);
            if (txtTaAddress.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtTaAddress.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
            if (txtLRIdleTime.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("LRwakeidleTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtLRIdleTime.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.LRTO, txtLRIdleTime.Text);
            if (txtSPTimeout.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtSPTimeout.Focus(); OrderCmd.lisSendOrders.Clear(); return;
            }
            oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
            // No empty check is made here. A DropDownList combo with no selection gives empty
            // text, and the value still has five fields, for example 9600,8,1,NONE, with an empty
            // last field.
            string uart = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
            oc.AddSave(Cmd.UART, uart);
            // Sets are sent only if at least one command was queued. A SAVE is appended last,
            // queued as a query, so its OK arrives after every parameter. That OK triggers the
            // success message in PerformParseOrder.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;//设置的时候要立刻就将setFlag的状态置为true
                oc.AddQuery(Cmd.SAVE);
                TmrSendTimer_Tick(null, null);//将设置的命令发送出去
            }
        }
        #endregion end
        #region 解析回传处理
        /// <summary>
        /// 对回传结果进行解析处理
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder(string sRcv)
        {
            // Responses that arrive with no command pending are ignored here; they were already
            // logged in Instance_ReceiveHandel.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // Only the head of the queue is ever matched. Each response is assumed to answer the
            // oldest unfinished command.
            orderObject oo = OrderCmd.lisSendOrders[0];
            switch (oo.ordertype)
            {
                case orderType.QueryOrder:
                    {
                        #region 
                        // The classification is stored on the entry itself, so a later tick sees
                        // the same status if this branch leaves the entry at the head.
                        oo.orderstatus = oc.GetQueryOrder(sRcv, oo.ordercmd.ToString());
                        publicFun.DelRN(oo.ordercmd.ToString());
                        // Statuses with no case here leave the entry at the head untouched, so the
                        // timer's resend and timeout path handles it.
                        switch (oo.orderstatus)
                        {
                            case orderStatus.osSuccess:
                                {
                                    #region
                                    // sRcv is replaced with DelRN's result before the closure
                                    // captures it, so the UI code below works on that cleaned
                                    // text.
                                    sRcv = publicFun.DelRN(sRcv);
                                    //因为读取是Invoke，并且是同步的，所以匿名方法在Invoke里面，保证在异步之前获取局部变量Order
                                    if (this.IsHandleCreated)
                                    {
                                        // Without a window handle, the UI update and cache write
                                        // are skipped, but the entry is still removed and the next
                                        // command is sent.
                                        Action act = () =>
                                        {
                                            #region
                                            // SAVE produces no cached value. Its OK only decides
                                            // whether SetSuc is logged, and that happens only
                                            // while SetErrParamNum is 0.
                                            if (oo.ordercmd != Cmd.SAVE)
                                            {
                                                QueryParam qp = new QueryParam();
                                                // Stores the parsed value so orderSetProcess can
                                                // later overwrite it with the value actually
                                                // written.
                                                string param = ParseQueryRcv(sRcv, "+" + oo.ordercmd + ":");
                                                qp.cmd = oo.ordercmd;
                                                qp.param = param;
                                                // Entries are added in reply order. orderSetProcess
                                                // uses Find, which returns the first entry for a
                                                // command.
                                                publicFun.lisqueryParams.Add(qp);
                                            }
                                            else
                                            {
                                                if (SetErrParamNum == 0)
                                                {
                                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                                }
                                            }

                                            switch (oo.ordercmd)
                                            {
                                                #region case
                                                case Cmd.E:
                                                    {
                                                        // Detaching around ShowCheckBox stops the readback
                                                        // from firing chbE_CheckedChanged and writing AT+E
                                                        // back to the device.
                                                        chbE.CheckedChanged -= chbE_CheckedChanged;
                                                        ShowCheckBox(chbE, sRcv, "+" + Cmd.E + ":");//E
                                                        chbE.CheckedChanged += chbE_CheckedChanged;
                                                        break;
                                                    }
                                                case Cmd.NID:
                                                    {
                                                        // These read-only boxes can be filled only by this
                                                        // readback or by ImportParams.
                                                        ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID + ":");
                                                        break;
                                                    }
                                                case Cmd.VER:
                                                    {
                                                        ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER + ":");
                                                        break;
                                                    }
                                                case Cmd.WMODE:
                                                    {
                                                        // Values other than TRANS and FP leave both radios
                                                        // as they were. The mode-dependent enabling is
                                                        // driven by their CheckedChanged handlers.
                                                        string WMODE = ParseQueryRcv(sRcv, "+" + Cmd.WMODE + ":");
                                                        if (WMODE == "TRANS") { rdBtnTc.Checked = true; }
                                                        else if (WMODE == "FP") { rdBtnDd.Checked = true; }
                                                        break;
                                                    }
                                                case Cmd.PMODE:
                                                    {
                                                        string startMode = ParseQueryRcv(sRcv, "+" + Cmd.PMODE + ":");
                                                        if (startMode == "RUN") { rdbtnRun.Checked = true; }
                                                        else if (startMode == "WU") { rdbtnWu.Checked = true; }
                                                        else if (startMode == "LR") { rdbtnLR.Checked = true; }
                                                        else if (startMode == "LSR") { rdbtnLSR.Checked = true; }
                                                        break;
                                                    }
                                                case Cmd.ITM:
                                                    {
                                                        ShowTextBox(txtFreeTime, sRcv, "+" + Cmd.ITM + ":");
                                                        break;
                                                    }
                                                case Cmd.WTM:
                                                    {
                                                        ShowTextBox(cmbWakeUpTime, sRcv, "+" + Cmd.WTM + ":");
                                                        break;
                                                    }
                                                case Cmd.RTO:
                                                    {
                                                        ShowTextBox(txtRcvTimeout, sRcv, "+" + Cmd.RTO + ":");
                                                        break;
                                                    }
                                                case Cmd.SPD:
                                                    {
                                                        ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD + ":");
                                                        break;
                                                    }
                                                case Cmd.ADDR:
                                                    {
                                                        ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR + ":");
                                                        break;
                                                    }
                                                case Cmd.CH:
                                                    {
                                                        // Selecting here does not open the channel dialog,
                                                        // because queryFlag is set during a query.
                                                        ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.CH + ":");
                                                        // With uplink/downlink split off, the send channel
                                                        // is shown equal to the receive channel.
                                                        if (rdbUpDownClose.Checked == true) { ShowCombox(cmbSendChannel, sRcv, "+" + Cmd.CH + ":"); }
                                                        break;
                                                    }
                                                case Cmd.PWR:
                                                    {
                                                        ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR + ":");
                                                        break;
                                                    }
                                                case Cmd.FEC:
                                                    {
                                                        string fec = ParseQueryRcv(sRcv, "+" + Cmd.FEC + ":");
                                                        if (fec == "ON") rdbtnFecOpen.Checked = true;
                                                        else if (fec == "OFF") rdbtnFecClose.Checked = true;
                                                        break;
                                                    }
                                                case Cmd.LBT:
                                                    {
                                                        string lbt = ParseQueryRcv(sRcv, "+" + Cmd.LBT + ":");
                                                        if (lbt == "ON") { rdbLBTOpen.Checked = true; }
                                                        else if (lbt == "OFF") { rdbLBTClose.Checked = true; }
                                                        break;
                                                    }
                                                case Cmd.UARTFT:
                                                    {
                                                        ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.UARTFT + ":");
                                                        break;
                                                    }
                                                case Cmd.UART:
                                                    {
                                                        // The reply is split in the same field order that
                                                        // SetParam builds and ExportParams writes: baud,
                                                        // data, stop, parity, flow.
                                                        string translateString = ParseQueryRcv(sRcv, "+" + Cmd.UART + ":");
                                                        string[] valueIO = translateString.Split(',');
                                                        // Assumes five comma-separated fields, in the same
                                                        // order that ExportParams writes.
                                                        cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(valueIO[0]);
                                                        cmbData.SelectedIndex = cmbData.FindString(valueIO[1]);
                                                        cmbStop.SelectedIndex = cmbStop.FindString(valueIO[2]);
                                                        cmbCheck.SelectedIndex = cmbCheck.FindString(valueIO[3]);

                                                        if (valueIO[4] == "485") { cmbFlow.SelectedIndex = 1; }
                                                        else { cmbFlow.SelectedIndex = 0; }
                                                        break;
                                                    }
                                                case Cmd.LRTO:
                                                    {
                                                        ShowTextBox(txtLRIdleTime, sRcv, "+" + Cmd.LRTO + ":");
                                                        break;
                                                    }
                                                case Cmd.FDMODE:
                                                    {
                                                        string fdmode = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE + ":");
                                                        if (fdmode == "ON") { rdbUpDownOpen.Checked = true; }
                                                        else if (fdmode == "OFF") { rdbUpDownClose.Checked = true; }
                                                        break;
                                                    }
                                                case Cmd.TXCH:
                                                    {
                                                        string TXCHParamvalue = ParseQueryRcv(sRcv, "+" + Cmd.TXCH + ":");
                                                        // If the reply carries the bare number, for example
                                                        // 12, the first entry starting with 12 is 12(410M)
                                                        // at index 12. It comes before entries 120 to 127
                                                        // because the list runs in numeric order.
                                                        int index = this.cmbSendChannel.FindString(TXCHParamvalue);
                                                        this.cmbSendChannel.SelectedIndex = index;
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        break;
                                                    }
                                                    #endregion
                                            }
                                            #endregion
                                        };//定义一个方法Action委托对象，这个方法（匿名方法）就是用来修改UI界面上控件的值
                                        // Invoke runs the closure synchronously. This method
                                        // already runs on the UI thread through BeginInvoke, so
                                        // the UI update finishes before the entry is removed
                                        // below.
                                        this.Invoke(act);
                                    }
                                    // Removed before the next send, so the head of the queue is
                                    // always the command awaiting a reply.
                                    OrderCmd.lisSendOrders.Remove(oo);//移除掉完成的命令
                                    TmrSendTimer_Tick(null, null);//一条命令完成立马发送另外一条命令                                                      
                                    #endregion
                                    break;
                                }
                            case orderStatus.osFailure:
                                {
                                    // An error answer drops every remaining command. The next
                                    // timer tick sees an empty queue and ends the session.
                                    OrderCmd.lisSendOrders.Clear();
                                    break;
                                }
                            case orderStatus.osERR0:
                                {
                                    // A password prompt is answered by inserting an INPUTPSW
                                    // command at the head of the queue, with 3 resends allowed.
                                    // The original command goes back to WAITSEND, so it is sent
                                    // again after the password is accepted. If the command asking
                                    // for the password is itself INPUTPSW, its text is replaced
                                    // with the new password instead of stacking another one.
                                    if (MyMessageBox.ShowPasswordDialog(this, out string psw))
                                    {
                                        oo.orderstatus = orderStatus.osUnExcuted;
                                        if (oo.ordercmd != Cmd.INPUTPSW)
                                        {
                                            // SentNum 3 gives the password entry the same resend
                                            // and timeout budget as other commands.
                                            orderObject passwoo = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw),
                                                orderstatus = orderStatus.osUnExcuted,
                                                ordertype = orderType.QueryOrder,
                                                SentNum = 3,
                                                ordercmd = Cmd.INPUTPSW
                                            };
                                            // At index 0 the password entry becomes the head, so
                                            // the next reply is matched against it. The command
                                            // that asked for the password moves to index 1 and
                                            // waits.
                                            OrderCmd.lisSendOrders.Insert(0, passwoo);
                                        }
                                        else
                                        {
                                            oo.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw);
                                        }
                                        // The tick sees an osUnExcuted head, resets orderSendNum
                                        // and writes it at once.
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        // A cancelled password dialog abandons the whole queue.
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    break;
                                }
                            // osERR2 drops only this command and carries on with the rest. Unlike
                            // osFailure, the session continues.
                            case orderStatus.osERR2:
                                {
                                    OrderCmd.lisSendOrders.Remove(oo);//移除掉
                                    TmrSendTimer_Tick(null, null);//一条命令完成立马发送另外一条命令
                                    break;
                                }
                        }
                        #endregion
                        break;
                    }
                // Save entries carry the value to write, so their replies go through
                // orderSetProcess, which updates the cache instead of the controls.
                case orderType.SaveOrder:
                    {
                        orderSetProcess(oo, sRcv);
                        break;
                    }
            }
        }
        #endregion
        #region  设置具体参数时的处理
        /// <summary>
        /// Handles replies to parameter writes. It mirrors the query branch, but on success it
        /// updates the cached query value instead of the UI.
        /// </summary>
        void orderSetProcess(orderObject o, string sRcv)
        {
            // The status is stored on the entry, which the tick also reads if the entry stays at
            // the head.
            o.orderstatus = oc.GetSaveOrder(sRcv, o.ordercmd.ToString());
            publicFun.DelRN(o.ordercmd.ToString());
            switch (o.orderstatus)
            {
                case orderStatus.osSuccess:
                    {
                        #region
                        // Find returns null when no query has cached this command since the last
                        // QueryParam. The cache is then left as it is.
                        QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == o.ordercmd);
                        if (qp != null)
                        {
                            // Derives the written value from the sent text. For example,
                            // "AT+PWR=20\r\n" gives "20".
                            qp.param = o.SentText.Replace("AT+" + o.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                        }
                        // Removed before the tick, so the tick sends the next entry rather than
                        // this one.
                        OrderCmd.lisSendOrders.Remove(o);
                        TmrSendTimer_Tick(null, null);
                        #endregion
                        break;
                    }
                // As in the query branch, an error answer abandons the whole session. The next
                // tick finds the empty queue and clears the flags.
                case orderStatus.osFailure:
                    {
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    }
                // The same password handling as the query branch. The inserted INPUTPSW entry is a
                // query entry, so its reply goes through PerformParseOrder's query branch, not
                // through this method.
                case orderStatus.osERR0:
                    {
                        if (MyMessageBox.ShowPasswordDialog(this, out string psw))
                        {
                            o.orderstatus = orderStatus.osUnExcuted;
                            if (o.ordercmd != Cmd.INPUTPSW)
                            {
                                orderObject passwoo = new orderObject
                                {
                                    SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw),
                                    orderstatus = orderStatus.osUnExcuted,
                                    ordertype = orderType.QueryOrder,
                                    SentNum = 3,
                                    ordercmd = Cmd.INPUTPSW
                                };
                                OrderCmd.lisSendOrders.Insert(0, passwoo);
                            }
                            else
                            {
                                o.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw);
                            }
                            TmrSendTimer_Tick(null, null);
                        }
                        else
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        break;
                    }
                case orderStatus.osERR2:
                    {
                        OrderCmd.lisSendOrders.Remove(o);
                        TmrSendTimer_Tick(null, null);
                        break;
                    }
                // Other statuses leave the entry at the head, where the timer resends it or times
                // it out.
                default:
                    {
                        break;
                    }
            }
        }

        #endregion
        #region 发送命令
        /// <summary>
        /// 发送命令的定时器，高速发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while this method runs and re-enabled in finally. This method
            // is also called directly from the receive path, so a tick cannot overlap it.
            tmrSendTimer.Enabled = false;//停止读取
            try
            {
                // An empty queue is the only place where a query or set session ends and both
                // flags are cleared.
                if (OrderCmd.lisSendOrders.Count == 0)//所有数据读写完毕
                {
                    //如果有失败的设置项
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);
                    }
                    // Left at -1 so that stray ERR lines received outside a session do not bring
                    // it back to 0. Only QueryParam and SetParam reset it to 0.
                    SetErrParamNum = -1;
                    queryFlag = false;//查询完毕
                    setFlag = false;//设置完毕
                }
                else
                {
                    // Only the head entry is handled, so one call writes at most one command.
                    orderObject o = OrderCmd.lisSendOrders[0];
                    switch (o.orderstatus)
                    {
                        case orderStatus.osUnExcuted:
                            {
                                orderSendNum = 0;//将发送次数优先进行清零
                                // Marked as waiting before the write, so a quick reply is
                                // classified against an entry that is already waiting for it.
                                o.orderstatus = orderStatus.osWaitResult;//改变命令的状态
                                //每个命令发送后延时一定时间，使命令发完整
                                System.Threading.Thread.Sleep(100);  //增加时间
                                CommandSender.Instance.Write(o.SentText);  //发送命令
                                break;
                            }
                        case orderStatus.osFailure:
                            {
                                // A head already marked failed is discarded with the whole queue.
                                // The following tick then ends the session.
                                OrderCmd.lisSendOrders.Clear();
                                break;
                            }
                        case orderStatus.osSuccess:
                            {
                                // A head marked successful but not yet removed is dropped without
                                // sending. The next entry goes out on a later tick or direct call.
                                OrderCmd.lisSendOrders.Remove(o);
                                break;
                            }
                        // While a command is SENDING with no reply, each 6000 ms tick resends it
                        // until orderSendNum reaches SentNum. The next tick then marks it TIMEOUT,
                        // and the tick after that logs it and clears the queue. With SentNum 3,
                        // that is one first write plus 3 resends.
                        case orderStatus.osWaitResult:
                            {
                                if (orderSendNum >= o.SentNum)
                                {
                                    // With SentNum 3 and a first write at time 0, resends go out
                                    // at about 6, 12 and 18 seconds. The entry is marked timed out
                                    // at 24 seconds and reported at 30.
                                    o.orderstatus = orderStatus.osRequestTimeout;
                                }
                                else
                                {
                                    orderSendNum++;
                                    //每个命令发送后延时一定时间，使命令发完整
                                    System.Threading.Thread.Sleep(100);  //增加时间
                                    CommandSender.Instance.Write(o.SentText);  //发送命令
                                }
                                break;
                            }
                        case orderStatus.osRequestTimeout:
                            {
                                // Clearing first means the next tick ends the session and logs
                                // SetFail if any ERR line was counted.
                                OrderCmd.lisSendOrders.Clear();
                                // The sent command is logged with CR and LF removed, followed by
                                // the localized SendTimeout text.
                                logger.Trace(o.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                                break;
                            }
                    }
                }

            }
            catch
            {
            }
            finally
            {
                // Re-enabling goes through Invoke because this method can be called from the
                // serial receive thread. A Windows Forms Timer must be touched on the UI thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;//定时器再重新启动
                }));
            }

        }

        #endregion
        #region 解析查询命令的返回值
        /// <summary>
        /// 解析查询命令的返回值
        /// </summary>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        /// <returns></returns>
        public String ParseQueryRcv(String rcv, string splitstr)
        {
            // Returns the text between "+CMD:" and "OK" in the response. The leading backslash is
            // part of the pattern handed to MidStrEx_New.
            return publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
        }
        /// <summary>
        /// 展示文本框
        /// </summary>
        /// <param name="tb">需要展示的文本框</param>
        /// <param name="rcv">回传的字符串</param>
        /// <param name="splitstr">从字符串的哪开始截取</param>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            // The same extraction as ParseQueryRcv. The box gets the text between the +CMD: prefix
            // and OK.
            string translateString = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            tb.Text = translateString;
        }
        /// <summary>
        /// 展示复选框
        /// </summary>
        /// <param name="chb">需要展示的复选框</param>
        /// <param name="rcv">回传的字符串</param>
        /// <param name="splitstr">从字符串的哪开始截取</param>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            // Upper-cased first, so "on" and "off" also match. Any other value leaves the box
            // unchanged.
            string translateString = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            // Comparison is on upper-cased text, so a reply of on or On also checks the box.
            if (translateString == "ON") { chb.Checked = true; }
            else if (translateString == "OFF") { chb.Checked = false; }
        }
        /// <summary>
        /// 展示单选框
        /// </summary>
        /// <param name="rb1">第一个单选框</param>
        /// <param name="rb2">第二个单选框</param>
        /// <param name="rcv">显示的字符串</param>
        /// <param name="splitstr">从字符串的哪开始截取</param>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            // For example, an upper-cased value of ON selects rb1, OFF selects rb2, and NETWOEK_ON
            // selects rb2 because the first test excludes it.
            string translateString = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            // Substring checks: any value containing "ON", other than "NETWOEK_ON", selects rb1
            // before the "OFF" test is reached.
            if (translateString.Contains("NETWOEK_OFF") || (translateString.Contains("ON") && !translateString.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (translateString.Contains("NETWOEK_ON") || translateString.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }
        /// <summary>
        /// 展示下拉框
        /// </summary>
        /// <param name="cmb">需要展示的下拉框</param>
        /// <param name="rcv">回传的字符串</param>
        /// <param name="splitstr">从字符串的哪开始截取</param>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            // Works on the reply exactly as received, without upper-casing, unlike ShowCheckBox.
            string translateString = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            // Prefix match. A value the list does not start with gives -1 and clears the
            // selection.
            int index = cmb.FindString(translateString);
            cmb.SelectedIndex = index;
        }
        /// <summary>
        /// 根据单选参数的设置情况确定字符串的大小
        /// </summary>
        /// <param name="ch">复选框控件</param>
        /// <returns></returns>
        public string chbOrder(CheckBox ch)
        {
            // Maps the box to the ON and OFF keywords that the AT replies and the FEC and LBT
            // readbacks use.
            if (ch.Checked == true)
            {
                return "ON";
            }
            else
            {
                return "OFF";
            }
        }
        #endregion
        /// <summary>
        /// Writes AT+RELD directly, without going through the queue. If a session is running, the
        /// reply reaches PerformParseOrder and is matched against the current head entry.
        /// </summary>
        private void TsbtnRestoreFactory_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) { return; }

            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            // Always true at this point, given the check above.
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+RELD\r\n");
            }
        }
        /// <summary>
        /// Writes AT+ENTM directly, like the restore handler. It is not retried or timed out.
        /// </summary>
        private void TsbtnExitConfigState_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) { return; }

            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+ENTM\r\n");
            }
        }
        //校验开关
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when chbE changes from a query readback, writing AT+E again. Its designer
            // default is checked.
            if (CommandSender.Instance == null) { return; }

            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            // The write goes straight to the port, so it is neither retried nor timed out, and its
            // reply is only logged unless a session is running.
            if (chbE.Checked == true)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }

        private void cmbChannl1Rate_DropDown(object sender, EventArgs e)
        {

        }

        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the choice in the application settings file under the same section and key that
        /// UIinit and the channel handler read.
        /// </summary>
        private void chbdontModify_CheckedChanged(object sender, EventArgs e)
        {
            // bool.ToString stores True or False, which the bool.Parse calls in UIinit and in the
            // channel handler read back without error.
            OperateIniFile.WriteIniPara("LG101LPH10", "dontModify", this.chbdontModify.Checked.ToString());
        }

        private void rdbtnMSmodeOpen_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cmbchannel1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Skipped during a query, so channel values read back from the device do not open the
            // dialog. cmbSendChannel and cmbRcvChannel both use this handler.
            if (queryFlag) return;
            string write_YN = OperateIniFile.ReadInIPara("LG101LPH10", "dontModify");
            // Set before the dialog opens. It is a shared static value.
            publicFun.produModel = "LG101LPH10";
            // The dialog shows when no choice has been stored or when "don't modify" is stored as
            // false.
            if (write_YN == "")
            {
                MessageBoxEx msgbox = new MessageBoxEx();
                // ShowDialog is modal, so the selection change finishes only after the dialog
                // closes.
                msgbox.ShowDialog();
            }
            else
            {
                if (!bool.Parse(write_YN))
                {
                    MessageBoxEx msgbox = new MessageBoxEx();
                    msgbox.ShowDialog();
                }

            }
        }

        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            // If neither radio is checked, the enabled state is left unchanged.
            if (rdbUpDownOpen.Checked == true) cmbSendChannel.Enabled = true;
            else if (rdbUpDownClose.Checked == true) cmbSendChannel.Enabled = false;
        }

        private void L101_L_P_H10Panel_Load(object sender, EventArgs e)
        {
            // Brings the send-channel combo box in line with the designer default, where the split
            // is off.
            rdbUpDownOpen_CheckedChanged(null, null);
            // Replaces the resource tooltip set in InitializeComponent with the localized
            // Channelhint text when the panel loads.
            toolTip1.SetToolTip(cmbRcvChannel, LanguageManager.Instance.getLocaltionStr("Channelhint"));
            
        }

        /// <summary>
        /// rdBtnDd and rdBtnTc share panel2, so one change raises both handlers, and both set the
        /// three controls to the same value.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            // FP mode disables the uplink/downlink split and the send channel. SetParam likewise
            // sends FDMODE and TXCH only in TRANS mode.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;
        }

        private void rdBtnTc_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = rdBtnTc.Checked;
        }

        #region 界面布局
        /// <summary>
        /// Builds the control tree with text and layout from the resource file. The timer gets its
        /// 6000 ms interval and Tick hook but is not enabled here. rdbUpDownClose, rdbtnFecClose,
        /// rdbLBTClose and chbE start checked, and the later readbacks and imports overwrite them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L101_L_P_H10Panel));
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLRIdleTime = new System.Windows.Forms.TextBox();
            this.lblLRIdleTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbWakeUpTime = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtRcvTimeout = new System.Windows.Forms.TextBox();
            this.lblRcvTime = new System.Windows.Forms.Label();
            this.lblWakeUpTime = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFreeTime = new System.Windows.Forms.TextBox();
            this.lblFreeTime = new System.Windows.Forms.Label();
            this.rdbtnLSR = new System.Windows.Forms.RadioButton();
            this.rdbtnLR = new System.Windows.Forms.RadioButton();
            this.rdbtnWu = new System.Windows.Forms.RadioButton();
            this.rdbtnRun = new System.Windows.Forms.RadioButton();
            this.lblSleepMode = new System.Windows.Forms.Label();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.rdBtnDd = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblLBT = new System.Windows.Forms.Label();
            this.cmbSendChannel = new System.Windows.Forms.ComboBox();
            this.lblSendChannel = new System.Windows.Forms.Label();
            this.lblRcvChannel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTaAddress = new System.Windows.Forms.TextBox();
            this.cmbRcvChannel = new System.Windows.Forms.ComboBox();
            this.cmbTranPower1 = new System.Windows.Forms.ComboBox();
            this.lblForward = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.lblPwr = new System.Windows.Forms.Label();
            this.lblUpDownDivider = new System.Windows.Forms.Label();
            this.cmbChannl1Rate = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rdbUpDownOpen = new System.Windows.Forms.RadioButton();
            this.rdbUpDownClose = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdbtnFecOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnFecClose = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdbLBTOpen = new System.Windows.Forms.RadioButton();
            this.rdbLBTClose = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSPTimeout = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelLoraBasic.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.groupBox2);
            this.panelLoraBasic.Controls.Add(this.groupBox3);
            this.panelLoraBasic.Controls.Add(this.groupBox10);
            this.panelLoraBasic.Name = "panelLoraBasic";
            this.toolTip1.SetToolTip(this.panelLoraBasic, resources.GetString("panelLoraBasic.ToolTip"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtLRIdleTime);
            this.groupBox2.Controls.Add(this.lblLRIdleTime);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbWakeUpTime);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtRcvTimeout);
            this.groupBox2.Controls.Add(this.lblRcvTime);
            this.groupBox2.Controls.Add(this.lblWakeUpTime);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtFreeTime);
            this.groupBox2.Controls.Add(this.lblFreeTime);
            this.groupBox2.Controls.Add(this.rdbtnLSR);
            this.groupBox2.Controls.Add(this.rdbtnLR);
            this.groupBox2.Controls.Add(this.rdbtnWu);
            this.groupBox2.Controls.Add(this.rdbtnRun);
            this.groupBox2.Controls.Add(this.lblSleepMode);
            this.groupBox2.Controls.Add(this.lblWorkMode);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // txtLRIdleTime
            // 
            resources.ApplyResources(this.txtLRIdleTime, "txtLRIdleTime");
            this.txtLRIdleTime.Name = "txtLRIdleTime";
            this.toolTip1.SetToolTip(this.txtLRIdleTime, resources.GetString("txtLRIdleTime.ToolTip"));
            // 
            // lblLRIdleTime
            // 
            resources.ApplyResources(this.lblLRIdleTime, "lblLRIdleTime");
            this.lblLRIdleTime.Name = "lblLRIdleTime";
            this.toolTip1.SetToolTip(this.lblLRIdleTime, resources.GetString("lblLRIdleTime.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // cmbWakeUpTime
            // 
            resources.ApplyResources(this.cmbWakeUpTime, "cmbWakeUpTime");
            this.cmbWakeUpTime.Name = "cmbWakeUpTime";
            this.toolTip1.SetToolTip(this.cmbWakeUpTime, resources.GetString("cmbWakeUpTime.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // txtRcvTimeout
            // 
            resources.ApplyResources(this.txtRcvTimeout, "txtRcvTimeout");
            this.txtRcvTimeout.Name = "txtRcvTimeout";
            this.toolTip1.SetToolTip(this.txtRcvTimeout, resources.GetString("txtRcvTimeout.ToolTip"));
            // 
            // lblRcvTime
            // 
            resources.ApplyResources(this.lblRcvTime, "lblRcvTime");
            this.lblRcvTime.Name = "lblRcvTime";
            this.toolTip1.SetToolTip(this.lblRcvTime, resources.GetString("lblRcvTime.ToolTip"));
            // 
            // lblWakeUpTime
            // 
            resources.ApplyResources(this.lblWakeUpTime, "lblWakeUpTime");
            this.lblWakeUpTime.Name = "lblWakeUpTime";
            this.toolTip1.SetToolTip(this.lblWakeUpTime, resources.GetString("lblWakeUpTime.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // txtFreeTime
            // 
            resources.ApplyResources(this.txtFreeTime, "txtFreeTime");
            this.txtFreeTime.Name = "txtFreeTime";
            this.toolTip1.SetToolTip(this.txtFreeTime, resources.GetString("txtFreeTime.ToolTip"));
            // 
            // lblFreeTime
            // 
            resources.ApplyResources(this.lblFreeTime, "lblFreeTime");
            this.lblFreeTime.Name = "lblFreeTime";
            this.toolTip1.SetToolTip(this.lblFreeTime, resources.GetString("lblFreeTime.ToolTip"));
            // 
            // rdbtnLSR
            // 
            resources.ApplyResources(this.rdbtnLSR, "rdbtnLSR");
            this.rdbtnLSR.Name = "rdbtnLSR";
            this.toolTip1.SetToolTip(this.rdbtnLSR, resources.GetString("rdbtnLSR.ToolTip"));
            this.rdbtnLSR.UseVisualStyleBackColor = true;
            // 
            // rdbtnLR
            // 
            resources.ApplyResources(this.rdbtnLR, "rdbtnLR");
            this.rdbtnLR.Name = "rdbtnLR";
            this.toolTip1.SetToolTip(this.rdbtnLR, resources.GetString("rdbtnLR.ToolTip"));
            this.rdbtnLR.UseVisualStyleBackColor = true;
            // 
            // rdbtnWu
            // 
            resources.ApplyResources(this.rdbtnWu, "rdbtnWu");
            this.rdbtnWu.Name = "rdbtnWu";
            this.toolTip1.SetToolTip(this.rdbtnWu, resources.GetString("rdbtnWu.ToolTip"));
            this.rdbtnWu.UseVisualStyleBackColor = true;
            // 
            // rdbtnRun
            // 
            resources.ApplyResources(this.rdbtnRun, "rdbtnRun");
            this.rdbtnRun.Name = "rdbtnRun";
            this.toolTip1.SetToolTip(this.rdbtnRun, resources.GetString("rdbtnRun.ToolTip"));
            this.rdbtnRun.UseVisualStyleBackColor = true;
            // 
            // lblSleepMode
            // 
            resources.ApplyResources(this.lblSleepMode, "lblSleepMode");
            this.lblSleepMode.Name = "lblSleepMode";
            this.toolTip1.SetToolTip(this.lblSleepMode, resources.GetString("lblSleepMode.ToolTip"));
            // 
            // lblWorkMode
            // 
            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";
            this.toolTip1.SetToolTip(this.lblWorkMode, resources.GetString("lblWorkMode.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.rdBtnTc);
            this.panel2.Controls.Add(this.rdBtnDd);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // rdBtnTc
            // 
            resources.ApplyResources(this.rdBtnTc, "rdBtnTc");
            this.rdBtnTc.Name = "rdBtnTc";
            this.toolTip1.SetToolTip(this.rdBtnTc, resources.GetString("rdBtnTc.ToolTip"));
            this.rdBtnTc.UseVisualStyleBackColor = true;
            this.rdBtnTc.CheckedChanged += new System.EventHandler(this.rdBtnTc_CheckedChanged);
            // 
            // rdBtnDd
            // 
            resources.ApplyResources(this.rdBtnDd, "rdBtnDd");
            this.rdBtnDd.Name = "rdBtnDd";
            this.toolTip1.SetToolTip(this.rdBtnDd, resources.GetString("rdBtnDd.ToolTip"));
            this.rdBtnDd.UseVisualStyleBackColor = true;
            this.rdBtnDd.CheckedChanged += new System.EventHandler(this.rdBtnDd_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblLBT);
            this.groupBox3.Controls.Add(this.cmbSendChannel);
            this.groupBox3.Controls.Add(this.lblSendChannel);
            this.groupBox3.Controls.Add(this.lblRcvChannel);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtTaAddress);
            this.groupBox3.Controls.Add(this.cmbRcvChannel);
            this.groupBox3.Controls.Add(this.cmbTranPower1);
            this.groupBox3.Controls.Add(this.lblForward);
            this.groupBox3.Controls.Add(this.lblAddress);
            this.groupBox3.Controls.Add(this.chbdontModify);
            this.groupBox3.Controls.Add(this.lblPwr);
            this.groupBox3.Controls.Add(this.lblUpDownDivider);
            this.groupBox3.Controls.Add(this.cmbChannl1Rate);
            this.groupBox3.Controls.Add(this.lblRate);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.panel5);
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Controls.Add(this.panel7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // lblLBT
            // 
            resources.ApplyResources(this.lblLBT, "lblLBT");
            this.lblLBT.Name = "lblLBT";
            this.toolTip1.SetToolTip(this.lblLBT, resources.GetString("lblLBT.ToolTip"));
            // 
            // cmbSendChannel
            // 
            resources.ApplyResources(this.cmbSendChannel, "cmbSendChannel");
            this.cmbSendChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendChannel.FormattingEnabled = true;
            this.cmbSendChannel.Name = "cmbSendChannel";
            this.toolTip1.SetToolTip(this.cmbSendChannel, resources.GetString("cmbSendChannel.ToolTip"));
            this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged_1);
            // 
            // lblSendChannel
            // 
            resources.ApplyResources(this.lblSendChannel, "lblSendChannel");
            this.lblSendChannel.Name = "lblSendChannel";
            this.toolTip1.SetToolTip(this.lblSendChannel, resources.GetString("lblSendChannel.ToolTip"));
            // 
            // lblRcvChannel
            // 
            resources.ApplyResources(this.lblRcvChannel, "lblRcvChannel");
            this.lblRcvChannel.Name = "lblRcvChannel";
            this.toolTip1.SetToolTip(this.lblRcvChannel, resources.GetString("lblRcvChannel.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // txtTaAddress
            // 
            resources.ApplyResources(this.txtTaAddress, "txtTaAddress");
            this.txtTaAddress.Name = "txtTaAddress";
            this.toolTip1.SetToolTip(this.txtTaAddress, resources.GetString("txtTaAddress.ToolTip"));
            // 
            // cmbRcvChannel
            // 
            resources.ApplyResources(this.cmbRcvChannel, "cmbRcvChannel");
            this.cmbRcvChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRcvChannel.FormattingEnabled = true;
            this.cmbRcvChannel.Name = "cmbRcvChannel";
            this.toolTip1.SetToolTip(this.cmbRcvChannel, resources.GetString("cmbRcvChannel.ToolTip"));
            this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged_1);
            // 
            // cmbTranPower1
            // 
            resources.ApplyResources(this.cmbTranPower1, "cmbTranPower1");
            this.cmbTranPower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower1.FormattingEnabled = true;
            this.cmbTranPower1.Name = "cmbTranPower1";
            this.toolTip1.SetToolTip(this.cmbTranPower1, resources.GetString("cmbTranPower1.ToolTip"));
            // 
            // lblForward
            // 
            resources.ApplyResources(this.lblForward, "lblForward");
            this.lblForward.Name = "lblForward";
            this.toolTip1.SetToolTip(this.lblForward, resources.GetString("lblForward.ToolTip"));
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            this.toolTip1.SetToolTip(this.lblAddress, resources.GetString("lblAddress.ToolTip"));
            // 
            // chbdontModify
            // 
            resources.ApplyResources(this.chbdontModify, "chbdontModify");
            this.chbdontModify.Name = "chbdontModify";
            this.toolTip1.SetToolTip(this.chbdontModify, resources.GetString("chbdontModify.ToolTip"));
            this.chbdontModify.UseVisualStyleBackColor = true;
            this.chbdontModify.CheckedChanged += new System.EventHandler(this.chbdontModify_CheckedChanged);
            // 
            // lblPwr
            // 
            resources.ApplyResources(this.lblPwr, "lblPwr");
            this.lblPwr.Name = "lblPwr";
            this.toolTip1.SetToolTip(this.lblPwr, resources.GetString("lblPwr.ToolTip"));
            // 
            // lblUpDownDivider
            // 
            resources.ApplyResources(this.lblUpDownDivider, "lblUpDownDivider");
            this.lblUpDownDivider.Name = "lblUpDownDivider";
            this.toolTip1.SetToolTip(this.lblUpDownDivider, resources.GetString("lblUpDownDivider.ToolTip"));
            // 
            // cmbChannl1Rate
            // 
            resources.ApplyResources(this.cmbChannl1Rate, "cmbChannl1Rate");
            this.cmbChannl1Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannl1Rate.FormattingEnabled = true;
            this.cmbChannl1Rate.Name = "cmbChannl1Rate";
            this.toolTip1.SetToolTip(this.cmbChannl1Rate, resources.GetString("cmbChannl1Rate.ToolTip"));
            this.cmbChannl1Rate.DropDown += new System.EventHandler(this.cmbChannl1Rate_DropDown);
            // 
            // lblRate
            // 
            resources.ApplyResources(this.lblRate, "lblRate");
            this.lblRate.Name = "lblRate";
            this.toolTip1.SetToolTip(this.lblRate, resources.GetString("lblRate.ToolTip"));
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.toolTip1.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.rdbUpDownOpen);
            this.panel5.Controls.Add(this.rdbUpDownClose);
            this.panel5.Name = "panel5";
            this.toolTip1.SetToolTip(this.panel5, resources.GetString("panel5.ToolTip"));
            // 
            // rdbUpDownOpen
            // 
            resources.ApplyResources(this.rdbUpDownOpen, "rdbUpDownOpen");
            this.rdbUpDownOpen.Name = "rdbUpDownOpen";
            this.toolTip1.SetToolTip(this.rdbUpDownOpen, resources.GetString("rdbUpDownOpen.ToolTip"));
            this.rdbUpDownOpen.UseVisualStyleBackColor = true;
            this.rdbUpDownOpen.CheckedChanged += new System.EventHandler(this.rdbUpDownOpen_CheckedChanged);
            // 
            // rdbUpDownClose
            // 
            resources.ApplyResources(this.rdbUpDownClose, "rdbUpDownClose");
            this.rdbUpDownClose.Checked = true;
            this.rdbUpDownClose.Name = "rdbUpDownClose";
            this.rdbUpDownClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbUpDownClose, resources.GetString("rdbUpDownClose.ToolTip"));
            this.rdbUpDownClose.UseVisualStyleBackColor = true;
            this.rdbUpDownClose.CheckedChanged += new System.EventHandler(this.rdbUpDownOpen_CheckedChanged);
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.rdbtnFecOpen);
            this.panel6.Controls.Add(this.rdbtnFecClose);
            this.panel6.Name = "panel6";
            this.toolTip1.SetToolTip(this.panel6, resources.GetString("panel6.ToolTip"));
            // 
            // rdbtnFecOpen
            // 
            resources.ApplyResources(this.rdbtnFecOpen, "rdbtnFecOpen");
            this.rdbtnFecOpen.Name = "rdbtnFecOpen";
            this.toolTip1.SetToolTip(this.rdbtnFecOpen, resources.GetString("rdbtnFecOpen.ToolTip"));
            this.rdbtnFecOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnFecClose
            // 
            resources.ApplyResources(this.rdbtnFecClose, "rdbtnFecClose");
            this.rdbtnFecClose.Checked = true;
            this.rdbtnFecClose.Name = "rdbtnFecClose";
            this.rdbtnFecClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbtnFecClose, resources.GetString("rdbtnFecClose.ToolTip"));
            this.rdbtnFecClose.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.rdbLBTOpen);
            this.panel7.Controls.Add(this.rdbLBTClose);
            this.panel7.Name = "panel7";
            this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            // 
            // rdbLBTOpen
            // 
            resources.ApplyResources(this.rdbLBTOpen, "rdbLBTOpen");
            this.rdbLBTOpen.Name = "rdbLBTOpen";
            this.toolTip1.SetToolTip(this.rdbLBTOpen, resources.GetString("rdbLBTOpen.ToolTip"));
            this.rdbLBTOpen.UseVisualStyleBackColor = true;
            // 
            // rdbLBTClose
            // 
            resources.ApplyResources(this.rdbLBTClose, "rdbLBTClose");
            this.rdbLBTClose.Checked = true;
            this.rdbLBTClose.Name = "rdbLBTClose";
            this.rdbLBTClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbLBTClose, resources.GetString("rdbLBTClose.ToolTip"));
            this.rdbLBTClose.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox10.Controls.Add(this.label5);
            this.groupBox10.Controls.Add(this.txtSPTimeout);
            this.groupBox10.Controls.Add(this.label4);
            this.groupBox10.Controls.Add(this.cmbFlow);
            this.groupBox10.Controls.Add(this.label2);
            this.groupBox10.Controls.Add(this.chbE);
            this.groupBox10.Controls.Add(this.cmbStop);
            this.groupBox10.Controls.Add(this.cmbData);
            this.groupBox10.Controls.Add(this.cmbCheck);
            this.groupBox10.Controls.Add(this.label114);
            this.groupBox10.Controls.Add(this.cmbBaudRate);
            this.groupBox10.Controls.Add(this.label115);
            this.groupBox10.Controls.Add(this.label116);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // txtSPTimeout
            // 
            resources.ApplyResources(this.txtSPTimeout, "txtSPTimeout");
            this.txtSPTimeout.Name = "txtSPTimeout";
            this.toolTip1.SetToolTip(this.txtSPTimeout, resources.GetString("txtSPTimeout.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // cmbFlow
            // 
            resources.ApplyResources(this.cmbFlow, "cmbFlow");
            this.cmbFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlow.FormattingEnabled = true;
            this.cmbFlow.Items.AddRange(new object[] {
            resources.GetString("cmbFlow.Items"),
            resources.GetString("cmbFlow.Items1")});
            this.cmbFlow.Name = "cmbFlow";
            this.toolTip1.SetToolTip(this.cmbFlow, resources.GetString("cmbFlow.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // chbE
            // 
            resources.ApplyResources(this.chbE, "chbE");
            this.chbE.Checked = true;
            this.chbE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbE.Name = "chbE";
            this.toolTip1.SetToolTip(this.chbE, resources.GetString("chbE.ToolTip"));
            this.chbE.UseVisualStyleBackColor = true;
            this.chbE.CheckedChanged += new System.EventHandler(this.chbE_CheckedChanged);
            // 
            // cmbStop
            // 
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            this.cmbStop.Name = "cmbStop";
            this.toolTip1.SetToolTip(this.cmbStop, resources.GetString("cmbStop.ToolTip"));
            // 
            // cmbData
            // 
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items")});
            this.cmbData.Name = "cmbData";
            this.toolTip1.SetToolTip(this.cmbData, resources.GetString("cmbData.ToolTip"));
            // 
            // cmbCheck
            // 
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            this.cmbCheck.Name = "cmbCheck";
            this.toolTip1.SetToolTip(this.cmbCheck, resources.GetString("cmbCheck.ToolTip"));
            // 
            // label114
            // 
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
            this.toolTip1.SetToolTip(this.label114, resources.GetString("label114.ToolTip"));
            // 
            // cmbBaudRate
            // 
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7")});
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.toolTip1.SetToolTip(this.cmbBaudRate, resources.GetString("cmbBaudRate.ToolTip"));
            // 
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            this.toolTip1.SetToolTip(this.label115, resources.GetString("label115.ToolTip"));
            // 
            // label116
            // 
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            this.toolTip1.SetToolTip(this.label116, resources.GetString("label116.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.tabConn);
            this.panel3.Name = "panel3";
            this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbPLoraConn);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabConn, resources.GetString("tabConn.ToolTip"));
            // 
            // tbPLoraConn
            // 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn");
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn";
            this.toolTip1.SetToolTip(this.tbPLoraConn, resources.GetString("tbPLoraConn.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtFwVer, resources.GetString("txtFwVer.ToolTip"));
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            this.toolTip1.SetToolTip(this.label108, resources.GetString("label108.ToolTip"));
            // 
            // txtDeviceID
            // 
            resources.ApplyResources(this.txtDeviceID, "txtDeviceID");
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.toolTip1.SetToolTip(this.txtDeviceID, resources.GetString("txtDeviceID.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // L101_L_P_H10Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "L101_L_P_H10Panel";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.L101_L_P_H10Panel_Load);
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tbPLoraConn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
