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
                return;
            }

            // The order is read, not removed. It is taken off the queue only once its reply has
            // been handled or has failed.
            orderObject order = OrderCmd.lisSendOrders[0];

            switch (order.ordertype)
            {
                case orderType.查询类命令:
                    {
                        // The status is stored on the order object itself, so it stays with the
                        // order while the order remains in the queue.
                        order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd.ToString());
                        publicFun.DelRN(order.ordercmd.ToString());


                        switch (order.orderstatus)
                        {
                            // An inconclusive reply leaves the order at the head of the queue, so
                            // the next reply is matched against it again.
                            case orderStatus.无效:
                                break;

                            case orderStatus.成功:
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
                                        string param;
                                        QueryParam queryparam;
                                        // 不是获取所有，并且是无线参数,保存返回的参数
                                        if (order.ordercmd != Cmd.ALLALL)
                                        {
                                            // For every command except ALLALL, the value after
                                            // "+CMD:" is recorded in publicFun.lisqueryParams. For
                                            // example, a PWRLV reply is parsed with the prefix
                                            // "+PWRLV:". Each query reply adds a new entry, so
                                            // querying the same command twice leaves two entries.
                                            // The save path uses Find, which updates only the
                                            // first of them.
                                            param = ParseQueryRcv(sRcv, "+" + order.ordercmd.ToString() + ":");

                                            queryparam = new QueryParam() { cmd = order.ordercmd, param = param };
                                            publicFun.lisqueryParams.Add(queryparam);
                                        }
                                        else
                                        {
                                            // An ALLALL reply is not recorded as a parameter. It
                                            // only logs the SetSuc message, and only when
                                            // SetErrParamNum is zero.
                                            if (SetErrParamNum == 0)
                                            {
                                                this.logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Information);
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
                                            case Cmd.E:
                                                ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                                break;
                                            case Cmd.DEVID:
                                                ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.DEVID.ToString() + ":");
                                                break;
                                            case Cmd.FWVER:
                                                ShowTextBox(txtFwVer, sRcv, "+" + Cmd.FWVER.ToString() + ":");
                                                break;
                                            case Cmd.IDMD:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.IDMD.ToString() + ":");
                                                // Model detection is a substring test, with LG220
                                                // checked before LG210. LG220 maps to protocol index
                                                // 1, LG210 to index 0, and any other model to index
                                                // 2. Each model queues only the follow-up queries
                                                // its panel shows. The cases below ignore replies
                                                // that do not belong to the selected index.
                                                if (param.Contains("LG220"))
                                                {
                                                    this.cmbProtolSelect.SelectedIndex = 1;

                                                    oc.AddQuery(Cmd.APPID);
                                                    oc.AddQuery(Cmd.PWRLV);
                                                    oc.AddQuery(Cmd.SPRATE);
                                                    oc.AddQuery(Cmd.RFBWTH);
                                                    oc.AddQuery(Cmd.DSHA);
                                                    oc.AddQuery(Cmd.CADMD);
                                                    oc.AddQuery(Cmd.WU);
                                                    oc.AddQuery(Cmd.DPINT);
                                                    oc.AddQuery(Cmd.SPTF);
                                                    oc.AddQuery(Cmd.SPPLEN);
                                                    oc.AddQuery(Cmd.RFRXTO);
                                                    oc.AddQuery(Cmd.T220SENDTO);
                                                    oc.AddQuery(Cmd.T220SPTO);
                                                }
                                                else if (param.Contains("LG210"))
                                                {
                                                    this.cmbProtolSelect.SelectedIndex = 0;
                                                    oc.AddQuery(Cmd.PPMODE);
                                                    oc.AddQuery(Cmd.WS);
                                                    oc.AddQuery(Cmd.DSHA);
                                                    oc.AddQuery(Cmd.PNUM);
                                                    oc.AddQuery(Cmd.PWRLV);
                                                    oc.AddQuery(Cmd.DSPCR);
                                                    oc.AddQuery(Cmd.DSCA);
                                                    oc.AddQuery(Cmd.DSPRA);
                                                    oc.AddQuery(Cmd.DSCRA);
                                                    oc.AddQuery(Cmd.CADMD);
                                                    oc.AddQuery(Cmd.WU);
                                                    oc.AddQuery(Cmd.DPINT);
                                                }
                                                else
                                                {
                                                    this.cmbProtolSelect.SelectedIndex = 2;
                                                    // PPVER is queued ahead of the other index 2
                                                    // queries. Its reply sets rdbtnVer1 or rdbtnVer2,
                                                    // which the later SPRATE, RFBWTH, SPTF, TA, PPSTO
                                                    // and UARTF cases read to choose between the version
                                                    // 1 and PP controls.
                                                    oc.AddQuery(Cmd.PPVER);
                                                    oc.AddQuery(Cmd.PPMODE);
                                                    oc.AddQuery(Cmd.PP);
                                                    oc.AddQuery(Cmd.RTO);
                                                    oc.AddQuery(Cmd.SPTF);
                                                    oc.AddQuery(Cmd.SPPLEN);
                                                    oc.AddQuery(Cmd.PPSTO);
                                                    oc.AddQuery(Cmd.RFRXTO);
                                                    oc.AddQuery(Cmd.PPFEC);
                                                    oc.AddQuery(Cmd.RFBWTH);
                                                    oc.AddQuery(Cmd.PPSCH);
                                                    oc.AddQuery(Cmd.SPRATE);
                                                    oc.AddQuery(Cmd.TA);
                                                    oc.AddQuery(Cmd.PWRLV);
                                                    oc.AddQuery(Cmd.DSHA);
                                                    oc.AddQuery(Cmd.PPFECE);
                                                    oc.AddQuery(Cmd.SDCNT);
                                                    oc.AddQuery(Cmd.FACK);
                                                    oc.AddQuery(Cmd.TRLYEN);
                                                    oc.AddQuery(Cmd.RLYADDR);
                                                    oc.AddQuery(Cmd.RLYRULE);
                                                    oc.AddQuery(Cmd.CSQ);
                                                    oc.AddQuery(Cmd.TXCH);
                                                    oc.AddQuery(Cmd.MERTRT);
                                                    oc.AddQuery(Cmd.FSTC);
                                                    oc.AddQuery(Cmd.FSTSD);
                                                    oc.AddQuery(Cmd.IQSEL);
                                                }

                                                // SPTIME and UARTF are queued for every model, after
                                                // the model-specific queries.
                                                oc.AddQuery(Cmd.SPTIME);
                                                oc.AddQuery(Cmd.UARTF);

                                                break;
                                            case Cmd.PPMODE://点对点模式
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.PPMODE.ToString() + ":");

                                                    // PPMODE is shown only for index 0 and index 2. With
                                                    // Contains, "TRANS" is tested first, and the index 2
                                                    // version 2 panel also accepts "MS". An unrecognised
                                                    // value leaves the buttons unchanged.
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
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
                                            case Cmd.WS://网关ID
                                                ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.WS.ToString() + ":");
                                                break;

                                            // Index 0 and index 1 accept only ON or OFF. Index 2
                                            // also accepts "1" to "3", which map to
                                            // cmbPPForCoError indexes 0 to 2; for example,
                                            // "+DSHA:2" selects the second item. The comparisons
                                            // are exact, which is why the reply had CR/LF removed
                                            // first.
                                            case Cmd.DSHA://是否开启前向纠错
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.DSHA.ToString() + ":");
                                                    if (cmbProtolSelect.SelectedIndex == 0)
                                                    {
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
                                                ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                                break;

                                            case Cmd.DSPCR://通道1速率
                                                ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.DSPCR.ToString() + ":");
                                                break;
                                            case Cmd.DSCA://通道2速率
                                                ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.DSCA.ToString() + ":");
                                                break;
                                            case Cmd.DSPRA:
                                                ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.DSPRA.ToString() + ":");
                                                break;
                                            case Cmd.DSCRA:
                                                ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.DSCRA.ToString() + ":");
                                                break;
                                            case Cmd.PWRLV:
                                                if (cmbProtolSelect.SelectedIndex == 0)
                                                {
                                                    ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWRLV.ToString() + ":");
                                                }
                                                else if (cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(cmbTranPow220, sRcv, "+" + Cmd.PWRLV.ToString() + ":");
                                                }
                                                else
                                                {
                                                    if (rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(cmbPtoPPwr, sRcv, "+" + Cmd.PWRLV.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowCombox(cmbPPPower, sRcv, "+" + Cmd.PWRLV.ToString() + ":");
                                                    }
                                                }

                                                break;
                                            case Cmd.CADMD:

                                                param = ParseQueryRcv(sRcv, "+" + Cmd.CADMD.ToString() + ":");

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
                                            case Cmd.APPID:
                                                ShowTextBox(this.txtAppId, sRcv, "+" + Cmd.APPID.ToString() + ":");
                                                break;
                                            case Cmd.SPRATE:
                                                // SPRATE is not queued for index 0, so only index 1
                                                // and index 2 are handled.
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(this.cmbRate220, sRcv, "+" + Cmd.SPRATE.ToString() + ":");
                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(this.cmbPtoPRate, sRcv, "+" + Cmd.SPRATE.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowCombox(this.cmbPPRate, sRcv, "+" + Cmd.SPRATE.ToString() + ":");
                                                    }
                                                }
                                                break;
                                            case Cmd.RFBWTH:
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowCombox(this.cmbChannel220, sRcv, "+" + Cmd.RFBWTH.ToString() + ":");

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(this.cmbRcvChannel, sRcv, "+" + Cmd.RFBWTH.ToString() + ":");
                                                        // When up/down is off, the send channel mirrors the
                                                        // receive channel. rdbUpDownClose is set by the
                                                        // PPFEC reply, which is queued before RFBWTH. The
                                                        // PPSCH reply, queued after RFBWTH, then sets
                                                        // cmbSendChannel from its own value.
                                                        if (this.rdbUpDownClose.Checked)
                                                        {
                                                            ShowCombox(this.cmbSendChannel, sRcv, "+" + Cmd.RFBWTH.ToString() + ":");
                                                        }

                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.cmbPPRcbCH, sRcv, "+" + Cmd.RFBWTH.ToString() + ":");
                                                    }
                                                }

                                                break;
                                            case Cmd.SPTF:
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.txtFreeTime, sRcv, "+" + Cmd.SPTF.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPFreeTime, sRcv, "+" + Cmd.SPTF.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.txt220FreeTime, sRcv, "+" + Cmd.SPTF.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.SPPLEN:
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.cmbWakeUpTime, sRcv, "+" + Cmd.SPPLEN.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPWakeupTime, sRcv, "+" + Cmd.SPPLEN.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.cmb220WakeUp, sRcv, "+" + Cmd.SPPLEN.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.RFRXTO:
                                                if (this.cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowTextBox(this.txtRcvTimeout, sRcv, "+" + Cmd.RFRXTO.ToString() + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowTextBox(this.txtPPRcvTimeOut, sRcv, "+" + Cmd.RFRXTO.ToString() + ":");
                                                    }

                                                }
                                                else if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    ShowTextBox(this.txt220RcvTO, sRcv, "+" + Cmd.RFRXTO.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.T220SENDTO:
                                                this.ShowTextBox(this.txt220SendTO, sRcv, "+" + Cmd.T220SENDTO.ToString() + ":");
                                                break;
                                            case Cmd.T220SPTO:
                                                this.ShowTextBox(this.txt220SpWaitTime, sRcv, "+" + Cmd.T220SPTO.ToString() + ":");
                                                break;
                                            case Cmd.PPVER:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PPVER.ToString() + ":");

                                                if (param == "0")
                                                {
                                                    rdbtnVer1.Checked = true;

                                                    // Version "0" drops the queries that only the
                                                    // version 2 panel uses. This only has an effect
                                                    // while they are still pending, which holds because
                                                    // PPVER was queued before them. Any value other than
                                                    // "0" or "1" leaves both the radio buttons and the
                                                    // queue unchanged.
                                                    this.oc.RemoveQuery(Cmd.PP);
                                                    this.oc.RemoveQuery(Cmd.SDCNT);
                                                    this.oc.RemoveQuery(Cmd.FACK);
                                                    this.oc.RemoveQuery(Cmd.TRLYEN);
                                                    this.oc.RemoveQuery(Cmd.RLYADDR);
                                                    this.oc.RemoveQuery(Cmd.RLYRULE);
                                                    this.oc.RemoveQuery(Cmd.CSQ);
                                                    this.oc.RemoveQuery(Cmd.TXCH);
                                                    this.oc.RemoveQuery(Cmd.MERTRT);
                                                    this.oc.RemoveQuery(Cmd.FSTC);
                                                    this.oc.RemoveQuery(Cmd.FSTSD);
                                                    this.oc.RemoveQuery(Cmd.IQSEL);

                                                }
                                                else if (param == "1")
                                                {
                                                    rdbtnVer2.Checked = true;

                                                }
                                                break;
                                            case Cmd.PP:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PP.ToString() + ":");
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
                                            case Cmd.RTO://模式
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.RTO.ToString() + ":");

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
                                            case Cmd.TA:
                                                if (rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.TA.ToString() + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.TA.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.PPSCH://发送和上下行
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PPSCH.ToString() + ":");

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
                                            case Cmd.PPSTO:
                                                if (rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtLRIdleTime, sRcv, "+" + Cmd.PPSTO.ToString() + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPSendTimeout, sRcv, "+" + Cmd.PPSTO.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.PPFEC:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PPFEC.ToString() + ":");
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
                                            case Cmd.PPFECE:

                                                param = ParseQueryRcv(sRcv, "+" + Cmd.PPFECE.ToString() + ":");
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
                                            case Cmd.WU:
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.WU.ToString() + ":");

                                                    // Exactly two comma-separated fields are required:
                                                    // the first goes to the text box and the second is
                                                    // looked up in the style list. Any other count
                                                    // leaves both controls unchanged.
                                                    string[] list = param.Split(',');

                                                    if (list.Length == 2)
                                                    {
                                                        this.txt210WakeUpData.Text = list[0];
                                                        this.cmb210WakeUpStyle.SelectedIndex = (this.cmb210WakeUpStyle.FindString(list[1]));
                                                    }
                                                }
                                                break;
                                            case Cmd.DPINT:
                                                {

                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.DPINT.ToString() + ":");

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
                                            case Cmd.SDCNT:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.SDCNT.ToString() + ":");
                                                // The reply is used directly as the list index, so
                                                // "3" selects the fourth item. The value must be a
                                                // decimal integer within the list's range: int.Parse
                                                // throws on anything else, and SelectedIndex rejects
                                                // out-of-range values.
                                                this.cmbResendNum.SelectedIndex = int.Parse(param);
                                                break;
                                            case Cmd.FACK:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.FACK.ToString() + ":");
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
                                            case Cmd.TRLYEN:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.TRLYEN.ToString() + ":");
                                                if (param == "0")
                                                {
                                                    rdbtnRelayClose.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnRelayOpen.Checked = true;
                                                }
                                                break;
                                            case Cmd.RLYADDR:

                                                ShowTextBox(this.txtRelayGID, sRcv, "+" + Cmd.RLYADDR.ToString() + ":");
                                                break;
                                            case Cmd.RLYRULE:
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.RLYRULE.ToString() + ":");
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
                                            case Cmd.CSQ:
                                                ShowCombox(cmbLoRaPack, sRcv, "+" + Cmd.CSQ.ToString() + ":");
                                                break;
                                            case Cmd.TXCH:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.TXCH.ToString() + ":");
                                                // Same rule as SDCNT: the reply must be a plain
                                                // integer that is a valid index into cmbAddData.
                                                this.cmbAddData.SelectedIndex = int.Parse(param);
                                                break;
                                            case Cmd.MERTRT:
                                                ShowTextBox(this.txtNoDataRestart, sRcv, "+" + Cmd.MERTRT.ToString() + ":");
                                                break;
                                            case Cmd.FSTC:
                                                param = ParseQueryRcv(sRcv, "+" + Cmd.FSTC.ToString() + ":");
                                                if (param == "0")
                                                {
                                                    rdbtnQuickLowClose.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnQuickLowOpen.Checked = true;
                                                }
                                                break;
                                            case Cmd.FSTSD:
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.FSTSD.ToString() + ":");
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
                                            case Cmd.IQSEL:
                                                {
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.IQSEL.ToString() + ":");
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
                                            case Cmd.SPTIME:
                                                // txtPPSpInterval is used only for index 2 with
                                                // version 2. Every other combination, including
                                                // models 0 and 1, shows the value in txtSPTimeout.
                                                if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 2)
                                                {
                                                    this.ShowTextBox(this.txtPPSpInterval, sRcv, "+" + Cmd.SPTIME.ToString() + ":");
                                                }
                                                else
                                                {
                                                    this.ShowTextBox(this.txtSPTimeout, sRcv, "+" + Cmd.SPTIME.ToString() + ":");
                                                }
                                                break;
                                            case Cmd.UARTF://串口参数
                                                {
                                                    // The reply holds baud, data bits, stop bits and
                                                    // parity, plus an optional fifth flow-control field.
                                                    // Any other field count leaves the controls
                                                    // unchanged.
                                                    param = ParseQueryRcv(sRcv, "+" + Cmd.UARTF.ToString() + ":");
                                                    string[] list = param.Split(',');

                                                    // Only index 2 with version 2 uses the PP serial
                                                    // controls. Version 1 and the other two models share
                                                    // the same controls.
                                                    if (cmbProtolSelect.SelectedIndex == 2)
                                                    {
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
                                                                this.cmbBaudRate.SelectedIndex = (this.cmbBaudRate.FindString(list[0]));
                                                                this.cmbData.SelectedIndex = (this.cmbData.FindString(list[1]));
                                                                this.cmbStop.SelectedIndex = (this.cmbStop.FindString(list[2]));
                                                                this.cmbCheck.SelectedIndex = (this.cmbCheck.FindString(list[3]));
                                                                // Only "485" is looked up in the flow list. Any
                                                                // other fifth field selects the first item.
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
                                                        else
                                                        {
                                                            if (list.Length == 4)
                                                            {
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
                                        TmrSendTimer_Tick(null, null);
                                    }));
                                }
                                break;

                            case orderStatus.超时:
                                // A timeout empties the whole queue, not only this order. Every
                                // pending query or save is dropped, so no later reply is matched
                                // against a stale order.
                                OrderCmd.lisSendOrders.Clear();
                                TmrSendTimer_Tick(null, null);
                                break;
                            // When the password is rejected, the order is reset to 未发送 so it will
                            // be sent again. A PSW order is inserted at index 0 so the password
                            // goes out first and the original order is retried after it.
                            case orderStatus.密码错误:
                                string psw;
                                if (MyMessageBox.ShowPasswordDialog(this, out psw))
                                {
                                    order.orderstatus = orderStatus.未发送;

                                    // If the order that failed is already the PSW order, only its
                                    // text is replaced with the new password. This prevents a
                                    // second PSW order from being stacked in front of it.
                                    if (order.ordercmd != Cmd.PSW)
                                    {
                                        orderObject psworder = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.PSW, psw),
                                            orderstatus = orderStatus.未发送,
                                            ordertype = orderType.查询类命令,
                                            SentNum = 3,
                                            ordercmd = Cmd.PSW
                                        };
                                        // The PSW order is typed as a query, so its reply goes
                                        // through the query path above and is removed from the
                                        // queue there.
                                        OrderCmd.lisSendOrders.Insert(0, psworder);
                                    }
                                    else
                                    {
                                        order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PSW, psw);
                                    }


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
                            case orderStatus.队列无此命令:
                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);
                                break;
                        }
                    }
                    break;
                case orderType.读写类命令:
                    {
                        // The save path touches no controls, so unlike the query path it is not
                        // marshalled to the UI thread.
                        order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd.ToString());
                        publicFun.DelRN(order.ordercmd.ToString());

                

                        switch (order.orderstatus)
                        {
                            case orderStatus.无效:
                                break;
                            case orderStatus.成功:
                                // A confirmed save overwrites the value recorded by the earlier
                                // query of the same command. If that command was never queried,
                                // nothing is recorded.
                                QueryParam queryparam = publicFun.lisqueryParams.Find(tx => tx.cmd == order.ordercmd);

                                if (queryparam != null)
                                {
                                    // The written value is recovered from the command text rather
                                    // than from the reply. For example, "AT+PWRLV=5\r\n" becomes
                                    // "5" once "AT+PWRLV=" and the CR/LF are stripped.
                                    queryparam.param = order.SentText.Replace("AT+" + order.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                }

                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);
                                break;
                            case orderStatus.超时:
                               

                                OrderCmd.lisSendOrders.Clear();
                                TmrSendTimer_Tick(null, null);
                                break;
                            case orderStatus.密码错误:
                                string psw;
                                if (MyMessageBox.ShowPasswordDialog(this, out psw))
                                {
                                    order.orderstatus = orderStatus.未发送;

                                    if (order.ordercmd != Cmd.PSW)
                                    {
                                        orderObject psworder = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.PSW, psw),
                                            orderstatus = orderStatus.未发送,
                                            ordertype = orderType.查询类命令,
                                            SentNum = 3,
                                            ordercmd = Cmd.PSW
                                        };
                                        OrderCmd.lisSendOrders.Insert(0, psworder);
                                    }
                                    else
                                    {
                                        order.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PSW, psw);
                                    }


                                    TmrSendTimer_Tick(null, null);

                                }
                                else
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.队列无此命令:
                                OrderCmd.lisSendOrders.Remove(order);
                                TmrSendTimer_Tick(null, null);

                                break;
                            // These statuses mean the exchange is still in progress. The order
                            // stays at the head of the queue and nothing else is sent.
                            case orderStatus.发送后等待回复:
                            case orderStatus.等待发送完成:
                            case orderStatus.未发送:
                            case orderStatus.等待发送开始:
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
