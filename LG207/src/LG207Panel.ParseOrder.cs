/*
 * Handles one reply from the module by matching it against the order at the head of
 * OrderCmd.lisSendOrders and branching on the status that GetQueryOrder or GetSaveOrder returns. A
 * successful query is cached in publicFun.lisqueryParams and shown in the panel inside a
 * BeginInvoke callback. That callback then removes the order and calls TmrSendTimer_Tick. A
 * successful save rewrites the cached value instead. Handlers share cmbProtolSelect.SelectedIndex,
 * rdbtnVer1, rdbUpDownClose and IslinkageOn, which earlier replies set and later ones read, so the
 * order of the LORAPROT follow-up lists matters. Timeouts clear the queue, rejected parameters are
 * skipped, and a password error asks for a password and puts a login order in front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Localization;
using ContentCore;
using ContentCore.Models;
using ContentCore.Util;
using UserControls;
using ContentCore.Events;

namespace LG207
{
    #region 主程序
    public partial class LG207Panel : BaseContent
    {
        #region 查询參數回傳處理

        /// <summary>
        /// 處理模块返回的配置参数
        /// </summary>
        /// <param name="sRcv"></param>
        public void PerformParseOrder(string sRcv)
        {
            // An empty send list means no command is waiting for this reply, so stray or late
            // input is dropped without parsing.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // Only the head of OrderCmd.lisSendOrders is matched against this reply, so replies
            // are assumed to come back in the order the commands were sent, one at a time.
            orderObject od = OrderCmd.lisSendOrders[0];
            // The outer switch covers only QueryOrder and SaveOrder. An order of any other type
            // gets no status update and stays at the head of the list, so this reply is dropped
            // and the next call is matched against the same order.
            switch (od.ordertype)
            {
                case orderType.QueryOrder: // 查询参数
                    // The status is written into od before any branch runs, so the stored
                    // orderstatus reflects this reply even on the paths that leave od in the list,
                    // such as osWaitResult or the window-handle check below.
                    od.orderstatus = oc.GetQueryOrder(sRcv, od.ordercmd.ToString());
                    publicFun.DelRN(od.ordercmd.ToString());
                    // Five named outcomes are handled: success, still waiting, timeout, parameter
                    // error and password error. Any other status falls to the default, which does
                    // nothing and leaves od at the head of the list.
                    switch (od.orderstatus)
                    {
                        // On success all real work is deferred into the UI callback: caching,
                        // control updates and dequeuing. PerformParseOrder therefore returns
                        // before the reply is shown.
                        case orderStatus.osSuccess://响应正常，完成命令
                            {
                                // The FDIOSLAVEALL reply holds several lines split on "\n", so
                                // its line breaks are kept for the FDIOSLAVEALL handler to
                                // split. Every other reply has CR/LF stripped before parsing.
                                if (od.ordercmd != Cmd.FDIOSLAVEALL)
                                {
                                    sRcv = publicFun.DelRN(sRcv);
                                }
                                // If the window handle does not exist yet, BeginInvoke cannot be
                                // used. Breaking here leaves od at the head of the list with
                                // status Complete, and nothing in this method removes it.
                                if (!IsHandleCreated)//如果窗口没有创建直接跳出去
                                {
                                    break;
                                }
                                // Replies arrive off the UI thread. Control updates and the queue
                                // advance are marshalled through BeginInvoke, so they run later on
                                // the UI thread, in the order posted.
                                BeginInvoke(new Action(() => //跨线程刷新UI界面显示
                                  {
                                      // sParam is assigned only in the non-SAVE branch and is used
                                      // only to build the cache entry. Each handler in the switch
                                      // below parses sRcv again with its own prefix.
                                      string sParam;
                                      // Every query except SAVE has its value stored in
                                      // publicFun.lisqueryParams, keyed by command. A later save
                                      // looks the entry up there and overwrites it with the value
                                      // that was sent.
                                      if (od.ordercmd != Cmd.SAVE)
                                      {
                                          // The prefix is '+', the command text and ':'. For
                                          // Cmd.NID it is "+NID:" when that command's text is NID.
                                          // The handlers below build the same prefix, so the
                                          // cached value and the displayed value come from
                                          // identical parse calls on the same sRcv.
                                          sParam = ParseQueryRcv(sRcv, "+" + od.ordercmd.ToString() + ":");

                                          // The entry pairs the command with its parsed text. The
                                          // save branch further down finds entries by cmd alone,
                                          // so cmd must equal the ordercmd that a later save order
                                          // carries for the same parameter.
                                          QueryParam queryParam = new QueryParam
                                          {
                                              cmd = od.ordercmd,
                                          param = sParam
                                      };
                                          // Each matching reply adds a new entry, so repeated
                                          // queries of the same command leave duplicate entries. A
                                          // save updates only the first one that List.Find
                                          // returns.
                                          publicFun.lisqueryParams.Add(queryParam);
                                      }
                                      else
                                      {
                                          // SAVE is handled as the end of a save batch. A success
                                          // message is logged only when SetErrParamNum is zero,
                                          // meaning no parameter in the batch was rejected.
                                          if (SetErrParamNum == 0)
                                          {
                                              // When SetErrParamNum is non-zero, nothing is
                                              // logged. This method reads that counter but never
                                              // changes it.
                                              logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                          }
                                      }
                                      // The switch has no default. A command with no case here,
                                      // such as SAVE or PASSLOGIN, changes no control but still
                                      // reaches the removal and the TmrSendTimer_Tick call after
                                      // the switch.
                                      switch (od.ordercmd)
                                      {
                                          #region BasePage

                                          case Cmd.E:
                                              // The CheckedChanged handler is detached while
                                              // ShowCheckBox sets the box from the reply and is
                                              // reattached afterwards, so chbE_CheckedChanged is
                                              // not raised by a value that came from the module.
                                              chbE.CheckedChanged -= chbE_CheckedChanged;
                                              ShowCheckBox(chbE, sRcv, "+" + Cmd.E.ToString() + ":");
                                              chbE.CheckedChanged += chbE_CheckedChanged;
                                              break;
                                          case Cmd.NID:
                                              // NID and VER, like AID, RLYSDL, RTO and ITM, are
                                              // not among the commands passed to AddQuery in this
                                              // method. These cases run only when such an order
                                              // reaches the head of the list by other means.
                                              ShowTextBox(txtDeviceID, sRcv, "+" + Cmd.NID.ToString() + ":");
                                              break;
                                          case Cmd.VER:
                                              ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER.ToString() + ":");
                                              break;

                                          #endregion

                                          #region SPI3PublicParam

                                          //选择协议
                                          case Cmd.LORAPROT:
                                              {
                                                  // The protocol reply decides which follow-up queries
                                                  // are queued. A reply containing "LG210" selects
                                                  // index 0 and the first list. Any other reply
                                                  // selects index 1 and the longer list. Each
                                                  // follow-up handler reads
                                                  // cmbProtolSelect.SelectedIndex, so the index must
                                                  // be set before those replies arrive.
                                                  string sMode = ParseQueryRcv(sRcv, "+" + Cmd.LORAPROT.ToString() + ":");
                                                // This is a substring test, so a reply that contains
                                                // the marker anywhere picks the first branch. A
                                                // reply without it, including an empty one, falls to
                                                // the second.
                                                if (sMode.Contains("LG210"))
                                                   {
                                                       // This index is set before any follow-up reply is
                                                       // parsed, because the WMODE, FEC, PWR,
                                                       // SPD and other handlers branch on it.
                                                       cmbProtolSelect.SelectedIndex = 0;

                                                    //切换协议查询下面參數
                                                    oc.AddQuery(Cmd.PROTSEL);
                                                       // PROTSEL is queued first in both lists. Its
                                                       // handler sets rdbtnVer1 or rdbtnVer2 and removes
                                                       // queries that do not apply to that version, so
                                                       // later handlers that check rdbtnVer1.Checked see
                                                       // the right version.
                                                       oc.AddQuery(Cmd.WMODE);
                                                       // The first list has 14 commands, from PROTSEL to
                                                       // DIOADDR, plus UARTFT and UART below, for 16 in
                                                       // all. The GWID, PNUM, SPD1, SPD2, CH1, CH2 and MCU
                                                       // handlers never test the protocol index, so they
                                                       // write their controls whenever their reply arrives.
                                                       oc.AddQuery(Cmd.GWID);
                                                       oc.AddQuery(Cmd.FEC);
                                                       oc.AddQuery(Cmd.PNUM);
                                                       oc.AddQuery(Cmd.PWR);
                                                       oc.AddQuery(Cmd.SPD1);
                                                       oc.AddQuery(Cmd.SPD2);
                                                       oc.AddQuery(Cmd.CH1);
                                                       oc.AddQuery(Cmd.CH2);
                                                       // CAD is listed only here. Its handler updates
                                                       // controls only under protocol index 0, which this
                                                       // branch has just set.
                                                       oc.AddQuery(Cmd.CAD);
                                                       oc.AddQuery(Cmd.MCU);
                                                       oc.AddQuery(Cmd.RELAYNET);
                                                       // Under protocol index 0, a PROTSEL reply of "0"
                                                       // passes RELAYNET to RemoveQuery. A reply of "1"
                                                       // does not, and the RELAYNET handler then fills the
                                                       // relay fields from its reply.
                                                       oc.AddQuery(Cmd.DIOADDR);

                                                }
                                                else
                                                   {
                                                       // Any reply without the marker selects index 1,
                                                       // including empty or unexpected text, so this second
                                                       // list is the fallback.
                                                       cmbProtolSelect.SelectedIndex = 1;

                                                    //切换协议查询下面參數
                                                    oc.AddQuery(Cmd.PROTSEL);
                                                       // The second list holds 35 commands, from PROTSEL to
                                                       // FDIOSLAVEALL, then UARTFT and UART, for 37 in all.
                                                       // WMODE, FEC and PWR are also in the first list, and
                                                       // their handlers branch on
                                                       // cmbProtolSelect.SelectedIndex. DIOADDR is in both
                                                       // lists too but fills both of its boxes whatever the
                                                       // index.
                                                       oc.AddQuery(Cmd.WMODE);
                                                       // The TMODE, PMODE, ADDR and LBT handlers test
                                                       // rdbtnVer1.Checked without looking at the protocol
                                                       // index. They rely on the PROTSEL reply, queued just
                                                       // before them, having set the version buttons.
                                                       oc.AddQuery(Cmd.TMODE);
                                                       oc.AddQuery(Cmd.PMODE);
                                                       // RSNUM and SLOT sit early in this list, after
                                                       // PROTSEL. A PROTSEL reply of "1" is handled before
                                                       // they are sent, so it can still pass them to
                                                       // RemoveQuery.
                                                       oc.AddQuery(Cmd.RSNUM);
                                                       oc.AddQuery(Cmd.SLOT);
                                                       oc.AddQuery(Cmd.WTM);
                                                       // FDMODE is listed before CH, and CH before TXCH.
                                                       // Under version 1 the CH handler reads
                                                       // rdbUpDownClose, which the FDMODE reply has set.
                                                       // The TXCH reply then sets cmbSendChannel again, so
                                                       // under version 1 that combo ends with the value
                                                       // TXCH reported.
                                                       oc.AddQuery(Cmd.FDMODE);
                                                       oc.AddQuery(Cmd.CH);
                                                       oc.AddQuery(Cmd.TXCH);
                                                       oc.AddQuery(Cmd.SPD);
                                                       oc.AddQuery(Cmd.ADDR);
                                                       oc.AddQuery(Cmd.PWR);
                                                       oc.AddQuery(Cmd.FEC);
                                                       oc.AddQuery(Cmd.LBT);
                                                       // From RESEND on, the remaining twenty commands are
                                                       // exactly the ones that a PROTSEL reply of "0"
                                                       // passes to RemoveQuery, in the same order.
                                                       oc.AddQuery(Cmd.RESEND);
                                                       oc.AddQuery(Cmd.SENDOK);
                                                       oc.AddQuery(Cmd.RELAY);
                                                       oc.AddQuery(Cmd.RELAYGID);
                                                       oc.AddQuery(Cmd.RELAYRULE);
                                                       oc.AddQuery(Cmd.MTU);
                                                       oc.AddQuery(Cmd.DATAMODE);
                                                       oc.AddQuery(Cmd.RFTO);
                                                       oc.AddQuery(Cmd.LORACSQ);
                                                       oc.AddQuery(Cmd.DIO);
                                                       oc.AddQuery(Cmd.DIOADDR);
                                                       oc.AddQuery(Cmd.DIOGROUP);
                                                       oc.AddQuery(Cmd.DIINVERT);
                                                       oc.AddQuery(Cmd.DITIME);
                                                       oc.AddQuery(Cmd.DIOUART);
                                                       oc.AddQuery(Cmd.DOSAVE);
                                                       oc.AddQuery(Cmd.FDIOPEN);
                                                       oc.AddQuery(Cmd.FDIMODE);
                                                       oc.AddQuery(Cmd.FDIORULE);
                                                       oc.AddQuery(Cmd.FDIOSLAVEALL);

                                                }
                                                   // UARTFT and UART are queried for both protocols.
                                                   // They are added last, after the protocol-specific
                                                   // queries.
                                                   oc.AddQuery(Cmd.UARTFT);
                                                   oc.AddQuery(Cmd.UART);
                                                   break;
                                              }

                                          //线路模式选择
                                          case Cmd.WMODE:
                                              {
                                                  // WMODE chooses among three groups of buttons: two
                                                  // for protocol index 0, three for version 1 under
                                                  // index 1, and three for version 2 under index 1.
                                                  // Under any other index, such as -1 with no
                                                  // selection, nothing changes.
                                                  string sMode = ParseQueryRcv(sRcv, "+" + Cmd.WMODE.ToString() + ":");
                                                // For example, a reply of "TRANSNET" matches TRANS
                                                // first and checks rdBtnTc. "NET" alone checks
                                                // rdBtnZw. Text containing neither leaves both
                                                // buttons as they were.
                                                if (cmbProtolSelect.SelectedIndex == 0)
                                                   {
                                                       // For protocol index 0 a substring match is used.
                                                       // For index 1, version 1 needs an exact match and
                                                       // version 2 uses Contains. A reply such as "TRANSx"
                                                       // would therefore set nothing under version 1.
                                                       if (sMode.Contains("TRANS"))
                                                           rdBtnTc.Checked = true;
                                                       else if (sMode.Contains("NET"))
                                                           rdBtnZw.Checked = true;
                                                   }
                                                   else if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           // Version 1 compares exact strings. Only "TRANS",
                                                           // "FP" and "MS" map to the three buttons, and a
                                                           // longer text that merely contains one of them
                                                           // changes nothing.
                                                           if (sMode == "TRANS")
                                                               rdbtnPtoPTran.Checked = true;
                                                           else if (sMode == "FP")
                                                               rdBtnDd.Checked = true;
                                                           else if (sMode == "MS")
                                                               rdbMS.Checked = true;
                                                       }
                                                       else
                                                       {
                                                           // Under version 2 the tests run in the order TRANS,
                                                           // FP, MS, so a reply containing both "FP" and "MS"
                                                           // checks rdbtnPPFixPoint.
                                                           if (sMode.Contains("TRANS"))
                                                               rdbtnPPTran.Checked = true;
                                                           else if (sMode.Contains("FP"))
                                                               rdbtnPPFixPoint.Checked = true;
                                                           else if (sMode.Contains("MS"))
                                                               rdbtnPPMasterSlave.Checked = true;
                                                       }
                                                   }
                                                   break;
                                              }

                                          //组网ID
                                          case Cmd.GWID:
                                              ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID.ToString() + ":");
                                              break;

                                          //空中速率
                                          case Cmd.FEC:
                                              {
                                                  string sRate = ParseQueryRcv(sRcv, "+" + Cmd.FEC.ToString() + ":");
                                                // Any index other than 0, including 1 and -1 when
                                                // the combo has no selection, goes to the else
                                                // branch.
                                                if (cmbProtolSelect.SelectedIndex == 0)
                                                   {
                                                       // The reply is taken as a 1-based number, so "1"
                                                       // selects index 0 and "3" selects index 2. A
                                                       // non-numeric reply makes int.Parse throw inside the
                                                       // UI callback, before the order is removed from the
                                                       // queue.
                                                       cmbFec210.SelectedIndex = int.Parse(sRate) - 1;
                                                   }
                                                   else
                                                   {
                                                    //220协议
                                                    if (sRate == "ON")
                                                           {
                                                               // In the else branch, "ON" and "OFF" set the radio
                                                               // pair, and "1" to "3" select cmbPPForCoError
                                                               // indices 0 to 2; for example, "2" selects index 1.
                                                               // Any other text changes nothing. The version
                                                               // buttons are not consulted here.
                                                               rdbtnPToPFECOpen.Checked = true;
                                                           }
                                                           else if (sRate == "OFF")
                                                           {
                                                               rdbtnPToPFECClose.Checked = true;
                                                           }
                                                       else if (sRate == "1")
                                                       { cmbPPForCoError.SelectedIndex = 0; }
                                                       else if (sRate == "2")
                                                       { cmbPPForCoError.SelectedIndex = 1; }
                                                       else if (sRate == "3")
                                                       { cmbPPForCoError.SelectedIndex = 2; }

                                                }
                                                  break;
                                              }
                                          //PAN ID
                                          case Cmd.PNUM:
                                              // PNUM, SPD1, SPD2, CH1 and CH2 pass the reply to
                                              // ShowCombox or ShowTextBox with the command's own
                                              // prefix and make no checks of their own.
                                              ShowCombox(cmbPnum, sRcv, "+" + Cmd.PNUM.ToString() + ":");
                                              break;
                                          //节点1波特率
                                          case Cmd.SPD1:
                                              {
                                                  ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1.ToString() + ":");
                                                   break;
                                              }
                                          //节点2波特率
                                          case Cmd.SPD2:
                                              {
                                                  ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2.ToString() + ":");
                                                   break;
                                              }
                                          //节点1空中速率
                                          case Cmd.CH1:
                                              {
                                                  ShowTextBox(txtChannel1Rate, sRcv, "+" + Cmd.CH1.ToString() + ":");
                                                   break;
                                              }
                                          //节点2空中速率
                                          case Cmd.CH2:
                                              {
                                                  ShowTextBox(txtChannel2Rate, sRcv, "+" + Cmd.CH2.ToString() + ":");
                                                   break;
                                              }
                                          //发射功率
                                          case Cmd.PWR:
                                              {
                                                  // Protocol index 0 uses cmbTranPower1. Any other
                                                  // index uses cmbPtoPPwr when rdbtnVer1 is checked
                                                  // and cmbPPPower when it is not.
                                                  if (cmbProtolSelect.SelectedIndex == 0)
                                                   {
                                                       ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                   }
                                                   else
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           ShowCombox(cmbPtoPPwr, sRcv, "+" + Cmd.PWR.ToString() + ":");
                                                       }
                                                       else
                                                       { ShowCombox(cmbPPPower, sRcv, "+" + Cmd.PWR.ToString() + ":"); }
                                                  }
                                                  break;
                                              }
                                          //Lbt冲突检测
                                          case Cmd.CAD:
                                              {
                                                  string sCAD = ParseQueryRcv(sRcv, "+" + Cmd.CAD.ToString() + ":");
                                                  // CCA is shown only for protocol index 0. Under
                                                  // index 1 the reply is parsed but ignored.
                                                  if (cmbProtolSelect.SelectedIndex == 0)
                                                  {
                                                      // "OFF" is tested before "ON" because both contain
                                                      // "O". The order matters only if a reply could
                                                      // contain both strings.
                                                      if (sCAD.Contains("OFF"))
                                                          rdbtnCADClose.Checked = true;
                                                      else if (sCAD.Contains("ON"))
                                                          rdbtnCADOpen.Checked = true;
                                                   }
                                                   break;
                                              }
                                          //中继降速功能
                                          case Cmd.RELAYNET:
                                              {
                                                  string relaynet = ParseQueryRcv(sRcv, "+" + Cmd.RELAYNET.ToString() + ":");
                                                  // For example, "3,17" splits into {"3","17"}, so
                                                  // txtRELAYNETGroupNo gets "3" and txtRELAYNETId gets
                                                  // "17". "3,17,5" has three fields and selects index
                                                  // 0. Splitting an empty string yields one empty
                                                  // field, which also selects index 0.
                                                  string[] relaynetlist = relaynet.Split(new char[] { ',' });
                                                  // A "group,id" pair means relay is on (index 1) and
                                                  // fills both fields. Any other count, including a
                                                  // single value, selects index 0 and leaves the text
                                                  // boxes as they were.
                                                  if (relaynetlist.Count() == 2)
                                                  {
                                                      cmbRELAYNET.SelectedIndex = 1;
                                                      txtRELAYNETGroupNo.Text = relaynetlist[0];
                                                      txtRELAYNETId.Text = relaynetlist[1];
                                                  }
                                                  else
                                                  {
                                                      cmbRELAYNET.SelectedIndex = 0;
                                                  }
                                                  break;
                                              }
                                          //模块身份ID
                                          case Cmd.AID:
                                              {
                                                  ShowTextBox(txtAppId, sRcv, "+" + Cmd.AID.ToString() + ":");
                                                   break;
                                              }
                                          //重发次数
                                          case Cmd.RSNUM:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.RSNUM.ToString() + ":");
                                                  // The parsed text is assigned as it is, so an empty
                                                  // result blanks txtRepeatNo.
                                                  txtRepeatNo.Text = sRcode;
                                                   break;
                                              }
                                          //重发间隔
                                          case Cmd.SLOT:
                                              {
                                                  ShowTextBox(txtRepeatInterval, sRcv, "+" + Cmd.SLOT.ToString() + ":");
                                                   break;
                                              }
                                          //主从机
                                          case Cmd.TMODE:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.TMODE.ToString() + ":");
                                                  // TMODE tests only the version button, not the
                                                  // protocol index. Of the two follow-up lists, only
                                                  // the second includes it.
                                                  if (rdbtnVer1.Checked)
                                                   {
                                                       // Version 1 needs exactly "0" or "1". A reply such
                                                       // as "2" or an empty one leaves both buttons
                                                       // unchanged, unlike the version 2 branch below.
                                                       if (sRcode == "0")
                                                       {
                                                           rdbtnSlave.Checked = true;
                                                       }
                                                       else if (sRcode == "1")
                                                       {
                                                           rdbtnMaster.Checked = true;
                                                       }
                                                   }
                                                   else
                                                   {
                                                       // Under version 2, only "0" means slave. Any other
                                                       // reply, including an empty one, is shown as master.
                                                       if (sRcode == "0")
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
                                          //唤醒状态
                                          case Cmd.PMODE:
                                              {
                                                  string sMode = ParseQueryRcv(sRcv, "+" + Cmd.PMODE.ToString() + ":");
                                                  // Only the exact texts "RUN" and "WU" are
                                                  // recognised. Each checks the version 1 or version 2
                                                  // button according to rdbtnVer1, and any other text
                                                  // changes neither.
                                                  if (sMode == "RUN")
                                                  {
                                                      if (rdbtnVer1.Checked)
                                                          rdbtnSleepRun.Checked = true;
                                                      else
                                                          rdbtnPPRUN.Checked = true;
                                                  }
                                                  else if (sMode == "WU")
                                                  {
                                                      if (rdbtnVer1.Checked)
                                                          rdbtnSleepWu.Checked = true;
                                                      else
                                                          rdbtnPPWU.Checked = true;
                                                  }
                                                  break;
                                              }
                                          //模块波特率
                                          case Cmd.SPD:
                                              {
                                                  // SPD, CH and WTM do nothing unless the protocol
                                                  // index is 1. Under any other index their replies
                                                  // are cached above but not shown.
                                                  if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           ShowCombox(cmbPtoPRate, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                                       }
                                                       else
                                                       {
                                                           ShowCombox(cmbPPRate, sRcv, "+" + Cmd.SPD.ToString() + ":");
                                                       }
                                                   }
                                                   break;
                                              }
                                          //接收及发送通道
                                          case Cmd.CH:
                                              {
                                                  if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           // Under version 1, cmbRcvChannel takes the CH reply
                                                           // unconditionally. cmbSendChannel takes it too only
                                                           // when rdbUpDownClose is checked, and the TXCH reply
                                                           // that comes later in the second list sets
                                                           // cmbSendChannel again.
                                                           ShowCombox(cmbRcvChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                           // The send channel is filled from the same reply
                                                           // only when up/down linking is off. Otherwise TXCH
                                                           // supplies it.
                                                           if (rdbUpDownClose.Checked)
                                                           {
                                                               ShowCombox(cmbSendChannel, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                           }
                                                       }
                                                       else
                                                       {
                                                           // Under version 2 the channel goes to cmbPPRcbCH
                                                           // through ShowTextBox, and no send channel is set.
                                                           ShowTextBox(cmbPPRcbCH, sRcv, "+" + Cmd.CH.ToString() + ":");
                                                       }
                                                   }
                                                   break;
                                              }
                                          //周期唤醒及唤醒自动进入数据接收模式
                                          case Cmd.WTM:
                                              {
                                                  if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           // WTM fills txtWakeupInterval under version 1 and
                                                           // txtPPWakeupTime otherwise.
                                                           ShowTextBox(txtWakeupInterval, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                       }
                                                       else
                                                       {
                                                           ShowTextBox(txtPPWakeupTime, sRcv, "+" + Cmd.WTM.ToString() + ":");
                                                       }
                                                   }
                                                   break;
                                              }
                                          // RLYSDL has no display. Its reply is still cached
                                          // above, and the order is still removed after the
                                          // switch.
                                          case Cmd.RLYSDL: //中继TTL
                                            {
                                                  break;
                                              }
                                          //串口通信超时时间
                                          case Cmd.RTO:
                                              {
                                                  // RTO and ITM fill their text boxes without testing
                                                  // the protocol index or the version.
                                                  ShowTextBox(txt220SendTO, sRcv, "+" + Cmd.RTO.ToString() + ":");
                                                   break;
                                              }
                                          //SPTO主从机同步超时时间
                                          case Cmd.ITM:
                                              {
                                                  ShowTextBox(txt220SpWaitTime, sRcv, "+" + Cmd.ITM.ToString() + ":");
                                                   break;
                                              }
                                          //协议版本
                                          case Cmd.PROTSEL:
                                              {
                                                  // The PROTSEL reply is compared as the exact text
                                                  // "0" or "1" within each protocol index.
                                                  string ver = ParseQueryRcv(sRcv, "+" + Cmd.PROTSEL.ToString() + ":");
                                                  // For protocol 1, version "0" removes the newer-only
                                                  // queries still pending, and version "1" removes the
                                                  // repeat queries. This works only because
                                                  // PROTSEL is answered before those entries are
                                                  // sent. Any other value removes nothing and leaves
                                                  // both version buttons as they were.
                                                  if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       // Version "0" passes to RemoveQuery the twenty
                                                       // commands from RESEND to FDIOSLAVEALL. Of the
                                                       // second list this leaves WMODE through LBT, plus
                                                       // UARTFT and UART.
                                                       if (ver == "0")
                                                       {
                                                           rdbtnVer1.Checked = true;
                                                           oc.RemoveQuery(Cmd.RESEND);
                                                           oc.RemoveQuery(Cmd.SENDOK);
                                                           oc.RemoveQuery(Cmd.RELAY);
                                                           oc.RemoveQuery(Cmd.RELAYGID);
                                                           oc.RemoveQuery(Cmd.RELAYRULE);
                                                           oc.RemoveQuery(Cmd.MTU);
                                                           oc.RemoveQuery(Cmd.DATAMODE);
                                                           oc.RemoveQuery(Cmd.RFTO);
                                                           oc.RemoveQuery(Cmd.LORACSQ);
                                                           oc.RemoveQuery(Cmd.DIO);
                                                           oc.RemoveQuery(Cmd.DIOADDR);
                                                           oc.RemoveQuery(Cmd.DIOGROUP);
                                                           oc.RemoveQuery(Cmd.DIINVERT);
                                                           oc.RemoveQuery(Cmd.DITIME);
                                                           oc.RemoveQuery(Cmd.DIOUART);
                                                           oc.RemoveQuery(Cmd.DOSAVE);
                                                           oc.RemoveQuery(Cmd.FDIOPEN);
                                                           oc.RemoveQuery(Cmd.FDIMODE);
                                                           oc.RemoveQuery(Cmd.FDIORULE);
                                                           oc.RemoveQuery(Cmd.FDIOSLAVEALL);
                                                       }
                                                       else if (ver == "1")
                                                       {
                                                        //近场
                                                        rdbtnVer2.Checked = true;
                                                           // Version "1" passes only RSNUM and SLOT to
                                                           // RemoveQuery, so the rest of the second list stays
                                                           // from WMODE onward.
                                                           oc.RemoveQuery(Cmd.RSNUM);
                                                           oc.RemoveQuery(Cmd.SLOT);
                                                       }
                                                  }
                                                   else if (cmbProtolSelect.SelectedIndex == 0)
                                                   {
                                                       // Under protocol index 0, only version "0" passes
                                                       // anything to RemoveQuery; version "1" just checks
                                                       // rdbtnVer2. An index of -1 matches neither outer
                                                       // branch, and the reply then changes nothing.
                                                       if (ver == "0")
                                                       {
                                                           rdbtnVer1.Checked = true;
                                                           // Protocol 0 version "0" skips RELAYNET, which was
                                                           // queued for LG210 after PROTSEL.
                                                           oc.RemoveQuery(Cmd.RELAYNET);
                                                       }
                                                       else if (ver == "1")
                                                       {
                                                        //近场
                                                        rdbtnVer2.Checked = true;
                                                       }
                                                   }
                                                   break;
                                              }
                                          //解锁区段起始地址
                                          case Cmd.ADDR:
                                              {
                                                  // ADDR chooses between txtTaAddress and txtPPDesAddr
                                                  // by the version button alone.
                                                  if (rdbtnVer1.Checked)
                                                      ShowTextBox(txtTaAddress, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                  else
                                                      ShowTextBox(txtPPDesAddr, sRcv, "+" + Cmd.ADDR.ToString() + ":");
                                                  break;
                                              }
                                          //发送通道
                                          case Cmd.TXCH:
                                              {
                                                  string SRC = ParseQueryRcv(sRcv, "+" + Cmd.TXCH.ToString() + ":");
                                                  // TXCH is shown only under version 1. Under version
                                                  // 2 the reply is cached but no control changes.
                                                  if (rdbtnVer1.Checked)
                                                  {
                                                      // FindString returns -1 when no item starts with the
                                                      // text, and an index of -1 clears the selection.
                                                      cmbSendChannel.SelectedIndex = cmbSendChannel.FindString(SRC);
                                                  }
                                                  break;
                                              }
                                          //上下行关联
                                          case Cmd.FDMODE:
                                              {
                                                  string isCheck = ParseQueryRcv(sRcv, "+" + Cmd.FDMODE.ToString() + ":");
                                                  // FDMODE is also shown only under version 1 and
                                                  // needs the exact text "ON" or "OFF". The
                                                  // rdbUpDownClose state it sets is read by the CH
                                                  // handler, which comes after FDMODE in the second
                                                  // list.
                                                  if (rdbtnVer1.Checked)
                                                  {
                                                      if (isCheck == "ON")
                                                      {
                                                          rdbUpDownOpen.Checked = true;
                                                      }
                                                      else if (isCheck == "OFF")
                                                      {
                                                          rdbUpDownClose.Checked = true;
                                                      }
                                                  }
                                                  break;
                                              }
                                          case Cmd.LBT:
                                              {
                                                  string isCheck = ParseQueryRcv(sRcv, "+" + Cmd.LBT.ToString() + ":");
                                                  // LBT needs the exact text "ON" or "OFF". The
                                                  // version button then picks between
                                                  // rdbLBTOpen/rdbLBTClose and
                                                  // rdbtnPPLBTOpen/rdbtnPPLBTClose, and any other text
                                                  // changes nothing.
                                                  if(isCheck=="ON")
                                                  {
                                                      if (rdbtnVer1.Checked)
                                                          rdbLBTOpen.Checked = true;
                                                      else
                                                          rdbtnPPLBTOpen.Checked = true;
                                                  }
                                                  else if(isCheck=="OFF")
                                                  {
                                                      if (rdbtnVer1.Checked)
                                                          rdbLBTClose.Checked = true;
                                                      else
                                                          rdbtnPPLBTClose.Checked = true;
                                                  }
                                                 
                                                  break;
                                              }
                                          case Cmd.RESEND:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.RESEND.ToString() + ":");
                                                  // The reply number is used directly as a 0-based
                                                  // index, so "0" selects the first item. A value past
                                                  // the item count, or a non-numeric value, throws
                                                  // inside the callback. That skips the dequeue at the
                                                  // end of the callback.
                                                  cmbResendNum.SelectedIndex = int.Parse(sRcode);
                                                  break;
                                              }
                                          case Cmd.SENDOK:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.SENDOK.ToString() + ":");
                                                  // Only "0" counts as closed. Any other reply is
                                                  // shown as open.
                                                  if (sRcode == "0")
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
                                                  // For example, "1" selects the second entry of
                                                  // cmbRelayMode.
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.RELAY.ToString() + ":");
                                                  // The reply is used directly as a 0-based index,
                                                  // with the same throw risk on values out of range.
                                                  cmbRelayMode.SelectedIndex = int.Parse(sRcode);
                                                  break;
                                              }
                                          case Cmd.RELAYGID: 
                                              {
                                                  ShowTextBox(txtRelayGID, sRcv, "+" + Cmd.RELAYGID.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.RELAYRULE:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.RELAYRULE.ToString() + ":");
                                                  // For example, "10,20" puts "10" in txtRelayRule1
                                                  // and "20" in txtRelayRule2. One field or three
                                                  // fields leave both boxes as they were.
                                                  string[] QueryList = sRcode.Split(new char[] { ',' });
                                                  if (QueryList.Length == 2)
                                                  {
                                                      txtRelayRule1.Text = QueryList[0];
                                                      txtRelayRule2.Text = QueryList[1];
                                                  }
                                                  break;
                                              }
                                          case Cmd.MTU:
                                              {
                                                  // MTU passes the reply to ShowCombox for cmbLoRaPack
                                                  // without any protocol or version test.
                                                  ShowCombox(cmbLoRaPack, sRcv, "+" + Cmd.MTU.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.DATAMODE:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.DATAMODE.ToString() + ":");
                                                  // The reply is used directly as a 0-based index into
                                                  // cmbAddData.
                                                  cmbAddData.SelectedIndex = int.Parse(sRcode);
                                                  break;
                                              }
                                          case Cmd.RFTO:
                                              {
                                                  // RFTO fills txtNoDataRestart without testing the
                                                  // protocol index or the version.
                                                  ShowTextBox(txtNoDataRestart, sRcv, "+" + Cmd.RFTO.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.LORACSQ:
                                              {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.LORACSQ.ToString() + ":");
                                                  // "0" means off and "1" means RSSI. Any other value,
                                                  // including empty, falls through to SNR.
                                                  if (sRcode == "0")
                                                  {
                                                      rdbtnRssiClose.Checked = true;
                                                  }
                                                  else if (sRcode == "1")
                                                  {
                                                      rdbtnRssi.Checked = true;
                                                  }
                                                  else
                                                  {
                                                      rdbtnSNR.Checked = true;
                                                  }
                                                  break;
                                              }
                                          case Cmd.MCU: //远场唤醒数据
                                            {
                                                  string sRcode = ParseQueryRcv(sRcv, "+" + Cmd.MCU.ToString() + ":");
                                                  string[] sHexWorkUp = sRcode.Split(new char[] { ',' });
                                                  // The expected reply is "data,style". With any other
                                                  // field count, neither control is changed.
                                                  if (sHexWorkUp.Length == 2)
                                                  {
                                                      txt210WakeUpData.Text = sHexWorkUp[0];
                                                      // FindString matches the first item that starts with
                                                      // the given text, ignoring case. When no item
                                                      // matches, the style combo loses its selection while
                                                      // the data box still gets the first field.
                                                      cmb210WakeUpStyle.SelectedIndex = (cmb210WakeUpStyle.FindString(sHexWorkUp[1]));
                                                  }
                                                  break;
                                              }
                                          case Cmd.UARTFT:
                                              {
                                                  // R2 goes to the version-2 interval box only for
                                                  // protocol 1 version 2. Every other combination
                                                  // fills txtSPTimeout.
                                                  if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 1)
                                                  {
                                                      ShowTextBox(txtPPSpInterval, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                  }
                                                  else
                                                  {
                                                      ShowTextBox(txtSPTimeout, sRcv, "+" + Cmd.UARTFT.ToString() + ":");
                                                  }
                                                  break;
                                              }
                                          case Cmd.UART:
                                              {
                                                  // A four-field reply such as "9600,8,1,NONE" sets
                                                  // the baud, data, stop and check combos through
                                                  // FindString. Because FindString matches on prefix,
                                                  // "1" on the stop combo picks the first item that
                                                  // begins with "1".
                                                  string Uart = ParseQueryRcv(sRcv, "+" + Cmd.UART.ToString() + ":");
                                                  string[] UartList = Uart.Split(new char[] { ',' });
                                                  // Protocol index 1 with version 1, and any index
                                                  // other than 1, both use cmbBaudRate, cmbData,
                                                  // cmbStop, cmbCheck and cmbFlow. Only index 1 with
                                                  // version 2 uses the cmbPP controls.
                                                  if (cmbProtolSelect.SelectedIndex == 1)
                                                   {
                                                       if (rdbtnVer1.Checked)
                                                       {
                                                           // The four-field form is baud,data,stop,parity. A
                                                           // fifth field selects flow control, and only the
                                                           // exact text "485" is looked up; anything else
                                                           // resets it to index 0. Other field counts change
                                                           // nothing.
                                                           if (UartList.Length == 4)
                                                           {
                                                               cmbBaudRate.SelectedIndex = (cmbBaudRate.FindString(UartList[0]));
                                                               cmbData.SelectedIndex = (cmbData.FindString(UartList[1]));
                                                               cmbStop.SelectedIndex = (cmbStop.FindString(UartList[2]));
                                                               cmbCheck.SelectedIndex = (cmbCheck.FindString(UartList[3]));
                                                           }
                                                           else if (UartList.Length == 5)
                                                           {
                                                               cmbBaudRate.SelectedIndex = (cmbBaudRate.FindString(UartList[0]));
                                                               cmbData.SelectedIndex = (cmbData.FindString(UartList[1]));
                                                               cmbStop.SelectedIndex = (cmbStop.FindString(UartList[2]));
                                                               cmbCheck.SelectedIndex = (cmbCheck.FindString(UartList[3]));
                                                               // For example, "9600,8,1,NONE,485" selects the
                                                               // cmbFlow item that starts with "485", while
                                                               // "9600,8,1,NONE,0" resets cmbFlow to index 0.
                                                               if (UartList[4] == "485")
                                                                   cmbFlow.SelectedIndex = (cmbFlow.FindString(UartList[4]));
                                                               else
                                                                   cmbFlow.SelectedIndex = 0;
                                                           }
                                                       }
                                                       else
                                                       {
                                                           if (UartList.Length == 4)
                                                           {
                                                               cmbPPBaudRate.SelectedIndex = (cmbPPBaudRate.FindString(UartList[0]));
                                                               cmbPPDate.SelectedIndex = (cmbPPDate.FindString(UartList[1]));
                                                               cmbPPStop.SelectedIndex = (cmbPPStop.FindString(UartList[2]));
                                                               cmbPPCheck.SelectedIndex = (cmbPPCheck.FindString(UartList[3]));
                                                           }
                                                           else if (UartList.Length == 5)
                                                           {
                                                               cmbPPBaudRate.SelectedIndex = (cmbPPBaudRate.FindString(UartList[0]));
                                                               cmbPPDate.SelectedIndex = (cmbPPDate.FindString(UartList[1]));
                                                               cmbPPStop.SelectedIndex = (cmbPPStop.FindString(UartList[2]));
                                                               cmbPPCheck.SelectedIndex = (cmbPPCheck.FindString(UartList[3]));
                                                               // The version 2 branch repeats the same rules on
                                                               // cmbPPBaudRate, cmbPPDate, cmbPPStop, cmbPPCheck
                                                               // and cmbPPFlowCon.
                                                               if (UartList[4] == "485")
                                                                   cmbPPFlowCon.SelectedIndex = (cmbPPFlowCon.FindString(UartList[4]));
                                                               else
                                                                   cmbPPFlowCon.SelectedIndex = 0;
                                                           }
                                                       }
                                                   }
                                                   else
                                                   {
                                                       // Any index other than 1, including 0 and -1, runs
                                                       // the same assignments as the version 1 branch
                                                       // above.
                                                       if (UartList.Length == 4)
                                                       {
                                                           cmbBaudRate.SelectedIndex = (cmbBaudRate.FindString(UartList[0]));
                                                           cmbData.SelectedIndex = (cmbData.FindString(UartList[1]));
                                                           cmbStop.SelectedIndex = (cmbStop.FindString(UartList[2]));
                                                           cmbCheck.SelectedIndex = (cmbCheck.FindString(UartList[3]));
                                                       }
                                                       else if (UartList.Length == 5)
                                                       {
                                                           cmbBaudRate.SelectedIndex = (cmbBaudRate.FindString(UartList[0]));
                                                           cmbData.SelectedIndex = (cmbData.FindString(UartList[1]));
                                                           cmbStop.SelectedIndex = (cmbStop.FindString(UartList[2]));
                                                           cmbCheck.SelectedIndex = (cmbCheck.FindString(UartList[3]));
                                                           if (UartList[4] == "485")
                                                               cmbFlow.SelectedIndex = (cmbFlow.FindString(UartList[4]));
                                                           else
                                                               cmbFlow.SelectedIndex = 0;
                                                       }
                                                   }
                                                  break;
                                              }
                                          case Cmd.DIO: //是否打开联动模式 IslinkageOn
                                            {
                                                  // Only the three exact texts are mapped. Any other
                                                  // reply leaves both cmbDIO and IslinkageOn
                                                  // unchanged, so FDIOPEN then uses whatever
                                                  // IslinkageOn held before.
                                                  string jd = ParseQueryRcv(sRcv, "+" + Cmd.DIO.ToString() + ":");
                                                  // IslinkageOn is set here, and the FDIOPEN
                                                  // handler reads it later. This relies on DIO
                                                  // being queued and answered before FDIOPEN.
                                                  // NOFOLLOW and FOLLOW share combo index 1 and differ
                                                  // only in the flag.
                                                  if (jd == "OFF")
                                                  { IslinkageOn = false; cmbDIO.SelectedIndex = 0; }
                                                  else if (jd == "NOFOLLOW")
                                                  { IslinkageOn = false; cmbDIO.SelectedIndex = 1; }
                                                  else if (jd == "FOLLOW")
                                                  { IslinkageOn = true; cmbDIO.SelectedIndex = 1; }
                                                  break;
                                              }
                                          case Cmd.DIOADDR:
                                              {
                                                  // The same parsed value goes into both txtDIOADDR
                                                  // and txtDIOADDR210, whichever protocol is selected.
                                                  ShowTextBox(txtDIOADDR, sRcv, "+" + Cmd.DIOADDR.ToString() + ":");
                                                  ShowTextBox(txtDIOADDR210, sRcv, "+" + Cmd.DIOADDR.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.DIOGROUP://联动
                                            {
                                                  ShowTextBox(txtDIOGROUP, sRcv, "+" + Cmd.DIOGROUP.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.DIINVERT:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.DIINVERT.ToString() + ":");
                                                  // "OFF" selects index 0 and "ON" selects index 1.
                                                  // Other text leaves cmbDIINVERT unchanged.
                                                  if (ab == "OFF")
                                                      cmbDIINVERT.SelectedIndex = 0;
                                                  else if (ab == "ON")
                                                      cmbDIINVERT.SelectedIndex = 1;
                                                  break;
                                              }
                                          case Cmd.DITIME: //di检测计数
                                            {
                                                  ShowTextBox(txtDITIME, sRcv, "+" + Cmd.DITIME.ToString() + ":");
                                                  break;
                                              }
                                          case Cmd.DIOUART://不是多个设备内部联动
                                            {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.DIOUART.ToString() + ":");
                                                  // DIOUART follows the same OFF/ON mapping, and
                                                  // unknown text likewise leaves cmbDIOUART unchanged.
                                                  if (ab == "OFF")
                                                      cmbDIOUART.SelectedIndex = 0;
                                                  else if (ab == "ON")
                                                      cmbDIOUART.SelectedIndex = 1;
                                                  break;
                                              }
                                          case Cmd.DOSAVE:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.DOSAVE.ToString() + ":");
                                                  // Unlike DIINVERT and DIOUART, DOSAVE has a
                                                  // fallback: anything other than "KEEP" or "CLOSE",
                                                  // empty included, selects index 2.
                                                  if (ab == "KEEP")
                                                      cmbDOSAVE.SelectedIndex = 0;
                                                  else if (ab == "CLOSE")
                                                      cmbDOSAVE.SelectedIndex = 1;
                                                  else
                                                      cmbDOSAVE.SelectedIndex = 2;
                                                  break;
                                              }
                                          //如果全局连动是关闭或者不联动，那么此时应该无法设置从设备的DO
                                            case Cmd.FDIOPEN:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.FDIOPEN.ToString() + ":");
                                                  // When linkage is off, the slave DO setting is
                                                  // forced to index 0 whatever the module reports.
                                                  if(!IslinkageOn)
                                                      cmbFDIOPEN.SelectedIndex = 0;
                                                  else
                                                  {
                                                      // With linkage on, "OFF" selects index 1 and "ON"
                                                      // selects index 2, which keeps index 0 for the
                                                      // linkage-off case. Other text leaves the combo
                                                      // unchanged.
                                                      if (ab == "OFF")
                                                          cmbFDIOPEN.SelectedIndex = 1;
                                                      else if (ab == "ON")
                                                          cmbFDIOPEN.SelectedIndex = 2;
                                                  }
                                                  break;
                                              }
                                          case Cmd.FDIMODE:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.FDIMODE.ToString() + ":");
                                                  // The fallback matches DOSAVE: unknown text selects
                                                  // index 2, the same index the FDIORULE handler sets
                                                  // for a KEY rule.
                                                  if (ab == "SWITCH")
                                                      cmbFDIMODE.SelectedIndex = 0;
                                                  else if (ab == "COUNT")
                                                      cmbFDIMODE.SelectedIndex = 1;
                                                  else
                                                      cmbFDIMODE.SelectedIndex = 2;
                                                  break;
                                              }
                                          case Cmd.FDIORULE:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.FDIORULE.ToString() + ":");
                                                  string[] cd = ab.Split(new char[] { ',' });
                                                  // The FDIORULE reply also sets cmbFDIMODE,
                                                  // overriding what the FDIMODE reply selected. Its
                                                  // queue position after FDIMODE makes it the last
                                                  // one to set that combo.
                                                  if (cd.Length == 2)//从设备DO触发规则
                                                  {
                                                      // "KEY,OPEN" gives mode index 2 and key index 0,
                                                      // "KEY,CLOSE" gives key index 1, and any other
                                                      // second field gives key index 2. "SWITCH,FORWARD"
                                                      // and "SWITCH,INVERT" give mode 0 with index 0 or 1.
                                                      // Any other second field sets mode 0 and leaves
                                                      // cmbFDIORULEopenclose unchanged.
                                                      if (cd[0] == "KEY")
                                                      {
                                                          cmbFDIMODE.SelectedIndex = 2;
                                                          if (cd[1] == "OPEN") cmbFDIORULEkey.SelectedIndex = 0;
                                                          else if (cd[1] == "CLOSE") cmbFDIORULEkey.SelectedIndex = 1;
                                                          else cmbFDIORULEkey.SelectedIndex = 2;
                                                      }
                                                      else if (cd[0] == "SWITCH")
                                                      {
                                                          cmbFDIMODE.SelectedIndex = 0;
                                                          if (cd[1] == "FORWARD") cmbFDIORULEopenclose.SelectedIndex = 0;
                                                          else if (cd[1] == "INVERT") cmbFDIORULEopenclose.SelectedIndex = 1;
                                                      }
                                                  }
                                                  else if (cd.Length == 5 && cd[0] == "COUNT")
                                                  {
                                                      // Trace for "COUNT,CLOSE,100,OPEN,5": five fields
                                                      // give mode index 1, over-DO index 0, over value
                                                      // "100", below-DO index 1 because "OPEN" is not
                                                      // "CLOSE", and status "5". A five-field reply that
                                                      // does not start with COUNT changes nothing.
                                                      cmbFDIMODE.SelectedIndex = 1;
                                                      if (cd[1] == "CLOSE") cmbFDIORULEcountoverDO.SelectedIndex = 0;
                                                      else cmbFDIORULEcountoverDO.SelectedIndex = 1;
                                                      txtFDIORULEcountovervalue.Text = cd[2];
                                                      if (cd[3] == "CLOSE") cmbFDIORULEcountblowDO.SelectedIndex = 0;
                                                      else cmbFDIORULEcountblowDO.SelectedIndex = 1;
                                                      txtFDIORULEcountstatus.Text = cd[4];
                                                  }
                                                  break;
                                              }
                                          case Cmd.FDIOSLAVEALL:
                                              {
                                                  string ab = ParseQueryRcv(sRcv, "+" + Cmd.FDIOSLAVEALL.ToString() + ":");
                                                  // CR/LF pairs are dropped, then the text is split on
                                                  // bare "\n", dropping empties. The reply must yield
                                                  // exactly eight lines, or no slave box changes. In
                                                  // each "x,value" line, only the value is shown.
                                                  ab = ab.Replace("\r\n", "");
                                                  string[] ARR = ab.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                                                  if (ARR.Length == 8)
                                                  {
                                                      TextBox[] txtarr = { txtFDIOSLAVEALL1, txtFDIOSLAVEALL2, txtFDIOSLAVEALL3, txtFDIOSLAVEALL4,
                                                      txtFDIOSLAVEALL5, txtFDIOSLAVEALL6, txtFDIOSLAVEALL7, txtFDIOSLAVEALL8};
                                                      // Lines map by position, so the first line goes to
                                                      // txtFDIOSLAVEALL1 and the eighth to
                                                      // txtFDIOSLAVEALL8. A line such as "3,ON" shows
                                                      // "ON". A line without exactly two comma fields
                                                      // leaves its box unchanged, while the other boxes
                                                      // are still filled.
                                                      for(int i=0;i<8;i++)
                                                      {
                                                          string[] ss = ARR[i].Split(new char[] { ',' });
                                                          if(ss.Length==2)
                                                          {
                                                              txtarr[i].Text = ss[1];
                                                          }
                                                      }

                                                  }
                                                  break;
                                              }

                                              #endregion
                                      }
                                      // The finished query is removed and the next send is
                                      // triggered inside the UI callback, not after BeginInvoke
                                      // returns. Because of that, every handler above runs before
                                      // the next command goes out. A follow-up queued by LORAPROT or
                                      // trimmed by PROTSEL therefore changes the queue before
                                      // the timer reads it again.
                                      OrderCmd.lisSendOrders.Remove(od);
                                      TmrSendTimer_Tick(null, null);
                                  }));
                                // The break runs right after BeginInvoke posts the callback, so od
                                // is still at the head of the list when this method returns. A
                                // reply handled before the callback runs is matched against the
                                // same od.
                                break;
                            }
                        case orderStatus.osWaitResult://正在发送
                            // od stays at the head with the status just stored, and
                            // TmrSendTimer_Tick is not called. The next call of this method is
                            // matched against the same order.
                            break;
                        case orderStatus.osFailure://发送超时
                            // A timeout drops every pending order, so the rest of the batch is
                            // abandoned rather than retried.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR2://参数错误
                            // A rejected parameter is dropped, and sending continues with the next
                            // order.
                            OrderCmd.lisSendOrders.Remove(od);
                            // Unlike the success path, the removal and TmrSendTimer_Tick run
                            // directly on the thread that called this method, without BeginInvoke.
                            // No cache entry is added and no control changes.
                            TmrSendTimer_Tick(null, null);
                            break;
                        // The password dialog is opened directly from this method, with this panel
                        // as its owner, not through BeginInvoke.
                        case orderStatus.osERR0://密码错误
                            {
                                // On a bad password, a password command is put in front of the
                                // failed one, and the failed one is reset to ReadySend so it is
                                // sent again after authentication. If the failing command was the
                                // password itself, its text is replaced in place so no duplicate
                                // is inserted. Cancelling the dialog clears the whole queue.
                                if (MyMessageBox.ShowPasswordDialog(this, out string strPassword))
                                {
                                    // Whichever branch follows, od gets osUnExcuted in place of
                                    // the osERR0 status that GetQueryOrder just stored.
                                    od.orderstatus = orderStatus.osUnExcuted;
                                    if (od.ordercmd != Cmd.PASSLOGIN)
                                    {
                                        // The login text is "AT+", the command text, "=", the
                                        // typed password, then CR/LF. The order is typed
                                        // QueryOrder, so its own reply comes back through this
                                        // query branch, where a success caches it under PASSLOGIN.
                                        orderObject orderC = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.PASSLOGIN,
                                        };
                                        // Insert(0) moves od to index 1, so the login order
                                        // becomes the head that the next reply is matched against.
                                        OrderCmd.lisSendOrders.Insert(0, orderC);
                                    }
                                    else
                                    {
                                        // When the failed order is itself the login, only its text
                                        // is rewritten with the new password, and it stays at the
                                        // head.
                                        od.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword);
                                    }

                                    // TmrSendTimer_Tick is called in both branches so the new head
                                    // is sent. After a cancel it is not called, and the list is
                                    // emptied instead.
                                    TmrSendTimer_Tick(null, null);
                                }
                                else
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            }
                        default:
                            break;
                    }
                    break;
                case orderType.SaveOrder://保存参数
                    // For a save, the status comes from GetSaveOrder. The same five named outcomes
                    // follow, but a success changes no control and does not use BeginInvoke.
                    od.orderstatus = oc.GetSaveOrder(sRcv, od.ordercmd.ToString());
                    publicFun.DelRN(od.ordercmd.ToString());
                    switch (od.orderstatus)
                    {
                        case orderStatus.osSuccess://响应正常，完成命令
                            // Find returns the first entry whose cmd equals the saved command, or
                            // null when none does.
                            QueryParam newparam = publicFun.lisqueryParams.Find((tx) =>
                            {
                                return tx.cmd == od.ordercmd;
                            });
                            if (newparam != null)
                            {
                                // After a confirmed save, the cached query value is replaced with
                                // the text that was sent. For example, "AT+R1=5\r\n" is stored as
                                // "5". Nothing is added when the command was never queried.
                                newparam.param = od.SentText.Replace("AT+" + od.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                            }
                            // The save order is removed and the next send triggered on the calling
                            // thread, because nothing on this path touches a control.
                            OrderCmd.lisSendOrders.Remove(od);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osWaitResult://正在发送
                            break;
                        case orderStatus.osFailure://发送超时
                            // A save timeout empties the whole list, so every order queued after
                            // it is dropped too, including any SAVE order at the end of the batch.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        case orderStatus.osERR2://参数错误
                            // A rejected save is removed and the queue moves on. The cached value
                            // for that command keeps its earlier text.
                            OrderCmd.lisSendOrders.Remove(od);
                            TmrSendTimer_Tick(null, null);
                            break;
                        case orderStatus.osERR0://密码错误
                            {
                                // This is the same bad-password recovery as for queries: a
                                // password order goes in front and the save is retried, and
                                // cancelling clears the queue.
                                if (MyMessageBox.ShowPasswordDialog(this, out string strPassword))
                                {
                                    od.orderstatus = orderStatus.osUnExcuted;
                                    if (od.ordercmd != Cmd.PASSLOGIN)
                                    {
                                        // This login order is also typed QueryOrder, so even when
                                        // it sits in front of a save, its reply goes through the
                                        // query branch.
                                        orderObject orderC = new orderObject
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.PASSLOGIN,
                                        };
                                        // Insert(0) puts the login order ahead of the failed save,
                                        // which keeps its osUnExcuted status at index 1, right
                                        // behind it.
                                        OrderCmd.lisSendOrders.Insert(0, orderC);
                                    }
                                    else
                                    {
                                        od.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, strPassword);
                                    }

                                    TmrSendTimer_Tick(null, null);
                                }
                                else
                                {
                                    // Cancelling the dialog empties the list, dropping the failed
                                    // save and everything queued after it.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            }
                        default:
                            break;
                    }
                    break;
            }
        }

        #endregion
    }

    #endregion
}
