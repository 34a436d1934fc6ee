/*
 * Validates the panel's form fields, turns them into a queue of save commands for the device, and
 * then starts sending that queue. SetParam first refuses to run while a query or a set is in
 * progress, resets the error count and empties OrderCmd.lisSendOrders. It then takes one of two
 * paths chosen by cmbProtolSelect: index 0 writes gateway-style settings tagged LG210, and index 1
 * writes node settings whose layout depends on rdbtnVer1. Each field is checked before its command
 * is added through orderBuilder.AddSave, so commands queue in form order, and a failed check logs
 * a message, clears the queue and returns. On success a SAVE query is appended, setFlag is raised
 * and the send timer handler is called directly.
 */
using Localization;
using System;
using System.Windows.Forms;
using UserControls;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Abstracts;

namespace DR206_H
{
    public partial class DR206Panel : ContentCore.BaseContent
    {
        /// <summary>
        /// Builds the whole command queue in one pass. Nothing is sent until every required field
        /// for the chosen protocol has passed, because each failure returns before the send block
        /// at the end. Some fields are not checked at all and are sent as typed: the UART combos,
        /// the wake-up style and, in the second node layout, cmbPPForCoError.
        /// </summary>
        public override void SetParam()
        {
            // Either flag being set means an exchange is already running, and returning here stops
            // a second call from rebuilding the queue while it is in use. setFlag is raised at the
            // end of this method, so a successful call blocks the next one until the flag is
            // lowered again.
            if (queryFlag || setFlag)
            {
                return;
            }

            // The error count is reset on each attempt, so it covers only this pass.
            SetErrParamNum = 0;
            // Emptying the queue first keeps leftover commands from an earlier pass out of this
            // one. If neither protocol branch below runs, the list stays empty, the final check
            // finds nothing and nothing is sent.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }

            // Index 0 is the LG210 path. Device ID, working mode, gateway ID, FEC, PNUM, two
            // channel/rate pairs, power, CAD, wake-up data and the byte interval are each
            // required, in that order.
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                if (txtDeviceID.Text == "")
                {
                    // Error messages join a localized field name with the localized ControlNull
                    // text. Focus then moves to the offending control so the user can fill it in.
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DeviceID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtDeviceID.Focus();
                    // Clearing an empty list does nothing, so this guarded clear behaves the same
                    // as the unguarded ones used elsewhere. Either way, the commands already
                    // queued in this pass are discarded.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                orderBuilder.AddSave(Cmd.NID, txtDeviceID.Text);
                // The protocol tag is queued right after the device ID and before the remaining
                // checks, so it is also dropped if a later field fails.
                orderBuilder.AddSave(Cmd.LORAPROT, "LG210");

                // One of the two mode radios must be checked. If neither is, the pass stops here
                // and the NID and LORAPROT commands already queued are discarded.
                if (rdBtnTc.Checked)
                {
                    orderBuilder.AddSave(Cmd.WMODE, "TRANS");
                }
                else if (rdBtnZw.Checked)
                {
                    orderBuilder.AddSave(Cmd.WMODE, "NET");
                }
                else
                {
                    logger.Trace("Working mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // Like the device ID, the gateway ID is checked only for emptiness, and its text
                // is sent unchanged.
                if (txtLoraGateWayID.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("GateWayID") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtLoraGateWayID.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                orderBuilder.AddSave(Cmd.GWID, txtLoraGateWayID.Text);

                // Only emptiness is checked, so whatever text the combo holds, including typed
                // text, is sent as the FEC value.
                if (cmbFec210.Text == "")
                {
                    logger.Trace("FEC mode is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                orderBuilder.AddSave(Cmd.FEC, cmbFec210.Text);

                if (cmbPnum.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("PNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbPnum.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                orderBuilder.AddSave(Cmd.PNUM, cmbPnum.Text);

                // The two channels must differ in rate or in channel. Rate1 5, rate2 5, channel1
                // 10 and channel2 10 is rejected, while channel2 11 passes. This check runs before
                // the empty checks, so a form with all four fields blank is reported as identical
                // channels rather than as a missing field.
                if ((cmbChannl1Rate.Text == cmbChannl2Rate.Text) && (txtChannel1Rate.Text == txtChannel2Rate.Text)) //通道1和通道2相同
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Ch1Ch2Set"), TraceType.Error);
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }
                else
                {
                    if (cmbChannl1Rate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbChannl1Rate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    // Each pair value is queued as soon as its own field passes. SPD1 is therefore
                    // already in the queue when an empty SPD2 clears it.
                    orderBuilder.AddSave(Cmd.SPD1, cmbChannl1Rate.Text);

                    if (cmbChannl2Rate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbChannl2Rate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.SPD2, cmbChannl2Rate.Text);

                    if (txtChannel1Rate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel1") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtChannel1Rate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.CH1, txtChannel1Rate.Text);

                    if (txtChannel2Rate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel2") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtChannel2Rate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.CH2, txtChannel2Rate.Text);
                }

                // Power is required and is sent as the combo text.
                if (cmbTranPower1.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    cmbTranPower1.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                orderBuilder.AddSave(Cmd.PWR, cmbTranPower1.Text);

                // CAD is ON or OFF, taken from the radio pair, and the pass is rejected when
                // neither radio is checked.
                if (rdbtnCADOpen.Checked)
                {
                    orderBuilder.AddSave(Cmd.CAD, "ON");
                }
                else if (rdbtnCADClose.Checked)
                {
                    orderBuilder.AddSave(Cmd.CAD, "OFF");
                }
                else
                {
                    logger.Trace("CAD is not selected", TraceType.Error);
                    OrderCmd.lisSendOrders.Clear();
                    return;
                }

                // Only the wake-up data text is required. The style combo is not checked, so an
                // empty style gives a value ending in a comma.
                if (txt210WakeUpData.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupData") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                // The MCU value is the data and the style joined by a comma; for example, data 12
                // and style A give 12,A.
                orderBuilder.AddSave(Cmd.MCU, $"{txt210WakeUpData.Text},{cmb210WakeUpStyle.Text}");

                if (txtSPTimeout.Text == "")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                    txtSPTimeout.Focus();
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    return;
                }

                orderBuilder.AddSave(Cmd.UARTFT, txtSPTimeout.Text);
                // The serial settings are the five combo texts in the fixed order baud, data,
                // stop, check and flow, joined by commas; for example, 9600, 8, 1, X and Y give
                // 9600,8,1,X,Y. None of them is validated, so a blank combo leaves an empty slot
                // such as 9600,,1,X,Y.
                string tagsi = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                orderBuilder.AddSave(Cmd.UART, tagsi);
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                // Index 1 is the node path, where every node command follows the NODE protocol tag
                // and a PROTSEL value.
                orderBuilder.AddSave(Cmd.LORAPROT, "NODE");

                string ctag210;

                // PROTSEL is 0 when rdbtnVer1 is checked and 1 otherwise. The same radio then
                // picks which of the two field layouts below is validated.
                if (rdbtnVer1.Checked)
                {
                    ctag210 = "0";
                }
                else
                {
                    ctag210 = "1";
                }

                orderBuilder.AddSave(Cmd.PROTSEL, ctag210);

                if (rdbtnVer1.Checked)
                {
                    string ctag1 = "";

                    // The working mode radios map to TRANS, FP or MS. WMODE is queued inside each
                    // arm, so when no radio is checked ctag1 stays empty for the check after this
                    // block.
                    if (rdbtnPtoPTran.Checked)
                    {
                        ctag1 = "TRANS";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);
                    }
                    else if (rdBtnDd.Checked)
                    {
                        ctag1 = "FP";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);
                    }
                    else if (rdbMS.Checked)
                    {
                        // Only MS needs a repeat count, a repeat interval and a master/slave role.
                        // All three are validated here, before the general mode check.
                        ctag1 = "MS";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);

                        // Unlike most checks here, these MS checks clear the queue without a count
                        // guard, with the same effect.
                        if (txtRepeatNo.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatNo") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtRepeatNo.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }

                        orderBuilder.AddSave(Cmd.RSNUM, txtRepeatNo.Text);
                        if (txtRepeatInterval.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("RepeatInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtRepeatInterval.Focus();
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }

                        orderBuilder.AddSave(Cmd.SLOT, txtRepeatInterval.Text);

                        string ctag21 = "";
                        // Master gives 1 and slave gives 0. With neither checked, ctag21 stays
                        // empty and the pass is rejected.
                        if (rdbtnMaster.Checked)
                        {
                            ctag21 = "1";
                        }
                        else if (rdbtnSlave.Checked)
                        {
                            ctag21 = "0";
                        }

                        if (ctag21 == "")
                        {
                            logger.Trace("Master/Slave mode is not selected", TraceType.Error);
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        }

                        orderBuilder.AddSave(Cmd.TMODE, ctag21);
                    }

                    // This check is reached for every mode choice. It fails only when none of the
                    // three mode radios was checked, because each arm sets ctag1.
                    if (ctag1 == "")
                    {
                        logger.Trace("Working mode is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }

                    string ctag2 = "";
                    // Power mode is RUN or WU. WU also requires a wake-up interval, which is
                    // queued as WTM after PMODE.
                    if (rdbtnSleepRun.Checked)
                    {
                        ctag2 = "RUN";
                        orderBuilder.AddSave(Cmd.PMODE, ctag2);
                    }
                    else if (rdbtnSleepWu.Checked)
                    {
                        ctag2 = "WU";
                        orderBuilder.AddSave(Cmd.PMODE, ctag2);

                        if (txtWakeupInterval.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtWakeupInterval.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            return;
                        }

                        orderBuilder.AddSave(Cmd.WTM, txtWakeupInterval.Text);
                    }

                    // This check fails when neither power mode radio was checked.
                    if (ctag2 == "")
                    {
                        logger.Trace("Master/Slave  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }

                    // The up/down split setting applies only to TRANS mode. ON also needs a send
                    // channel, and OFF adds only FDMODE. If neither radio is checked, no FDMODE is
                    // queued and the pass continues without an error.
                    if (rdbtnPtoPTran.Checked)
                    {
                        string ctag3;
                        if (rdbUpDownOpen.Checked)
                        {
                            ctag3 = "ON";
                            orderBuilder.AddSave(Cmd.FDMODE, ctag3);
                            if (cmbSendChannel.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                cmbSendChannel.Focus();
                                OrderCmd.lisSendOrders.Clear();
                                return;
                            }

                            // Split('(')[0] keeps the text before the first parenthesis, so 3(abc)
                            // sends 3 and text without a parenthesis is sent whole. Text that
                            // starts with a parenthesis sends an empty value, because only the
                            // whole field is checked for emptiness.
                            orderBuilder.AddSave(Cmd.TXCH, cmbSendChannel.Text.Split('(')[0]);
                        }
                        else if (rdbUpDownClose.Checked)
                        {
                            ctag3 = "OFF";
                            orderBuilder.AddSave(Cmd.FDMODE, ctag3);
                        }
                    }

                    // The receive channel is required in every mode of this layout and is trimmed
                    // the same way as the send channel.
                    if (cmbRcvChannel.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbRcvChannel.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.CH, cmbRcvChannel.Text.Split('(')[0]);

                    if (cmbPtoPRate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPtoPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    orderBuilder.AddSave(Cmd.SPD, cmbPtoPRate.Text);

                    if (cmbPtoPPwr.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPtoPPwr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.PWR, cmbPtoPPwr.Text);

                    string ctag4 = "";
                    // FEC and LBT in this layout are radio pairs, and each pair must have one side
                    // checked. In the second layout, FEC is taken as typed and LBT is optional.
                    if (rdbtnPToPFECOpen.Checked)
                    {
                        ctag4 = "ON";
                    }
                    else if (rdbtnPToPFECClose.Checked)
                    {
                        ctag4 = "OFF";
                    }
                    if (ctag4 == "")
                    {
                        logger.Trace("FEC  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }

                    orderBuilder.AddSave(Cmd.FEC, ctag4);

                    string ctag5 = "";
                    if (rdbLBTOpen.Checked)
                    {
                        ctag5 = "ON";
                    }
                    else if (rdbLBTClose.Checked)
                    {
                        ctag5 = "OFF";
                    }
                    if (ctag5 == "")
                    {
                        logger.Trace("LBT  is not selected", TraceType.Error);
                        OrderCmd.lisSendOrders.Clear();
                        return;
                    }

                    orderBuilder.AddSave(Cmd.LBT, ctag5);

                    if (txtTaAddress.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtTaAddress.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    orderBuilder.AddSave(Cmd.ADDR, txtTaAddress.Text);

                    // The byte interval and the serial settings close this layout in the same form
                    // as the LG210 path.
                    if (txtSPTimeout.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtSPTimeout.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    orderBuilder.AddSave(Cmd.UARTFT, txtSPTimeout.Text);

                    string ctag6 = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text + "," + cmbFlow.Text;
                    orderBuilder.AddSave(Cmd.UART, ctag6);
                }
                else
                {
                    // In the second layout the working mode is optional. With no mode radio
                    // checked, no WMODE is queued and no error is raised.
                    string ctag1 = "";
                    if (rdbtnPPTran.Checked)
                    {
                        ctag1 = "TRANS";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);
                    }
                    else if (rdbtnPPFixPoint.Checked)
                    {
                        ctag1 = "FP";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);
                    }
                    else if (rdbtnPPMasterSlave.Checked)
                    {
                        ctag1 = "MS";
                        orderBuilder.AddSave(Cmd.WMODE, ctag1);
                    }

                    // For master/slave, the role is 1 when rdbtnPPMaster is checked and 0 in every
                    // other case, so no role check is needed.
                    if (rdbtnPPMasterSlave.Checked)
                    {
                        string ctag21;
                        if (rdbtnPPMaster.Checked)
                        {
                            ctag21 = "1";
                            orderBuilder.AddSave(Cmd.TMODE, ctag21);
                        }
                        else
                        {
                            ctag21 = "0";
                            orderBuilder.AddSave(Cmd.TMODE, ctag21);
                        }
                    }

                    // Power mode is sent only when relay is off, so with relay on, PMODE and WTM
                    // are skipped. If neither power radio is checked, nothing is queued for it and
                    // no error is raised.
                    if (rdbtnRelayClose.Checked)
                    {
                        string ctag2;
                        if (rdbtnPPRUN.Checked)
                        {
                            ctag2 = "RUN";
                            orderBuilder.AddSave(Cmd.PMODE, ctag2);
                        }
                        else if (rdbtnPPWU.Checked)
                        {
                            ctag2 = "WU";
                            orderBuilder.AddSave(Cmd.PMODE, ctag2);
                        }

                        if (rdbtnPPWU.Checked)
                        {
                            if (txtPPWakeupTime.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("WakeupInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtPPWakeupTime.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }

                            orderBuilder.AddSave(Cmd.WTM, txtPPWakeupTime.Text);
                        }
                    }

                    // Rate, channel, power and destination address are required here. As in the
                    // first layout, the channel loses any text from the first parenthesis on.
                    if (cmbPPRate.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Rate") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPRate.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    else
                    {
                        orderBuilder.AddSave(Cmd.SPD, cmbPPRate.Text);
                    }

                    if (cmbPPRcbCH.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPRcbCH.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }
                    orderBuilder.AddSave(Cmd.CH, cmbPPRcbCH.Text.Split('(')[0]);

                    if (cmbPPPower.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("Power") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        cmbPPPower.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.PWR, cmbPPPower.Text);

                    if (txtPPDesAddr.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("TaAddress") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtPPDesAddr.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.ADDR, txtPPDesAddr.Text);

                    // FEC is taken as typed without an emptiness check. LBT is queued only when
                    // one of its radios is checked.
                    orderBuilder.AddSave(Cmd.FEC, cmbPPForCoError.Text);

                    string ctag5 = "";
                    if (rdbtnPPLBTOpen.Checked)
                    {
                        ctag5 = "ON";
                        orderBuilder.AddSave(Cmd.LBT, ctag5);
                    }
                    else if (rdbtnPPLBTClose.Checked)
                    {
                        ctag5 = "OFF";
                        orderBuilder.AddSave(Cmd.LBT, ctag5);
                    }

                    // The byte interval is required here, but the five serial combos after it are
                    // joined and sent unchecked, in the same order as the other paths.
                    if (txtPPSpInterval.Text == "")
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SpByteInterval") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                        txtPPSpInterval.Focus();
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        return;
                    }

                    orderBuilder.AddSave(Cmd.UARTFT, txtPPSpInterval.Text);

                    string ctag6 = cmbPPBaudRate.Text + "," + cmbPPDate.Text + "," + cmbPPStop.Text + "," + cmbPPCheck.Text + "," + cmbPPFlowCon.Text;
                    orderBuilder.AddSave(Cmd.UART, ctag6);

                    // Advanced settings are added only when the advanced box is ticked and the
                    // RSSI-close radio is checked. Otherwise, nothing from RESEND through
                    // RELAYRULE is queued.
                    if (chbAdvSet.Checked && rdbtnRssiClose.Checked)
                    {
                        // The resend count is sent as the combo's index rather than its text, so
                        // index 2 sends 2 and no selection sends -1.
                        orderBuilder.AddSave(Cmd.RESEND, cmbResendNum.SelectedIndex.ToString());

                        // The up/down split is sent here only for TRANS mode with relay off. A
                        // send channel is required only when, under that same condition, the split
                        // is ON.
                        if (rdbtnPPTran.Checked && rdbtnRelayClose.Checked)
                        {
                            if (rdbtnUpDownOpen.Checked)
                            {
                                string ctagO = "ON";
                                orderBuilder.AddSave(Cmd.FDMODE, ctagO);
                            }
                            else if (rdbtnUpDownClose.Checked)
                            {
                                string ctagOff = "OFF";
                                orderBuilder.AddSave(Cmd.FDMODE, ctagOff);
                            }

                            if (rdbtnUpDownOpen.Checked)
                            {
                                if (txtPPSendCh.Text == "")
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("Channel") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                    txtPPSendCh.Focus();
                                    if (OrderCmd.lisSendOrders.Count > 0)
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }

                                orderBuilder.AddSave(Cmd.TXCH, txtPPSendCh.Text.Split('(')[0]);
                            }
                        }

                        // SENDOK is 1 when rdbtnSendOkOpen is checked and 0 otherwise, so it
                        // always has a value.
                        string ctag7;
                        if (rdbtnSendOkOpen.Checked)
                        {
                            ctag7 = "1";
                        }
                        else
                        {
                            ctag7 = "0";
                        }

                        orderBuilder.AddSave(Cmd.SENDOK, ctag7);

                        // MTU uses the combo text, while DATAMODE, like RESEND, uses the selected
                        // index.
                        orderBuilder.AddSave(Cmd.MTU, cmbLoRaPack.Text);

                        orderBuilder.AddSave(Cmd.DATAMODE, cmbAddData.SelectedIndex.ToString());

                        // The no-data restart timeout is the only advanced field required
                        // regardless of the other radios.
                        if (txtNoDataRestart.Text == "")
                        {
                            logger.Trace(LanguageManager.Instance.getLocaltionStr("NoDataTimeoutRestart") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                            txtNoDataRestart.Focus();
                            if (OrderCmd.lisSendOrders.Count > 0)
                            {
                                OrderCmd.lisSendOrders.Clear();
                            }
                            return;
                        }

                        orderBuilder.AddSave(Cmd.RFTO, txtNoDataRestart.Text);

                        string ctag8;
                        // RELAY is 1 when relay is on and 0 otherwise.
                        if (rdbtnRelayOpen.Checked)
                        {
                            ctag8 = "1";
                        }
                        else
                        {
                            ctag8 = "0";
                        }

                        orderBuilder.AddSave(Cmd.RELAY, ctag8);

                        // The relay group and rules are required only when the resend index is 0
                        // and relay is on.
                        if ((cmbResendNum.SelectedIndex == 0) && (rdbtnRelayOpen.Checked))
                        {
                            if (this.txtRelayGID.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayGroupNum") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtRelayGID.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }

                            orderBuilder.AddSave(Cmd.RELAYGID, txtRelayGID.Text);

                            if ((txtRelayRule1.Text == "") || (txtRelayRule2.Text == ""))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("RelayRules") + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Error);
                                txtRelayRule1.Focus();
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }

                            // The two rules must be both 0 or both non-zero as text, so 0,0 and
                            // 3,5 pass while 0,5 and 5,0 are rejected. The comparison is on
                            // strings, so 00 counts as non-zero.
                            if ((txtRelayRule1.Text == "0") && (txtRelayRule2.Text == "0"))
                            { }
                            else if ((txtRelayRule1.Text != "0") && (txtRelayRule2.Text != "0"))
                            { }
                            else
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr("Info_RelayRulesNo"), TraceType.Error);
                                if (OrderCmd.lisSendOrders.Count > 0)
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                return;
                            }

                            // The rules are sent as one comma-joined value; for example, rules 3
                            // and 5 give 3,5.
                            string tstr = $"{txtRelayRule1.Text},{txtRelayRule2.Text}";
                            orderBuilder.AddSave(Cmd.RELAYRULE, tstr);
                        }
                    }

                    // With environment testing ticked, LORACSQ is 0 for RSSI close, 1 for
                    // rdbtnRssi, and 2 when neither of those is checked.
                    if (chbEnvTest.Checked)
                    {
                        string tagTSR;
                        if (rdbtnRssiClose.Checked)
                        {
                            tagTSR = "0";
                        }
                        else if (rdbtnRssi.Checked)
                        {
                            tagTSR = "1";
                        }
                        else
                        {
                            tagTSR = "2";
                        }

                        orderBuilder.AddSave(Cmd.LORACSQ, tagTSR);
                    }
                }
            }

            // Sending starts only if something is queued. The flag is raised before the handler
            // runs, so a repeat call during sending returns at the top of this method.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;
                // The SAVE query goes last, after every setting command of this pass.
                orderBuilder.AddQuery(Cmd.SAVE);
                // The timer handler is called directly, with null sender and arguments, to start
                // sending the queue.
                TmrSendTimer_Tick(null, null);
            }
        }
    }
}
