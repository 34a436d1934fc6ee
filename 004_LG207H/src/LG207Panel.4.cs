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
                    SentText = string.Format("AT+{0}=a\r\n", Cmd.加密),
                    orderstatus = orderStatus.新发送,
                    ordertype = orderType.查询,
                    SentNum = 3,
                    ordercmd = Cmd.加密
                };
                OrderCmd.lisSendOrders.Insert(0, curOrderObject);
                TmrSendTimer_Tick(null, null);
                return;
            }
            // With no pending order, the reply has nothing to pair with and is dropped.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // The head stays in place until a final status removes it or clears the queue. Until
            // then, every reply is matched against this same order.
            curOrderObject = OrderCmd.lisSendOrders[0];
            switch (curOrderObject.ordertype)
            {
                case orderType.查询:

                    // GetQueryOrder classifies the reply for this command name into one of the
                    // statuses handled below.
                    curOrderObject.orderstatus = this.oc.GetQueryOrder(sRcv, curOrderObject.ordercmd.ToString());

                        publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        // These statuses mean the reply has not settled the order yet. It stays at
                        // the head and nothing is re-sent from here, so the next reply is tried
                        // against it again.
                        case orderStatus.清除回话:
                        case orderStatus.等待响应:
                        case orderStatus.已发送:
                            break;
                        case orderStatus.返回成功:
                            // The 从机DO配置 reply spans eight lines that its own case below splits,
                            // so its line breaks must survive. Every other reply has them stripped
                            // here before its field is taken out.
                            if (curOrderObject.ordercmd != Cmd.从机DO配置)
                            {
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
                                    string param;
                                    // 恢复配置 has no value to cache. Its success is only logged, and
                                    // only when SetErrParamNum is zero.
                                    if (curOrderObject.ordercmd != Cmd.恢复配置)
                                    {
                                        param = ParseQueryRcv(sRcv, "+" + curOrderObject.ordercmd + ":");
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
                                        if (SetErrParamNum == 0)
                                        {
                                            logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                        }
                                    }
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
                                        case Cmd.透明传输:
                                            ShowCheckBox(chbE, sRcv, "+" + Cmd.透明传输 + ":");
                                            break;
                                        case Cmd.模块ID:
                                            ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.模块ID + ":");
                                            break;
                                        case Cmd.模块版本:
                                            ShowTextBox(txtFwVer, sRcv, "+" + Cmd.模块版本 + ":");
                                            break;
                                        case Cmd.产品型号:
                                            // The model decides the protocol combo, and the combo
                                            // decides which panel later replies fill. Index 0 is
                                            // for a model containing "LG210" and index 1 for
                                            // anything else. Each branch queues the queries its
                                            // panel reads.
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.产品型号 + ":");
                                            if (param.Contains("LG210"))
                                            {
                                                this.cmbProtolSelect.SelectedIndex = 0;

                                                // 协议版本 comes first in both lists because its reply
                                                // sets the version radio buttons that most later
                                                // cases branch on. It also removes the queries that
                                                // do not apply to the reported version, which only
                                                // matters while those are still pending.
                                                this.oc.AddQuery(Cmd.协议版本);

                                                this.oc.AddQuery(Cmd.数传模式);

                                                this.oc.AddQuery(Cmd.设备地址);

                                                this.oc.AddQuery(Cmd.FEC校验);

                                                this.oc.AddQuery(Cmd.本机网络ID);

                                                this.oc.AddQuery(Cmd.发射功率);

                                                this.oc.AddQuery(Cmd.信道1开关);

                                                this.oc.AddQuery(Cmd.信道2开关);

                                                this.oc.AddQuery(Cmd.信道1速率);

                                                this.oc.AddQuery(Cmd.信道2速率);

                                                this.oc.AddQuery(Cmd.CAD唤醒);

                                                this.oc.AddQuery(Cmd.唤醒数据);

                                                this.oc.AddQuery(Cmd._220路由);

                                                this.oc.AddQuery(Cmd.follow码接收地址);
                                            }
                                            else
                                            {
                                                this.cmbProtolSelect.SelectedIndex = 1;

                                                this.oc.AddQuery(Cmd.协议版本);

                                                this.oc.AddQuery(Cmd.数传模式);

                                                this.oc.AddQuery(Cmd.工作模式);

                                                this.oc.AddQuery(Cmd.工作状态);

                                                this.oc.AddQuery(Cmd.重发次数);

                                                this.oc.AddQuery(Cmd.重发间隔);

                                                this.oc.AddQuery(Cmd.主从侦听频率);

                                                // 目的网络ID is queued before 本机信道 because the 本机信道 case
                                                // reads rdbUpDownClose, which this reply sets.
                                                this.oc.AddQuery(Cmd.目的网络ID);

                                                this.oc.AddQuery(Cmd.本机信道);

                                                this.oc.AddQuery(Cmd.无线速率);

                                                this.oc.AddQuery(Cmd.侦听频率);

                                                this.oc.AddQuery(Cmd.目的ID地址);

                                                this.oc.AddQuery(Cmd.发射功率);

                                                this.oc.AddQuery(Cmd.FEC校验);

                                                this.oc.AddQuery(Cmd.发送前是否检测信道占用状态);

                                                this.oc.AddQuery(Cmd.重传次数);

                                                this.oc.AddQuery(Cmd.SendOk指示);

                                                this.oc.AddQuery(Cmd.中继网络模式);

                                                this.oc.AddQuery(Cmd.群组路由);

                                                this.oc.AddQuery(Cmd.ID路由);

                                                this.oc.AddQuery(Cmd.分包发送设置);

                                                this.oc.AddQuery(Cmd.发送无数据间隔);

                                                this.oc.AddQuery(Cmd.心跳链路时间);

                                                this.oc.AddQuery(Cmd.RSSIorSNR);

                                                // uart功能 is queued before 从机DO默认标志位 because its case
                                                // sets IslinkageOn, which that later case reads.
                                                this.oc.AddQuery(Cmd.uart功能);

                                                this.oc.AddQuery(Cmd.follow码接收地址);

                                                this.oc.AddQuery(Cmd.follow码接收组ID);

                                                this.oc.AddQuery(Cmd.DI电平解析配置);

                                                this.oc.AddQuery(Cmd.DI模式判定时间);

                                                this.oc.AddQuery(Cmd.UART主动输出);

                                                this.oc.AddQuery(Cmd.DO默认保持);

                                                this.oc.AddQuery(Cmd.从机DO默认标志位);

                                                this.oc.AddQuery(Cmd.从机DI类型);

                                                // 从机DI选项 comes after 从机DI类型 and sets cmbFDIMODE
                                                // again. For KEY, SWITCH and COUNT options, its
                                                // value is the one left on screen.
                                                this.oc.AddQuery(Cmd.从机DI选项);

                                                this.oc.AddQuery(Cmd.从机DO配置);
                                            }

                                            // Both model paths end with these two queries, so
                                            // their cases read whichever version the earlier 协议版本
                                            // reply set.
                                            this.oc.AddQuery(Cmd.SP接收TO);

                                            this.oc.AddQuery(Cmd.串口传输配置);
                                            break;
                                        case Cmd.数传模式:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.数传模式 + ":");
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
                                        case Cmd.设备地址:
                                            ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.设备地址 + ":");
                                            break;
                                        case Cmd.FEC校验:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.FEC校验 + ":");
                                            // For the LG210 panel the reply is a 1-based number:
                                            // "1" selects index 0 and "3" selects index 2. The
                                            // other panel gets, under the same command, either
                                            // ON/OFF for the radio buttons or "1" to "3" for
                                            // cmbPPForCoError. Any other value changes nothing
                                            // there.
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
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
                                        case Cmd.本机网络ID:
                                            ShowCombox(cmbPnum, sRcv, "+" + Cmd.本机网络ID + ":");
                                            break;
                                        case Cmd.信道1开关:
                                            ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.信道1开关 + ":");
                                            break;
                                        case Cmd.信道2开关:
                                            ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.信道2开关 + ":");
                                            break;
                                        case Cmd.信道1速率:
                                            ShowTextBox(this.txtChannel1Rate, sRcv, "+" + Cmd.信道1速率 + ":");
                                            break;
                                        case Cmd.信道2速率:
                                            ShowTextBox(this.txtChannel2Rate, sRcv, "+" + Cmd.信道2速率 + ":");
                                            break;
                                        case Cmd.发射功率:
                                            if (this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.发射功率 + ":");
                                            }
                                            else
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowCombox(this.cmbPtoPPwr, sRcv, "+" + Cmd.发射功率 + ":");
                                                }
                                                else
                                                {
                                                    ShowCombox(this.cmbPPPower, sRcv, "+" + Cmd.发射功率 + ":");
                                                }
                                            }
                                            break;
                                        case Cmd.CAD唤醒:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.CAD唤醒 + ":");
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
                                        case Cmd._220路由:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd._220路由 + ":");
                                            // Exactly two comma fields mean a route is set. For
                                            // example, "3,17" gives group "3", id "17" and relay
                                            // index 1. Any other count selects index 0 and leaves
                                            // both text boxes as they were.
                                            strtem = param.Split(new char[]{','});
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
                                        case Cmd.设备SN号:
                                            ShowTextBox(txtAppId, sRcv, "+" + Cmd.设备SN号 + ":");
                                            break;
                                        case Cmd.重发次数:
                                            text = ParseQueryRcv(sRcv, "+" + Cmd.重发次数 + ":");
                                            this.txtRepeatNo.Text = text;
                                            break;
                                        case Cmd.重发间隔:
                                            ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.重发间隔 + ":");
                                            break;
                                        case Cmd.工作模式:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.工作模式 + ":");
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
                                        case Cmd.工作状态:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.工作状态 + ":");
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
                                        case Cmd.侦听频率:
                                            {
                                                if (this.cmbProtolSelect.SelectedIndex == 1)
                                                {
                                                    if (this.rdbtnVer1.Checked)
                                                    {
                                                        ShowCombox(this.cmbPtoPRate, sRcv, "+" + Cmd.侦听频率 + ":");
                                                    }
                                                    else
                                                    {
                                                        ShowCombox(this.cmbPPRate, sRcv, "+" + Cmd.侦听频率 + ":");
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.本机信道:
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowCombox(this.cmbRcvChannel, sRcv, "+" + Cmd.本机信道 + ":");

                                                    // With rdbUpDownClose checked, the same channel is
                                                    // shown as the send channel too. 无线速率 is queued
                                                    // after this and also writes cmbSendChannel, so on
                                                    // version 1 its reply is the one left there.
                                                    if (this.rdbUpDownClose.Checked)
                                                    {
                                                        ShowCombox(this.cmbSendChannel, sRcv, "+" + Cmd.本机信道 + ":");
                                                    }
                                                }
                                                else
                                                {
                                                    ShowTextBox(cmbPPRcbCH, sRcv, "+" + Cmd.本机信道 + ":");
                                                }

                                            }
                                            break;
                                        case Cmd.主从侦听频率:
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
                                                    ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.主从侦听频率 + ":");
                                                }
                                                else
                                                {
                                                    ShowTextBox(txtPPWakeupTime, sRcv, "+" + Cmd.主从侦听频率 + ":");
                                                }
                                            }
                                            break;
                                        case Cmd._220发送TO:
                                            ShowTextBox(txt220SendTO, sRcv, "+" + Cmd._220发送TO + ":");
                                            break;
                                        case Cmd._220SP等待时间:
                                            ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd._220SP等待时间 + ":");
                                            break;
                                        case Cmd.协议版本:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.协议版本 + ":");
                                            // On this panel, version "0" drops the queries that
                                            // only version 2 adds, and "1" drops the two resend
                                            // queries version 2 does not use. Any other value sets
                                            // no radio button and removes nothing.
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (param == "0")
                                                {
                                                    this.rdbtnVer1.Checked = true;
                                                    this.oc.RemoveQuery(Cmd.重传次数);
                                                    this.oc.RemoveQuery(Cmd.SendOk指示);
                                                    this.oc.RemoveQuery(Cmd.中继网络模式);
                                                    this.oc.RemoveQuery(Cmd.群组路由);
                                                    this.oc.RemoveQuery(Cmd.ID路由);
                                                    this.oc.RemoveQuery(Cmd.分包发送设置);
                                                    this.oc.RemoveQuery(Cmd.发送无数据间隔);
                                                    this.oc.RemoveQuery(Cmd.心跳链路时间);
                                                    this.oc.RemoveQuery(Cmd.RSSIorSNR);
                                                    this.oc.RemoveQuery(Cmd.uart功能);
                                                    this.oc.RemoveQuery(Cmd.follow码接收地址);
                                                    this.oc.RemoveQuery(Cmd.follow码接收组ID);
                                                    this.oc.RemoveQuery(Cmd.DI电平解析配置);
                                                    this.oc.RemoveQuery(Cmd.DI模式判定时间);
                                                    this.oc.RemoveQuery(Cmd.UART主动输出);
                                                    this.oc.RemoveQuery(Cmd.DO默认保持);
                                                    this.oc.RemoveQuery(Cmd.从机DO默认标志位);
                                                    this.oc.RemoveQuery(Cmd.从机DI类型);
                                                    this.oc.RemoveQuery(Cmd.从机DI选项);
                                                    this.oc.RemoveQuery(Cmd.从机DO配置);
                                                }
                                                else if (param == "1")
                                                {
                                                    this.rdbtnVer2.Checked = true;

                                                    this.oc.RemoveQuery(Cmd.重发次数);
                                                    this.oc.RemoveQuery(Cmd.重发间隔);
                                                }
                                            }
                                            else if(this.cmbProtolSelect.SelectedIndex == 0)
                                            {
                                                // On the LG210 panel, version "0" drops only the
                                                // route query, and "1" drops nothing.
                                                if (param == "0")
                                                {
                                                    this.rdbtnVer1.Checked = true;
                                                    this.oc.RemoveQuery(Cmd._220路由);
                                                }
                                                else if(param == "1")
                                                {
                                                    this.rdbtnVer2.Checked = true;
                                                }
                                            }
                                            break;
                                        case Cmd.目的ID地址:
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.目的ID地址 + ":");
                                            }
                                            else
                                            {
                                                ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.目的ID地址 + ":");
                                            }
                                            break;
                                        case Cmd.无线速率:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.无线速率 + ":");
                                            if (this.rdbtnVer1.Checked)
                                            {
                                                // FindString picks the first item starting with the
                                                // text, ignoring case. It returns -1 when none
                                                // matches, which clears the selection.
                                                this.cmbSendChannel.SelectedIndex = this.cmbSendChannel.FindString(param);
                                            }
                                            break;
                                        case Cmd.目的网络ID:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.目的网络ID + ":");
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
                                        case Cmd.发送前是否检测信道占用状态:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.发送前是否检测信道占用状态 + ":");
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
                                        case Cmd.重传次数:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.重传次数 + ":");
                                            // The reply is used directly as a 0-based index, so
                                            // "0" selects the first item. A value outside the list
                                            // makes the SelectedIndex setter throw.
                                            this.cmbResendNum.SelectedIndex = int.Parse(param);
                                            break;
                                        case Cmd.SendOk指示:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.SendOk指示 + ":");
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
                                        case Cmd.中继网络模式:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.中继网络模式 + ":");
                                            // Same 0-based rule as 重传次数.
                                            this.cmbRelayMode.SelectedIndex = int.Parse(param);

                                            break;
                                        case Cmd.群组路由:
                                            ShowTextBox(this.txtRelayGID, sRcv, "+" + Cmd.群组路由 + ":");
                                            break;
                                        case Cmd.ID路由:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.ID路由 + ":");
                                            // Exactly two comma fields fill both rule boxes.
                                            // Otherwise both keep their values.
                                            strs = param.Split(new char[] { ',' });
                                            if (strs.Length == 2)
                                            {
                                                txtRelayRule1.Text = strs[0];
                                                txtRelayRule2.Text = strs[1];
                                            }
                                            break;
                                        case Cmd.分包发送设置:
                                            ShowCombox(this.cmbLoRaPack, sRcv, "+" + Cmd.分包发送设置 + ":");

                                            break;
                                        case Cmd.发送无数据间隔:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.发送无数据间隔 + ":");
                                            // Same 0-based rule as 重传次数.
                                            this.cmbAddData.SelectedIndex = int.Parse(param);
                                            break;
                                        case Cmd.心跳链路时间:
                                            ShowTextBox(this.txtNoDataRestart, sRcv, "+" + Cmd.心跳链路时间 + ":");
                                            break;
                                        case Cmd.RSSIorSNR:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.RSSIorSNR + ":");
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
                                        case Cmd.唤醒数据:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.唤醒数据 + ":");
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
                                        case Cmd.SP接收TO:
                                            // Only the version 2 panel of the non-LG210 protocol
                                            // has its own box. Every other case, LG210 included,
                                            // uses txtSPTimeout.
                                            if (rdbtnVer2.Checked && this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                ShowTextBox(this.txtPPSpInterval, sRcv, "+" + Cmd.SP接收TO + ":");
                                            }
                                            else
                                            {
                                                 ShowTextBox(this.txtSPTimeout, sRcv, "+" + Cmd.SP接收TO + ":");
                                            }
                                            break;
                                        case Cmd.串口传输配置:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.串口传输配置 + ":");
                                            // The fields are baud rate, data bits, stop bits,
                                            // parity and an optional flow field. Four fields leave
                                            // the flow combo unchanged. With five, "485" is looked
                                            // up and any other value selects index 0. Other field
                                            // counts change nothing. Each field is matched by
                                            // prefix, so the first item starting with that text
                                            // wins.
                                            protocol = param.Split(new char[] { ',' });
                                            if (this.cmbProtolSelect.SelectedIndex == 1)
                                            {
                                                if (this.rdbtnVer1.Checked)
                                                {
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
                                                else
                                                {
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
                                        case Cmd.uart功能:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.uart功能 + ":");
                                            // FOLLOW is the only value that sets IslinkageOn.
                                            // NOFOLLOW and FOLLOW both select index 1. An unknown
                                            // value leaves both as they were.
                                            if (param == "OFF")
                                            {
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
                                        case Cmd.follow码接收地址:
                                            ShowTextBox(this.txtDIOADDR, sRcv, "+" + Cmd.follow码接收地址 + ":");
                                            ShowTextBox(this.txtDIOADDR210, sRcv, "+" + Cmd.follow码接收地址 + ":");
                                            break;
                                        case Cmd.follow码接收组ID:
                                            ShowTextBox(this.txtDIOGROUP, sRcv, "+" + Cmd.follow码接收组ID + ":");
                                            break;
                                        case Cmd.DI电平解析配置:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DI电平解析配置 + ":");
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
                                        case Cmd.DI模式判定时间:
                                            ShowTextBox(this.txtDITIME, sRcv, "+" + Cmd.DI模式判定时间 + ":");
                                            break;
                                        case Cmd.UART主动输出:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.UART主动输出 + ":");
                                            if (param == "OFF")
                                            {
                                                this.cmbDIOUART.SelectedIndex = 0;
                                            }
                                            else if (param == "ON")
                                            {
                                                this.cmbDIOUART.SelectedIndex = 1;
                                            }
                                            break;
                                        case Cmd.DO默认保持:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.DO默认保持 + ":");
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
                                        case Cmd.从机DO默认标志位:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.从机DO默认标志位 + ":");
                                            // With linkage off, the reply is ignored and index 0
                                            // is shown. With linkage on, only OFF and ON change
                                            // the combo.
                                            if (!this.IslinkageOn)
                                            {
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
                                        case Cmd.从机DI类型:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.从机DI类型 + ":");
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
                                        case Cmd.从机DI选项:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.从机DI选项 + ":");
                                            strs = param.Split(new char[] { ',' });
                                            // Two fields are either "KEY,<rule>" or
                                            // "SWITCH,<rule>". Five fields are "COUNT,<over
                                            // DO>,<over value>,<below DO>,<status>". For example,
                                            // "COUNT,CLOSE,100,OPEN,5" selects index 0 for the
                                            // over DO, shows "100", selects index 1 for the below
                                            // DO and shows "5". Other shapes change nothing.
                                            if (strs.Length == 2)
                                            {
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
                                                if (strs[0] == "COUNT")
                                                {
                                                    this.cmbFDIMODE.SelectedIndex = 1;

                                                    if (strs[1] == "CLOSE")
                                                    {
                                                        this.cmbFDIORULEcountoverDO.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        this.cmbFDIORULEcountoverDO.SelectedIndex = 1;
                                                    }
                                                    this.txtFDIORULEcountovervalue.Text = strs[2];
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
                                        case Cmd.从机DO配置: //从机DO配置查询8个端口的配置
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.从机DO配置 + ":");
                                            // After "\r\n" pairs are removed, the text is split on
                                            // bare "\n". Exactly eight non-empty lines are needed,
                                            // one per port, or nothing is shown.
                                            param = param.Replace("\r\n", "");
                                            strs = param.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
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
                                                        txtArray[i].Text = tem[1];  
                                                    }
                                                }
                                            }
                                            break;
                                        case Cmd.关机保存:
                                            param = ParseQueryRcv(sRcv, "+" + Cmd.关机保存 + ":");
                                            param = param.Replace("\r\n", "");
                                            // The reply is 1-based: "1" selects index 0.
                                            this.combLockTime.SelectedIndex = int.Parse(param) - 1;
                                            break;
                                        default:
                                            break;
                                    }
                                    // The order leaves the queue only here, after its controls are
                                    // filled. The timer is then kicked so the next order goes out
                                    // from the UI thread.
                                    OrderCmd.lisSendOrders.Remove(curOrderObject);
                                    TmrSendTimer_Tick(null, null);
                                }));
                            }
                            return ;
                        case orderStatus.发送失败:
                            // A failed send clears every pending order, not just this one. The
                            // timer is not kicked, so nothing further is sent from here.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // The typed password goes into the AT text unchanged. For any order other
                        // than the encryption one, an encryption order carrying the password is
                        // put at the head. This order is reset to 新发送 and follows it in the queue.
                        // If the order is itself the encryption one, its text is rewritten with
                        // the password instead. Cancelling the dialog clears the whole queue.
                        case orderStatus.需要密码:
                            string editedText;
                            if (MyMessageBox.ShowPasswordDialog(this, out editedText))
                            {
                                curOrderObject.orderstatus = orderStatus.新发送;
                                if (curOrderObject.ordercmd != Cmd.加密)
                                {
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.加密, editedText),
                                        orderstatus = orderStatus.新发送,
                                        ordertype = orderType.查询,
                                        SentNum = 3,
                                        ordercmd = Cmd.加密
                                    };
                                    curOrderObject.orderstatus = orderStatus.新发送;
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n",Cmd.加密, editedText);
                                }
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return;
                        // This status drops the order without touching the panel or the cache,
                        // then kicks the timer for the next order.
                        case orderStatus.忽略权限:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            break;
                        // Any other status leaves the order at the head without kicking the timer.
                        default:
                            return ;
                    }
                    break;
                case orderType.设置:
                    // Settings are judged with GetSaveOrder, not GetQueryOrder, and fill no
                    // controls.
                    curOrderObject.orderstatus = this.oc.GetSaveOrder(sRcv, curOrderObject.ordercmd.ToString());

                    publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        case orderStatus.清除回话:
                        case orderStatus.等待响应:
                        case orderStatus.已发送:
                            break;
                        case orderStatus.返回成功:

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
                                queryParamResult.param = curOrderObject.SentText.Replace("AT+"+ curOrderObject.ordercmd.ToString() +"=", "").Replace("\r\n", "");
                            }
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        case orderStatus.发送失败:
                            // Same as for queries: the whole queue is cleared.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same password handling as for queries. The encryption order inserted
                        // here is typed as a query, so its reply goes through the query branch.
                        case orderStatus.需要密码:
                            string text2;
                            if (MyMessageBox.ShowPasswordDialog(this, out text2))
                            {
                                curOrderObject.orderstatus = orderStatus.新发送;
                                if (curOrderObject.ordercmd != Cmd.加密)
                                {
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.加密, text2),
                                        orderstatus = orderStatus.新发送,
                                        ordertype = orderType.查询,
                                        SentNum = 3,
                                        ordercmd = Cmd.加密
                                    };
                                    curOrderObject.orderstatus = orderStatus.新发送;
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.加密, text2);
                                }
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same as for queries: the order is dropped and the next one is sent.
                        case orderStatus.忽略权限:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        default:
                            return ;
                    }
                    break;
                case orderType.操作:
                    // Operations are judged with GetSaveOrder and cached exactly like settings.
                    curOrderObject.orderstatus = this.oc.GetSaveOrder(sRcv, curOrderObject.ordercmd.ToString());
                    publicFun.DelRN(curOrderObject.ordercmd.ToString());
                    switch (curOrderObject.orderstatus)
                    {
                        case orderStatus.清除回话:
                        case orderStatus.等待响应:
                        case orderStatus.已发送:
                            break;
                        case orderStatus.返回成功:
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
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        case orderStatus.发送失败:
                            // Same as for queries: the whole queue is cleared.
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        // Same password handling as for queries, including the query-typed
                        // encryption order.
                        case orderStatus.需要密码:
                            string text3;
                            if (MyMessageBox.ShowPasswordDialog(this, out text3))
                            {
                                curOrderObject.orderstatus = orderStatus.新发送;
                                if (curOrderObject.ordercmd != Cmd.加密)
                                {
                                    orderObject curtem = new orderObject
                                    {
                                        SentText = string.Format("AT+{0}={1}\r\n", Cmd.加密, text3),
                                        orderstatus = orderStatus.新发送,
                                        ordertype = orderType.查询,
                                        SentNum = 3,
                                        ordercmd = Cmd.加密
                                    };
                                    curOrderObject.orderstatus = orderStatus.新发送;
                                    OrderCmd.lisSendOrders.Insert(0, curtem);
                                }
                                else
                                {
                                    curOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.加密, text3);
                                }
                                TmrSendTimer_Tick(null, null);
                                return;
                            }
                            OrderCmd.lisSendOrders.Clear();
                            return ;
                        case orderStatus.忽略权限:
                            OrderCmd.lisSendOrders.Remove(curOrderObject);
                            TmrSendTimer_Tick(null, null);
                            return ;
                        default:
                            return ;
                    }
                    break;
            }

        }

    }
}
