/*
 * Matches each reply from the module against the order at the head of OrderCmd.lisSendOrders and
 * decides what happens to that order. oc.GetQueryOrder or oc.GetSaveOrder turns the reply into a
 * status. Depending on that status, the order is removed, the whole list is cleared, the order is
 * retried behind a password order, or it is left waiting. A successful query reply is recorded in
 * publicFun.lisqueryParams and shown in the panel through a delegate posted to the UI thread. The
 * LORAPROT reply sets cmbProtolSelect and adds the follow-up queries, and the PROTSEL reply sets
 * the version radio buttons; later replies read both to choose their controls. Most outcomes that
 * change the list then call TmrSendTimer_Tick directly so sending continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using ContentCore.Events;

namespace L101_L_H20
{
    public  partial class  WH_L101_LPanel : BaseContent
    {


        /// <summary>
        /// Handles one reply from the module. It is always matched against the order at the head of
        /// OrderCmd.lisSendOrders, never against later ones, so replies must come back in the order
        /// the commands were queued. The order's type decides whether the reply goes down the query
        /// path or the save path.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // With nothing queued, a reply has no order to match and is dropped.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                // Returning here changes nothing at all: no status is written,
                // publicFun.lisqueryParams gets no entry, and TmrSendTimer_Tick is not called.
                return;
            }

            // The order is read, not removed. It is taken off the queue only once its reply has
            // been handled or has failed.
            orderObject order = OrderCmd.lisSendOrders[0];

            // The query and save paths differ mainly in what success does. A query updates
            // controls and appends to publicFun.lisqueryParams, while a save overwrites an entry
            // already there. Their handling of failure, password rejection and mismatched replies
            // is the same.
            switch (order.ordertype)
            {
                // A Cmd.SAVE order that arrives with the QueryOrder type is also handled on this
                // path. On success it writes a log line instead of recording a parameter, because
                // the delegate below tests for Cmd.SAVE.
                case orderType.QueryOrder:
                    {
                        // The status is stored on the order object itself, so it stays with the
                        // order while the order remains in the queue.
                        order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd.ToString());
                        publicFun.DelRN(order.ordercmd.ToString());


                        // The status from GetQueryOrder selects one of five cases. Other statuses,
                        // such as osWaitResult or osUnExcuted, match no case here, so the order
                        // waits at the head just as it does for osOther.
                        switch (order.orderstatus)
                        {
                            // An inconclusive reply leaves the order at the head of the queue, so
                            // the next reply is matched against it again.
                            case orderStatus.osOther:
                                // This case neither removes the order nor calls TmrSendTimer_Tick,
                                // so nothing new is sent until a later reply resolves the order at
                                // the head.
                                break;

                            // The lambda captures the variables order and sRcv themselves, not
                            // copies. Neither is written again after BeginInvoke is posted, so the
                            // delegate sees this same order and the stripped reply. If the window
                            // handle does not exist yet, the break leaves the order at the head
                            // and TmrSendTimer_Tick is not called from here.
                            case orderStatus.osSuccess:
                                {
                                    // sRcv is reassigned with the CR/LF stripped before the
                                    // delegate captures it, so all parsing inside the delegate
                                    // works on the stripped text.
                                    sRcv = publicFun.DelRN(sRcv);

                                    // 控件没有初始化或已经释放
                                    if (!IsHandleCreated)
                                        break;

                                    // The control updates are posted to the UI thread with
                                    // BeginInvoke and run later, after this method has returned.
                                    // The order is removed from the queue only inside the
                                    // delegate. Until the delegate runs, the order stays at the
                                    // head, so any reply that arrives meanwhile is matched against
                                    // it again.
                                    BeginInvoke(new Action(() =>
                                    {
                                        // param is shared scratch space. It first holds the value
                                        // recorded in lisqueryParams. The cases below that parse
                                        // the reply again then overwrite it with the same text,
                                        // since they use the same stripped reply and the same
                                        // prefix.
                                        string param;
                                        QueryParam queryparam;
                                        // 不是获取所有，并且是无线参数,保存返回的参数
                                        if (order.ordercmd != Cmd.SAVE)
                                        {
                                            // For every command except ALLALL, the value after
                                            // "+CMD:" is recorded in publicFun.lisqueryParams. For
                                            // example, a PWRLV reply is parsed with the prefix
                                            // "+PWRLV:". Each query reply adds a new entry, so
                                            // querying the same command twice leaves two entries.
                                            // The save path uses Find, which updates only the
                                            // first of them.
                                            param = ParseQueryRcv(sRcv, "+" + order.ordercmd.ToString() + ":");

                                            // The prefix is built from the enum name, so for a
                                            // Cmd.NID order the text searched for is "+NID:". The
                                            // entry stores the command together with whatever
                                            // ParseQueryRcv returned, and a later successful save
                                            // of the same command replaces that text.
                                            queryparam = new QueryParam() { cmd = order.ordercmd, param = param };
                                            // The value is appended before any control is touched.
                                            // A reply whose command has no case in the switch
                                            // below is therefore still recorded; an INPUTPSW
                                            // reply, for example, is added here and then only
                                            // removed from the queue.
                                            publicFun.lisqueryParams.Add(queryparam);
                                        }
                                        else
                                        {
                                            // An ALLALL reply is not recorded as a parameter. It
                                            // only logs the SetSuc message, and only when
                                            // SetErrParamNum is zero.
                                            if (SetErrParamNum == 0)
                                            {
                                                // Only the log line is written here. Cmd.SAVE has no
                                                // case in the switch below, so execution goes
                                                // straight to removing the order and sending the
                                                // next one.
                                                this.logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                            }
                                        }
                                        // Most cases below choose their target control from
                                        // cmbProtolSelect.SelectedIndex and rdbtnVer1. Those are
                                        // set by the IDMD and PPVER replies, so those two replies
                                        // must be handled before the rest. This is why IDMD queues
                                        // the follow-ups and why PPVER is queued first in the
                                        // index 2 list.
                                        switch (order.ordercmd)
                                        {
                                            // chbE_CheckedChanged is detached around the update,
                                            // so setting the box from the reply does not run that
                                            // handler. It is attached again afterwards, provided
                                            // ShowCheckBox returns normally.
                                            case Cmd.E:
                                                chbE.CheckedChanged -= chbE_CheckedChanged;
                                                ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                                chbE.CheckedChanged += chbE_CheckedChanged;
                                                break;
                                            case Cmd.NID:
                                                // The value after "+NID:" goes to txtDeviceID. NID
                                                // and VER are shown the same way for every model and
                                                // do not read cmbProtolSelect or the version
                                                // buttons.
                                                ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                                break;
                                            case Cmd.VER:
                                                ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                                break;
                                            // This reply decides the model. It sets
                                            // cmbProtolSelect first and then adds the follow-up
                                            // queries through oc. Every later case that branches
                                            // on SelectedIndex reads the value set here, as long
                                            // as its reply is handled after this one; a reply
                                            // handled earlier reads whatever index the combo box
                                            // already showed.
                                            case Cmd.LORAPROT:
                                                // param is parsed again from the same stripped
                                                // reply, so it holds the same text that was just
                                                // added to lisqueryParams.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT.ToString() + ":");
                                                // Model detection is a substring test, with LG220
                                                // checked before LG210. LG220 maps to protocol index
                                                // 1, LG210 to index 0, and any other model to index
                                                // 2. Each model queues only the follow-up queries
                                                // its panel shows. The cases below ignore replies
                                                // that do not belong to the selected index.
                                                if (param.Contains("LG220"))
                                                {
                                                    // A value containing both LG220 and LG210 ends up
                                                    // here, because this test runs first. The LG220 list
                                                    // adds 13 queries, or 15 counting the two added for
                                                    // every model below.
                                                    this.cmbProtolSelect.SelectedIndex = 1;

                                                    // None of the LG220 follow-up cases reads the
                                                    // version radio buttons. They branch only on
                                                    // SelectedIndex, or not at all, so the order of
                                                    // these queries does not matter for which controls
                                                    // they fill.
                                                    oc.AddQuery(Cmd.AID);
                                                    oc.AddQuery(Cmd.PWR);
                                                    oc.AddQuery(Cmd.SPD);
                                                    oc.AddQuery(Cmd.CH);
                                                    oc.AddQuery(Cmd.FEC);
                                                    oc.AddQuery(Cmd.CAD);
                                                    oc.AddQuery(Cmd.MCU);
                                                    oc.AddQuery(Cmd.MFLAG);
                                                    oc.AddQuery(Cmd.ITM);
                                                    oc.AddQuery(Cmd.WTM);
                                                    oc.AddQuery(Cmd.RTO);
                                                    oc.AddQuery(Cmd.STM);
                                                    oc.AddQuery(Cmd.PTM);
                                                }
                                                else if (param.Contains("LG210"))
                                                {
                                                    // Index 0 adds 12 queries, or 14 with the shared
                                                    // pair. It uses the two-channel set SPD1, SPD2, CH1
                                                    // and CH2 instead of SPD and CH, whose cases write
                                                    // nothing for index 0.
                                                    this.cmbProtolSelect.SelectedIndex = 0;
                                                    // GWID, PNUM and the two-channel queries appear only
                                                    // in this list, and their cases write the 210
                                                    // controls without checking the model index.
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
                                                    oc.AddQuery(Cmd.MFLAG);
                                                }
                                                else
                                                {
                                                    // Any other model text, including an empty value,
                                                    // selects index 2. This list adds 27 queries, or 29
                                                    // with the shared pair, and the PROTSEL reply may
                                                    // ask oc to remove some of them again.
                                                    this.cmbProtolSelect.SelectedIndex = 2;
                                                    // PPVER is queued ahead of the other index 2
                                                    // queries. Its reply sets rdbtnVer1 or rdbtnVer2,
                                                    // which the later SPRATE, RFBWTH, SPTF, TA, PPSTO
                                                    // and UARTF cases read to choose between the version
                                                    // 1 and PP controls.
                                                    oc.AddQuery(Cmd.PROTSEL);
                                                    // PROTSEL is added before WMODE and before every
                                                    // other query whose case reads rdbtnVer1 or
                                                    // rdbtnVer2. When replies are handled in the order
                                                    // the queries were added, the version is therefore
                                                    // settled before WMODE, PMODE, ITM and the rest are
                                                    // shown.
                                                    oc.AddQuery(Cmd.WMODE);
                                                    oc.AddQuery(Cmd.TMODE);
                                                    oc.AddQuery(Cmd.PMODE);
                                                    oc.AddQuery(Cmd.ITM);
                                                    oc.AddQuery(Cmd.WTM);
                                                    oc.AddQuery(Cmd.LRTO);
                                                    oc.AddQuery(Cmd.RTO);
                                                    // FDMODE is added before CH and TXCH. Its reply sets
                                                    // rdbUpDownClose for version 1, and the CH case
                                                    // reads that button to decide whether to copy the
                                                    // receive channel into cmbSendChannel. The TXCH
                                                    // reply then sets cmbSendChannel from its own value.
                                                    oc.AddQuery(Cmd.FDMODE);
                                                    oc.AddQuery(Cmd.CH);
                                                    oc.AddQuery(Cmd.TXCH);
                                                    oc.AddQuery(Cmd.SPD);
                                                    oc.AddQuery(Cmd.ADDR);
                                                    oc.AddQuery(Cmd.PWR);
                                                    oc.AddQuery(Cmd.FEC);
                                                    oc.AddQuery(Cmd.LBT);
                                                    // RESEND and every query after it up to LORACSQ,
                                                    // together with TMODE, are the twelve queries that a
                                                    // PROTSEL value of "0" asks oc to remove.
                                                    oc.AddQuery(Cmd.RESEND);
                                                    oc.AddQuery(Cmd.SENDOK);
                                                    oc.AddQuery(Cmd.RELAY);
                                                    oc.AddQuery(Cmd.RELAYGID);
                                                    oc.AddQuery(Cmd.RELAYRULE);
                                                    oc.AddQuery(Cmd.MTU);
                                                    oc.AddQuery(Cmd.DATAMODE);
                                                    oc.AddQuery(Cmd.RFTO);
                                                    oc.AddQuery(Cmd.PFLAG);
                                                    oc.AddQuery(Cmd.PDATE);
                                                    oc.AddQuery(Cmd.LORACSQ);
                                                }

                                                // SPTIME and UARTF are queued for every model, after
                                                // the model-specific queries.
                                                oc.AddQuery(Cmd.UARTFT);
                                                // UARTFT and UART come after the model-specific
                                                // queries in every list. Their cases read both
                                                // SelectedIndex and the version buttons, so they are
                                                // shown with the model and version already decided.
                                                oc.AddQuery(Cmd.UART);

                                                // The LORAPROT order itself is removed only after
                                                // this break, in the shared code after the switch.
                                                // That happens after all of its follow-up queries
                                                // have been added.
                                                break;
                                            // SelectedIndex 1 has no branch here, so for that
                                            // model a WMODE reply changes no control even though
                                            // it is still recorded in lisqueryParams.
                                            case Cmd.WMODE://点对点模式
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");

                                                    // PPMODE is shown only for index 0 and index 2. With
                                                    // Contains, "TRANS" is tested first, and the index 2
                                                    // version 2 panel also accepts "MS". An unrecognised
                                                    // value leaves the buttons unchanged.
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
                                                        // Contains is case-sensitive, so a value that
                                                        // differs only in case, such as "trans", matches no
                                                        // branch and leaves the buttons as they were.
                                                        if (param.Contains("TRANS"))
                                                        {
                                                            rdBtnTc.Checked = true;
                                                        }

                                                        else if (param.Contains("NET"))
                                                        {
                                                            rdBtnZw.Checked = true;
                                                        }

                                                    }
                                                    else if (cmbProtolSelect.SelectedIndex == 2)
                                                    {
                                                        // Only rdbtnVer1 is tested. When it is unchecked,
                                                        // the PP buttons are used whether or not rdbtnVer2
                                                        // is checked.
                                                        if (rdbtnVer1.Checked)
                                                        {
                                                            if (param.Contains("TRANS"))
                                                            {
                                                                rdbtnPtoPTran.Checked = true;
                                                            }

                                                            else if (param.Contains("FP"))
                                                            {
                                                                rdBtnDd.Checked = true;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (param.Contains("TRANS"))
                                                            {
                                                                rdbtnPPTran.Checked = true;
                                                            }

                                                            else if (param.Contains("FP"))
                                                            {
                                                                rdbtnPPFixPoint.Checked = true;
                                                            }

                                                            else if (param.Contains("MS"))
                                                            {
                                                                rdbtnPPMasterSlave.Checked = true;
                                                            }
                                                        }
                                                    }

                                                }
                                                break;
                                            // GWID is queried only in the LG210 list, and the case
                                            // writes txtLoraGateWayID without checking the model
                                            // index.
                                            case Cmd.GWID://网关ID
                                                ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID.ToString() + ":");
                                                break;

                                            // Index 0 and index 1 accept only ON or OFF. Index 2
                                            // also accepts "1" to "3", which map to
                                            // cmbPPForCoError indexes 0 to 2; for example,
                                            // "+DSHA:2" selects the second item. The comparisons
                                            // are exact, which is why the reply had CR/LF removed
                                            // first.
                                            case Cmd.FEC://是否开启前向纠错
                                                {
                                                    // FEC is queried by all three models, so every index
                                                    // has its own target here.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
                                                        // These tests are exact comparisons rather than
                                                        // Contains. Any extra text left around the value by
                                                        // ParseQueryRcv stops a match, and then the buttons
                                                        // are not changed.
                                                        if (param == "ON")
                                                        {
                                                            rdbtnFecOpen.Checked = true;
                                                        }

                                                        else if (param == "OFF")
                                                        {
                                                            rdbtnFecClose.Checked = true;
                                                        }
                                                    }
                                                    else if (cmbProtolSelect.SelectedIndex == 1)
                                                    {
                                                        if (param == "ON")
                                                        {
                                                            rdbtn220FecOpen.Checked = true;
                                                        }

                                                        else if (param == "OFF")
                                                        {
                                                            rdbtn220FecOff.Checked = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The index 2 branch does not read the version
                                                        // buttons. ON and OFF go to the rdbtnPToPFEC pair,
                                                        // and the digits go to cmbPPForCoError, whichever
                                                        // version is checked.
                                                        if (param == "ON")
                                                        {
                                                            rdbtnPToPFECOpen.Checked = true;
                                                        }

                                                        else if (param == "OFF")
                                                        {
                                                            rdbtnPToPFECClose.Checked = true;
                                                        }

                                                        else if (param == "1")
                                                        {
                                                            // Each digit selects the item at its own value minus
                                                            // one, so "3" selects index 2. This relies on
                                                            // cmbPPForCoError holding at least three items.
                                                            cmbPPForCoError.SelectedIndex = 0;
                                                        }
                                                        else if (param == "2")
                                                        {
                                                            cmbPPForCoError.SelectedIndex = 1;
                                                        }
                                                        else if (param == "3")
                                                        {
                                                            cmbPPForCoError.SelectedIndex = 2;
                                                        }
                                                    }


                                                }

                                                break;



                                            case Cmd.PNUM://网络ID
                                                // cmbPnum and the two rate boxes below are filled
                                                // through ShowCombox with their own prefixes, for
                                                // example "+SPD1:". They are queried only in the
                                                // LG210 list and are written without checking the
                                                // model.
                                                ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                                break;

                                            case Cmd.SPD1://通道1速率
                                                ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1.ToString() + ":");
                                                break;
                                            case Cmd.SPD2://通道2速率
                                                ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2.ToString() + ":");
                                                break;
                                            case Cmd.CH1:
                                                // CH1 and CH2 go to text boxes through ShowTextBox,
                                                // while the rate values next to them go to combo
                                                // boxes.
                                                ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.CH1.ToString() + ":");
                                                break;
                                            case Cmd.CH2:
                                                ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.CH2.ToString() + ":");
                                                break;
                                            // PWR is queried by every model, so this case has four
                                            // possible targets: one for index 0, one for index 1,
                                            // and two for index 2 chosen by rdbtnVer1.
                                            case Cmd.PWR:
                                                if (cmbProtolSelect.SelectedIndex == 0)
                                                {
                                                    ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                }
                                                else if (cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(cmbTranPow220, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                }
                                                else
                                                {
                                                    // Any SelectedIndex other than 0 or 1 reaches this
                                                    // branch, including -1 when the combo box has no
                                                    // selection.
                                                    if (rdbtnVer1.Checked)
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

                                                // The index 2 list never queries CAD, so that model
                                                // has no branch here. The OFF test runs before the
                                                // ON test, and both are case-sensitive substring
                                                // tests.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");

                                                // CADMD is shown only for index 0 and index 1, since
                                                // the index 2 list never queries it. Values
                                                // containing neither OFF nor ON change nothing.
                                                if (cmbProtolSelect.SelectedIndex == 0)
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
                                                else if (cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    if (param.Contains("OFF"))
                                                    {
                                                        this.rdbtn220CADOff.Checked = true;

                                                    }


                                                    else if (param.Contains("ON"))
                                                    {
                                                        this.rdbtn220CADOpen.Checked = true;

                                                    }
                                                }


                                                break;
                                            // AID is queried only in the LG220 list, and the case
                                            // writes txtAppId without checking the model index.
                                            case Cmd.AID:
                                                ShowTextBox(this.txtAppId, sRcv, "+" + Cmd.AID.ToString() + ":");
                                                break;
                                            // With index 0 this case writes no control. The value
                                            // still sits in lisqueryParams if the reply was
                                            // recorded above.
                                            case Cmd.SPD:
                                                // SPRATE is not queued for index 0, so only index 1
                                                // and index 2 are handled.
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(this.cmbRate220, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(this.cmbPtoPRate, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowCombox(this.cmbPPRate, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                                    }
                                                }
                                                break;
                                            // With index 0 a CH reply writes no control, because
                                            // that model is given CH1 and CH2 instead.
                                            case Cmd.CH:
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(this.cmbChannel220, sRcv, "+" + Cmd.CH.ToString() + ":");

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        // In version 1 the receive channel is a combo box
                                                        // filled by ShowCombox. Version 2 below passes
                                                        // cmbPPRcbCH to ShowTextBox instead.
                                                        ShowCombox(this.cmbRcvChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                        // When up/down is off, the send channel mirrors the
                                                        // receive channel. rdbUpDownClose is set by the
                                                        // PPFEC reply, which is queued before RFBWTH. The
                                                        // PPSCH reply, queued after RFBWTH, then sets
                                                        // cmbSendChannel from its own value.
                                                        if (this.rdbUpDownClose.Checked)
                                                        {
                                                            // The copy uses the same reply and the same "+CH:"
                                                            // prefix as the receive box, so both combo boxes end
                                                            // up showing the same value until the TXCH reply
                                                            // sets the send channel.
                                                            ShowCombox(this.cmbSendChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                        }

                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.cmbPPRcbCH, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                    }
                                                }

                                                break;
                                            // ITM, WTM and RTO all follow one pattern. Index 2
                                            // picks between the version 1 box and the PP box,
                                            // index 1 uses the 220 box, and index 0 writes
                                            // nothing.
                                            case Cmd.ITM:
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.txtFreeTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPFreeTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.txt220FreeTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.WTM:
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.cmbWakeUpTime, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPWakeupTime, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.cmb220WakeUp, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.RTO:
                                                // RTO is queried in the LG220 and index 2 lists,
                                                // which are exactly the two indexes handled here.
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.txtRcvTimeout, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPRcvTimeOut, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.txt220RcvTO, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.STM:
                                                // STM and PTM are queried only in the LG220 list,
                                                // and their cases write the 220 boxes without
                                                // checking the model index.
                                                this.ShowTextBox(this.txt220SendTO, sRcv, "+" + Cmd.STM.ToString() + ":");
                                                break;
                                            case Cmd.PTM:
                                                this.ShowTextBox(this.txt220SpWaitTime, sRcv, "+" + Cmd.PTM.ToString() + ":");
                                                break;
                                            // This reply sets the version for index 2. The cases
                                            // for the other index 2 replies read rdbtnVer1 or
                                            // rdbtnVer2 at the moment they run, so a reply handled
                                            // before this one uses whatever version was checked
                                            // before.
                                            case Cmd.PROTSEL:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PROTSEL.ToString() + ":");

                                                // The RemoveQuery calls below run inside this
                                                // delegate, before the PROTSEL order is removed
                                                // after the switch. They therefore act while the
                                                // other index 2 queries are still waiting behind it.
                                                if (param == "0")
                                                {
                                                    rdbtnVer1.Checked = true;

                                                    // Version "0" drops the queries that only the
                                                    // version 2 panel uses. This only has an effect
                                                    // while they are still pending, which holds because
                                                    // PPVER was queued before them. Any value other than
                                                    // "0" or "1" leaves both the radio buttons and the
                                                    // queue unchanged.
                                                    this.oc.RemoveQuery(Cmd.TMODE);
                                                    // Of the 29 index 2 queries, these calls target 12.
                                                    // If all 12 were still pending, 17 remain, and that
                                                    // count includes this PROTSEL order, which leaves
                                                    // the list after the switch.
                                                    this.oc.RemoveQuery(Cmd.RESEND);
                                                    this.oc.RemoveQuery(Cmd.SENDOK);
                                                    this.oc.RemoveQuery(Cmd.RELAY);
                                                    this.oc.RemoveQuery(Cmd.RELAYGID);
                                                    this.oc.RemoveQuery(Cmd.RELAYRULE);
                                                    this.oc.RemoveQuery(Cmd.MTU);
                                                    this.oc.RemoveQuery(Cmd.DATAMODE);
                                                    this.oc.RemoveQuery(Cmd.RFTO);
                                                    this.oc.RemoveQuery(Cmd.PFLAG);
                                                    this.oc.RemoveQuery(Cmd.PDATE);
                                                    this.oc.RemoveQuery(Cmd.LORACSQ);

                                                }
                                                else if (param == "1")
                                                {
                                                    // Version "1" keeps every query from the index 2
                                                    // list, including the PP-only ones that version "0"
                                                    // removes.
                                                    rdbtnVer2.Checked = true;

                                                }
                                                break;
                                            case Cmd.TMODE:
                                                // TMODE appears only in the index 2 list. The case
                                                // writes the PP master/slave pair without checking
                                                // the model index or the version.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.TMODE.ToString() + ":");
                                                // Only "0" selects slave; every other value,
                                                // including an empty one, selects master.
                                                if (param == "0")
                                                {
                                                    rdbtnPPSlave.Checked = true;

                                                }
                                                else
                                                {
                                                    rdbtnPPMaster.Checked = true;

                                                }
                                                break;
                                            case Cmd.PMODE://模式
                                                // Each recognised mode has a version 1 button and a
                                                // PP button, and rdbtnVer1 decides which one is
                                                // checked. For example, "LR" with rdbtnVer1 checked
                                                // selects rdbtnLR, and with it unchecked selects
                                                // rdbtnPPLR.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PMODE.ToString() + ":");

                                                // Only RUN, WU, LR and LSR are recognised. Anything
                                                // else leaves the mode buttons as they were.
                                                if (param == "RUN")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbtnRun.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPRUN.Checked = true;
                                                    }
                                                }

                                                else if (param == "WU")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbtnWu.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPWU.Checked = true;
                                                    }
                                                }

                                                else if (param == "LR")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbtnLR.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPLR.Checked = true;
                                                    }
                                                }

                                                else if (param == "LSR")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbtnLSR.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPLSR.Checked = true;
                                                    }
                                                }
                                                break;
                                            case Cmd.ADDR:
                                                // ADDR does not check the model index. It is queried
                                                // only in the index 2 list, and rdbtnVer1 picks the
                                                // target box.
                                                if (rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.TXCH://发送和上下行
                                                // In version 1 the send channel is a combo box
                                                // matched by prefix. In version 2 it is a plain text
                                                // box that takes the parsed value exactly as
                                                // returned.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.TXCH.ToString() + ":");

                                                if (rdbtnVer1.Checked)
                                                {
                                                    // FindString selects the first item that starts with
                                                    // the given text, ignoring case. If nothing matches
                                                    // it returns -1, which clears the selection.
                                                    cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(param);
                                                }
                                                else
                                                {
                                                    txtPPSendCh.Text = param;
                                                }

                                                break;
                                            case Cmd.LRTO:
                                                // LRTO is queried only in the index 2 list, and the
                                                // case does not read SelectedIndex.
                                                if (rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtLRIdleTime, sRcv, "+" + Cmd.LRTO.ToString() + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPSendTimeout, sRcv, "+" + Cmd.LRTO.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.FDMODE:
                                                // Only an exact ON or OFF is applied. The version 1
                                                // pair includes rdbUpDownClose, which the CH case
                                                // reads later to decide whether to mirror the
                                                // receive channel into cmbSendChannel.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE.ToString() + ":");
                                                if (rdbtnVer1.Checked)
                                                {
                                                    if (param == "ON")
                                                    {
                                                        rdbUpDownOpen.Checked = true;
                                                    }
                                                    else if (param == "OFF")
                                                    {
                                                        rdbUpDownClose.Checked = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // The PP pair uses different controls,
                                                    // rdbtnUpDownOpen and rdbtnUpDownClose, so a version
                                                    // 2 reply has no effect on the mirroring test in the
                                                    // CH case.
                                                    if (param == "ON")
                                                    {
                                                        rdbtnUpDownOpen.Checked = true;
                                                    }
                                                    else if (param == "OFF")
                                                    {
                                                        rdbtnUpDownClose.Checked = true;
                                                    }
                                                }

                                                break;
                                            case Cmd.LBT:

                                                param = ParseQueryRcv(sRcv, "+" + Cmd.LBT.ToString() + ":");
                                                // Only an exact ON or OFF is applied, to the version
                                                // 1 or PP buttons depending on rdbtnVer1.
                                                if (param == "ON")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbLBTOpen.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPLBTOpen.Checked = true;
                                                    }

                                                }
                                                else if (param == "OFF")
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        rdbLBTClose.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnPPLBTClose.Checked = true;
                                                    }
                                                }
                                                break;
                                            case Cmd.MCU:
                                                {
                                                    // MCU is queried in the LG220 and LG210 lists, and
                                                    // both models share the 210 controls. For example,
                                                    // "A,B" puts "A" in txt210WakeUpData and selects the
                                                    // first cmb210WakeUpStyle item starting with "B", or
                                                    // clears the selection if no item does.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.MCU.ToString() + ":");

                                                    // Exactly two comma-separated fields are required:
                                                    // the first goes to the text box and the second is
                                                    // looked up in the style list. Any other count
                                                    // leaves both controls unchanged.
                                                    string[] list = param.Split(',');

                                                    // An empty value splits into a single empty field,
                                                    // so it fails this test too and leaves both controls
                                                    // unchanged.
                                                    if (list.Length == 2)
                                                    {
                                                        this.txt210WakeUpData.Text = list[0];
                                                        this.cmb210WakeUpStyle.SelectedIndex = (this.cmb210WakeUpStyle.FindString(list[1]));
                                                    }
                                                }
                                                break;
                                            case Cmd.MFLAG:
                                                {

                                                    // MFLAG is queried in the LG220 and LG210 lists.
                                                    // Values containing neither OFF nor ON, including
                                                    // values in lower case, leave the pair unchanged.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.MFLAG.ToString() + ":");

                                                    // DPINT is queued only for index 0 and index 1, and
                                                    // both share these radio buttons.
                                                    if (param.Contains("OFF"))
                                                    {
                                                        rdbtn210WakeupDataOff.Checked = true;
                                                    }
                                                    else if (param.Contains("ON"))
                                                    {
                                                        rdbtn210WakeupDataOpen.Checked = true;
                                                    }

                                                }

                                                break;
                                            case Cmd.RESEND:
                                                // If int.Parse or SelectedIndex throws here, the
                                                // exception ends the delegate early. The Remove and
                                                // TmrSendTimer_Tick calls after the switch are then
                                                // not reached, and the order stays at the head.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.RESEND.ToString() + ":");
                                                // The reply is used directly as the list index, so
                                                // "3" selects the fourth item. The value must be a
                                                // decimal integer within the list's range: int.Parse
                                                // throws on anything else, and SelectedIndex rejects
                                                // out-of-range values.
                                                this.cmbResendNum.SelectedIndex = int.Parse(param);
                                                break;
                                            case Cmd.SENDOK:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.SENDOK.ToString() + ":");
                                                // "0" means off. Any other value turns the option
                                                // on. TRLYEN and FSTC follow the same rule.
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
                                                // RELAY follows the same rule as SENDOK. Only "0"
                                                // selects rdbtnRelayClose; an empty value, "1" or
                                                // any other text selects rdbtnRelayOpen.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.RELAY.ToString() + ":");
                                                if (param == "0")
                                                {
                                                    rdbtnRelayClose.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnRelayOpen.Checked = true;
                                                }
                                                break;
                                            case Cmd.RELAYGID:

                                                // RELAYGID and the other relay queries are in the
                                                // index 2 list and are among those a PROTSEL value
                                                // of "0" asks oc to remove. The case writes
                                                // txtRelayGID without checking the version.
                                                ShowTextBox(this.txtRelayGID, sRcv, "+" + Cmd.RELAYGID.ToString() + ":");
                                                break;
                                            case Cmd.RELAYRULE:
                                                {
                                                    // For example, "5,6" puts "5" in txtRelayRule1 and
                                                    // "6" in txtRelayRule2. A single value "5", or three
                                                    // fields, leaves both boxes as they were.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.RELAYRULE.ToString() + ":");
                                                    // Exactly two comma-separated fields are required,
                                                    // one per relay rule box. Any other count is
                                                    // ignored.
                                                    string[] listRelay = param.Split(',');

                                                    if (listRelay.Length == 2)
                                                    {
                                                        this.txtRelayRule1.Text = listRelay[0];
                                                        this.txtRelayRule2.Text = listRelay[1];
                                                    }

                                                }
                                                break;
                                            case Cmd.MTU:
                                                // The MTU value goes to cmbLoRaPack through
                                                // ShowCombox, and the case does not check the model
                                                // or the version.
                                                ShowCombox(cmbLoRaPack, sRcv, "+" + Cmd.MTU.ToString() + ":");
                                                break;
                                            case Cmd.DATAMODE:
                                                // For example, "1" selects the second item of
                                                // cmbAddData. A parse failure ends the delegate
                                                // before the order is removed, just as in the RESEND
                                                // case.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.DATAMODE.ToString() + ":");
                                                // Same rule as SDCNT: the reply must be a plain
                                                // integer that is a valid index into cmbAddData.
                                                this.cmbAddData.SelectedIndex = int.Parse(param);
                                                break;
                                            case Cmd.RFTO:
                                                // RFTO goes to txtNoDataRestart through ShowTextBox,
                                                // and the case does not check the model or the
                                                // version.
                                                ShowTextBox(this.txtNoDataRestart, sRcv, "+" + Cmd.RFTO.ToString() + ":");
                                                break;
                                            case Cmd.PFLAG:
                                                // PFLAG follows the 0-or-else rule, so an empty
                                                // value selects rdbtnQuickLowOpen.
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PFLAG.ToString() + ":");
                                                if (param == "0")
                                                {
                                                    rdbtnQuickLowClose.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnQuickLowOpen.Checked = true;
                                                }
                                                break;
                                            case Cmd.PDATE:
                                                {
                                                    // For example, "10,ON" puts "10" in txtLowData and
                                                    // selects the first cmbPdata item starting with
                                                    // "ON". A value without a comma changes neither
                                                    // control.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.PDATE.ToString() + ":");
                                                    // Exactly two comma-separated fields are required.
                                                    // The second is matched with FindString, so an
                                                    // unknown value clears the selection.
                                                    string[] listFS = param.Split(',');

                                                    if (listFS.Length == 2)
                                                    {
                                                        this.txtLowData.Text = listFS[0];
                                                        this.cmbPdata.SelectedIndex = (this.cmbPdata.FindString(listFS[1]));
                                                    }

                                                }
                                                break;
                                            case Cmd.LORACSQ:
                                                {
                                                    // For example, "2", an empty value or any text other
                                                    // than "0" and "1" selects rdbtnSNR.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.LORACSQ.ToString() + ":");
                                                    // "0" and "1" select the first two buttons. Every
                                                    // other value falls through to SNR.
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
                                                }
                                                break;
                                            case Cmd.UARTFT:
                                                // txtPPSpInterval is used only for index 2 with
                                                // version 2. Every other combination, including
                                                // models 0 and 1, shows the value in txtSPTimeout.
                                                if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    // txtPPSpInterval is chosen only when both tests
                                                    // pass. If rdbtnVer2 is still checked from an
                                                    // earlier session but the model is index 0, the
                                                    // value goes to txtSPTimeout.
                                                    this.ShowTextBox(this.txtPPSpInterval, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                }
                                                else
                                                {
                                                    this.ShowTextBox(this.txtSPTimeout, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.UART://串口参数
                                                {
                                                    // The reply holds baud, data bits, stop bits and
                                                    // parity, plus an optional fifth flow-control field.
                                                    // Any other field count leaves the controls
                                                    // unchanged.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                                    // For example, "9600,8,1,NONE" has four fields. Each
                                                    // field is matched by prefix with FindString, so a
                                                    // field that matches no item clears that combo box's
                                                    // selection instead of leaving it unchanged.
                                                    string[] list = param.Split(',');

                                                    // Only index 2 with version 2 uses the PP serial
                                                    // controls. Version 1 and the other two models share
                                                    // the same controls.
                                                    if (cmbProtolSelect.SelectedIndex == 2)
                                                    {
                                                        // For index 2 the version 1 branch fills the same
                                                        // cmbBaudRate, cmbData, cmbStop and cmbCheck boxes
                                                        // that indexes 0 and 1 use.
                                                        if (rdbtnVer1.Checked)
                                                        {
                                                            if (list.Length == 4)
                                                            {
                                                                this.cmbBaudRate.SelectedIndex = (this.cmbBaudRate.FindString(list[0]));
                                                                this.cmbData.SelectedIndex = (this.cmbData.FindString(list[1]));
                                                                this.cmbStop.SelectedIndex = (this.cmbStop.FindString(list[2]));
                                                                this.cmbCheck.SelectedIndex = (this.cmbCheck.FindString(list[3]));

                                                            }
                                                            else if (list.Length == 5)
                                                            {
                                                                // The five-field form repeats the four-field
                                                                // assignments and then sets flow control from the
                                                                // fifth field.
                                                                this.cmbBaudRate.SelectedIndex = (this.cmbBaudRate.FindString(list[0]));
                                                                this.cmbData.SelectedIndex = (this.cmbData.FindString(list[1]));
                                                                this.cmbStop.SelectedIndex = (this.cmbStop.FindString(list[2]));
                                                                this.cmbCheck.SelectedIndex = (this.cmbCheck.FindString(list[3]));
                                                                // Only "485" is looked up in the flow list. Any
                                                                // other fifth field selects the first item.
                                                                if (list[4] == "485")
                                                                {
                                                                    // FindString("485") selects the first flow item that
                                                                    // starts with "485". If there is none, the selection
                                                                    // is cleared.
                                                                    this.cmbFlow.SelectedIndex = (this.cmbFlow.FindString(list[4]));
                                                                }
                                                                else
                                                                {
                                                                    // Any fifth field other than exactly "485", for
                                                                    // example "NONE" or an empty field, selects the
                                                                    // first item.
                                                                    this.cmbFlow.SelectedIndex = 0;
                                                                }
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (list.Length == 4)
                                                            {
                                                                // The PP serial boxes are used only when index 2 is
                                                                // selected and rdbtnVer1 is unchecked.
                                                                this.cmbPPBaudRate.SelectedIndex = (this.cmbPPBaudRate.FindString(list[0]));
                                                                this.cmbPPDate.SelectedIndex = (this.cmbPPDate.FindString(list[1]));
                                                                this.cmbPPStop.SelectedIndex = (this.cmbPPStop.FindString(list[2]));
                                                                this.cmbPPCheck.SelectedIndex = (this.cmbPPCheck.FindString(list[3]));

                                                            }
                                                            else if (list.Length == 5)
                                                            {
                                                                this.cmbPPBaudRate.SelectedIndex = (this.cmbPPBaudRate.FindString(list[0]));
                                                                this.cmbPPDate.SelectedIndex = (this.cmbPPDate.FindString(list[1]));
                                                                this.cmbPPStop.SelectedIndex = (this.cmbPPStop.FindString(list[2]));
                                                                this.cmbPPCheck.SelectedIndex = (this.cmbPPCheck.FindString(list[3]));
                                                                if (list[4] == "485")
                                                                {
                                                                    this.cmbPPFlowCon.SelectedIndex = (this.cmbPPFlowCon.FindString(list[4]));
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
                                                        // Indexes 0 and 1 and any other index share this
                                                        // branch, which fills the same controls as the index
                                                        // 2 version 1 branch.
                                                        if (list.Length == 4)
                                                        {
                                                            this.cmbBaudRate.SelectedIndex = (this.cmbBaudRate.FindString(list[0]));
                                                            this.cmbData.SelectedIndex = (this.cmbData.FindString(list[1]));
                                                            this.cmbStop.SelectedIndex = (this.cmbStop.FindString(list[2]));
                                                            this.cmbCheck.SelectedIndex = (this.cmbCheck.FindString(list[3]));

                                                        }
                                                        else if (list.Length == 5)
                                                        {
                                                            this.cmbBaudRate.SelectedIndex = (this.cmbBaudRate.FindString(list[0]));
                                                            this.cmbData.SelectedIndex = (this.cmbData.FindString(list[1]));
                                                            this.cmbStop.SelectedIndex = (this.cmbStop.FindString(list[2]));
                                                            this.cmbCheck.SelectedIndex = (this.cmbCheck.FindString(list[3]));
                                                            if (list[4] == "485")
                                                            {
                                                                this.cmbFlow.SelectedIndex = (this.cmbFlow.FindString(list[4]));
                                                            }
                                                            else
                                                            {
                                                                this.cmbFlow.SelectedIndex = 0;
                                                            }
                                                        }
                                                    }

                                                }
                                                break;

                                        }

                                        // Remove must come before the send timer handler is
                                        // called. That way the handler sees the next order at the
                                        // head instead of the one just answered.
                                        OrderCmd.lisSendOrders.Remove(order);
                                        // TmrSendTimer_Tick is called directly with null
                                        // arguments. Here it runs on the UI thread, because it is
                                        // inside the delegate.
                                        TmrSendTimer_Tick(null, null);
                                    }));
                                }
                                // This break runs as soon as BeginInvoke has posted the delegate.
                                // The method therefore returns before any control is updated or
                                // the order is removed.
                                break;

                            case orderStatus.osFailure:
                                // A timeout empties the whole queue, not only this order. Every
                                // pending query or save is dropped, so no later reply is matched
                                // against a stale order.
                                OrderCmd.lisSendOrders.Clear();
                                // TmrSendTimer_Tick is still called even though the list has just
                                // been emptied.
                                TmrSendTimer_Tick(null, null);
                                break;
                            // When the password is rejected, the order is reset to 未发送 so it will
                            // be sent again. A PSW order is inserted at index 0 so the password
                            // goes out first and the original order is retried after it.
                            case orderStatus.osERR0:
                                string psw;
                                // The dialog result decides between retrying with the new password
                                // and dropping every pending order. psw holds the text entered in
                                // the dialog.
                                if (MyMessageBox.ShowPasswordDialog(this, out psw))
                                {
                                    // Resetting the status marks the failed order as waiting to be
                                    // sent again. It keeps its place in the list, which puts it
                                    // directly behind a PSW order inserted at index 0.
                                    order.orderstatus = orderStatus.osUnExcuted;

                                    // If the order that failed is already the PSW order, only its
                                    // text is replaced with the new password. This prevents a
                                    // second PSW order from being stacked in front of it.
                                    if (order.ordercmd != Cmd.INPUTPSW)
                                    {
                                        // For a password "1234" the new order's text is
                                        // "AT+INPUTPSW=1234\r\n". The command name in the text
                                        // comes from the enum value.
                                        orderObject psworder = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.INPUTPSW
                                        };
                                        // The PSW order is typed as a query, so its reply goes
                                        // through the query path above and is removed from the
                                        // queue there.
                                        OrderCmd.lisSendOrders.Insert(0, psworder);
                                    }
                                    else
                                    {
                                        // In this case the order at the head is already the
                                        // INPUTPSW order. Changing its text is enough to retry it,
                                        // and the orders behind it keep their places.
                                        order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw);
                                    }


                                    // The call comes after the insert or the text change. The
                                    // order at the head is now the password order, not the order
                                    // that was rejected.
                                    TmrSendTimer_Tick(null, null);

                                }
                                else
                                {
                                    // If the dialog is cancelled, the queue is cleared and the
                                    // send timer handler is not called, so sending stops until
                                    // something queues new orders.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            // The reply does not belong to this order, so only this order is
                            // dropped and sending moves on to the next one.
                            case orderStatus.osERR2:
                                OrderCmd.lisSendOrders.Remove(order);
                                // Unlike the success path, this removal runs straight away on the
                                // calling thread, not inside a posted delegate.
                                TmrSendTimer_Tick(null, null);
                                break;
                        }
                    }
                    break;
                // A save reply is classified by GetSaveOrder instead of GetQueryOrder. The status
                // is stored on the order object in the same way as on the query path.
                case orderType.SaveOrder:
                    {
                        // The save path touches no controls, so unlike the query path it is not
                        // marshalled to the UI thread.
                        order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd.ToString());
                        publicFun.DelRN(order.ordercmd.ToString());

                

                        // Unlike the query switch, this one names osWaitResult and osUnExcuted and
                        // has a default case. All of them behave like osOther, and the order waits
                        // at the head.
                        switch (order.orderstatus)
                        {
                            case orderStatus.osOther:
                                break;
                            // Find returns the first matching entry. If lisqueryParams holds two
                            // PWR entries from two queries, only the first one is changed.
                            case orderStatus.osSuccess:
                                // A confirmed save overwrites the value recorded by the earlier
                                // query of the same command. If that command was never queried,
                                // nothing is recorded.
                                QueryParam queryparam = publicFun.lisqueryParams.Find(tx => tx.cmd == order.ordercmd);

                                // If this command was never recorded by a query, the saved value
                                // is not recorded either, but the order is still removed below.
                                if (queryparam != null)
                                {
                                    // The written value is recovered from the command text rather
                                    // than from the reply. For example, "AT+PWRLV=5\r\n" becomes
                                    // "5" once "AT+PWRLV=" and the CR/LF are stripped.
                                    queryparam.param = order.SentText.Replace("AT+" + order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                }

                                // Removal happens on the calling thread before TmrSendTimer_Tick,
                                // so the handler sees the next order at the head.
                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);
                                break;
                            case orderStatus.osFailure:
                               

                                // As on the query path, a failed save clears every pending order,
                                // including queries and saves waiting behind it.
                                OrderCmd.lisSendOrders.Clear();
                                TmrSendTimer_Tick(null, null);
                                break;
                            case orderStatus.osERR0:
                                string psw;
                                if (MyMessageBox.ShowPasswordDialog(this, out psw))
                                {
                                    // The password handling matches the query path. The inserted
                                    // PSW order is a QueryOrder, so its reply goes through the
                                    // query path while this save waits behind it with status
                                    // osUnExcuted.
                                    order.orderstatus = orderStatus.osUnExcuted;

                                    if (order.ordercmd != Cmd.INPUTPSW)
                                    {
                                        orderObject psworder = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.INPUTPSW
                                        };
                                        OrderCmd.lisSendOrders.Insert(0, psworder);
                                    }
                                    else
                                    {
                                        // If the rejected order is already the INPUTPSW order, its
                                        // text is replaced instead of inserting another one.
                                        order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.INPUTPSW, psw);
                                    }


                                    TmrSendTimer_Tick(null, null);

                                }
                                else
                                {
                                    // TmrSendTimer_Tick is not called after this clear, so nothing
                                    // more is sent from here.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.osERR2:
                                // A mismatched reply drops only this save, and the orders behind
                                // it keep their places.
                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);

                                break;
                            // These statuses mean the exchange is still in progress. The order
                            // stays at the head of the queue and nothing else is sent.
                            case orderStatus.osWaitResult:
                            case orderStatus.osUnExcuted:
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                // An order of any other type is not resolved here. It stays at the head, and every
                // later reply is matched against it again.
                default:
                    break;
            }
        }
    }
}
