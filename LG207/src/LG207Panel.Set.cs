/*
 * Builds the batch of parameter-write commands for the LG207 panel from its form controls and
 * starts sending it. SetParam returns early while queryFlag or setFlag is set, or before any
 * parameters have been read. Otherwise the protocol combo chooses a gateway branch or a node
 * branch, and the node branch splits again into a firmware 1 path and a firmware 2 path. Each
 * accepted value is queued through oc.AddSave into the shared OrderCmd.lisSendOrders list. An
 * empty required field logs a warning, empties that list and returns. If the list is not empty at
 * the end, setFlag is raised, a SAVE query is appended and TmrSendTimer_Tick is called at once.
 */
using Localization;
using System;
using ContentCore.Events;
using System.Windows.Forms;
using ContentCore.Util;
using ContentCore.Models;
using UserControls;
using ContentCore;

namespace LG207
{
    public partial class LG207Panel : BaseContent
    {
        #region SetParam
        /// <summary>
        /// Several cases return with nothing queued: a busy flag is set, no parameters have been
        /// read, the protocol index is neither 0 nor 1, or a validation fails. The AddSave calls
        /// below enter the queue in the order they run, so moving a call changes where its entry
        /// sits in the batch.
        /// </summary>
        public override void SetParam()
        {
            // Either flag stops the call. setFlag is the one this method raises at the end, so a
            // second call returns here until other code clears it; neither flag is lowered in this
            // method.
            if (queryFlag || setFlag)
            {
                return;
            }
            SetErrParamNum = 0;//在设置参数调用前将报错变量清空置为0,如果有报错++
            // Entries left from an earlier batch are dropped first, so the queue holds only what
            // this call adds, and the Count test at the end reflects this call alone.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            // lisqueryParams must already hold read-back parameters. With an empty list, a message
            // box is shown to the user instead of the log warning the other checks use, and
            // nothing is queued.
            if (publicFun.lisqueryParams.Count == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "LG207");
                return;
            }
            // Index 0 is the gateway setup, which writes LORAPROT as LG210; index 1 is the node
            // setup, which writes NODE. Any other index, including -1 when nothing is selected,
            // matches neither branch, so the queue stays empty and nothing is sent.
            if(cmbProtolSelect.SelectedIndex == 0)
            {
                // Most required-field checks follow the same pattern: log the localized field name
                // joined with the ControlNull text, focus the control, clear the queue and return.
                // Clearing discards the entries already queued in this call, such as NID and
                // LORAPROT here, so a failed check never leaves a partial batch to be sent.
                if (txtDeviceID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDeviceID.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                // NID is queued before LORAPROT, so in the gateway branch the device ID is the
                // first entry in the batch.
                oc.AddSave(Cmd.NID, txtDeviceID.Text);
                oc.AddSave(Cmd.LORAPROT, "LG210");

                // PROTSEL is 0 only when rdbtnVer1 is checked. Any other state, including neither
                // version radio checked, yields 1.
                string sBuff = "0";
                if (rdbtnVer1.Checked == true)
                {
                    sBuff = "0";
                }
                else
                {
                    sBuff = "1";
                }
                oc.AddSave(Cmd.PROTSEL, sBuff);
                // A missing working-mode choice logs a fixed English message instead of a
                // localized one and moves focus nowhere, but it still discards the queue.
                if (rdBtnTc.Checked == true)
                {
                    oc.AddSave(Cmd.WMODE, "TRANS");
                }
                else if (rdBtnZw.Checked == true)
                {
                    oc.AddSave(Cmd.WMODE, "NET");
                }
                else
                {
                    logger.Trace("Working mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("GateWayID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtLoraGateWayID.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.GWID, txtLoraGateWayID.Text);
                // The FEC value is the combo's displayed text, sent as it stands; only an empty
                // text is rejected.
                if (cmbFec210.Text == "")
                {
                    logger.Trace("FEC mode is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                oc.AddSave(Cmd.FEC, cmbFec210.Text);
                if (cmbPnum.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("PNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbPnum.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.PNUM, cmbPnum.Text);

                // The two channels may not share both rate and channel number. For example, rates
                // 5 and 5 with channels 20 and 20 are rejected, while rates 5 and 5 with channels
                // 20 and 21 pass. This test runs before the empty checks below, so if both rate
                // combos and both channel boxes are empty they compare equal and the Ch1Ch2Set
                // warning is logged instead of a missing-field one.
                if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && txtChannel1Rate.Text == txtChannel2Rate.Text)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Ch1Ch2Set"), TraceType.Warning);
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                if (cmbChannl1Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl1Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                // SPD1 is queued before SPD2 is checked, so an empty second rate still discards
                // SPD1 along with everything queued before it.
                oc.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);
                if (cmbChannl2Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbChannl2Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);
                if (txtChannel1Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel1Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                // CH1 and CH2 come from the boxes compared above and are sent as typed; only
                // emptiness is checked here, not range.
                oc.AddSave(Cmd.CH1, txtChannel1Rate.Text);
                if (txtChannel2Rate.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtChannel2Rate.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.CH2, txtChannel2Rate.Text);
                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    cmbTranPower1.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.PWR, cmbTranPower1.Text);

                // CAD must be set explicitly to on or off. With neither radio checked, the whole
                // batch is abandoned.
                if (rdbtnCADOpen.Checked == true)
                {
                    oc.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtnCADClose.Checked == true)
                {
                    oc.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Warning);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }
                // Unlike its neighbours, this check moves no focus, and cmb210WakeUpStyle is not
                // checked at all.
                if (txt210WakeUpData.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                // MCU carries the data and the style as one comma-joined value. For example, wake
                // data 55 with style text A gives "55,A", and an empty style combo gives "55,".
                oc.AddSave(Cmd.MCU, string.Format("{0},{1}", txt210WakeUpData.Text, cmb210WakeUpStyle.Text));

                if (txtSPTimeout.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtSPTimeout.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                // txtSPTimeout and the five serial combos are the same controls that node firmware
                // 1 reads. For the same form state, both branches send the same UARTFT and UART
                // values.
                oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                // The serial settings are joined in the fixed order baud, data, stop, check, flow,
                // with no empty check. An empty combo leaves an empty field, so baud 9600 with the
                // rest blank gives "9600,,,,".
                string sCOM = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                oc.AddSave(Cmd.UART, sCOM);
                // The gateway branch takes the DIO address from txtDIOADDR210, which is a
                // different box from the txtDIOADDR that node firmware 2 uses.
                if (txtDIOADDR210.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DIOAddr") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                    txtDIOADDR210.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                oc.AddSave(Cmd.DIOADDR, txtDIOADDR210.Text);
                // RELAYNET is written only when version 2 and the advanced box are both selected;
                // otherwise the batch has no RELAYNET entry. Index 0 sends "0". Any other index
                // sends "group,id" from the two text boxes, which are not checked for empty, so
                // two blank boxes give ",".
                if (rdbtnVer2.Checked == true && chbAdvSetLG210.Checked == true)
                {
                    if (cmbRELAYNET.SelectedIndex == 0)//关闭
                    {
                        oc.AddSave(Cmd.RELAYNET, "0");
                    }
                    else//开启
                    {
                        oc.AddSave(Cmd.RELAYNET, string.Format("{0},{1}", txtRELAYNETGroupNo.Text, txtRELAYNETId.Text));
                    }
                }
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                // The node branch queues no NID, GWID or PNUM, so LORAPROT is its first entry.
                oc.AddSave(Cmd.LORAPROT, "NODE");

                string sBuff = "0";
                if (rdbtnVer1.Checked == true)
                {
                    sBuff = "0";
                }
                else
                {
                    sBuff = "1";
                }
                oc.AddSave(Cmd.PROTSEL, sBuff);

                // Node firmware 1 and firmware 2 fill the same commands (WMODE, PMODE,
                // SPD, CH, PWR, ADDR, FEC, LBT, UARTFT, COM) from
                // two separate sets of controls. A change to one branch does not carry over to the
                // other.
                if (rdbtnVer1.Checked == true)//固件版本1
                {
                    // Mode records which working-mode radio matched, so the check after this chain
                    // can reject the case where none did.
                    string Mode = "";
                    if (rdbtnPtoPTran.Checked == true)
                    {
                        Mode = "TRANS";
                        oc.AddSave(Cmd.WMODE, Mode);
                    }
                    else if (rdBtnDd.Checked == true)
                    {
                        Mode = "FP";
                        oc.AddSave(Cmd.WMODE, Mode);
                    }
                    else if (rdbMS.Checked == true)
                    {
                        // Only MS mode adds RSNUM, SLOT and TMODE; these three are required in MS
                        // and never queued for TRANS or FP. WMODE is queued before the repeat
                        // checks, so a failing check discards it too. RSNUM and SLOT are sent as
                        // typed.
                        Mode = "MS";
                        oc.AddSave(Cmd.WMODE, Mode);
                        if (txtRepeatNo.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatNo") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            txtRepeatNo.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.RSNUM, txtRepeatNo.Text);

                        if (txtRepeatInterval.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            txtRepeatInterval.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.SLOT, txtRepeatInterval.Text);

                        // TMODE is 1 for master and 0 for slave. With neither radio checked, the
                        // empty string triggers the warning below.
                        string sBuffMasterSlave = "";
                        if (rdbtnMaster.Checked == true)
                        {
                            sBuffMasterSlave = "1";
                        }
                        else if (rdbtnSlave.Checked == true)
                        {
                            sBuffMasterSlave = "0";
                        }
                        if (sBuffMasterSlave == "")
                        {
                            logger.Trace("Master/Slave mode is not selected", TraceType.Warning);
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }
                        oc.AddSave(Cmd.TMODE, sBuffMasterSlave);
                    }
                    // Because it sits after the MS block, this check catches the case where none
                    // of the three mode radios was checked and no WMODE entry was queued.
                    if(Mode == "")
                    {
                        logger.Trace("Working mode is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // PMODE is RUN or WU. Only WU also needs a wake interval, which is queued as
                    // WTM right after PMODE.
                    string sBuffSleepRun = "";
                    if (rdbtnSleepRun.Checked == true)
                    {
                        sBuffSleepRun = "RUN";
                        oc.AddSave(Cmd.PMODE, sBuffSleepRun);
                    }
                    else if(rdbtnSleepWu.Checked == true)
                    {
                        sBuffSleepRun = "WU";
                        oc.AddSave(Cmd.PMODE, sBuffSleepRun);
                        if (txtWakeupInterval.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            txtWakeupInterval.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            return;
                        }
                        oc.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                    }
                    // An empty sBuffSleepRun here means neither RUN nor WU was checked, and the
                    // batch is abandoned.
                    if (sBuffSleepRun == "")
                    {
                        logger.Trace("Master/Slave  is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    // FDMODE is written only in point-to-point transparent mode. ON also needs a
                    // transmit channel, queued as TXCH, while OFF needs nothing more. If neither
                    // radio is checked, no FDMODE entry is queued and no warning is logged.
                    if (rdbtnPtoPTran.Checked == true)//点对点透传
                    {
                        string sBuffUpDown = "";
                        if (rdbUpDownOpen.Checked == true)
                        {
                            sBuffUpDown = "ON";
                            oc.AddSave(Cmd.FDMODE, sBuffUpDown);
                            if (cmbSendChannel.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                cmbSendChannel.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }
                            // Split('(')[0] keeps the text before the first opening parenthesis,
                            // so an item such as "12(abc)" is sent as "12". Text with no
                            // parenthesis is sent whole.
                            oc.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                        }
                        else if (rdbUpDownClose.Checked == true)
                        {
                            sBuffUpDown = "OFF";
                            oc.AddSave(Cmd.FDMODE, sBuffUpDown);
                        }
                    }
                    // The receive channel is required in every firmware 1 mode, not only in
                    // transparent mode, and CH is trimmed the same way as TXCH.
                    if (cmbRcvChannel.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbRcvChannel.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);

                    if (cmbPtoPRate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPtoPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.SPD, cmbPtoPRate.Text);
                    if (cmbPtoPPwr.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPtoPPwr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    // The node power goes into the same PWR command that the gateway uses
                    // for channel 1.
                    oc.AddSave(Cmd.PWR, cmbPtoPPwr.Text);
                    // Firmware 1 takes FEC from a pair of radios and rejects a missing choice. The
                    // gateway and firmware 2 branches send combo text instead.
                    string sBuffFec = "";
                    if (rdbtnPToPFECOpen.Checked == true)
                    {
                        sBuffFec = "ON";
                    }
                    else if (rdbtnPToPFECClose.Checked == true)
                    {
                        sBuffFec = "OFF";
                    }
                    if (sBuffFec == "")
                    {
                        logger.Trace("FEC  is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.FEC, sBuffFec);//FEC 开关

                    // LBT is required here, whereas firmware 2 silently skips a missing LBT
                    // choice.
                    string sBuffLBT = "";
                    if (rdbLBTOpen.Checked == true)
                    {
                        sBuffLBT = "ON";
                    }
                    else if (rdbLBTClose.Checked == true)
                    {
                        sBuffLBT = "OFF";
                    }
                    if (sBuffLBT == "")
                    {
                        logger.Trace("LBT  is not selected", TraceType.Warning);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }
                    oc.AddSave(Cmd.LBT, sBuffLBT);
                    if (txtTaAddress.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtTaAddress.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    // The order in firmware 1 is FDMODE/TXCH, CH, SPD, PWR, FEC, LBT, ADDR,
                    // UARTFT, UART, so ADDR follows LBT here.
                    oc.AddSave(Cmd.ADDR, txtTaAddress.Text);

                    if (txtSPTimeout.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtSPTimeout.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                    string sCOM = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                    oc.AddSave(Cmd.UART, sCOM);
                }
                else//固件版本2
                {
                    // Unlike firmware 1, no check follows this chain. With no mode radio checked,
                    // no WMODE entry is queued and the batch still goes ahead.
                    string Mode = "";
                    if (rdbtnPPTran.Checked == true)
                    {
                        Mode = "TRANS";
                        oc.AddSave(Cmd.WMODE, Mode);
                    }
                    else if (rdbtnPPFixPoint.Checked == true)
                    {
                        Mode = "FP";
                        oc.AddSave(Cmd.WMODE, Mode);
                    }
                    else if (rdbtnPPMasterSlave.Checked == true)
                    {
                        Mode = "MS";
                        oc.AddSave(Cmd.WMODE, Mode);
                    }
                    // TMODE is sent only in MS mode. Any state other than master checked,
                    // including neither radio checked, gives 0.
                    if (rdbtnPPMasterSlave.Checked == true)
                    {
                        string sBuffMasterSlave = "";
                        if (rdbtnPPMaster.Checked == true)
                        {
                            sBuffMasterSlave = "1";
                            oc.AddSave(Cmd.TMODE, sBuffMasterSlave);
                        }
                        else
                        {
                            sBuffMasterSlave = "0";
                            oc.AddSave(Cmd.TMODE, sBuffMasterSlave);
                        }
                    }
                    // RELAY is the relay-mode combo index as text; for example, index 2 gives "2".
                    // It is queued for every firmware 2 write, before any PMODE entry.
                    oc.AddSave(Cmd.RELAY, cmbRelayMode.SelectedIndex.ToString());//中继模式
                    // Power-mode settings are written only when the relay index is 0. With any
                    // other relay index, neither PMODE nor WTM is queued.
                    if (cmbRelayMode.SelectedIndex == 0)
                    {
                        string sBuffSleepRun2 = "";
                        if (rdbtnPPRUN.Checked == true)
                        {
                            sBuffSleepRun2 = "RUN";
                            oc.AddSave(Cmd.PMODE, sBuffSleepRun2);
                        }
                        else if (rdbtnPPWU.Checked == true)
                        {
                            sBuffSleepRun2 = "WU";
                            oc.AddSave(Cmd.PMODE, sBuffSleepRun2);
                        }
                        // If neither the RUN nor the WU radio is checked, no PMODE command is
                        // queued and no warning is logged.
                        if (rdbtnPPWU.Checked == true)
                        {
                            if (txtPPWakeupTime.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtPPWakeupTime.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            oc.AddSave(Cmd.WTM, txtPPWakeupTime.Text);
                        }
                    }

                    // From here the firmware 2 order is SPD, CH, PWR, ADDR, FEC, LBT, UARTFT,
                    // UART, which differs from firmware 1, where CH comes before SPD and ADDR
                    // comes after LBT.
                    if (cmbPPRate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.SPD, cmbPPRate.Text);
                    if (cmbPPRcbCH.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPRcbCH.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    // The same parenthesis trim as in firmware 1 applies to the firmware 2 receive
                    // channel.
                    oc.AddSave(Cmd.CH, cmbPPRcbCH.Text.Split('(')[0]);
                    if (cmbPPPower.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        cmbPPPower.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.PWR, cmbPPPower.Text);
                    if (txtPPDesAddr.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtPPDesAddr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.ADDR, txtPPDesAddr.Text);
                    // FEC is the combo text with no empty check, so an empty combo queues FEC with
                    // an empty value.
                    oc.AddSave(Cmd.FEC, cmbPPForCoError.Text); //前向纠错
                    // LBT is queued only when one of its radios is checked. With neither checked,
                    // there is no LBT entry and no warning.
                    string ppLBT = "";
                    if (rdbtnPPLBTOpen.Checked == true)
                    {
                        ppLBT = "ON";
                        oc.AddSave(Cmd.LBT, ppLBT);
                    }
                    else if (rdbtnPPLBTClose.Checked == true)
                    {
                        ppLBT = "OFF";
                        oc.AddSave(Cmd.LBT, ppLBT);
                    }
                    if (txtPPSpInterval.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                        txtPPSpInterval.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    oc.AddSave(Cmd.UARTFT, txtPPSpInterval.Text);
                    // Firmware 2 has its own serial combos and its own timeout box, joined in the
                    // same baud, data, stop, check, flow order as the shared ones.
                    string ppCOM = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                    oc.AddSave(Cmd.UART, ppCOM);
                    // This block runs only when chbAdvSet is ticked and the RSSI-close radio is
                    // checked. If advanced is ticked with another RSSI choice, none of RESEND,
                    // SENDOK, MTU, DATAMODE, RFTO or the relay group settings is written.
                    if (chbAdvSet.Checked == true && rdbtnRssiClose.Checked == true)
                    {
                        // RESEND and DATAMODE send combo indices as text, while MTU sends the
                        // combo's displayed text.
                        oc.AddSave(Cmd.RESEND, cmbResendNum.SelectedIndex.ToString());
                        string send = "";
                        // SENDOK is 1 only when rdbtnSendOkOpen is checked and 0 in every other
                        // state.
                        if (rdbtnSendOkOpen.Checked == true)
                        {
                            send = "1";
                        }
                        else
                        {
                            send = "0";
                        }
                        oc.AddSave(Cmd.SENDOK, send);
                        oc.AddSave(Cmd.MTU, cmbLoRaPack.Text);//数据包长度
                        oc.AddSave(Cmd.DATAMODE, cmbAddData.SelectedIndex.ToString());
                        // RFTO is the only required field in this block; the combos above it are
                        // sent without checks.
                        if (txtNoDataRestart.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("NoDataTimeoutRestart") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                            txtNoDataRestart.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            return;
                        }
                        oc.AddSave(Cmd.RFTO, txtNoDataRestart.Text);
                        // RELAY is queued a second time with the same index, after RFTO, so when
                        // this block runs the batch carries two RELAY entries.
                        oc.AddSave(Cmd.RELAY, cmbRelayMode.SelectedIndex.ToString());//中继模式
                        // Relay group and rules are written only when the resend combo is at index
                        // 0 and the relay index is above 0. For example, resend 0 with relay 1
                        // enters this block, but resend 1 does not.
                        if (cmbResendNum.SelectedIndex == 0 && cmbRelayMode.SelectedIndex > 0)
                        {
                            if (txtRelayGID.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayGroupNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtRelayGID.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            oc.AddSave(Cmd.RELAYGID, txtRelayGID.Text);//中继组号
                            // Both rule boxes are required, and focus goes to the first box even
                            // when only the second one is empty.
                            if (txtRelayRule1.Text == "" || txtRelayRule2.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayRules") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtRelayRule1.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            else
                            {
                                // The two rules must both be "0" or both be other than "0". Rules
                                // "0" and "5" give true != false and are rejected, while "0","0"
                                // and "3","5" pass. The test compares exact text, so "00" counts
                                // as non-zero.
                                if ((txtRelayRule1.Text == "0") != (txtRelayRule2.Text == "0"))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Info_RelayRulesNo"), TraceType.Warning);
                                    if (OrderCmd.lisSendOrders.Count > 0)
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            }
                            // RELAYRULE joins the two rules as "rule1,rule2", for example "3,5".
                            string sRelayBuff = string.Format("{0},{1}", txtRelayRule1.Text, txtRelayRule2.Text);
                            oc.AddSave(Cmd.RELAYRULE, sRelayBuff);
                        }
                    }
                    // LORACSQ is 0 when the RSSI-close radio is checked, 1 when the RSSI radio is
                    // checked, and 2 when neither of those two is checked.
                    if(chbEnvTest.Checked)
                    {
                        string test1 = "";
                        if (rdbtnRssiClose.Checked == true)
                        {
                            test1 = "0";
                        }
                        else if(rdbtnRssi.Checked == true)
                        {
                            test1 = "1";
                        }
                        else
                        {
                            test1 = "2";
                        }
                        oc.AddSave(Cmd.LORACSQ, test1);
                    }
                    // DIO settings are written only when chbIO is ticked. Index 0 sends DIO OFF
                    // and nothing else, and index 1 sends NOFOLLOW with the full set below. Any
                    // other DIO index, including -1, writes no DIO entry at all.
                    if (chbIO.Checked==true)
                    {
                        if(cmbDIO.SelectedIndex == 0)
                        {
                            oc.AddSave(Cmd.DIO, "OFF");
                        }
                        else if (cmbDIO.SelectedIndex == 1)//跟随传输开关
                        {
                            oc.AddSave(Cmd.DIO, "NOFOLLOW");
                            // For index 1, the address, group and DI time are all required. Each
                            // failed check discards the whole batch, including the DIO entry just
                            // queued.
                            if (txtDIOADDR.Text == "")//ADDR
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("DIOAddr") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtDIOADDR.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            oc.AddSave(Cmd.DIOADDR, txtDIOADDR.Text);
                            if (txtDIOGROUP.Text == "")//GROUP
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("DIOGroup") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtDIOGROUP.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            oc.AddSave(Cmd.DIOGROUP, txtDIOGROUP.Text);
                            // DIINVERT is OFF for index 0 and ON for any other index.
                            if (cmbDIINVERT.SelectedIndex == 0)//DIINVERT
                            {
                                oc.AddSave(Cmd.DIINVERT, "OFF");
                            }
                            else
                            {
                                oc.AddSave(Cmd.DIINVERT, "ON");
                            }
                            if (txtDITIME.Text == "")//DITIME
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("DIOTime") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Warning);
                                txtDITIME.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }
                            oc.AddSave(Cmd.DITIME, txtDITIME.Text);

                            // With index 1 or 2, a second DIO entry, "FOLLOW", is queued
                            // after the "NOFOLLOW" one queued above. Both entries stay in the
                            // queue in that order.
                            if (cmbFDIOPEN.SelectedIndex == 0)//DOUART关
                            {
                                if (cmbDIOUART.SelectedIndex == 0)
                                {
                                    oc.AddSave(Cmd.DIOUART, "OFF");
                                }
                                else
                                {
                                    oc.AddSave(Cmd.DIOUART, "ON");
                                }
                                // DOSAVE maps index 0 to KEEP, index 1 to CLOSE, and any other
                                // index to OPEN.
                                if (cmbDOSAVE.SelectedIndex == 0)//DOSAVE
                                {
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
                            else if (cmbFDIOPEN.SelectedIndex == 1)//跟随传输
                            {
                                oc.AddSave(Cmd.DIO, "FOLLOW");
                                oc.AddSave(Cmd.FDIOPEN, "OFF");
                            }
                            else
                            {
                                oc.AddSave(Cmd.DIO, "FOLLOW");
                                oc.AddSave(Cmd.FDIOPEN, "ON");//DOUART开
                            }
                            // FDIMODE selects one of three rule shapes, and in each case the
                            // FDIORULE value that follows starts with the same mode name: SWITCH,
                            // COUNT or KEY. Any index other than 0 or 1 falls through to KEY.
                            if (cmbFDIMODE.SelectedIndex == 0)//DIMODE
                            {
                                oc.AddSave(Cmd.FDIMODE, "SWITCH");
                                // Index 0 gives "SWITCH,FORWARD", and any other index gives
                                // "SWITCH,INVERT".
                                if (cmbFDIORULEopenclose.SelectedIndex == 0)
                                {
                                    oc.AddSave(Cmd.FDIORULE, "SWITCH,FORWARD");//正向
                                }
                                else
                                {
                                    oc.AddSave(Cmd.FDIORULE, "SWITCH,INVERT");//反向
                                }
                            }
                            else if (cmbFDIMODE.SelectedIndex == 1)
                            {
                                oc.AddSave(Cmd.FDIMODE, "COUNT");
                                string overdo = "", blowdo = "";
                                if (cmbFDIORULEcountoverDO.SelectedIndex == 0)
                                {
                                    overdo = "CLOSE";
                                }
                                else
                                {
                                    overdo = "OPEN";
                                }
                                if (cmbFDIORULEcountblowDO.SelectedIndex == 0)
                                {
                                    blowdo = "CLOSE";
                                }
                                else
                                {
                                    blowdo = "OPEN";
                                }
                                // The count rule has five fields: COUNT, the overdo action, the
                                // over value, the blowdo action and the status text. For example,
                                // overdo index 0, value 10, blowdo index 1 and status 2 give
                                // "COUNT,CLOSE,10,OPEN,2". The two text boxes are not checked for
                                // empty.
                                oc.AddSave(Cmd.FDIORULE, string.Format("COUNT,{0},{1},{2},{3}", overdo, txtFDIORULEcountovervalue.Text, blowdo, txtFDIORULEcountstatus.Text));
                            }
                            else
                            {
                                // Any key index other than 0 or 1, including -1 when nothing is
                                // selected, falls through to "KEY,FLIP".
                                oc.AddSave(Cmd.FDIMODE, "KEY");
                                if (cmbFDIORULEkey.SelectedIndex == 0)
                                {
                                    oc.AddSave(Cmd.FDIORULE, "KEY,OPEN");
                                }
                                else if (cmbFDIORULEkey.SelectedIndex == 1)
                                {
                                    oc.AddSave(Cmd.FDIORULE, "KEY,CLOSE");
                                }
                                else
                                {
                                    oc.AddSave(Cmd.FDIORULE, "KEY,FLIP");
                                }
                            }

                            // Each ticked slot queues its own FDIOSLAVEALL command as "slot,text";
                            // for example slot 3 with text AB gives "3,AB". Unticked slots are
                            // skipped, and with no slot ticked nothing is sent.
                            if (chkFDIOSLAVEALL.Checked)
                            {
                                // Slot texts are not checked for empty, so a ticked slot with a
                                // blank box sends only its number and a comma, such as "1,".
                                if (chbFDIOSLAVEALL1.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("1,{0}", txtFDIOSLAVEALL1.Text));
                                }
                                if (chbFDIOSLAVEALL2.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("2,{0}", txtFDIOSLAVEALL2.Text));
                                }
                                if (chbFDIOSLAVEALL3.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("3,{0}", txtFDIOSLAVEALL3.Text));
                                }
                                if (chbFDIOSLAVEALL4.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("4,{0}", txtFDIOSLAVEALL4.Text));
                                }
                                if (chbFDIOSLAVEALL5.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("5,{0}", txtFDIOSLAVEALL5.Text));
                                }
                                if (chbFDIOSLAVEALL6.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("6,{0}", txtFDIOSLAVEALL6.Text));
                                }
                                if (chbFDIOSLAVEALL7.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("7,{0}", txtFDIOSLAVEALL7.Text));
                                }
                                if (chbFDIOSLAVEALL8.Checked)
                                {
                                    oc.AddSave(Cmd.FDIOSLAVEALL, string.Format("8,{0}", txtFDIOSLAVEALL8.Text));
                                }
                            }
                        }
                    }
                }
            }
            // Commands go out only if something was queued. Setting setFlag here makes the guard
            // at the top ignore further calls while this batch is in flight. The SAVE query is
            // queued after every save, so the device parameters are read back once all writes have
            // been sent. The timer handler is called directly, with null sender and args, so
            // sending starts now instead of on the next tick.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;
                oc.AddQuery(Cmd.SAVE);
                TmrSendTimer_Tick(null, null);
            }
        }
        #endregion
    }
}
