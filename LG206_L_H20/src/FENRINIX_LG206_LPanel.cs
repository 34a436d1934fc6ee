/*
 * Configures a LoRa device over the shared CommandSender serial port, using AT-style commands and
 * three protocol layouts chosen in cmbProtolSelect: index 0 LG210, 1 LG220 and 2 NODE. QueryParam
 * and SetParam both fill the static OrderCmd.lisSendOrders queue. TmrSendTimer_Tick sends the head
 * entry and retries it. Instance_ReceiveHandel converts each incoming reply and posts it to
 * PerformParseOrder on the UI thread. PerformParseOrder matches the reply to the head entry,
 * updates the controls, removes the entry and calls the tick again for the next send. The static
 * queryFlag and setFlag keep runs from overlapping and stop handlers from writing to the device
 * while a query fills the controls. ImportParams and ExportParams map the same controls to keys in
 * the "LG206LH20" INI section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore;
using UserControls;

namespace LG206_L_H20
{
    public partial class FENRINIX_LG206_LPanel : ContentCore.BaseContent
    {
        public static ManualResetEvent OrderReceiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Used for every RX, error, warning and port-closed trace in the panel, and also handed to
        /// OrderCmd.
        /// </summary>
        private readonly ISimpleLogger logger;

        /// <summary>
        ///     处理屏幕指令类
        /// </summary>
        private readonly OrderCmd oc;

        /// <summary>
        ///     订单发送次数
        /// </summary>
        private int orderSendNum;

        /// <summary>
        ///     设置错误数目
        /// </summary>
        private int SetErrParamNum;

        /// <summary>
        /// 查询
        /// </summary>
        public static bool queryFlag = false;

        /// <summary>
        /// 设置
        /// </summary>
        public static bool setFlag = false;

        /// <summary>
        /// Also true during a set run. An ERR reply increments SetErrParamNum only while this is
        /// true.
        /// </summary>
        public FENRINIX_LG206_LPanel(ISimpleLogger logger)
        {
            // The logger is stored first because the OrderCmd built on the next line receives it.
            // InitializeComponent runs last. The combo lists are filled later by UIinit from the
            // Load handler, so before Load the boxes hold only their designer items.
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
        }

        /// <summary>
        /// 0x02000000 is the Win32 WS_EX_COMPOSITED extended style. It paints the panel and all its
        /// children double-buffered, which reduces flicker when the group boxes are shown and
        /// hidden.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR adds only the composited bit and keeps every extended style the base
                // class already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Unsubscribes and closes the shared port before disposing the controls. Otherwise the
        /// port could call Instance_ReceiveHandel on a disposed panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created at the start of InitializeComponent, so after construction
            // this branch runs on every disposing call. The port cleanup inside it depends on
            // that.
            if (disposing && (components != null))
            {
                // The port is reached through the static Instance rather than owned by the panel.
                // Closing it here therefore acts on the same object that any other code reaches
                // through Instance.
                if (null != CommandSender.Instance)
                {
                    // Removing a handler that was never added is a no-op for a C# event, so this
                    // is harmless when OpenPort never succeeded.
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            // The base class is disposed in every case, including the finalizer path where
            // disposing is false and the port is left alone.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The receive handler is attached only after a successful open, so a failed open leaves no
        /// handler behind.
        /// </summary>
        public override void OpenPort()
        {
            // With no port instance, the method returns without any trace, unlike SendFromUI and
            // chbE_CheckedChanged, which log SPNotOpen when the port is closed.
            if (null == CommandSender.Instance)
            {
                return;
            }
            // If Open throws, the exception leaves this method before the subscription line, so no
            // handler is attached.
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                // Each successful call adds one subscription and each ClosePort removes one.
                // Unpaired calls would make every reply reach Instance_ReceiveHandel more than
                // once.
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

        /// <summary>
        /// Closes first, then detaches the handler. Replies still buffered at close are not handled
        /// here.
        /// </summary>
        public override void ClosePort()
        {
            if (null == CommandSender.Instance)
            {
                return;
            }
            // Close runs even when the port is already closed. The handler is detached in either
            // case.
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        /// <param name="msg"></param>
        /// <param name="hex"></param>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // A missing port instance drops the text silently. Only a closed port produces a
            // trace.
            if (null == CommandSender.Instance)
            {
                return;
            }
            // Manual input clears the command queue. A reply to a hand-typed command is then only
            // logged and is never taken as the answer to a queued command.
            if (CommandSender.Instance.IsOpen)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    // Clearing mid-run leaves queryFlag or setFlag set until the next timer tick
                    // finds the queue empty and resets both.
                    OrderCmd.lisSendOrders.Clear();
                }
                // The hex flag from the caller is passed through unchanged. This is the
                // two-argument Write, unlike the queue's one-argument form.
                CommandSender.Instance.Write(msg, hex);
                return;
            }
            // With the port closed, the text is dropped and only a PortClosed trace is written.
            logger.Trace("", TraceType.SPNotOpen);
        }

        /// <summary>
        /// Fills the combo boxes and applies the defaults. The channel handlers are detached while
        /// the defaults are set so the confirmation dialog is not shown at load.
        /// </summary>
        public void UIinit()
        {
            // Controls that hold the same setting under different protocols get the same range. A
            // rate or power index therefore picks the same kind of item in each of the paired
            // lists.
            var pub1 = new publicFun();
            pub1.cmbInit(4, 11, cmbChannl1Rate);
            pub1.cmbInit(4, 11, cmbChannl2Rate);
            pub1.cmbInit(1, 10, cmbRate220);
            pub1.cmbInit(1, 10, cmbPtoPRate);
            // Each list is cleared before it is filled, so a second UIinit call rebuilds the 128
            // items instead of appending another 128.
            cmbChannel220.Items.Clear();
            // Channel items are numbered 0 to 127 and labelled with index + 398 MHz. Example:
            // index 72 shows "72(470M)".
            for (var i = 0; i <= 127; i++)
            {
                // The label adds 398 to the index. Index 0 shows "0(398M)" and index 127 shows
                // "127(525M)". SetParam later sends only the part before "(".
                cmbChannel220.Items.Add(i + "(" + (i + 398) + "M)");
            }
            cmbRcvChannel.Items.Clear();
            for (var i = 0; i <= 127; i++)
            {
                // The receive list is built exactly like the LG220 list, so the same index refers
                // to the same label in both.
                cmbRcvChannel.Items.Add(i + "(" + (i + 398) + "M)");
            }
            cmbSendChannel.Items.Clear();
            for (var i = 0; i <= 127; i++)
            {
                // The send list matches the receive list item for item. FindString on a stored
                // label such as "72(470M)" finds the same index in either list.
                cmbSendChannel.Items.Add(i + "(" + (i + 398) + "M)");
            }
            pub1.cmbInit(10, 22, cmbTranPower1);
            pub1.cmbInit(10, 22, cmbTranPow220);
            pub1.cmbInit(10, 22, cmbPtoPPwr);
            // Index 7 is the last of the eight baud rate items in the designer.
            cmbBaudRate.SelectedIndex = 7;
            // Index 0 is the first designer item in each of these four lists. cmbData has only one
            // item, so 0 is its only valid index.
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;
            // An empty value keeps the designer's checkbox state. Any other value must be "True"
            // or "False", as Boolean.Parse accepts nothing else.
            var fstrdontModify = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            // No try block surrounds this. A value other than "True" or "False" makes
            // Boolean.Parse throw out of UIinit and the Load handler, and every default below is
            // then left unset.
            if (fstrdontModify != "")
            {
                // The chained assignment sets both checkboxes. If checkBox1's state changes, its
                // handler writes the same value straight back to the INI file.
                chbdontModify.Checked = checkBox1.Checked = Boolean.Parse(fstrdontModify);
            }
            // The handlers must be off before the SelectedIndex assignments below and back on
            // after them. The same pattern is used in ImportParams.
            cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
            // cmbSendChannel shares cmbRcvChannel's handler, as wired in the designer.
            cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
            // This fires rdBtnDd_CheckedChanged as wired in the designer. That handler disables
            // the up/down split, the send channel, the master/slave buttons and the repeat fields
            // before the other defaults are set.
            rdBtnDd.Checked = true;
            // The designer leaves no item selected, so this change fires
            // cmbProtolSelect_SelectedIndexChanged. queryFlag is false at load, so an open port
            // receives AT+LORAPROT=LG210, and a closed one only gets an SPNotOpen trace.
            cmbProtolSelect.SelectedIndex = 0;
            // Checking RUN changes rdbtnSleepWu only if it was checked. Its handler, which sets
            // the wake-up interval's Enabled state, therefore runs here only in that case.
            rdbtnSleepRun.Checked = true;
            // Indices 9 and 12 refer to the lists built by cmbInit above. They must stay inside
            // those lists or the assignment throws.
            cmbPtoPRate.SelectedIndex = 9;
            // Index 72 is "72(470M)" in the channel lists built above.
            cmbRcvChannel.SelectedIndex = 72;
            cmbSendChannel.SelectedIndex = 72;
            // The designer already checks rdbUpDownClose, so this assignment raises no event. That
            // is why the Load handler calls rdbUpDownOpen_CheckedChanged itself.
            rdbUpDownClose.Checked = true;
            // Index 12 is used for all three power lists, which share the same cmbInit range.
            cmbPtoPPwr.SelectedIndex = 12;
            // TRANS is the default LG210 work mode. ExportParams writes it as WMODE "TRANS".
            rdBtnTc.Checked = true;
            // cmbPnum holds three designer items. Index 0 is the first.
            cmbPnum.SelectedIndex = 0;
            // Both LG210 rate lists share one range and one default index.
            cmbChannl1Rate.SelectedIndex = 3;
            cmbChannl2Rate.SelectedIndex = 3;
            // The LG220 channel shares the same default as the node channels, "72(470M)". Its
            // handler is detached, so no confirmation dialog appears.
            cmbChannel220.SelectedIndex = 72;
            cmbRate220.SelectedIndex = 6;
            cmbTranPower1.SelectedIndex = 12;
            cmbTranPow220.SelectedIndex = 12;
            // Selecting the first style in both wake-up lists keeps the style part of the MCU
            // value from being empty in a set run.
            cmb210WakeUpStyle.SelectedIndex = 0;
            cmb220WakeUpStyle.SelectedIndex = 0;
            // The three handlers are attached again only after every default is in place. Any
            // later change by the user or by ImportParams goes through the dialog check.
            cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
        }

        /// <summary>
        ///     函数名：ExportParams
        ///     作用：导出数据
        ///     参数：@path 导出路径
        /// </summary>
        /// <param name="path"></param>
        public override void ExportParams(string path)
        {
            // Writes the fields of the selected protocol only, plus UARTFT and UART for every
            // protocol. A radio pair with neither button checked is written as an empty value, so
            // the key still exists.
            try
            {
                // All keys go into the single "LG206LH20" section of the file at path.
                var ini = new IniFiles(path);
                // NID and VER are written for every protocol. ImportParams restores both even
                // though the version box is read-only.
                ini.IniWriteValue("LG206LH20", "NID", txtDeviceID.Text);
                ini.IniWriteValue("LG206LH20", "VER", txtFwVer.Text);
                // Index 1 is LG220, 0 is LG210, and anything else is treated as NODE. ImportParams
                // reads LORAPROT back in the same way.
                if (cmbProtolSelect.SelectedIndex == 1)
                //220
                {
                    // The protocol name is written before its fields. ImportParams reads LORAPROT
                    // first to decide which keys to look for.
                    ini.IniWriteValue("LG206LH20", "LORAPROT", "LG220");
                    //写入附加码
                    ini.IniWriteValue("LG206LH20", "AID", txtAppId.Text);
                    // PWR is also the LG210 power key. ImportParams routes it to cmbTranPow220 or
                    // cmbTranPower1 by the LORAPROT value in the same file.
                    ini.IniWriteValue("LG206LH20", "PWR", cmbTranPow220.Text);
                    // SPD holds the visible item text of the LG220 rate list. On import,
                    // FindString looks that text up again as a prefix.
                    ini.IniWriteValue("LG206LH20", "SPD", cmbRate220.Text);
                    // The full item text is stored, for example "72(470M)". On import, FindString
                    // matches it as a prefix.
                    ini.IniWriteValue("LG206LH20", "CH220", cmbChannel220.Text);
                    // Stored as "data,style". ImportParams needs at least two comma-separated
                    // parts to restore it.
                    ini.IniWriteValue("LG206LH20", "MCU220", string.Format("{0},{1}", txt220WakeUpData.Text, cmb220WakeUpStyle.Text));
                    // FEC220 is compared with == on import, so only the exact "ON" and "OFF"
                    // written here are restored.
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
                    // CAD220 is read back with Contains, checking OFF first.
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
                //210
                {
                    // LG210 writes WMODE, GWID, FEC, PNUM, SPD1, SPD2, CH1, CH2, PWR, MCU210 and
                    // CAD.
                    ini.IniWriteValue("LG206LH20", "LORAPROT", "LG210");
                    // LG210 uses WMODE values TRANS and NET. NODE writes TRANS, FP or MS under the
                    // same key, and ImportParams tells them apart through LORAPROT.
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
                    // The gateway ID is stored as typed. ImportParams copies it back without
                    // checks.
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
                    // PNUM stores the selected item's text. An unselected list writes an empty
                    // value, which FindString cannot restore to an item.
                    ini.IniWriteValue("LG206LH20", "PNUM", cmbPnum.Text);
                    ini.IniWriteValue("LG206LH20", "SPD1", cmbChannl1Rate.Text);
                    ini.IniWriteValue("LG206LH20", "SPD2", cmbChannl2Rate.Text);
                    // CH1 and CH2 come from free text boxes, not lists, so any typed text is
                    // stored and restored as is.
                    ini.IniWriteValue("LG206LH20", "CH1", txtChannel1Rate.Text);
                    ini.IniWriteValue("LG206LH20", "CH2", txtChannel2Rate.Text);
                    ini.IniWriteValue("LG206LH20", "PWR", cmbTranPower1.Text);
                    // MCU210 uses the same "data,style" layout as MCU220. For example, data "12"
                    // with a selected style gives "12,<style text>".
                    ini.IniWriteValue("LG206LH20", "MCU210", string.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));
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
                //Node
                {
                    // NODE writes the mode, repeat, master/slave, power-mode, up/down, channel,
                    // rate, power, FEC, LBT and address keys.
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
                    // RSNUM and SLOT are written whatever the work mode is. SetParam sends them
                    // only in MS mode.
                    ini.IniWriteValue("LG206LH20", "RSNUM", txtRepeatNo.Text);
                    ini.IniWriteValue("LG206LH20", "SLOT", txtRepeatInterval.Text);
                    // TMODE uses "0" for slave and "1" for master. These are the same digits
                    // SetParam sends and the TMODE query reply is checked against.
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
                    // PMODE is RUN or WU. In MS mode RUN is forced, so an export in that mode
                    // always writes RUN.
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
                    // WTM is written even when RUN is selected and the interval box is disabled.
                    ini.IniWriteValue("LG206LH20", "WTM", txtWakeupInterval.Text);
                    // FDMODE reflects the up/down split. ImportParams sets it before the channels,
                    // and the radio change toggles the send channel's Enabled state.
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
                    // Both channel keys store the full label, for example "72(470M)". SetParam
                    // sends only "72".
                    ini.IniWriteValue("LG206LH20", "CHNode", cmbRcvChannel.Text);
                    ini.IniWriteValue("LG206LH20", "TXCH", cmbSendChannel.Text);
                    // Rate and power store the selected item text, which ImportParams finds again
                    // with FindString.
                    ini.IniWriteValue("LG206LH20", "SPDNode", cmbPtoPRate.Text);
                    ini.IniWriteValue("LG206LH20", "PWRNode", cmbPtoPPwr.Text);
                    // FECNode is compared with == on import.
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
                    // LBT is ON or OFF, restored with an exact match.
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
                    // The target address is stored as typed.
                    ini.IniWriteValue("LG206LH20", "ADDR", txtTaAddress.Text);
                }
                // UARTFT and UART sit outside the protocol branches, so every export carries the
                // serial settings.
                ini.IniWriteValue("LG206LH20", "UARTFT", txtSPTimeout.Text);
                // Five fields in SetParam's order, for example "9600,8,1,NONE,485". ImportParams
                // restores the fields only when all five are present.
                ini.IniWriteValue("LG206LH20", "UART",
                    (cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text));
                // The message appears only when every write returned without throwing. Any
                // exception skips it and shows the exception text instead.
                MessageBox.Show(Localization.LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                // The exception is reported to the user but not logged through the logger.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///     函数名：ImportParams
        ///     作用：导入数据
        ///     参数：@path导入路径
        /// </summary>
        /// <param name="path"></param>
        public override void ImportParams(string path)
        {
            try
            {
                // The channel handlers are detached so loading does not show the confirmation
                // dialog for every channel change.
                cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
                // Every read below uses the same section name that ExportParams writes.
                var ini = new IniFiles(path);
                // NID and VER are applied before the protocol is known, so they are restored for
                // every protocol.
                txtDeviceID.Text = ini.IniReadValue("LG206LH20", "NID");
                txtFwVer.Text = ini.IniReadValue("LG206LH20", "VER");
                // The protocol decides which block of keys is read. Keys for the other protocols
                // in the same file are ignored.
                var protlestr = ini.IniReadValue("LG206LH20", "LORAPROT");
                int intIndex;
                // Contains is used here, so a value such as "LG220x" still selects LG220. Any
                // value without LG220 or LG210 falls through to NODE.
                if (protlestr.Contains("LG220"))
                {
                    // Setting the index fires cmbProtolSelect_SelectedIndexChanged. queryFlag is
                    // normally false during an import, so with the port open AT+LORAPROT=LG220 is
                    // written to the device at once. No event fires if index 1 was already
                    // selected.
                    cmbProtolSelect.SelectedIndex = 1;
                    txtAppId.Text = ini.IniReadValue("LG206LH20", "AID");
                    // When no item starts with the stored text, FindString gives -1 and the
                    // assignment clears the selection. SetParam later stops on the empty Text.
                    intIndex = cmbTranPow220.FindString(ini.IniReadValue("LG206LH20", "PWR"));
                    cmbTranPow220.SelectedIndex = intIndex;
                    intIndex = cmbRate220.FindString(ini.IniReadValue("LG206LH20", "SPD"));
                    cmbRate220.SelectedIndex = intIndex;
                    // The stored label is matched as a prefix. A bare index such as "72" would
                    // also find "72(470M)".
                    intIndex = cmbChannel220.FindString(ini.IniReadValue("LG206LH20", "CH220"));
                    cmbChannel220.SelectedIndex = intIndex;
                    // Only the exact strings "ON" and "OFF" change the buttons. Any other value,
                    // including a missing key, leaves the current choice.
                    string fstrfec220 = ini.IniReadValue("LG206LH20", "FEC220");
                    if (fstrfec220 == "ON")
                    {
                        rdbtn220FecOpen.Checked = true;
                    }
                    else if (fstrfec220 == "OFF")
                    {
                        rdbtn220FecOff.Checked = true;
                    }
                    string fstrcad220 = ini.IniReadValue("LG206LH20", "CAD220");
                    // CAD is matched with Contains, so surrounding text is accepted. A value with
                    // neither word leaves the buttons unchanged.
                    if (fstrcad220.Contains("OFF"))
                    {
                        rdbtn220CADOff.Checked = true;
                    }
                    else if (fstrcad220.Contains("ON"))
                    {
                        rdbtn220CADOpen.Checked = true;
                    }
                    // Example: "12,style" splits into "12" and "style". An empty or missing value
                    // gives one part and nothing is changed. Parts after the second are ignored.
                    var wakupstr = ini.IniReadValue("LG206LH20", "MCU220").Split(',');
                    if (wakupstr.Length >= 2)
                    {
                        txt220WakeUpData.Text = wakupstr[0];
                        intIndex = cmb220WakeUpStyle.FindString(wakupstr[1]);
                        cmb220WakeUpStyle.SelectedIndex = intIndex;
                    }
                }
                else if (protlestr.Contains("LG210"))
                {
                    // Selecting LG210 shows its groups and, with the port open and no query in
                    // progress, writes AT+LORAPROT=LG210 to the device.
                    cmbProtolSelect.SelectedIndex = 0;
                    // LG210 matches WMODE with Contains. The NODE branch below requires exact
                    // values.
                    var fmodestr = ini.IniReadValue("LG206LH20", "WMODE");
                    if (fmodestr.Contains("TRANS"))
                    {
                        rdBtnTc.Checked = true;
                    }
                    else if (fmodestr.Contains("NET"))
                    {
                        rdBtnZw.Checked = true;
                    }
                    txtLoraGateWayID.Text = ini.IniReadValue("LG206LH20", "GWID");
                    string fstrfec210 = ini.IniReadValue("LG206LH20", "FEC");
                    if (fstrfec210 == "ON")
                    {
                        rdbtnFecOpen.Checked = true;
                    }
                    else if (fstrfec210 == "OFF")
                    {
                        rdbtnFecClose.Checked = true;
                    }
                    // PNUM is restored by prefix search in the three designer items.
                    intIndex = cmbPnum.FindString(ini.IniReadValue("LG206LH20", "PNUM"));
                    cmbPnum.SelectedIndex = intIndex;
                    intIndex = cmbChannl1Rate.FindString(ini.IniReadValue("LG206LH20", "SPD1"));
                    cmbChannl1Rate.SelectedIndex = intIndex;
                    intIndex = cmbChannl2Rate.FindString(ini.IniReadValue("LG206LH20", "SPD2"));
                    cmbChannl2Rate.SelectedIndex = intIndex;
                    // The channel text boxes take the stored strings without validation.
                    txtChannel1Rate.Text = ini.IniReadValue("LG206LH20", "CH1");
                    txtChannel2Rate.Text = ini.IniReadValue("LG206LH20", "CH2");
                    // The shared PWR key fills the LG210 power list here and the LG220 list in the
                    // branch above.
                    intIndex = cmbTranPower1.FindString(ini.IniReadValue("LG206LH20", "PWR"));
                    cmbTranPower1.SelectedIndex = intIndex;
                    // CAD reads the same way as CAD220: OFF is tested first, then ON.
                    string fstrcad210 = ini.IniReadValue("LG206LH20", "CAD");
                    if (fstrcad210.Contains("OFF"))
                    {
                        rdbtnCADClose.Checked = true;
                    }
                    else if (fstrcad210.Contains("ON"))
                    {
                        rdbtnCADOpen.Checked = true;
                    }
                    var wakupstr = ini.IniReadValue("LG206LH20", "MCU210").Split(',');
                    if (wakupstr.Length >= 2)
                    {
                        txt210WakeUpData.Text = wakupstr[0];
                        intIndex = cmb210WakeUpStyle.FindString(wakupstr[1]);
                        cmb210WakeUpStyle.SelectedIndex = intIndex;
                    }
                }
                else
                {
                    // Any LORAPROT without LG220 or LG210, including an empty or missing key,
                    // selects NODE.
                    cmbProtolSelect.SelectedIndex = 2;
                    string fstrwmode = ini.IniReadValue("LG206LH20", "WMODE");
                    // The NODE modes need exact matches. A value that is not TRANS, FP or MS
                    // leaves the current mode and its enable states.
                    if (fstrwmode == "TRANS")
                    {
                        rdbtnPtoPTran.Checked = true;
                    }
                    else if (fstrwmode == "FP")
                    {
                        rdBtnDd.Checked = true;
                    }
                    else if (fstrwmode == "MS")
                    {
                        rdbMS.Checked = true;
                    }
                    // The repeat fields are filled even if the restored mode keeps them disabled.
                    txtRepeatNo.Text = ini.IniReadValue("LG206LH20", "RSNUM");
                    txtRepeatInterval.Text = ini.IniReadValue("LG206LH20", "SLOT");
                    // "0" selects slave and "1" selects master, the same mapping ExportParams
                    // uses.
                    string fstrTmode = ini.IniReadValue("LG206LH20", "TMODE");
                    if (fstrTmode == "0")
                    {
                        rdbtnSlave.Checked = true;
                    }
                    else if (fstrTmode == "1")
                    {
                        rdbtnMaster.Checked = true;
                    }
                    // Checking WU here fires rdbtnSleepWu_CheckedChanged, which enables the
                    // wake-up interval filled on the next line.
                    string fstrpmode = ini.IniReadValue("LG206LH20", "PMODE");
                    if (fstrpmode == "RUN")
                    {
                        rdbtnSleepRun.Checked = true;
                    }
                    else if (fstrpmode == "WU")
                    {
                        rdbtnSleepWu.Checked = true;
                    }
                    // The interval text is restored as stored, with no check.
                    txtWakeupInterval.Text = ini.IniReadValue("LG206LH20", "WTM");
                    string fstrfd = ini.IniReadValue("LG206LH20", "FDMODE");
                    // Checking either button fires rdbUpDownOpen_CheckedChanged, so the send
                    // channel's Enabled state follows the restored value.
                    if (fstrfd == "ON")
                    {
                        rdbUpDownOpen.Checked = true;
                    }
                    else if (fstrfd == "OFF")
                    {
                        rdbUpDownClose.Checked = true;
                    }
                    // The send channel is set before the receive channel. Both go through the
                    // shared handler, which is detached at this point.
                    intIndex = cmbSendChannel.FindString(ini.IniReadValue("LG206LH20", "TXCH"));
                    cmbSendChannel.SelectedIndex = intIndex;
                    intIndex = cmbRcvChannel.FindString(ini.IniReadValue("LG206LH20", "CHNode"));
                    cmbRcvChannel.SelectedIndex = intIndex;
                    intIndex = cmbPtoPRate.FindString(ini.IniReadValue("LG206LH20", "SPDNode"));
                    cmbPtoPRate.SelectedIndex = intIndex;
                    intIndex = cmbPtoPPwr.FindString(ini.IniReadValue("LG206LH20", "PWRNode"));
                    cmbPtoPPwr.SelectedIndex = intIndex;
                    string fstrfecnode = ini.IniReadValue("LG206LH20", "FECNode");
                    if (fstrfecnode == "ON")
                    {
                        rdbtnPToPFECOpen.Checked = true;
                    }
                    else if (fstrfecnode == "OFF")
                    {
                        rdbtnPToPFECClose.Checked = true;
                    }
                    string fstrlbt = ini.IniReadValue("LG206LH20", "LBT");
                    if (fstrlbt == "ON")
                    {
                        rdbLBTOpen.Checked = true;
                    }
                    else if (fstrlbt == "OFF")
                    {
                        rdbLBTClose.Checked = true;
                    }
                    // The address is restored last in the NODE block.
                    txtTaAddress.Text = ini.IniReadValue("LG206LH20", "ADDR");
                }
                // UARTFT is common to all protocols and is restored as plain text.
                txtSPTimeout.Text = ini.IniReadValue("LG206LH20", "UARTFT");
                // The value splits on commas. Example: "9600,8,1,NONE,485" gives five parts in
                // baud, data, stop, parity, flow order.
                var fstruart = ini.IniReadValue("LG206LH20", "UART").Split(',');
                // A UART value with any field count other than five is ignored entirely. The flow
                // box takes index 1 only for "485" and index 0 for anything else.
                if (fstruart.Length == 5)
                {
                    // Each serial list is set by prefix search. A baud value missing from the
                    // eight designer items clears that selection.
                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(fstruart[0]);
                    cmbData.SelectedIndex = cmbData.FindString(fstruart[1]);
                    cmbStop.SelectedIndex = cmbStop.FindString(fstruart[2]);
                    cmbCheck.SelectedIndex = cmbCheck.FindString(fstruart[3]);
                    if (fstruart[4] == "485")
                    {
                        cmbFlow.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbFlow.SelectedIndex = 0;
                    }
                }
                // These three lines must match the three detach lines at the top. Otherwise a
                // handler would be attached twice and show its dialog twice.
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            }
            catch (Exception ex)
            {
                // The handlers are attached again even when an exception is thrown. Without this,
                // a bad file would leave channel changes unconfirmed for the rest of the session.
                cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
                cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
                // The message is shown after the handlers are back. Controls set before the
                // exception keep their new values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///     函数名：Instance_ReceiveHandel
        ///     作用：处理收到的数据
        ///     参数：@obj 数据
        /// </summary>
        /// <param name="obj"></param>
        private void Instance_ReceiveHandel(string obj)
        {
            // Empty notifications are ignored before conversion and logging.
            if (string.IsNullOrEmpty(obj))
            {
                return;
            }
            // The ERR, handshake and firmware checks below all look at the converted text, not the
            // raw value.
            obj = publicFun.ConvertHexToString(obj);
            // During a set run each ERR reply is counted. The count is checked when Z comes
            // back or when the queue empties.
            if (obj.Contains("ERR"))
            {
                // ERR replies outside a set run are logged as errors but not counted.
                if (setFlag)
                {
                    SetErrParamNum++;
                }
                logger.Trace(obj, TraceType.Error);
            }
            else
            {
                // Every reply that is not ERR is logged as RX before any matching, including the
                // handshake and firmware messages.
                logger.Trace(obj, TraceType.RX);
            }
            // A lone "a" is a handshake. Unless SendManua is set, it is echoed back. When
            // SendManua is set, the flag is only cleared, so that one "a" is not echoed.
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
            }
            else if (!obj.Contains("Firmware update"))
            {
                // Replies containing "Firmware update" are only logged. All others, including ERR
                // replies, are posted to PerformParseOrder on the UI thread, where the head queue
                // entry decides what they mean.
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }
        }

        /// <summary>
        ///     函数名：QueryParam
        ///     作用：查询参数
        /// </summary>
        public override void QueryParam()
        {
            // A second request during a run is dropped without a message.
            if (queryFlag || setFlag)
            {
                return;
            }
            // The count is reset even for a query, so no SetFail is reported when the query's
            // queue empties.
            SetErrParamNum = 0;
            // Leftovers from an earlier run are removed so the first reply is matched to NID.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // lisqueryParams caches the values read by this run. SetParam does not clear it, so a
            // later successful save updates these cached entries.
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }
            // The flag is set before the first send. The LORAPROT reply then changes
            // cmbProtolSelect without writing the protocol back to the device.
            queryFlag = true;
            //DeviceID
            oc.AddQuery(Cmd.NID);
            //版本号
            oc.AddQuery(Cmd.VER);
            //LORAPROT(通讯协议:LG210、LG220 or NODE)
            oc.AddQuery(Cmd.LORAPROT);
            // Sends the first command at once instead of waiting up to 6000 ms for the timer.
            TmrSendTimer_Tick(null, null);
        }

        /// <summary>
        ///     函数名：SetParam
        ///     作用：设置参数
        /// </summary>
        public override void SetParam()
        {
            // Only one query or set run at a time. Both share OrderCmd.lisSendOrders, so
            // overlapping runs would mix up which reply belongs to which command.
            if (queryFlag || setFlag)
            {
                return;
            }
            // ERR replies are counted only while setFlag is true. This count decides whether
            // SetSuc or SetFail is reported when the run ends.
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // Each protocol branch adds its own commands in the order they are sent. The serial
            // settings are added after the branches for all three.
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                // Nothing is queued yet at this point, so returning needs no Clear and no run
                // starts.
                if (txtDeviceID.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DeviceID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDeviceID.Focus();
                    return;
                }
                // The order of AddSave calls is the send order. NID goes first, then the protocol,
                // then the protocol's own fields.
                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                // The protocol is written right after NID. The parameters that follow depend on
                // it.
                oc.AddSave(Cmd.LORAPROT, "LG210");
                // Without a checked work mode, no WMODE is sent and the partly built queue is
                // dropped.
                if (rdBtnTc.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "TRANS");
                }
                else if (rdBtnZw.Checked)
                {
                    oc.AddSave(Cmd.WMODE, "NET");
                }
                else
                {
                    // Every later failure clears the entries already queued. Half a configuration
                    // is never sent, and setFlag stays false.
                    logger.Trace("Working mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The gateway ID is checked only for emptiness. Its text is sent as typed.
                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("GateWayID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtLoraGateWayID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);
                // FEC for LG210 comes from the pMSmode radio pair.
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
                    logger.Trace("FEC mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // cmbPnum is a drop-down list, so its Text is empty only when no item is selected,
                // for example after a failed FindString during import or query.
                if (cmbPnum.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("PNum") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbPnum.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The selected item text becomes the PNUM value.
                oc.AddSave(Cmd.PNUM, cmbPnum.Text);
                // The rate lists are also drop-down lists. An empty Text means nothing is
                // selected.
                if (cmbChannl1Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);
                if (cmbChannl2Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);
                // CH1 and CH2 are free text, so only emptiness is checked and the typed value is
                // sent unchanged.
                if (txtChannel1Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel1Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.CH1, txtChannel1Rate.Text);
                if (txtChannel2Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel2Rate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.CH2, txtChannel2Rate.Text);
                // The LG210 power comes from cmbTranPower1. The other protocols use their own
                // power lists for the same PWR command.
                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbTranPower1.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);
                // CAD uses rdbtnCADOpen and rdbtnCADClose. The designer starts the pair on Close.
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
                    logger.Trace("CAD is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Only the data part is checked. If no style is selected, the MCU value ends in a
                // comma, for example "12,".
                if (txt210WakeUpData.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupData") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"),
                        TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The MCU value is "data,style". For example, data "12" with the first style gives
                // "12,<style text>".
                oc.AddSave(Cmd.MCU, string.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                // Unlike the LG210 check, this one calls Clear. The queue is still empty here, so
                // the call has no effect.
                if (txtDeviceID.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DeviceID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDeviceID.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                // LORAPROT follows NID as in the LG210 branch, with the value LG220.
                oc.AddSave(Cmd.LORAPROT, "LG220");
                // The application ID is checked only for emptiness. The next line holds the Clear
                // and return on one line.
                if (txtAppId.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("APPID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtAppId.Focus(); OrderCmd.lisSendOrders.Clear(); return;
                }
                oc.AddSave(Cmd.AID, txtAppId.Text);
                if (cmbTranPow220.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbTranPow220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The power item text, such as "20", is sent as the PWR value.
                oc.AddSave(Cmd.PWR, cmbTranPow220.Text);
                if (cmbRate220.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbRate220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The LG220 rate goes out as SPD. LG210 uses SPD1 and SPD2 instead.
                oc.AddSave(Cmd.SPD, cmbRate220.Text);
                if (cmbChannel220.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannel220.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The channel items read like "72(470M)". Only the index before "(" is sent, here
                // "72".
                oc.AddSave(Cmd.CH, cmbChannel220.Text.Split('(')[0]);
                // The LG220 FEC pair lives in panel2. The designer starts it on Off.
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
                    logger.Trace("FEC mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The LG220 CAD pair also starts on Off in the designer.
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
                    logger.Trace("CAD is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                if (txt220WakeUpData.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupData") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"),
                        TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.MCU, string.Format("{0},{1}", txt220WakeUpData.Text, cmb220WakeUpStyle.Text));
            }
            else if (cmbProtolSelect.SelectedIndex == 2)
            {
                // NODE does not send NID. The device ID box is disabled for this protocol in
                // cmbProtolSelect_SelectedIndexChanged.
                oc.AddSave(Cmd.LORAPROT, "NODE");
                // fstrprotle records which work mode was queued. An empty value after the three
                // checks means none was selected.
                string fstrprotle = "";
                // TRANS queues only WMODE here. Its up/down split is handled further down.
                if (rdbtnPtoPTran.Checked)
                {
                    fstrprotle = "TRANS";
                    oc.AddSave(Cmd.WMODE, fstrprotle);
                }
                else if (rdBtnDd.Checked)
                {
                    fstrprotle = "FP";
                    oc.AddSave(Cmd.WMODE, fstrprotle);
                }
                else if (rdbMS.Checked)
                {
                    fstrprotle = "MS";
                    oc.AddSave(Cmd.WMODE, fstrprotle);
                    // Repeat count, repeat interval and master/slave are required only in MS mode.
                    if (txtRepeatNo.Text == "")
                    {
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RepeatNo") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtRepeatNo.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The repeat count is sent as typed, with only an emptiness check.
                    oc.AddSave(Cmd.RSNUM, txtRepeatNo.Text);
                    if (txtRepeatInterval.Text == "")
                    {
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RepeatInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtRepeatInterval.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The repeat interval is sent as SLOT.
                    oc.AddSave(Cmd.SLOT, txtRepeatInterval.Text);
                    // fstrmode2 holds the digit for TMODE: "1" for master, "0" for slave.
                    string fstrmode2 = "";
                    if (rdbtnMaster.Checked)
                    {
                        fstrmode2 = "1";
                    }
                    else if (rdbtnSlave.Checked)
                    {
                        fstrmode2 = "0";
                    }
                    if (fstrmode2 == "")
                    {
                        logger.Trace("Master/Slave mode is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // TMODE is queued only in MS mode, after RSNUM and SLOT.
                    oc.AddSave(Cmd.TMODE, fstrmode2);
                }
                // This check runs after the MS block. With no mode selected, it discards the
                // LORAPROT entry that is already queued.
                if (fstrprotle == "")
                {
                    logger.Trace("Working mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // fstrmode records the chosen power mode. Empty means neither RUN nor WU is
                // checked.
                string fstrmode = "";
                // RUN sends only PMODE. WU also sends WTM.
                if (rdbtnSleepRun.Checked)
                {
                    fstrmode = "RUN";
                    oc.AddSave(Cmd.PMODE, fstrmode);
                }
                else if (rdbtnSleepWu.Checked)
                {
                    fstrmode = "WU";
                    oc.AddSave(Cmd.PMODE, fstrmode);
                    // A wake-up interval is required only when WU power mode is selected.
                    if (txtWakeupInterval.Text == "")
                    {
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtWakeupInterval.Focus();
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                }
                // With no power mode selected, the queue is cleared and nothing is sent.
                if (fstrmode == "")
                {
                    logger.Trace("Master/Slave  is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // FDMODE, and the send channel when it is on, are sent only in TRANS mode. The
                // other modes disable those controls.
                if (rdbtnPtoPTran.Checked)
                {
                    // If neither up/down button is checked in TRANS mode, no FDMODE is queued and
                    // no warning is logged.
                    string fstrfd = "";
                    if (rdbUpDownOpen.Checked)
                    {
                        fstrfd = "ON";
                        oc.AddSave(Cmd.FDMODE, fstrfd);
                        if (cmbSendChannel.Text == "")
                        {
                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            cmbSendChannel.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        // The send channel label "72(470M)" is cut at "(", so TXCH carries "72".
                        oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                    }
                    else if (rdbUpDownClose.Checked)
                    {
                        fstrfd = "OFF";
                        oc.AddSave(Cmd.FDMODE, fstrfd);
                    }
                }
                // The receive channel is required in every NODE mode.
                if (cmbRcvChannel.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbRcvChannel.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The receive channel is sent as CH, using the same index-only form as TXCH.
                oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);
                if (cmbPtoPRate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbPtoPRate.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The node rate item text is sent as SPD.
                oc.AddSave(Cmd.SPD, cmbPtoPRate.Text);
                if (cmbPtoPPwr.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbPtoPPwr.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The node power item text is sent as PWR.
                oc.AddSave(Cmd.PWR, cmbPtoPPwr.Text);
                // fstrfecnode stays empty when neither node FEC button is checked.
                string fstrfecnode = "";
                if (rdbtnPToPFECOpen.Checked)
                {
                    fstrfecnode = "ON";
                }
                else if (rdbtnPToPFECClose.Checked)
                {
                    fstrfecnode = "OFF";
                }
                if (fstrfecnode == "")
                {
                    logger.Trace("FEC  is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // FEC for NODE comes from panel6. The designer defaults it to Close.
                oc.AddSave(Cmd.FEC, fstrfecnode);
                // fstrlbt follows the same pattern for listen-before-talk.
                string fstrlbt = "";
                if (rdbLBTOpen.Checked)
                {
                    fstrlbt = "ON";
                }
                else if (rdbLBTClose.Checked)
                {
                    fstrlbt = "OFF";
                }
                if (fstrlbt == "")
                {
                    logger.Trace("LBT  is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.LBT, fstrlbt);
                // The target address is the last NODE field and is required.
                if (txtTaAddress.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("TaAddress") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtTaAddress.Focus();
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
            }
            // The serial timeout is required for every protocol. An empty value discards
            // everything the branch queued.
            if (txtSPTimeout.Text == "")
            {
                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SpByteInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                txtSPTimeout.Focus();
                OrderCmd.lisSendOrders.Clear();
                return;
            }
            // UARTFT is queued for every protocol, just before the combined UART value.
            oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
            // The UART value has five fields: baud, data bits, stop bits, parity, flow. Example:
            // "9600,8,1,NONE,485". ImportParams expects exactly this count.
            var fstruart = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
            // UART is the last setting, so the Z entry added below follows it directly.
            oc.AddSave(Cmd.UART, fstruart);
            // Nothing is queued only if no branch added a command. When a run starts, the first
            // command is sent at once instead of after the first timer tick.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                // setFlag is set only when a run really starts. UARTFT and UART are queued on
                // every path that reaches here, so the count is at least 2.
                setFlag = true;
                // Z is added with AddQuery, so its reply is handled in the QueryOrder branch of
                // PerformParseOrder. That branch reports SetSuc.
                oc.AddQuery(Cmd.Z);
                TmrSendTimer_Tick(null, null);
            }
        }

        /// <summary>
        ///     函数名：PerformParseOrder
        ///     作用：命令解析重构
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder(string sRcv)
        {
            // Replies with no pending command are ignored here. The receive handler has already
            // logged them.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // Only the head entry is checked. Commands are strictly one at a time, and a reply is
            // always taken to belong to the oldest pending command.
            var curOrderObject = OrderCmd.lisSendOrders[0];
            // Query and save entries are judged by different OrderCmd methods but handle the
            // resulting statuses in the same way.
            switch (curOrderObject.ordertype)
            {
                case orderType.QueryOrder:
                    // GetQueryOrder classifies the reply. The status is stored on the entry, so a
                    // later timer tick also sees it.
                    curOrderObject.orderstatus = oc.GetQueryOrder(sRcv, curOrderObject.ordercmd.ToString());
                    // The return value is discarded, so this call has no effect on curOrderObject.
                    publicFun.DelRN(curOrderObject.ordercmd.ToString());

                    // Only success, failure, the password request and osERR2 are handled. Any
                    // other status leaves the entry for the timer to resend or time out.
                    switch (curOrderObject.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            // The cleaned reply is captured by the posted callback below. Every
                            // control update uses this form.
                            sRcv = publicFun.DelRN(sRcv);
                            // Controls may only be touched on the UI thread, and BeginInvoke needs
                            // a window handle. On a successful query, removing the entry and
                            // sending the next command both happen inside this callback. The next
                            // command therefore goes out only after the previous reply has been
                            // shown.
                            if (IsHandleCreated)
                            {
                                BeginInvoke(new Action(() =>
                                                {
                                                    // fstrResult is reused: first for the cached value,
                                                    // then inside the LORAPROT, WMODE, FEC, CAD and
                                                    // other branches.
                                                    string fstrResult;
                                                    // Z is the last entry SetParam queues. Its reply
                                                    // means every setting before it has been sent, so it
                                                    // is where success is reported, and only if no ERR
                                                    // reply was counted during the run.
                                                    if (curOrderObject.ordercmd != Cmd.Z)
                                                    {
                                                        // ParseQueryRcv extracts the value between the
                                                        // "+CMD:" marker and "OK" for caching. The switch
                                                        // below extracts it again for the control.
                                                        fstrResult = ParseQueryRcv(sRcv, "+" + curOrderObject.ordercmd + ":");
                                                        // Each successful query adds one cache record. A
                                                        // save of the same command later overwrites its
                                                        // param.
                                                        var queryParam = new QueryParam
                                                        {
                                                            cmd = curOrderObject.ordercmd,
                                                            param = fstrResult
                                                        };
                                                        publicFun.lisqueryParams.Add(queryParam);
                                                    }
                                                    else
                                                    {
                                                        // A nonzero count is not reported here. It shows up
                                                        // as SetFail when the tick finds the queue empty.
                                                        if (SetErrParamNum == 0)
                                                        {
                                                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                                        }
                                                    }
                                                    // Z has no case of its own, so for Z only the
                                                    // removal and the next send below happen.
                                                    switch (curOrderObject.ordercmd)
                                                    {
                                                        case Cmd.E:
                                                            // The handler is detached while the device's echo
                                                            // state is shown. Otherwise showing it would send
                                                            // AT+E back to the device.
                                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.E + ":");
                                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                                            break;
                                                        case Cmd.NID:
                                                            // The device ID reply fills txtDeviceID.
                                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID + ":");
                                                            break;
                                                        case Cmd.VER:
                                                            // The version goes into the read-only box. It can
                                                            // only change through a query or an import.
                                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER + ":");
                                                            break;
                                                        // The LORAPROT reply decides which further queries
                                                        // are added. The query run grows while it is in
                                                        // progress. NID, VER and LORAPROT come first, then
                                                        // the protocol-specific list, then UARTFT and UART
                                                        // for every protocol.
                                                        case Cmd.LORAPROT:
                                                            //显示参数
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT + ":");
                                                            // The order here matches ImportParams. Any value
                                                            // other than LG220 or LG210 is treated as NODE
                                                            // (index 2).
                                                            if (fstrResult.Contains("LG220"))
                                                            {
                                                                // Setting SelectedIndex fires
                                                                // cmbProtolSelect_SelectedIndexChanged. That handler
                                                                // sends nothing back to the device because queryFlag
                                                                // is true during a query.
                                                                cmbProtolSelect.SelectedIndex = 1;
                                                                // These queries go to the end of the queue, behind
                                                                // the LORAPROT entry that is removed after this
                                                                // switch. They are sent in the order listed.
                                                                oc.AddQuery(Cmd.AID);
                                                                oc.AddQuery(Cmd.PWR);
                                                                oc.AddQuery(Cmd.SPD);
                                                                oc.AddQuery(Cmd.CH);
                                                                oc.AddQuery(Cmd.FEC);
                                                                oc.AddQuery(Cmd.CAD);
                                                                oc.AddQuery(Cmd.MCU);
                                                            }
                                                            else if (fstrResult.Contains("LG210"))
                                                            {
                                                                // The index change fires the protocol handler, which
                                                                // shows the LG210 groups and, with queryFlag set,
                                                                // writes nothing.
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
                                                                // The NODE list queries FDMODE before CH and CH
                                                                // before TXCH. The CH case depends on this order
                                                                // when it copies the channel to the send box.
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
                                                            // These two are added for every protocol and always
                                                            // end the query run.
                                                            oc.AddQuery(Cmd.UARTFT);
                                                            oc.AddQuery(Cmd.UART);
                                                            break;
                                                        case Cmd.WMODE:
                                                            // Example: a reply carrying TRANS checks rdBtnTc
                                                            // under LG210 and rdbtnPtoPTran under NODE. LG220
                                                            // ignores WMODE.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.WMODE + ":");
                                                            // The reply is routed by the protocol currently
                                                            // selected, because WMODE is shared. LG210 matches
                                                            // with Contains, NODE with exact equality.
                                                            if (cmbProtolSelect.SelectedIndex == 0)
                                                            {
                                                                if (fstrResult.Contains("TRANS"))
                                                                {
                                                                    rdBtnTc.Checked = true;
                                                                }
                                                                else if (fstrResult.Contains("NET"))
                                                                {
                                                                    rdBtnZw.Checked = true;
                                                                }
                                                            }
                                                            else if (cmbProtolSelect.SelectedIndex == 2)
                                                            {
                                                                // Checking a NODE mode fires its handler, so the
                                                                // enable states follow the device's mode.
                                                                if (fstrResult == "TRANS")
                                                                {
                                                                    rdbtnPtoPTran.Checked = true;
                                                                }
                                                                else if (fstrResult == "FP")
                                                                {
                                                                    rdBtnDd.Checked = true;
                                                                }
                                                                else if (fstrResult == "MS")
                                                                {
                                                                    rdbMS.Checked = true;
                                                                }
                                                            }
                                                            break;
                                                        case Cmd.GWID:
                                                            ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID + ":");
                                                            break;
                                                        case Cmd.FEC:
                                                            // FEC is shared by all three protocols. NODE is the
                                                            // else branch, so an unselected protocol also fills
                                                            // the node FEC buttons.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.FEC + ":");
                                                            if (cmbProtolSelect.SelectedIndex == 0)
                                                            {
                                                                if (fstrResult == "ON")
                                                                {
                                                                    rdbtnFecOpen.Checked = true;
                                                                }
                                                                else if (fstrResult == "OFF")
                                                                {
                                                                    rdbtnFecClose.Checked = true;
                                                                }
                                                            }
                                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                                            {
                                                                if (fstrResult == "ON")
                                                                {
                                                                    rdbtn220FecOpen.Checked = true;
                                                                }
                                                                else if (fstrResult == "OFF")
                                                                {
                                                                    rdbtn220FecOff.Checked = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (fstrResult == "ON")
                                                                {
                                                                    rdbtnPToPFECOpen.Checked = true;
                                                                }
                                                                else if (fstrResult == "OFF")
                                                                {
                                                                    rdbtnPToPFECClose.Checked = true;
                                                                }
                                                            }
                                                            break;
                                                        case Cmd.PNUM:
                                                            // PNUM, SPD1 and SPD2 are shown by prefix search in
                                                            // their lists. A value missing from a list clears
                                                            // the selection.
                                                            ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM + ":");
                                                            break;
                                                        case Cmd.SPD1:
                                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1 + ":");
                                                            break;
                                                        case Cmd.SPD2:
                                                            ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2 + ":");
                                                            break;
                                                        case Cmd.CH1:
                                                            // CH1 and CH2 are free text, so the reply text is
                                                            // shown without lookup.
                                                            ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.CH1 + ":");
                                                            break;
                                                        case Cmd.CH2:
                                                            ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.CH2 + ":");
                                                            break;
                                                        // PWR is shared by all three protocols. The selected
                                                        // protocol picks which power combo box shows the
                                                        // value.
                                                        case Cmd.PWR:
                                                            // PWR goes to one of three lists, matching the
                                                            // AddSave choice in SetParam.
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
                                                            // CAD is shown only for LG210 and LG220. The NODE
                                                            // layout has no CAD buttons.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.CAD + ":");
                                                            if (cmbProtolSelect.SelectedIndex == 0)
                                                            {
                                                                if (fstrResult.Contains("OFF"))
                                                                {
                                                                    rdbtnCADClose.Checked = true;
                                                                }
                                                                else if (fstrResult.Contains("ON"))
                                                                {
                                                                    rdbtnCADOpen.Checked = true;
                                                                }
                                                            }
                                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                                            {
                                                                if (fstrResult.Contains("OFF"))
                                                                {
                                                                    rdbtn220CADOff.Checked = true;
                                                                }
                                                                else if (fstrResult.Contains("ON"))
                                                                {
                                                                    rdbtn220CADOpen.Checked = true;
                                                                }
                                                            }
                                                            break;
                                                        case Cmd.AID:
                                                            ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID + ":");
                                                            break;
                                                        case Cmd.RSNUM:
                                                            // RSNUM is parsed and assigned directly, which has
                                                            // the same effect as ShowTextBox.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM + ":");
                                                            txtRepeatNo.Text = fstrResult;
                                                            break;
                                                        case Cmd.SLOT:
                                                            ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT + ":");
                                                            break;
                                                        // "0" checks slave and "1" checks master. Any other
                                                        // value leaves both as they were.
                                                        case Cmd.TMODE:
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.TMODE + ":");
                                                            if (fstrResult == "0")
                                                            {
                                                                rdbtnSlave.Checked = true;
                                                            }
                                                            else if (fstrResult == "1")
                                                            {
                                                                rdbtnMaster.Checked = true;
                                                            }
                                                            break;
                                                        // Checking WU fires rdbtnSleepWu_CheckedChanged,
                                                        // which enables the interval box before the WTM
                                                        // reply fills it.
                                                        case Cmd.PMODE:
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.PMODE + ":");
                                                            if (fstrResult == "RUN")
                                                            {
                                                                rdbtnSleepRun.Checked = true;
                                                            }
                                                            else if (fstrResult == "WU")
                                                            {
                                                                rdbtnSleepWu.Checked = true;
                                                            }
                                                            break;
                                                        case Cmd.SPD:
                                                            // LG210 has no SPD query, so index 0 is skipped
                                                            // here.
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
                                                                // Example: the reply "72" prefix-matches "72(470M)".
                                                                // queryFlag is set, so the channel handler returns
                                                                // before its dialog.
                                                                ShowCombox(cmbChannel220, sRcv, "+" + Cmd.CH + ":");
                                                            }
                                                            else if (cmbProtolSelect.SelectedIndex == 2)
                                                            {
                                                                // For NODE the reply fills the receive channel. It
                                                                // also fills the send channel while up/down split is
                                                                // off, because both then use the same channel.
                                                                ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.CH + ":");
                                                                // FDMODE is queried before CH, so this radio already
                                                                // reflects the device when the CH reply arrives.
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
                                                        // WTM fills the node interval box for NODE, and the
                                                        // cmb220WakeUp text box for LG220.
                                                        case Cmd.WTM:
                                                            if (cmbProtolSelect.SelectedIndex == 2)
                                                            {
                                                                ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM + ":");
                                                            }
                                                            else if (cmbProtolSelect.SelectedIndex == 1)
                                                            {
                                                                ShowTextBox(cmb220WakeUp, sRcv, "+" + Cmd.WTM + ":");
                                                            }
                                                            break;
                                                        case Cmd.MCU:
                                                            // MCU is queried for LG210 and LG220 only.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.MCU + ":");
                                                            // The MCU reply is "data,style", for example "12,1".
                                                            // It fills both the LG210 and LG220 wake-up
                                                            // controls. Any other field count leaves them
                                                            // unchanged.
                                                            var fstrmcu = fstrResult.Split(',');
                                                            if (fstrmcu.Length == 2)
                                                            {
                                                                txt210WakeUpData.Text = fstrmcu[0];
                                                                // The style is found by prefix. A style text missing
                                                                // from the two designer items clears the selection.
                                                                cmb210WakeUpStyle.SelectedIndex = cmb210WakeUpStyle.FindString(fstrmcu[1]);
                                                                txt220WakeUpData.Text = fstrmcu[0];
                                                                cmb220WakeUpStyle.SelectedIndex = cmb220WakeUpStyle.FindString(fstrmcu[1]);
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
                                                            // The address reply is shown as text.
                                                            ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR + ":");
                                                            break;
                                                        case Cmd.TXCH:
                                                            // TXCH is queried after CH, so its value replaces
                                                            // whatever the CH case copied into the send channel.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.TXCH + ":");
                                                            cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(fstrResult);
                                                            break;
                                                        case Cmd.FDMODE:
                                                            // ON or OFF checks the matching button, and
                                                            // rdbUpDownOpen_CheckedChanged updates the send
                                                            // channel's Enabled state.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE + ":");
                                                            if (fstrResult == "ON")
                                                            {
                                                                rdbUpDownOpen.Checked = true;
                                                            }
                                                            else if (fstrResult == "OFF")
                                                            {
                                                                rdbUpDownClose.Checked = true;
                                                            }
                                                            break;
                                                        case Cmd.LBT:
                                                            // LBT uses exact ON and OFF, like the other node
                                                            // switches.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.LBT + ":");
                                                            if (fstrResult == "ON")
                                                            {
                                                                rdbLBTOpen.Checked = true;
                                                            }
                                                            else if (fstrResult == "OFF")
                                                            {
                                                                rdbLBTClose.Checked = true;
                                                            }
                                                            break;
                                                        case Cmd.UARTFT:
                                                            // The serial timeout reply is shown as text.
                                                            ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.UARTFT + ":");
                                                            break;
                                                        case Cmd.UART:
                                                            // The reply is split on commas into the same field
                                                            // order SetParam sends.
                                                            fstrResult = ParseQueryRcv(sRcv, "+" + Cmd.UART + ":");
                                                            // The UART reply may carry 4 or 5 comma-separated
                                                            // fields. Only the 5-field form sets flow control.
                                                            // Example: "9600,8,1,NONE,485" sets all five combo
                                                            // boxes.
                                                            var fstruart = fstrResult.Split(',');
                                                            if (fstruart.Length == 4)
                                                            {
                                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(fstruart[0]);
                                                                cmbData.SelectedIndex = cmbData.FindString(fstruart[1]);
                                                                cmbStop.SelectedIndex = cmbStop.FindString(fstruart[2]);
                                                                cmbCheck.SelectedIndex = cmbCheck.FindString(fstruart[3]);
                                                            }
                                                            else if (fstruart.Length == 5)
                                                            {
                                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(fstruart[0]);
                                                                cmbData.SelectedIndex = cmbData.FindString(fstruart[1]);
                                                                cmbStop.SelectedIndex = cmbStop.FindString(fstruart[2]);
                                                                cmbCheck.SelectedIndex = cmbCheck.FindString(fstruart[3]);
                                                                // The flow field is found by prefix here.
                                                                // ImportParams compares it to "485" instead.
                                                                cmbFlow.SelectedIndex = cmbFlow.FindString(fstruart[4]);
                                                            }
                                                            break;
                                                    }
                                                    // The entry is removed only after its reply has been
                                                    // shown. The next send is then started directly
                                                    // instead of waiting up to 6 s for the timer.
                                                    OrderCmd.lisSendOrders.Remove(curOrderObject);
                                                    TmrSendTimer_Tick(null, null);
                                                }));
                            }
                            // Without a window handle, the entry stays at the head with status
                            // osSuccess. The next timer tick removes it without updating any
                            // control.
                            break;
                        // A failed command drops the whole queue. The next tick then finds it
                        // empty and ends the run.
                        case orderStatus.osFailure:
                            // The tick that follows finds the queue empty, resets both flags and
                            // reports SetFail if any ERR was counted.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        // The device wants a password. If the user enters one, a PASSLOGIN command goes
                        // in front of the current entry and the current entry is reset to New. The
                        // queue then sends PASSLOGIN first and resends the original command after it.
                        // Example queue: [PASSLOGIN=****, PWR?].
                        case orderStatus.osERR0:
                            string strPassword;
                            // The dialog is modal and runs on the UI thread, because
                            // PerformParseOrder is reached through BeginInvoke.
                            if (MyMessageBox.ShowPasswordDialog(this, out strPassword))
                            {
                                // Resetting to osUnExcuted makes the tick send the entry as new
                                // after PASSLOGIN succeeds, with its retry counter back at 0.
                                curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                // If the entry that asked for a password is PASSLOGIN itself, its text is
                                // replaced instead of queuing a second one.
                                if (curOrderObject.ordercmd != Cmd.PASSLOGIN)
                                {
                                    // The login entry is a QueryOrder with SentNum 3, so it gets
                                    // the same retries as any other command.
                                    orderObject temp = new orderObject()
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    // Inserted at index 0, the login becomes the head and is the
                                    // next command sent.
                                    OrderCmd.lisSendOrders.Insert(0, temp);
                                }
                                else
                                {
                                    // Reusing the entry keeps a single login in the queue when the
                                    // device rejects a password and asks again.
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword);
                                }
                                // The direct tick sends the login at once instead of waiting up to
                                // 6000 ms.
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                // Cancelling the dialog drops the whole run. The next tick ends it
                                // and resets the flags.
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        // Pass means the reply was accepted but needs no display. The entry is
                        // dropped and the next one is sent.
                        case orderStatus.osERR2:
                            // osERR2 gets the same handling in both branches: the entry is dropped
                            // and the next one is sent.
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
                case orderType.SaveOrder:
                    // GetSaveOrder judges the reply against the command name, the same way
                    // GetQueryOrder does for queries.
                    curOrderObject.orderstatus = oc.GetSaveOrder(sRcv, curOrderObject.ordercmd.ToString());
                    publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            // After a setting is saved, the cached query result for the same
                            // command is updated. The cache then holds the value just written.
                            // Example: SentText "AT+PWR=20\r\n" gives param "20".
                            var obj = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == curOrderObject.ordercmd);
                            if (obj != null)
                            {
                                // For channel commands the cached value becomes the bare index,
                                // for example "72", because that is what SetParam sent.
                                obj.param = curOrderObject.SentText.Replace("AT+" + curOrderObject.ordercmd + "=", "").Replace("\r\n", "");
                            }
                            // The entry is removed before the next send. The tick then acts on the
                            // following entry.
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osFailure:
                            // Clearing here ends the set run at the next tick.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR0:
                            string strPassword;
                            // The inserted login is a QueryOrder even though the current entry is
                            // a save. Its success reply is handled in the query branch.
                            if (MyMessageBox.ShowPasswordDialog(this, out strPassword))
                            {
                                curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                if (curOrderObject.ordercmd != Cmd.PASSLOGIN)
                                {
                                    orderObject temp = new orderObject()
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    OrderCmd.lisSendOrders.Insert(0, temp);
                                }
                                else
                                {
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword);
                                }
                                TmrSendTimer_Tick(null, null);
                            }
                            else
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            break;
                        case orderStatus.osERR2:
                            // The save entry is dropped and the next setting is sent at once.
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Drives the command queue one step per call, acting only on the head entry. It runs on
        /// each timer tick, every 6000 ms as set in the designer, and is also called directly to
        /// send at once. The timer is turned off on entry and back on in the finally block, so a
        /// slow step is never re-entered by the next tick.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The finally block below turns the timer back on, through Invoke so that it happens
            // on the UI thread. Without this line, a tick could arrive while a write is still in
            // progress.
            tmrSendTimer.Enabled = false;
            // Enabled goes false and then true on every call, so each step, timed or direct,
            // restarts the 6000 ms countdown. The next automatic tick comes 6 s after the last
            // step.
            try
            {
                // An empty queue ends the current query or set run. Both flags are cleared so
                // QueryParam and SetParam accept new work. SetErrParamNum goes to -1, so the
                // SetSuc check on a later Z reply fails unless a new run resets the count to 0
                // first.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    // A query run never counts ERR replies, so this warning appears only at the
                    // end of a set run with at least one ERR.
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    // The return still reaches finally, so the timer stays on and keeps ticking
                    // with an empty queue. Each idle tick repeats this reset, and SetErrParamNum
                    // is already -1, so SetFail is not repeated.
                    return;
                }
                // Only the head entry is examined. Entries behind it wait until it is removed.
                var curOrderObject = OrderCmd.lisSendOrders[0];
                switch (curOrderObject.orderstatus)
                {
                    // First send of an entry. The retry counter restarts at 0 and the state
                    // becomes Sending, so later ticks count resends instead of sending it as new
                    // again.
                    case orderStatus.osUnExcuted:
                        // orderSendNum is one field for the whole panel. Resetting it here ties
                        // the count to the current head entry.
                        orderSendNum = 0;
                        // The status changes before Write. If Write throws, the next tick treats
                        // the entry as already sent and counts a resend.
                        curOrderObject.orderstatus = orderStatus.osWaitResult;
                        // The 100 ms pause blocks the calling thread. Both on a timer tick and in
                        // a posted parse callback that is the UI thread.
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(curOrderObject.SentText);
                        break;
                    case orderStatus.osFailure:
                        // A failure already recorded on the head entry ends the run. The next tick
                        // resets the flags.
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.osSuccess:
                        // This removes an entry left in osSuccess, for example when the parse
                        // callback could not be posted.
                        OrderCmd.lisSendOrders.Remove(curOrderObject);
                        break;
                    // Resends until orderSendNum reaches SentNum. With SentNum = 3 and the 6000 ms
                    // interval, writes go out at about 0, 6, 12 and 18 s. The tick at 24 s marks
                    // the entry TimeOut, and the tick at 30 s clears the queue and logs.
                    case orderStatus.osWaitResult:
                        // Example with SentNum 3: the counter goes 1, 2, 3 over three resends. The
                        // fourth waiting tick finds 3 and switches to timeout.
                        if (orderSendNum >= curOrderObject.SentNum)
                        {
                            curOrderObject.orderstatus = orderStatus.osRequestTimeout;
                        }
                        else
                        {
                            // The counter is raised before the write, so it counts resends already
                            // made, not counting the first send.
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(curOrderObject.SentText);
                        }
                        break;
                    // A timeout drops the whole queue, not just this entry. Later commands may
                    // depend on this one, such as the protocol-specific queries added after
                    // LORAPROT.
                    case orderStatus.osRequestTimeout:
                        // The entry is captured in curOrderObject, so it can still be logged after
                        // the list is cleared.
                        OrderCmd.lisSendOrders.Clear();
                        // The password command is logged as "AT+PASSLOGIN=***" so the password typed by
                        // the user never reaches the log.
                        var fstrSent = curOrderObject.ordercmd == Cmd.PASSLOGIN ? "AT+" + Cmd.PASSLOGIN + "=***" : curOrderObject.SentText;
                        // Example: "AT+PWR=20\r\n" is logged as "AT+PWR=20" followed by the
                        // localized timeout text.
                        logger.Trace(fstrSent.Replace("\r", "").Replace("\n", "") + Localization.LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The queue is left as it was, so the same head entry is handled again on the next
                // tick.
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
                // Invoke blocks until the UI thread runs the delegate. This line runs in finally,
                // so the timer is restarted even after an exception has been logged.
                Invoke(new MethodInvoker(() => { tmrSendTimer.Enabled = true; }));
            }
        }

        /// <summary>
        ///     转换rcv到需要格式
        /// </summary>
        /// <param name="rcv">来自串口的数据</param>
        /// <param name="splitstr">需要分割的字符串</param>
        /// <returns>滤波后的字符串</returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            string strTemp = "";
            // The marker is passed with a backslash in front, together with "OK", to MidStrEx_New.
            // ShowTextBox and ShowCombox use the same call.
            strTemp = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            return strTemp;
        }

        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string strTemp = "";
            // The extracted value replaces the whole text box content. An empty result empties the
            // box.
            strTemp = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = strTemp;
        }

        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string strTemp = "";
            // The reply is upper-cased first, so "on" and "On" also match.
            strTemp = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            // Only an exact ON or OFF changes the box. Any other result leaves it as it was.
            if (strTemp == "ON")
            {
                chb.Checked = true;
            }
            else if (strTemp == "OFF")
            {
                chb.Checked = false;
            }
        }

        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string strTemp = "";
            strTemp = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            // Checked in this order, so a value containing both ON and OFF checks rb1.
            if (strTemp.Contains("NETWOEK_OFF") || (strTemp.Contains("ON") && !strTemp.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (strTemp.Contains("NETWOEK_ON") || strTemp.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// A value missing from the list gives FindString -1 and clears the selection.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string strTemp = "";
            strTemp = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            // FindString returns the first item that starts with the text, without regard to case.
            // Example: "7" matches "7(405M)" at index 7 before "70(468M)".
            int index = cmb.FindString(strTemp);
            cmb.SelectedIndex = index;
        }

        private void rdbtnProLg210_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignored during a query, when the device is only filling in values. Otherwise the dialog
        /// is shown unless the stored dontModify value is "True". An empty value always shows it.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During a query, channel changes come from device replies and need no confirmation.
            if (queryFlag)
            {
                return;
            }
            // The setting is read on every change, so toggling checkBox1 takes effect for the next
            // change without a reload.
            var str1 = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            // produModel is set before the dialog opens, and the dialog may read it.
            publicFun.produModel = "LG206LH20";
            if (str1 == "")
            {
                (new MessageBoxEx()).ShowDialog();
                return;
            }
            // Only "False" reaches this dialog. "True" skips it. The index is already changed, and
            // this handler ignores whatever the dialog returns.
            if (!Boolean.Parse(str1))
            {
                (new MessageBoxEx()).ShowDialog();
            }
        }

        /// <summary>
        /// Sends echo on or off at once, outside the command queue. The designer starts the box
        /// checked.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (null == CommandSender.Instance)
            {
                return;
            }
            // A closed port leaves the box in its new state even though nothing was sent.
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            // The write bypasses the queue. During a run, its reply reaches PerformParseOrder and
            // is judged against whatever entry is at the head.
            if (chbE.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }

        /// <summary>
        /// Point-to-point (Dd) disables up/down split and the send channel, and also turns off the
        /// master/slave and repeat fields.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            // This line runs on both check and uncheck. Leaving Dd enables the split buttons and
            // the send channel again.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;
            // Only checking Dd disables the MS fields. Unchecking leaves them to the newly chosen
            // mode's handler.
            if (rdBtnDd.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                // WU is allowed again here because MS mode disables it.
                rdbtnSleepWu.Enabled = true;
            }
        }

        /// <summary>
        /// Only TRANS mode enables up/down split and the send channel.
        /// </summary>
        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            // The split controls follow TRANS on both check and uncheck.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;
            // Like Dd, TRANS disables the master/slave and repeat fields and allows WU.
            if (rdbtnPtoPTran.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }

        /// <summary>
        /// MS mode enables the master/slave and repeat fields. It forces RUN power mode, because WU
        /// is disabled here.
        /// </summary>
        private void rdbMS_CheckedChanged(object sender, EventArgs e)
        {
            // MS disables the split buttons and the send channel. SetParam sends FDMODE only in
            // TRANS mode.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdbMS.Checked;
            if (rdbMS.Checked)
            {
                rdbtnMaster.Enabled = true;
                rdbtnSlave.Enabled = true;
                txtRepeatNo.Enabled = true;
                txtRepeatInterval.Enabled = true;
                rdbtnSleepWu.Enabled = false;
                // Checking RUN unchecks WU, whose handler then disables the wake-up interval box.
                rdbtnSleepRun.Checked = true;
            }
        }

        /// <summary>
        /// UIinit runs first. The up/down handler is then called by hand so the send channel's
        /// Enabled state matches the up/down default.
        /// </summary>
        private void FENRINIX_LG206_LPanel_Load(object sender, EventArgs e)
        {
            // UIinit fills the lists and sets the defaults. Its protocol default may already write
            // to an open port.
            UIinit();
            // With the designer default Close checked, this disables the send channel.
            rdbUpDownOpen_CheckedChanged(null, null);
            // The tooltip text is taken from the current language at load. A later language change
            // does not update it.
            toolTip1.SetToolTip(cmbRcvChannel, Localization.LanguageManager.Instance.getLocaltionStr("Channelhint"));

        }

        /// <summary>
        /// The send channel is editable only while up/down split is on.
        /// </summary>
        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons share this handler, so it runs once for each button on every switch. If
            // neither is checked, Enabled is left as it was.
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
        /// Stores the checkbox as "True" or "False". The channel handlers parse this value with
        /// Boolean.Parse.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // bool.ToString gives "True" or "False", the only strings Boolean.Parse accepts in the
            // channel handlers and UIinit.
            OperateIniFile.WriteIniPara("LG206LH20", "dontModify", checkBox1.Checked.ToString());
        }

        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by the receive and send channel lists. A query suppresses the dialog the same
            // way as for the LG220 channel.
            if (queryFlag)
            {
                return;
            }
            // The value is read fresh on each change, so checkBox1 changes apply at once.
            var str1 = OperateIniFile.ReadInIPara("LG206LH20", "dontModify");
            publicFun.produModel = "LG206LH20";
            // A missing or empty setting always shows the dialog, as for the LG220 channel.
            if (str1 == "")
            {
                (new MessageBoxEx()).ShowDialog();
                return;
            }
            if (!Boolean.Parse(str1))
            {
                (new MessageBoxEx()).ShowDialog();
            }
        }

        /// <summary>
        /// Shows the group boxes for the selected protocol. When not in a query run and the port is
        /// open, the new protocol is also written to the device immediately, outside the command
        /// queue.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each protocol shows its own groups and hides the others. grpBasicParam and
            // groupBox10 are not touched here.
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
                // The device ID is disabled for NODE, matching SetParam, which sends no NID for
                // that protocol.
                txtDeviceID.Enabled = false;
                grp_workMode.Visible = false;
                grp_loraParams210.Visible = false;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = true;
                gp_P_loraParam.Visible = true;
            }
            else
            {
                // With no selection, only the device ID box changes. Group visibility stays as it
                // was.
                txtDeviceID.Enabled = false;
            }
            // During a query run the index is set from the device's own reply, so nothing is
            // written back.
            if (!queryFlag)
            {
                if (null != CommandSender.Instance)
                {
                    // A closed port returns after the layout has already changed, so the screen
                    // and the device can differ until the next set run.
                    if (!CommandSender.Instance.IsOpen)
                    {
                        logger.Trace("", TraceType.SPNotOpen);
                        return;
                    }
                    if (cmbProtolSelect.SelectedIndex == 0)
                    {
                        // The protocol write bypasses the queue. Its reply is matched against the
                        // head entry if a set run is in progress.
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
            }
        }

        /// <summary>
        /// The wake-up interval can be edited only in WU power mode. SetParam requires it only in
        /// that mode.
        /// </summary>
        private void rdbtnSleepWu_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the box are enabled together. This runs on both check and uncheck of
            // WU.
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
