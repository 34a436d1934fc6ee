/*
 * Builds the list of device setting commands from the panel's controls and starts sending them.
 * SetParam checks two busy flags and whether parameters were ever read. It then picks the LG210 or
 * TLT16 field set from the protocol combo and walks the fields in a fixed order, queuing one
 * command per field through oc. The first blank or unselected required field logs an error, clears
 * OrderCmd.lisSendOrders and returns. When the queue is not empty at the end, setFlag is raised, a
 * SAVE query is added and the timer handler is called once to push the first command out.
 */
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Windows.Forms;

namespace LG207_H
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Nothing is returned. Success shows only as a non-empty send queue, a raised setFlag and
        /// the first command going out through the timer handler. Every validation failure logs one
        /// error, clears the queue and returns. Because the guard below has already returned
        /// whenever setFlag was up, setFlag is still false on any early return, so the user can
        /// correct the field and simply call again.
        /// </summary>
        public override void SetParam()
        {
            // A query or a previous set is still running. Returning here keeps a second command
            // list from being built while the first is in flight. setFlag is raised below, once
            // commands are queued.
            if (queryFlag || setFlag)
                return;
            // The counter is reset before the read check below, so a call that stops because
            // nothing was read still leaves it at zero.
            SetErrParamNum = 0;
            // Leftover commands from an earlier attempt are dropped, so only what this run queues
            // can be sent.
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            // Settings are only built after the parameters have been read at least once. With
            // nothing read, nothing is queued and the user is told.
            if (publicFun.lisqueryParams.Count == 0)
            {
                // This is the only failure that shows a dialog owned by the panel. Every later
                // field error goes only to logger.Trace.
                MyMessageBox.Show(this, Localization.LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "LG207_H");
                return;
            }

            #region 参数设置
            // Index 0 builds the LG210 command set and index 1 the TLT16 set. Any other index
            // queues nothing, so the send step at the end is skipped.
            if (cmbProtolSelect.SelectedIndex == 0)//协议方式 LG210设置
            {
                //设备ID
                if (txtDeviceID.Text == "")
                {
                    // Each empty-field message is the localized field name followed by the
                    // localized "ControlNull" text. Every empty-field check below uses the same
                    // pattern with its own field key.
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DeviceID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    // Focus moves to the empty box so the user can fill it. Since every check
                    // returns at once, only the first empty field in this order is reported on a
                    // call.
                    txtDeviceID.Focus();
                    // Commands already queued for the fields above are discarded, so no partial
                    // set can be sent.
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    // Returning here happens before any send starts, and setFlag is still down.
                    return;
                }
                // The ID text is only checked for being empty and is sent as typed.
                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                //登录设备类型
                oc.AddSave(Cmd.LORAPROT, "LG210");
                //版本号
                string strdata0;
                // Only Ver1 maps to "0". Any other state, including neither button checked, sends
                // "1".
                if (rdbtnVer1.Checked)
                    strdata0 = "0";
                else
                    strdata0 = "1";
                // The same "0"/"1" mapping is used in the TLT16 branch. Below, Ver2 together with
                // chbAdvSetLG210 also decides whether relay network settings are added.
                oc.AddSave(Cmd.PROTSEL, strdata0);
                //工作方式
                if (rdBtnTc.Checked)
                    oc.AddSave(Cmd.WMODE, "TRANS"); //透传
                else if (rdBtnZw.Checked)
                    oc.AddSave(Cmd.WMODE, "NET"); //组网
                else
                {
                    // No control is focused for an unselected radio pair. Only the log line tells
                    // the user what is missing.
                    logger.Trace("Working mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                //GateWayId
                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("GateWayID") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtLoraGateWayID.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The gateway ID is only checked for being empty and is sent as typed.
                oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);
                //是否启用FEC纠错
                if (cmbFec210.Text == "")
                {
                    // FEC only has to be non-empty. The combo's current text is sent without any
                    // mapping.
                    logger.Trace("FEC mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.FEC, cmbFec210.Text);
                //前导码
                if (cmbPnum.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("PNum") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbPnum.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The preamble text goes out as displayed. No range or number check is made.
                oc.AddSave(Cmd.PNUM, cmbPnum.Text);

                // This check runs before the empty checks for the rates and frequencies. If both
                // rate boxes and both frequency boxes are blank, this error is reported instead of
                // the empty-field one.
                if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && txtChannel1Rate.Text == txtChannel2Rate.Text)
                {
                    // The localized "Ch1Ch2Set" message is logged without focusing either channel
                    // box.
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Ch1Ch2Set"), TraceType.Error);
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                //1通道速率
                if (cmbChannl1Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbChannl1Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Unlike the TLT16 channel boxes, the rate text is not split at '(' and goes out
                // whole.
                oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);

                //2通道速率
                if (cmbChannl2Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbChannl2Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The second rate is queued only after the first was accepted, so channel 1 errors
                // are always reported first.
                oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);
                //1通道频率
                if (txtChannel1Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel1") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtChannel1Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The text of txtChannel1Rate is sent with CH1 and is only checked for being
                // empty.
                oc.AddSave(Cmd.CH1, txtChannel1Rate.Text);


                //2通道频率
                if (txtChannel2Rate.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel2") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtChannel2Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The text of txtChannel2Rate is sent with CH2. The equality check above has
                // already made sure the two channels differ in rate or in this text.
                oc.AddSave(Cmd.CH2, txtChannel2Rate.Text);

                //通信功率
                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbTranPower1.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Only cmbTranPower1 is read for power in the LG210 branch. The TLT16 branch uses
                // its own power combos.
                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);


                //CAD
                if (rdbtnCADOpen.Checked)
                    oc.AddSave(Cmd.CAD, "ON");
                else if (rdbtnCADClose.Checked)
                    oc.AddSave(Cmd.CAD, "OFF");
                else
                {
                    // CAD is sent as "ON" or "OFF". With neither radio button checked, this log
                    // line stops the set, and no control receives focus.
                    logger.Trace("CAD is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                //210唤醒数据
                if (txt210WakeUpData.Text == "")
                {
                    // The wake data box is not focused on error, unlike most empty-field checks.
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupData") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Sent as "data,style". Wake data "A1" with style text "S" becomes "A1,S". The
                // style box is not checked, so an empty style gives "A1,".
                oc.AddSave(Cmd.MCU, string.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));

                //串口超时间隔
                if (txtSPTimeout.Text == "")
                {
                    // The same txtSPTimeout box is also read by the TLT16 Ver1 path, so both paths
                    // share this timeout control.
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SpByteInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtSPTimeout.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The timeout text is sent as typed. No number check is made.
                oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                //串口参数
                string strStxParam = cmbBaudRate.Text + ","
                                     + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                // The serial string joins baud, data bits, stop bits, check and flow in that
                // order, for example "9600,8,1,NONE,NONE". None of the five combos is checked, so
                // blank ones leave empty slots such as "9600,,1,,".
                oc.AddSave(Cmd.UART, strStxParam);
                //DIO地址
                if (txtDIOADDR210.Text == "")
                {
                    // This DIO address box belongs to the LG210 panel. txtDIOADDR is the separate
                    // box used by the TLT16 IO section.
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DIOAddr") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtDIOADDR210.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                        OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // The DIO address is queued for every LG210 set, whatever the version or advanced
                // option.
                oc.AddSave(Cmd.DIOADDR, txtDIOADDR210.Text);

                // Relay network settings are sent only for version 2 with the LG210 advanced
                // options enabled.
                if (rdbtnVer2.Checked && chbAdvSetLG210.Checked)
                {
                    // Index 0 turns the relay network off with "0". Any other index sends
                    // "group,id" as typed, for example "2,7".
                    if (cmbRELAYNET.SelectedIndex == 0)
                    {
                        // "0" is sent whatever the group and id boxes hold.
                        oc.AddSave(Cmd.RELAYNET, "0");
                    }
                    else
                    {
                        // Neither box is checked, so two empty boxes send ",".
                        oc.AddSave(Cmd.RELAYNET, string.Format("{0},{1}", txtRELAYNETGroupNo.Text, txtRELAYNETId.Text));
                    }
                }
            }
            else if (cmbProtolSelect.SelectedIndex == 1)//TLT16
            {
                // The TLT16 path never sends a device ID. The slave type is fixed to "NODE" here.
                oc.AddSave(Cmd.LORAPROT, "NODE");
                //版本号
                string strdata0;
                // The version radio buttons are shared with the LG210 branch and map the same way:
                // Ver1 gives "0", anything else gives "1".
                if (rdbtnVer1.Checked)
                    strdata0 = "0";
                else
                    strdata0 = "1";
                // In this branch the same rdbtnVer1 state also chooses, just below, which of the
                // two TLT16 control groups is read.
                oc.AddSave(Cmd.PROTSEL, strdata0);
                // Ver1 (version value "0") uses the TRANS/FP/MS mode set with its own sleep and
                // relay fields. Otherwise the point-to-point controls are used.
                if (rdbtnVer1.Checked)
                {
                    // strData records which mode button queued WMODE. It stays empty when none is
                    // checked, which the check after the mode chain catches.
                    string strData = "";
                    if (rdbtnPtoPTran.Checked)
                    {
                        strData = "TRANS";
                        // TRANS queues only the mode here. Its relay-enable and send-channel
                        // settings are handled further down.
                        oc.AddSave(Cmd.WMODE, strData);
                    }
                    else if (rdBtnDd.Checked)
                    {
                        // FP needs no extra fields in this chain.
                        strData = "FP";
                        oc.AddSave(Cmd.WMODE, strData);
                    }
                    else if (rdbMS.Checked)
                    {
                        // MS is queued before its repeat and master/slave fields are checked, so a
                        // later failure in this branch must clear the queue, and it does.
                        strData = "MS";
                        oc.AddSave(Cmd.WMODE, strData);
                        //主从中继次数
                        if (txtRepeatNo.Text == "")
                        {
                            // The repeat count is only checked for being empty and is sent as
                            // typed.
                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RepeatNo") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtRepeatNo.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        // Repeat count and interval are only needed in master/slave mode, so they
                        // are queued inside that branch.
                        oc.AddSave(Cmd.RSNUM, txtRepeatNo.Text);
                        //主从中继间隔
                        if (txtRepeatInterval.Text == "")
                        {
                            // The repeat interval text is sent with SLOT.
                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RepeatInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtRepeatInterval.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.SLOT, txtRepeatInterval.Text);
                        // strMS stays empty only if neither master nor slave is checked.
                        string strMS = "";
                        // "1" marks this node as master and "0" as slave. With neither checked,
                        // the check below stops the set.
                        if (rdbtnMaster.Checked)
                            strMS = "1";
                        else if (rdbtnSlave.Checked)
                            strMS = "0";
                        if (strMS == "")
                        {
                            // The log text names the master/slave choice. WMODE, RSNUM and SLOT
                            // already queued are dropped by the Clear on the next line.
                            logger.Trace("Master/Slave mode is not selected", TraceType.Error);
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.TMODE, strMS);
                    }
                    //检查工作方式是否选择
                    if (strData == "")
                    {
                        // This check comes after the MS branch, so it only fires when no mode
                        // button at all is checked.
                        logger.Trace("Working mode is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }

                    //休眠方式
                    string strdata2 = "";
                    // RUN keeps the radio awake with no interval. WU also requires a wake-up
                    // interval.
                    if (rdbtnSleepRun.Checked)//不配置时间，常运行
                    {
                        // RUN sends no wake interval.
                        strdata2 = "RUN";
                        oc.AddSave(Cmd.PMODE, strdata2);
                    }
                    else if (rdbtnSleepWu.Checked)//有间隔常唤醒
                    {
                        strdata2 = "WU";
                        oc.AddSave(Cmd.PMODE, strdata2);
                        //唤醒间隔
                        if (txtWakeupInterval.Text == "")
                        {
                            // WU has already been queued when this check runs. A blank interval
                            // still drops it together with everything else.
                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtWakeupInterval.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        // The wake interval text is sent with WTM as typed.
                        oc.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                    }
                    // strdata2 is still empty only when neither sleep option is checked.
                    if (strdata2 == "")
                    {
                        // This check catches the case where no sleep option is checked. The log
                        // text is written as shown.
                        logger.Trace("Master/Slave  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    //点对点通信方式中继使能
                    if (rdbtnPtoPTran.Checked)
                    {
                        // Relay enable is handled only in TRANS mode. If neither up/down button is
                        // checked, no FDMODE is queued and no error is raised.
                        string strReleyEnabe;
                        if (rdbUpDownOpen.Checked)
                        {
                            strReleyEnabe = "ON";
                            oc.AddSave(Cmd.FDMODE, strReleyEnabe);
                            // A send channel is only required when relaying is on.
                            if (cmbSendChannel.Text == "")
                            {
                                // The send channel must be filled only after relay enable "ON" has
                                // been queued.
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                cmbSendChannel.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // Only the text before the first '(' is sent. "5(abc)" sends "5", and
                            // text without '(' is sent whole.
                            oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                        }
                        else if (rdbUpDownClose.Checked)
                        {
                            // With relay off, no send channel is queued, whatever cmbSendChannel
                            // holds.
                            strReleyEnabe = "OFF";
                            oc.AddSave(Cmd.FDMODE, strReleyEnabe);
                        }
                    }

                    //接收通道
                    if (cmbRcvChannel.Text == "")
                    {
                        // The receive channel is required in every Ver1 mode, unlike the send
                        // channel.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbRcvChannel.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // Same split as the send channel: the channel number before '(' is sent.
                    oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);
                    //通信速率
                    if (cmbPtoPRate.Text == "")
                    {
                        // The rate error uses the "Rate" key. The LG210 branch uses "Rate1" and
                        // "Rate2".
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPtoPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The TLT16 rate is sent with SPD. The LG210 branch sends two rates with SPD1
                    // and SPD2.
                    oc.AddSave(Cmd.SPD, cmbPtoPRate.Text);

                    //通信功率
                    if (cmbPtoPPwr.Text == "")
                    {
                        // Same "Power" key as the LG210 power check, but this one reads
                        // cmbPtoPPwr.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPtoPPwr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // This PWR command carries the point-to-point power text as typed.
                    oc.AddSave(Cmd.PWR, cmbPtoPPwr.Text);

                    //FEC
                    string strFEC = "";
                    // FEC and LBT must each have one of their two buttons checked, or the set
                    // stops here.
                    if (rdbtnPToPFECOpen.Checked)
                        strFEC = "ON";
                    else if (rdbtnPToPFECClose.Checked)
                        strFEC = "OFF";
                    // strFEC is empty only when neither FEC button is checked.
                    if (strFEC == "")
                    {
                        logger.Trace("FEC  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // Here FEC is built from radio buttons as "ON" or "OFF". The LG210 branch
                    // sends the FEC combo text instead.
                    oc.AddSave(Cmd.FEC, strFEC);

                    //LBT
                    string strLBT = "";
                    if (rdbLBTOpen.Checked)
                        strLBT = "ON";
                    else if (rdbLBTClose.Checked)
                        strLBT = "OFF";
                    // strLBT works like strFEC: it is empty only when neither LBT button is
                    // checked.
                    if (strLBT == "")
                    {
                        logger.Trace("LBT  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // LBT is queued after FEC, so the commands keep the order of these checks.
                    oc.AddSave(Cmd.LBT, strLBT);

                    //TA地址
                    if (txtTaAddress.Text == "")
                    {
                        // The TA address is required in every Ver1 mode.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("TaAddress") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtTaAddress.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The address text is sent with ADDR as typed.
                    oc.AddSave(Cmd.ADDR, txtTaAddress.Text);
                    //串口超时时间
                    if (txtSPTimeout.Text == "")
                    {
                        // The shared txtSPTimeout and serial combos are read here, the same
                        // controls the LG210 branch uses.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SpByteInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtSPTimeout.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The timeout is queued before the serial string, matching the LG210 order.
                    oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                    //串口参数
                    string strdata8 = cmbBaudRate.Text + ","
                                        + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                    // Same five-part comma format as the LG210 serial string, built from the same
                    // combos.
                    oc.AddSave(Cmd.UART, strdata8);
                }
                else//透传点点方式
                {
                    // If none of the three mode buttons is checked, no WMODE is queued and no
                    // error is raised.
                    string str = "";
                    // This branch reads only the PP-named controls. None of the Ver1 controls
                    // above are used.
                    if (rdbtnPPTran.Checked)
                    {
                        str = "TRANS";
                        oc.AddSave(Cmd.WMODE, str);
                    }
                    else if (rdbtnPPFixPoint.Checked)
                    {
                        str = "FP";
                        oc.AddSave(Cmd.WMODE, str);
                    }
                    else if (rdbtnPPMasterSlave.Checked)
                    {
                        str = "MS";
                        oc.AddSave(Cmd.WMODE, str);
                    }

                    //主/从节点类型
                    if (rdbtnPPMasterSlave.Checked)
                    {//若是主从方式
                        // TMODE is queued only when master/slave mode is chosen.
                        string str1 = "";
                        // Anything other than master is sent as slave, "0".
                        if (rdbtnPPMaster.Checked)
                        {
                            // Only rdbtnPPMaster gives "1". Any other state gives "0", so no error
                            // is possible here.
                            str1 = "1";
                            oc.AddSave(Cmd.TMODE, str1);
                        }
                        else
                        {
                            str1 = "0";
                            oc.AddSave(Cmd.TMODE, str1);
                        }
                    }
                    //中继方式
                    oc.AddSave(Cmd.RELAY, cmbRelayMode.SelectedIndex.ToString());

                    //TLT16正常通信检查休眠配置信息
                    if (cmbRelayMode.SelectedIndex == 0)
                    {
                        //休眠方式
                        string str2 = "";
                        // If neither RUN nor WU is checked, no PMODE is queued and no error is
                        // raised.
                        if (rdbtnPPRUN.Checked)//不配置时间，常运行
                        {
                            // Sleep settings are queued only when relay index is 0. Any other
                            // relay mode skips PMODE and WTM entirely.
                            str2 = "RUN";
                            oc.AddSave(Cmd.PMODE, str2);
                        }
                        else if (rdbtnPPWU.Checked)//有间隔常唤醒
                        {
                            str2 = "WU";
                            oc.AddSave(Cmd.PMODE, str2);
                        }
                        // This repeats the WU test so that the interval check sits apart from
                        // PMODE. An empty interval still drops the PMODE "WU" just queued.
                        if (rdbtnPPWU.Checked)
                        {
                            //唤醒间隔
                            if (txtPPWakeupTime.Text == "")
                            {
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("WakeupInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtPPWakeupTime.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The wake interval text is sent with WTM as typed.
                            oc.AddSave(Cmd.WTM, txtPPWakeupTime.Text);
                        }
                    }

                    //通信速率
                    if (cmbPPRate.Text == "")
                    {
                        // The rate check comes after the sleep section, so sleep errors are
                        // reported before rate errors.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Rate") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The rate text is sent with SPD as typed.
                    oc.AddSave(Cmd.SPD, cmbPPRate.Text);
                    //接收信道
                    if (cmbPPRcbCH.Text == "")
                    {
                        // The channel error uses the shared "Channel" key.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Channel") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPRcbCH.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The channel number before '(' is sent, as in the other channel boxes.
                    oc.AddSave(Cmd.CH, cmbPPRcbCH.Text.Split('(')[0]);
                    //通信功率
                    if (cmbPPPower.Text == "")
                    {
                        // Power is checked and queued after the channel.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Power") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPPower.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // This PWR command carries the PP power text.
                    oc.AddSave(Cmd.PWR, cmbPPPower.Text);
                    //TA地址
                    if (txtPPDesAddr.Text == "")
                    {
                        // The destination address reuses the "TaAddress" message key of the Ver1
                        // path.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("TaAddress") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtPPDesAddr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The address text is sent with ADDR. The FEC command that follows is queued
                    // from cmbPPForCoError's text with no empty check, so a blank combo sends an
                    // empty FEC value.
                    oc.AddSave(Cmd.ADDR, txtPPDesAddr.Text);
                    //FEC
                    oc.AddSave(Cmd.FEC, cmbPPForCoError.Text);
                    //LBT
                    string str3 = "";
                    // If neither LBT option is checked, no LBT command is queued.
                    if (rdbtnPPLBTOpen.Checked)
                    {
                        // LBT is sent as "ON" or "OFF" from the PP LBT buttons.
                        str3 = "ON";
                        oc.AddSave(Cmd.LBT, str3);
                    }
                    else if (rdbtnPPLBTClose.Checked)
                    {
                        str3 = "OFF";
                        oc.AddSave(Cmd.LBT, str3);
                    }
                    //串口超时时间
                    if (txtPPSpInterval.Text == "")
                    {
                        // The serial timeout for this branch comes from txtPPSpInterval, not the
                        // shared txtSPTimeout.
                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SpByteInterval") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtPPSpInterval.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                            OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // The timeout text is sent with UARTFT as typed.
                    oc.AddSave(Cmd.UARTFT, txtPPSpInterval.Text);
                    //串口参数
                    string str4 = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                    // Same "baud,data,stop,check,flow" layout as the other paths, built from the
                    // PP combos without checks.
                    oc.AddSave(Cmd.UART, str4);

                    //TLT8高级信息存在
                    if (chbAdvSet.Checked && rdbtnRssiClose.Checked)
                    {
                        // Resend count, LoRa packet and address-data settings are sent as indexes
                        // or raw text without range checks.
                        oc.AddSave(Cmd.RESEND, cmbResendNum.SelectedIndex.ToString());

                        // The advanced block is entered only when chbAdvSet is checked and the
                        // RSSI "close" button is selected.
                        string ch;
                        // Only the "open" button sends "1". Everything else, including no
                        // selection, sends "0".
                        if (rdbtnSendOkOpen.Checked)
                            ch = "1";
                        else
                            ch = "0";

                        // SENDOK is queued right after RESEND, ahead of the packet and data-mode
                        // settings.
                        oc.AddSave(Cmd.SENDOK, ch);
                        // The packet size goes out as the combo's text. The data mode on the next
                        // line goes out as an index number.
                        oc.AddSave(Cmd.MTU, cmbLoRaPack.Text);
                        oc.AddSave(Cmd.DATAMODE, cmbAddData.SelectedIndex.ToString());
                        // The no-data restart time is the only advanced field checked for being
                        // empty.
                        if (txtNoDataRestart.Text == "")
                        {
                            logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("NoDataTimeoutRestart") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtNoDataRestart.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                                OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        // The restart time text is sent with RFTO. The relay mode index is then
                        // queued once more, so with advanced settings on the queue holds a second
                        // RELAY command.
                        oc.AddSave(Cmd.RFTO, txtNoDataRestart.Text);
                        //中继方式
                        oc.AddSave(Cmd.RELAY, cmbRelayMode.SelectedIndex.ToString());
                        //当重传次数是0 且中继方式不等于0 是配置中继信息
                        if (cmbResendNum.SelectedIndex == 0 && cmbRelayMode.SelectedIndex > 0)
                        {
                            // Relay group and rules are added only when resend index is 0 and
                            // relay index is above 0. For example, resend 0 with relay 1 adds
                            // them, while resend 2 or relay 0 skips them.
                            if (txtRelayGID.Text == "")
                            {
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RelayGroupNum") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtRelayGID.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The group text is sent with RELAYGID before the rules are checked,
                            // so a rule error still drops it.
                            oc.AddSave(Cmd.RELAYGID, txtRelayGID.Text);
                            // Both rule boxes must be filled before their values are compared.
                            if (txtRelayRule1.Text == "" || txtRelayRule2.Text == "")
                            {
                                // Focus goes to the first rule box even when only the second one
                                // is empty.
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RelayRules") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtRelayRule1.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // Both rules must be "0" or both must be something other than "0".
                            // "0","0" and "3","5" pass, "0","5" is rejected. This is a text
                            // comparison, so "00" counts as not "0".
                            if (txtRelayRule1.Text == "0" && txtRelayRule2.Text == "0" || txtRelayRule1.Text != "0" && txtRelayRule2.Text != "0")
                            { }
                            else
                            {
                                // A mixed pair, one "0" and one not, logs the localized
                                // "Info_RelayRulesNo" message and drops the queue.
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("Info_RelayRulesNo"), TraceType.Error);
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The two rules are joined as "rule1,rule2", for example "3,5".
                            string strlist = String.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text);
                            // RELAYRULE is the last command in the advanced block.
                            oc.AddSave(Cmd.RELAYRULE, strlist);
                        }
                    }
                    //环境测试
                    if (chbEnvTest.Checked)
                    {
                        // Off sends "0", RSSI sends "1", and any other state sends "2".
                        string ch1;
                        // The advanced block above needs rdbtnRssiClose, so when both that block
                        // and the environment test run, this always sends "0".
                        if (rdbtnRssiClose.Checked)
                            ch1 = "0";
                        else if (rdbtnRssi.Checked)
                            ch1 = "1";
                        else
                            ch1 = "2";
                        // The environment test value goes out with LORACSQ after all advanced
                        // settings.
                        oc.AddSave(Cmd.LORACSQ, ch1);
                    }

                    //IO模块信息
                    if (chbIO.Checked)
                    {
                        // Index 0 turns DIO off. Index 1 sends NOFOLLOW and the full DIO setup.
                        // Other indexes queue nothing more for DIO.
                        if (cmbDIO.SelectedIndex == 0)
                        {
                            // DIO "OFF" ends the IO section. None of the DIO address, group or
                            // rule fields are read.
                            oc.AddSave(Cmd.DIO, "OFF");
                        }
                        else if (cmbDIO.SelectedIndex == 1)
                        {
                            // NOFOLLOW is queued before the DIO fields are checked, so an empty
                            // DIO field drops it together with the rest.
                            oc.AddSave(Cmd.DIO, "NOFOLLOW");
                            //目标地址
                            if (txtDIOADDR.Text == "")
                            {
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DIOAddr") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtDIOADDR.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The target address text is sent with DIOADDR as typed.
                            oc.AddSave(Cmd.DIOADDR, txtDIOADDR.Text);
                            //DIO传送组号
                            if (txtDIOGROUP.Text == "")
                            {
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DIOGroup") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtDIOGROUP.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The group text is sent with DIOGROUP as typed.
                            oc.AddSave(Cmd.DIOGROUP, txtDIOGROUP.Text);
                            //DIO传送输入反转
                            if (cmbDIINVERT.SelectedIndex == 0)
                            {
                                // Index 0 sends "OFF". Any other index, including -1 for no
                                // selection, sends "ON".
                                oc.AddSave(Cmd.DIINVERT, "OFF");
                            }
                            else
                            {
                                oc.AddSave(Cmd.DIINVERT, "ON");
                            }
                            //DIO传送间隔时间
                            if (txtDITIME.Text == "")
                            {
                                logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DIOTime") + Localization.LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtDITIME.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                    OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // The interval text is sent with DITIME. It is the last DIO field
                            // checked for being empty.
                            oc.AddSave(Cmd.DITIME, txtDITIME.Text);
                            // Index 0 configures UART output and the fault behaviour. Indexes 1
                            // and 2 send the FOLLOW mode and choose the local mode instead.
                            if (cmbFDIOPEN.SelectedIndex == 0)//本地打开
                            {
                                //DIO启动UART串口输出       URTEN
                                if (cmbDIOUART.SelectedIndex == 0)
                                {
                                    // Index 0 sends "OFF". Any other index sends "ON".
                                    oc.AddSave(Cmd.DIOUART, "OFF");
                                }
                                else
                                {
                                    oc.AddSave(Cmd.DIOUART, "ON");
                                }
                                //故障处理方式   SAVE
                                if (cmbDOSAVE.SelectedIndex == 0)
                                {
                                    // Index 0 gives KEEP and 1 gives CLOSE. Any other index,
                                    // including -1, gives OPEN.
                                    oc.AddSave(Cmd.DOSAVE, "KEEP");
                                }
                                else if (cmbDOSAVE.SelectedIndex == 1)
                                {
                                    oc.AddSave(Cmd.DOSAVE, "CLOSE");
                                }
                                else
                                {
                                    oc.AddSave(Cmd.DOSAVE, "OPEN");
                                }
                            }
                            else if (cmbFDIOPEN.SelectedIndex == 1)//引脚控制
                            {
                                // This FOLLOW is queued after the NOFOLLOW sent above, so both go
                                // out in that order.
                                oc.AddSave(Cmd.DIO, "FOLLOW");//DIO模块工作模式  跟随本地打开
                                // Index 1 sends FDIOPEN "OFF" and the final branch sends "ON".
                                // Neither of these branches queues DIOUART or DOSAVE.
                                oc.AddSave(Cmd.FDIOPEN, "OFF");//本地关闭
                            }
                            else
                            {
                                oc.AddSave(Cmd.DIO, "FOLLOW");//DIO模块工作模式  跟随本地打开
                                // Every index other than 0 and 1, including -1, lands here and
                                // sends FOLLOW with FDIOPEN "ON".
                                oc.AddSave(Cmd.FDIOPEN, "ON");//本地打开
                            }
                            //本地工作模式F_DMODE
                            if (cmbFDIMODE.SelectedIndex == 0)
                            {//控制系统的远程开关
                                // The local mode is chosen from cmbFDIMODE whatever local-open
                                // option was picked above.
                                oc.AddSave(Cmd.FDIMODE, "SWITCH");
                                //F_DORULE
                                if (cmbFDIORULEopenclose.SelectedIndex == 0)
                                {
                                    // Index 0 sends "SWITCH,FORWARD". Any other index sends
                                    // "SWITCH,INVERT".
                                    oc.AddSave(Cmd.FDIORULE, "SWITCH,FORWARD");
                                }
                                else
                                {
                                    oc.AddSave(Cmd.FDIORULE, "SWITCH,INVERT");
                                }
                            }
                            else if (cmbFDIMODE.SelectedIndex == 1)
                            {//本地开关起到计数器作用
                                // COUNT queues its mode first and then one rule string built from
                                // two combos and two text boxes.
                                oc.AddSave(Cmd.FDIMODE, "COUNT");
                                string strOver;
                                // Only index 0 maps to CLOSE. Any other index maps to OPEN. The
                                // same holds for the below-count action.
                                if (cmbFDIORULEcountoverDO.SelectedIndex == 0)
                                {
                                    // strOver holds the action used once the count is exceeded.
                                    strOver = "CLOSE";
                                }
                                else
                                {
                                    strOver = "OPEN";
                                }
                                // strnoover holds the action used while the count is below the
                                // limit. It maps from the combo index in the same way as strOver.
                                string strnoover;
                                if (cmbFDIORULEcountblowDO.SelectedIndex == 0)
                                {
                                    strnoover = "CLOSE";
                                }
                                else
                                {
                                    strnoover = "OPEN";
                                }
                                // The format is "COUNT,over action,over value,below
                                // action,status", for example "COUNT,CLOSE,10,OPEN,1". The two
                                // text boxes are sent without checks.
                                oc.AddSave(Cmd.FDIORULE, string.Format("COUNT,{0},{1},{2},{3}", strOver, txtFDIORULEcountovervalue.Text, strnoover, txtFDIORULEcountstatus.Text));
                            }
                            else
                            {//本地开关起到按键作用
                                // Any cmbFDIMODE index other than 0 or 1, including -1, selects
                                // KEY.
                                oc.AddSave(Cmd.FDIMODE, "KEY");
                                //F_DORULE
                                if (cmbFDIORULEkey.SelectedIndex == 0)
                                {//开
                                    // Index 0 sends "KEY,OPEN" and 1 sends "KEY,CLOSE". Any other
                                    // index sends "KEY,FLIP".
                                    oc.AddSave(Cmd.FDIORULE, "KEY,OPEN");
                                }
                                else if (cmbFDIORULEkey.SelectedIndex == 1)
                                {//关
                                    oc.AddSave(Cmd.FDIORULE, "KEY,CLOSE");
                                }
                                else
                                {//翻转
                                    // FLIP is also what gets sent when no key rule is selected.
                                    oc.AddSave(Cmd.FDIORULE, "KEY,FLIP");
                                }
                            }
                            // Each checked slot queues its own F_SDIOALL command as "slot,value".
                            // Slot 3 with "5" sends "3,5". Unchecked slots send nothing, and the
                            // values are not checked.
                            if (chkFDIOSLAVEALL.Checked)
                            {
                                //F_SDIOALL
                                if (chbFDIOSLAVEALL1.Checked)
                                {
                                    // Slot 1 goes first, and the slots are queued in numeric
                                    // order, so the device receives them as 1 through 8.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("1,{0}", txtFDIOSLAVEALL1.Text));
                                }
                                if (chbFDIOSLAVEALL2.Checked)
                                {
                                    // Each slot is checked on its own, so slots can be skipped.
                                    // Checking only 2 and 5 queues just "2,…" and "5,…".
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("2,{0}", txtFDIOSLAVEALL2.Text));
                                }
                                if (chbFDIOSLAVEALL3.Checked)
                                {
                                    // The slot number is fixed in the format string. Only the text
                                    // box value varies.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("3,{0}", txtFDIOSLAVEALL3.Text));
                                }
                                if (chbFDIOSLAVEALL4.Checked)
                                {
                                    // An empty value box still queues "4," when its check box is
                                    // ticked.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("4,{0}", txtFDIOSLAVEALL4.Text));
                                }
                                if (chbFDIOSLAVEALL5.Checked)
                                {
                                    // Slot 5 follows the same "slot,value" format.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("5,{0}", txtFDIOSLAVEALL5.Text));
                                }
                                if (chbFDIOSLAVEALL6.Checked)
                                {
                                    // Slot 6 follows the same "slot,value" format.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("6,{0}", txtFDIOSLAVEALL6.Text));
                                }
                                if (chbFDIOSLAVEALL7.Checked)
                                {
                                    // Slot 7 follows the same "slot,value" format.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("7,{0}", txtFDIOSLAVEALL7.Text));
                                }
                                if (chbFDIOSLAVEALL8.Checked)
                                {
                                    // Slot 8 is the last command the IO section can queue before
                                    // the final count check decides whether to send.
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("8,{0}", txtFDIOSLAVEALL8.Text));
                                }
                            }
                        }
                    }
                }
            }
            // Nothing is sent when every branch queued nothing. This happens with an unknown
            // protocol index.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                // Raising setFlag makes further calls return at the top until the sending
                // finishes.
                setFlag = true;
                // The full-parameter query is queued after all set commands, so the values read
                // back reflect the new settings.
                oc.AddQuery(Cmd.SAVE);
                // The timer handler is called directly so the first command goes out now, not on
                // the next timer tick.
                TmrSendTimer_Tick(null, null);
            }
            #endregion
        }
    }
}
