using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using ContentCore;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore.Events;
using Localization;
using UserControls;
namespace DR206_H
{
    public partial class DR206Panel : ContentCore.BaseContent
    {
        /// <summary>
        /// Handles one reply from the module against the order at the head of
        /// OrderCmd.lisSendOrders. The head order alone is matched to the reply, so orders must be
        /// answered strictly in queue order. Each handled order is removed or re-sent and the queue
        /// is pumped again through TmrSendTimer_Tick, so one reply drives the next send.
        /// </summary>
        public void PerformParseOrder(String sRcv)
        {


            // While the sender reports a config command, this branch takes every reply, and the
            // rest of the method never sees it.
            if (CommandSender.Instance.IsConfigCmd == true)
            {

                // The enter order is built with SentNum 3, like the password orders further down,
                // and is tagged as a query so its reply comes back through the query branch.
                orderObject nOrder = new orderObject
                {
                    SentText = string.Format("AT+{0}=a\r\n", Cmd.Config_Enter),
                    ordercmd = Cmd.Config_Enter,
                    orderstatus = orderStatus.sending,
                    ordertype = orderType.query,
                    SentNum = 3,

                };
                // Inserting at index 0 rather than appending makes the enter command go out before
                // anything already queued.
                OrderCmd.lisSendOrders.Insert(0, nOrder);
                // The tick handler is called directly with null sender and args, so nothing in it
                // may read them.
                TmrSendTimer_Tick(null, null);
                return;
            }


            // A reply that arrives with nothing queued is dropped without any parsing.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // Order is captured here so the UI callback below still holds this same order after
            // later replies come in.
            orderObject Order = OrderCmd.lisSendOrders[0];
            switch (Order.ordertype)
            {
                case orderType.query:
                    {
                        // GetQueryOrder sets the order's new status from the reply text. Each
                        // status in the switch below must either return or move the queue forward,
                        // or the queue stalls.
                        Order.orderstatus = orderBuilder.GetQueryOrder(sRcv, Order.ordercmd.ToString());
                        // The value returned here is discarded and the command name itself is left
                        // unchanged.
                        publicFun.DelRN(Order.ordercmd.ToString());
                        switch (Order.orderstatus)
                        {
                            // A waiting status leaves the order at the head so the next chunk of
                            // the reply is matched against it.
                            case orderStatus.waiting: return;
                            case orderStatus.success:
                                {
                                    // Line breaks are stripped from the reply before parsing, so
                                    // the Query_MPIDMode case finds no "\r\n" left to replace.
                                    sRcv = publicFun.DelRN(sRcv);
                                    // If the control handle is gone, the order is never removed
                                    // from the queue and the timer is not pumped, so the queue
                                    // stops on this order.
                                    if (this.IsHandleCreated == true)
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            // Each successful reply other than a save is recorded
                                            // in publicFun.lisqueryParams. The set branches later
                                            // look up that list by command and overwrite the entry
                                            // with the value they sent.
                                            if (Order.ordercmd != Cmd.Config_Save)
                                            {
                                                // The prefix has the form "+<command name>:", taken
                                                // from the enum name, so command names must match
                                                // the module's reply tags exactly.
                                                String parm = ParseQueryRcv(sRcv, "+" + Order.ordercmd.ToString() + ":");
                                                QueryParam qp = new QueryParam
                                                {
                                                    cmd = Order.ordercmd,
                                                    param = parm
                                                };
                                                // Entries are only ever added here, so querying the
                                                // same command twice leaves two entries, and the set
                                                // branches update only the first one.
                                                publicFun.lisqueryParams.Add(qp);
                                            }
                                            else if (SetErrParamNum == 0)
                                            {
                                                // The success message is logged only when
                                                // SetErrParamNum is 0, which means no setting failed
                                                // during that save.
                                                logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Success);
                                            }
                                            switch (Order.ordercmd)
                                            {
                                                case Cmd.Config_Baud:
                                                    ShowCheckBox(chbE, sRcv, "+" + Cmd.Config_Baud.ToString() + ":");
                                                    break;
                                                case Cmd.Query_DeviceID:
                                                    ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.Query_DeviceID.ToString() + ":");
                                                    break;
                                                case Cmd.Query_FwVer:
                                                    ShowTextBox(txtFwVer, sRcv, "+" + Cmd.Query_FwVer.ToString() + ":");
                                                    break;
                                                // The chip reply decides which query set is queued.
                                                // Replies containing "LG210" choose protocol index 0
                                                // and the remaining chip replies choose index 1.
                                                // Several cases below read cmbProtolSelect to pick a
                                                // control, so this case must be handled before them.
                                                case Cmd.Query_LoRaChip:
                                                    {
                                                        // Contains is used instead of equality, so any reply
                                                        // that carries "LG210" anywhere counts as that chip.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_LoRaChip.ToString() + ":");
                                                        if (chip.Contains("LG210"))
                                                        {
                                                            cmbProtolSelect.SelectedIndex = 0;
                                                            orderBuilder.AddQuery(Cmd.Query_PPVersion);
                                                            orderBuilder.AddQuery(Cmd.Query_LoraPN);
                                                            orderBuilder.AddQuery(Cmd.Query_FecMode);
                                                            orderBuilder.AddQuery(Cmd.Query_Pnum);
                                                            orderBuilder.AddQuery(Cmd.Query_SendPower);
                                                            orderBuilder.AddQuery(Cmd.Query_Channel1Rate);
                                                            orderBuilder.AddQuery(Cmd.Query_Channel2Rate);
                                                            orderBuilder.AddQuery(Cmd.Query_SplitFre1);
                                                            orderBuilder.AddQuery(Cmd.Query_SplitFre2);
                                                            orderBuilder.AddQuery(Cmd.Query_CADCheck);
                                                            orderBuilder.AddQuery(Cmd.Query_WakeUpMode);
                                                        }
                                                        else
                                                        {
                                                            // For protocol 1, Query_PPVer is queued first. Its
                                                            // reply removes the queries that do not apply to the
                                                            // detected version, and this only works while those
                                                            // queries are still waiting in the queue.
                                                            cmbProtolSelect.SelectedIndex = 1;
                                                            orderBuilder.AddQuery(Cmd.Query_PPVer);
                                                            orderBuilder.AddQuery(Cmd.Query_PPVersion);
                                                            orderBuilder.AddQuery(Cmd.Query_WorkMode);
                                                            orderBuilder.AddQuery(Cmd.Query_WorkState);
                                                            orderBuilder.AddQuery(Cmd.Query_RepeatCount);
                                                            orderBuilder.AddQuery(Cmd.Query_RepeatInterval);
                                                            orderBuilder.AddQuery(Cmd.Query_WakeUpInterval);
                                                            orderBuilder.AddQuery(Cmd.Query_CheckCh);
                                                            orderBuilder.AddQuery(Cmd.Query_SpreaFactor);
                                                            orderBuilder.AddQuery(Cmd.Query_SendCh);
                                                            orderBuilder.AddQuery(Cmd.Query_824num);
                                                            orderBuilder.AddQuery(Cmd.Query_TaAddress);
                                                            orderBuilder.AddQuery(Cmd.Query_SendPower);
                                                            orderBuilder.AddQuery(Cmd.Query_FecMode);
                                                            orderBuilder.AddQuery(Cmd.Query_LBT);
                                                            orderBuilder.AddQuery(Cmd.Query_ReSendData);
                                                            orderBuilder.AddQuery(Cmd.Query_DataError);
                                                            orderBuilder.AddQuery(Cmd.Query_RelayMode);
                                                            orderBuilder.AddQuery(Cmd.Query_RelayID);
                                                            orderBuilder.AddQuery(Cmd.Query_RelayKV);
                                                            orderBuilder.AddQuery(Cmd.Query_DataMode);
                                                            orderBuilder.AddQuery(Cmd.Query_ListMode);
                                                            orderBuilder.AddQuery(Cmd.Query_RestartTime);
                                                            orderBuilder.AddQuery(Cmd.Query_210version);
                                                        }
                                                        // These two queries are added for both chips. Their
                                                        // cases choose a control based on the protocol and
                                                        // version already set.
                                                        orderBuilder.AddQuery(Cmd.Query_230);
                                                        orderBuilder.AddQuery(Cmd.Query_SerialSet);
                                                        break;
                                                    }
                                                case Cmd.Query_MPIDMode:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_MPIDMode.ToString() + ":");
                                                        chip = chip.Replace("\r\n", "");
                                                        // The reply is parsed as a 1-based value, so "1"
                                                        // selects index 0. A reply that is not a number
                                                        // makes int.Parse throw inside the UI callback, and
                                                        // the order then stays in the queue.
                                                        combLockTime.SelectedIndex = int.Parse(chip) - 1;
                                                    }
                                                    break;
                                                case Cmd.Query_PPVersion:
                                                    {
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.Query_PPVersion.ToString() + ":");

                                                        // The same reply text fills different radio buttons
                                                        // depending on the protocol, so the selected
                                                        // protocol must be set before this reply arrives.
                                                        if (cmbProtolSelect.SelectedIndex == 0)
                                                        {
                                                            if (Mode.Contains("TRANS"))
                                                            {
                                                                rdBtnTc.Checked = true;
                                                            }
                                                            else if (Mode.Contains("NET"))
                                                            {
                                                                rdBtnZw.Checked = true;
                                                            }
                                                        }
                                                        else if (cmbProtolSelect.SelectedIndex == 1)
                                                        {
                                                            // In version 1 the match is exact, so "TRANS" only
                                                            // matches "TRANS". In version 2 Contains is used, so
                                                            // any text holding "TRANS" matches.
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                if (Mode == "TRANS")
                                                                {
                                                                    rdbtnPtoPTran.Checked = true;
                                                                }
                                                                else if (Mode == "FP")
                                                                {
                                                                    rdBtnDd.Checked = true;
                                                                }
                                                                else if (Mode == "MS")
                                                                {
                                                                    rdbMS.Checked = true;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (Mode.Contains("TRANS"))
                                                                {
                                                                    rdbtnPPTran.Checked = true;
                                                                }
                                                                else if (Mode.Contains("FP"))
                                                                {
                                                                    rdbtnPPFixPoint.Checked = true;
                                                                }
                                                                else if (Mode.Contains("MS"))
                                                                {
                                                                    rdbtnPPMasterSlave.Checked = true;
                                                                }
                                                            }

                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_LoraPN:
                                                    ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.Query_LoraPN.ToString() + ":");

                                                    break;
                                                case Cmd.Query_FecMode:
                                                    {
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.Query_FecMode.ToString() + ":");
                                                        if (cmbProtolSelect.SelectedIndex == 0)
                                                        {
                                                            // On the protocol 0 chip, FEC comes back as a
                                                            // 1-based number, so "2" selects index 1. Text that
                                                            // is not a number throws here.
                                                            cmbFec210.SelectedIndex = int.Parse(Mode) - 1;
                                                        }
                                                        else
                                                        {
                                                            // On the other chip, ON and OFF set the version 1
                                                            // radio buttons, while "1" to "3" map to indexes 0
                                                            // to 2 of the version 2 list. Any other text leaves
                                                            // the controls as they were.
                                                            if (Mode == "ON")
                                                            {
                                                                rdbtnPToPFECOpen.Checked = true;
                                                            }
                                                            else if (Mode == "OFF")
                                                            {
                                                                rdbtnPToPFECClose.Checked = true;
                                                            }
                                                            else if (Mode == "1")
                                                            {
                                                                cmbPPForCoError.SelectedIndex = 0;
                                                            }
                                                            else if (Mode == "2")
                                                            {
                                                                cmbPPForCoError.SelectedIndex = 1;
                                                            }
                                                            else if (Mode == "3")
                                                            {
                                                                cmbPPForCoError.SelectedIndex = 2;
                                                            }
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_Pnum:
                                                    ShowCombox(cmbPnum, sRcv, "+" + Cmd.Query_Pnum.ToString() + ":");
                                                    break;
                                                case Cmd.Query_Channel1Rate:
                                                    ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.Query_Channel1Rate.ToString() + ":");
                                                    break;
                                                case Cmd.Query_Channel2Rate:
                                                    ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.Query_Channel2Rate.ToString() + ":");
                                                    break;
                                                case Cmd.Query_SplitFre1:
                                                    ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.Query_SplitFre1.ToString() + ":");
                                                    break;
                                                case Cmd.Query_SplitFre2:

                                                    ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.Query_SplitFre2.ToString() + ":");
                                                    break;
                                                case Cmd.Query_SendPower:
                                                    // The transmit power reply goes to one of three
                                                    // combo boxes: the protocol 0 box, the version 1 box
                                                    // or the version 2 box.
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
                                                        ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.Query_SendPower.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            ShowCombox(cmbPtoPPwr, sRcv, "+" + Cmd.Query_SendPower.ToString() + ":");
                                                        }
                                                        else
                                                        {
                                                            ShowCombox(cmbPPPower, sRcv, "+" + Cmd.Query_SendPower.ToString() + ":");
                                                        }
                                                    }
                                                    break;
                                                case Cmd.Query_CADCheck:
                                                    {
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.Query_CADCheck.ToString() + ":");
                                                        if (cmbProtolSelect.SelectedIndex == 0)
                                                        {
                                                            if (Mode.Contains("OFF"))
                                                            {
                                                                rdbtnCADClose.Checked = true;
                                                            }
                                                            else if (Mode.Contains("ON"))
                                                            {
                                                                rdbtnCADOpen.Checked = true;
                                                            }
                                                        }

                                                        break;
                                                    }
                                                case Cmd.Query_AppId:
                                                    ShowTextBox(txtAppId, sRcv, "+" + Cmd.Query_AppId.ToString() + ":");
                                                    break;
                                                case Cmd.Query_RepeatCount:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_RepeatCount.ToString() + ":");
                                                        txtRepeatNo.Text = chip;
                                                    }
                                                    break;

                                                case Cmd.Query_RepeatInterval:

                                                    ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.Query_RepeatInterval.ToString() + ":");
                                                    break;
                                                case Cmd.Query_WorkMode:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_WorkMode.ToString() + ":");
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            // In version 1, only "0" and "1" are recognised. In
                                                            // version 2, any reply other than "0" counts as
                                                            // master.
                                                            if (chip == "0")
                                                            {
                                                                rdbtnSlave.Checked = true;
                                                            }
                                                            else if (chip == "1")
                                                            {
                                                                rdbtnMaster.Checked = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (chip == "0")
                                                            {
                                                                rdbtnPPSlave.Checked = true;
                                                            }
                                                            else
                                                            {
                                                                rdbtnPPMaster.Checked = true;
                                                            }
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_WorkState:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_WorkState.ToString() + ":");
                                                        if (chip == "RUN")
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                rdbtnSleepRun.Checked = true;
                                                            }
                                                            else
                                                            {
                                                                rdbtnPPRUN.Checked = true;
                                                            }

                                                        }
                                                        else if (chip == "WU")
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                rdbtnSleepWu.Checked = true;
                                                            }
                                                            else
                                                            {
                                                                rdbtnPPWU.Checked = true;
                                                            }

                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_824num:
                                                    // This reply is only shown for protocol 1 and is
                                                    // ignored on protocol 0.
                                                    if (cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        if (rdbtnVer1.Checked == true)
                                                        { ShowCombox(cmbPtoPRate, sRcv, "+" + Cmd.Query_824num.ToString() + ":"); }
                                                        else
                                                        { ShowCombox(cmbPPRate, sRcv, "+" + Cmd.Query_824num.ToString() + ":"); }
                                                    }
                                                    break;
                                                case Cmd.Query_SpreaFactor:
                                                    {
                                                        if (cmbProtolSelect.SelectedIndex == 1)
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.Query_SpreaFactor.ToString() + ":");
                                                                // With the up/down option closed, the receive value
                                                                // is copied into the send channel as well. This
                                                                // relies on Query_CheckCh being answered earlier,
                                                                // which it is in the protocol 1 queue order.
                                                                if (rdbUpDownClose.Checked == true)
                                                                {
                                                                    ShowCombox(cmbSendChannel, sRcv, "+" + Cmd.Query_SpreaFactor.ToString() + ":");
                                                                }

                                                            }
                                                            else
                                                            {
                                                                ShowTextBox(cmbPPRcbCH, sRcv, "+" + Cmd.Query_SpreaFactor.ToString() + ":");
                                                            }

                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_seqFwdErrorCount:
                                                    break;
                                                case Cmd.Query_WakeUpInterval:
                                                    if (cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        if (rdbtnVer1.Checked == true)
                                                        {

                                                            ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.Query_WakeUpInterval.ToString() + ":");
                                                        }
                                                        else
                                                        {
                                                            ShowTextBox(txtPPWakeupTime, sRcv, "+" + Cmd.Query_WakeUpInterval.ToString() + ":");
                                                        }
                                                    }
                                                    break;
                                                case Cmd.Query_Uplink:
                                                    break;
                                                case Cmd.Query_220:
                                                    ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.Query_220.ToString() + ":");
                                                    break;
                                                case Cmd.Query_150:
                                                    ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.Query_150.ToString() + ":");
                                                    break;
                                                case Cmd.Query_PPVer:
                                                    {
                                                        String vmode = ParseQueryRcv(sRcv, "+" + Cmd.Query_PPVer.ToString() + ":");
                                                        // The version reply selects version 1 or 2 and
                                                        // removes the queued queries that belong only to the
                                                        // other version. A reply other than "0" or "1"
                                                        // removes nothing and selects neither button.
                                                        if (vmode == "0")
                                                        {
                                                            this.rdbtnVer1.Checked = true;
                                                            orderBuilder.RemoveQuery(Cmd.Query_ReSendData);
                                                            orderBuilder.RemoveQuery(Cmd.Query_DataError);
                                                            orderBuilder.RemoveQuery(Cmd.Query_RelayMode);
                                                            orderBuilder.RemoveQuery(Cmd.Query_RelayID);
                                                            orderBuilder.RemoveQuery(Cmd.Query_RelayKV);
                                                            orderBuilder.RemoveQuery(Cmd.Query_DataMode);
                                                            orderBuilder.RemoveQuery(Cmd.Query_ListMode);
                                                            orderBuilder.RemoveQuery(Cmd.Query_RestartTime);
                                                            orderBuilder.RemoveQuery(Cmd.Query_210version);
                                                        }
                                                        else if (vmode == "1")
                                                        {
                                                            this.rdbtnVer2.Checked = true;
                                                            orderBuilder.RemoveQuery(Cmd.Query_RepeatCount);
                                                            orderBuilder.RemoveQuery(Cmd.Query_RepeatInterval);
                                                        }

                                                        break;
                                                    }
                                                case Cmd.Query_TaAddress:
                                                    if (rdbtnVer1.Checked == true)
                                                    {
                                                        ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.Query_TaAddress.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.Query_TaAddress.ToString() + ":");
                                                    }
                                                    break;
                                                case Cmd.Query_SendCh:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_SendCh.ToString() + ":");
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            // FindString returns -1 when no item starts with the
                                                            // text, and -1 clears the selection.
                                                            cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(chip);
                                                        }
                                                        else
                                                        {
                                                            txtPPSendCh.Text = chip;
                                                        }
                                                    }

                                                    break;
                                                case Cmd.Query_CheckCh:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_CheckCh.ToString() + ":");
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            if (chip == "ON")
                                                            {
                                                                rdbUpDownOpen.Checked = true;

                                                            }
                                                            else if (chip == "OFF")
                                                            {
                                                                rdbUpDownClose.Checked = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (chip == "ON")
                                                            {
                                                                rdbtnUpDownOpen.Checked = true;

                                                            }
                                                            else if (chip == "OFF")
                                                            {
                                                                rdbtnUpDownClose.Checked = true;
                                                            }
                                                        }

                                                        break;
                                                    }
                                                case Cmd.Query_LBT:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_LBT.ToString() + ":");
                                                        if (chip == "ON")
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                rdbLBTOpen.Checked = true;
                                                            }
                                                            else
                                                            {
                                                                rdbtnPPLBTOpen.Checked = true;
                                                            }

                                                        }
                                                        else if (chip == "OFF")
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                rdbLBTClose.Checked = true;
                                                            }
                                                            else
                                                            {
                                                                rdbtnPPLBTClose.Checked = true;
                                                            }
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_ReSendData:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_ReSendData.ToString() + ":");
                                                        // The reply is used directly as a 0-based index, so
                                                        // "0" selects the first item.
                                                        cmbResendNum.SelectedIndex = int.Parse(chip);
                                                        break;
                                                    }
                                                case Cmd.Query_DataError:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_DataError.ToString() + ":");
                                                        // Only "0" means closed. Any other reply counts as
                                                        // open.
                                                        if (chip == "0")
                                                        {
                                                            rdbtnSendOkClose.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            rdbtnSendOkOpen.Checked = true;
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_RelayMode:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_RelayMode.ToString() + ":");
                                                        if (chip == "0")
                                                        {
                                                            rdbtnRelayClose.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            rdbtnRelayOpen.Checked = true;
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_RelayID:
                                                    ShowTextBox(txtRelayGID, sRcv, "+" + Cmd.Query_RelayID.ToString() + ":");
                                                    break;
                                                case Cmd.Query_RelayKV:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_RelayKV.ToString() + ":");
                                                        String[] arr2 = chip.Split(new char[] { ',' });
                                                        // Only a reply with exactly two comma-separated
                                                        // parts is shown. Any other shape leaves the text
                                                        // boxes unchanged.
                                                        if (arr2.Length == 2)
                                                        {
                                                            txtRelayRule1.Text = arr2[0];
                                                            txtRelayRule2.Text = arr2[1];
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_DataMode:
                                                    {
                                                        ShowCombox(cmbLoRaPack, sRcv, "+" + Cmd.Query_DataMode.ToString() + ":");
                                                        break;
                                                    }
                                                case Cmd.Query_ListMode:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_ListMode.ToString() + ":");
                                                        cmbAddData.SelectedIndex = int.Parse(chip);
                                                        break;
                                                    }
                                                case Cmd.Query_RestartTime:
                                                    {
                                                        ShowTextBox(txtNoDataRestart, sRcv, "+" + Cmd.Query_RestartTime.ToString() + ":");
                                                        break;
                                                    }
                                                case Cmd.Query_210version://测试单元Lora信号
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_210version.ToString() + ":");
                                                        // "0" and "1" map to the first two options, and
                                                        // every other reply selects SNR.
                                                        if (chip == "0")
                                                        {
                                                            this.rdbtnRssiClose.Checked = true;
                                                        }
                                                        else if (chip == "1")
                                                        {
                                                            this.rdbtnRssi.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            this.rdbtnSNR.Checked = true;
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_WakeUpMode:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_WakeUpMode.ToString() + ":");
                                                        String[] arr2 = chip.Split(new char[] { ',' });
                                                        if (arr2.Length == 2)
                                                        {
                                                            txt210WakeUpData.Text = arr2[0];
                                                            cmb210WakeUpStyle.SelectedIndex = cmb210WakeUpStyle.FindString(arr2[1]);
                                                        }
                                                        break;
                                                    }
                                                case Cmd.Query_230:
                                                    // This one value fills a version 2 box on protocol 1
                                                    // and a different box in every other case.
                                                    if (rdbtnVer2.Checked == true && cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        ShowTextBox(txtPPSpInterval, sRcv, "+" + Cmd.Query_230.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.Query_230.ToString() + ":");
                                                    }
                                                    break;
                                                case Cmd.Query_SerialSet:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.Query_SerialSet.ToString() + ":");
                                                        String[] arr2 = chip.Split(new char[] { ',' });

                                                        // The serial reply takes the form
                                                        // "baud,data,stop,parity" with an optional fifth
                                                        // part. A fifth part of "485" is looked up in the
                                                        // flow list, and anything else selects index 0.
                                                        // Lengths other than 4 or 5 change nothing.
                                                        if (cmbProtolSelect.SelectedIndex == 1)
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                if (arr2.Length == 4)
                                                                {
                                                                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr2[0]);
                                                                    cmbData.SelectedIndex = cmbData.FindString(arr2[1]);
                                                                    cmbStop.SelectedIndex = cmbStop.FindString(arr2[2]);
                                                                    cmbCheck.SelectedIndex = cmbCheck.FindString(arr2[3]);
                                                                }
                                                                else if (arr2.Length == 5)
                                                                {
                                                                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr2[0]);
                                                                    cmbData.SelectedIndex = cmbData.FindString(arr2[1]);
                                                                    cmbStop.SelectedIndex = cmbStop.FindString(arr2[2]);
                                                                    cmbCheck.SelectedIndex = cmbCheck.FindString(arr2[3]);
                                                                    if (arr2[4] == "485")
                                                                    {
                                                                        cmbFlow.SelectedIndex = cmbFlow.FindString(arr2[4]);
                                                                    }
                                                                    else
                                                                    {
                                                                        cmbFlow.SelectedIndex = 0;
                                                                    }

                                                                }


                                                            }
                                                            else
                                                            {
                                                                if (arr2.Length == 4)
                                                                {
                                                                    cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(arr2[0]);
                                                                    cmbPPDate.SelectedIndex = cmbPPDate.FindString(arr2[1]);
                                                                    cmbPPStop.SelectedIndex = cmbPPStop.FindString(arr2[2]);
                                                                    cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(arr2[3]);
                                                                }
                                                                else if (arr2.Length == 5)
                                                                {
                                                                    cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.FindString(arr2[0]);
                                                                    cmbPPDate.SelectedIndex = cmbPPDate.FindString(arr2[1]);
                                                                    cmbPPStop.SelectedIndex = cmbPPStop.FindString(arr2[2]);
                                                                    cmbPPCheck.SelectedIndex = cmbPPCheck.FindString(arr2[3]);
                                                                    if (arr2[4] == "485")
                                                                    {
                                                                        cmbPPFlowCon.SelectedIndex = cmbPPFlowCon.FindString(arr2[4]);
                                                                    }
                                                                    else
                                                                    {
                                                                        cmbPPFlowCon.SelectedIndex = 0;
                                                                    }
                                                                }
                                                            }





                                                        }
                                                        else
                                                        {
                                                            if (arr2.Length == 4)
                                                            {
                                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr2[0]);
                                                                cmbData.SelectedIndex = cmbData.FindString(arr2[1]);
                                                                cmbStop.SelectedIndex = cmbStop.FindString(arr2[2]);
                                                                cmbCheck.SelectedIndex = cmbCheck.FindString(arr2[3]);
                                                            }
                                                            else if (arr2.Length == 5)
                                                            {
                                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(arr2[0]);
                                                                cmbData.SelectedIndex = cmbData.FindString(arr2[1]);
                                                                cmbStop.SelectedIndex = cmbStop.FindString(arr2[2]);
                                                                cmbCheck.SelectedIndex = cmbCheck.FindString(arr2[3]);
                                                                if (arr2[4] == "485")
                                                                {
                                                                    cmbFlow.SelectedIndex = cmbFlow.FindString(arr2[4]);
                                                                }
                                                                else
                                                                {
                                                                    cmbFlow.SelectedIndex = 0;
                                                                }

                                                            }
                                                        }



                                                        break;
                                                    }
                                            }
                                            // The order is removed inside the UI callback after
                                            // its reply has been applied, so the next send only
                                            // starts once this reply is shown.
                                            OrderCmd.lisSendOrders.Remove(Order);
                                            TmrSendTimer_Tick(null, null);

                                        }
                                    ));
                                    // This returns before the UI callback has run. The queue moves
                                    // forward later on the UI thread, not here.
                                    return;
                                }

                            // An unauthorized reply drops every pending order.
                            case orderStatus.Unauthorized:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.pswd:
                                {
                                    // The password dialog is modal and is opened from this
                                    // handler. Cancelling it clears the whole queue.
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        Order.orderstatus = orderStatus.sending;
                                        // If the failed order is itself the enter command, its
                                        // text is rewritten with the password and sent again.
                                        // Otherwise a new enter order goes to the head, and the
                                        // failed order stays queued behind it with its status
                                        // reset to sending so it is retried.
                                        if (Order.ordercmd != Cmd.Config_Enter)
                                        {
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd),
                                                ordercmd = Cmd.Config_Enter,
                                                orderstatus = orderStatus.sending,
                                                ordertype = orderType.query,
                                                SentNum = 3,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd);
                                        }
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            case orderStatus.error:
                                {
                                    // A failed order is dropped without retrying, and the next
                                    // order is sent.
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                        }

                        break;
                    }
                // Set orders are matched by GetSaveOrder instead of GetQueryOrder. Unlike the
                // query branch, this branch runs on the calling thread with no UI callback.
                case orderType.set_save:
                    {
                        Order.orderstatus = orderBuilder.GetSaveOrder(sRcv, Order.ordercmd.ToString());
                        publicFun.DelRN(Order.ordercmd.ToString());
                        switch (Order.orderstatus)
                        {
                            case orderStatus.waiting: return;
                            case orderStatus.success:
                                {
                                    QueryParam qp = publicFun.lisqueryParams.Find(tx => { return tx.cmd == Order.ordercmd; });
                                    if (qp != null)
                                    {
                                        // The cached value is rebuilt from the sent text. For
                                        // example, "AT+X=5\r\n" for command X stores "5".
                                        qp.param = Order.SentText.Replace("AT+" + Order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    // This break leaves both switches, and nothing runs after
                                    // them.
                                    break;
                                }
                            case orderStatus.Unauthorized:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.pswd:
                                {
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        Order.orderstatus = orderStatus.sending;
                                        if (Order.ordercmd != Cmd.Config_Enter)
                                        {
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd),
                                                ordercmd = Cmd.Config_Enter,
                                                orderstatus = orderStatus.sending,
                                                ordertype = orderType.query,
                                                SentNum = 3,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd);
                                        }
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            case orderStatus.error:
                                {
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                        }
                        break;
                    }
                // This branch handles replies exactly as the set_save branch does.
                case orderType.set_noSave:
                    {
                        Order.orderstatus = orderBuilder.GetSaveOrder(sRcv, Order.ordercmd.ToString());
                        publicFun.DelRN(Order.ordercmd.ToString());
                        switch (Order.orderstatus)
                        {
                            case orderStatus.waiting: return;
                            case orderStatus.success:
                                {
                                    QueryParam qp = publicFun.lisqueryParams.Find(tx => { return tx.cmd == Order.ordercmd; });
                                    if (qp != null)
                                    {
                                        qp.param = Order.SentText.Replace("AT+" + Order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    break;
                                }
                            case orderStatus.Unauthorized:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.pswd:
                                {
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        Order.orderstatus = orderStatus.sending;
                                        if (Order.ordercmd != Cmd.Config_Enter)
                                        {
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd),
                                                ordercmd = Cmd.Config_Enter,
                                                orderstatus = orderStatus.sending,
                                                ordertype = orderType.query,
                                                SentNum = 3,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.Config_Enter, pswd);
                                        }
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            case orderStatus.error:
                                {
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                        }
                        break;
                    }
            }
        }
    }
}
