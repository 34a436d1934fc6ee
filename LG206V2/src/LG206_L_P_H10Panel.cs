/*
 * Edits a device's settings over AT commands sent through CommandSender, and mirrors the same
 * controls to an INI section. QueryParam and SetParam fill OrderCmd.lisSendOrders through oc and
 * call TmrSendTimer_Tick, which writes the head order and resends it while it waits. Replies reach
 * Instance_ReceiveHandel and go to PerformParseOrder on the UI thread. That method matches each
 * reply against the head order, updates the controls and the cached query values, removes the
 * order and ticks again. The static queryFlag and setFlag block a second run until the tick finds
 * the queue empty and clears them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace LG206V2 {
    public partial class LG206_L_P_H10Panel : BaseContent {
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Created in the constructor with this panel's logger; every query and save order built
        /// here goes through it.
        /// </summary>
        private OrderCmd oc;
        /// <summary>
        /// Counts resends of the head order. It is reset to 0 on the first write and compared with
        /// order.SentNum on each waiting tick.
        /// </summary>
        private int orderSendNum;
        /// <summary>
        /// Counts replies containing "ERR" during a run. QueryParam and SetParam reset it to 0, and
        /// the tick sets it to -1 once the queue is empty.
        /// </summary>
        private int SetErrParamNum;
        /// <summary>
        /// Last reply handed to PerformParseOrder.
        /// </summary>
        private string rcv = "";

        /// <summary>
        /// oc is built before InitializeComponent, and UIinit runs after it, because UIinit fills
        /// combo boxes that InitializeComponent creates.
        /// </summary>
        public LG206_L_P_H10Panel(ISimpleLogger logger) {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
            UIinit();
        }
        /// <summary>
        /// Adds the composited extended window style, so the panel and its children paint
        /// double-buffered and many controls changing at once flicker less.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// When disposing, detaches the receive handler and closes the shared sender if it is open,
        /// so replies are no longer routed to a disposed panel.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                if (CommandSender.Instance != null) {
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                        CommandSender.Instance.Close();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Static and created unsignalled, so it is shared by every panel instance.
        /// </summary>
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        /// <summary>
        /// 当前设备参数是否需要查询
        /// </summary>
        public static bool queryFlag = false;
        /// <summary>
        /// 当前设备参数是否需要设置
        /// </summary>
        public static bool setFlag = false;
        /// <summary>
        /// 打开端口
        /// </summary>
        public override void OpenPort() {
            // Without a sender, opening does nothing.
            if (CommandSender.Instance == null) return;	
            CommandSender.Instance.Open();
            // The handler is attached only after a successful open, so replies reach
            // Instance_ReceiveHandel only while the port is open.
            if (CommandSender.Instance.IsOpen)
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public override void ClosePort() {
            if (CommandSender.Instance == null) return;	
            CommandSender.Instance.Close();
            // Detaching after Close stops replies from reaching this panel.
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }
        /// <summary>
        /// 发送字符串
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false) {
            if (CommandSender.Instance == null) return;	
            if (CommandSender.Instance.IsOpen) {
                // Pending orders are dropped before the raw write. With an empty queue,
                // PerformParseOrder returns at once, so the reply to this text is not matched
                // against a queued order.
                if (OrderCmd.lisSendOrders.Count > 0) {  //当前有指令发送 
                    OrderCmd.lisSendOrders.Clear();
                }
                CommandSender.Instance.Write(msg, hex);
            }
            else {
                // The message is not sent and nothing is queued; only a port-not-open trace is
                // logged.
                logger.Trace("", TraceType.SPNotOpen);
            }
        }
        #region 导出导入参数
        /// <summary>
        /// Writes each control to the "L206-L-P-H10" section. A radio group with no button checked
        /// is written as an empty string, which ImportParams ignores.
        /// </summary>
        public override void ExportParams(string path) {
            try {
                IniFiles MyInfo = new IniFiles(path);
                MyInfo.IniWriteValue("L206-L-P-H10", "NID", txtDeviceID.Text);
                MyInfo.IniWriteValue("L206-L-P-H10", "VER", txtFwVer.Text);
                // Working mode maps TRANS, FP and MS to the three mode buttons; ImportParams maps
                // the same words back.
                if (rdBtnTc.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "WMODE", "TRANS");
                } else if (rdBtnDd.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "WMODE", "FP");
                } else if (rdbMS.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "WMODE", "MS");
                } else {
                    MyInfo.IniWriteValue("L206-L-P-H10", "WMODE", "");
                }
                MyInfo.IniWriteValue("L206-L-P-H10", "RSNUM", txtRepeatNo.Text);
                MyInfo.IniWriteValue("L206-L-P-H10", "SLOT", txtRepeatInterval.Text);
                // TMODE "0" means the slave button and "1" the master button. PerformParseOrder
                // uses the same mapping.
                if (rdbtnSlave.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "TMODE", "0");
                } else if (rdbtnMaster.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "TMODE", "1");
                } else {
                    MyInfo.IniWriteValue("L206-L-P-H10", "TMODE", "");
                }
                if (rdbtnSleepRun.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "PMODE", "RUN");
                } else if (rdbtnSleepWu.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "PMODE", "WU");
                } else {
                    MyInfo.IniWriteValue("L206-L-P-H10", "PMODE", "");
                }
                MyInfo.IniWriteValue("L206-L-P-H10", "WTM", txtWakeupInterval.Text);
                MyInfo.IniWriteValue("L206-L-P-H10", "SPD", cmbChannl1Rate.Text);
                MyInfo.IniWriteValue("L206-L-P-H10", "ADDR", txtTaAddress.Text);
                // CH is stored as the full item text, for example "5(403M)", so FindString in
                // ImportParams finds the same item again.
                MyInfo.IniWriteValue("L206-L-P-H10", "CH", cmbchannel1.Text);
                if (rdbtnFecOpen.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "FEC", "ON");
                } else if (rdbtnFecClose.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "FEC", "OFF");
                } else {
                    MyInfo.IniWriteValue("L206-L-P-H10", "FEC", "");
                }
                MyInfo.IniWriteValue("L206-L-P-H10", "PWR", cmbTranPower1.Text);
                if (rdbtnCADClose.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "CAD", "OFF");
                } else if (rdbtnCADOpen.Checked) {
                    MyInfo.IniWriteValue("L206-L-P-H10", "CAD", "ON");
                } else {
                    MyInfo.IniWriteValue("L206-L-P-H10", "CAD", "");
                }
                // Five comma-separated fields in the order baud, data, stop, check, flow.
                // ImportParams restores them only when a split yields exactly five parts.
                MyInfo.IniWriteValue("L206-L-P-H10", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);
                MyInfo.IniWriteValue("L206-L-P-H10", "UARTFT", txtSpByteInterval.Text);
                
                
                // The success message appears only if every write finished without an exception.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }catch(Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Restores the controls from the INI section. The channel handler is detached for the
        /// whole load, so selecting a channel does not pop up the confirmation dialog.
        /// </summary>
        public override void ImportParams(string path) {
            try {
                cmbchannel1.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged_1;
                IniFiles MyInfo = new IniFiles(path);
                txtDeviceID.Text = MyInfo.IniReadValue("L206-L-P-H10", "NID");
                txtFwVer.Text = MyInfo.IniReadValue("L206-L-P-H10", "VER");
                // Values that match no option leave the current radio selection unchanged.
                string wmode = MyInfo.IniReadValue("L206-L-P-H10", "WMODE");
                if (wmode == "TRANS") {
                    rdBtnTc.Checked = true;
                }else if(wmode== "FP") {
                    rdBtnDd.Checked = true;
                }else if(wmode== "MS") {
                    rdbMS.Checked = true;
                }
                txtRepeatNo.Text=MyInfo.IniReadValue("L206-L-P-H10", "RSNUM");
                txtRepeatInterval.Text = MyInfo.IniReadValue("L206-L-P-H10", "SLOT");
                string tmode = MyInfo.IniReadValue("L206-L-P-H10", "TMODE");
                if(tmode== "0") {
                    rdbtnSlave.Checked = true;
                }else if(tmode== "1") {
                    rdbtnMaster.Checked = true;
                }
                string pmode = MyInfo.IniReadValue("L206-L-P-H10", "PMODE");
                if (pmode == "RUN") {
                    rdbtnSleepRun.Checked = true;
                } else if (pmode == "WU") {
                    rdbtnSleepWu.Checked = true;
                }
                txtWakeupInterval.Text = MyInfo.IniReadValue("L206-L-P-H10", "WTM");
                // FindString matches by prefix and returns -1 when nothing matches. Setting
                // SelectedIndex to -1 then clears the selection instead of keeping the old value.
                int index = cmbChannl1Rate.FindString(MyInfo.IniReadValue("L206-L-P-H10", "SPD"));
                cmbChannl1Rate.SelectedIndex = index;
                txtTaAddress.Text = MyInfo.IniReadValue("L206-L-P-H10", "ADDR");
                // FindString returns the first item that starts with the text. "5(403M)" selects
                // index 5, while a bare "1" would pick "1(399M)" before "10(...)".
                index = cmbchannel1.FindString(MyInfo.IniReadValue("L206-L-P-H10", "CH"));
                cmbchannel1.SelectedIndex = index;
                index = cmbTranPower1.FindString(MyInfo.IniReadValue("L206-L-P-H10", "PWR"));
                cmbTranPower1.SelectedIndex = index;
                string fec = MyInfo.IniReadValue("L206-L-P-H10", "FEC");
                if (fec == "ON") {
                    rdbtnFecOpen.Checked = true;
                }else if(fec== "OFF") {
                    rdbtnFecClose.Checked = true;
                }
                string CAD = MyInfo.IniReadValue("L206-L-P-H10", "CAD");
                // CAD uses Contains rather than equality, and OFF is tested first. Any value
                // containing OFF selects close; otherwise any value containing ON selects open.
                if (CAD.Contains("OFF")) {
                    rdbtnCADClose.Checked = true;
                }else if (CAD.Contains("ON")) {
                    rdbtnCADOpen.Checked = true;
                }
                txtSpByteInterval.Text = MyInfo.IniReadValue("L206-L-P-H10", "UARTFT");
                // Anything other than exactly five comma-separated parts leaves all five UART
                // combo boxes unchanged.
                string[] uart = MyInfo.IniReadValue("L206-L-P-H10", "UART").Split(',');
                if (uart.Length == 5) {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uart[0]);
                    cmbData.SelectedIndex = cmbData.FindString(uart[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(uart[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(uart[3]);
                    // Flow "485" selects the second item; any other text selects the first.
                    if (uart[4] == "485") {
                        cmbFlow.SelectedIndex = 1;

                    } else {
                        cmbFlow.SelectedIndex = 0;
                    }
                }
                // Reattached on success so later user changes to the channel prompt again.
                cmbchannel1.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged_1;
            } catch (Exception e) {
                // The handler is reattached on the error path too, so a bad file cannot leave the
                // channel prompt permanently disabled.
                cmbchannel1.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged_1;
                MessageBox.Show(e.Message);
            }
        }
#endregion
        #region 读取参数
        /// <summary>
        /// Fills the option lists and defaults. The designer wiring must exist first, because
        /// setting chbdontModify raises its handler.
        /// </summary>
        public void UIinit() {
            ChbGJLgPara1_CheckedChanged(null, null);
            publicFun fun = new publicFun();
            // The same refill runs each time the rate list drops down.
            fun.cmbInit(1, 10, cmbChannl1Rate);
            cmbchannel1.Items.Clear();
            
                // Builds 128 channel items, 0 to 127, each labelled with k and k+398 followed by
                // "M". For example, k=5 gives "5(403M)". SetParam sends only the text before "(".
                for (int k= 0; k <=127; k++) {
                    cmbchannel1.Items.Add(k.ToString() + "(" + (k + 398) + "M)");
                }
            
            fun.cmbInit(10, 22, cmbTranPower1);
            // Index 7 is the eighth and last baud item loaded by the designer; the other UART
            // boxes default to their first item.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;
            // An empty value leaves the box unchecked. Otherwise bool.Parse needs "True" or
            // "False", which is the form chbdontModify_CheckedChanged writes back when this
            // assignment raises it.
            string dontModify = OperateIniFile.ReadInIPara("LG206", "dontModify");
            if (dontModify != "") {
                chbdontModify.Checked = bool.Parse(dontModify);
            }
        }
#endregion




        /// <summary>
        /// Converts each non-empty reply with ConvertHexToString, logs it as an error if it
        /// contains "ERR" and otherwise as received, then either answers the single "a" handshake
        /// or queues parsing on the UI thread.
        /// </summary>
        private void Instance_ReceiveHandel(string obj) {
            if(String.IsNullOrEmpty(obj)) {
                return;
            }
            obj= publicFun.ConvertHexToString(obj);
            if (obj.Contains("ERR")) {
                // Each ERR reply raises the count. The set-success message is shown only while the
                // count is still zero.
                SetErrParamNum++;
                logger.Trace(obj, TraceType.Error);
            } else{
                logger.Trace(obj, TraceType.RX);
            }
            // A reply of exactly "a" is not parsed. If SendManua is set, the flag is cleared and
            // the reply is consumed; otherwise "a" is written straight back.
            if (obj == "a") {
                if (SendManua) {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a", false, true);
            } else {
                // Replies containing "Firmware update" are logged but never matched against the
                // queue.
                if (!obj.Contains("Firmware update")) {
                    this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
                }
            }
        }

        private void ChbGJLgPara1_CheckedChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// Starts a full read. It refuses while any run is active, empties the queue and the cached
        /// values, queues sixteen queries in a fixed order, then ticks once at the end.
        /// </summary>
        public override void QueryParam() {
            if (queryFlag || setFlag) //当前正在执行设置或查询,等待指令执行完毕，以免冲掉
            {
                return;
            }
            SetErrParamNum = 0;
            // Clearing leftovers means the first reply is matched against NID rather than against
            // a stale order.
            if (OrderCmd.lisSendOrders.Count > 0) {
                OrderCmd.lisSendOrders.Clear();
            }
            // The cache is rebuilt from this run's replies. txtOrderSave and cmbOrderSave compare
            // against it to skip unchanged values.
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }
            // Set before any reply arrives, so channel selections made by PerformParseOrder do not
            // open the channel dialog.
            queryFlag = true;

            
            oc.AddQuery(Cmd.NID);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.WMODE);//工作模式询问
            oc.AddQuery(Cmd.RSNUM);//中继模式下的重发次数
            oc.AddQuery(Cmd.SLOT);//中继模式时间片
            oc.AddQuery(Cmd.TMODE);//传输模式
            oc.AddQuery(Cmd.PMODE);//休眠模式
            oc.AddQuery(Cmd.WTM);//休眠间隔
            
            oc.AddQuery(Cmd.SPD);//射频速率
            oc.AddQuery(Cmd.ADDR);//LORA源地址
            oc.AddQuery(Cmd.CH);//射频信道
            oc.AddQuery(Cmd.FEC);//前向纠错开启状态
            oc.AddQuery(Cmd.PWR);//射频功率
            oc.AddQuery(Cmd.CAD);

            oc.AddQuery(Cmd.UARTFT);//串口包间隔时间
            oc.AddQuery(Cmd.UART);

            // A direct call sends NID at once instead of waiting up to 6000 ms for the timer.
            TmrSendTimer_Tick(null, null);
        }

        /// <summary>
        /// This builds save commands from the controls in a fixed order, then adds a Reset so the
        /// module applies them. Each check returns early on a missing value. By then some saves may
        /// already be queued; they are cleared before the return, so the running send timer cannot
        /// send them.
        /// </summary>
        public override void SetParam() {
            // The same guard as QueryParam: a running query or set blocks a new set.
            if (queryFlag || setFlag) //当前正在执行设置或查询,等待指令执行完毕，以免冲掉
            {
                return;
            }
            // Reset so the set-success message after the final order reflects only this run's ERR
            // replies.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count>0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            string strwmode = "";
            if (rdBtnTc.Checked) {
                strwmode = "TRANS";
                oc.AddSave(Cmd.WMODE, strwmode);
            } else if (rdBtnDd.Checked) {
                strwmode = "FP";
                oc.AddSave(Cmd.WMODE, strwmode);
            } else if (rdbMS.Checked) {
                strwmode = "MS";
                oc.AddSave(Cmd.WMODE, strwmode);
                // MS mode also requires the repeat count, the repeat interval and a master/slave
                // choice. These are queued right after WMODE.
                if (txtRepeatNo.Text == "") {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatNo") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtRepeatNo.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                } else {
                    oc.AddSave(Cmd.RSNUM, txtRepeatNo.Text);
                }
                if (txtRepeatInterval.Text == "") {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtRepeatInterval.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                } else {
                    oc.AddSave(Cmd.SLOT, txtRepeatInterval.Text);
                }

                string strtmode = "";
                if (rdbtnMaster.Checked) {
                    strtmode = "1";
                } else if (rdbtnSlave.Checked) {
                    strtmode = "0";
                }
                if (strtmode == "") {
                    logger.Trace("Master/Slave mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.TMODE, strtmode);
            }
            // None of the three mode buttons is checked, so nothing valid can be sent.
            if (strwmode == "") {
                logger.Trace("Working mode is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            string strpmode = "";
            if (rdbtnSleepRun.Checked) {
                strpmode = "RUN";
                oc.AddSave(Cmd.PMODE, strpmode);
            } else if (rdbtnSleepWu.Checked) {
                strpmode = "WU";
                oc.AddSave(Cmd.PMODE, strpmode);
                // WU sleep mode requires a wake interval; RUN sends PMODE alone.
                if (txtWakeupInterval.Text == "") {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtWakeupInterval.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }else {
                    oc.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                }
            }
            if (strpmode == "") {
                logger.Trace("Master/Slave  is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }         
            if (cmbChannl1Rate.Text == "") {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbChannl1Rate.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }else {
                oc.AddSave(Cmd.SPD, cmbChannl1Rate.Text);
            }
            if (txtTaAddress.Text == "") {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtTaAddress.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            } else {
                oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
            }
            if (cmbchannel1.Text == "") {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbchannel1.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }else {
                // Only the channel number is sent: "5(403M)" split at "(" gives "5".
                oc.AddSave(Cmd.CH, cmbchannel1.Text.Split('(')[0]);
            }
           
            if (cmbTranPower1.Text == "") {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmbTranPower1.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }else {
                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);
            }
           
            string strFec = "";
            if (rdbtnFecOpen.Checked) {
                strFec = "ON";
            } else if (rdbtnFecClose.Checked) {
                strFec = "OFF";
            }
            if (strFec == "") {
                logger.Trace("FEC  is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.FEC, strFec);
            string strCAD = "";
            // CAD is ON only when the open button is checked; every other state sends OFF.
            if (rdbtnCADOpen.Checked) {
                strCAD = "ON";
            } else {
                strCAD = "OFF";
            }
            if (strCAD == "") {
                logger.Trace("CAD  is not selected", TraceType.Warning);
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.CAD, strCAD);
            // Sent in the same five-field order that ExportParams writes and PerformParseOrder
            // reads back.
            string uart = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
            oc.AddSave(Cmd.UART, uart);
            if (txtSpByteInterval.Text == "") {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtSpByteInterval.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            } else {
                oc.AddSave(Cmd.UARTFT, txtSpByteInterval.Text);
            }
            
            // setFlag is raised only when saves were queued. Cmd.Z goes last, and its successful
            // reply produces the set-success message when no ERR was counted.
            if (OrderCmd.lisSendOrders.Count > 0) {
                setFlag = true;
                oc.AddQuery(Cmd.Z);
                TmrSendTimer_Tick(null, null);
            }

        }

        /// <summary>
        /// Every reply is matched against the head of OrderCmd.lisSendOrders, so replies must come
        /// back in the order the orders were sent. With an empty queue, the reply is ignored.
        /// </summary>
        public void PerformParseOrder(string sRcv) {
            if (OrderCmd.lisSendOrders.Count == 0)
                return;
            orderObject curOrder = OrderCmd.lisSendOrders[0];
            rcv = sRcv;
            switch (curOrder.ordertype) {
                case orderType.QueryOrder:
                    // The order's status comes from oc.GetQueryOrder comparing the reply with the
                    // command name. The switch below acts on that status.
                    curOrder.orderstatus = oc.GetQueryOrder(sRcv, curOrder.ordercmd.ToString());
                    publicFun.DelRN(curOrder.ordercmd.ToString());
                    switch (curOrder.orderstatus) {
                        case orderStatus.osSuccess:
                            //-------------------------------------
                            sRcv = publicFun.DelRN(sRcv);
                            bool setSuc = SetErrParamNum == 0; // read before the queue moves on below and resets the count
                            // The UI work is queued with BeginInvoke, but the removal and next
                            // tick below run first. By the time the lambda runs, the next order
                            // may already be out, which is why setSuc is read here.
                            if (this.IsHandleCreated) {
                                //让窗体的画布来更新
                                this.BeginInvoke(new Action(() => {
                                    // Every query except Z stores its parsed value in
                                    // lisqueryParams, so later saves can skip unchanged fields. Z
                                    // only reports success.
                                    if (curOrder.ordercmd != Cmd.Z)
                                    {
                                        QueryParam qp = new QueryParam();
                                        
                                        // The marker is built from the command name; for example,
                                        // Cmd.WMODE gives "+WMODE:".
                                        string Param = ParseQueryRcv(sRcv, "+" + curOrder.ordercmd.ToString() + ":");
                                        qp.cmd = curOrder.ordercmd;
                                        qp.param = Param;
                                        publicFun.lisqueryParams.Add(qp);
                                    } else if (setSuc){
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                    }
                                    switch (curOrder.ordercmd) {
                                        case Cmd.E:
                                            // The handler is detached because it writes AT+E to
                                            // the port. Without this, showing the reply would send
                                            // a new command back.
                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                            break;
                                        case Cmd.NID:
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                            break;
                                        case Cmd.VER:
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                            break;
                                        case Cmd.WMODE:
                                            String str1 = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");
                                            if (str1 == "TRANS") {
                                                rdBtnTc.Checked = true;
                                            } else if (str1 == "FP") {
                                                rdBtnDd.Checked = true;
                                            } else if (str1 == "MS") {
                                                rdbMS.Checked = true;
                                            }
                                            break;
                                        case Cmd.RSNUM:
                                            string rsnum = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM.ToString() + ":");
                                            txtRepeatNo.Text = rsnum;
                                            break;
                                        case Cmd.SLOT:
                                            ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT.ToString() + ":");
                                            break;
                                        case Cmd.TMODE:
                                            String str2 = ParseQueryRcv(sRcv, "+" + Cmd.TMODE.ToString() + ":");
                                            if (str2 == "0") {
                                                rdbtnSlave.Checked = true;
                                            } else if (str2 == "1") {
                                                rdbtnMaster.Checked = true;
                                            } 
                                            break;
                                        case Cmd.PMODE:
                                            String str3 = ParseQueryRcv(sRcv, "+" + Cmd.PMODE.ToString() + ":");
                                            if (str3 == "RUN") {
                                                rdbtnSleepRun.Checked = true;
                                            } else if (str3 == "WU") {
                                                rdbtnSleepWu.Checked = true;
                                            }
                                            break;
                                        case Cmd.WTM:
                                            ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                            break;
                                        case Cmd.SPD:
                                            // ShowCombox selects by prefix, so a reply text must
                                            // begin an existing item for the box to keep a
                                            // selection.
                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                            break;
                                        case Cmd.ADDR:
                                            ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                            break;
                                        case Cmd.CH:
                                            // The reply "5" selects "5(403M)" by prefix. queryFlag
                                            // is still true here, so the channel dialog stays
                                            // closed.
                                            ShowCombox(cmbchannel1, sRcv, "+" + Cmd.CH.ToString() + ":");
                                            break;
                                        case Cmd.PWR:
                                            ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                            break;
                                        case Cmd.FEC:
                                            String str4 = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");
                                            if (str4 == "ON") {
                                                rdbtnFecOpen.Checked = true;
                                            } else if (str4 == "OFF") {
                                                rdbtnFecClose.Checked = true;
                                            }
                                            break;
                                        case Cmd.CAD:
                                            String str5 = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");
                                            if (str5.Contains("OFF")) {
                                                rdbtnCADClose.Checked = true;
                                               
                                            } else if (str5.Contains("ON")) {
                                                rdbtnCADOpen.Checked = true;
                                            }
                                            break;

                                        case Cmd.UART:
                                            String str6 = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                            // The five fields map in order to baud, data, stop,
                                            // check and flow. Flow "485" selects the second item,
                                            // anything else the first.
                                            string[] uart = str6.Split(',');
                                            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uart[0]);
                                            cmbData.SelectedIndex = cmbData.FindString(uart[1]);
                                            cmbStop.SelectedIndex = cmbStop.FindString(uart[2]);
                                            cmbCheck.SelectedIndex = cmbCheck.FindString(uart[3]);
                                            if (uart[4] == "485") {
                                                cmbFlow.SelectedIndex = 1;

                                            } else {
                                                cmbFlow.SelectedIndex = 0;
                                            }
                                            break;

                                        case Cmd.UARTFT:
                                            ShowTextBox(txtSpByteInterval, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                            break;

                                        case Cmd.HELP:
                                        


                                            break;



                                        default:
                                            break;
                                    }
                                }));
                            }
                            // After success, the order is removed and the next one is sent
                            // immediately instead of on the next 6000 ms tick.
                            OrderCmd.lisSendOrders.Remove(curOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:
                            // A failure drops the whole run. The next timer tick sees an empty
                            // queue and clears the run flags.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            // When the module asks for a password, a PASSLOGIN order is put at the
                            // head of the queue and the interrupted order stays behind it. After
                            // the password is accepted, the original command is sent again. If the
                            // failing order was PASSLOGIN itself, only its text is replaced.
                            // Cancelling the dialog drops the whole queue.
                            if (MyMessageBox.ShowPasswordDialog(this, out string pwd)) {
                                curOrder.orderstatus = orderStatus.osUnExcuted;
                                if (curOrder.ordercmd != Cmd.PASSLOGIN) {
                                    orderObject order = new orderObject {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    OrderCmd.lisSendOrders.Insert(0, order);
                                } else {
                                    curOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd);
                                }
                                TmrSendTimer_Tick(null, null);
                            } else {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        case orderStatus.osERR2:
                            // Only this order is dropped, with no immediate tick, so the next
                            // order goes out on the following timer tick.
                            OrderCmd.lisSendOrders.Remove(curOrder);
                            break;
                        case orderStatus.osWaitResult:
                        // These statuses leave the queue as it is; the timer decides between
                        // resending and timing out.
                        case orderStatus.osRequestTimeout:
                        case orderStatus.osOther:
                            break;
                    }
                    break;
                case orderType.SaveOrder:
                    // A save's status comes from oc.GetSaveOrder. On success, the cached query
                    // value is updated with the value that was sent.
                    curOrder.orderstatus = oc.GetSaveOrder(sRcv, curOrder.ordercmd.ToString());
                    publicFun.DelRN(curOrder.ordercmd.ToString());
                    switch (curOrder.orderstatus) {
                        case orderStatus.osSuccess:
                            QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == curOrder.ordercmd);
                            if (qp != null) {
                                // The sent value is recovered from the command text. "AT+CH=5\r\n"
                                // becomes "5", so a later comparison sees the new value.
                                qp.param = curOrder.SentText.Replace("AT+" + curOrder.ordercmd.ToString() + "=","").Replace("\r\n","");
                            }
                            
                            OrderCmd.lisSendOrders.Remove(curOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            // Same password flow as the query path. PASSLOGIN goes in front, or
                            // its text is replaced, and cancelling drops the queue.
                            if (MyMessageBox.ShowPasswordDialog(this, out string pwd)) {
                                curOrder.orderstatus = orderStatus.osUnExcuted;
                                if (curOrder.ordercmd != Cmd.PASSLOGIN) {
                                    orderObject order = new orderObject {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    OrderCmd.lisSendOrders.Insert(0, order);
                                } else {
                                    curOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd);
                                }
                                TmrSendTimer_Tick(null, null);
                            } else {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        case orderStatus.osERR2:
                            // Unlike the query path, a save answered this way is dropped and the
                            // next order is sent at once.
                            OrderCmd.lisSendOrders.Remove(curOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osWaitResult:
                        case orderStatus.osRequestTimeout:
                        case orderStatus.osOther:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Drives the queue. The timer is off while the head order is handled and is turned back on
        /// at the end, so a waiting order is looked at again every 6000 ms.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e) {
            tmrSendTimer.Enabled = false;
            try {
                // An empty queue ends the run: any counted ERR is reported as a set failure, and
                // both flags clear so QueryParam or SetParam can start again.
                if (OrderCmd.lisSendOrders.Count == 0) {
                    if (SetErrParamNum > 0) {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                } else {
                    orderObject order = OrderCmd.lisSendOrders[0];
                    switch (order.orderstatus) {
                        // First send of an order: the resend count resets, the order is marked
                        // waiting, and it is written after a 100 ms pause.
                        case orderStatus.osUnExcuted:
                            orderSendNum = 0;
                            order.orderstatus = orderStatus.osWaitResult;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(order.SentText); break;
                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osSuccess:
                            OrderCmd.lisSendOrders.Remove(order);
                            break;
                        case orderStatus.osWaitResult:
                            // With SentNum 3, waiting ticks resend at counts 0, 1 and 2, moving
                            // the count to 3. The next waiting tick sees 3 >= 3 and marks a
                            // timeout, giving four writes in total.
                            if (orderSendNum >= order.SentNum) {
                                order.orderstatus = orderStatus.osRequestTimeout;
                            } else {
                                orderSendNum++;
                                //计时器到时重发送
                                Thread.Sleep(100);
                                CommandSender.Instance.Write(order.SentText);
                            }
                            break;
                        case orderStatus.osRequestTimeout:
                            // The queue is cleared and the timed-out command is logged without its
                            // CR/LF.
                            OrderCmd.lisSendOrders.Clear();
                            logger.Trace(order.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                            break;
                    }
                }
            } catch {

            } finally {
                // Invoke turns the timer back on from the UI thread, since the tick is also called
                // directly from other code.
                Invoke((MethodInvoker)(() => { tmrSendTimer.Enabled = true; }));
            }
        }

        /// <summary>
        /// Prefixes the marker with a backslash and uses "OK" as the end marker for MidStrEx_New;
        /// the same extraction is used by the Show helpers.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr) {
            string Param = publicFun.MidStrEx_New(rcv, "\\" + splitstr,"OK");
            return Param;
        }
        public void ShowTextBox(TextBox tb, string rcv, string splitstr) {
            string Param = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK"); 
            tb.Text = Param;
        }
        public void ShowNum(NumericUpDown numChannel, string sRcv, string v) {
        }
        /// <summary>
        /// The reply is upper-cased first. Only exactly ON or OFF changes the box; any other value
        /// leaves it as it was.
        /// </summary>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr) {
            string Param = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr,"OK"); 
            if (Param == "ON") {
                chb.Checked = true;
            } else if (Param == "OFF") {
                chb.Checked = false;
            }
        }
        /// <summary>
        /// Plain ON checks rb1 and plain OFF checks rb2, while NETWOEK_OFF checks rb1 and
        /// NETWOEK_ON checks rb2. Any other value leaves both buttons unchanged.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1,RadioButton rb2, string rcv, string splitstr) {
            string Param = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr,"OK"); 
           
            // "NETWOEK_OFF" contains "OFF" and "NETWOEK_ON" contains "ON", so the first test
            // leaves "NETWOEK_ON" out and the second branch checks rb2 for it.
            if (Param.Contains("NETWOEK_OFF")|| (Param.Contains("ON") && !Param.Contains("NETWOEK_ON"))) {
                rb1.Checked = true;
            } else if (Param.Contains("NETWOEK_ON")|| Param.Contains("OFF")) {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// When no item starts with the parsed text, FindString gives -1 and the selection is
        /// cleared.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr) {
            string Param = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            int index = cmb.FindString(Param);
            cmb.SelectedIndex = index;
        }


        #region 生成下发命令
        /// <summary>
        /// Queues a save only when the text differs from the cached query value, or when no value
        /// was cached. An empty box logs a warning and focuses it, and the caller is not told.
        /// </summary>
        private void txtOrderSave(TextBox tb, string tbName, Cmd cmd) {
            if (tb.Text == "") {
                logger.Trace(tbName + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                tb.Focus();
                return;
            }

            QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (qp != null) {
                if (qp.param != tb.Text) {
                    oc.AddSave(cmd, tb.Text);
                } 
            } else {
                oc.AddSave(cmd, tb.Text);
            }
        }
        /// <summary>
        /// Same rule as txtOrderSave. For SPD and CH, "5(403M)" is cut to "5" before comparing, so
        /// a cached "5" queues nothing.
        /// </summary>
        private void cmbOrderSave(ComboBox cmb, string tbName, Cmd cmd) {
            if (cmb.Text == "") {
                logger.Trace(tbName + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                cmb.Focus();
                return;
            }
            string strdata = cmb.Text;
            // For SPD and CH, only the part of the item before "(" is sent.
            if (cmd == Cmd.SPD || cmd == Cmd.CH) {
                strdata = strdata.Split('(')[0];
            }
            QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (qp != null) {
                if (qp.param != strdata) {
                    oc.AddSave(cmd, strdata);
                } 
            } else {
                oc.AddSave(cmd, strdata);
            }
            

        }
        /// <summary>
        /// Maps the checked state to the ON/OFF words the AT commands use.
        /// </summary>
        public string chbOrder(CheckBox ch) {
            if (ch.Checked) {
                return "ON";
            } else {
                return "OFF";
            }
        }
        #endregion

        /// <summary>
        /// Writes AT+RELD straight to the port, outside the order queue, so its reply is matched
        /// against whatever order is at the head.
        /// </summary>
        private void TsbtnRestoreFactory_Click(object sender, EventArgs e) {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen) {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (CommandSender.Instance.IsOpen) {
                CommandSender.Instance.Write("AT+RELD\r\n");
            }
        }

        private void BtnDataZero_Click(object sender, EventArgs e) {
        }

        private void BtnNetTest_Click(object sender, EventArgs e) {
        }

        private void TxtCalibratePCtime_Click(object sender, EventArgs e) {
        }

        private void BtnDeviceLog_Click(object sender, EventArgs e) {
        }

        private void Button1_Click(object sender, EventArgs e) {
            publicFun.CRCCalc("0100000000");
        }

        /// <summary>
        /// Writes AT+ENTM directly, outside the order queue, like the restore command.
        /// </summary>
        private void TsbtnExitConfigState_Click(object sender, EventArgs e) {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen) {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (CommandSender.Instance.IsOpen) {
                CommandSender.Instance.Write("AT+ENTM\r\n");
            }
        }

        /// <summary>
        /// Every toggle writes AT+E at once. This is why PerformParseOrder detaches this handler
        /// while it sets the box from a reply.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e) {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen) {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (chbE.Checked) {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }else {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }



        /// <summary>
        /// Refills the rate list on every drop-down with the same range UIinit uses.
        /// </summary>
        private void cmbChannl1Rate_DropDown(object sender, EventArgs e) {
            publicFun fun = new publicFun();
            fun.cmbInit(1, 10, cmbChannl1Rate);
        }

        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Stores "True" or "False", which bool.Parse in UIinit and in the channel handler read
        /// back.
        /// </summary>
        private void chbdontModify_CheckedChanged(object sender, EventArgs e) {
            OperateIniFile.WriteIniPara("LG206", "dontModify", chbdontModify.Checked.ToString());
        }

        /// <summary>
        /// Shared by all three mode buttons and raised for both the unchecked and the checked one,
        /// so it works from the current state. TRANS or FP disable the MS fields and allow WU. MS
        /// enables them, blocks WU and forces RUN.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e) {
            if (rdBtnDd.Checked || rdBtnTc.Checked) {
                label9.Enabled = false;
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                label10.Enabled = false;
                txtRepeatNo.Enabled = false;
                label11.Enabled = false;
                txtRepeatInterval.Enabled = false;

                rdbtnSleepWu.Enabled = true;
            }
            if (rdbMS.Checked) {
                label9.Enabled = true;
                rdbtnMaster.Enabled = true;
                rdbtnSlave.Enabled = true;
                label10.Enabled = true;
                txtRepeatNo.Enabled = true;
                label11.Enabled = true;
                txtRepeatInterval.Enabled = true;

                rdbtnSleepWu.Enabled = false;
                // Checking RUN unchecks WU, which raises rdbtnSleepWu_CheckedChanged and disables
                // the wake interval box.
                rdbtnSleepRun.Checked = true;
            }
        }

        private void rdbtnMSmodeOpen_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// 更改信道即提示模块不建议更改该值
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged_1(object sender, EventArgs e) {
            // Skipped during a query so channel values set from replies do not prompt;
            // ImportParams detaches this handler instead.
            if (queryFlag) {
                return;
            }
            // The dialog is shown when the setting is empty or parses as false; "True" suppresses
            // it. Any other text makes bool.Parse throw.
            string modify = OperateIniFile.ReadInIPara("LG206", "dontModify");
            publicFun.produModel = "LG206";
            if (modify == "") {
                Form form = new MessageBoxEx();
                form.ShowDialog();
            } else if (!bool.Parse(modify)) {
                Form form = new MessageBoxEx();
                form.ShowDialog();
            }
        }

        /// <summary>
        /// The wake interval can be edited only while WU sleep mode is selected.
        /// </summary>
        private void rdbtnSleepWu_CheckedChanged(object sender, EventArgs e) {
            if (rdbtnSleepWu.Checked) {
                label13.Enabled = true;
                txtWakeupInterval.Enabled = true;
            } else {
                label13.Enabled = false;
                txtWakeupInterval.Enabled = false;
            }
        }
    }
}
