/*
 * Drives a settings panel for a LoRa module over the shared CommandSender serial port, with three
 * protocol layouts (LG210, LG220 and a NODE point-to-point mode) chosen by the index of
 * cmbProtolSelect. QueryParam and SetParam build a batch of AT orders in the static
 * OrderCmd.lisSendOrders list, and TmrSendTimer_Tick sends only the head order and resends it
 * while no answer arrives. Instance_ReceiveHandel hands each reply to the UI thread, where
 * PerformParseOrder judges it against that head order, shows queried values in the controls,
 * removes the order and calls the tick again to send the next one. The static queryFlag and
 * setFlag mark a batch in progress; they block new batches and silence some change handlers until
 * the tick finds the list empty. ExportParams and ImportParams map the same controls to keys in an
 * INI section named LG206LH20, and several handlers write single AT commands straight to the port,
 * outside the queue.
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
using UserControls;
using Cmd = ContentCore.Models.Cmd;
using Encoding = System.Text.Encoding;
using Form = System.Windows.Forms.Form;
using MessageBox = System.Windows.Forms.MessageBox;
using TextBox = System.Windows.Forms.TextBox;
using Localization;

namespace LG206_L_H20
{
    public partial class LG206_L_H20Panel : BaseContent
    {

        /// <summary>
        /// Every status message of the panel goes through this logger, including received lines,
        /// error replies, set success and set failure; only export and import report to the user
        /// with a MessageBox.
        /// </summary>
        private readonly ISimpleLogger logger;

        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);
        #region UI读写参数期间禁用所有按键
        /// <summary>
        /// Both flags are static, so all instances of this panel share them. QueryParam sets
        /// queryFlag and SetParam sets setFlag when a batch starts, and only TmrSendTimer_Tick
        /// clears them, once the order list is empty. While either is true, QueryParam and SetParam
        /// return at once; while queryFlag is true, the channel handlers skip the disclaimer and
        /// the protocol handler writes nothing to the port.
        /// </summary>
        public static bool queryFlag = false;
        public static bool setFlag = false;
        #endregion

        private readonly OrderCmd oc;

        # region ===缓存时间阀值等设置===
        /// <summary>
        /// Counts the resends of the current head order. It is reset to 0 when an order is first
        /// written, and TmrSendTimer_Tick compares it with that order's SentNum to decide when to
        /// give up.
        /// </summary>
        private int orderSendNum;

        //设置参数错误标志
        private int SetErrParamNum = 0;

        #endregion


        #region====构造函数=====
        /// <summary>
        /// 协议相关软件构造函数
        /// </summary>

        public LG206_L_H20Panel(ISimpleLogger logger)
        {

            this.logger = logger;
            // The logger is stored first so it can be passed on here, and the OrderCmd exists
            // before InitializeComponent wires any handler. No control values are set in the
            // constructor; UIinit fills the lists and defaults later, from the Load handler.
            oc = new OrderCmd(logger);
            InitializeComponent();

        }
        #endregion

        #region===打开窗口时候直接打开串口=====

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // OR-ing keeps every extended style the base class already set and adds only the
                // composited flag.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED   合并背景 减少闪烁
                return cp;
            }
        }

        #region 窗口关闭前 反初始化方法

        protected override void Dispose(bool disposing)
        {
            // The port is the CommandSender singleton, not owned by this panel alone. It is
            // unsubscribed and closed only on an explicit dispose while the designer container
            // exists, so a finalizer pass never touches it.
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

        #endregion

        /// <summary>
        /// Opens the shared port and subscribes the receive handler only if the open succeeded.
        /// Without that subscription no reply reaches PerformParseOrder, and a running batch can
        /// only end through its resend limit.
        /// </summary>
        public override void OpenPort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

       
        /// <summary>
        /// Closes first and then unsubscribes, so replies stop reaching this panel whatever state
        /// the port ends in.
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        #endregion

        /// <summary>
        /// Sends free text typed by the user. With the port closed nothing is written, and an
        /// SPNotOpen trace is logged instead.
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            if (CommandSender.Instance == null) return;
            if (CommandSender.Instance.IsOpen)
            {
                // Emptying the batch makes PerformParseOrder return at once for any reply. The
                // answer to this manual message is then only logged and is never taken as the
                // answer to a queued order.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                CommandSender.Instance.Write(msg, hex);
            }
            else
            {
                logger.Trace("", TraceType.SPNotOpen);
            }
        }
        #region====在读相关界面数据前,对UI进行初始化======

        /// <summary>
        /// Fills the drop-down lists and sets every default selection before any device data is
        /// read. It is called from LG206_L_H20Panel_Load, so every control already exists when it
        /// runs.
        /// </summary>
        public void UIinit()
        {
            #region===读取数据前 初始话Combobox框显示值====
            var publicFun = new publicFun();
            //init basicsettings
            publicFun.cmbInit(4, 11, cmbChannl1Rate);
            publicFun.cmbInit(4, 11, cmbChannl2Rate);

            publicFun.cmbInit(1, 10, cmbRate220);
            publicFun.cmbInit(1, 10, cmbPtoPRate);




            //绕过不掉电保存问题  一开始把值置死
            cmbChannel220.Items.Clear();
            // The three channel lists get the same 128 items, each written as the index followed
            // by a frequency of 398 plus the index in brackets. For example, i = 72 gives the item
            // 72(470M). SetParam later sends only the text before the bracket.
            for (int i = 0; i <= 127; i++)
            {
                cmbChannel220.Items.Add(i + "(" + (398 + i) + "M)");
            }

            cmbRcvChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                cmbRcvChannel.Items.Add(i + "(" + (398 + i) + "M)");
            }
            cmbSendChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                cmbSendChannel.Items.Add(i + "(" + (398 + i) + "M)");
            }

            // The same two bounds are used for all three power lists, so a given index, such as 12
            // below, points at the same entry in each of them.
            publicFun.cmbInit(10, 22, cmbTranPower1);
            publicFun.cmbInit(10, 22, cmbTranPow220);
            publicFun.cmbInit(10, 22, cmbPtoPPwr);
            #endregion

            #region===读取数据前 初始话Combobox框默认值============
            // These indexes refer to the resource items added in InitializeComponent. Index 7 is
            // the eighth and last of the eight baud rate items, and index 0 is the first item of
            // the parity, data, stop and flow lists.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;

            //读取免责声明配置文件
            string productModel = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            // The file value is written by checkBox1_CheckedChanged through bool.ToString(), so it
            // is True or False and Boolean.Parse accepts it. When the key is empty, both
            // disclaimer check boxes keep their designer state.
            if (productModel != "")
            {
                chbdontModify.Checked = checkBox1.Checked = Boolean.Parse(productModel);
            }

            // The handlers are taken off so that the default channel selections below do not open
            // the disclaimer dialog. They are put back at the end of this method.
            cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;

            // Changing cmbProtolSelect from no selection to index 0 raises
            // cmbProtolSelect_SelectedIndexChanged. That handler shows the LG210 groups and, with
            // queryFlag false, either writes AT+LORAPROT=LG210 to an open port or logs SPNotOpen.
            rdBtnDd.Checked = true;
            cmbProtolSelect.SelectedIndex = 0;


            //init 210Parameter
            rdbtnSleepRun.Checked = true;
            cmbPtoPRate.SelectedIndex = 9;
            // Index 72 selects the item 72(470M) in both point-to-point channel lists, and the
            // same index is used for the LG220 channel below.
            cmbRcvChannel.SelectedIndex = 72;
            cmbSendChannel.SelectedIndex = 72;
            rdbUpDownClose.Checked = true;
            cmbPtoPPwr.SelectedIndex = 12;
            rdBtnTc.Checked = true;
            cmbPnum.SelectedIndex = 0;
            cmbChannl1Rate.SelectedIndex = 3;
            cmbChannl2Rate.SelectedIndex = 3;
            cmbChannel220.SelectedIndex = 72;
            cmbRate220.SelectedIndex = 6;
            cmbTranPower1.SelectedIndex = 12;
            cmbTranPow220.SelectedIndex = 12;

            cmb210WakeUpStyle.SelectedIndex = 0;
            cmb220WakeUpStyle.SelectedIndex = 0;


            // Re-attached only after all defaults are in place, so from here on only user changes
            // reach the disclaimer check.
            cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            #endregion
        }
        #endregion         

        #region===参数导出导入测试=========
        /// <summary>
        /// Writes the current panel values to the LG206LH20 section of the INI file at path. The
        /// device ID, version and serial settings are written for every protocol, while the other
        /// keys depend on the selected protocol. A thrown exception is shown in a message box, and
        /// keys written before the failure stay in the file.
        /// </summary>
        public override void ExportParams(string path)
        {
            try
            {
                IniFiles ini = new IniFiles(path);
                ini.IniWriteValue("LG206LH20", "NID", txtDeviceID.Text);
                ini.IniWriteValue("LG206LH20", "VER", txtFwVer.Text);

                // Index 1 is LG220. The power key PWR is shared with the LG210 branch, so one file
                // holds only the power of the protocol that was selected at export time.
                if (cmbProtolSelect.SelectedIndex == 1)
                {
                    ini.IniWriteValue("LG206LH20", "LORAPROT", "LG220");
                    ini.IniWriteValue("LG206LH20", "AID", txtAppId.Text);
                    ini.IniWriteValue("LG206LH20", "PWR", cmbTranPow220.Text);
                    ini.IniWriteValue("LG206LH20", "SPD", cmbRate220.Text);
                    ini.IniWriteValue("LG206LH20", "CH220", cmbChannel220.Text);
                    // The wake-up data and style are stored as one value, data then a comma then
                    // the style text. ImportParams splits it again on the first comma.
                    ini.IniWriteValue("LG206LH20", "MCU220", $"{txt220WakeUpData.Text},{cmb220WakeUpStyle.Text}");

                    // Each ON/OFF radio pair is written as ON, OFF or an empty string when neither
                    // button is checked. Import leaves the radios unchanged for an empty value.
                    if (rdbtn220FecOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FEC220", "ON");
                    }
                    else if (rdbtn220FecOff.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FEC220", "OFF");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "FEC220", "");
                    }
                    if (rdbtn220CADOff.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "CAD220", "OFF");
                    }
                    else if (rdbtn220CADOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "CAD220", "ON");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "CAD220", "");
                    }



                }
                else if (cmbProtolSelect.SelectedIndex == 0)
                {
                    ini.IniWriteValue("LG206LH20", "LORAPROT", "LG210");

                    if (rdBtnTc.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "TRANS");
                    }
                    else if (rdBtnZw.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "NET");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "");
                    }
                    ini.IniWriteValue("LG206LH20", "GWID", txtLoraGateWayID.Text);
                    if (rdbtnFecOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FEC", "ON");
                    }
                    else if (rdbtnFecClose.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FEC", "OFF");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "FEC", "");
                    }
                    ini.IniWriteValue("LG206LH20", "PNUM", cmbPnum.Text);

                    ini.IniWriteValue("LG206LH20", "SPD1", cmbChannl1Rate.Text);
                    ini.IniWriteValue("LG206LH20", "SPD2", cmbChannl2Rate.Text);
                    // CH1 and CH2 are taken from free text boxes, not lists, so whatever the user
                    // typed is stored as it is.
                    ini.IniWriteValue("LG206LH20", "CH1", txtChannel1Rate.Text);
                    ini.IniWriteValue("LG206LH20", "CH2", txtChannel2Rate.Text);
                    ini.IniWriteValue("LG206LH20", "PWR", cmbTranPower1.Text);
                    ini.IniWriteValue("LG206LH20", "MCU210", $"{txt210WakeUpData.Text},{cmb210WakeUpStyle.Text}");

                    if (rdbtnCADClose.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "CAD", "OFF");
                    }
                    else if (rdbtnCADOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "CAD", "ON");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "CAD", "");
                    }
                }
                else
                {
                    // This branch covers index 2 and also no selection, so a panel without a
                    // chosen protocol is exported as NODE.
                    ini.IniWriteValue("LG206LH20", "LORAPROT", "NODE");

                    if (rdbtnPtoPTran.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "TRANS");
                    }
                    else if (rdBtnDd.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "FP");
                    }
                    else if (rdbMS.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "MS");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "WMODE", "");
                    }

                    ini.IniWriteValue("LG206LH20", "RSNUM", txtRepeatNo.Text);
                    ini.IniWriteValue("LG206LH20", "SLOT", txtRepeatInterval.Text);
                    if (rdbtnSlave.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "TMODE", "0");
                    }
                    else if (rdbtnMaster.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "TMODE", "1");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "TMODE", "");
                    }


                    if (rdbtnSleepRun.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "PMODE", "RUN");
                    }
                    else if (rdbtnSleepWu.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "PMODE", "WU");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "PMODE", "");
                    }

                    ini.IniWriteValue("LG206LH20", "WTM", txtWakeupInterval.Text);
                    if (rdbUpDownOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FDMODE", "ON");
                    }
                    else if (rdbUpDownClose.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FDMODE", "OFF");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "FDMODE", "");
                    }

                    ini.IniWriteValue("LG206LH20", "CHNode", cmbRcvChannel.Text);
                    ini.IniWriteValue("LG206LH20", "TXCH", cmbSendChannel.Text);
                    ini.IniWriteValue("LG206LH20", "SPDNode", cmbPtoPRate.Text);
                    ini.IniWriteValue("LG206LH20", "PWRNode", cmbPtoPPwr.Text);
                    if (rdbtnPToPFECOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FECNode", "ON");
                    }
                    else if (rdbtnPToPFECClose.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "FECNode", "OFF");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "FECNode", "");
                    }
                    if (rdbLBTOpen.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "LBT", "ON");
                    }
                    else if (rdbLBTClose.Checked)
                    {
                        ini.IniWriteValue("LG206LH20", "LBT", "OFF");
                    }
                    else
                    {
                        ini.IniWriteValue("LG206LH20", "LBT", "");
                    }

                    ini.IniWriteValue("LG206LH20", "ADDR", txtTaAddress.Text);

                }

                // Written for every protocol, after the protocol keys.
                ini.IniWriteValue("LG206LH20", "UARTFT", txtSPTimeout.Text);
                // The five serial fields are joined in the order baud, data bits, stop bits,
                // parity, flow. ImportParams accepts this value only when it splits into exactly
                // five parts.
                ini.IniWriteValue("LG206LH20", "UART",
                    cmbBaudRate.Text + ',' + cmbData.Text + ',' + cmbStop.Text + ',' + cmbCheck.Text + ',' + cmbFlow.Text);
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads an INI file written by ExportParams into the controls without talking to the
        /// device, except that changing cmbProtolSelect raises its handler, which writes
        /// AT+LORAPROT to an open port unless queryFlag is set. Values missing from the file leave
        /// radios unchanged, clear text boxes, and clear list selections when FindString finds
        /// nothing.
        /// </summary>
        public override void ImportParams(string path)
        {
            try
            {

                // The channel handlers are detached so that imported channel values do not open
                // the disclaimer dialog. Both the normal path and the catch block attach them
                // again.
                cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;

                IniFiles ini = new IniFiles(path);
                txtDeviceID.Text = ini.IniReadValue("LG206LH20", "NID");
                txtFwVer.Text = ini.IniReadValue("LG206LH20", "VER");

                string loraProt = ini.IniReadValue("LG206LH20", "LORAPROT");
                // The checks use Contains, with LG220 tested before LG210. Any other value,
                // including a missing key that reads as empty, selects the NODE layout at index 2.
                if (loraProt.Contains("LG220"))
                {
                    cmbProtolSelect.SelectedIndex = 1;
                    txtAppId.Text = ini.IniReadValue("LG206LH20", "AID");
                    // FindString returns the first item that starts with the stored text, or -1
                    // when none does. An index of -1 clears the selection instead of keeping the
                    // previous one.
                    int seachIndex = cmbTranPow220.FindString(ini.IniReadValue("LG206LH20", "PWR"));
                    cmbTranPow220.SelectedIndex = seachIndex;
                    seachIndex = cmbRate220.FindString(ini.IniReadValue("LG206LH20", "SPD"));
                    cmbRate220.SelectedIndex = seachIndex;
                    seachIndex = cmbChannel220.FindString(ini.IniReadValue("LG206LH20", "CH220"));
                    cmbChannel220.SelectedIndex = seachIndex;

                    string str = ini.IniReadValue("LG206LH20", "FEC220");
                    if (str == "ON")
                    {
                        rdbtn220FecOpen.Checked = true;
                    }
                    else if (str == "OFF")
                    {
                        rdbtn220FecOff.Checked = true;
                    }

                    string strCAD = ini.IniReadValue("LG206LH20", "CAD220");
                    if (strCAD.Contains("OFF"))
                    {
                        rdbtn220CADOff.Checked = true;
                    }
                    else if (strCAD.Contains("ON"))
                    {
                        rdbtn220CADOpen.Checked = true;
                    }

                    string str220 = ini.IniReadValue("LG206LH20", "MCU220");
                    string[] mcuParams = str220.Split(',');
                    // Only values holding a comma are applied. A value with extra commas still
                    // uses the first two parts.
                    if (mcuParams.Length >= 2)
                    {
                        txt220WakeUpData.Text = mcuParams[0];
                        seachIndex = cmb220WakeUpStyle.FindString(mcuParams[1]);
                        cmb220WakeUpStyle.SelectedIndex = seachIndex;
                    }
                }
                else if (loraProt.Contains("LG210"))
                {
                    cmbProtolSelect.SelectedIndex = 0;
                    string mode = ini.IniReadValue("LG206LH20", "WMODE");
                    if (mode.Contains("TRANS"))
                    {
                        rdBtnTc.Checked = true;
                    }
                    else if (mode.Contains("NET"))
                    {
                        rdBtnZw.Checked = true;
                    }
                    txtLoraGateWayID.Text = ini.IniReadValue("LG206LH20", "GWID");
                    string str = ini.IniReadValue("LG206LH20", "FEC");
                    if (str == "ON")
                    {
                        rdbtnFecOpen.Checked = true;
                    }
                    else if (str == "OFF")
                    {
                        rdbtnFecClose.Checked = true;
                    }


                    int seachIndex = cmbPnum.FindString(ini.IniReadValue("LG206LH20", "PNUM"));
                    cmbPnum.SelectedIndex = seachIndex;
                    seachIndex = cmbChannl1Rate.FindString(ini.IniReadValue("LG206LH20", "SPD1"));
                    cmbChannl1Rate.SelectedIndex = seachIndex;
                    seachIndex = cmbChannl2Rate.FindString(ini.IniReadValue("LG206LH20", "SPD2"));
                    cmbChannl2Rate.SelectedIndex = seachIndex;
                    txtChannel1Rate.Text = ini.IniReadValue("LG206LH20", "CH1");
                    txtChannel2Rate.Text = ini.IniReadValue("LG206LH20", "CH2");

                    seachIndex = cmbTranPower1.FindString(ini.IniReadValue("LG206LH20", "PWR"));
                    cmbTranPower1.SelectedIndex = seachIndex;
                    string strCAD = ini.IniReadValue("LG206LH20", "CAD");
                    if (strCAD.Contains("OFF"))
                    {
                        rdbtnCADClose.Checked = true;
                    }
                    else if (strCAD.Contains("ON"))
                    {
                        rdbtnCADOpen.Checked = true;
                    }

                    string str210 = ini.IniReadValue("LG206LH20", "MCU210");
                    string[] mcuParams = str210.Split(',');
                    if (mcuParams.Length >= 2)
                    {
                        txt210WakeUpData.Text = mcuParams[0];
                        seachIndex = cmb210WakeUpStyle.FindString(mcuParams[1]);
                        cmb210WakeUpStyle.SelectedIndex = seachIndex;
                    }

                }

                else
                {
                    // The NODE branch compares with == rather than Contains, so the values must
                    // match the exported text exactly.
                    cmbProtolSelect.SelectedIndex = 2;
                    string str = ini.IniReadValue("LG206LH20", "WMODE");
                    if (str == "TRANS")
                    {
                        rdbtnPtoPTran.Checked = true;
                    }
                    else if (str == "FP")
                    {
                        rdBtnDd.Checked = true;
                    }
                    else if (str == "MS")
                    {
                        rdbMS.Checked = true;
                    }
                    txtRepeatNo.Text = ini.IniReadValue("LG206LH20", "RSNUM");
                    txtRepeatInterval.Text = ini.IniReadValue("LG206LH20", "SLOT");
                    str = ini.IniReadValue("LG206LH20", "TMODE");
                    if (str == "0")
                    {
                        rdbtnSlave.Checked = true;
                    }
                    else if (str == "1")
                    {
                        rdbtnMaster.Checked = true;
                    }
                    str = ini.IniReadValue("LG206LH20", "PMODE");
                    if (str == "RUN")
                    {
                        rdbtnSleepRun.Checked = true;
                    }
                    else if (str == "WU")
                    {
                        rdbtnSleepWu.Checked = true;
                    }
                    txtWakeupInterval.Text = ini.IniReadValue("LG206LH20", "WTM");
                    str = ini.IniReadValue("LG206LH20", "FDMODE");
                    if (str == "ON")
                    {
                        rdbUpDownOpen.Checked = true;
                    }
                    else if (str == "OFF")
                    {
                        rdbUpDownClose.Checked = true;
                    }

                    int seachIndex = cmbSendChannel.FindString(ini.IniReadValue("LG206LH20", "TXCH"));
                    cmbSendChannel.SelectedIndex = seachIndex;
                    seachIndex = cmbRcvChannel.FindString(ini.IniReadValue("LG206LH20", "CHNode"));
                    cmbRcvChannel.SelectedIndex = seachIndex;
                    seachIndex = cmbPtoPRate.FindString(ini.IniReadValue("LG206LH20", "SPDNode"));
                    cmbPtoPRate.SelectedIndex = seachIndex;
                    seachIndex = cmbPtoPPwr.FindString(ini.IniReadValue("LG206LH20", "PWRNode"));
                    cmbPtoPPwr.SelectedIndex = seachIndex;

                    str = ini.IniReadValue("LG206LH20", "FECNode");
                    if (str == "ON")
                    {
                        rdbtnPToPFECOpen.Checked = true;
                    }
                    else if (str == "OFF")
                    {
                        rdbtnPToPFECClose.Checked = true;
                    }
                    str = ini.IniReadValue("LG206LH20", "LBT");
                    if (str == "ON")
                    {
                        rdbLBTOpen.Checked = true;
                    }
                    else if (str == "OFF")
                    {
                        rdbLBTClose.Checked = true;
                    }

                    txtTaAddress.Text = ini.IniReadValue("LG206LH20", "ADDR");
                }
                txtSPTimeout.Text = ini.IniReadValue("LG206LH20", "UARTFT");

                // A missing UART key reads as an empty string, which splits into one part and
                // leaves all serial lists unchanged.
                string[] uartParams = ini.IniReadValue("LG206LH20", "UART").Split(',');
                if (uartParams.Length == 5)
                {
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uartParams[0]);
                    cmbData.SelectedIndex = cmbData.FindString(uartParams[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(uartParams[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(uartParams[3]);

                    // The flow field is compared with 485 to choose item 1; any other text selects
                    // item 0 instead of being searched for.
                    if (uartParams[4] == "485")
                    {
                        cmbFlow.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbFlow.SelectedIndex = 0;
                    }
                }
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                // An exception can occur after the handlers were detached, so they are attached
                // again here. Values already set before the failure stay on screen.
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region===低频mcu发送给高频或高频回复给mcu内容验证=========

        /// <summary>
        /// Runs for each chunk the serial port reports, before any marshalling. The text is decoded
        /// from hex, logged as an error or as received data, and then either answered, ignored or
        /// queued for parsing on the UI thread.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj)) return;

            obj = publicFun.ConvertHexToString(obj, null);
            // Error replies are counted only while a set batch runs. The count decides between the
            // SetSuc message after the final order and the SetFail message when the list empties.
            if (obj.Contains("ERR"))    //返回错误信息
            {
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

            #region +++++参数反显+OrderCmd命名规则+DeviceInformation命名规则  +++++

            #region ====以下内容解决模块后台发送"a"的问题=====
            // A bare a is never parsed as an order reply. When SendManua is set, it is cleared and
            // this single reply is dropped; otherwise the panel writes a back to the port.
            if (obj == "a")
            {
                if (SendManua)
                {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a");
            }
            #endregion

            else if (!obj.Contains("Firmware update"))
            {
                // Parsing is queued with BeginInvoke so this handler returns at once, and all
                // control and list updates in PerformParseOrder happen on the thread that owns the
                // panel. Replies that contain Firmware update are only logged.
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }

            #endregion

        }
        #endregion

        #region===执行查询命令的发送=====


        /// <summary>
        /// Starts a read of all device settings. Only NID, VER and LORAPROT are queued at first;
        /// the LORAPROT answer decides which protocol-specific queries PerformParseOrder appends.
        /// </summary>
        public override void QueryParam()
        {
            // A batch already in progress, whether read or write, makes this call do nothing.
            if (queryFlag || setFlag) return;
            SetErrParamNum = 0;

            #region===如果命令集合不为0就Clear掉  查询提前退出=======
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();        //创建新的指令列表，清除上次列表的内容
            }

            // lisqueryParams collects one entry per successful query. It is emptied here so a new
            // read does not keep values from the last one, and PerformParseOrder fills it again.
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }
            #endregion
            queryFlag = true;
            oc.AddQuery(Cmd.NID);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.LORAPROT);
            // Called directly so the first order goes out now instead of at the next timer tick.
            // The timer is enabled in the finally block of that call.
            TmrSendTimer_Tick(null, null);
        }
        #endregion
        #region===执行设置命令的发送=====
        /// <summary>
        /// Builds one batch of AT set orders from the visible protocol group, then the serial
        /// settings, then RESET. Any empty required field stops the build before anything is sent.
        /// The orders already added are cleared from the static list before the return, so the
        /// running send timer cannot send them.
        /// </summary>
        public override void SetParam()
        {
            // Resetting the error count to 0 makes the later success check on the final reply
            // work; after a finished batch the tick leaves it at -1.
            if (queryFlag || setFlag) return;
            SetErrParamNum = 0;
            #region===如果命令集合不为0就Clear掉=======
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();        //创建新的指令列表，清除上次列表的内容
            }
            #endregion

            // Index 0 is LG210. Each required field is checked in the order the orders are added,
            // so the first empty field found is the one that gets focus and is reported.
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                if (txtDeviceID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtDeviceID.Focus();
                    return;
                }
                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                oc.AddSave(Cmd.LORAPROT, "LG210");

                if (rdBtnTc.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "TRANS");      //设置工作模式为透传或组网
                }
                else if (rdBtnZw.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "NET");       //设置工作模式为透传或组网
                }
                else
                {
                    // Designer state leaves both work mode radios unchecked until UIinit sets one,
                    // so this message covers a panel used before its defaults were applied.
                    logger.Trace("Working mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("GateWayID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtLoraGateWayID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);   //没有做范围值限制
                if (rdbtnFecOpen.Checked)
                {
                    oc.AddSave(Cmd.FEC, "ON");
                }
                else if (rdbtnFecClose.Checked)
                {
                    oc.AddSave(Cmd.FEC, "OFF");
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (cmbPnum.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("PNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbPnum.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.PNUM, cmbPnum.Text);

                if (cmbChannl1Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbChannl1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);

                if (cmbChannl2Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbChannl2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);

                if (txtChannel1Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtChannel1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.CH1, txtChannel1Rate.Text);

                if (txtChannel2Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtChannel2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.CH2, txtChannel2Rate.Text);

                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbTranPower1.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);

                if (rdbtnCADOpen.Checked)
                {
                    oc.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtnCADClose.Checked)
                {
                    oc.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txt210WakeUpData.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The wake-up style is not checked for emptiness; with no style selected, the
                // value ends with a comma.
                oc.AddSave(Cmd.MCU, $"{txt210WakeUpData.Text},{cmb210WakeUpStyle.Text}");
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                if (txtDeviceID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtDeviceID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                oc.AddSave(Cmd.LORAPROT, "LG220");

                if (txtAppId.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("APPID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtAppId.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.AID, txtAppId.Text);   //没有做范围值限制

                if (cmbTranPow220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbTranPow220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.PWR, cmbTranPow220.Text);

                if (cmbRate220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbRate220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD, cmbRate220.Text);

                if (cmbChannel220.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbChannel220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Only the channel number before the bracket is sent. For example, 72(470M)
                // becomes 72.
                oc.AddSave(Cmd.CH, cmbChannel220.Text.Split('(')[0]);

                if (rdbtn220FecOpen.Checked)
                {
                    oc.AddSave(Cmd.FEC, "ON");
                }
                else if (rdbtn220FecOff.Checked)
                {
                    oc.AddSave(Cmd.FEC, "OFF");
                }
                else
                {
                    logger.Trace("FEC mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                if (rdbtn220CADOpen.Checked)
                {
                    oc.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtn220CADOff.Checked)
                {
                    oc.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txt220WakeUpData.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.MCU, $"{txt220WakeUpData.Text},{cmb220WakeUpStyle.Text}");
            }
            else if (cmbProtolSelect.SelectedIndex == 2)    //透传协议
            {
                // NODE sends no device ID. cmbProtolSelect_SelectedIndexChanged disables that box
                // for this protocol.
                oc.AddSave(Cmd.LORAPROT, "NODE");
                string strRunMode = "";
                string strSleepMode;
                string strWorkSetting;
                string strLbt;

                if (rdbtnPtoPTran.Checked)
                {
                    strRunMode = "TRANS";
                    oc.AddSave(Cmd.WMODE, strRunMode);

                }
                else if (rdBtnDd.Checked)
                {
                    strRunMode = "FP";
                    oc.AddSave(Cmd.WMODE, strRunMode);

                }
                else if (rdbMS.Checked)
                {
                    strRunMode = "MS";
                    oc.AddSave(Cmd.WMODE, strRunMode);
                    // The repeat count, repeat slot and master/slave mode are required and sent
                    // only in the MS work mode. For TRANS and FP these orders are left out
                    // entirely.
                    if (txtRepeatNo.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatNo") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtRepeatNo.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.RSNUM, txtRepeatNo.Text);

                    if (txtRepeatInterval.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtRepeatInterval.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.SLOT, txtRepeatInterval.Text);


                    string strConnorMode = "";
                    if (rdbtnMaster.Checked)
                    {
                        strConnorMode = "1";
                    }
                    else if (rdbtnSlave.Checked)
                    {
                        strConnorMode = "0";
                    }

                    if (strConnorMode == "")
                    {
                        logger.Trace("Master/Slave mode is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.TMODE, strConnorMode);
                }

                // strRunMode stays empty only when no work mode radio is checked, and then the
                // WMODE order was never added.
                if (strRunMode == "")
                {
                    logger.Trace("Working mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }



                // The wake-up interval is required and sent only in WU mode. rdbMS_CheckedChanged
                // forces RUN for MS, so MS batches never carry WTM.
                strSleepMode = "";
                if (rdbtnSleepRun.Checked)
                {
                    strSleepMode = "RUN";
                    oc.AddSave(Cmd.PMODE, strSleepMode);
                }
                else if (rdbtnSleepWu.Checked)
                {
                    strSleepMode = "WU";
                    oc.AddSave(Cmd.PMODE, strSleepMode);
                    if (txtWakeupInterval.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtWakeupInterval.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                }

                if (strSleepMode == "")
                {
                    logger.Trace("Master/Slave  is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // FDMODE is sent only for the TRANS work mode, and TXCH only when that mode is ON.
                // With neither up/down radio checked, no FDMODE order is added and no error is
                // logged.
                if (rdbtnPtoPTran.Checked)
                {
                    string strWorkMode;
                    if (rdbUpDownOpen.Checked)
                    {
                        strWorkMode = "ON";
                        oc.AddSave(Cmd.FDMODE, strWorkMode);

                        if (cmbSendChannel.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            cmbSendChannel.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);

                    }
                    else if (rdbUpDownClose.Checked)
                    {
                        strWorkMode = "OFF";
                        oc.AddSave(Cmd.FDMODE, strWorkMode);
                    }
                   
                }

                if (cmbRcvChannel.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbRcvChannel.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // CH always takes the receive channel. As above, only the number before the
                // bracket is sent.
                oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);

                if (cmbPtoPRate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbPtoPRate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD, cmbPtoPRate.Text);

                if (cmbPtoPPwr.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbPtoPPwr.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.PWR, cmbPtoPPwr.Text);

                strWorkSetting = "";
                if (rdbtnPToPFECOpen.Checked)
                {
                    strWorkSetting = "ON";
                }
                else if (rdbtnPToPFECClose.Checked)
                {
                    strWorkSetting = "OFF";
                }

                if (strWorkSetting == "")
                {
                    logger.Trace("FEC  is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.FEC, strWorkSetting);

                strLbt = "";
                if (rdbLBTOpen.Checked)
                {
                    strLbt = "ON";
                }
                else if (rdbLBTClose.Checked)
                {
                    strLbt = "OFF";
                }

                if (strLbt == "")
                {
                    logger.Trace("LBT  is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.LBT, strLbt);


                if (txtTaAddress.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtTaAddress.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
            }

            // From here the serial settings are added for every protocol, including when no
            // protocol is selected, in which case they are the only orders.
            if (txtSPTimeout.Text == "")
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                txtSPTimeout.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);


            //添加波特率,数据位,停止位,校验位等一起设置
            string strUart = cmbBaudRate.Text + ',' + cmbData.Text + ',' + cmbStop.Text + ',' + cmbCheck.Text + ',' + cmbFlow.Text;
            // The five serial fields are joined in the same order that ExportParams uses.
            oc.AddSave(Cmd.UART, strUart);

            // Cmd.Z is queued after all set orders. Its successful reply is where
            // PerformParseOrder logs SetSuc when no error reply was counted. setFlag is raised
            // only when at least one order was queued.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;      //界面不可编辑
                oc.AddQuery(Cmd.Z);
                TmrSendTimer_Tick(null, null);
            }
        }

        #endregion


        #region===解析命令串并反显在界面上======
        /// <summary>
        /// Judges one decoded reply against the order at the head of the static list; replies are
        /// never matched to other orders. Query replies update the controls and may append more
        /// queries, and save replies update lisqueryParams. Each handled case then removes the head
        /// and calls TmrSendTimer_Tick to send the next order.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // With no batch running, the reply was already logged and is otherwise ignored.
            if (OrderCmd.lisSendOrders.Count == 0) return;

            // Only the head is examined because TmrSendTimer_Tick sends one order at a time and
            // waits for its answer.
            orderObject orderObject = OrderCmd.lisSendOrders[0];
            switch (orderObject.ordertype)
            {
                case orderType.QueryOrder:
                    // The returned status, not the text, picks the branch. Only osSuccess,
                    // osFailure and osERR2 are handled; any other status leaves the head for the
                    // timer to resend or time out.
                    orderObject.orderstatus = oc.GetQueryOrder(sRcv, orderObject.ordercmd.ToString());
                    publicFun.DelRN(orderObject.ordercmd.ToString());
                    switch (orderObject.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            sRcv = publicFun.DelRN(sRcv);
                            if (IsHandleCreated)
                            {
                                // The update is queued once more on the UI thread, and only when
                                // the panel has a window handle. Removing the order and sending
                                // the next one happen inside this queued action, after the
                                // controls have been set.
                                BeginInvoke(new Action(() => ////加载控件事件 故这儿要加
                                {
                                    string strRcvHex;
                                    QueryParam qp;
                                    // Every query except Cmd.Z stores its extracted value in
                                    // lisqueryParams. The Cmd.Z reply instead logs SetSuc, but
                                    // only while SetErrParamNum is exactly 0, which means no error
                                    // reply was counted since SetParam reset it.
                                    if (orderObject.ordercmd != Cmd.Z)
                                    {
                                        strRcvHex = ParseQueryRcv(sRcv, "+" + orderObject.ordercmd + ":");
                                        qp = new QueryParam
                                        {
                                            cmd = orderObject.ordercmd,
                                            param = strRcvHex
                                        };
                                        publicFun.lisqueryParams.Add(qp);
                                    }
                                    else if (SetErrParamNum == 0)
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Error);
                                    }
                                    switch (orderObject.ordercmd)
                                    {
                                        case Cmd.E:
                                            // The handler is detached while the received value is
                                            // shown. Otherwise showing it would write AT+E
                                            // straight back to the device.
                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.E + ":");
                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                            break;
                                        case Cmd.NID:
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID + ":");
                                            break;
                                        case Cmd.VER:
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER + ":");
                                            break;
                                        case Cmd.LORAPROT:
                                            // This answer widens the batch: the protocol-specific
                                            // queries are appended behind the current head. UARTFT
                                            // and UART are appended last for every protocol, so
                                            // they are always answered after the protocol fields.
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT + ":");
                                            if (strRcvHex.Contains("LG220"))
                                            {
                                                // Setting the index raises
                                                // cmbProtolSelect_SelectedIndexChanged, which
                                                // switches the visible groups. Because queryFlag is
                                                // true during a read, it writes no AT+LORAPROT.
                                                cmbProtolSelect.SelectedIndex = 1;

                                                oc.AddQuery(Cmd.AID);
                                                oc.AddQuery(Cmd.PWR);
                                                oc.AddQuery(Cmd.SPD);
                                                oc.AddQuery(Cmd.CH);
                                                oc.AddQuery(Cmd.FEC);
                                                oc.AddQuery(Cmd.CAD);
                                                oc.AddQuery(Cmd.MCU);
                                            }
                                            else if (strRcvHex.Contains("LG210"))
                                            {
                                                cmbProtolSelect.SelectedIndex = 0;
                                                oc.AddQuery(Cmd.WMODE);
                                                oc.AddQuery(Cmd.GWID);
                                                oc.AddQuery(Cmd.FEC);
                                                oc.AddQuery(Cmd.PNUM);
                                                oc.AddQuery(Cmd.PWR);
                                                oc.AddQuery(Cmd.SPD1);
                                                oc.AddQuery(Cmd.SPD2);
                                                oc.AddQuery(Cmd.CH1);
                                                oc.AddQuery(Cmd.CH2);
                                                oc.AddQuery(Cmd.CAD);
                                                oc.AddQuery(Cmd.MCU);
                                            }
                                            else
                                            {
                                                cmbProtolSelect.SelectedIndex = 2;

                                                oc.AddQuery(Cmd.WMODE);
                                                oc.AddQuery(Cmd.RSNUM);
                                                oc.AddQuery(Cmd.SLOT);
                                                oc.AddQuery(Cmd.TMODE);
                                                oc.AddQuery(Cmd.PMODE);
                                                oc.AddQuery(Cmd.WTM);
                                                oc.AddQuery(Cmd.FDMODE);
                                                oc.AddQuery(Cmd.CH);
                                                oc.AddQuery(Cmd.TXCH);
                                                oc.AddQuery(Cmd.SPD);
                                                oc.AddQuery(Cmd.ADDR);
                                                oc.AddQuery(Cmd.PWR);
                                                oc.AddQuery(Cmd.FEC);
                                                oc.AddQuery(Cmd.LBT);
                                            }
                                            oc.AddQuery(Cmd.UARTFT);
                                            oc.AddQuery(Cmd.UART);
                                            break;
                                        case Cmd.WMODE:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.WMODE + ":");
                                            // LG210 uses Contains while NODE needs an exact match.
                                            // For example, a reply of TRANS selects rdBtnTc under
                                            // LG210 and rdbtnPtoPTran under NODE.
                                            if (cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                if (strRcvHex.Contains("TRANS"))
                                                {
                                                    rdBtnTc.Checked = true;
                                                }
                                                else if (strRcvHex.Contains("NET"))
                                                {
                                                    rdBtnZw.Checked = true;
                                                }
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 2)
                                            {
                                                if (strRcvHex == "TRANS")
                                                {
                                                    rdbtnPtoPTran.Checked = true;
                                                }
                                                else if (strRcvHex == "FP")
                                                {
                                                    rdBtnDd.Checked = true;
                                                }
                                                else if (strRcvHex == "MS")
                                                {
                                                    rdbMS.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.GWID:
                                            ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID + ":");
                                            break;
                                        case Cmd.FEC:
                                            // The value goes to the radio pair of the selected
                                            // protocol. Any index other than 0 or 1, NODE
                                            // included, sets the point-to-point FEC radios.
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.FEC + ":");
                                            if (cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                if (strRcvHex == "ON")
                                                {
                                                    rdbtnFecOpen.Checked = true;
                                                }
                                                else if (strRcvHex == "OFF")
                                                {
                                                    rdbtnFecClose.Checked = true;
                                                }
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (strRcvHex == "ON")
                                                {
                                                    rdbtn220FecOpen.Checked = true;
                                                }
                                                else if (strRcvHex == "OFF")
                                                {
                                                    rdbtn220FecOff.Checked = true;
                                                }
                                            }
                                            else if (strRcvHex == "ON")
                                            {
                                                rdbtnPToPFECOpen.Checked = true;
                                            }
                                            else if (strRcvHex == "OFF")
                                            {
                                                rdbtnPToPFECClose.Checked = true;
                                            }
                                            break;
                                        case Cmd.PNUM:
                                            ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM + ":");
                                            break;
                                        case Cmd.SPD1:
                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1 + ":");
                                            break;
                                        case Cmd.SPD2:
                                            ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2 + ":");
                                            break;
                                        case Cmd.CH1:
                                            ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.CH1 + ":");
                                            break;
                                        case Cmd.CH2:
                                            ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.CH2 + ":");
                                            break;
                                        // PWR, SPD and CH share one command name across protocols,
                                        // so the selected protocol index decides which control
                                        // receives the value.
                                        case Cmd.PWR:
                                            if (cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR + ":");
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowCombox(cmbTranPow220, sRcv, "+" + Cmd.PWR + ":");
                                            }
                                            else
                                            {
                                                ShowCombox(cmbPtoPPwr, sRcv, "+" + Cmd.PWR + ":");
                                            }
                                            break;
                                        case Cmd.CAD:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.CAD + ":");
                                            if (cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                if (strRcvHex.Contains("OFF"))
                                                {
                                                    rdbtnCADClose.Checked = true;
                                                }
                                                else if (strRcvHex.Contains("ON"))
                                                {
                                                    rdbtnCADOpen.Checked = true;
                                                }
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (strRcvHex.Contains("OFF"))
                                                {
                                                    rdbtn220CADOff.Checked = true;
                                                }
                                                else if (strRcvHex.Contains("ON"))
                                                {
                                                    rdbtn220CADOpen.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.AID:
                                            ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID + ":");
                                            break;
                                        case Cmd.RSNUM:
                                            txtRepeatNo.Text = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM + ":");
                                            break;
                                        case Cmd.SLOT:
                                            ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT + ":");
                                            break;
                                        case Cmd.TMODE:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.TMODE + ":");
                                            if (strRcvHex == "0")
                                            {
                                                rdbtnSlave.Checked = true;
                                            }
                                            else if (strRcvHex == "1")
                                            {
                                                rdbtnMaster.Checked = true;
                                            }
                                            break;
                                        case Cmd.PMODE:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.PMODE + ":");
                                            if (strRcvHex == "RUN")
                                            {
                                                rdbtnSleepRun.Checked = true;
                                            }
                                            else if (strRcvHex == "WU")
                                            {
                                                rdbtnSleepWu.Checked = true;
                                            }
                                            break;
                                        case Cmd.SPD:
                                            if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowCombox(cmbRate220, sRcv, "+" + Cmd.SPD + ":");
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 2)
                                            {
                                                ShowCombox(cmbPtoPRate, sRcv, "+" + Cmd.SPD + ":");
                                            }
                                            break;
                                        case Cmd.CH:
                                            if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowCombox(cmbChannel220, sRcv, "+" + Cmd.CH + ":");
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 2)
                                            {
                                                // The receive channel is always shown. The same
                                                // value is copied into the send channel list only
                                                // while the up/down option is off; otherwise TXCH
                                                // fills it.
                                                ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.CH + ":");
                                                if (rdbUpDownClose.Checked)
                                                {
                                                    ShowCombox(cmbSendChannel, sRcv, "+" + Cmd.CH + ":");
                                                }
                                            }
                                            break;
                                        case Cmd.ITM:
                                            if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowTextBox(txt220FreeTime, sRcv, "+" + Cmd.ITM + ":");
                                            }
                                            break;
                                        case Cmd.WTM:
                                            if (cmbProtolSelect.SelectedIndex == 2)
                                            {
                                                ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM + ":");
                                            }
                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                // Under LG220 the wake-up time goes to the text box
                                                // named cmb220WakeUp in grpBasicParam; under NODE it
                                                // goes to txtWakeupInterval.
                                                ShowTextBox(cmb220WakeUp, sRcv, "+" + Cmd.WTM + ":");
                                            }
                                            break;
                                        case Cmd.RTO:
                                            if (cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowTextBox(txt220RcvTO, sRcv, "+" + Cmd.RTO + ":");
                                            }
                                            break;
                                        case Cmd.STM:
                                            ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.STM + ":");
                                            break;
                                        case Cmd.PTM:
                                            ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.PTM + ":");
                                            break;
                                        case Cmd.ADDR:
                                            ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR + ":");
                                            break;
                                        case Cmd.TXCH:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.TXCH + ":");
                                            cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(strRcvHex);
                                            break;
                                        case Cmd.FDMODE:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE + ":");
                                            if (strRcvHex == "ON")
                                            {
                                                rdbUpDownOpen.Checked = true;
                                            }
                                            else if (strRcvHex == "OFF")
                                            {
                                                rdbUpDownClose.Checked = true;
                                            }
                                            break;
                                        case Cmd.LBT:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.LBT + ":");
                                            if (strRcvHex == "ON")
                                            {
                                                rdbLBTOpen.Checked = true;
                                            }
                                            else if (strRcvHex == "OFF")
                                            {
                                                rdbLBTClose.Checked = true;
                                            }
                                            break;
                                        case Cmd.MCU:
                                            // Exactly two comma parts are needed. The same data
                                            // and style are written into both the LG210 and the
                                            // LG220 wake-up controls, whichever protocol is shown.
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.MCU + ":");
                                            string[] mcuParams = strRcvHex.Split(',');
                                            if (mcuParams.Length == 2)
                                            {
                                                txt210WakeUpData.Text = mcuParams[0];
                                                cmb210WakeUpStyle.SelectedIndex = cmb210WakeUpStyle.FindString(mcuParams[1]);
                                                txt220WakeUpData.Text = mcuParams[0];
                                                cmb220WakeUpStyle.SelectedIndex = cmb220WakeUpStyle.FindString(mcuParams[1]);
                                            }
                                            break;
                                        case Cmd.UARTFT:
                                            ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.UARTFT + ":");
                                            break;
                                        case Cmd.UART:
                                            strRcvHex = ParseQueryRcv(sRcv, "+" + Cmd.UART + ":");
                                            string[] uartParams = strRcvHex.Split(',');
                                            // A four-part answer leaves the flow list unchanged; a
                                            // five-part answer also selects flow by prefix search.
                                            if (uartParams.Length == 4)
                                            {
                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uartParams[0]);
                                                cmbData.SelectedIndex = cmbData.FindString(uartParams[1]);
                                                cmbStop.SelectedIndex = cmbStop.FindString(uartParams[2]);
                                                cmbCheck.SelectedIndex = cmbCheck.FindString(uartParams[3]);
                                            }
                                            else if (uartParams.Length == 5)
                                            {
                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(uartParams[0]);
                                                cmbData.SelectedIndex = cmbData.FindString(uartParams[1]);
                                                cmbStop.SelectedIndex = cmbStop.FindString(uartParams[2]);
                                                cmbCheck.SelectedIndex = cmbCheck.FindString(uartParams[3]);
                                                cmbFlow.SelectedIndex = cmbFlow.FindString(uartParams[4]);
                                            }
                                            break;
                                    }

                                    // Removing the answered order and ticking at once chains the
                                    // batch, so it runs as fast as replies arrive instead of at
                                    // the one-second timer pace.
                                    OrderCmd.lisSendOrders.Remove(orderObject);   //已发送过的指令移除 继续向下执行
                                    TmrSendTimer_Tick(null, null);

                                }));
                            }
                            break;
                        case orderStatus.osFailure:
                            // A failed query ends the whole batch. Any queries that LORAPROT had
                            // appended are dropped as well.
                            OrderCmd.lisSendOrders.Clear();   //查询失败 清除列表需要配置拓扑的请重新查询
                            break;
                        case orderStatus.osERR2:
                            // osERR2 drops this order and moves on to the next, so the batch
                            // continues without that value.
                            OrderCmd.lisSendOrders.Remove(orderObject);
                            TmrSendTimer_Tick(null, null);
                            break;

                    }
                    break;
                case orderType.SaveOrder:
                    // Save replies are judged the same way but do not change any control; on
                    // success only the matching lisqueryParams entry is updated.
                    orderObject.orderstatus = oc.GetSaveOrder(sRcv, orderObject.ordercmd.ToString());
                    publicFun.DelRN(orderObject.ordercmd.ToString());
                    switch (orderObject.orderstatus)
                    {
                        case orderStatus.osSuccess:  //指令发送OK时 删除该指令 并立刻发送下一串指令
                            QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == orderObject.ordercmd);
                            if (qp != null)     //设置成功后回显设置值
                            {
                                // The stored value is rebuilt from the text that was sent. For a
                                // SentText of AT+PWR=20 followed by CR LF, the param becomes 20. A
                                // command that was never queried has no entry and is skipped.
                                qp.param = orderObject.SentText.Replace("AT+" + orderObject.ordercmd + "=", "").Replace("\r\n", "");
                            }
                            OrderCmd.lisSendOrders.Remove(orderObject);   //已发送过的指令移除 继续向下执行
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:  //指令发送失败 清除该指令列表
                            // One failed set clears every order behind it, including Cmd.Z, so no
                            // SetSuc message follows.
                            OrderCmd.lisSendOrders.Clear();  //删除整个列表 因为设置的指令不止一条  中间的设置失败 则后续无需发送
                            break;
                        case orderStatus.osERR2: //指令发送未完成 需重新添加发送
                            OrderCmd.lisSendOrders.Remove(orderObject);
                            TmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;

            }
        }

        #endregion

        #region====发送线程 定时器=====
        /// <summary>
        /// Drives the queue: it stops the timer, acts once on the head order by its status, and
        /// turns the timer back on. It runs from the one-second Tick and is also called directly by
        /// QueryParam, SetParam and PerformParseOrder. The timer stays disabled until the first
        /// direct call, because only the finally block here enables it.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so that the 100 ms sleep and the port write inside one
            // pass are not overlapped by another Tick.
            tmrSendTimer.Enabled = false;

            try
            {

                // An empty list ends the batch: a counted error reply logs SetFail, and both flags
                // are cleared. While the timer keeps running, every idle tick repeats this reset.
                if (OrderCmd.lisSendOrders.Count == 0)  //如果命令列表里面为空 则退出发送计时器
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    // -1 keeps the Cmd.Z success check, which needs exactly 0, from firing until
                    // SetParam or QueryParam sets the count back to 0.
                    SetErrParamNum = -1;  //重置为-1  设置参数正确的情况下 显示设置成功   有故障返回的情况下 返回设置失败
                    queryFlag = false;      //查询完成 按键可用
                    setFlag = false;
                }
                else
                {
                    orderObject order = OrderCmd.lisSendOrders[0];  //取命令列表中的第一条指令发送
                    switch (order.orderstatus)
                    {
                        // The first send of an order marks it as waiting and resets the resend
                        // counter. The reply, not this method, normally moves the order on.
                        case orderStatus.osUnExcuted:  //发送状态为Request时 改为Pending等待状态  发送时间为100ms
                            orderSendNum = 0;
                            order.orderstatus = orderStatus.osWaitResult;  //发送状态调整为等待状态
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(order.SentText);
                            break;
                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();  //如果发送指令状态为Abortive 中断发送 清除指令列表
                            break;
                        case orderStatus.osSuccess:
                            OrderCmd.lisSendOrders.Remove(order);  //发送成功则删除这条指令
                            break;
                        case orderStatus.osWaitResult:     //发送状态为Pedding时 次数加1  发送指令
                            // Each waiting tick resends until orderSendNum reaches SentNum. With
                            // SentNum = 3 there is one first write and three resends, the next
                            // tick marks a timeout, and the tick after that clears the list and
                            // logs it. That is four writes about one second apart when no reply
                            // arrives.
                            if (orderSendNum >= order.SentNum)   //如果指令发送超时  则报超时提示
                            {
                                order.orderstatus = orderStatus.osRequestTimeout;  //发送错误状态
                            }
                            else
                            {
                                orderSendNum++;           //计数发送超时
                                Thread.Sleep(100);
                                CommandSender.Instance.Write(order.SentText);
                            }
                            break;
                        case orderStatus.osRequestTimeout:    // 发送超时
                            OrderCmd.lisSendOrders.Clear();  //如果指令发送超时 清除指令列表
                            // Carriage return and line feed are stripped from the logged text so
                            // the timeout message stays on one line.
                            logger.Trace(order.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
                // Re-enabling goes through Invoke because this method is also reached from queued
                // actions and direct calls. It runs even after an exception, so the queue keeps
                // being served.
                Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }
        }

        #endregion




        #region ===查询参数反显===
        /// <summary>
        /// Extracts the value between a backslash-prefixed marker, such as \+PWR:, and OK using
        /// publicFun.MidStrEx_New. The Show helpers below use the same two delimiters.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            return subStr;
        }
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = subStr;
        }

        /// <summary>
        /// The reply is upper-cased before extraction, so on and ON both count. Any value other
        /// than ON or OFF leaves the box as it is.
        /// </summary>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (subStr == "ON")
            {
                chb.Checked = true;
            }
            else if (subStr == "OFF")
            {
                chb.Checked = false;
            }
        }

        /// <summary>
        /// The first branch wins. NETWOEK_OFF selects rb1 even though it also contains OFF, and
        /// NETWOEK_ON selects rb2 even though it contains ON; a value with neither ON nor OFF
        /// changes nothing.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (subStr.Contains("NETWOEK_OFF") || (subStr.Contains("ON") && !subStr.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (subStr.Contains("NETWOEK_ON") || subStr.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// Selection is by prefix through FindString, which returns the first matching item. For a
        /// reply of 72 in a channel list, the item 72(470M) is found; for 7, the item 7(405M) comes
        /// first at index 7. When no item matches, the index becomes -1 and the list is cleared.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            int searchInt = cmb.FindString(subStr);
            cmb.SelectedIndex = searchInt;
        }


        #endregion


        #region === 工作模式切换 ===
        private void rdbtnProLg210_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion


        #region ===信道两个下拉框选择完成，跳出免责弹窗Or输出日志=
        /// <summary>
        /// Shows the disclaimer dialog when the user changes the LG220 channel, unless a read is
        /// running. The dialog appears when the dontModify key is empty or False, and both cases
        /// end after the dialog.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }

            string productModel = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            publicFun.produModel = "LG206LH20";

            if (productModel == "")
            {
                MessageBoxEx messageBoxEx = new MessageBoxEx();
                messageBoxEx.ShowDialog();
                return;
            }

            // Boolean.Parse accepts only true or false in any case. These are the values written
            // by checkBox1_CheckedChanged.
            if (!Boolean.Parse(productModel))
            {
                MessageBoxEx messageBoxEx = new MessageBoxEx();
                messageBoxEx.ShowDialog();
            }
        }



        #endregion


        /// <summary>
        /// Writes AT+E straight to the port, outside the order queue, each time the box changes.
        /// With the port closed it only logs SPNotOpen.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;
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

        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            // Under FP the up/down option and the send channel are disabled. The master/slave and
            // repeat fields are disabled as well, since SetParam sends them only for MS.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;
            if (rdBtnDd.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;

                rdbtnSleepWu.Enabled = true;
            }
        }

        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the FP and MS handlers, this one enables the up/down controls when its own
            // button is checked and disables them when it is unchecked.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;
            if (rdbtnPtoPTran.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;

                rdbtnSleepWu.Enabled = true;
            }
        }
        private void rdbMS_CheckedChanged(object sender, EventArgs e)
        {
            // MS disables the WU sleep option and forces RUN, so SetParam never sends a wake-up
            // interval for MS.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdbMS.Checked;
            if (rdbMS.Checked)
            {
                rdbtnMaster.Enabled = true;
                rdbtnSlave.Enabled = true;
                txtRepeatNo.Enabled = true;
                txtRepeatInterval.Enabled = true;
                rdbtnSleepWu.Enabled = false;
                rdbtnSleepRun.Checked = true;

            }
        }

        /// <summary>
        /// UIinit fills the lists and defaults. The direct handler call then applies the default
        /// up/down setting to the send channel list, and the tooltip text comes from the language
        /// resources.
        /// </summary>
        private void LG206_L_H20Panel_Load(object sender, EventArgs e)
        {
            UIinit();
            rdbUpDownOpen_CheckedChanged(null, null);
            toolTip1.SetToolTip(cmbRcvChannel,LanguageManager.Instance.getLocaltionStr("Channelhint"));
        }

        /// <summary>
        /// With neither up/down radio checked, the send channel list keeps its current state.
        /// </summary>
        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUpDownOpen.Checked)
            {
                cmbSendChannel.Enabled = true;
            }
            else if (rdbUpDownClose.Checked)
            {
                cmbSendChannel.Enabled = false;
            }
        }

        /// <summary>
        /// Stores the disclaimer choice as True or False. The channel handlers and UIinit read it
        /// back with Boolean.Parse.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            OperateIniFile.WriteIniPara("LG206LH20", "dontModify", checkBox1.Checked.ToString());
        }

        /// <summary>
        /// Wired to both the receive and the send channel lists, with the same disclaimer rules as
        /// the LG220 channel handler.
        /// </summary>
        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }

            string productModel = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            publicFun.produModel = "LG206LH20";

            if (productModel == "")
            {
                MessageBoxEx messageBoxEx = new MessageBoxEx();
                messageBoxEx.ShowDialog();
                return;
            }

            if (!Boolean.Parse(productModel))
            {
                MessageBoxEx messageBoxEx = new MessageBoxEx();
                messageBoxEx.ShowDialog();
            }
        }

        /// <summary>
        /// Shows only the groups of the chosen protocol, enables the device ID box for LG210 and
        /// LG220, and disables it for NODE or no selection. Outside a read, it then tells the
        /// device about the change at once.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                txtDeviceID.Enabled = true;
                grp_workMode.Visible = true;
                grp_loraParams210.Visible = true;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = false;
                gp_P_loraParam.Visible = false;
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                txtDeviceID.Enabled = true;
                grp_workMode.Visible = false;
                grp_loraParams210.Visible = false;
                grp_loraParams220.Visible = true;
                gp_BasicSet.Visible = false;
                gp_P_loraParam.Visible = false;
            }
            else if (cmbProtolSelect.SelectedIndex == 2)
            {
                txtDeviceID.Enabled = false;
                grp_workMode.Visible = false;
                grp_loraParams210.Visible = false;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = true;
                gp_P_loraParam.Visible = true;
            }
            else
            {
                txtDeviceID.Enabled = false;
            }
            #region ===切换协议后发送到模块===
            // During a read, the index is set from the device's own answer, so nothing is written
            // back. Otherwise the protocol is written directly to the port, outside the order
            // queue.
            if (!queryFlag)
            {
                if (CommandSender.Instance == null) return;
                if (!CommandSender.Instance.IsOpen)
                {
                    logger.Trace("", TraceType.SPNotOpen);
                    return;
                }
                if (cmbProtolSelect.SelectedIndex == 0)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=LG210\r\n");
                }
                else if (cmbProtolSelect.SelectedIndex == 1)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=LG220\r\n");
                }
                else if (cmbProtolSelect.SelectedIndex == 2)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=NODE\r\n");
                }
            }
            #endregion
        }

        /// <summary>
        /// The wake-up interval box and its label are usable only while WU is checked. SetParam
        /// reads that box only in this mode.
        /// </summary>
        private void rdbtnSleepWu_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnSleepWu.Checked)
            {
                label14.Enabled = true;
                txtWakeupInterval.Enabled = true;
            }
            else
            {
                label14.Enabled = false;
                txtWakeupInterval.Enabled = false;
            }
        }
    }
}
