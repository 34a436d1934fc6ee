/*
 * Reads and writes a radio module's settings over the shared CommandSender serial link using
 * AT-style text commands, and mirrors them in the panel's controls, an INI file and a remote-set
 * dialog. QueryParam and SetParam fill the static OrderCmd.lisSendOrders queue, and
 * TmrSendTimer_Tick sends the head order, resending it on each 6-second tick until a reply or a
 * timeout arrives. Replies come into Instance_ReceiveHandel, which logs them, updates the RSSI/SNR
 * readout and passes the text to PerformParseOrder on the UI thread. PerformParseOrder grades the
 * head order, copies query values into controls and publicFun.lisqueryParams, removes the order
 * and calls the tick again to send the next one. The static queryFlag and setFlag mark a run in
 * progress and are cleared once the tick finds the queue empty. While SendDataAndReceive is
 * waiting, IsRemoteSet routes replies into receivedData instead of the queue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading.Tasks;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using ContentCore.Events;
using System.Threading;
using ContentCore.Abstracts;

namespace DR124
{
    /// <summary>
    /// 2022-7-5  添加监听指令续发，收到哪个指令就续发哪个
    /// 2022-9-17 修改B-U300 LoRa模块代码到本工具大改 
    /// </summary>

    public partial class DR124Panel : BaseContent
    {
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        /// <summary>
        /// Static, so one flag is shared by every panel instance. QueryParam raises it, and it
        /// blocks both QueryParam and SetParam until TmrSendTimer_Tick finds the queue empty or
        /// SendFromUI drops the queue.
        /// </summary>
        public static bool queryFlag = false;
        /// <summary>
        /// Raised by SetParam only after validation passes. While it is true, each ERR reply
        /// increments SetErrParamNum. It is cleared in the same places as queryFlag.
        /// </summary>
        public static bool setFlag = false;

        private readonly ISimpleLogger logger;

        /// <summary>
        /// Builds the query and save orders. This file then consumes them from the static
        /// OrderCmd.lisSendOrders list, head first.
        /// </summary>
        private readonly OrderCmd oc;
        /// <summary>
        /// Counts resends of the current head order. It is reset to 0 when that order is first
        /// written, and it is compared with the order's SentNum on each timer tick that finds the
        /// order still waiting.
        /// </summary>
        private int orderSendNum;

        /// <summary>
        /// QueryParam and SetParam reset this to 0. The receive handler increments it only while
        /// setFlag is true. It is read on SAVE success and when the queue drains, and the
        /// drained-queue path leaves it at -1.
        /// </summary>
        private int SetErrParamNum = 0;// 设置参数错误参数数量，0-设置页面所有参数都设置成功  >0 设置失败  -1不进行提示，

        private bool isSCANCMDend = false;  // 查询指令发送是否完成，不能每发一次指令换一行
        private bool isWRITEend = false; // 设置指令发送是否完成，不能每发一次指令换一行

        /// <summary>
        /// The empty string means "no answer yet". The polling loop in SendDataAndReceive ends as
        /// soon as the receive handler makes this non-empty.
        /// </summary>
        private string receivedData; // 接收到的数据字符串，作为远程设置方法的返回值
        /// <summary>
        /// Holds a Cmd name. Instance_ReceiveHandel compares it with "READCMD", "WRITECMD" and
        /// "SCANCMD" to decide how reply chunks are collected.
        /// </summary>
        private string sendData;       // 发送指令 依据指令接收方式

        /// <summary>
        /// True only for the duration of SendDataAndReceive. While it is set, received text
        /// bypasses the RSSI readout, the "a" echo and PerformParseOrder.
        /// </summary>
        private bool IsRemoteSet; // 是否为远程设置
        /// <summary>
        /// Accumulates SCANCMD reply chunks until one of them carries OK or ERR. WRITEstr does the
        /// same for WRITECMD.
        /// </summary>
        private string SCANCMDstr = "";
        private string WRITEstr = "";

        /// <summary>
        /// The OrderCmd helper is created with the same logger before the designer builds the
        /// controls. Default values are applied later, by UIinit on Load.
        /// </summary>
        public DR124Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the panel and all its descendants bottom-to-top
        /// with double buffering. This reduces flicker when groups are resized or shown and hidden.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is detached and the shared port closed only on an explicit dispose with
            // components present; base.Dispose runs in every case. Detaching stops
            // CommandSender.Instance from calling back into a disposed panel.
            if (disposing && (components != null))
            {
                if (CommandSender.Instance != null)
                {
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void OpenPort()
        {
            // When no sender exists, the call does nothing.
            if (CommandSender.Instance == null)
            {
                return;
            }
            CommandSender.Instance.Open();
            // The receive handler is attached only if Open actually left the port open, so a
            // failed open leaves the panel unsubscribed. ClosePort detaches the handler again.
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            // The port is closed before the handler is detached. Nothing here checks whether the
            // port was open.
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        public override void SendFromUI(string msg, bool hex = false)
        {
            // The queue timer is stopped and pending commands are dropped, which ends the run. A
            // manual command's reply would otherwise be matched against, or retried as, a queued
            // command.
            tmrSendTimer.Enabled = false;

            if (CommandSender.Instance == null)
            {
                return;
            }
            // With the port open, the queue is emptied and both run flags are reset, so the next
            // QueryParam or SetParam is not blocked, and then the raw text is written. With the
            // port closed, only an SPNotOpen trace is logged. In both cases the queue timer stays
            // stopped until the next tick call restarts it.
            if (CommandSender.Instance.IsOpen)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                queryFlag = false;
                setFlag = false;
                CommandSender.Instance.Write(msg, hex);
                return;
            }
            logger.Trace("", TraceType.SPNotOpen);
        }

        /// <summary>
        /// 远程单条指令发送并接收结果
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public async Task<string> SendDataAndReceive(Cmd cmd, string data, int timeout)
        {
            // Sends one command outside the queue and waits for its answer. It returns the
            // collected reply text, or an empty string if nothing usable arrived before the
            // deadline.
            try
            {
                // Setting this flag first makes Instance_ReceiveHandel store replies in
                // receivedData rather than pass them to PerformParseOrder. The run queue is
                // therefore neither advanced nor matched against these replies.
                IsRemoteSet = true;
                receivedData = "";
                SCANCMDstr = "";
                WRITEstr = "";
                // Only READCMD, WRITECMD and SCANCMD are handled by the receiver. For any other
                // Cmd name receivedData stays empty, so the call waits out the full deadline and
                // returns "".
                sendData = cmd.ToString();
                // The data is written as text (hex false), without checking whether
                // CommandSender.Instance is open.
                CommandSender.Instance.Write(data, false);

                var stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                // Checks every 100 ms against a limit of timeout plus one second. For example,
                // timeout 2000 gives up after about 3000 ms, roughly 30 checks.
                while (string.IsNullOrEmpty(receivedData) && stopwatch.ElapsedMilliseconds <= timeout + 1000)
                {
                    await Task.Delay(100);
                }
                stopwatch.Stop();
                return receivedData;
            }
            finally
            {
                IsRemoteSet = false; // 确保重置
            }
        }

        #region 初始化赋值--------
        public void UIinit()
        {
            // All three groups are made visible. Their heights are then set by the checkbox
            // handlers fired below.
            grpPPBasic.Visible = true;
            grpAdvanSet.Visible = true;
            grpEnvTest.Visible = true;

            // B-L300部
            new publicFun().cmbInit(1, 12, cmbPPRate);
            cmbPPBaudRate.SelectedIndex = 7; //下标为7 是115200
            cmbPPCheck.SelectedIndex = 0;
            cmbPPDate.SelectedIndex = 1;
            cmbPPStop.SelectedIndex = 0;
            cmbPPForCoError.SelectedIndex = 1; //下表是1 是 LI_1,2
            // The designer leaves chbAdvSet ticked, so unticking it here fires
            // chbAdvSet_CheckedChanged and collapses the advanced group to 50. chbEnvTest on the
            // next line collapses the environment-test group the same way.
            chbAdvSet.Checked = false;
            chbEnvTest.Checked = false;
            // Moving from no selection to index 0 fires cmbResendNum_SelectedIndexChanged.
            // cmbRelayMode has no selection yet (-1), so the relay ID and rule boxes are left
            // enabled.
            cmbResendNum.SelectedIndex = 0;
            rdbtnSendOkClose.Checked = true;
            // These defaults give a group ID of 1 and both relay rules "0". If relay mode 2 is
            // chosen later without editing them, SetParam rejects the equal rules.
            txtRelayGID.Text = "1";
            txtRelayRule1.Text = "0";
            txtRelayRule2.Text = "0";
            cmbAddData.SelectedIndex = 0;
            txtNoDataRestart.Text = "60";
            rdbtnRssiClose.Checked = true;

            // Checking RUN fires rdbtnPPRUN_CheckedChanged. That handler shows the SNR box, clears
            // cmbPPRate and fills it with 1 to 8 with 8 selected, which replaces the list built by
            // cmbInit above.
            rdbtnPPRUN.Checked = true;
            // Checking the transparent mode fires rdbtnPPMasterSlave_CheckedChanged. It hides the
            // master/slave choice and enables the target address box.
            rdbtnPPTran.Checked = true;
            // Slave is preselected while hidden, so switching to master-slave mode later starts
            // with the slave role.
            rdbtnPPSlave.Checked = true;

            // 多语言
            toolInfo.SetToolTip(pnlInfoDesAddr, LanguageManager.Instance.getLocaltionStr("INFO_DESADDR"));
            // These localized texts replace the resource tooltips that the designer attached to
            // the info panels through toolInfo.
            toolInfo.SetToolTip(pnlInfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(pnlInfoLBT, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlDataReTran, LanguageManager.Instance.getLocaltionStr("INFO_DATARETRAN"));
        }
        #endregion

        #region 文件导入导出-------

        /// <summary>
        /// 导出参数为ini文件
        /// </summary>
        /// <param name="path"></param>
        public override void ExportParams(string path)
        {
            try
            {
                // Every value goes into section DR124. Most keys reuse the command names, such as
                // WMOD and RF, with the same value strings SetParam would send, and NID holds the
                // device ID. ResendNum, DMOD and RELAY store the selected combo index rather than
                // the item text, matching what SetParam sends.
                IniFiles ini = new IniFiles(path);
                ini.IniWriteValue("DR124", "NID", txtDeviceID.Text);
                ini.IniWriteValue("DR124", "VER", txtFwVer.Text);

                // 主从-转传
                if (rdbtnPPMasterSlave.Checked)
                {
                    // MSM and MSS encode master-slave mode together with the master or slave role.
                    // Any mode that is not master-slave, fixed point or transparent is written as
                    // BROAD, the same fallback SetParam uses.
                    if (rdbtnPPMaster.Checked)
                        ini.IniWriteValue("DR124", "WMOD", "MSM");
                    else
                        ini.IniWriteValue("DR124", "WMOD", "MSS");
                }
                else if (rdbtnPPFixPoint.Checked)
                {
                    ini.IniWriteValue("DR124", "WMOD", "FP");
                }
                else if (rdbtnPPTran.Checked)
                {
                    ini.IniWriteValue("DR124", "WMOD", "TRANS");
                }
                else
                {
                    ini.IniWriteValue("DR124", "WMOD", "BROAD");
                }

                // 无线速率收发通道
                if (rdbtnPPRUN.Checked)
                {
                    // The RF value joins four parts: the modulation word (LORA when RUN is
                    // checked, otherwise FLRC), the receive channel text, the rate text and the
                    // FEC combo text.
                    ini.IniWriteValue("DR124", "RF", string.Format("{0},{1},{2},{3}", "LORA", cmbPPRcbCH.Text, cmbPPRate.Text, cmbPPForCoError.Text));
                }
                else
                {
                    ini.IniWriteValue("DR124", "RF", string.Format("{0},{1},{2},{3}", "FLRC", cmbPPRcbCH.Text, cmbPPRate.Text, cmbPPForCoError.Text));
                }

                // 无线发射功率
                ini.IniWriteValue("DR124", "POWER", cmbPPPower.Text);

                // 目标地址
                ini.IniWriteValue("DR124", "ADDR", txtPPDesAddr.Text);

                //LBT
                if (rdbtnPPLBTOpen.Checked)
                {
                    // Only an explicitly checked LBT-on radio writes ON; every other state is
                    // saved as OFF.
                    ini.IniWriteValue("DR124", "LBT", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR124", "LBT", "OFF");
                }

                // 串口配置
                ini.IniWriteValue("DR124", "UARTFT", txtPPSpInterval.Text);
                // Baud rate, data bits, stop bits and parity are joined in the same order that
                // ImportParams and the UART query reply are split.
                string comStr = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text;
                ini.IniWriteValue("DR124", "UART", comStr);

                // 发送次数
                ini.IniWriteValue("DR124", "ResendNum", cmbResendNum.SelectedIndex.ToString());

                // 发送立即回复使能
                if (rdbtnSendOkOpen.Checked)
                {
                    ini.IniWriteValue("DR124", "SENDOK", "ON");
                }
                else
                {
                    ini.IniWriteValue("DR124", "SENDOK", "OFF");
                }

                // 附加数据
                ini.IniWriteValue("DR124", "DMOD", cmbAddData.SelectedIndex.ToString());

                // 无数据重启
                ini.IniWriteValue("DR124", "RFTO", txtNoDataRestart.Text);

                // 中继模式
                ini.IniWriteValue("DR124", "RELAY", cmbRelayMode.SelectedIndex.ToString());

                // 中继模式组号
                ini.IniWriteValue("DR124", "RELAYGID", txtRelayGID.Text);

                // 中继模式转发字头
                string relayRule = string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text);
                // The two relay rules are stored as "rule1,rule2". ImportParams restores them only
                // when the stored text splits into exactly two parts.
                ini.IniWriteValue("DR124", "RELAYPULE", relayRule);

                // 按键配置指令
                ini.IniWriteValue("DR124", "SCANWORD", txtSCANWORD.Text);

                // 指令
                if (rdbtnRssi.Checked)
                {
                    // CSQ uses 2 for RSSI, 1 for SNR and 0 for off. These are the codes SetParam
                    // sends and the CSQ query reply is read with.
                    ini.IniWriteValue("DR124", "CSQ", "2");
                }
                else if (rdbtnSNR.Checked)
                {
                    ini.IniWriteValue("DR124", "CSQ", "1");
                }
                else
                {
                    ini.IniWriteValue("DR124", "CSQ", "0");
                }

                // The success message is shown only after every key has been written. Any
                // exception raised on the way is reported by its message in the catch below
                // instead.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 导入ini参数文件
        /// </summary>
        /// <param name="path"></param>
        public override void ImportParams(string path)
        {
            try
            {
                IniFiles ini = new IniFiles(path);
                // Missing keys come back from IniReadValue as whatever it returns for them, and
                // the text boxes take that value unchanged.
                txtDeviceID.Text = ini.IniReadValue("DR124", "NID");
                txtFwVer.Text = ini.IniReadValue("DR124", "VER");

                // 串口配置
                var com = ini.IniReadValue("DR124", "UART").Split(',');
                // The UART value is applied only when it splits into exactly four parts.
                // FindString matches an item by case-insensitive prefix and returns -1 when
                // nothing matches, which clears that combo's selection.
                if (com.Length == 4)
                {
                    cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(com[0]);
                    cmbPPDate.SelectedIndex = cmbPPDate.FindString(com[1]);
                    cmbPPStop.SelectedIndex = cmbPPStop.FindString(com[2]);
                    cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(com[3]);
                }

                // 主从或转传模式
                var MS = ini.IniReadValue("DR124", "WMOD");
                // An unknown or missing WMOD leaves the mode radios as they were. MSS and MSM set
                // both the master-slave mode and the role.
                if (MS == "TRANS")
                {
                    rdbtnPPTran.Checked = true;
                }
                else if (MS == "FP")
                {
                    rdbtnPPFixPoint.Checked = true;
                }
                else if (MS == "BROAD")
                {
                    rdbtnbroadcast.Checked = true;
                }
                else if (MS == "MSS")
                {
                    rdbtnPPMasterSlave.Checked = true;
                    rdbtnPPSlave.Checked = true;
                }
                else if (MS == "MSM")
                {
                    rdbtnPPMasterSlave.Checked = true;
                    rdbtnPPMaster.Checked = true;
                }

                // 无线速率收发通道
                var RF = ini.IniReadValue("DR124", "RF");
                var temArry = RF.Split(',');
                if (temArry.Length == 4)
                {
                    // The rate list is rebuilt for the stored modulation before the saved rate is
                    // looked up: 1 to 8 for LORA, 1 to 6 otherwise. A rate outside that range
                    // therefore ends with no selection.
                    cmbPPRate.Items.Clear();
                    if (temArry[0] == "LORA")
                    {
                        rdbtnPPRUN.Checked = true;
                        for (int i = 1; i < 9; i++)
                            cmbPPRate.Items.Add(i);
                    }
                    else
                    {
                        rdbtnPPWU.Checked = true;
                        for (int i = 1; i < 7; i++)
                            cmbPPRate.Items.Add(i);
                    }
                    // The channel box is a TextBox, so the stored text is copied as-is with no
                    // range check.
                    cmbPPRcbCH.Text = temArry[1];
                    cmbPPRate.SelectedIndex = cmbPPRate.FindString(temArry[2]);
                    cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(temArry[3]);
                }

                // 无线发射功率
                RF = ini.IniReadValue("DR124", "POWER");
                // cmbPPPower gets its items only from a POW query reply. Before any query the list
                // is empty, FindString returns -1, and the power is left unselected.
                cmbPPPower.SelectedIndex = cmbPPPower.FindString(RF);

                // 目标地址
                RF = ini.IniReadValue("DR124", "ADDR");
                txtPPDesAddr.Text = RF;

                //LBT
                RF = ini.IniReadValue("DR124", "LBT");
                // Any LBT value other than ON, including a missing key, selects LBT off.
                if (RF == "ON")
                {
                    rdbtnPPLBTOpen.Checked = true;
                }
                else
                {
                    rdbtnPPLBTClose.Checked = true;
                }

                // 串口配置
                RF = ini.IniReadValue("DR124", "UARTFT");
                txtPPSpInterval.Text = RF;

                // 发送次数
                RF = ini.IniReadValue("DR124", "ResendNum");
                // A missing or non-numeric value makes int.Parse throw, and a number outside the
                // item range makes SelectedIndex throw. Either way the catch shows the message,
                // and the keys after this one are not applied.
                cmbResendNum.SelectedIndex = int.Parse(RF);

                // 发送立即回复使能
                RF = ini.IniReadValue("DR124", "SENDOK");
                if (RF == "ON")
                {
                    rdbtnSendOkOpen.Checked = true;
                }
                else
                {
                    rdbtnSendOkClose.Checked = true;
                }

                // 附加数据
                RF = ini.IniReadValue("DR124", "DMOD");
                // DMOD is read as a combo index, with the same failure behaviour as ResendNum
                // above.
                cmbAddData.SelectedIndex = int.Parse(RF);

                // 无数据重启
                RF = ini.IniReadValue("DR124", "RFTO");
                txtNoDataRestart.Text = RF;

                // 中继模式
                RF = ini.IniReadValue("DR124", "RELAY");
                // Changing the relay index fires cmbRelayMode_SelectedIndexChanged. When the index
                // changes to 0, that handler also resets cmbResendNum to 0, overriding the
                // ResendNum applied above.
                cmbRelayMode.SelectedIndex = int.Parse(RF);

                // 中继模式组号
                RF = ini.IniReadValue("DR124", "RELAYGID");
                txtRelayGID.Text = RF;

                // 中继模式转发规则
                RF = ini.IniReadValue("DR124", "RELAYPULE");
                var temArry1 = RF.Split(',');
                // Exactly two comma-separated parts are required; otherwise both rule boxes keep
                // their previous text.
                if (temArry1.Length == 2)
                {
                    txtRelayRule1.Text = temArry1[0];
                    txtRelayRule2.Text = temArry1[1];
                }

                // 按键配置指令
                RF = ini.IniReadValue("DR124", "SCANWORD");
                txtSCANWORD.Text = RF;

                // 链路质量显示类型
                RF = ini.IniReadValue("DR124", "CSQ");
                // "0" selects off and "2" selects RSSI; any other value, including a missing key,
                // selects SNR. Choosing RSSI or SNR fires rdbtnRssi_CheckedChanged, which unticks
                // and disables chbAdvSet.
                if (RF == "0")
                {
                    rdbtnRssiClose.Checked = true;
                }
                else if (RF == "2")
                {
                    rdbtnRssi.Checked = true;
                }
                else
                {
                    rdbtnSNR.Checked = true;
                }
            }
            catch (Exception ex)
            {
                // Controls set before the failing key keep their new values, because nothing is
                // rolled back.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 接收数据处理----

        /// <summary>
        /// 按当前无线速率返回信号强度等级描述
        /// </summary>
        /// <param name="rssi"></param>
        /// <param name="chFlag"></param>
        /// <returns></returns>
        private string RssiLevel(int rssi, bool chFlag = true)
        {
            // The grade depends on the rate text in cmbPPRate. Each rate has a threshold T: rssi
            // >= T is excellent, T-15 <= rssi < T is good, and anything lower is bad. For rate 8,
            // T is -110, so -115 is good and -126 is bad.
            string rssiStr = "";

            // chFlag true picks the plain localized texts and false picks the DATA variants.
            // Thresholds run from -122 at rate 1 to -91 at rate 12, and rates 4 and 5 share -119.
            switch (cmbPPRate.Text)
            {
                case "1":
                    if (rssi >= -122)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -137 && rssi < -122)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "2":
                    if (rssi >= -120)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -135 && rssi < -120)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "3":
                    if (rssi >= -121)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -136 && rssi < -121)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "4":
                    if (rssi >= -119)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "5":
                    if (rssi >= -119)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "6":
                    if (rssi >= -116)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -131 && rssi < -116)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "7":
                    if (rssi >= -113)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -128 && rssi < -113)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "8":
                    if (rssi >= -110)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -125 && rssi < -110)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "9":
                    if (rssi >= -107)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -122 && rssi < -107)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "10":
                    if (rssi >= -103)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -118 && rssi < -103)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "11":
                    if (rssi >= -97)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -112 && rssi < -97)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "12":
                    if (rssi >= -91)
                    {

                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else if (rssi >= -106 && rssi < -91)
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            rssiStr = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                // A rate text outside 1 to 12, such as an empty selection, falls through here and
                // the empty string is returned, which blanks lblRSSIInten.
                default:
                    break;
            }

            return rssiStr;
        }

        /// <summary>
        /// Every received chunk is converted, logged and then routed either to the remote-set
        /// collectors or to the readout update and queue parser. Any exception escaping the outer
        /// try is swallowed, so one bad chunk does not stop later ones.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            try
            {
                // Null or empty chunks are dropped before conversion and logging.
                if (string.IsNullOrEmpty(obj))
                {
                    return;
                }
                // All matching below (ERR, OK, RSSI, "a") works on the text returned by
                // publicFun.ConvertHexToString, not on the raw argument.
                obj = ContentCore.Util.publicFun.ConvertHexToString(obj);

                // 错误信息日志记录
                if (obj.Contains("ERR"))
                {
                    // ERR replies are counted only during a set run, so the SAVE success path and
                    // the drained-queue check can report failure. During a query run, errors are
                    // only logged.
                    if (setFlag)
                    {
                        SetErrParamNum++;
                    }
                    logger.Trace(obj, TraceType.Error);
                }
                else
                {
                    logger.Trace(obj, TraceType.RX);
                }

                // In remote mode none of the branches below touch the queue, the RSSI readout or
                // the "a" echo.
                if (IsRemoteSet) // 判断是否为远程设置
                {
                    switch (sendData)
                    {
                        // READCMD takes the first non-empty chunk as the complete answer, which
                        // immediately ends the wait in SendDataAndReceive.
                        case "READCMD":
                            receivedData = obj;
                            break;
                        case "WRITECMD":
                            // WRITECMD keeps appending chunks and publishes them only when a chunk
                            // contains OK or ERR. For example, a value line followed by an OK line
                            // are returned joined, in arrival order.
                            if (obj.Contains("OK") || obj.Contains("ERR"))
                            {
                                WRITEstr += obj;
                                receivedData = WRITEstr;
                            }
                            else
                            {
                                WRITEstr += obj;
                            }
                            break;
                        case "SCANCMD":
                            // SCANCMD uses its own accumulator in the same way. Both accumulators
                            // are reset at the start of each SendDataAndReceive call.
                            if (obj.Contains("OK") || obj.Contains("ERR"))
                            {
                                SCANCMDstr += obj;
                                receivedData = SCANCMDstr;
                            }
                            else
                            {
                                SCANCMDstr += obj;
                            }
                            break;
                    }
                }
                else
                {
                    // 2023-3-31 增加环境测试方法
                    this.BeginInvoke(new Action(() =>
                    {
                        // The readout update is queued on the UI thread for every chunk, whatever
                        // it contains. The catch blanks txtRssi when a line lacks the expected
                        // fields or its value does not parse as an integer.
                        try
                        {
                            // A chunk can hold several CRLF-separated lines; empty pieces are
                            // discarded.
                            var allLines = obj.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (var item in allLines)
                            {
                                if (item.Contains("RSSI:") && item.Contains("SNR:"))
                                {
                                    // After DelRN, a line shaped A:B:C,D:E puts C into txtSNR and
                                    // E into txtRssi. The signal grade is then computed from the
                                    // txtRssi value.
                                    var temArry = ContentCore.Util.publicFun.DelRN(item).Split(',');
                                    string snrValue = temArry[1].Split(':')[1].Trim();
                                    txtRssi.Text = snrValue;

                                    string rssiValue = temArry[0].Split(':')[2].Trim();
                                    txtSNR.Text = rssiValue;

                                    // An empty value ends the loop without grading, leaving
                                    // lblRSSIInten unchanged.
                                    if (string.IsNullOrEmpty(txtRssi.Text))
                                    {
                                        break;
                                    }
                                    int rssi = int.Parse(txtRssi.Text);
                                    // ENVIR lines use the plain grade texts and TRANS lines the
                                    // DATA texts. A line with neither word updates the boxes but
                                    // not the grade. The first combined line always ends the loop,
                                    // so later lines in the chunk are ignored.
                                    if (item.Contains("ENVIR"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(rssi);
                                        break;
                                    }
                                    if(item.Contains("TRANS"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(rssi, false);
                                    }
                                    break;
                                }
                                else if (item.Contains("RSSI:") && !item.Contains("SNR:"))
                                {
                                    // An RSSI-only line takes the text after its first colon,
                                    // without DelRN, and leaves txtSNR as it was. Unlike the
                                    // combined case, an empty value moves on to the next line
                                    // instead of stopping.
                                    string snrValue = item.Split(':')[1].Trim();
                                    txtRssi.Text = snrValue;

                                    if (string.IsNullOrEmpty(txtRssi.Text))
                                    {
                                        continue;
                                    }
                                    int rssi = int.Parse(txtRssi.Text);
                                    if (item.Contains("ENVIR"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(rssi);
                                    }
                                    else if(item.Contains("TRANS"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(rssi, false);
                                    }
                                }
                            }
                        }
                        catch
                        {
                            txtRssi.Text = "";
                        }

                    }));
                    //// 2022-7-5  添加监听指令续发，收到哪个指令就续发哪个
                    if (obj == "a")
                    {
                        // A chunk that is exactly "a" is answered by writing "a" back, unless
                        // SendManua is set; in that case this one echo is skipped and the flag is
                        // cleared. Either way the chunk never reaches PerformParseOrder.
                        if (SendManua)
                        {
                            SendManua = false;
                            return;
                        }
                        CommandSender.Instance.Write("a", false, true);
                        return;
                    }
                    // Chunks containing "Firmware update" are logged and shown but never matched
                    // against the queued order.
                    if (obj.Contains("Firmware update"))
                    {
                        return;
                    }
                    // This is queued after the readout update above, so on the UI thread the
                    // readout for a chunk is handled before the chunk is parsed as a command
                    // reply.
                    this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
                }
            }
            catch { }
        }


        #endregion       

        #region 查询所有参数--------
        public override void QueryParam()
        {
            // Only one query or set run may be active at a time. The two static flags are cleared
            // when the timer finds the queue empty or a manual send drops the queue.
            if (queryFlag || setFlag)
                return;
            // 数据初始化
            SetErrParamNum = 0;
            // The queue is emptied so this run starts clean.
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            // Cached values are cleared so lisqueryParams holds only this run's replies.
            // SetParam's save replies later update entries in it.
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }

            // 查询参数
            queryFlag = true;
            // Commands are sent in the order added, because the timer always takes the head of the
            // list. POW comes before POWER so the power list exists before the current power is
            // selected from it.
            oc.AddQuery(Cmd.DEVCODE);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.POW);
            oc.AddQuery(Cmd.WMOD);
            oc.AddQuery(Cmd.POWER);
            // The RF reply rebuilds cmbPPRate, so the rate selection follows the modulation the
            // device reports.
            oc.AddQuery(Cmd.RF);
            oc.AddQuery(Cmd.ADDR);
            oc.AddQuery(Cmd.LBT);
            oc.AddQuery(Cmd.UARTFT);
            oc.AddQuery(Cmd.UART);
            oc.AddQuery(Cmd.E);
            // 2022-9-22
            oc.AddQuery(Cmd.ResendNum);
            oc.AddQuery(Cmd.SENDOK);
            oc.AddQuery(Cmd.RELAY);
            oc.AddQuery(Cmd.RELAYGID);
            oc.AddQuery(Cmd.RELAYPULE);
            oc.AddQuery(Cmd.DMOD);
            oc.AddQuery(Cmd.RFTO);
            oc.AddQuery(Cmd.SCANWORD);
            oc.AddQuery(Cmd.CSQ);
            // Calling the tick directly sends the first command now instead of after the 6-second
            // interval, and it also restarts the timer.
            TmrSendTimer_Tick(null, null);
        }
        #endregion

        #region 设置所有参数--------
        /// <summary>
        ///设置所有参数
        /// </summary>
        public override void SetParam()
        {
            // Like QueryParam, this does nothing while either run is active.
            if (queryFlag || setFlag)
                return;
            // 数据初始化
            SetErrParamNum = 0;
            // Orders left over from an earlier run are dropped, so only the commands built below
            // are sent.
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();

            // 主从或转传模式设置
            string WMODstr;
            // The same four-way mapping as ExportParams and the WMOD query reply. Any mode that is
            // not transparent, fixed point or master-slave is sent as BROAD.
            if (rdbtnPPTran.Checked)
            {
                WMODstr = "TRANS";
            }
            else if (rdbtnPPFixPoint.Checked)
            {
                WMODstr = "FP";
            }
            else if (rdbtnPPMasterSlave.Checked)
            {
                if (rdbtnPPMaster.Checked)
                    WMODstr = "MSM";
                else
                    WMODstr = "MSS";
            }
            else
            {
                WMODstr = "BROAD";
            }
            oc.AddSave(Cmd.WMOD, WMODstr);

            // 发射功率设置
            if (cmbPPPower.Text == "")
            {
                // On a validation failure, an Info trace names the empty field, focus moves to it,
                // and the queue is cleared before returning. setFlag is never raised, so none of
                // the orders added so far are sent.
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmbPPPower.Focus();
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                return;
            }
            else
            {
                oc.AddSave(Cmd.POWER, cmbPPPower.Text);
            }

            // 无线速率、收发通道设置
            string strSF;
            // The RF value uses the same four-part layout as ExportParams: modulation word,
            // channel text, rate text, FEC text.
            if (rdbtnPPRUN.Checked)
            {
                strSF = "LORA";
            }
            else
            {
                strSF = "FLRC";
            }
            oc.AddSave(Cmd.RF, string.Format("{0},{1},{2},{3}", strSF, cmbPPRcbCH.Text, cmbPPRate.Text, cmbPPForCoError.Text));

            // 目标地址
            if (!rdbtnbroadcast.Checked)
            {
                // Broadcast mode queues no ADDR command and does not require an address.
                // rdbtnPPMasterSlave_CheckedChanged disables the box in that mode.
                if (txtPPDesAddr.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txtPPDesAddr.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.ADDR, txtPPDesAddr.Text);
            }

            //LBT
            string strLBT = "";
            // Nothing is queued for LBT if neither radio is checked.
            if (rdbtnPPLBTOpen.Checked)
            {
                strLBT = "ON";
                oc.AddSave(Cmd.LBT, strLBT);
            }
            else if (rdbtnPPLBTClose.Checked)
            {
                strLBT = "OFF";
                oc.AddSave(Cmd.LBT, strLBT);
            }

            // 数据重传机制
            if (txtPPSpInterval.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtPPSpInterval.Focus();
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();
                return;
            }
            else
            {
                oc.AddSave(Cmd.UARTFT, txtPPSpInterval.Text);
            }

            // 串口配置
            string comStr = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text;
            // Baud rate, data bits, stop bits and parity are sent in the same order the UART query
            // reply is parsed.
            oc.AddSave(Cmd.UART, comStr);

            // 串口回显
            if (chbPPEcho.Checked)
            {
                // The echo state is also sent immediately by chbPPEcho_CheckedChanged whenever the
                // box is changed, so this repeats the current state as part of the set run.
                oc.AddSave(Cmd.E, "ON");
            }
            else
            {
                oc.AddSave(Cmd.E, "OFF");
            }

            ////关于高级和无线信号检测功能互斥1-12-26
            if (chbAdvSet.Checked && rdbtnRssiClose.Checked)
            {
                // 发送次数
                oc.AddSave(Cmd.ResendNum, cmbResendNum.SelectedIndex.ToString());
                // 发送立即回复使能
                string SENDOKstr;
                // The advanced block is queued only when its box is ticked and link-quality
                // display is off. rdbtnRssi_CheckedChanged unticks and disables that box whenever
                // RSSI or SNR is chosen. ResendNum, DMOD and RELAY send the selected index, not
                // the item text.
                if (rdbtnSendOkOpen.Checked)
                {
                    SENDOKstr = "ON";
                }
                else
                {
                    SENDOKstr = "OFF";
                }
                oc.AddSave(Cmd.SENDOK, SENDOKstr);
                oc.AddSave(Cmd.DMOD, cmbAddData.SelectedIndex.ToString());
                // An empty restart timeout aborts the whole set run in the same way as the other
                // required fields.
                if (txtNoDataRestart.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("NoDataTimeoutRestart") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txtNoDataRestart.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                else
                {
                    oc.AddSave(Cmd.RFTO, txtNoDataRestart.Text);
                }

                // 中继模式
                oc.AddSave(Cmd.RELAY, cmbRelayMode.SelectedIndex.ToString());
                // The group ID is required and sent only when resend index is 0 and a relay mode
                // above 0 is chosen. In any other combination RELAY is still sent, but RELAYGID
                // and RELAYPULE are not.
                if (cmbResendNum.SelectedIndex == 0 && cmbRelayMode.SelectedIndex > 0)
                {
                    if (txtRelayGID.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayGroupNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                        txtRelayGID.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    else
                    { 
                        oc.AddSave(Cmd.RELAYGID, txtRelayGID.Text);
                        if (cmbRelayMode.SelectedIndex == 2)
                        {
                            // Mode 2 also needs two non-empty and different rules. With the UIinit
                            // defaults of "0" and "0", the equality check logs Info_RelayRulesNo
                            // and aborts the set run.
                            if (txtRelayRule1.Text == "" || txtRelayRule2.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayRules") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                                txtRelayRule1.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            else if (txtRelayRule1.Text == txtRelayRule2.Text)
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Info_RelayRulesNo"), TraceType.Info);
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            string relayRule = string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text);
                            oc.AddSave(Cmd.RELAYPULE, relayRule);
                        }
                    }

                }

                // 按键配置指令    2023-1-7添加
                oc.AddSave(Cmd.SCANWORD, txtSCANWORD.Text);
            }

            // 增加环境测试指令码  
            if (chbEnvTest.Checked)
            {
                // CSQ is queued only when the environment-test box is ticked, with 0 for off, 2
                // for RSSI and 1 for SNR.
                string CSQstr;
                if (rdbtnRssiClose.Checked)
                {
                    CSQstr = "0";
                }
                else if (rdbtnRssi.Checked)
                {
                    CSQstr = "2";
                }
                else
                {
                    CSQstr = "1";
                }
                oc.AddSave(Cmd.CSQ, CSQstr);
            }
            // 设置参数
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                // SAVE is appended as a query order, so its reply goes through the QueryOrder
                // branch of PerformParseOrder. There, success logs SetSuc only if no ERR was
                // counted during this run.
                setFlag = true;
                oc.AddQuery(Cmd.SAVE);
                TmrSendTimer_Tick(null, null);
            }
        }
        #endregion

        #region 指令解析
        public void PerformParseOrder(string sRcv)
        {
            // A reply arriving while the queue is empty, such as the answer to a manual send, is
            // ignored. Otherwise it is always judged against the head order.
            if (OrderCmd.lisSendOrders.Count == 0)
                return;
            orderObject currortOrder = OrderCmd.lisSendOrders[0];
            switch (currortOrder.ordertype)
            {
                case orderType.QueryOrder:// 查询参数
                    // The status comes from OrderCmd.GetQueryOrder, based on the reply text and
                    // the command name. The head keeps that status even in the cases below that do
                    // not act on it.
                    currortOrder.orderstatus = oc.GetQueryOrder(sRcv, currortOrder.ordercmd.ToString());
                    publicFun.DelRN(currortOrder.ordercmd.ToString());
                    switch (currortOrder.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            // sRcv is passed through DelRN before any value is extracted from it.
                            sRcv = publicFun.DelRN(sRcv);

                            // Without a window handle nothing is applied. The order already holds
                            // osSuccess, so the next timer tick removes it without its value
                            // reaching the controls.
                            if (this.IsHandleCreated)
                                this.BeginInvoke(new Action(() =>
                                {
                                    // Every successful non-SAVE query stores its extracted value
                                    // in lisqueryParams. A SAVE reply instead reports SetSuc when
                                    // SetErrParamNum is still 0.
                                    if (currortOrder.ordercmd != Cmd.SAVE)
                                    {
                                        string pa = ParseQueryRcv(sRcv, "+" + currortOrder.ordercmd.ToString() + ":");
                                        QueryParam qa = new QueryParam { cmd = currortOrder.ordercmd, param = pa };
                                        publicFun.lisqueryParams.Add(qa);
                                    }
                                    else
                                    {
                                        if (SetErrParamNum == 0)
                                            logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                    }

                                    switch (currortOrder.ordercmd)
                                    {
                                        //  串口回显
                                        case Cmd.E:
                                            // The handler is detached while the reply is applied,
                                            // so showing the device's echo state does not write
                                            // AT+E back to the device.
                                            chbPPEcho.CheckedChanged -= chbPPEcho_CheckedChanged;
                                            ShowCheckBox(chbPPEcho, sRcv, "+" + Cmd.E.ToString() + ":");
                                            chbPPEcho.CheckedChanged += chbPPEcho_CheckedChanged;
                                            break;
                                        //  主机ID
                                        case Cmd.DEVCODE:
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.DEVCODE.ToString() + ":");
                                            break;
                                        //  固件版本
                                        case Cmd.VER:
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                            break;
                                        //  发射功率
                                        case Cmd.POW:
                                            string powStr = ParseQueryRcv(sRcv, "+" + Cmd.POW.ToString() + ":");
                                            cmbPPPower.Items.Clear();
                                            // A POW reply containing "27" fills the power list
                                            // with "10" to "27" (18 items); any other reply leaves
                                            // just "12". RemoteSet later reads this item count to
                                            // choose 27 or 12.
                                            if (powStr.Contains("27"))
                                            {
                                                for (int i = 10; i < 28; i++)
                                                    cmbPPPower.Items.Add(i.ToString());
                                            }
                                            else
                                            {
                                                cmbPPPower.Items.Add("12");
                                            }
                                            break;
                                        //  主从或广播
                                        case Cmd.WMOD:
                                            // Unknown WMOD values leave the radios unchanged. MSS
                                            // and MSM set both the mode and the role.
                                            var WMOD = ParseQueryRcv(sRcv, "+" + Cmd.WMOD.ToString() + ":");
                                            if (WMOD == "TRANS")
                                                rdbtnPPTran.Checked = true;
                                            else if (WMOD == "BROAD")
                                                rdbtnbroadcast.Checked = true;
                                            else if (WMOD == "FP")
                                                rdbtnPPFixPoint.Checked = true;
                                            else if (WMOD == "MSS")
                                            {
                                                rdbtnPPMasterSlave.Checked = true;
                                                rdbtnPPSlave.Checked = true;
                                            }
                                            else if (WMOD == "MSM")
                                            {
                                                rdbtnPPMasterSlave.Checked = true;
                                                rdbtnPPMaster.Checked = true;
                                            }
                                            break;
                                        //  当前发射功率
                                        case Cmd.POWER:
                                            string powStr1 = ParseQueryRcv(sRcv, "+" + Cmd.POWER.ToString() + ":");
                                            // The power is looked up in the list built by the
                                            // earlier POW reply; no match clears the selection.
                                            cmbPPPower.SelectedIndex = cmbPPPower.FindString(powStr1);
                                            break;
                                        //  配对模式、无线速率及通道
                                        case Cmd.RF:
                                            string wirelessStr = ParseQueryRcv(sRcv, "+" + Cmd.RF.ToString() + ":");
                                            // The reply is expected to have at least four
                                            // comma-separated fields. Checking a radio that
                                            // changes the modulation also fires
                                            // rdbtnPPRUN_CheckedChanged, and afterwards the rate
                                            // list is rebuilt here before the reported rate is
                                            // selected.
                                            var temArry = wirelessStr.Split(',');
                                            cmbPPRate.Items.Clear();
                                            if (temArry[0] == "LORA")
                                            {
                                                rdbtnPPRUN.Checked = true;
                                                for (int i = 1; i < 9; i++)
                                                    cmbPPRate.Items.Add(i);
                                            }
                                            else
                                            {
                                                rdbtnPPWU.Checked = true;
                                                for (int i = 1; i < 7; i++)
                                                    cmbPPRate.Items.Add(i);
                                            }
                                            cmbPPRcbCH.Text= temArry[1];
                                            cmbPPRate.SelectedIndex = cmbPPRate.FindString(temArry[2]);
                                            cmbPPForCoError.SelectedIndex = cmbPPForCoError.FindString(temArry[3]);
                                            break;
                                        //  目标地址
                                        case Cmd.ADDR:
                                            ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                            break;
                                        //  LBT
                                        case Cmd.LBT:
                                            string LBTstr = ParseQueryRcv(sRcv, "+" + Cmd.LBT.ToString() + ":");
                                            // Only the exact texts ON and OFF change the LBT
                                            // radios; anything else leaves them unchanged.
                                            if (LBTstr == "ON")
                                                rdbtnPPLBTOpen.Checked = true;
                                            else if (LBTstr == "OFF")
                                                rdbtnPPLBTClose.Checked = true;
                                            break;
                                        //  发送重试次数
                                        case Cmd.ResendNum:
                                            var setResendNumStr = ParseQueryRcv(sRcv, "+" + Cmd.ResendNum.ToString() + ":");
                                            // The reply number is used directly as the combo
                                            // index; a non-numeric or out-of-range value throws.
                                            cmbResendNum.SelectedIndex = int.Parse(setResendNumStr);
                                            break;
                                        //  发送立即回复使能
                                        case Cmd.SENDOK:
                                            var setSENDOKstr = ParseQueryRcv(sRcv, "+" + Cmd.SENDOK.ToString() + ":");
                                            // Any value other than OFF selects "send OK" on.
                                            if (setSENDOKstr == "OFF")
                                                rdbtnSendOkClose.Checked = true;
                                            else
                                                rdbtnSendOkOpen.Checked = true;
                                            break;
                                        //  收组播数据中继模式
                                        case Cmd.RELAY:
                                            var setRelayModeStr = ParseQueryRcv(sRcv, "+" + Cmd.RELAY.ToString() + ":");
                                            // Setting the relay index fires
                                            // cmbRelayMode_SelectedIndexChanged, which enables the
                                            // relay fields and the resend box to match the
                                            // reported mode.
                                            cmbRelayMode.SelectedIndex = int.Parse(setRelayModeStr);
                                            break;
                                        //  中继模式组号
                                        case Cmd.RELAYGID:
                                            ShowTextBox(txtRelayGID, sRcv, "+" + Cmd.RELAYGID.ToString() + ":");
                                            break;
                                        //  模式转发规则
                                        case Cmd.RELAYPULE:
                                            string relayPule = ParseQueryRcv(sRcv, "+" + Cmd.RELAYPULE.ToString() + ":");
                                            var temArry1= relayPule.Split(',');
                                            // The rules are applied only when the reply has
                                            // exactly two comma-separated parts.
                                            if (temArry1.Length == 2)
                                            {
                                                txtRelayRule1.Text = temArry1[0];
                                                txtRelayRule2.Text = temArry1[1];
                                            } 
                                            break;
                                        //  数据略包方式
                                        case Cmd.DMOD:
                                            var setdmodStr = ParseQueryRcv(sRcv, "+" + Cmd.DMOD.ToString() + ":");
                                            cmbAddData.SelectedIndex = int.Parse(setdmodStr);
                                            break;
                                        //  无数据超时自动重启
                                        case Cmd.RFTO:
                                            ShowTextBox(txtNoDataRestart, sRcv, "+" + Cmd.RFTO.ToString() + ":");
                                            break;
                                        case Cmd.SCANWORD:
                                            ShowTextBox(txtSCANWORD, sRcv, "+" + Cmd.SCANWORD.ToString() + ":");
                                            break;
                                        //  环境测试信号强度  
                                        case Cmd.CSQ:
                                            string CSQStr = ParseQueryRcv(sRcv, "+" + Cmd.CSQ.ToString() + ":");
                                            // Mirrors the CSQ codes used by SetParam. Any value
                                            // other than 0 or 2 selects SNR.
                                            if (CSQStr == "0")
                                            {
                                                rdbtnRssiClose.Checked = true;
                                            }
                                            else if (CSQStr == "2")
                                            {
                                                rdbtnRssi.Checked = true;
                                            }
                                            else
                                            {
                                                rdbtnSNR.Checked = true;
                                            }
                                            break;
                                        case Cmd.UARTFT:
                                            ShowTextBox(txtPPSpInterval, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                            break;
                                        //  串口参数
                                        case Cmd.UART:
                                            string frameStr = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                            var framePara = frameStr.Split(',');
                                            // A four-field reply sets baud rate, data bits, stop
                                            // bits and parity. A fifth field is the flow-control
                                            // mode: "485" is looked up by prefix, and anything
                                            // else selects index 0.
                                            if (framePara.Length == 4)
                                            {
                                                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(framePara[0]);
                                                cmbPPDate.SelectedIndex = cmbPPDate.FindString(framePara[1]);
                                                cmbPPStop.SelectedIndex = cmbPPStop.FindString(framePara[2]);
                                                cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(framePara[3]);
                                            }
                                            else if (framePara.Length == 5)
                                            {
                                                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(framePara[0]);
                                                cmbPPDate.SelectedIndex = cmbPPDate.FindString(framePara[1]);
                                                cmbPPStop.SelectedIndex = cmbPPStop.FindString(framePara[2]);
                                                cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(framePara[3]);
                                                if (framePara[4] == "485")
                                                {
                                                    cmbPPFlowCon.SelectedIndex = cmbPPFlowCon.FindString(framePara[4]);
                                                }
                                                else
                                                {
                                                    cmbPPFlowCon.SelectedIndex = 0;
                                                }
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                    // Removing the handled order and calling the tick at once
                                    // chains the next command without waiting out the timer. This
                                    // runs on the UI thread, after the controls have been updated.
                                    OrderCmd.lisSendOrders.Remove(currortOrder);
                                    TmrSendTimer_Tick(null, null);
                                }));
                            break;
                        case orderStatus.osFailure:
                            // A failure drops every remaining order. The next tick then finds the
                            // queue empty and clears the run flags.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            string pwd;
                            // osERR0 prompts for a password. For example, if a POWER query gets
                            // it, the queue becomes PWD then POWER, with POWER reset to
                            // unexecuted. The password is sent first and POWER is resent after it.
                            if (MyMessageBox.ShowPasswordDialog(this, out pwd))
                            {
                                currortOrder.orderstatus = orderStatus.osUnExcuted;
                                if (currortOrder.ordercmd != Cmd.PWD)
                                {
                                    // The inserted PWD order is a query order with three resends
                                    // allowed, so its reply is graded by this same branch.
                                    orderObject inserOrder = new orderObject { SentText = string.Format("AT+{0}={1}\r\n", Cmd.PWD, pwd), orderstatus = orderStatus.osUnExcuted, ordertype = orderType.QueryOrder, SentNum = 3, ordercmd = Cmd.PWD };
                                    OrderCmd.lisSendOrders.Insert(0, inserOrder);
                                }
                                else
                                {
                                    // If the PWD command itself was rejected, only its text is
                                    // replaced with the newly entered password, so it is not
                                    // inserted twice.
                                    currortOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PWD, pwd);
                                }
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                // Cancelling the dialog ends the run: the queue is cleared and the
                                // next tick resets the flags.
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        case orderStatus.osERR2:
                            // osERR2 drops only this command and moves on to the next one.
                            OrderCmd.lisSendOrders.Remove(currortOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        // Any other status leaves the order at the head; the timer then resends it
                        // or times it out.
                        default:
                            break;
                    }
                    break;
                case orderType.SaveOrder:// 设置参数
                    // Save orders are graded by OrderCmd.GetSaveOrder and handled like queries,
                    // except that a success updates the cache instead of the controls.
                    currortOrder.orderstatus = oc.GetSaveOrder(sRcv, currortOrder.ordercmd.ToString());
                    publicFun.DelRN(currortOrder.ordercmd.ToString());
                    switch (currortOrder.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            // The sent value is recovered by stripping the AT+<cmd>= prefix and
                            // the CRLF from SentText; for example, AT+POWER=20\r\n gives 20. It
                            // replaces the cached query result for that command, if one exists.
                            QueryParam qb = publicFun.lisqueryParams.Find((tx) => { return tx.cmd == currortOrder.ordercmd; });
                            if (qb != null)
                            {
                                string pa = currortOrder.SentText.Replace("AT+" + currortOrder.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                qb.param = pa;
                            }
                            OrderCmd.lisSendOrders.Remove(currortOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:
                            // A failure on any save drops the rest of the set run, including SAVE.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            string pwd;
                            // Handled exactly as in the query branch: PWD goes first, then the
                            // rejected save is resent.
                            if (MyMessageBox.ShowPasswordDialog(this, out pwd))
                            {
                                currortOrder.orderstatus = orderStatus.osUnExcuted;
                                if (currortOrder.ordercmd != Cmd.PWD)
                                {
                                    orderObject inserOrder = new orderObject { SentText = string.Format("AT+{0}={1}\r\n", Cmd.PWD, pwd), orderstatus = orderStatus.osUnExcuted, ordertype = orderType.QueryOrder, SentNum = 3, ordercmd = Cmd.PWD };
                                    OrderCmd.lisSendOrders.Insert(0, inserOrder);
                                }
                                else
                                {
                                    currortOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PWD, pwd);
                                }
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        case orderStatus.osERR2:
                            // The rejected setting is skipped and the remaining saves and SAVE
                            // still run.
                            OrderCmd.lisSendOrders.Remove(currortOrder);
                            TmrSendTimer_Tick(null, null);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region 定时器发送指令，处理超时数据
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped on entry and restarted in finally, so each call, direct or from
            // a tick, restarts the full 6000 ms interval before the next resend check. It keeps
            // ticking while idle; an idle tick only resets the flags and SetErrParamNum.
            tmrSendTimer.Enabled = false;
            try
            {
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    // SetFail here complements the SetSuc that a successful SAVE logs when the
                    // count is 0. A query run never counts errors, so it does not reach this
                    // warning.
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }

                orderObject currortOrder = OrderCmd.lisSendOrders[0];
                switch (currortOrder.orderstatus)
                {
                    case orderStatus.osUnExcuted:
                        // First send of this order: the resend counter is reset and the order is
                        // marked as waiting.
                        orderSendNum = 0;
                        currortOrder.orderstatus = orderStatus.osWaitResult;
                        // The 100 ms pause blocks the calling thread, which is the UI thread for
                        // timer ticks, before each write.
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(currortOrder.SentText);
                        break;
                    case orderStatus.osFailure:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.osSuccess:
                        OrderCmd.lisSendOrders.Remove(currortOrder);
                        break;
                    case orderStatus.osWaitResult:
                        // Each tick that finds the order still waiting resends it until SentNum is
                        // reached. For example, with SentNum 3 and the 6 s interval: the first
                        // send at 0 s, resends at 6, 12 and 18 s, timeout status at 24 s, and the
                        // queue is cleared and logged at 30 s.
                        if (orderSendNum >= currortOrder.SentNum)
                        {
                            currortOrder.orderstatus = orderStatus.osRequestTimeout;
                        }
                        else
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(currortOrder.SentText);
                        }
                        break;
                    case orderStatus.osRequestTimeout:
                        // A timeout abandons the whole run and logs the unanswered command with
                        // its CR and LF removed.
                        OrderCmd.lisSendOrders.Clear();
                        logger.Trace(currortOrder.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, for example from a write, are logged. The finally block still
                // restarts the timer, so the queue is retried on the next tick.
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }
        }
        #endregion

        #region 界面赋值
        /// <summary>
        /// 获取带切割符的指令返回值
        /// </summary> 
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            // Passes the +CMD: prefix, with a leading backslash, and "OK" as bounds to
            // publicFun.MidStrEx_New, and returns its result unchanged.
            string parseData = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            return parseData;
        }

        /// <summary>
        /// 界面参数赋值（TextBox）
        /// </summary> 
        public void ShowTextBox(System.Windows.Forms.TextBox tb, string rcv, string splitstr)
        {
            // Uses the same extraction as ParseQueryRcv and writes the result straight into the
            // box, which may be empty.
            string parseData = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = parseData;
        }

        /// <summary>
        /// 界面参数赋值（CheckBox）
        /// </summary> 
        public void ShowCheckBox(System.Windows.Forms.CheckBox chb, string rcv, string splitstr)
        {
            // The reply is uppercased first, so on and off match too. Any other value leaves the
            // checkbox unchanged.
            string parseData = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (parseData == "ON")
            {
                chb.Checked = true;
            }
            else if (parseData == "OFF")
            {
                chb.Checked = false;
            }
        }

        /// <summary>
        /// 界面参数赋值（RadioButton）
        /// </summary> 
        public void ShowRadioButton(System.Windows.Forms.RadioButton rb1, System.Windows.Forms.RadioButton rb2, string rcv, string splitstr)
        {
            // "ON" selects rb1 and "OFF" selects rb2, while NETWOEK_OFF selects rb1 and NETWOEK_ON
            // selects rb2. The first test excludes NETWOEK_ON so that it does not match on its
            // "ON".
            string parseData = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (parseData.Contains("NETWOEK_OFF") || (parseData.Contains("ON") && !parseData.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (parseData.Contains("NETWOEK_ON") || parseData.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// 界面参数赋值（Combox）
        /// </summary> 
        public void ShowCombox(System.Windows.Forms.ComboBox cmb, string rcv, string splitstr)
        {
            // An extracted value that matches no item gives -1 and clears the selection.
            string parseData = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            int ParamType = cmb.FindString(parseData);
            cmb.SelectedIndex = ParamType;
        }
        #endregion

        private void DR124Panel_Load(object sender, EventArgs e)
        {
            // Runs after the designer has built the controls, so UIinit's defaults and the
            // handlers they fire override the designer's initial states.
            UIinit();
        }

        /// <summary>
        /// ------主从或转传、主从模式选择-------
        /// </summary> 
        private void rdbtnPPMasterSlave_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all four mode radios, so it fires for both the unchecked and the newly
            // checked radio. The last call sees the final state.
            if (rdbtnPPMasterSlave.Checked)
            {
                rdbtnPPMaster.Visible = true;
                rdbtnPPSlave.Visible = true;
                lblMasterSlave.Visible = true;
            }
            else
            {
                rdbtnPPMaster.Visible = false;
                rdbtnPPSlave.Visible = false;
                lblMasterSlave.Visible = false;
            }
            // Broadcast disables the address box, matching SetParam, which queues no ADDR in that
            // mode.
            txtPPDesAddr.Enabled = !rdbtnbroadcast.Checked;
        }

        private void chbPPEcho_CheckedChanged(object sender, EventArgs e)
        {
            // With no sender, the change is ignored silently. With a closed port only SPNotOpen is
            // logged, and the checkbox keeps its new state even though nothing was sent.
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            // The echo setting is sent immediately whenever the user changes the box. Applying an E
            // query reply detaches this handler, so the reply is only shown.
            if (chbPPEcho.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }

        /// <summary>
        /// 转传更多选项-高级
        /// </summary>  
        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAdvSet.Checked)
            {
                // The advanced group is collapsed to 50 rather than hidden. Its FlowLayoutPanel
                // parent then moves the environment-test group up or down.
                grpAdvanSet.Height = 260;
            }
            else
            {
                grpAdvanSet.Height = 50;
            }
        }

        private void chbEnvTest_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnvTest.Checked)
            {
                // The environment-test group uses the same collapse, between 190 and 50.
                grpEnvTest.Height = 190;
            }
            else
            {
                grpEnvTest.Height = 50;
            }
        }

        /// <summary>
        /// 无线速率切换时（重新赋值下拉无线速率列表）
        /// </summary>  
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by RUN and WU. The SNR label and box are shown only in LORA mode.
            label75.Visible = rdbtnPPRUN.Checked;
            txtSNR.Visible = rdbtnPPRUN.Checked;
            // The rate list is rebuilt on every mode switch: 1 to 8 with 8 selected for LORA,
            // otherwise 1 to 6 with 6. Setting Text on this drop-down list selects the matching
            // item, so any earlier rate choice is lost.
            cmbPPRate.Items.Clear();
            if (rdbtnPPRUN.Checked)
            {
                for (int i = 1; i < 9; i++)
                    cmbPPRate.Items.Add(i);
                cmbPPRate.Text = "8";
            }
            else
            {
                for (int i = 1; i < 7; i++)
                    cmbPPRate.Items.Add(i);
                cmbPPRate.Text = "6";
            }
        }

        private void cmbResendNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no resends, the relay fields are enabled unless relay mode is exactly 0; a
            // relay combo with no selection (-1) leaves them enabled.
            if (cmbResendNum.SelectedIndex == 0)
            {
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                if (cmbRelayMode.SelectedIndex == 0)
                {
                    txtRelayGID.Enabled = false;
                    txtRelayRule1.Enabled = false;
                    txtRelayRule2.Enabled = false;
                }
            }
            else
            {
                // Any resend count above 0 forces relay mode 0. If that changes the relay index,
                // cmbRelayMode_SelectedIndexChanged runs and sets this combo's index back to 0.
                cmbRelayMode.SelectedIndex = 0;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
            }
        }

        private void rdbtnRssi_CheckedChanged(object sender, EventArgs e)
        {
            //关于高级和无线信号检测功能互斥1-12-26
            if (rdbtnRssi.Checked || rdbtnSNR.Checked)
            {
                // Choosing RSSI or SNR display unticks and locks the advanced box, which also
                // collapses that group. SetParam skips the advanced block in this state as well.
                chbAdvSet.Checked = false;
                chbAdvSet.Enabled = false;
            }
            else
            {
                chbAdvSet.Enabled = true;
            }
        }

        private void cmbRelayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode 1 enables the group ID, mode 2 the group ID and both rules, and mode 0 neither.
            // The resend box is usable only in mode 0, and entering mode 0 resets it to index 0.
            txtRelayGID.Enabled = (cmbRelayMode.SelectedIndex == 1) | (cmbRelayMode.SelectedIndex == 2);
            txtRelayRule1.Enabled = (cmbRelayMode.SelectedIndex == 2);
            txtRelayRule2.Enabled = (cmbRelayMode.SelectedIndex == 2);
            cmbResendNum.Enabled = (cmbRelayMode.SelectedIndex == 0);
            if (cmbRelayMode.SelectedIndex == 0)
            {
                cmbResendNum.SelectedIndex = 0;
            }
        }

        public override void RemoteSet()
        {
            // This checks whether the port is open before the remote-set dialog can send anything;
            // it does not check for a missing sender.
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("串口未打开", TraceType.SPNotOpen);
                return;
            }

            string workMode;
            if (rdbtnPPRUN.Checked)
                workMode = "LORA";
            else
                workMode = "FLRC";
            int power;
            // A list with more than one item comes from a POW reply containing 27, so 27 is
            // passed. An empty or single-item list, such as before any query, passes 12.
            if (cmbPPPower.Items.Count > 1)
                power = 27;
            else
                power = 12;
            // The dialog is modal and receives this panel together with the current mode, rate
            // text and channel text, so it reflects the controls as they are at the moment it
            // opens.
            new frmRemoteSet(this, workMode,cmbPPRate.Text, cmbPPRcbCH.Text, power, logger).ShowDialog();
        }
    }
}
