/*
 * Configures a LoRa serial device with AT-style commands. Query and save orders are queued in the
 * shared OrderCmd.lisSendOrders list, and a WinForms timer sends the head order, retries it and
 * detects timeouts. Replies arrive through CommandSender.Instance.ReceiveHandel, are logged, and
 * are passed to the UI thread, where PerformParseOrder judges the head order, updates controls,
 * removes the order and calls the tick handler directly to send the next one. The static queryFlag
 * and setFlag mark a running sequence; they are cleared only when a tick finds the queue empty, so
 * QueryParam and SetParam refuse to start while a sequence runs. Gateway types LG210 and LG220
 * each have their own control groups, and ExportParams and ImportParams mirror those fields to one
 * INI section.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Demo
{
    public partial class L101_L_C_H10Panel : BaseContent
    {
        /// <summary>
        /// LORA连接 接受完成事件
        /// </summary>
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);

        /// <summary>
        /// 查询指令标识
        /// </summary>
        public static bool queryFlag = false;

        /// <summary>
        /// 设置指令标识
        /// </summary>
        public static bool setFlag = false;

        /// <summary>
        /// Receives every trace line: received data, errors, validation messages and timeouts.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Builds query and save orders and appends them to the static OrderCmd.lisSendOrders
        /// queue, which the timer and PerformParseOrder then consume.
        /// </summary>
        private readonly OrderCmd oc;

        /// <summary>
        /// Counts replies containing "ERR" during one set or query run. Each run resets it to 0,
        /// and TmrSendTimer_Tick sets it to -1 once the queue drains. The final SAVE reply reports
        /// success only while it is still 0.
        /// </summary>
        private int SetErrParamNum;

        /// <summary>
        /// The logger must be assigned before oc is built from it. UIinit must run after
        /// InitializeComponent, because it fills and selects controls that InitializeComponent
        /// creates.
        /// </summary>
        public L101_L_C_H10Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
            UIinit();
        }

        /// <summary>
        /// 窗口双缓冲
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Adds an extended window style to the panel's creation parameters each time the
            // handle is created.
            get
            {
                CreateParams param = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style, which paints the window and its
                // children bottom-up with double buffering to reduce flicker while many controls
                // update.
                param.ExStyle |= 0x02000000;
                return param;
            }
        }

        //打开串口
        public override void OpenPort()
        {
            // Does nothing when no CommandSender has been created yet.
            if (CommandSender.Instance == null)
                return;
            CommandSender.Instance.Open();
            // The receive handler is attached only if Open actually left the port open, so a
            // failed open leaves the panel deaf to replies.
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

        //关闭串口 
        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
                return;
            // Closes first and then detaches Instance_ReceiveHandel, so replies stop reaching the
            // parser. Dispose in the designer part performs the same detach.
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        //普通指令发送
        public override void SendFromUI(string msg, bool hex = false)
        {
            // Sends free text typed by the user, bypassing the order queue.
            if (CommandSender.Instance == null)
                return;
            if (CommandSender.Instance.IsOpen)
            {
                // Dropping pending orders stops any running query or set sequence. The next timer
                // tick finds the queue empty and clears queryFlag and setFlag, so a manual reply
                // is not mistaken for the head order's answer.
                if (OrderCmd.lisSendOrders.Count > 0)
                    OrderCmd.lisSendOrders.Clear();

                CommandSender.Instance.Write(msg, hex);
            }
            else
            {
                // An empty message with the SPNotOpen trace type reports that the port is closed.
                logger.Trace("", TraceType.SPNotOpen);
            }
        }

        //导出所有参数
        public override void ExportParams(string path)
        {
            try
            {
                // Every key goes to the section "L101-L-C-H10"; ImportParams reads the same keys
                // back.
                IniFiles iniFile = new IniFiles(path);
                iniFile.IniWriteValue("L101-L-C-H10", "NID", txtDeviceID.Text);
                iniFile.IniWriteValue("L101-L-C-H10", "VER", txtFwVer.Text);

                // Only the fields of the selected gateway type are written, plus NID, VER and
                // UART. If neither radio is checked, the LG210 branch is taken.
                if (rdbtnProLg220.Checked)
                {
                    iniFile.IniWriteValue("L101-L-C-H10", "LORAGW", "LG220");
                    iniFile.IniWriteValue("L101-L-C-H10", "AID", txtAppId.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "PWR220", cmbTranPow220.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "SPD", cmbRate220.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "CH", cmbChannel220.Text);

                    // Radio pairs are stored as "ON", "OFF", or an empty string when neither
                    // button is checked.
                    if (rdbtn220FecOpen.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC220", "ON");
                    else if (rdbtn220FecOff.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC220", "OFF");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC220", "");

                    if (rdbtn220CADOff.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD220", "OFF");
                    else if (rdbtn220CADOpen.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD220", "ON");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD220", "");

                    // The LG220 timing fields are stored as their raw text, without validation.
                    iniFile.IniWriteValue("L101-L-C-H10", "ITM", txt220FreeTime.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "WTM", cmb220WakeUp.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "RTO", txt220RcvTO.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "STM", txt220SendTO.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "PTM", txt220SpWaitTime.Text);
                }
                else
                {
                    iniFile.IniWriteValue("L101-L-C-H10", "LORAGW", "LG210");

                    // The work mode is stored as TRANS for rdBtnTc and NET for rdBtnZw, which
                    // matches the values SetParam sends.
                    if (rdBtnTc.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "WMODE", "TRANS");
                    else if (rdBtnZw.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "WMODE", "NET");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "WMODE", "");

                    iniFile.IniWriteValue("L101-L-C-H10", "GWID", txtLoraGateWayID.Text);

                    if (rdbtnFecOpen.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC", "ON");
                    else if (rdbtnFecClose.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC", "OFF");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "FEC", "");

                    iniFile.IniWriteValue("L101-L-C-H10", "PNUM", cmbPnum.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "SPD1", cmbChannl1Rate.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "SPD2", cmbChannl2Rate.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "CH1", cmbchannel1.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "CH2", cmbchannel2.Text);
                    iniFile.IniWriteValue("L101-L-C-H10", "PWR", cmbTranPower1.Text);

                    if (rdbtnCADClose.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD", "OFF");
                    else if (rdbtnCADOpen.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD", "ON");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "CAD", "");

                    // Wake-up data and style are joined by a comma. For example, data "AB" with
                    // style text "X" becomes "AB,X", which ImportParams splits back at the comma.
                    iniFile.IniWriteValue("L101-L-C-H10", "MCU210", $"{txt210WakeUpData.Text},{cmb210WakeUpStyle.Text}");

                    if (rdbtn210WakeupDataOpen.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "MFLAG210", "ON");
                    else if (rdbtn210WakeupDataOff.Checked)
                        iniFile.IniWriteValue("L101-L-C-H10", "MFLAG210", "OFF");
                    else
                        iniFile.IniWriteValue("L101-L-C-H10", "MFLAG210", "");
                }
                // The serial settings form one comma-separated value in the order baud, data bits,
                // stop bits, parity, flow. ImportParams accepts it only when it splits into
                // exactly five parts.
                iniFile.IniWriteValue("L101-L-C-H10", "UART", cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text);

                // A success box appears after all writes. Any exception from an IniWriteValue call
                // skips it and shows the exception message instead.
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //导入所有参数
        public override void ImportParams(string path)
        {
            try
            {
                // Reads back the keys written by ExportParams. A key that is absent still comes
                // back as whatever IniReadValue returns and is applied the same way.
                IniFiles iniFile = new IniFiles(path);
                txtDeviceID.Text = iniFile.IniReadValue("L101-L-C-H10", "NID");
                txtFwVer.Text = iniFile.IniReadValue("L101-L-C-H10", "VER");

                // Any LORAGW value containing "LG220" selects the LG220 branch, and everything
                // else, including a missing key, selects LG210. Checking the radio also fires
                // rdbtnProLg210_CheckedChanged, which swaps the visible groups.
                if (iniFile.IniReadValue("L101-L-C-H10", "LORAGW").Contains("LG220"))
                {
                    rdbtnProLg220.Checked = true;

                    txtAppId.Text = iniFile.IniReadValue("L101-L-C-H10", "AID");

                    // FindString is a case-insensitive prefix search returning the first match or
                    // -1, so an unknown value clears the selection instead of throwing.
                    int index = cmbTranPow220.FindString(iniFile.IniReadValue("L101-L-C-H10", "PWR220"));
                    cmbTranPow220.SelectedIndex = index;

                    index = cmbRate220.FindString(iniFile.IniReadValue("L101-L-C-H10", "SPD"));
                    cmbRate220.SelectedIndex = index;

                    index = cmbChannel220.FindString(iniFile.IniReadValue("L101-L-C-H10", "CH"));
                    cmbChannel220.SelectedIndex = index;

                    string FEC220 = iniFile.IniReadValue("L101-L-C-H10", "FEC220");

                    // FEC is compared exactly against "ON" and "OFF". Any other value leaves the
                    // radios as they were.
                    if (FEC220 == "ON")
                        rdbtn220FecOpen.Checked = true;
                    else if (FEC220 == "OFF")
                        rdbtn220FecOff.Checked = true;

                    string CAD220 = iniFile.IniReadValue("L101-L-C-H10", "CAD220");

                    // CAD uses substring tests, so surrounding text is tolerated. "OFF" and "ON"
                    // never contain each other, so the test order does not change the result.
                    if (CAD220.Contains("OFF"))
                        rdbtn220CADOff.Checked = true;
                    else if (CAD220.Contains("ON"))
                        rdbtn220CADOpen.Checked = true;

                    txt220FreeTime.Text = iniFile.IniReadValue("L101-L-C-H10", "ITM");
                    // The wake-up value is assigned through Text, not through FindString and
                    // SelectedIndex like the other combos.
                    cmb220WakeUp.Text = iniFile.IniReadValue("L101-L-C-H10", "WTM");
                    txt220SpWaitTime.Text = iniFile.IniReadValue("L101-L-C-H10", "PTM");
                    txt220SendTO.Text = iniFile.IniReadValue("L101-L-C-H10", "STM");
                    txt220RcvTO.Text = iniFile.IniReadValue("L101-L-C-H10", "RTO");
                }
                else
                {
                    rdbtnProLg210.Checked = true;

                    string WMODE = iniFile.IniReadValue("L101-L-C-H10", "WMODE");

                    // A value containing TRANS selects transparent mode and one containing NET
                    // selects network mode. Anything else leaves the work mode unchanged.
                    if (WMODE.Contains("TRANS"))
                        rdBtnTc.Checked = true;
                    else if (WMODE.Contains("NET"))
                        rdBtnZw.Checked = true;

                    txtLoraGateWayID.Text = iniFile.IniReadValue("L101-L-C-H10", "GWID");

                    string FEC = iniFile.IniReadValue("L101-L-C-H10", "FEC");

                    if (FEC == "ON") 
                        rdbtnFecOpen.Checked = true;
                    else if (FEC == "OFF")
                        rdbtnFecClose.Checked = true;

                    int index = cmbPnum.FindString(iniFile.IniReadValue("L101-L-C-H10", "PNUM"));
                    cmbPnum.SelectedIndex = index;
                    
                    index = cmbChannl1Rate.FindString(iniFile.IniReadValue("L101-L-C-H10", "SPD1"));
                    cmbChannl1Rate.SelectedIndex = index;

                    index = cmbChannl2Rate.FindString(iniFile.IniReadValue("L101-L-C-H10", "SPD2"));
                    cmbChannl2Rate.SelectedIndex = index;

                    // Channels 1 and 2 are free-text boxes, so the stored text is copied as-is.
                    cmbchannel1.Text = iniFile.IniReadValue("L101-L-C-H10", "CH1");

                    cmbchannel2.Text = iniFile.IniReadValue("L101-L-C-H10", "CH2");

                    index = cmbTranPower1.FindString(iniFile.IniReadValue("L101-L-C-H10", "PWR"));
                    cmbTranPower1.SelectedIndex = index;

                    string CAD = iniFile.IniReadValue("L101-L-C-H10", "CAD");

                    if (CAD.Contains("OFF"))
                        rdbtnCADClose.Checked = true;
                    else if (CAD.Contains("ON"))
                        rdbtnCADOpen.Checked = true;

                    // The value is expected as "data,style", as written by ExportParams. With
                    // fewer than two parts both controls are left untouched, and parts after the
                    // second are ignored.
                    var mcu210 = iniFile.IniReadValue("L101-L-C-H10", "MCU210").Split(',');

                    if (mcu210.Length >= 2)
                    {
                        txt210WakeUpData.Text = mcu210[0];
                        index = cmb210WakeUpStyle.FindString(mcu210[1]);
                        cmb210WakeUpStyle.SelectedIndex = index;
                    }

                    string FLAG210 = iniFile.IniReadValue("L101-L-C-H10", "MFLAG210");

                    if (FLAG210.Contains("OFF"))
                        rdbtn210WakeupDataOff.Checked = true;
                    else if (FLAG210.Contains("ON"))
                        rdbtn210WakeupDataOpen.Checked = true;
                }
                
                // Applied only when split into exactly five fields, matching the export order.
                // Otherwise the serial settings keep their current selection.
                string[] uart = iniFile.IniReadValue("L101-L-C-H10", "UART").Split(',');

                if (uart.Length == 5)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uart[0]);
                    cmbData.SelectedIndex = cmbData.FindString(uart[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(uart[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(uart[3]);

                    // Only the exact flow text "485" selects the second flow item. Any other text
                    // selects the first.
                    if (uart[4] == "485")
                        cmbFlow.SelectedIndex = 1;
                    else
                        cmbFlow.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors such as an unreadable file end the import at that point. Controls set
                // before the failure keep their new values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 参数语言初始化
        /// </summary>
        public void UIinit()
        {
            // Sets the default work mode before anything else, so SetParam finds a mode selected
            // even on a fresh panel.
            rdBtnTc.Checked = true;
            ChbGJLgPara1_CheckedChanged(null, null);

            publicFun pf = new publicFun();
            // Both LG210 rate combos get the same range from publicFun.cmbInit(4, 11, …), and both
            // power combos later get the same range (10, 22). Query replies and imports select
            // items from these lists by prefix.
            pf.cmbInit(4, 11, cmbChannl1Rate);
            pf.cmbInit(4, 11, cmbChannl2Rate);

            pf.cmbInit(1, 10, cmbRate220);
            // Builds 128 channel items in the form "index(frequencyM)", e.g. i = 0 gives
            // "0(398M)", i = 12 gives "12(410M)" and i = 127 gives "127(525M)". SetParam sends
            // only the part before '(', and ShowCombox finds the item by prefix from the plain
            // index in a reply.
            cmbChannel220.Items.Clear();
            
            for (int i = 0; i <= 127; i++)
            {
                cmbChannel220.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M)");
            }

            pf.cmbInit(10, 22, cmbTranPower1);
            pf.cmbInit(10, 22, cmbTranPow220);

            // Index 7 is the last of the eight baud items defined in the designer; the other
            // serial combos start at their first item.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;

            cmb210WakeUpStyle.SelectedIndex = 0;
            rdbtn210WakeupDataOff.Checked = true;

            // The "don't modify" preference is shared through an INI entry under LG101LCH10. An
            // empty value leaves the checkbox as designed, and a non-empty value must parse as a
            // bool or bool.Parse throws.
            string isModify = OperateIniFile.ReadInIPara("LG101LCH10", "dontModify");

            if (isModify != "")
            {
                chbdontModify.Checked = bool.Parse(isModify);
            }
            // Checked last, after all lists are filled. Because the designer checks neither
            // gateway radio, this fires rdbtnProLg210_CheckedChanged, which shows the LG210 groups
            // and hides the LG220 ones.
            rdbtnProLg210.Checked = true;
        }

        /// <summary>
        /// Entry point for every reply from the serial layer. Empty data is ignored, and the text
        /// is converted with publicFun.ConvertHexToString before any check below.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj))
                return;

            obj = publicFun.ConvertHexToString(obj);

            // Each reply containing "ERR" increments SetErrParamNum and is logged as an error;
            // other replies are logged as received data. Parsing still continues for both.
            if (obj.Contains("ERR"))
            {
                SetErrParamNum++;
                logger.Trace(obj, TraceType.Error);
            }
            else
            {
                logger.Trace(obj, TraceType.RX);
            }

            // A bare "a" reply is handled here and never reaches the order parser. If SendManua is
            // set, it is cleared and the reply dropped; otherwise "a" is written back with the
            // extra flag true.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                    return;
                }

                CommandSender.Instance.Write("a", false,true);
                return;
            }

            // Replies mentioning "Firmware update" are logged but not parsed. All others are
            // queued to the UI thread with BeginInvoke, so PerformParseOrder always runs where
            // controls may be touched.
            if (!(obj.Contains("Firmware update")))
            {
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }
        }

        private void ChbGJLgPara1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queues a full read-back of the device. It refuses to start while a query or set sequence
        /// is running, because both share the single static order queue.
        /// </summary>
        public override void QueryParam()
        {
            if (queryFlag == true || setFlag == true)
                return;

            // Resets the error count and clears both the pending orders and the collected query
            // results, so publicFun.lisqueryParams holds only this run's answers.
            SetErrParamNum = 0;

            if (OrderCmd.lisSendOrders.Count>0)
                OrderCmd.lisSendOrders.Clear();

            if (publicFun.lisqueryParams.Count>0)
                publicFun.lisqueryParams.Clear();

            // The flag is raised before queueing. It also suppresses the channel-edit warning in
            // cmbchannel1_SelectedIndexChanged while replies fill the channel boxes.
            queryFlag = true;
            // Queries go out in queue order. Both LG210 and LG220 fields are asked, and each reply
            // updates the matching controls of both groups where they share a command.
            oc.AddQuery(Cmd.NID);  //查询识别码

            oc.AddQuery(Cmd.VER);  //查询版本号

            oc.AddQuery(Cmd.LORAGW);     //查询网关类型

            oc.AddQuery(Cmd.WMODE); //查询工作模式

            oc.AddQuery(Cmd.GWID);   //查询网关ID

            oc.AddQuery(Cmd.PNUM);   //查询PNUM

            oc.AddQuery(Cmd.PWR);   //查询发射功率

            oc.AddQuery(Cmd.FEC);    //查询FEC开关
            
            oc.AddQuery(Cmd.SPD1);   //查询PRO实验型波特率1
            
            oc.AddQuery(Cmd.SPD2);   //查询PRO实验型波特率2

            oc.AddQuery(Cmd.CH1);    //查询通道1

            oc.AddQuery(Cmd.CH2);    //查询通道2

            oc.AddQuery(Cmd.CAD);      //查询CAD开关

            oc.AddQuery(Cmd.AID);    //查询AID

            oc.AddQuery(Cmd.SPD);  //查询SP220波特率

            oc.AddQuery(Cmd.CH);   //查询SP220信道

            // CAD is queued a second time here, and FEC again below. Each copy is a separate
            // order, and both replies go through the same case in PerformParseOrder.
            oc.AddQuery(Cmd.CAD);      //查询CAD开关

            oc.AddQuery(Cmd.MCU); //查询LORA-MCU系列唤醒设置

            oc.AddQuery(Cmd.MFLAG);    //查询LORA-MCU系列数据唤醒设置

            oc.AddQuery(Cmd.FEC);    //查询FEC开关

            oc.AddQuery(Cmd.ITM);     //查询软件复位时间

            oc.AddQuery(Cmd.WTM);  //查询LORA_E220无线发送延时唤醒设置

            oc.AddQuery(Cmd.RTO);    //查询SP220收数据超时

            oc.AddQuery(Cmd.STM);    //查询SP220收数据超时--自动发送

            oc.AddQuery(Cmd.PTM);   //查询串口空闲间隔

            oc.AddQuery(Cmd.UART);   //查询串口参数

            // Sends the first order directly instead of waiting up to the 6000 ms timer interval.
            // Later orders are sent as replies arrive or as the timer fires.
            TmrSendTimer_Tick(null, null);  //启动发送

        }

        /// <summary>
        /// Validates the form and queues one save order per field, then a SAVE order. It returns
        /// early, with the queue cleared, at the first missing or unselected value.
        /// </summary>
        public override void SetParam()
        {
            if (queryFlag == true || setFlag == true)
                return;

            // Resets the ERR count so the final SAVE reply can report success, and removes
            // leftovers from an earlier run.
            SetErrParamNum = 0;

            if (OrderCmd.lisSendOrders.Count>0)
                OrderCmd.lisSendOrders.Clear();

            // The device ID is required for both gateway types and is checked before anything is
            // queued, so this return needs no queue clearing.
            if (txtDeviceID.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                txtDeviceID.Focus();
                return;
            }

            oc.AddSave(Cmd.NID, txtDeviceID.Text);     //设置识别码

            // If neither gateway radio is checked, only NID and UART are queued before SAVE.
            if (rdbtnProLg210.Checked)
            {
                oc.AddSave(Cmd.LORAGW, "LG210"); //选择LG210网关类型

                if (rdBtnTc.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "TRANS");   //设置透传模式
                }
                else if (rdBtnZw.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "NET");     //设置网络模式
                }
                else
                {
                    // Any validation return clears the orders already added from the queue, so the
                    // send timer, which keeps running after a first run, cannot send them.
                    logger.Trace("Working mode is not selected", TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("GateWayID") + LanguageManager.Instance.getLocaltionStr("ControlNull"),TraceType.Info); 
                    txtLoraGateWayID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text); //设置网关ID

                if (rdbtnFecOpen.Checked)
                {
                    oc.AddSave(Cmd.FEC, "ON");  //设置FEC ON
                }
                else if (rdbtnFecClose.Checked)
                {
                    oc.AddSave(Cmd.FEC, "OFF"); //设置FEC OFF
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (cmbPnum.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("PNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbPnum.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.PNUM, cmbPnum.Text);  //设置PNUM

                if (cmbChannl1Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbChannl1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);   //设置SPD1

                if (cmbChannl2Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbChannl2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);   //设置SPD2

                if (cmbchannel1.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbchannel1.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // Only the text before the first '(' is sent, so "12(410M)" sends "12". Text
                // without '(' is sent whole.
                oc.AddSave(Cmd.CH1, cmbchannel1.Text.Split('(')[0]); //设置通道1

                if (cmbchannel2.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbchannel2.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.CH2, cmbchannel2.Text.Split('(')[0]); //设置通道2

                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbTranPower1.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);   //设置PRO功率

                if (rdbtnCADOpen.Checked)
                {
                    oc.AddSave(Cmd.CAD, "ON"); //设置CAD ON
                }
                else if (rdbtnCADClose.Checked)
                {
                    oc.AddSave(Cmd.CAD, "OFF");    //设置CAD OFF
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // Empty wake-up data aborts the run. The style combo is not checked and is
                // appended after a comma even when its text is empty.
                if (txt210WakeUpData.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.MCU, $"{txt210WakeUpData.Text},{cmb210WakeUpStyle.Text}");   //设置MCU210 唤醒数据

                // Unlike the other radio pairs, MFLAG has no else branch. When neither button is
                // checked, no MFLAG order is queued and the run continues.
                if (rdbtn210WakeupDataOpen.Checked)
                {
                    oc.AddSave(Cmd.MFLAG, "ON");   //设置MCU210 唤醒OPEN
                }
                else if (rdbtn210WakeupDataOff.Checked)
                {
                    oc.AddSave(Cmd.MFLAG, "OFF");  //设置MCU210 唤醒OFF
                }
            }
            else if (rdbtnProLg220.Checked)
            {
                oc.AddSave(Cmd.LORAGW, "LG220"); //选择LG220网关类型

                if (txtAppId.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("APPID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txtAppId.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.AID, txtAppId.Text);  //设置AID

                if (cmbTranPow220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"),TraceType.Info);
                    cmbTranPow220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // LG220 power uses the same PWR command as LG210, read from the LG220 power combo.
                oc.AddSave(Cmd.PWR, cmbTranPow220.Text);   //设置发射功率

                if (cmbRate220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"),TraceType.Info);
                    cmbRate220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.SPD, cmbRate220.Text);  //设置波特率

                if (cmbChannel220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    cmbChannel220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                
                // Sends only the channel index before '(', e.g. "5(403M)" becomes "5".
                oc.AddSave(Cmd.CH, cmbChannel220.Text.Split('(')[0]);  //设置信道

                if (rdbtn220FecOpen.Checked)
                {
                    oc.AddSave(Cmd.FEC, "ON");  //设置FEC ON
                }
                else if (rdbtn220FecOff.Checked)
                {
                    oc.AddSave(Cmd.FEC, "OFF"); //设置FEC OFF
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (rdbtn220CADOpen.Checked)
                {
                    oc.AddSave(Cmd.CAD, "ON"); //设置CAD ON
                }
                else if (rdbtn220CADOff.Checked)
                {
                    oc.AddSave(Cmd.CAD, "OFF");    //设置CAD OFF
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Info);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txt220FreeTime.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("FreeTime220") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txt220FreeTime.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.ITM, txt220FreeTime.Text);     //设置软件复位时间
                // WTM is queued with the combo's current text and has no emptiness check.
                oc.AddSave(Cmd.WTM, cmb220WakeUp.Text);

                if (txt220RcvTO.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DataTimeout") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txt220RcvTO.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.RTO, txt220RcvTO.Text);  //设置SP220收数据超时--接收方超时

                if (txt220SendTO.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SendWaitTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txt220SendTO.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.STM, txt220SendTO.Text);    //设置SP220收数据超时--自动发送

                if (txt220SpWaitTime.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SPWaitTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                    txt220SpWaitTime.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.PTM, txt220SpWaitTime.Text);   //设置SP220串口空闲间隔
            }

            // Always queued, for both gateway types. The field order matches the UART parsing in
            // PerformParseOrder and ImportParams.
            string UARTVal = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;

            oc.AddSave(Cmd.UART, UARTVal);   //设置串口参数

            // setFlag is raised only after validation passed. SAVE is queued with AddQuery, so its
            // reply goes through the query branch of PerformParseOrder, which logs SetSuc when
            // SetErrParamNum is still 0.
            if (OrderCmd.lisSendOrders.Count>0)
            {
                setFlag = true;
                oc.AddQuery(Cmd.SAVE);   //保存设置

                TmrSendTimer_Tick(null, null);  //启动发送
            }
        }

        /// <summary>
        /// 解析接收
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder( string sRcv)
        {
            // Judges a reply only against the head of the queue. A reply that arrives when nothing
            // is pending, e.g. after SendFromUI cleared the queue, is ignored.
            if (OrderCmd.lisSendOrders.Count == 0)
                return;

            var orderObj = OrderCmd.lisSendOrders[0];

            switch (orderObj.ordertype)
            {
                case orderType.QueryOrder:

                    // GetQueryOrder classifies the reply for this command and stores the status on
                    // the order. The branches below act on that status.
                    orderObj.orderstatus = oc.GetQueryOrder(sRcv, orderObj.ordercmd.ToString());
                    publicFun.DelRN(orderObj.ordercmd.ToString());
                    switch (orderObj.orderstatus)
                    {
                        case orderStatus.osSuccess:

                            // Cleaned of line breaks with publicFun.DelRN before the per-command
                            // parsing below.
                            sRcv = publicFun.DelRN(sRcv);

                            //更新UI
                            if (this.IsHandleCreated)
                            {
                                // Control updates, removal of the order and sending the next one
                                // all happen inside this posted action. If the handle is not
                                // created, none of them run and the order stays at the head.
                                this.BeginInvoke(new Action(() =>
                                {
                                    // Every answered query except SAVE is recorded with its parsed
                                    // value in publicFun.lisqueryParams; save-success handling
                                    // later overwrites those entries.
                                    if (orderObj.ordercmd != Cmd.SAVE) //参数查询
                                    {
                                        QueryParam qp = new QueryParam();
                                        string param = ParseQueryRcv(sRcv, "+" + orderObj.ordercmd.ToString() + ":");
                                        qp.cmd = orderObj.ordercmd;
                                        qp.param = param;
                                        publicFun.lisqueryParams.Add(qp);
                                        
                                    }
                                    else if (SetErrParamNum == 0)
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                    }

                                    switch (orderObj.ordercmd)
                                    {
                                        case Cmd.E:  //查询回显
                                            // The handler is detached while the checkbox shows the
                                            // device's state. Otherwise chbE_CheckedChanged would
                                            // write AT+E back to the device as a side effect of
                                            // the query.
                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                            break;
                                        case Cmd.NID:     //查询识别码
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                            break;

                                        case Cmd.VER:    //查询固件版本
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                            break;

                                        case Cmd.LORAGW: //查询网关类型
                                            {
                                                string selectItem1 = ParseQueryRcv(sRcv, "+" + Cmd.LORAGW.ToString() + ":");

                                                // Checking either radio fires
                                                // rdbtnProLg210_CheckedChanged, so the visible
                                                // parameter groups switch to the type reported by
                                                // the device.
                                                if (selectItem1.Contains("LG220"))
                                                {
                                                    rdbtnProLg220.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnProLg210.Checked = true;
                                                }
                                            }
                                            break;

                                        case Cmd.WMODE: //查询工作模式
                                            {
                                                string selectItem2 = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");

                                                if (selectItem2.Contains("TRANS"))
                                                {
                                                    rdBtnTc.Checked = true;
                                                }
                                                else if (selectItem2.Contains("NET"))
                                                {
                                                    rdBtnZw.Checked = true;
                                                }
                                            }
                                            break;

                                        case Cmd.GWID:     //查询网关ID
                                            ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID.ToString() + ":");
                                            break;

                                        case Cmd.FEC:     //查询FEC
                                            {
                                                string selectItem3 = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");

                                                // One FEC answer sets the matching radios in both
                                                // the LG210 and LG220 groups through chained
                                                // assignment, so both groups agree after a query.
                                                if (selectItem3 == "ON")
                                                {
                                                    rdbtnFecOpen.Checked = rdbtn220FecOpen.Checked = true;
                                                }
                                                else if (selectItem3 == "OFF")
                                                {
                                                    rdbtnFecClose.Checked = rdbtn220FecOff.Checked = true;
                                                }
                                            }
                                            break;

                                        case Cmd.PNUM: //查询PNUM
                                            ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                            break;

                                        case Cmd.SPD1:     //查询PRO波特率1
                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1.ToString() + ":");
                                            break;

                                        case Cmd.SPD2:     //查询PRO波特率2
                                            ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2.ToString() + ":");
                                            break;

                                        case Cmd.CH1:      //查询通道1
                                            ShowTextBox(cmbchannel1, sRcv, "+" + Cmd.CH1.ToString() + ":");
                                            break;

                                        case Cmd.CH2:      //查询通道2
                                            ShowTextBox(cmbchannel2, sRcv, "+" + Cmd.CH2.ToString() + ":");
                                            break;

                                        case Cmd.PWR:     //查询功率
                                            // One PWR answer selects the value in both power
                                            // combos, which share the same list.
                                            ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                            ShowCombox(cmbTranPow220, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                            break;

                                        case Cmd.CAD:      //查询CAD
                                            {
                                                string CAD = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");

                                                if (CAD.Contains("OFF"))
                                                    rdbtnCADClose.Checked = rdbtn220CADOff.Checked = true;
                                                else if (CAD.Contains("ON"))
                                                    rdbtnCADOpen.Checked = rdbtn220CADOpen.Checked = true;
                                            }
                                            break;

                                        case Cmd.AID:      //查询AID
                                            ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID.ToString() + ":");
                                            break;

                                        case Cmd.SPD:     //查询SP220波特率
                                            ShowCombox(cmbRate220, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                            break;

                                        case Cmd.CH:      //查询SP220信道
                                            // The reply carries the plain index, e.g. "12", and
                                            // the prefix search returns the first item starting
                                            // with it. Items are in index order, so "12(410M)" is
                                            // found before "120(518M)".
                                            ShowCombox(cmbChannel220, sRcv, "+" + Cmd.CH.ToString() + ":");
                                            break;

                                        case Cmd.ITM:       //查询SP220复位时间
                                            ShowTextBox(txt220FreeTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                            break;

                                        case Cmd.WTM:       //查询SP220发送前导码时间
                                            ShowCombox(cmb220WakeUp, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                            break;

                                        case Cmd.RTO:       //查询SP220接收前导超时
                                            ShowTextBox(txt220RcvTO, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                            break;

                                        case Cmd.STM:       //查询SP220自动发送超时
                                            ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.STM.ToString() + ":");
                                            break;

                                        case Cmd.PTM:       //查询SP220串口空闲时间
                                            ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.PTM.ToString() + ":");
                                            break;

                                        case Cmd.MCU:       //查询MCU210唤醒数据
                                            {
                                                string orgVal210 = ParseQueryRcv(sRcv, "+" + Cmd.MCU.ToString() + ":");

                                                var temp = orgVal210.Split(',');
                                                // Applied only when the value splits into exactly
                                                // two parts, data and style; otherwise both controls
                                                // keep their values.
                                                if (temp.Length == 2)
                                                {
                                                    txt210WakeUpData.Text = temp[0];
                                                    cmb210WakeUpStyle.SelectedIndex = cmb210WakeUpStyle.FindString(temp[1]);
                                                }
                                            }
                                            break;

                                        case Cmd.MFLAG:       //查询MCU210数据唤醒开关
                                            {
                                                string flag210 = ParseQueryRcv(sRcv, "+" + Cmd.MFLAG.ToString() + ":");

                                                if (flag210.Contains("OFF"))
                                                {
                                                    rdbtn210WakeupDataOff.Checked = true ;
                                                }
                                                else if (flag210.Contains("ON"))
                                                {
                                                    rdbtn210WakeupDataOpen.Checked = true;
                                                }
                                            }
                                            break;

                                        case Cmd.UART: //查询串口
                                            {
                                                string UART = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");

                                                var temp = UART.Split(',');

                                                // Needs at least five comma-separated fields, unlike
                                                // ImportParams, which requires exactly five. Extra
                                                // fields are ignored.
                                                if (temp.Length >= 5)
                                                {
                                                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(temp[0]);
                                                    cmbData.SelectedIndex = cmbData.FindString(temp[1]);
                                                    cmbStop.SelectedIndex = cmbStop.FindString(temp[2]);
                                                    cmbCheck.SelectedIndex = cmbCheck.FindString(temp[3]);

                                                    if (temp[4] == "485")
                                                        cmbFlow.SelectedIndex = 1;
                                                    else
                                                        cmbFlow.SelectedIndex = 0;
                                                }
                                            }
                                            break;
                                    }

                                    // Removing the answered order and calling the tick directly
                                    // chains the sequence at reply speed. Calling the tick also
                                    // disables and re-enables the timer, which starts its interval
                                    // over.
                                    OrderCmd.lisSendOrders.Remove(orderObj);
                                    TmrSendTimer_Tick(null, null);  //继续发指令

                                }));
                            }
                            break;

                        case orderStatus.osFailure:   //命令出错

                            // A failed query abandons the whole sequence. The next timer tick sees
                            // the empty queue and clears the flags.
                            OrderCmd.lisSendOrders.Clear();
                            break;

                        case orderStatus.osERR0:  //需要密码

                            string pwd;
                            // The device asked for a password. The dialog runs on the UI thread,
                            // because this method is reached through BeginInvoke.
                            if (MyMessageBox.ShowPasswordDialog(this, out pwd))
                            {
                                //如果是SaveAll，改成加密指令重发
                                orderObj.orderstatus = orderStatus.osUnExcuted;

                                // For any other command, a password order with three retries is
                                // inserted ahead of it, so it is sent first and the original order
                                // is sent again afterwards. If the password order itself was
                                // refused, its text is rewritten with the new password instead.
                                if (orderObj.ordercmd != Cmd.INPUTPSW)   //不是加密查询指令
                                {
                                    orderObject encryptorder = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, pwd),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.INPUTPSW
                                    };

                                    OrderCmd.lisSendOrders.Insert(0, encryptorder); //加密指令放在第一个位置，序列发送，立马发送

                                }
                                else
                                {
                                    orderObj.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, pwd);

                                }

                                // Sends the new head order at once. Cancelling the dialog instead
                                // clears the queue and ends the sequence.
                                TmrSendTimer_Tick(null, null);  //继续发指令
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;

                        case orderStatus.osERR2:

                            // ERR2 skips only this order and continues with the next one, instead
                            // of aborting the run.
                            OrderCmd.lisSendOrders.Remove(orderObj);
                            TmrSendTimer_Tick(null, null);  //继续发指令
                            break;

                        default:
                            break;
                    }

                    break;

                case orderType.SaveOrder:       
                    // Save orders are classified by GetSaveOrder. Statuses are then handled as in
                    // the query branch, except that success runs here directly, without a posted
                    // action.
                    orderObj.orderstatus = oc.GetSaveOrder(sRcv, orderObj.ordercmd.ToString());
                    publicFun.DelRN(orderObj.ordercmd.ToString());

                    switch (orderObj.orderstatus)
                    {
                        case orderStatus.osSuccess:

                            // Refreshes the stored query result with the value just written. For
                            // example, with SentText "AT+PWR=20\r\n" the two Replace calls leave
                            // "20". Commands with no recorded query result are skipped.
                            var query = publicFun.lisqueryParams.Find(tx => tx.cmd == orderObj.ordercmd);

                            if (query != null)
                            {
                                query.param = orderObj.SentText.Replace("AT+" + orderObj.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                            }

                            OrderCmd.lisSendOrders.Remove(orderObj);
                            TmrSendTimer_Tick(null, null);  //继续发指令

                            break;

                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();
                            break;

                        case orderStatus.osERR0:

                            string pwd;

                            if (MyMessageBox.ShowPasswordDialog(this, out pwd))
                            {
                                //如果是SaveAll，改成加密指令重发
                                orderObj.orderstatus = orderStatus.osUnExcuted;

                                if (orderObj.ordercmd != Cmd.INPUTPSW)   //不是加密查询指令
                                {
                                    orderObject encryptorder = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, pwd),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.INPUTPSW
                                    };

                                    OrderCmd.lisSendOrders.Insert(0, encryptorder); //加密指令放在第一个位置，序列发送，立马发送

                                }
                                else
                                {
                                    orderObj.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, pwd);

                                }

                                TmrSendTimer_Tick(null, null);  //继续发指令
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }

                            break;

                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(orderObj);
                            TmrSendTimer_Tick(null, null);  //继续发指令
                            break;

                        // These statuses need no action here. The timer keeps retrying the head
                        // order or reports the timeout.
                        case orderStatus.osUnExcuted:
                        case orderStatus.osRequestTimeout:

                            break;

                    }

                    break;

                default:
                    break;
            }
        }

        #region 超时判断次数

        /// <summary>
        /// 发送指令次数
        /// </summary>
        int orderSendNum = 0;
        
        /// <summary>
        ///  定时器触发事件，不断发送指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled while the handler runs so it cannot re-enter. The finally
            // block turns it back on for every path, including the empty-queue return, so it keeps
            // firing every 6000 ms after the first call.
            tmrSendTimer.Enabled = false;

            try
            {
                // An empty queue ends the current sequence: a non-zero error count is reported as
                // failure, the count is set to -1 and both flags are cleared so new queries or
                // sets may start.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }

                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;

                    return;
                }

                var orderObj = OrderCmd.lisSendOrders[0];

                switch (orderObj.orderstatus)
                {
                    case orderStatus.osUnExcuted:

                        // First send of a new head order. orderSendNum is a single field shared by
                        // all orders, and it is reset here so retries are counted per order.
                        orderSendNum = 0;
                        orderObj.orderstatus = orderStatus.osWaitResult;
                        // Waits 100 ms before each write. The order is marked as waiting before
                        // the write, so a quick reply finds it in osWaitResult.
                        Thread.Sleep(100);

                        CommandSender.Instance.Write(orderObj.SentText);
                        break;

                    case orderStatus.osFailure:
                        OrderCmd.lisSendOrders.Clear();
                        break;

                    case orderStatus.osSuccess:
                        OrderCmd.lisSendOrders.Remove(orderObj);
                        break;

                    case orderStatus.osWaitResult:

                        // Each tick without an answer resends and counts one retry. With SentNum 3
                        // the order is written once plus three retries, and the fifth tick marks
                        // it timed out.
                        if (orderSendNum >= orderObj.SentNum)
                            orderObj.orderstatus = orderStatus.osRequestTimeout;
                        else
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(orderObj.SentText);
                        }

                        break;

                    case orderStatus.osRequestTimeout:
                        // A timeout abandons the whole sequence and logs the order's text without
                        // CR/LF, followed by the localized timeout message.
                        OrderCmd.lisSendOrders.Clear();
                        logger.Trace(orderObj.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"),TraceType.Error);
                        break;

                    default:
                        break;
                }
            }
            catch
            {
                // Any exception ends this tick quietly; the finally block still re-enables the
                // timer.
                return;
            }
            finally
            {
                // Invoke runs the re-enable on the UI thread, so the same code works for timer
                // ticks and for direct calls from other methods.
                this.Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;    //重启计时器
                }));
                
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 解析查询回复
        /// </summary>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        /// <returns></returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            // Returns what publicFun.MidStrEx_New yields for the reply bounded by the tag
            // (prefixed with a backslash) and "OK", e.g. the tag "+PWR:" for a PWR reply.
            return publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
        }

        /// <summary>
        /// 显示文本框
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            // Copies the extracted value into the box as-is, including an empty result.
            string rcv1 = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            tb.Text = rcv1;
        }

        /// <summary>
        /// 显示复选框
        /// </summary>
        /// <param name="chb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            // The reply is upper-cased before extraction, so "on" and "off" count too. Any other
            // value leaves the checkbox unchanged.
            string rcv1 = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");

            if (rcv1 == "ON")
            {
                chb.Checked = true;
            }
            else if (rcv1 == "OFF")
            {
                chb.Checked = false;
            }

        }

        /// <summary>
        /// 显示单选框
        /// </summary>
        /// <param name="rb1"></param>
        /// <param name="rb2"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            // Upper-cases the reply before testing. "NETWOEK_OFF" or a plain "ON" checks rb1;
            // "NETWOEK_ON" or "OFF" checks rb2. For "NETWOEK_ON" the first test fails because of
            // the exclusion, so rb2 is chosen.
            string rcv1 = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            if (rcv1.Contains("NETWOEK_OFF") || (rcv1.Contains("ON") && !rcv1.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (rcv1.Contains("NETWOEK_ON") || rcv1.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// 显示下拉框
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            // Selects the first item whose text starts with the extracted value, ignoring case. If
            // no item matches, FindString returns -1 and the selection is cleared.
            string rcv1 = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");

            int index = cmb.FindString(rcv1);
            cmb.SelectedIndex = index;
        }

        /// <summary>
        /// 选框返回值
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public string chbOrder(CheckBox ch)
        {

            // Maps a checkbox to the "ON"/"OFF" values used by the device commands.
            if (ch.Checked)
            {
                return "ON";
            }

            return "OFF";
        }
        #endregion

        #region 公共控件事件
        //恢复出厂设置
        private void TsbtnRestoreFactory_Click(object sender, EventArgs e)
        {
            // Writes AT+RELD directly, outside the order queue, so its reply is not judged by
            // PerformParseOrder unless an order is pending.
            if (CommandSender.Instance == null)
                return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+RELD\r\n");
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Calls publicFun.CRCCalc with a fixed argument; nothing is written to the port.
            publicFun.CRCCalc("0100000000");
        }

        //退出配置模式
        private void TsbtnExitConfigState_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
                return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            if (CommandSender.Instance.IsOpen)
            {
                // Writes AT+ENTM directly, outside the order queue.
                CommandSender.Instance.Write("AT+ENTM\r\n");
            }
        }

        /// <summary>
        /// Each user toggle writes AT+E=ON or AT+E=OFF at once. PerformParseOrder detaches this
        /// handler while it shows a queried E state, so only user changes send commands.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
                return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            if (chbE.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }
        #endregion

        private void cmbChannl1Rate_DropDown(object sender, EventArgs e)
        {
            
        }

        private void cmbChannl2Rate_DropDown(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Wired to ModifiedChanged of both channel text boxes. It stays silent while a query is
        /// filling them.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
                return;

            string isModify = OperateIniFile.ReadInIPara("LG101LCH10", "dontModify");
            // publicFun.produModel is set to the same LG101LCH10 key before the dialog is shown.
            publicFun.produModel = "LG101LCH10";

            // The warning dialog appears when the preference was never saved or is saved as false.
            // Only a stored "True", written by chbdontModify, suppresses it.
            if (isModify == "")
            {
                MessageBoxEx show = new MessageBoxEx();
                show.ShowDialog();
                return;
            }

            if (!bool.Parse(isModify))
            {
                MessageBoxEx show = new MessageBoxEx();
                show.ShowDialog();
            }
        }

        private void chbdontModify_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the checkbox immediately as "True" or "False", the same text that
            // bool.Parse reads back in UIinit and in the channel warning.
            OperateIniFile.WriteIniPara("LG101LCH10", "dontModify", chbdontModify.Checked.ToString());
        }

        /// <summary>
        /// Both gateway radios use this handler. It shows the work-mode and LG210 groups for LG210,
        /// or the LG220 and basic-parameter groups for LG220. When neither is checked, visibility
        /// is left unchanged.
        /// </summary>
        private void rdbtnProLg210_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnProLg210.Checked)
            {
                grp_workMode.Visible = true;
                grp_loraParams210.Visible = true;
                grp_loraParams220.Visible = false;
                grpBasicParam.Visible = false;
                
            }
            else if (rdbtnProLg220.Checked)
            {
                grp_workMode.Visible = false;
                grp_loraParams210.Visible = false;
                grp_loraParams220.Visible = true;
                grpBasicParam.Visible = true;
            }
        }
    }
}
