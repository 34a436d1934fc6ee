/*
 * Pairs each reply from the device with the order at the head of OrderCmd.lisSendOrders. Depending
 * on that order's type and the status this.oc assigns to the reply, it leaves the order waiting,
 * removes it and sends the next, clears the whole queue, or asks for a password and puts an
 * encryption order in front. Successful queries are parsed on the UI thread into the panel's
 * controls and appended to publicFun.lisqueryParams. Successful settings and operations overwrite
 * the first cached value for their command with the value they sent. The LORAPROT reply picks one
 * of two protocol panels and queues that panel's queries, and the PROTSEL reply among them sets
 * the version buttons and prunes the rest. Later cases read state left by earlier replies, so the
 * order in which queries are queued decides which controls get filled.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace LG207_H
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Matches one serial reply against the order at the head of OrderCmd.lisSendOrders, then
        /// updates the panel or the queue and calls TmrSendTimer_Tick to move on. Replies are
        /// paired with orders only by queue position, so the head must always be the order whose
        /// reply is expected. For queries, the controls are filled later on the UI thread, and the
        /// order is removed only there.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // Holds either the encryption order built just below or the current head of the queue.
            // The UI-thread callback captures this variable rather than its value at that moment,
            // so reassigning it after BeginInvoke would change which order the callback parses and
            // removes.
            orderObject curOrderObject = null;
            // While CommandSender reports a config command, the reply is not parsed at all.
            // Instead, an encryption query with the fixed argument shown is put ahead of every
            // pending order and sending is kicked at once. That order is typed as a query, so its
            // own reply comes back through the 查询 branch.
            if (CommandSender.Instance.IsConfigCmd == true)
            {
                // Every command string is built from the text a Cmd value formats to. "AT+" + that
                // text + "=..." is what gets sent, and "+" + that text + ":" is the marker
                // searched for in replies, so changing a Cmd value changes both.
                curOrderObject = new orderObject
                {
                    SentText = string.Format("AT+{0}=a\r\n", Cmd.PASSLOGIN),
                    orderstatus = orderStatus.osUnExcuted,
                    ordertype = orderType.QueryOrder,
                    SentNum = 3,
                    ordercmd = Cmd.PASSLOGIN
                };
                // Inserting at index 0 instead of appending makes this order the head, so the next
                // reply is paired with it and not with the order that was already waiting. The
                // reply passed into this call is discarded.
                OrderCmd.lisSendOrders.Insert(0, curOrderObject);
                // Every call to TmrSendTimer_Tick in this method passes null for both the sender
                // and the event arguments, so it is used as a plain routine that sends the next
                // order, not as an event response.
                TmrSendTimer_Tick(null, null);
                return;
            }
            // With no pending order, the reply has nothing to pair with and is dropped.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                // Nothing in the queue or on the panel changes, and the timer is not kicked.
                return;
            }
            // The head stays in place until a final status removes it or clears the queue. Until
            // then, every reply is matched against this same order.
            curOrderObject = OrderCmd.lisSendOrders[0];
            // Only the three order types below are handled. An order of any other type is left at
            // the head, its status is not touched, and the reply is ignored.
            switch (curOrderObject.ordertype)
            {
                case orderType.QueryOrder:

                    // GetQueryOrder classifies the reply for this command name into one of the
                    // statuses handled below.
                    curOrderObject.orderstatus = this.oc.GetQueryOrder(sRcv, curOrderObject.ordercmd.ToString());

                        publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    // The status just stored on the order is what this switch acts on. The order
                    // keeps that status even in the cases that leave it at the head.
                    switch (curOrderObject.orderstatus)
                    {
                        // These statuses mean the reply has not settled the order yet. It stays at
                        // the head and nothing is re-sent from here, so the next reply is tried
                        // against it again.
                        case orderStatus.osOther:
                        // These three statuses share one break. It leaves both switches and ends
                        // the method, with the new status stored on the order.
                        case orderStatus.osWaitResult:
                        case orderStatus.osRequestTimeout:
                            break;
                        case orderStatus.osSuccess:
                            // The FDIOSLAVEALL reply spans eight lines that its own case below splits,
                            // so its line breaks must survive. Every other reply has them stripped
                            // here before its field is taken out.
                            if (curOrderObject.ordercmd != Cmd.FDIOSLAVEALL)
                            {
                               // Only the local sRcv changes. The stripped text is what the
                               // callback captures and what every case parses. FDIOSLAVEALL alone
                               // sees the reply with its line breaks intact.
                               sRcv = publicFun.DelRN(sRcv);
                            }
                            // Without a window handle nothing is posted. Because the method
                            // returns right after, the order stays at the head and the timer is
                            // not kicked from here.
                            if(IsHandleCreated)
                            {
                                // Controls may only be touched on the UI thread, so the work is
                                // posted and runs after this method has returned. Until it runs,
                                // the order is still at the head, so a reply arriving in between
                                // is matched against it again. The closure captures this order and
                                // this reply text.
                                BeginInvoke((Action)(() => {
                                    // The first step below and several cases reuse param for their
                                    // own parse of the same reply.
                                    string param;
                                    // SAVE has no value to cache. Its success is only logged, and
                                    // only when SetErrParamNum is zero.
                                    if (curOrderObject.ordercmd != Cmd.SAVE)
                                    {
                                        // The marker is built from the command's enum name, so for
                                        // Cmd.NID it is "+NID:". ParseQueryRcv is given that
                                        // marker to take the value out of the reply.
                                        param = ParseQueryRcv(sRcv, "+" + curOrderObject.ordercmd + ":");
                                        // The cached entry pairs the command with its parsed text.
                                        // A later setting or operation for the same command can
                                        // then find it by cmd and overwrite param.
                                        QueryParam queryParam = new QueryParam
                                        {
                                            cmd = curOrderObject.ordercmd,
                                            param = param
                                        };
                                        // Each successful query appends an entry, and nothing
                                        // removes older ones for the same command. The set and
                                        // operation branches below update only the first match
                                        // they find.
                                        publicFun.lisqueryParams.Add(queryParam);
                                    }
                                    else
                                    {
                                        // This method only reads SetErrParamNum and never changes
                                        // it. When it is nonzero, the SAVE success message is
                                        // skipped, and the order is still removed below.
                                        if (SetErrParamNum == 0)
                                        {
                                            // The log text is looked up in LanguageManager by the
                                            // key "SetSuc" and traced at TraceType.Info.
                                            logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                        }
                                    }
                                    // These locals are shared by every case of the switch below.
                                    // Each case assigns the ones it uses before reading them.
                                    string text;
                                    string[] strtem;
                                    string[] strs;
                                    string[] strSends;
                                    string[] protocol;
                                    string[] tem;
                                    TextBox[] txtArray;
                                    int i;
                                    // Each case fills only the controls for the reply it received.
                                    // Several cases read radio buttons or the protocol combo set
                                    // by earlier replies, which works because those queries are
                                    // queued first. If int.Parse or a SelectedIndex setter throws
                                    // in any case, the callback stops before the order is removed
                                    // at the end.
                                    switch (curOrderObject.ordercmd)
                                    {
                                        // Detaching chbE_CheckedChanged first means that setting
                                        // the check box from the reply does not run that handler.
                                        // A WinForms CheckedChanged event also fires on changes
                                        // made in code.
                                        case Cmd.E:
                                            chbE.CheckedChanged -= chbE_CheckedChanged;
                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.E + ":");
                                            // The handler is reattached right away so that user
                                            // clicks reach it again.
                                            chbE.CheckedChanged += chbE_CheckedChanged;
                                            break;
                                        case Cmd.NID:
                                            // Plain values such as NID, VER and GWID go straight
                                            // into a text box through ShowTextBox with the
                                            // matching marker. No other case reads those boxes.
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID + ":");
                                            break;
                                        case Cmd.VER:
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER + ":");
                                            break;
                                        case Cmd.LORAPROT:
                                            // The model decides the protocol combo, and the combo
                                            // decides which panel later replies fill. Index 0 is
                                            // for a model containing "LG210" and index 1 for
                                            // anything else. Each branch queues the queries its
                                            // panel reads.
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT + ":");
                                            if (param.Contains("LG210"))
                                            {
                                                // The combo is set before any query is added. When
                                                // their replies arrive, every case that tests
                                                // cmbProtolSelect already sees the LG210 panel.
                                                this.cmbProtolSelect.SelectedIndex = 0;

                                                // PROTSEL comes first in both lists because its reply
                                                // sets the version radio buttons that most later
                                                // cases branch on. It also removes the queries that
                                                // do not apply to the reported version, which only
                                                // matters while those are still pending.
                                                this.oc.AddQuery(Cmd.PROTSEL);

                                                // On the LG210 panel, the WMODE, FEC, PWR and CAD
                                                // cases decide only by the combo and never read the
                                                // version buttons.
                                                this.oc.AddQuery(Cmd.WMODE);

                                                this.oc.AddQuery(Cmd.GWID);

                                                // For LG210, the FEC case subtracts one from the
                                                // reply to get an index of cmbFec210. For example,
                                                // "2" selects index 1.
                                                this.oc.AddQuery(Cmd.FEC);

                                                // PNUM, SPD1, SPD2, CH1 and CH2 appear only in this
                                                // list. Their cases fill LG210 controls without
                                                // checking the combo or the version.
                                                this.oc.AddQuery(Cmd.PNUM);

                                                this.oc.AddQuery(Cmd.PWR);

                                                this.oc.AddQuery(Cmd.SPD1);

                                                this.oc.AddQuery(Cmd.SPD2);

                                                this.oc.AddQuery(Cmd.CH1);

                                                this.oc.AddQuery(Cmd.CH2);

                                                // CAD is queued only here because its case acts only
                                                // when cmbProtolSelect is at index 0.
                                                this.oc.AddQuery(Cmd.CAD);

                                                // The MCU case expects a two-field "data,style"
                                                // reply for the LG210 wake-up text box and combo.
                                                this.oc.AddQuery(Cmd.MCU);

                                                // RELAYNET is the only query the PROTSEL case
                                                // removes on this panel, and only when the version
                                                // is "0".
                                                this.oc.AddQuery(Cmd.RELAYNET);

                                                // DIOADDR is queued in both lists. Its case writes
                                                // the same value into txtDIOADDR and txtDIOADDR210.
                                                this.oc.AddQuery(Cmd.DIOADDR);
                                            }
                                            else
                                            {
                                                // Index 1 is set before these queries for the same
                                                // reason as index 0 above: most of the cases below
                                                // branch on it.
                                                this.cmbProtolSelect.SelectedIndex = 1;

                                                // Nearly every later case in this list reads
                                                // rdbtnVer1 or rdbtnVer2. If this reply is neither
                                                // "0" nor "1", those cases act on whichever button
                                                // was already checked.
                                                this.oc.AddQuery(Cmd.PROTSEL);

                                                // WMODE follows PROTSEL directly, so version 1's
                                                // exact-match rule or version 2's Contains rule is
                                                // chosen with the reported version.
                                                this.oc.AddQuery(Cmd.WMODE);

                                                // TMODE and PMODE each pick between a version 1 and
                                                // a version 2 radio group. The version 2 TMODE rule
                                                // treats any value but "0" as master.
                                                this.oc.AddQuery(Cmd.TMODE);

                                                this.oc.AddQuery(Cmd.PMODE);

                                                // RSNUM fills txtRepeatNo and SLOT fills
                                                // txtRepeatInterval without checking the version.
                                                // Only a version "1" PROTSEL reply takes them out of
                                                // the queue.
                                                this.oc.AddQuery(Cmd.RSNUM);

                                                this.oc.AddQuery(Cmd.SLOT);

                                                // WTM fills txtWakeupInterval or txtPPWakeupTime,
                                                // depending on the version.
                                                this.oc.AddQuery(Cmd.WTM);

                                                // FDMODE is queued before CH because the CH case
                                                // reads rdbUpDownClose, which this reply sets.
                                                this.oc.AddQuery(Cmd.FDMODE);

                                                // CH fills cmbRcvChannel on version 1 and cmbPPRcbCH
                                                // on version 2.
                                                this.oc.AddQuery(Cmd.CH);

                                                this.oc.AddQuery(Cmd.TXCH);

                                                // SPD and ADDR each choose between a version 1 and a
                                                // version 2 control.
                                                this.oc.AddQuery(Cmd.SPD);

                                                this.oc.AddQuery(Cmd.ADDR);

                                                // PWR is in both lists. On this panel it picks
                                                // cmbPtoPPwr or cmbPPPower by version.
                                                this.oc.AddQuery(Cmd.PWR);

                                                this.oc.AddQuery(Cmd.FEC);

                                                this.oc.AddQuery(Cmd.LBT);

                                                // From RESEND to FDIOSLAVEALL, every query in this
                                                // list is one that a version "0" PROTSEL reply
                                                // removes before it is sent.
                                                this.oc.AddQuery(Cmd.RESEND);

                                                this.oc.AddQuery(Cmd.SENDOK);

                                                this.oc.AddQuery(Cmd.RELAY);

                                                this.oc.AddQuery(Cmd.RELAYGID);

                                                this.oc.AddQuery(Cmd.RELAYRULE);

                                                // MTU goes through ShowCombox into cmbLoRaPack.
                                                this.oc.AddQuery(Cmd.MTU);

                                                this.oc.AddQuery(Cmd.DATAMODE);

                                                this.oc.AddQuery(Cmd.RFTO);

                                                this.oc.AddQuery(Cmd.LORACSQ);

                                                // uart功能 is queued before FDIOPEN because its case
                                                // sets IslinkageOn, which that later case reads.
                                                this.oc.AddQuery(Cmd.DIO);

                                                this.oc.AddQuery(Cmd.DIOADDR);

                                                // DIOGROUP, DIINVERT, DITIME, DIOUART and DOSAVE
                                                // each fill one DIO control and read no state left
                                                // by other replies.
                                                this.oc.AddQuery(Cmd.DIOGROUP);

                                                this.oc.AddQuery(Cmd.DIINVERT);

                                                this.oc.AddQuery(Cmd.DITIME);

                                                this.oc.AddQuery(Cmd.DIOUART);

                                                this.oc.AddQuery(Cmd.DOSAVE);

                                                // The FDIOPEN case reads IslinkageOn. If the DIO
                                                // reply held none of OFF, NOFOLLOW and FOLLOW, the
                                                // value left from before is used.
                                                this.oc.AddQuery(Cmd.FDIOPEN);

                                                // FDIMODE sets cmbFDIMODE from the mode alone. The
                                                // FDIORULE reply that follows may select it again
                                                // from the rule's first field.
                                                this.oc.AddQuery(Cmd.FDIMODE);

                                                // FDIORULE comes after FDIMODE and sets cmbFDIMODE
                                                // again. For KEY, SWITCH and COUNT options, its
                                                // value is the one left on screen.
                                                this.oc.AddQuery(Cmd.FDIORULE);

                                                // FDIOSLAVEALL comes last in this list and is the
                                                // one reply whose line breaks are kept before
                                                // parsing.
                                                this.oc.AddQuery(Cmd.FDIOSLAVEALL);
                                            }

                                            // Both model paths end with these two queries, so
                                            // their cases read whichever version the earlier PROTSEL
                                            // reply set.
                                            this.oc.AddQuery(Cmd.UARTFT);

                                            // The UART case picks its control set by the protocol
                                            // combo and the version. On the LG210 panel it uses
                                            // the same controls as version 1.
                                            this.oc.AddQuery(Cmd.UART);
                                            break;
                                        // The controls WMODE fills depend on the protocol combo
                                        // and, on the non-LG210 panel, on the version buttons too.
                                        case Cmd.WMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.WMODE + ":");
                                            // LG210 and version 2 use Contains, while version 1
                                            // needs an exact match. With Contains, TRANS is tested
                                            // first, so a reply holding both TRANS and NET selects
                                            // rdBtnTc. An unknown value changes no radio button.
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                if (param.Contains("TRANS"))
                                                {
                                                    this.rdBtnTc.Checked = true;
                                                }
                                                else if (param.Contains("NET"))
                                                {
                                                    this.rdBtnZw.Checked = true;
                                                }
                                            }
                                            else if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                // Version 1 and version 2 have separate radio groups
                                                // for the same three modes: TRANS, FP and MS.
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    if (param == "TRANS")
                                                    {
                                                        this.rdbtnPtoPTran.Checked = true;
                                                    }
                                                    else if (param == "FP")
                                                    {
                                                        this.rdBtnDd.Checked = true;
                                                    }
                                                    else if (param == "MS")
                                                    {
                                                        this.rdbMS.Checked = true;
                                                    }
                                                }
                                                else{
                                                    if (param.Contains("TRANS"))
                                                    {
                                                        this.rdbtnPPTran.Checked = true;
                                                    }
                                                    else if (param.Contains("FP"))
                                                    {
                                                        this.rdbtnPPFixPoint.Checked = true;
                                                    }
                                                    else if (param.Contains("MS"))
                                                    {
                                                        this.rdbtnPPMasterSlave.Checked = true;
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.GWID:
                                            ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID + ":");
                                            break;
                                        case Cmd.FEC:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FEC + ":");
                                            // For the LG210 panel the reply is a 1-based number:
                                            // "1" selects index 0 and "3" selects index 2. The
                                            // other panel gets, under the same command, either
                                            // ON/OFF for the radio buttons or "1" to "3" for
                                            // cmbPPForCoError. Any other value changes nothing
                                            // there.
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                // For example, "0" would give -1, which clears the
                                                // selection instead of selecting an item.
                                                this.cmbFec210.SelectedIndex = (int.Parse(param) - 1);
                                            }
                                            else
                                            {
                                                if (param == "ON")
                                                {
                                                    this.rdbtnPToPFECOpen.Checked = true;
                                                }
                                                else if (param == "OFF")
                                                {
                                                    this.rdbtnPToPFECClose.Checked = true;
                                                }
                                                else if (param == "1")
                                                {
                                                    this.cmbPPForCoError.SelectedIndex = 0;
                                                }
                                                else if (param == "2")
                                                {
                                                    this.cmbPPForCoError.SelectedIndex = 1;
                                                }
                                                else if (param == "3")
                                                {
                                                    this.cmbPPForCoError.SelectedIndex = 2;
                                                }
                                            }
                                            break;
                                        case Cmd.PNUM:
                                            // ShowCombox gets the combo and the same "+<cmd>:"
                                            // marker used in every other case.
                                            ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM + ":");
                                            break;
                                        case Cmd.SPD1:
                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1 + ":");
                                            break;
                                        case Cmd.SPD2:
                                            ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2 + ":");
                                            break;
                                        case Cmd.CH1:
                                            ShowTextBox(this.txtChannel1Rate, sRcv, "+" + Cmd.CH1 + ":");
                                            break;
                                        case Cmd.CH2:
                                            ShowTextBox(this.txtChannel2Rate, sRcv, "+" + Cmd.CH2 + ":");
                                            break;
                                        case Cmd.PWR:
                                            // On LG210 the power goes to cmbTranPower1. On the
                                            // other panel, version 1 and version 2 each have their
                                            // own combo.
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR + ":");
                                            }
                                            else
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowCombox(this.cmbPtoPPwr, sRcv, "+" + Cmd.PWR + ":");
                                                }
                                                else
                                                {
                                                    ShowCombox(this.cmbPPPower, sRcv, "+" + Cmd.PWR + ":");
                                                }
                                            }
                                            break;
                                        case Cmd.CAD:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.CAD + ":");
                                            // "OFF" is tested first, so a reply holding both words
                                            // selects rdbtnCADClose. On the non-LG210 panel the
                                            // reply is parsed but changes nothing.
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                if (param.Contains("OFF"))
                                                {
                                                    this.rdbtnCADClose.Checked = true;
                                                }
                                                else if (param.Contains("ON"))
                                                {
                                                    this.rdbtnCADOpen.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.RELAYNET:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.RELAYNET + ":");
                                            // Exactly two comma fields mean a route is set. For
                                            // example, "3,17" gives group "3", id "17" and relay
                                            // index 1. Any other count selects index 0 and leaves
                                            // both text boxes as they were.
                                            strtem = param.Split(new char[]{','});
                                            // Enumerable.Count on an array gives its length, so
                                            // this is the two-field test. An empty reply splits
                                            // into one empty field and selects index 0.
                                            if(Enumerable.Count(strtem) == 2)
                                            {
                                                this.cmbRELAYNET.SelectedIndex = 1;
                                                this.txtRELAYNETGroupNo.Text = strtem[0];
                                                this.txtRELAYNETId.Text = strtem[1];
                                            }
                                            else
                                            {
                                                this.cmbRELAYNET.SelectedIndex = 0;
                                            }
                                            
                                            break;
                                        case Cmd.AID:
                                            ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID + ":");
                                            break;
                                        case Cmd.RSNUM:
                                            // RSNUM writes the parsed text straight into
                                            // txtRepeatNo instead of going through ShowTextBox, so
                                            // an empty value empties the box.
                                            text = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM + ":");
                                            this.txtRepeatNo.Text = text;
                                            break;
                                        case Cmd.SLOT:
                                            ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT + ":");
                                            break;
                                        case Cmd.TMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.TMODE + ":");
                                            // Version 1 maps only "0" and "1". Version 2 treats
                                            // every value other than "0" as master.
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                if (param == "0")
                                                {
                                                    this.rdbtnSlave.Checked = true;
                                                }
                                                else if (param == "1")
                                                {
                                                    this.rdbtnMaster.Checked = true;
                                                }
                                            }
                                            else
                                            {
                                                if (param == "0")
                                                {
                                                    this.rdbtnPPSlave.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rdbtnPPMaster.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.PMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.PMODE + ":");
                                            // Only RUN and WU change a radio button.
                                            if (param == "RUN")
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    this.rdbtnSleepRun.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rdbtnPPRUN.Checked = true;
                                                }
                                            }
                                            else if (param == "WU")
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    this.rdbtnSleepWu.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rdbtnPPWU.Checked = true;
                                                }
                                            }
                                            break;
                                        // SPD is read only on the non-LG210 panel. With the combo
                                        // at index 0 the reply changes nothing, and LG210 rates
                                        // come from SPD1 and SPD2.
                                        case Cmd.SPD:
                                            {
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(this.cmbPtoPRate, sRcv, "+" + Cmd.SPD + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowCombox(this.cmbPPRate, sRcv, "+" + Cmd.SPD + ":");
                                                    }
                                                }
                                            }
                                            break;
                                        // CH is likewise ignored on the LG210 panel, which takes
                                        // its channels from CH1 and CH2.
                                        case Cmd.CH:
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowCombox(this.cmbRcvChannel, sRcv, "+" + Cmd.CH + ":");

                                                    // With rdbUpDownClose checked, the same channel is
                                                    // shown as the send channel too. TXCH is queued
                                                    // after this and also writes cmbSendChannel, so on
                                                    // version 1 its reply is the one left there.
                                                    if (this.rdbUpDownClose.Checked)
                                                    {
                                                        ShowCombox(this.cmbSendChannel, sRcv, "+" + Cmd.CH + ":");
                                                    }
                                                }
                                                else
                                                {
                                                    // Version 2 passes cmbPPRcbCH to ShowTextBox, not
                                                    // ShowCombox.
                                                    ShowTextBox(cmbPPRcbCH, sRcv, "+" + Cmd.CH + ":");
                                                }

                                            }
                                            break;
                                        // WTM also acts only when the combo is at index 1. On
                                        // LG210 its reply changes nothing.
                                        case Cmd.WTM:
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPWakeupTime, sRcv, "+" + Cmd.WTM + ":");
                                                }
                                            }
                                            break;
                                        // Neither list queued by the LORAPROT case includes RTO or
                                        // ITM. Their cases fill txt220SendTO and txt220SpWaitTime
                                        // whenever such an order is at the head.
                                        case Cmd.RTO:
                                            ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.RTO + ":");
                                            break;
                                        case Cmd.ITM:
                                            ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.ITM + ":");
                                            break;
                                        case Cmd.PROTSEL:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.PROTSEL + ":");
                                            // On this panel, version "0" drops the queries that
                                            // only version 2 adds, and "1" drops the two resend
                                            // queries version 2 does not use. Any other value sets
                                            // no radio button and removes nothing.
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (param == "0")
                                                {
                                                    // The version button is checked before the removals,
                                                    // so it is already in place when any query left in
                                                    // this list is answered.
                                                    this.rdbtnVer1.Checked = true;
                                                    this.oc.RemoveQuery(Cmd.RESEND);
                                                    this.oc.RemoveQuery(Cmd.SENDOK);
                                                    this.oc.RemoveQuery(Cmd.RELAY);
                                                    this.oc.RemoveQuery(Cmd.RELAYGID);
                                                    this.oc.RemoveQuery(Cmd.RELAYRULE);
                                                    this.oc.RemoveQuery(Cmd.MTU);
                                                    this.oc.RemoveQuery(Cmd.DATAMODE);
                                                    this.oc.RemoveQuery(Cmd.RFTO);
                                                    this.oc.RemoveQuery(Cmd.LORACSQ);
                                                    this.oc.RemoveQuery(Cmd.DIO);
                                                    this.oc.RemoveQuery(Cmd.DIOADDR);
                                                    this.oc.RemoveQuery(Cmd.DIOGROUP);
                                                    this.oc.RemoveQuery(Cmd.DIINVERT);
                                                    this.oc.RemoveQuery(Cmd.DITIME);
                                                    this.oc.RemoveQuery(Cmd.DIOUART);
                                                    this.oc.RemoveQuery(Cmd.DOSAVE);
                                                    this.oc.RemoveQuery(Cmd.FDIOPEN);
                                                    this.oc.RemoveQuery(Cmd.FDIMODE);
                                                    this.oc.RemoveQuery(Cmd.FDIORULE);
                                                    this.oc.RemoveQuery(Cmd.FDIOSLAVEALL);
                                                }
                                                else if (param == "1")
                                                {
                                                    this.rdbtnVer2.Checked = true;

                                                    this.oc.RemoveQuery(Cmd.RSNUM);
                                                    this.oc.RemoveQuery(Cmd.SLOT);
                                                }
                                            }
                                            else if(this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                // On the LG210 panel, version "0" drops only the
                                                // route query, and "1" drops nothing.
                                                if (param == "0")
                                                {
                                                    // None of the cases for queries in the LG210 list
                                                    // branch on the version buttons. On this panel the
                                                    // version only decides whether RELAYNET is read.
                                                    this.rdbtnVer1.Checked = true;
                                                    this.oc.RemoveQuery(Cmd.RELAYNET);
                                                }
                                                else if(param == "1")
                                                {
                                                    this.rdbtnVer2.Checked = true;
                                                }
                                            }
                                            break;
                                        // ADDR does not check cmbProtolSelect. It is queued only
                                        // in the non-LG210 list.
                                        case Cmd.ADDR:
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR + ":");
                                            }
                                            else
                                            {
                                                ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.ADDR + ":");
                                            }
                                            break;
                                        // On version 2 the TXCH reply is parsed but changes
                                        // nothing.
                                        case Cmd.TXCH:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.TXCH + ":");
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                // FindString picks the first item starting with the
                                                // text, ignoring case. It returns -1 when none
                                                // matches, which clears the selection.
                                                this.cmbSendChannel.SelectedIndex = this.cmbSendChannel.FindString(param);
                                            }
                                            break;
                                        // FDMODE also matters only on version 1, where its result
                                        // decides whether the CH case copies the channel into
                                        // cmbSendChannel.
                                        case Cmd.FDMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE + ":");
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                if (param == "ON")
                                                {
                                                    this.rdbUpDownOpen.Checked = true;
                                                }
                                                else if (param == "OFF")
                                                {
                                                    this.rdbUpDownClose.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.LBT:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.LBT + ":");
                                            // Only ON and OFF change anything. The version picks
                                            // which pair of LBT buttons is set.
                                            if (param == "ON")
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    this.rdbLBTOpen.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rdbtnPPLBTOpen.Checked = true;
                                                }
                                            }
                                            else if (param == "OFF")
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    this.rdbLBTClose.Checked = true;
                                                }
                                                else
                                                {
                                                    this.rdbtnPPLBTClose.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.RESEND:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.RESEND + ":");
                                            // The reply is used directly as a 0-based index, so
                                            // "0" selects the first item. A value outside the list
                                            // makes the SelectedIndex setter throw.
                                            this.cmbResendNum.SelectedIndex = int.Parse(param);
                                            break;
                                        case Cmd.SENDOK:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.SENDOK + ":");
                                            // Only "0" means off. Any other value shows on.
                                            if (param == "0")
                                            {
                                                rdbtnSendOkClose.Checked = true;
                                            }
                                            else
                                            {
                                                rdbtnSendOkOpen.Checked = true;
                                            }
                                            break;
                                        case Cmd.RELAY:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.RELAY + ":");
                                            // Same 0-based rule as RESEND.
                                            this.cmbRelayMode.SelectedIndex = int.Parse(param);

                                            break;
                                        case Cmd.RELAYGID:
                                            // RELAYGID goes straight into txtRelayGID through
                                            // ShowTextBox.
                                            ShowTextBox(this.txtRelayGID, sRcv, "+" + Cmd.RELAYGID + ":");
                                            break;
                                        case Cmd.RELAYRULE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.RELAYRULE + ":");
                                            // Exactly two comma fields fill both rule boxes.
                                            // Otherwise both keep their values.
                                            strs = param.Split(new char[] { ',' });
                                            // For example, "5,9" puts "5" in txtRelayRule1 and "9"
                                            // in txtRelayRule2. A reply with no comma leaves both
                                            // boxes unchanged.
                                            if (strs.Length == 2)
                                            {
                                                txtRelayRule1.Text = strs[0];
                                                txtRelayRule2.Text = strs[1];
                                            }
                                            break;
                                        case Cmd.MTU:
                                            ShowCombox(this.cmbLoRaPack, sRcv, "+" + Cmd.MTU + ":");

                                            break;
                                        case Cmd.DATAMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DATAMODE + ":");
                                            // Same 0-based rule as RESEND.
                                            this.cmbAddData.SelectedIndex = int.Parse(param);
                                            break;
                                        case Cmd.RFTO:
                                            ShowTextBox(this.txtNoDataRestart, sRcv, "+" + Cmd.RFTO + ":");
                                            break;
                                        case Cmd.LORACSQ:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.LORACSQ + ":");
                                            // "0" means off and "1" means RSSI. Anything else
                                            // shows SNR.
                                            if (param == "0")
                                            {
                                                this.rdbtnRssiClose.Checked = true;
                                            }
                                            else if (param == "1")
                                            {
                                                this.rdbtnRssi.Checked = true;
                                            }
                                            else
                                            {
                                                this.rdbtnSNR.Checked = true;
                                            }
                                            break;
                                        case Cmd.MCU:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.MCU + ":");
                                            strSends = param.Split(new char[] { ',' });
                                            // The reply is expected as "data,style", and the style
                                            // is matched by prefix with FindString. Any other
                                            // field count leaves both controls unchanged.
                                            if (strSends.Length == 2)
                                            {
                                                this.txt210WakeUpData.Text = strSends[0];
                                                this.cmb210WakeUpStyle.SelectedIndex = this.cmb210WakeUpStyle.FindString(strSends[1]);
                                            }
                                            break;
                                        case Cmd.UARTFT:
                                            // Only the version 2 panel of the non-LG210 protocol
                                            // has its own box. Every other case, LG210 included,
                                            // uses txtSPTimeout.
                                            if (rdbtnVer2.Checked && this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowTextBox(this.txtPPSpInterval, sRcv, "+" + Cmd.UARTFT + ":");
                                            }
                                            else
                                            {
                                                 ShowTextBox(this.txtSPTimeout, sRcv, "+" + Cmd.UARTFT + ":");
                                            }
                                            break;
                                        case Cmd.UART:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.UART + ":");
                                            // The fields are baud rate, data bits, stop bits,
                                            // parity and an optional flow field. Four fields leave
                                            // the flow combo unchanged. With five, "485" is looked
                                            // up and any other value selects index 0. Other field
                                            // counts change nothing. Each field is matched by
                                            // prefix, so the first item starting with that text
                                            // wins.
                                            protocol = param.Split(new char[] { ',' });
                                            // On the non-LG210 panel, the version picks between
                                            // the cmb... and cmbPP... control sets. On LG210 the
                                            // else branch uses the version 1 set.
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    // For example, "9600,8,1,NONE" has four fields and
                                                    // selects the first items starting with "9600", "8",
                                                    // "1" and "NONE".
                                                    if (protocol.Length == 4)
                                                    {
                                                        this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(protocol[0]);
                                                        this.cmbData.SelectedIndex = this.cmbData.FindString(protocol[1]);
                                                        this.cmbStop.SelectedIndex = this.cmbStop.FindString(protocol[2]);
                                                        this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(protocol[3]);
                                                    }
                                                    else if (protocol.Length == 5)
                                                    {
                                                        this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(protocol[0]);
                                                        this.cmbData.SelectedIndex = this.cmbData.FindString(protocol[1]);
                                                        this.cmbStop.SelectedIndex = this.cmbStop.FindString(protocol[2]);
                                                        this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(protocol[3]);
                                                        // The fifth field is compared exactly with "485". A
                                                        // fifth field of "232", for instance, selects index
                                                        // 0 without any lookup.
                                                        if (protocol[4] == "485")
                                                        {
                                                            this.cmbFlow.SelectedIndex = this.cmbFlow.FindString(protocol[4]);
                                                        }
                                                        else
                                                        {
                                                            this.cmbFlow.SelectedIndex = 0;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Version 2 follows the same field-count rules,
                                                    // applied to the cmbPP... controls.
                                                    if (protocol.Length == 4)
                                                    {
                                                        this.cmbPPBaudRate.SelectedIndex = this.cmbPPBaudRate.FindString(protocol[0]);
                                                        this.cmbPPDate.SelectedIndex = this.cmbPPDate.FindString(protocol[1]);
                                                        this.cmbPPStop.SelectedIndex = this.cmbPPStop.FindString(protocol[2]);
                                                        this.cmbPPCheck.SelectedIndex = this.cmbPPCheck.FindString(protocol[3]);
                                                    }
                                                    else if (protocol.Length == 5)
                                                    {
                                                        this.cmbPPBaudRate.SelectedIndex = this.cmbPPBaudRate.FindString(protocol[0]);
                                                        this.cmbPPDate.SelectedIndex = this.cmbPPDate.FindString(protocol[1]);
                                                        this.cmbPPStop.SelectedIndex = this.cmbPPStop.FindString(protocol[2]);
                                                        this.cmbPPCheck.SelectedIndex = this.cmbPPCheck.FindString(protocol[3]);
                                                        if (protocol[4] == "485")
                                                        {
                                                            this.cmbPPFlowCon.SelectedIndex = this.cmbPPFlowCon.FindString(protocol[4]);
                                                        }
                                                        else
                                                        {
                                                            this.cmbPPFlowCon.SelectedIndex = 0;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The LG210 panel uses the same rules and controls
                                                // as version 1, with no version check.
                                                if (protocol.Length == 4)
                                                {
                                                    this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(protocol[0]);
                                                    this.cmbData.SelectedIndex = this.cmbData.FindString(protocol[1]);
                                                    this.cmbStop.SelectedIndex = this.cmbStop.FindString(protocol[2]);
                                                    this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(protocol[3]);
                                                }
                                                else if (protocol.Length == 5)
                                                {
                                                    this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(protocol[0]);
                                                    this.cmbData.SelectedIndex = this.cmbData.FindString(protocol[1]);
                                                    this.cmbStop.SelectedIndex = this.cmbStop.FindString(protocol[2]);
                                                    this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(protocol[3]);
                                                    if (protocol[4] == "485")
                                                    {
                                                        this.cmbFlow.SelectedIndex = this.cmbFlow.FindString(protocol[4]);
                                                    }
                                                    else
                                                    {
                                                        this.cmbFlow.SelectedIndex = 0;
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.DIO:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DIO + ":");
                                            // FOLLOW is the only value that sets IslinkageOn.
                                            // NOFOLLOW and FOLLOW both select index 1. An unknown
                                            // value leaves both as they were.
                                            if (param == "OFF")
                                            {
                                                // IslinkageOn is a field of the panel, so its value
                                                // outlasts this reply. The FDIOPEN case reads it
                                                // when a later reply arrives.
                                                this.IslinkageOn = false;
                                                this.cmbDIO.SelectedIndex = 0;
                                            }
                                            else if (param == "NOFOLLOW")
                                            {
                                                this.IslinkageOn = false;
                                                this.cmbDIO.SelectedIndex = 1;
                                            }
                                            else if (param == "FOLLOW")
                                            {
                                                this.IslinkageOn = true;
                                                this.cmbDIO.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.DIOADDR:
                                            // The same reply fills both the non-LG210 and the
                                            // LG210 address box, whatever the protocol combo
                                            // shows.
                                            ShowTextBox(this.txtDIOADDR, sRcv, "+" + Cmd.DIOADDR + ":");
                                            ShowTextBox(this.txtDIOADDR210, sRcv, "+" + Cmd.DIOADDR + ":");
                                            break;
                                        case Cmd.DIOGROUP:
                                            ShowTextBox(this.txtDIOGROUP, sRcv, "+" + Cmd.DIOGROUP + ":");
                                            break;
                                        case Cmd.DIINVERT:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DIINVERT + ":");
                                            // Only OFF and ON change the combo. Any other value
                                            // leaves it as it was.
                                            if (param == "OFF")
                                            {
                                                this.cmbDIINVERT.SelectedIndex = 0;
                                            }
                                            else if (param == "ON")
                                            {
                                                this.cmbDIINVERT.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.DITIME:
                                            ShowTextBox(this.txtDITIME, sRcv, "+" + Cmd.DITIME + ":");
                                            break;
                                        case Cmd.DIOUART:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DIOUART + ":");
                                            // Same rule as DIINVERT: only OFF and ON change
                                            // cmbDIOUART.
                                            if (param == "OFF")
                                            {
                                                this.cmbDIOUART.SelectedIndex = 0;
                                            }
                                            else if (param == "ON")
                                            {
                                                this.cmbDIOUART.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.DOSAVE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DOSAVE + ":");
                                            // KEEP maps to 0 and CLOSE to 1. Every other value
                                            // shows index 2.
                                            if (param == "KEEP")
                                            {
                                                this.cmbDOSAVE.SelectedIndex = 0;
                                            }
                                            else if (param == "CLOSE")
                                            {
                                                this.cmbDOSAVE.SelectedIndex = 1;
                                            }
                                            else
                                            {
                                                this.cmbDOSAVE.SelectedIndex = 2;
                                            }
                                            break;
                                        case Cmd.FDIOPEN:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FDIOPEN + ":");
                                            // With linkage off, the reply is ignored and index 0
                                            // is shown. With linkage on, only OFF and ON change
                                            // the combo.
                                            if (!this.IslinkageOn)
                                            {
                                                // For example, with linkage off, a reply of "ON"
                                                // still shows index 0.
                                                this.cmbFDIOPEN.SelectedIndex = 0;
                                            }
                                            else if (param == "OFF")
                                            {
                                                this.cmbFDIOPEN.SelectedIndex = 1;
                                            }
                                            else if (param == "ON")
                                            {
                                                this.cmbFDIOPEN.SelectedIndex = 2;
                                            }
                                            break;
                                        case Cmd.FDIMODE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FDIMODE + ":");
                                            // SWITCH maps to 0, COUNT to 1, and anything else to
                                            // 2.
                                            if (param == "SWITCH")
                                            {
                                                this.cmbFDIMODE.SelectedIndex = 0;
                                            }
                                            else if (param == "COUNT")
                                            {
                                                this.cmbFDIMODE.SelectedIndex = 1;
                                            }
                                            else
                                            {
                                                this.cmbFDIMODE.SelectedIndex = 2;
                                            }
                                            break;
                                        case Cmd.FDIORULE:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FDIORULE + ":");
                                            strs = param.Split(new char[] { ',' });
                                            // Two fields are either "KEY,<rule>" or
                                            // "SWITCH,<rule>". Five fields are "COUNT,<over
                                            // DO>,<over value>,<below DO>,<status>". For example,
                                            // "COUNT,CLOSE,100,OPEN,5" selects index 0 for the
                                            // over DO, shows "100", selects index 1 for the below
                                            // DO and shows "5". Other shapes change nothing.
                                            if (strs.Length == 2)
                                            {
                                                // For example, "KEY,OPEN" selects mode index 2 and
                                                // key rule index 0.
                                                if (strs[0] == "KEY")
                                                {
                                                    this.cmbFDIMODE.SelectedIndex = 2;
                                                    // OPEN maps to 0, CLOSE to 1, and any other rule to
                                                    // 2.
                                                    if (strs[1] == "OPEN")
                                                    {
                                                        this.cmbFDIORULEkey.SelectedIndex = 0;
                                                    }
                                                    else if (strs[1] == "CLOSE")
                                                    {
                                                        this.cmbFDIORULEkey.SelectedIndex = 1;
                                                    }
                                                    else
                                                    {
                                                        this.cmbFDIORULEkey.SelectedIndex = 2;
                                                    }
                                                }
                                                else if (strs[0] == "SWITCH")
                                                {
                                                    // For example, "SWITCH,INVERT" selects mode index 0
                                                    // and rule index 1. "SWITCH" with any other rule
                                                    // changes only the mode.
                                                    this.cmbFDIMODE.SelectedIndex = 0;
                                                    // Only FORWARD and INVERT change the rule combo.
                                                    if (strs[1] == "FORWARD")
                                                    {
                                                        this.cmbFDIORULEopenclose.SelectedIndex = 0;
                                                    }
                                                    else if (strs[1] == "INVERT")
                                                    {
                                                        this.cmbFDIORULEopenclose.SelectedIndex = 1;
                                                    }
                                                }
                                            }
                                            else if (strs.Length == 5)
                                            {
                                                // Five fields whose first field is not COUNT change
                                                // nothing.
                                                if (strs[0] == "COUNT")
                                                {
                                                    this.cmbFDIMODE.SelectedIndex = 1;

                                                    // Any over-DO value other than CLOSE selects index
                                                    // 1, so "OPEN" and an unknown word show the same.
                                                    if (strs[1] == "CLOSE")
                                                    {
                                                        this.cmbFDIORULEcountoverDO.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        this.cmbFDIORULEcountoverDO.SelectedIndex = 1;
                                                    }
                                                    this.txtFDIORULEcountovervalue.Text = strs[2];
                                                    // The below-DO field follows the same rule: CLOSE
                                                    // gives index 0 and anything else index 1.
                                                    if (strs[3] == "CLOSE")
                                                    {
                                                        this.cmbFDIORULEcountblowDO.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        this.cmbFDIORULEcountblowDO.SelectedIndex = 1;
                                                    }
                                                    this.txtFDIORULEcountstatus.Text = strs[4];
                                                }
                                            }
                                            break;
                                        case Cmd.FDIOSLAVEALL: //从机DO配置查询8个端口的配置
                                            // The marker here is "+FDIOSLAVEALL:". The reply text
                                            // still has its line breaks, because the strip before
                                            // the callback skipped this command.
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FDIOSLAVEALL + ":");
                                            // After "\r\n" pairs are removed, the text is split on
                                            // bare "\n". Exactly eight non-empty lines are needed,
                                            // one per port, or nothing is shown.
                                            param = param.Replace("\r\n", "");
                                            strs = param.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                                            // For example, a reply with seven lines fills no boxes
                                            // at all, not seven.
                                            if (strs.Length == 8)
                                            {
                                                for (i = 0; i < 8; i++)
                                                {
                                                    tem = strs[i].Split(new char[] { ',' });
                                                    // Each line must have two comma fields, and its
                                                    // second field goes to the box for the same port: a
                                                    // line "a,b" shows "b". A line of any other shape
                                                    // leaves its box unchanged.
                                                    if (tem.Length == 2)
                                                    {
                                                        txtArray = new TextBox[8]{this.txtFDIOSLAVEALL1,this.txtFDIOSLAVEALL2,this.txtFDIOSLAVEALL3,this.txtFDIOSLAVEALL4,
                                                                                  this.txtFDIOSLAVEALL5,this.txtFDIOSLAVEALL6,this.txtFDIOSLAVEALL7,this.txtFDIOSLAVEALL8
                                                                                 };
                                                        // Line i goes to box i + 1, so the first line fills
                                                        // txtFDIOSLAVEALL1 and the eighth fills
                                                        // txtFDIOSLAVEALL8.
                                                        txtArray[i].Text = tem[1];  
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.PASSTIME:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.PASSTIME + ":");
                                            param = param.Replace("\r\n", "");
                                            // The reply is 1-based: "1" selects index 0.
                                            this.combLockTime.SelectedIndex = int.Parse(param) - 1;
                                            break;
                                        // Commands with no case here, such as SAVE and PASSLOGIN,
                                        // only get the cache or log step above before removal. A
                                        // PASSLOGIN reply value is appended to lisqueryParams like
                                        // any other query.
                                        default:
                                            break;
                                    }
                                    // The order leaves the queue only here, after its controls are
                                    // filled. The timer is then kicked so the next order goes out
                                    // from the UI thread.
                                    OrderCmd.lisSendOrders.Remove(curOrderObject);
                                    // The timer is kicked after Remove, so it finds the next order
                                    // at the head.
                                    TmrSendTimer_Tick(null, null);
                                }));
                            }
                            // This return skips the break that ends the outer case. On success,
                            // the rest of the work is left to the posted callback.
                            return ;
                        case orderStatus.osFailure:
                            // A failed send clears every pending order, not just this one. The
                            // timer is not kicked, so nothing further is sent from here.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // The typed password goes into the AT text unchanged. For any order other
                        // than the encryption one, an encryption order carrying the password is
                        // put at the head. This order is reset to osUnExcuted and follows it in the queue.
                        // If the order is itself the encryption one, its text is rewritten with
                        // the password instead. Cancelling the dialog clears the whole queue.
                        case orderStatus.osERR0:
                            string editedText;
                            // When ShowPasswordDialog returns true, editedText holds the typed
                            // password. Any other result falls through to clearing the queue.
                            if (MyMessageBox.ShowPasswordDialog(this, out editedText))
                            {
                                // osUnExcuted is the status every order built in this method
                                // starts with, so the current order is marked as not yet executed.
                                curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                if (curOrderObject.ordercmd != Cmd.PASSLOGIN)
                                {
                                    // This encryption order is built like the one in the config
                                    // branch above, but it carries the typed password instead of
                                    // the fixed argument.
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, editedText),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                    // For example, a queue of [PWR, SPD] with PWR at the head
                                    // becomes [PASSLOGIN, PWR, SPD].
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    // The rejected encryption order is rewritten in place and
                                    // keeps its position at the head. A typed "<password>" gives
                                    // "AT+PASSLOGIN=<password>\r\n".
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n",Cmd.PASSLOGIN, editedText);
                                }
                                // The timer is kicked so that the new head goes out at once.
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        // This status drops the order without touching the panel or the cache,
                        // then kicks the timer for the next order.
                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            // This break leaves the status switch. The outer break then ends the
                            // method.
                            break;
                        // Any other status leaves the order at the head without kicking the timer.
                        default:
                            return ;
                    }
                    // Only the three waiting statuses and osERR2 reach this break, because every
                    // other case returns.
                    break;
                case orderType.SaveOrder:
                    // Settings are judged with GetSaveOrder, not GetQueryOrder, and fill no
                    // controls.
                    curOrderObject.orderstatus = this.oc.GetSaveOrder(sRcv, curOrderObject.ordercmd.ToString());

                    publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        // As for queries, these statuses leave the setting at the head, with only
                        // its status updated.
                        case orderStatus.osOther:
                        case orderStatus.osWaitResult:
                        case orderStatus.osRequestTimeout:
                            break;
                        case orderStatus.osSuccess:

                            // On success, the cached query value is brought in line with what was
                            // sent: the "AT+<cmd>=" prefix and "\r\n" are stripped from SentText,
                            // so "AT+<cmd>=5\r\n" leaves "5". Only the first cached entry for the
                            // command is updated. A command that was never queried has no entry,
                            // and nothing is cached for it.
                            QueryParam queryParamResult = publicFun.lisqueryParams.Find(
                                    delegate (QueryParam tx)
                                    {
                                        return tx.cmd == curOrderObject.ordercmd;
                                    }
                                );
                            if (queryParamResult != null)
                            {
                                // Replace removes every occurrence of the "AT+<cmd>=" text, not
                                // only a leading one. The cached value is whatever is left once
                                // "\r\n" is also removed.
                                queryParamResult.param = curOrderObject.SentText.Replace("AT+"+ curOrderObject.ordercmd.ToString() +"=", "").Replace("\r\n", "");
                            }
                            // No UI work is posted for settings. The order is removed and the next
                            // one is sent on the thread that called PerformParseOrder.
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        case orderStatus.osFailure:
                            // Same as for queries: the whole queue is cleared.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same password handling as for queries. The encryption order inserted
                        // here is typed as a query, so its reply goes through the query branch.
                        case orderStatus.osERR0:
                            string text2;
                            if (MyMessageBox.ShowPasswordDialog(this, out text2))
                            {
                                // The setting is marked unexecuted and stays in the queue behind
                                // any encryption order inserted next.
                                curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                if (curOrderObject.ordercmd != Cmd.PASSLOGIN)
                                {
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, text2),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, text2);
                                }
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same as for queries: the order is dropped and the next one is sent.
                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            // The return leaves the method at once. The setting's status is not
                            // used again after this.
                            return ;
                        default:
                            // Any other status leaves the setting at the head and sends nothing.
                            return ;
                    }
                    // Only the three waiting statuses reach this break, because every other case
                    // in the setting switch returns.
                    break;
                case orderType.CommandOrder:
                    // Operations are judged with GetSaveOrder and cached exactly like settings.
                    curOrderObject.orderstatus = this.oc.GetSaveOrder(sRcv, curOrderObject.ordercmd.ToString());
                    publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        // Waiting statuses leave the operation at the head, as for settings.
                        case orderStatus.osOther:
                        case orderStatus.osWaitResult:
                        case orderStatus.osRequestTimeout:
                            break;
                        case orderStatus.osSuccess:
                            // As with settings, the lookup compares only cmd. An operation updates
                            // a cached value only if a query for the same command was cached
                            // before.
                            QueryParam queryParamResult = publicFun.lisqueryParams.Find(
                                    delegate (QueryParam tx)
                                    {
                                        return tx.cmd == curOrderObject.ordercmd;
                                    }
                                );
                            if (queryParamResult != null)
                            {
                                queryParamResult.param = curOrderObject.SentText.Replace("AT+" + curOrderObject.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                            }
                            // The operation is removed and the next order is sent on the calling
                            // thread, as for settings.
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        case orderStatus.osFailure:
                            // Same as for queries: the whole queue is cleared.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same password handling as for queries, including the query-typed
                        // encryption order.
                        case orderStatus.osERR0:
                            string text3;
                            if (MyMessageBox.ShowPasswordDialog(this, out text3))
                            {
                                curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                if (curOrderObject.ordercmd != Cmd.PASSLOGIN)
                                {
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, text3),
                                        orderstatus = orderStatus.osUnExcuted,
                                        ordertype = orderType.QueryOrder,
                                        SentNum = 3,
                                        ordercmd = Cmd.PASSLOGIN
                                    };
                                    curOrderObject.orderstatus = orderStatus.osUnExcuted;
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    // As in the other branches, a rejected encryption order is
                                    // rewritten with the new password rather than duplicated.
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, text3);
                                }
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // osERR2 drops the operation and moves on without touching the cache.
                        case orderStatus.osERR2:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        // Any other status leaves the operation at the head and sends nothing.
                        default:
                            return ;
                    }
                    // Only the three waiting statuses reach this break.
                    break;
            }

        }

    }
}
