/*
 * Matches each text reply from the module to the order at index 0 of OrderCmd.lisSendOrders, sets
 * that order's orderstatus through orderBuilder, and then removes, retries or clears queued orders
 * before calling TmrSendTimer_Tick so the next order goes out. While
 * CommandSender.Instance.IsConfigCmd is true, a reply instead puts a PASSLOGIN order at the front
 * and is otherwise ignored. A successful query reply is applied later on the UI thread. Its value
 * is cached in publicFun.lisqueryParams and shown in a control chosen by the command, by
 * cmbProtolSelect and by the rdbtnVer1 and rdbtnVer2 buttons, and the LORAPROT and PROTSEL replies
 * add or remove queued queries so later replies can rely on those choices. Successful set and
 * command replies overwrite any cached entry with the value taken from their SentText. An osERR0
 * status asks for a password and queues or rewrites a PASSLOGIN order, osERR2 drops only that
 * order, and osFailure or a cancelled password dialog empties the queue.
 */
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
                    SentText = string.Format("AT+{0}=a\r\n", Cmd.PASSLOGIN),
                    ordercmd = Cmd.PASSLOGIN,
                    orderstatus = orderStatus.osUnExcuted,
                    ordertype = orderType.QueryOrder,
                    SentNum = 3,

                };
                // Inserting at index 0 rather than appending makes the enter command go out before
                // anything already queued.
                OrderCmd.lisSendOrders.Insert(0, nOrder);
                // The tick handler is called directly with null sender and args, so nothing in it
                // may read them.
                TmrSendTimer_Tick(null, null);
                // Returning here leaves sRcv unread. The check above runs first on every call, so
                // each reply received while IsConfigCmd stays true inserts one more PASSLOGIN
                // order at index 0. Three replies in that state leave three such orders stacked
                // ahead of the rest of the queue.
                return;
            }


            // A reply that arrives with nothing queued is dropped without any parsing.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                // Stopping here also keeps the read of index 0 below from throwing
                // ArgumentOutOfRangeException, which List<T> raises for any index into an empty
                // list.
                return;
            }
            // Order is captured here so the UI callback below still holds this same order after
            // later replies come in.
            orderObject Order = OrderCmd.lisSendOrders[0];
            // Each of the three cases below sets Order.orderstatus from the reply and then acts on
            // that status. An orderType with no case here skips the switch entirely. The order
            // then keeps its place at the head and is matched again against the next reply.
            switch (Order.ordertype)
            {
                // Query orders include the PASSLOGIN orders this method builds. A successful
                // PASSLOGIN reply therefore takes the success path below. Its parsed text is added
                // to publicFun.lisqueryParams, no control case matches it, and it is removed
                // before the queue is pumped.
                case orderType.QueryOrder:
                    {
                        // GetQueryOrder sets the order's new status from the reply text. Each
                        // status in the switch below must either return or move the queue forward,
                        // or the queue stalls.
                        Order.orderstatus = orderBuilder.GetQueryOrder(sRcv, Order.ordercmd.ToString());
                        // The value returned here is discarded and the command name itself is left
                        // unchanged.
                        publicFun.DelRN(Order.ordercmd.ToString());
                        // Five statuses are handled, and each one of them returns. Any other
                        // status value goes to the break after this switch, which leaves the order
                        // at the head without removing it or calling the tick handler.
                        switch (Order.orderstatus)
                        {
                            // A waiting status leaves the order at the head so the next chunk of
                            // the reply is matched against it.
                            case orderStatus.osWaitResult: return;
                            // Success is the only status whose work is deferred to the UI thread
                            // through BeginInvoke. The osFailure, osERR0 and osERR2 cases below
                            // change the queue directly on whichever thread called this method.
                            case orderStatus.osSuccess:
                                {
                                    // Line breaks are stripped from the reply before parsing, so
                                    // the PASSTIME case finds no "\r\n" left to replace.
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
                                            if (Order.ordercmd != Cmd.SAVE)
                                            {
                                                // The prefix has the form "+<command name>:", taken
                                                // from the enum name, so command names must match
                                                // the module's reply tags exactly.
                                                String parm = ParseQueryRcv(sRcv, "+" + Order.ordercmd.ToString() + ":");
                                                // For example, with ordercmd NID the prefix passed
                                                // to ParseQueryRcv above is "+NID:". The text it
                                                // returns is stored as param next to the command, so
                                                // the cache holds the parsed value, not the whole
                                                // reply.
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
                                                logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                            }
                                            // The control to fill is chosen by the command.
                                            // Commands with no case here, such as SAVE and
                                            // PASSLOGIN, fall straight through to the removal at
                                            // the end of the callback, so their reply changes no
                                            // control. Several cases read cmbProtolSelect,
                                            // rdbtnVer1 or other buttons set by earlier replies,
                                            // so what they fill depends on the order in which
                                            // replies arrive.
                                            switch (Order.ordercmd)
                                            {
                                                case Cmd.E:
                                                    // Detaching chbE_CheckedChanged first means that
                                                    // showing the module's value in chbE does not run
                                                    // that handler. It is attached again right after
                                                    // ShowCheckBox returns. If it was not attached
                                                    // before this case ran, the += still attaches it.
                                                    chbE.CheckedChanged -= chbE_CheckedChanged;
                                                    ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                                    chbE.CheckedChanged += chbE_CheckedChanged;
                                                    break;
                                                case Cmd.NID:
                                                    // ShowTextBox is given the whole reply and the
                                                    // "+<command>:" prefix rather than a parsed value,
                                                    // so it works on sRcv as returned by the DelRN call
                                                    // above. Every ShowTextBox, ShowCombox and
                                                    // ShowCheckBox call in this switch follows the same
                                                    // pattern.
                                                    ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                                    break;
                                                case Cmd.VER:
                                                    // As with NID, the VER reply is shown with no check
                                                    // of cmbProtolSelect or the version buttons, so it
                                                    // fills txtFwVer whichever chip was detected.
                                                    ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                                    break;
                                                // The chip reply decides which query set is queued.
                                                // Replies containing "LG210" choose protocol index 0
                                                // and the remaining chip replies choose index 1.
                                                // Several cases below read cmbProtolSelect to pick a
                                                // control, so this case must be handled before them.
                                                case Cmd.LORAPROT:
                                                    {
                                                        // Contains is used instead of equality, so any reply
                                                        // that carries "LG210" anywhere counts as that chip.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT.ToString() + ":");
                                                        if (chip.Contains("LG210"))
                                                        {
                                                            // The protocol index is set here on the UI thread
                                                            // before any of the queries below are added. The
                                                            // WMODE, FEC, PWR, CAD and UART cases read
                                                            // cmbProtolSelect when their replies arrive, so they
                                                            // see index 0 for this chip.
                                                            cmbProtolSelect.SelectedIndex = 0;
                                                            // Eleven AddQuery calls are made for this chip. They
                                                            // run while the LORAPROT order is still in the
                                                            // queue, because that order is removed only after
                                                            // this switch. The TmrSendTimer_Tick call that
                                                            // follows that removal is what starts the queue
                                                            // moving again.
                                                            orderBuilder.AddQuery(Cmd.WMODE);
                                                            orderBuilder.AddQuery(Cmd.GWID);
                                                            orderBuilder.AddQuery(Cmd.FEC);
                                                            orderBuilder.AddQuery(Cmd.PNUM);
                                                            orderBuilder.AddQuery(Cmd.PWR);
                                                            orderBuilder.AddQuery(Cmd.SPD1);
                                                            orderBuilder.AddQuery(Cmd.SPD2);
                                                            orderBuilder.AddQuery(Cmd.CH1);
                                                            orderBuilder.AddQuery(Cmd.CH2);
                                                            orderBuilder.AddQuery(Cmd.CAD);
                                                            // MCU is added only in this branch, and its case
                                                            // below fills the 210 wake-up controls without
                                                            // reading cmbProtolSelect.
                                                            orderBuilder.AddQuery(Cmd.MCU);
                                                        }
                                                        else
                                                        {
                                                            // For protocol 1, PROTSEL is queued first. Its
                                                            // reply removes the queries that do not apply to the
                                                            // detected version, and this only works while those
                                                            // queries are still waiting in the queue.
                                                            cmbProtolSelect.SelectedIndex = 1;
                                                            orderBuilder.AddQuery(Cmd.PROTSEL);
                                                            // Twenty-four AddQuery calls are made in this
                                                            // branch. The TMODE, PMODE, ADDR, TXCH, FDMODE and
                                                            // LBT cases below pick their controls from rdbtnVer1
                                                            // alone. In this method only the PROTSEL reply sets
                                                            // rdbtnVer1 or rdbtnVer2, which is why PROTSEL is
                                                            // added ahead of them.
                                                            orderBuilder.AddQuery(Cmd.WMODE);
                                                            orderBuilder.AddQuery(Cmd.TMODE);
                                                            orderBuilder.AddQuery(Cmd.PMODE);
                                                            // RSNUM and SLOT are the two queries that the
                                                            // PROTSEL reply "1" removes again. After that reply
                                                            // they stay queued only when version 1 was reported.
                                                            orderBuilder.AddQuery(Cmd.RSNUM);
                                                            orderBuilder.AddQuery(Cmd.SLOT);
                                                            orderBuilder.AddQuery(Cmd.WTM);
                                                            orderBuilder.AddQuery(Cmd.FDMODE);
                                                            orderBuilder.AddQuery(Cmd.CH);
                                                            // TXCH is added after CH. In version 1 with
                                                            // rdbUpDownClose checked, the CH reply fills
                                                            // cmbSendChannel first, and then the TXCH reply sets
                                                            // cmbSendChannel.SelectedIndex again. When replies
                                                            // come back in this order, the TXCH value is what
                                                            // stays shown.
                                                            orderBuilder.AddQuery(Cmd.TXCH);
                                                            orderBuilder.AddQuery(Cmd.SPD);
                                                            orderBuilder.AddQuery(Cmd.ADDR);
                                                            orderBuilder.AddQuery(Cmd.PWR);
                                                            orderBuilder.AddQuery(Cmd.FEC);
                                                            orderBuilder.AddQuery(Cmd.LBT);
                                                            // RESEND through LORACSQ are the nine queries that
                                                            // the PROTSEL reply "0" removes. After that reply
                                                            // they stay queued only when version 2 was reported.
                                                            orderBuilder.AddQuery(Cmd.RESEND);
                                                            orderBuilder.AddQuery(Cmd.SENDOK);
                                                            orderBuilder.AddQuery(Cmd.RELAY);
                                                            orderBuilder.AddQuery(Cmd.RELAYGID);
                                                            orderBuilder.AddQuery(Cmd.RELAYRULE);
                                                            orderBuilder.AddQuery(Cmd.MTU);
                                                            orderBuilder.AddQuery(Cmd.DATAMODE);
                                                            orderBuilder.AddQuery(Cmd.RFTO);
                                                            orderBuilder.AddQuery(Cmd.LORACSQ);
                                                        }
                                                        // These two queries are added for both chips. Their
                                                        // cases choose a control based on the protocol and
                                                        // version already set.
                                                        orderBuilder.AddQuery(Cmd.UARTFT);
                                                        // UART is the last query added for both chips. When
                                                        // replies arrive in the order added, its case reads
                                                        // cmbProtolSelect and, for protocol 1, rdbtnVer1
                                                        // after both have already been set.
                                                        orderBuilder.AddQuery(Cmd.UART);
                                                        break;
                                                    }
                                                case Cmd.PASSTIME:
                                                    {
                                                        // The PASSTIME case reads neither cmbProtolSelect
                                                        // nor the version buttons, and PASSTIME is not among
                                                        // the queries the LORAPROT case adds.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.PASSTIME.ToString() + ":");
                                                        chip = chip.Replace("\r\n", "");
                                                        // The reply is parsed as a 1-based value, so "1"
                                                        // selects index 0. A reply that is not a number
                                                        // makes int.Parse throw inside the UI callback, and
                                                        // the order then stays in the queue.
                                                        combLockTime.SelectedIndex = int.Parse(chip) - 1;
                                                    }
                                                    break;
                                                case Cmd.WMODE:
                                                    {
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");

                                                        // The same reply text fills different radio buttons
                                                        // depending on the protocol, so the selected
                                                        // protocol must be set before this reply arrives.
                                                        if (cmbProtolSelect.SelectedIndex == 0)
                                                        {
                                                            // On protocol 0, Contains is used and TRANS is
                                                            // tested before NET, so a reply holding both words
                                                            // checks rdBtnTc. A reply holding neither leaves
                                                            // both buttons as they were.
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
                                                                // Each exact match sets one version 1 button. A Mode
                                                                // such as "TRANS " with a trailing space matches
                                                                // none of them and leaves the buttons unchanged.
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
                                                                // Contains is tried in the order TRANS, FP, MS. A
                                                                // reply holding more than one of these texts checks
                                                                // the first button in that order.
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
                                                        // With cmbProtolSelect at any index other than 0 or
                                                        // 1, for example -1 when nothing is selected, the
                                                        // WMODE reply sets no button at all.
                                                        break;
                                                    }
                                                case Cmd.GWID:
                                                    // Unlike WMODE, this case does not read
                                                    // cmbProtolSelect, so the GWID reply fills
                                                    // txtLoraGateWayID whichever protocol is selected.
                                                    // In this method GWID is added only for the LG210
                                                    // chip.
                                                    ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID.ToString() + ":");

                                                    break;
                                                case Cmd.FEC:
                                                    {
                                                        // The FEC reply is read once and routed by protocol.
                                                        // On protocol 1 the text itself, not rdbtnVer1,
                                                        // decides between the version 1 buttons and the
                                                        // version 2 list. A reply of "2" therefore changes
                                                        // cmbPPForCoError even while version 1 is checked.
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");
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
                                                case Cmd.PNUM:
                                                    // PNUM, SPD1, SPD2, CH1 and CH2 are added only for
                                                    // the LG210 chip in this method, and none of their
                                                    // cases reads cmbProtolSelect before filling its
                                                    // control.
                                                    ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                                    break;
                                                case Cmd.SPD1:
                                                    ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1.ToString() + ":");
                                                    break;
                                                case Cmd.SPD2:
                                                    ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2.ToString() + ":");
                                                    break;
                                                case Cmd.CH1:
                                                    ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.CH1.ToString() + ":");
                                                    break;
                                                case Cmd.CH2:

                                                    ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.CH2.ToString() + ":");
                                                    break;
                                                case Cmd.PWR:
                                                    // The transmit power reply goes to one of three
                                                    // combo boxes: the protocol 0 box, the version 1 box
                                                    // or the version 2 box.
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
                                                        ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        // On protocol 1, rdbtnVer1 picks between the two
                                                        // boxes. If the PROTSEL reply was neither "0" nor
                                                        // "1", both version buttons keep their earlier
                                                        // state, and that earlier state decides which box
                                                        // receives the value.
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            ShowCombox(cmbPtoPPwr, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                        }
                                                        else
                                                        {
                                                            ShowCombox(cmbPPPower, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                        }
                                                    }
                                                    break;
                                                case Cmd.CAD:
                                                    {
                                                        String Mode = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");
                                                        // On protocol 1 the CAD reply is parsed but changes
                                                        // no control. It is still cached and removed like
                                                        // any other query.
                                                        if (cmbProtolSelect.SelectedIndex == 0)
                                                        {
                                                            // OFF is tested first, so a reply containing both
                                                            // OFF and ON checks rdbtnCADClose. A reply
                                                            // containing neither leaves both buttons unchanged.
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
                                                case Cmd.AID:
                                                    // AID is not among the queries added in this method.
                                                    // When an AID reply does arrive, it fills txtAppId
                                                    // with no protocol or version check.
                                                    ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID.ToString() + ":");
                                                    break;
                                                case Cmd.RSNUM:
                                                    {
                                                        // RSNUM parses the value here and writes it to
                                                        // txtRepeatNo.Text directly, where most text cases
                                                        // call ShowTextBox instead. There is no version
                                                        // check here, and the PROTSEL reply "1" removes
                                                        // RSNUM from the queue instead.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM.ToString() + ":");
                                                        txtRepeatNo.Text = chip;
                                                    }
                                                    break;

                                                case Cmd.SLOT:

                                                    // Like RSNUM, SLOT has no version check and depends
                                                    // on the PROTSEL reply "1" removing it from the
                                                    // queue.
                                                    ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT.ToString() + ":");
                                                    break;
                                                case Cmd.TMODE:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.TMODE.ToString() + ":");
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
                                                case Cmd.PMODE:
                                                    {
                                                        // Only the exact texts RUN and WU change a button,
                                                        // and for each of them rdbtnVer1 picks the version 1
                                                        // or the version 2 pair. Any other reply leaves all
                                                        // four buttons as they were.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.PMODE.ToString() + ":");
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
                                                case Cmd.SPD:
                                                    // This reply is only shown for protocol 1 and is
                                                    // ignored on protocol 0.
                                                    if (cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        if (rdbtnVer1.Checked == true)
                                                        { ShowCombox(cmbPtoPRate, sRcv, "+" + Cmd.SPD.ToString() + ":"); }
                                                        else
                                                        { ShowCombox(cmbPPRate, sRcv, "+" + Cmd.SPD.ToString() + ":"); }
                                                    }
                                                    break;
                                                case Cmd.CH:
                                                    {
                                                        // The CH reply is ignored on protocol 0, where the
                                                        // LG210 branch adds CH1 and CH2 instead of CH.
                                                        if (cmbProtolSelect.SelectedIndex == 1)
                                                        {
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                                // With the up/down option closed, the receive value
                                                                // is copied into the send channel as well. This
                                                                // relies on FDMODE being answered earlier,
                                                                // which it is in the protocol 1 queue order.
                                                                if (rdbUpDownClose.Checked == true)
                                                                {
                                                                    ShowCombox(cmbSendChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                                }

                                                            }
                                                            else
                                                            {
                                                                // In version 2 the receive channel goes to
                                                                // cmbPPRcbCH through ShowTextBox rather than
                                                                // ShowCombox. No copy to a send channel is made,
                                                                // because TXCH fills txtPPSendCh separately.
                                                                ShowTextBox(cmbPPRcbCH, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                            }

                                                        }
                                                        break;
                                                    }
                                                // RLYSDL and REPORT replies change no control. They
                                                // have still been added to lisqueryParams above and
                                                // are removed from the queue below, like every other
                                                // successful query.
                                                case Cmd.RLYSDL:
                                                    break;
                                                case Cmd.WTM:
                                                    // The WTM reply is shown only on protocol 1, in the
                                                    // version 1 or version 2 box picked by rdbtnVer1. On
                                                    // protocol 0 it is only cached.
                                                    if (cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        if (rdbtnVer1.Checked == true)
                                                        {

                                                            ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                        }
                                                        else
                                                        {
                                                            ShowTextBox(txtPPWakeupTime, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                        }
                                                    }
                                                    break;
                                                case Cmd.REPORT:
                                                    break;
                                                case Cmd.RTO:
                                                    // RTO and ITM fill their text boxes with no protocol
                                                    // or version check, and neither is among the queries
                                                    // added in this method.
                                                    ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                                    break;
                                                case Cmd.ITM:
                                                    ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                                    break;
                                                case Cmd.PROTSEL:
                                                    {
                                                        String vmode = ParseQueryRcv(sRcv, "+" + Cmd.PROTSEL.ToString() + ":");
                                                        // The version reply selects version 1 or 2 and
                                                        // removes the queued queries that belong only to the
                                                        // other version. A reply other than "0" or "1"
                                                        // removes nothing and selects neither button.
                                                        if (vmode == "0")
                                                        {
                                                            // The version button is set on the UI thread before
                                                            // the removals, so the cases for the queries that
                                                            // remain read the new state when their replies
                                                            // arrive.
                                                            this.rdbtnVer1.Checked = true;
                                                            // Version 1 drops the nine queries from RESEND to
                                                            // LORACSQ and keeps RSNUM and SLOT queued.
                                                            orderBuilder.RemoveQuery(Cmd.RESEND);
                                                            orderBuilder.RemoveQuery(Cmd.SENDOK);
                                                            orderBuilder.RemoveQuery(Cmd.RELAY);
                                                            orderBuilder.RemoveQuery(Cmd.RELAYGID);
                                                            orderBuilder.RemoveQuery(Cmd.RELAYRULE);
                                                            orderBuilder.RemoveQuery(Cmd.MTU);
                                                            orderBuilder.RemoveQuery(Cmd.DATAMODE);
                                                            orderBuilder.RemoveQuery(Cmd.RFTO);
                                                            orderBuilder.RemoveQuery(Cmd.LORACSQ);
                                                        }
                                                        else if (vmode == "1")
                                                        {
                                                            this.rdbtnVer2.Checked = true;
                                                            // Version 2 drops only RSNUM and SLOT, which leaves
                                                            // the nine queries from RESEND to LORACSQ queued for
                                                            // this version.
                                                            orderBuilder.RemoveQuery(Cmd.RSNUM);
                                                            orderBuilder.RemoveQuery(Cmd.SLOT);
                                                        }

                                                        break;
                                                    }
                                                case Cmd.ADDR:
                                                    // ADDR reads rdbtnVer1 without checking
                                                    // cmbProtolSelect. In this method it is added only
                                                    // in the protocol 1 branch, after PROTSEL.
                                                    if (rdbtnVer1.Checked == true)
                                                    {
                                                        ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                    }
                                                    break;
                                                case Cmd.TXCH:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.TXCH.ToString() + ":");
                                                        if (rdbtnVer1.Checked == true)
                                                        {
                                                            // FindString returns -1 when no item starts with the
                                                            // text, and -1 clears the selection.
                                                            cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(chip);
                                                        }
                                                        else
                                                        {
                                                            // In version 2 the parsed text goes into txtPPSendCh
                                                            // as it is, with no lookup against a list.
                                                            txtPPSendCh.Text = chip;
                                                        }
                                                    }

                                                    break;
                                                case Cmd.FDMODE:
                                                    {
                                                        // A reply other than ON or OFF leaves both pairs of
                                                        // up/down buttons unchanged. In version 1, the state
                                                        // of rdbUpDownClose after this case decides whether
                                                        // the later CH reply is also copied into
                                                        // cmbSendChannel.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE.ToString() + ":");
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
                                                case Cmd.LBT:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.LBT.ToString() + ":");
                                                        // LBT follows the same pattern as PMODE: only the
                                                        // exact texts ON and OFF act, and rdbtnVer1 picks
                                                        // the version 1 or version 2 pair.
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
                                                case Cmd.RESEND:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.RESEND.ToString() + ":");
                                                        // The reply is used directly as a 0-based index, so
                                                        // "0" selects the first item.
                                                        cmbResendNum.SelectedIndex = int.Parse(chip);
                                                        break;
                                                    }
                                                case Cmd.SENDOK:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.SENDOK.ToString() + ":");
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
                                                case Cmd.RELAY:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.RELAY.ToString() + ":");
                                                        // As with SENDOK, only "0" checks the close button,
                                                        // and any other reply checks rdbtnRelayOpen.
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
                                                case Cmd.RELAYGID:
                                                    ShowTextBox(txtRelayGID, sRcv, "+" + Cmd.RELAYGID.ToString() + ":");
                                                    break;
                                                case Cmd.RELAYRULE:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.RELAYRULE.ToString() + ":");
                                                        // For example, a reply of "3,7" gives arr2 with "3"
                                                        // and "7", which fill txtRelayRule1 and
                                                        // txtRelayRule2. A reply of "3" alone gives one part
                                                        // and changes neither box.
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
                                                case Cmd.MTU:
                                                    {
                                                        ShowCombox(cmbLoRaPack, sRcv, "+" + Cmd.MTU.ToString() + ":");
                                                        break;
                                                    }
                                                case Cmd.DATAMODE:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.DATAMODE.ToString() + ":");
                                                        // DATAMODE is used as a 0-based index like RESEND,
                                                        // so "1" selects the second item of cmbAddData. Text
                                                        // that is not a number makes int.Parse throw, and a
                                                        // number past the last item makes the SelectedIndex
                                                        // setter throw. Either exception happens inside the
                                                        // UI callback, before the order is removed.
                                                        cmbAddData.SelectedIndex = int.Parse(chip);
                                                        break;
                                                    }
                                                case Cmd.RFTO:
                                                    {
                                                        ShowTextBox(txtNoDataRestart, sRcv, "+" + Cmd.RFTO.ToString() + ":");
                                                        break;
                                                    }
                                                case Cmd.LORACSQ://测试单元Lora信号
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.LORACSQ.ToString() + ":");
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
                                                case Cmd.MCU:
                                                    {
                                                        // The MCU reply is split like RELAYRULE. With two
                                                        // parts, the first fills txt210WakeUpData and the
                                                        // second is looked up in cmb210WakeUpStyle with
                                                        // FindString. FindString matches the first item that
                                                        // starts with that text, ignoring case, and returns
                                                        // -1 to clear the selection when none does.
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.MCU.ToString() + ":");
                                                        String[] arr2 = chip.Split(new char[] { ',' });
                                                        if (arr2.Length == 2)
                                                        {
                                                            txt210WakeUpData.Text = arr2[0];
                                                            cmb210WakeUpStyle.SelectedIndex = cmb210WakeUpStyle.FindString(arr2[1]);
                                                        }
                                                        break;
                                                    }
                                                case Cmd.UARTFT:
                                                    // This one value fills a version 2 box on protocol 1
                                                    // and a different box in every other case.
                                                    if (rdbtnVer2.Checked == true && cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        ShowTextBox(txtPPSpInterval, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                    }
                                                    break;
                                                case Cmd.UART:
                                                    {
                                                        String chip = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                                        // For example, when the first part is "9600",
                                                        // cmbBaudRate.FindString selects the first item
                                                        // whose text starts with "9600". An item such as
                                                        // "96000" listed earlier would be picked instead.
                                                        // When nothing starts with the text, -1 clears the
                                                        // box.
                                                        String[] arr2 = chip.Split(new char[] { ',' });

                                                        // The serial reply takes the form
                                                        // "baud,data,stop,parity" with an optional fifth
                                                        // part. A fifth part of "485" is looked up in the
                                                        // flow list, and anything else selects index 0.
                                                        // Lengths other than 4 or 5 change nothing.
                                                        if (cmbProtolSelect.SelectedIndex == 1)
                                                        {
                                                            // Only version 2 on protocol 1 uses the cmbPP
                                                            // controls. Version 1 on protocol 1, and every
                                                            // protocol index other than 1, fill the same
                                                            // cmbBaudRate, cmbData, cmbStop, cmbCheck and
                                                            // cmbFlow set in the same way.
                                                            if (rdbtnVer1.Checked == true)
                                                            {
                                                                // A four-part reply leaves the flow box unchanged,
                                                                // while a five-part reply always sets it, either by
                                                                // lookup or to index 0.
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
                            case orderStatus.osFailure:
                                {
                                    // Clear also drops the head order, so no Remove is needed. The
                                    // tick handler is not called, so nothing more is sent from
                                    // here until new orders are queued.
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.osERR0:
                                {
                                    // The password dialog is modal and is opened from this
                                    // handler. Cancelling it clears the whole queue.
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        // Resetting the status to osUnExcuted puts the failed
                                        // order back in the same state as the new orders built in
                                        // this method.
                                        Order.orderstatus = orderStatus.osUnExcuted;
                                        // If the failed order is itself the enter command, its
                                        // text is rewritten with the password and sent again.
                                        // Otherwise a new enter order goes to the head, and the
                                        // failed order stays queued behind it with its status
                                        // reset to sending so it is retried.
                                        if (Order.ordercmd != Cmd.PASSLOGIN)
                                        {
                                            // The password goes straight into the text, so a
                                            // password of 1234 makes the new order send
                                            // "AT+PASSLOGIN=1234\r\n".
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd),
                                                ordercmd = Cmd.PASSLOGIN,
                                                orderstatus = orderStatus.osUnExcuted,
                                                ordertype = orderType.QueryOrder,
                                                SentNum = 3,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            // Rewriting SentText in place keeps this same object
                                            // at the head. The retry reuses its other fields, such
                                            // as SentNum, and only the password changes.
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd);
                                        }
                                        // The tick handler runs only after the dialog returns
                                        // true, on the same thread that showed it.
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            case orderStatus.osERR2:
                                {
                                    // A failed order is dropped without retrying, and the next
                                    // order is sent.
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    // Unlike osFailure, only this order is removed. The orders
                                    // behind it keep their places, and the next one is sent.
                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                        }

                        // This break is reached only for a status that none of the cases above
                        // lists, since each listed case returns.
                        break;
                    }
                // Set orders are matched by GetSaveOrder instead of GetQueryOrder. Unlike the
                // query branch, this branch runs on the calling thread with no UI callback.
                case orderType.SaveOrder:
                    {
                        // A set reply only decides the status. No value is parsed from sRcv here,
                        // and the cached value is taken from the order's SentText instead.
                        Order.orderstatus = orderBuilder.GetSaveOrder(sRcv, Order.ordercmd.ToString());
                        publicFun.DelRN(Order.ordercmd.ToString());
                        switch (Order.orderstatus)
                        {
                            case orderStatus.osWaitResult: return;
                            case orderStatus.osSuccess:
                                {
                                    // Find returns the first cached entry for the command, or null
                                    // when no successful query for it has been cached. With null,
                                    // nothing is stored for this set.
                                    QueryParam qp = publicFun.lisqueryParams.Find(tx => { return tx.cmd == Order.ordercmd; });
                                    if (qp != null)
                                    {
                                        // The cached value is rebuilt from the sent text. For
                                        // example, "AT+X=5\r\n" for command X stores "5".
                                        qp.param = Order.SentText.Replace("AT+" + Order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    // Unlike the query success path, the order is removed and the
                                    // queue pumped at once on the calling thread, and no control
                                    // is updated.
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    // This break leaves both switches, and nothing runs after
                                    // them.
                                    break;
                                }
                            case orderStatus.osFailure:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.osERR0:
                                {
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        Order.orderstatus = orderStatus.osUnExcuted;
                                        if (Order.ordercmd != Cmd.PASSLOGIN)
                                        {
                                            // The enter order is built as a QueryOrder even though
                                            // the failed order is a set order. Its reply is
                                            // therefore matched by GetQueryOrder in the query
                                            // branch and, on success, is also cached in
                                            // lisqueryParams.
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd),
                                                ordercmd = Cmd.PASSLOGIN,
                                                orderstatus = orderStatus.osUnExcuted,
                                                ordertype = orderType.QueryOrder,
                                                SentNum = 3,
                                            };
                                            // After this insert the set order sits at index 1 with
                                            // its SentText unchanged, so the same value is sent
                                            // again after the enter reply comes back.
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd);
                                        }
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            // A set order dropped here leaves its cached entry in lisqueryParams
                            // holding its earlier value, not the value that was sent.
                            case orderStatus.osERR2:
                                {
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                        }
                        // The success case breaks out of the inner switch to here. This break then
                        // leaves the outer switch, and the method ends. A status that no case
                        // lists also arrives here, with the order still at the head.
                        break;
                    }
                // This branch handles replies exactly as the set_save branch does.
                case orderType.CommandOrder:
                    {
                        Order.orderstatus = orderBuilder.GetSaveOrder(sRcv, Order.ordercmd.ToString());
                        publicFun.DelRN(Order.ordercmd.ToString());
                        switch (Order.orderstatus)
                        {
                            case orderStatus.osWaitResult: return;
                            case orderStatus.osSuccess:
                                {
                                    QueryParam qp = publicFun.lisqueryParams.Find(tx => { return tx.cmd == Order.ordercmd; });
                                    if (qp != null)
                                    {
                                        // If SentText has no "=" part, such as "AT+X\r\n" for
                                        // command X, the first Replace finds nothing to remove and
                                        // the cached value becomes "AT+X".
                                        qp.param = Order.SentText.Replace("AT+" + Order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    OrderCmd.lisSendOrders.Remove(Order);
                                    TmrSendTimer_Tick(null, null);
                                    break;
                                }
                            case orderStatus.osFailure:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.osERR0:
                                {
                                    String pswd;
                                    if (MyMessageBox.ShowPasswordDialog(this, out pswd) == true)
                                    {
                                        Order.orderstatus = orderStatus.osUnExcuted;
                                        if (Order.ordercmd != Cmd.PASSLOGIN)
                                        {
                                            orderObject nOrder = new orderObject
                                            {
                                                SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd),
                                                ordercmd = Cmd.PASSLOGIN,
                                                orderstatus = orderStatus.osUnExcuted,
                                                ordertype = orderType.QueryOrder,
                                                SentNum = 3,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, nOrder);
                                        }
                                        else
                                        {
                                            Order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pswd);
                                        }
                                        TmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                    return;
                                }
                            case orderStatus.osERR2:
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
