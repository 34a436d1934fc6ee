/*
 * Turns one reply from the device into queue and UI updates: the reply is paired with the first
 * order in the shared OrderCmd.lisSendOrders list, its outcome is classified through oc, and the
 * resulting orderStatus decides what happens next. A successful query is handed to the UI thread
 * with BeginInvoke, recorded in publicFun.lisqueryParams and written into the control for that
 * command; some answers also take later queries off the queue. Each handled outcome either removes
 * the head order or clears the whole queue, and then calls tmrSendTimer_Tick directly, so the next
 * command goes out at once. A password error prompts for a new password and puts a password
 * command at the front of the queue. The field rcv keeps the last reply that got past the early
 * checks.
 */
using ContentCore;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AT = ContentCore.Models.Cmd;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Entry point for one raw reply. It only ever looks at OrderCmd.lisSendOrders[0], so the
        /// reply is read as the answer to whichever order is at the head of the queue. Nothing in
        /// the reply itself is used to pick a different order. The head order is not removed here
        /// up front; each status branch below decides whether it is removed, kept, or whether the
        /// whole queue is dropped.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // With nothing queued there is no order to pair the reply with, so it is dropped. rcv
            // is not updated in this case.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                return;
            }
            // The head order is read but left in the list. Statuses that do not remove it, such as
            // SendAgain and Nothing, leave it at index 0, so the next reply is matched against it
            // again.
            orderObject order = OrderCmd.lisSendOrders[0];
            // The test uses the previously stored reply rcv, not the new sRcv. If the last stored
            // reply already carried this order's header and queryFlag is set, the new reply is
            // ignored and rcv keeps its old value. The header is "+" plus the enum name and a
            // colon, e.g. "+GateID:" for AT.GateID.
            if (rcv.Contains("+" + order.ordercmd + ":") && rcv != "" && queryFlag)
            {
                return;
            }
            // When the head order is the CloseWait marker, the reply is ignored without being
            // stored. The marker stays queued; only the ReadTransparentTransmission case below can
            // take it out.
            if (order.ordercmd == AT.CloseWait)
            {
                return;
            }
            // rcv is written only after the early returns, so it holds the last reply that went on
            // to classification. The duplicate test above then uses this value for the next call.
            rcv = sRcv;
            // Only Query and Save orders react to the reply. Any other ordertype ends up in the
            // default branch, which leaves the order queued even though rcv has already been
            // replaced.
            switch (order.ordertype)
            {
                case orderType.Query:
                    {
                        // The status is stored on the queued order object itself, so it stays
                        // attached to the item while it remains in the list. The command is passed
                        // as its enum name string, the same text used to build the "+Cmd:" header.
                        order.orderstatus = oc.GetQueryOrder(sRcv, order.ordercmd.ToString());
                        switch (order.orderstatus)
                        {
                            case orderStatus.Success:
                                {
                                    // sRcv is reassigned before the lambda below captures it, so
                                    // the UI-thread code sees the value returned by GetString, not
                                    // the raw reply.
                                    sRcv = sRcv.GetString("\r\n", false);
                                    // BeginInvoke needs a window handle. If the panel has none
                                    // yet, nothing below runs: the order stays at the head with
                                    // status Success and the next command is not sent from here.
                                    if (IsHandleCreated)
                                    {
                                        // The UI work is queued asynchronously, and
                                        // PerformParseOrder returns before any control changes.
                                        // The order is removed only inside this delegate, so a
                                        // reply that arrives before the delegate runs is still
                                        // paired with the same head order.
                                        this.BeginInvoke(new Action(() =>
                                        {
                                            // sts carries the parameter text that every case in
                                            // the command switch reads.
                                            string sts = "";
                                            // Every command except CloseAutoEcho adds a QueryParam
                                            // entry for its value. For CloseAutoEcho, the "SetSuc"
                                            // message is traced only when SetErrParamNum is zero.
                                            if ((AT)order.ordercmd != AT.CloseAutoEcho)
                                            {

                                                // A new QueryParam is built for each successful
                                                // query and appended with Add. Nothing checks for an
                                                // existing entry for the same command, so repeated
                                                // queries add further entries.
                                                QueryParam param = new QueryParam();

                                                // ParseQueryRcv receives the reduced reply and the
                                                // "+Cmd:" header for this order. Its result is what
                                                // gets stored as the remembered parameter value.
                                                sts = ParseQueryRcv(sRcv, "+" + order.ordercmd + ":");
                                                param.cmd = order.ordercmd;
                                                param.param = sts;
                                                // The topic cases further down look this entry up
                                                // again with Find and overwrite its param. They
                                                // depend on this Add having run earlier in the same
                                                // delegate.
                                                publicFun.lisqueryParams.Add(param);
                                            }else if(SetErrParamNum == 0)
                                            {
                                                // Reached only for CloseAutoEcho, which stores no
                                                // QueryParam entry.
                                                logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                            }
                                            // sts is computed again here, so the CloseAutoEcho
                                            // path, which skipped the first call, also reaches the
                                            // switch with a parsed value.
                                            sts = ParseQueryRcv(sRcv, "+" + order.ordercmd + ":");


                                            // Each case copies or interprets sts for one control.
                                            // A command with no case here changes no control, but
                                            // it is still removed from the queue after the switch.
                                            switch ((AT)order.ordercmd)
                                            {
                                                case AT.ProductVersion:
                                                    txtProductVer.Text = sts;
                                                    // A product version containing "-10" hides the
                                                    // ICCID, RSSI and System fields. It also takes the
                                                    // pending ReadICCID and ReadRSSI queries off the
                                                    // queue so they are never sent. If either query is
                                                    // not queued, Find finds nothing and that Remove
                                                    // changes nothing. Only the first matching order is
                                                    // removed.
                                                    if (sts.Contains("-10"))
                                                    {
                                                        lblICCID.Visible = txtICCID.Visible = false;
                                                        orderObject orderqry2=OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadICCID);
                                                        OrderCmd.lisSendOrders.Remove(orderqry2);
                                                        lblRSSI.Visible = txtRSSI.Visible = false;
                                                        lblSystem.Visible = txtSystem.Visible = false;
                                                        orderqry2 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadRSSI);
                                                        OrderCmd.lisSendOrders.Remove(orderqry2);
                                                    }
                                                    else
                                                    {
                                                        // Any other version text shows the three field pairs
                                                        // again. The ICCID and RSSI queries stay queued.
                                                        lblICCID.Visible = txtICCID.Visible = true;
                                                        lblRSSI.Visible = txtRSSI.Visible = true;
                                                        lblSystem.Visible = txtSystem.Visible = true;
                                                    }
                                                    break;
                                                case AT.SysVersion:
                                                    txtFwVer.Text = sts;
                                                    break;
                                                case AT.GateID:
                                                    txtGateWayID.Text = sts;
                                                    break;
                                                case AT.MacAddr:
                                                    txtMacAddr.Text = sts;
                                                    break;
                                                case AT.IPAddr:
                                                    txtIPAddr.Text = (sts.Split(','))[1];
                                                    break;
                                                case AT.StaticIP:
                                                    txtStaticIP.Text = sts;
                                                    break;
                                                case AT.DeviceTime:
                                                    txtDeviceTime.Text = sts;
                                                    break;
                                                case AT.ReadICCID:
                                                    txtICCID.Text = sts;
                                                    break;
                                                case AT.ReadRSSI:
                                                    // An empty reply leaves both boxes as they are.
                                                    // Otherwise field 0 goes to txtSystem and field 1 to
                                                    // txtRSSI, so "A,B" gives txtSystem "A" and txtRSSI
                                                    // "B".
                                                    if (sts != "")
                                                    {
                                                        string[] array = sts.Split(',');
                                                        txtRSSI.Text = array[1];
                                                        txtSystem.Text = array[0];
                                                    }

                                                    break;
                                                case AT.LBTSET:
                                                    // This is an exact, case-sensitive comparison with
                                                    // cON. Any other text, including an empty reply,
                                                    // checks rb1.
                                                    if (sts == cON)
                                                    {
                                                        rb2.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rb1.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadSource:
                                                    // "0" selects the private server, "1"
                                                    // rdbtnFenrinixCloud and "2" both. Any other value
                                                    // leaves the radios unchanged.
                                                    if (sts.ToUpper() == "0")
                                                    {
                                                        // Each branch checks one radio and the others are
                                                        // left to the radio group. The ToUpper calls do not
                                                        // change these digit values.
                                                        rdbtnPrivateServer.Checked = true;
                                                    }
                                                    else if (sts.ToUpper() == "1")
                                                    {
                                                        rdbtnFenrinixCloud.Checked = true;
                                                    }
                                                    else if (sts.ToUpper() == "2")
                                                    {
                                                        rdbtnAll.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadUserCloudEN:
                                                    // This is an exact match with cON. Any other reply
                                                    // clears the checkbox.
                                                    if (sts == cON)
                                                    {
                                                        chbFenrinixCloudEnable.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbFenrinixCloudEnable.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadNodeCloud:
                                                    // Only field 0 is used. cOFF clears chbNodeCloud.
                                                    // Any other value checks it and then picks
                                                    // chbCloudTran for "TRANS" or chbEdge for anything
                                                    // else, so "TRANS,x" gives node cloud plus
                                                    // transparent mode. Neither of those two checkboxes
                                                    // is cleared here.
                                                    string[] strarray = sts.Split(',');
                                                    if (strarray[0] == cOFF)
                                                    {
                                                        chbNodeCloud.Checked = false;
                                                    }
                                                    else
                                                    {
                                                        chbNodeCloud.Checked = true;
                                                        if (strarray[0] == "TRANS")
                                                        {
                                                            chbCloudTran.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            chbEdge.Checked = true;
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadTransparentTransmission:
                                                    // Reply "0" checks the no-ZW radio and removes the
                                                    // pending ReadCloudOpt query. This case reads
                                                    // chbFenrinixCloudEnable and chbNodeCloud, so it
                                                    // depends on ReadUserCloudEN and ReadNodeCloud
                                                    // having been answered before it. If either box is
                                                    // clear, the queued CloseWait marker is also
                                                    // removed, so the queue no longer holds at that
                                                    // marker.
                                                    if (sts == "0")
                                                    {
                                                        rdBtnNoZW.Checked = true;
                                                        orderObject order2 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadCloudOpt);
                                                        OrderCmd.lisSendOrders.Remove(order2);
                                                        if (!chbFenrinixCloudEnable.Checked || !chbNodeCloud.Checked)
                                                        {
                                                            order2 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.CloseWait);
                                                            OrderCmd.lisSendOrders.Remove(order2);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Any reply other than "0" checks the ZW radio and
                                                        // drops the pending ReadZWGateCfg query instead. As
                                                        // a result, only one of ReadZWGateCfg and
                                                        // ReadCloudOpt stays queued, and both write to the
                                                        // same radios.
                                                        rdBtnZw.Checked = true;
                                                        orderObject order2 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadZWGateCfg);
                                                        OrderCmd.lisSendOrders.Remove(order2);
                                                    }
                                                    break;
                                                case AT.ReadZWGateCfg:
                                                    // "0" selects rdbtnBCTran. Every other value,
                                                    // including empty, selects rdbtnDesignatedNode.
                                                    if (sts == "0")
                                                    {
                                                        rdbtnBCTran.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnDesignatedNode.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadCloudOpt:
                                                    // Unlike ReadZWGateCfg, this case maps three values:
                                                    // "0", "1" and "2". Any other reply leaves all three
                                                    // radios unchanged.
                                                    if (sts == "0")
                                                    {
                                                        rdbtnBCTran.Checked = true;
                                                    }
                                                    else if (sts == "1")
                                                    {
                                                        rdbtnDesignatedNode.Checked = true;
                                                    }
                                                    else if (sts == "2")
                                                    {
                                                        rdbtnVolReport.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadNodeLowPower:
                                                    // The first field is upper-cased before it is
                                                    // compared with cON. Extra fields after the comma
                                                    // are ignored.
                                                    string[] tempRLowPower = sts.Split(',');
                                                    if (tempRLowPower[0].ToUpper() == cON)
                                                    {
                                                        chbNodeLowPower.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbNodeLowPower.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadUplinkResend:
                                                    // Field 0 compared with cOFF sets the checkbox, and
                                                    // field 1 always goes into txtResendTime. The reply
                                                    // therefore needs at least two comma fields. For
                                                    // example, "X,30" checks the box and shows "30".
                                                    string[] tempRUplinkTimes = sts.Split(',');
                                                    if (tempRUplinkTimes[0] == cOFF)
                                                    {
                                                        chbResend.Checked = false;
                                                    }
                                                    else
                                                    {
                                                        chbResend.Checked = true;
                                                    }
                                                    txtResendTime.Text = tempRUplinkTimes[1];
                                                    break;
                                                case AT.ReadSendNodeID:
                                                    // The whole reply is upper-cased and compared with
                                                    // cON. A match checks chbCarryID, and anything else
                                                    // clears it.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbCarryID.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbCarryID.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadActiveUpdate:
                                                    // This uses the same upper-case cON test as the
                                                    // previous case, here driving chbHearted.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbHearted.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbHearted.Checked = false;
                                                    }
                                                    break;
                                                case AT.CTELBTSET:
                                                    // This CTELBTSET case drives chbLBT through a
                                                    // case-insensitive test. It is separate from the
                                                    // LBTSET case above, which compares exactly and sets
                                                    // the rb1/rb2 radios.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbLBT.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbLBT.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadNodeOffline:
                                                    // The offline-check value is shown as received. It
                                                    // is not parsed or range-checked.
                                                    txtOfflineCheck.Text = sts;
                                                    break;
                                                case AT.ReadReportCycle:
                                                    // The report cycle is copied verbatim into
                                                    // txtReport.
                                                    txtReport.Text = sts;
                                                    break;
                                                case AT.ReadConnectNodeNums:
                                                    // The node count is copied as text; it is not parsed
                                                    // as a number.
                                                    txtNodeNum.Text = sts;
                                                    break;
                                                case AT.ReadDualChannelStatus:
                                                    // Only "1" selects single channel. Any other value,
                                                    // including an empty reply, selects dual channel.
                                                    if (sts == "1")
                                                    {
                                                        rdbtnSingleCh.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnDualCh.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadChannel1Mfu: 
                                                    // The channel 1 rate is copied verbatim.
                                                    txtChannel1Rate.Text = sts;
                                                    break;
                                                case AT.ReadChannel1Phy:
                                                    // ComboBox.FindString returns the index of the first
                                                    // item that starts with sts, ignoring case, or -1 if
                                                    // none does. In the -1 case the first item is
                                                    // selected instead, so the combo still shows a
                                                    // choice.
                                                    int index= cmbChannel1Speed.FindString(sts);
                                                    if (index == -1)
                                                    {
                                                        index = 0;
                                                    }
                                                    cmbChannel1Speed.SelectedIndex = index;
                                                    break;
                                                case AT.ReadChannel1Power:
                                                    // This uses the same prefix search and first-item
                                                    // fallback as the channel 1 speed combo.
                                                    int index1 = cmbChannel1Power.FindString(sts);
                                                    if (index1 == -1)
                                                    {
                                                        index1 = 0;
                                                    }
                                                    cmbChannel1Power.SelectedIndex = index1;
                                                    break;
                                                case AT.ReadChannel1Fec:
                                                    // The upper-cased reply is compared with cON to set
                                                    // the channel 1 FEC checkbox.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbChannel1Fec.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbChannel1Fec.Checked = false;
                                                    }
                                                    break;

                                                case AT.ReadChannel2Mfu:
                                                    // The channel 2 rate is copied verbatim.
                                                    txtChannel2Rate.Text = sts;
                                                    break;
                                                case AT.ReadChannel2Phy:
                                                    // Unlike channel 1, this case has no fallback. When
                                                    // no item starts with sts, SelectedIndex becomes -1
                                                    // and the combo shows no selection.
                                                    int index2 = cmbChannel2Speed.FindString(sts);

                                                    cmbChannel2Speed.SelectedIndex = index2;
                                                    break;
                                                case AT.ReadChannel2Power:
                                                    // This also has no fallback: a -1 from FindString
                                                    // clears the power combo's selection.
                                                    int index3 = cmbChannel2Power.FindString(sts);
                                                    cmbChannel2Power.SelectedIndex = index3;
                                                    
                                                    break;
                                                case AT.ReadChannel2Fec:
                                                    // This mirrors the channel 1 FEC case for
                                                    // chbChannel2Fec.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbChannel2Fec.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbChannel2Fec.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadSerialPara:


                                                    // The reply needs four comma fields, in the order
                                                    // baud rate, data bits, stop bits and check. Each
                                                    // combo is set by prefix match, and a miss sets -1,
                                                    // which clears the selection. Only the last field is
                                                    // trimmed, because it ends the reply. With
                                                    // "9600,8,1,N " the untrimmed "N " would not
                                                    // prefix-match an item such as "N".
                                                    string[] sertmp = sts.Split(',');

                                                    cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(sertmp[0]);
                                                    cmbData.SelectedIndex = cmbData.FindString(sertmp[1]);
                                                    cmbStop.SelectedIndex = cmbStop.FindString(sertmp[2]);
                                                    cmbCheck.SelectedIndex = cmbCheck.FindString(sertmp[3].Trim());
                                                    break;
                                                case AT.ReadEchoEN:
                                                    // The upper-cased reply is tested against cON to set
                                                    // chbE.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        chbE.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbE.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadDhcpEN:
                                                    // This relies on the order of the combo's items: a
                                                    // cON reply selects index 0, and any other reply
                                                    // selects index 1.
                                                    if (sts.ToUpper() == cON)
                                                    {
                                                        cmbIPAddrType.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbIPAddrType.SelectedIndex = 1;
                                                    }
                                                    break;
                                                case AT.ReadSubnetMask:
                                                    // The subnet mask is copied verbatim.
                                                    txtSubnetMask.Text = sts;
                                                    break;
                                                case AT.ReadGatewayIP:
                                                    // The gateway IP is copied verbatim into
                                                    // txtGateWayAddr.
                                                    txtGateWayAddr.Text = sts;
                                                    break;

                                                case AT.ReadEthFirst:
                                                    // This is an exact match with "ETH". Every other
                                                    // value, including lower-case "eth", selects
                                                    // rdbtn4GFirst.
                                                    if (sts == "ETH")
                                                    {
                                                        rdbtnNetFirst.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtn4GFirst.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadTransMode:
                                                    // The test is case-insensitive for "NET" and "SRL".
                                                    // Any other reply leaves both radios unchanged.
                                                    if (sts.ToUpper()=="NET")
                                                    {
                                                        rdbtnNet.Checked = true;
                                                    }
                                                    else if(sts.ToUpper() == "SRL")
                                                    {
                                                         rdbtnSP.Checked = true;
                                                    }
                                                    break;
                                                case AT.ReadUartService:
                                                    // "1" selects the serial-port radio. Every other
                                                    // value selects the network radio and then picks a
                                                    // sub-mode. Note that the reply digit and NetMode
                                                    // differ: "0" gives NetMode 0, "2" gives 1 and "3"
                                                    // gives 2. "4" and unlisted values set only rdbtnNet
                                                    // and leave NetMode as it was.
                                                    if (sts.ToUpper() == "1")
                                                    {
                                                        rdbtnSP.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        rdbtnNet.Checked = true;
                                                        if (sts.ToUpper() == "0")
                                                        {
                                                            rdbtnSocket.Checked = true;
                                                            NetMode = 0;
                                                        }
                                                        else if (sts.ToUpper() == "2")
                                                        {
                                                            rdbtnMqtt.Checked = true;
                                                            NetMode = 1;
                                                        }
                                                        else if (sts.ToUpper() == "3")
                                                        {
                                                            rdbtnAliCloud.Checked = true;
                                                            NetMode = 2;
                                                        }
                                                        else if (sts.ToUpper() == "4")
                                                        {
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadEdgeStatus:
                                                    // Each ReadEdg* case and ReadEdgeStatus drive one
                                                    // checkbox by an exact, case-sensitive comparison
                                                    // with cON. Any other reply clears that box.
                                                    if (sts == cON)
                                                    {
                                                        chbLOCALEDGE.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbLOCALEDGE.Checked = false;
                                                    }

                                                    break;
                                                case AT.ReadEdgDta:
                                                    if (sts == cON)
                                                    {
                                                        chbEDGEJSONDIR.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEDGEJSONDIR.Checked = false;
                                                    }

                                                    break;
                                                case AT.ReadEdgConn:
                                                    if (sts == cON)
                                                    {
                                                        chbEDGEJSONCON.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEDGEJSONCON.Checked = false;
                                                    }

                                                    break;
                                                case AT.ReadEdgRssi:
                                                    if (sts == cON)
                                                    {
                                                        chbEDGEJSONRSSI.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEDGEJSONRSSI.Checked = false;
                                                    }

                                                    break;
                                                case AT.ReadEdgTime:
                                                    if (sts == cON)
                                                    {
                                                        chbEDGEJSONTIME.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEDGEJSONTIME.Checked = false;
                                                    }

                                                    break;
                                                case AT.ReadEdgVer:
                                                    if (sts == cON)
                                                    {
                                                        chbEDGEJSONVER.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEDGEJSONVER.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadSocketEN:
                                                    // The reply must split into exactly two fields; any
                                                    // other count leaves both socket checkboxes
                                                    // untouched. Field 0 drives socket A and field 1
                                                    // drives socket B, each through an upper-cased cON
                                                    // test.
                                                    string[] temp1 = sts.Split(',');
                                                    if (temp1.Length == 2)
                                                    {
                                                        if (temp1[0].ToUpper() == cON)
                                                        {
                                                            chbSocketAEnable.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            chbSocketAEnable.Checked = false;
                                                        }
                                                        if (temp1[1].ToUpper() == cON)
                                                        {
                                                            chbSockBEnable.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            chbSockBEnable.Checked = false;
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadNetworkPara:
                                                    // The reply needs exactly four fields: mode, server
                                                    // address, server port and local port. "TCPC"
                                                    // selects client mode and removes the pending
                                                    // ReadTcpServerPara query. Any other mode selects
                                                    // server mode and removes ReadTcpClientPara. Either
                                                    // way, only one of the two heartbeat queries that
                                                    // share chbHeartPack and its text boxes stays
                                                    // queued.
                                                    string[] temp6 = sts.Split(',');
                                                    if (temp6.Length == 4)
                                                    {
                                                        if (temp6[0].ToUpper() == "TCPC")
                                                        {
                                                            rdbtnTcpclient.Checked = true;
                                                            orderObject order3 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadTcpServerPara);
                                                            OrderCmd.lisSendOrders.Remove(order3);
                                                        }
                                                        else
                                                        {
                                                            rdbtnTcpServer.Checked = true;
                                                            orderObject order3 = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == AT.ReadTcpClientPara);
                                                            OrderCmd.lisSendOrders.Remove(order3);
                                                        }
                                                        txtServerIp.Text = temp6[1];
                                                        txtServerPort.Text = temp6[2];
                                                        // This reads the radio state set just above. In
                                                        // client mode, field 3 must parse as an integer. A
                                                        // value above 65535, beyond the TCP port range,
                                                        // selects the first item; 65536 gives index 0, while
                                                        // 5000 gives index 1 with the text "5000".
                                                        if (rdbtnTcpclient.Checked)
                                                        {
                                                            if (int.Parse(temp6[3])>65535)
                                                            {
                                                                cmbLocalPort.SelectedIndex = 0;
                                                            }
                                                            else
                                                            {
                                                                cmbLocalPort.SelectedIndex = 1;
                                                                cmbLocalPort.Text = temp6[3];
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // In server mode the local port is shown as plain
                                                            // text, without parsing.
                                                            txtSockALocalPort.Text = temp6[3];
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadRegisterPack:
                                                    // The reply needs exactly two fields: the
                                                    // register-packet switch and its content. Otherwise
                                                    // the controls are left alone.
                                                    string[] temp7 = sts.Split(',');
                                                    if (temp7.Length == 2)
                                                    {
                                                        if (temp7[0].ToUpper() == cON)
                                                        {
                                                            chbRegPack.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            chbRegPack.Checked = false;
                                                        }
                                                        txtRegInfo.Text = temp7[1];
                                                    }
                                                    break;
                                                case AT.ReadTcpClientPara:
                                                    // Three fields are read: switch, cycle and heartbeat
                                                    // text. The split is on every comma, so heartbeat
                                                    // text that contains a comma is cut at that comma.
                                                    // The reply needs at least three fields.
                                                    string[] temp8 = sts.Split(',');
                                                    if (temp8[0].ToUpper() == cON)
                                                    {
                                                        chbHeartPack.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbHeartPack.Checked = false;
                                                    }
                                                    txtSockaHeartCycle.Text = temp8[1];

                                                    txtHeartInfo.Text = temp8[2];
                                                    break;
                                                case AT.ReadTcpServerPara:
                                                    string[] temp3 = sts.Split(',');
                                                    // This writes the same three controls as the client
                                                    // variant. Which of the two runs is settled by the
                                                    // ReadNetworkPara case removing the other query.
                                                    if (temp3[0].ToUpper() == cON)
                                                    {
                                                        chbHeartPack.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbHeartPack.Checked = false;
                                                    }
                                                    txtSockaHeartCycle.Text = temp3[1];

                                                    txtHeartInfo.Text = temp3[2];
                                                    break;
                                                case AT.ReadTcpclientSSLPara:
                                                    // An empty reply selects the first SSL entry and
                                                    // stores 0 in SSLA. Otherwise the reply must be an
                                                    // integer within the combo's item count. For
                                                    // example, "1" selects index 1 and sets SSLA to 1.
                                                    if (string.IsNullOrEmpty(sts))
                                                    {
                                                        cmbSSL.SelectedIndex = 0;

                                                        SSLA = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbSSL.SelectedIndex = int.Parse(sts);
                                                        SSLA = int.Parse(sts);
                                                    }
                                                    break;
                                                case AT.ReadSocketRestart:
                                                    // Field 0 compared exactly with cON sets the
                                                    // reconnect checkbox. Field 1 is the timeout text,
                                                    // so the reply needs two fields.
                                                    string[] temp9 = sts.Split(',');
                                                    if (temp9[0] == cON)
                                                    {
                                                        chbNoDataRecon.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbNoDataRecon.Checked = false;
                                                    }
                                                    txtNoDataReConnectTimeout.Text = temp9[1];
                                                    break;
                                                case AT.ReadNoDataRestart:
                                                    // This has the same two-field layout as
                                                    // ReadSocketRestart, driving the no-data restart
                                                    // checkbox and its timeout.
                                                    string[] temp10 = sts.Split(',');
                                                    if (temp10[0] == cON)
                                                    {
                                                        chbNoDataRestart.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbNoDataRestart.Checked = false;
                                                    }
                                                    txtNoDataReStartTimeout.Text = temp10[1];
                                                    break;
                                                case AT.ReadNetworkParb:
                                                    // This is socket B's register packet. It requires
                                                    // exactly two fields, like the socket A register
                                                    // case.
                                                    string[] temp11 = sts.Split(',');
                                                    if (temp11.Length == 2)
                                                    {
                                                        if (temp11[0].ToUpper() == cON)
                                                        {
                                                            chbSockbRegPacket.Checked = true;
                                                        }
                                                        else
                                                        {
                                                            chbSockbRegPacket.Checked = false;
                                                        }
                                                        txtSockBRegInfo.Text = temp11[1];
                                                    }
                                                    break;
                                                case AT.ReadNetworkParc:
                                                    // This is socket B's heartbeat and needs three
                                                    // fields: switch, cycle and text. Unlike the socket
                                                    // A heartbeat cases, this one has its own dedicated
                                                    // controls.
                                                    string[] temp12 = sts.Split(',');
                                                    if (temp12[0].ToUpper() == cON)
                                                    {
                                                        chbSockbHeartPacket.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSockbHeartPacket.Checked = false;
                                                    }
                                                    txtSockbHeartCycle.Text = temp12[1];
                                                    txtSockBHeartInfo.Text = temp12[2];

                                                    break;
                                                case AT.ReadModbusTCPIP:
                                                    // Field 0 drives socket A's Modbus checkbox and
                                                    // field 1 drives socket B's, each by an exact cON
                                                    // match. The reply needs two fields.
                                                    string[] temp13 = sts.Split(',');
                                                    if (temp13[0] == cON)
                                                    {
                                                        chbModbusTcprtu.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbModbusTcprtu.Checked = false;
                                                    }
                                                    if (temp13[1] == cON)
                                                    {
                                                        chbSockbModbusTcprtu.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSockbModbusTcprtu.Checked = false;
                                                    }
                                                    break;
                                                case AT.ReadServerPortB:
                                                    // The reply needs exactly four fields, and field 0
                                                    // is ignored. This case applies the same local port
                                                    // rule as socket A's client mode, but without
                                                    // checking any mode radio first.
                                                    string[] temp14 = sts.Split(',');
                                                    if (temp14.Length == 4)
                                                    {
                                                        txtSockBServerIp.Text = temp14[1];
                                                        txtSockBServerPort.Text = temp14[2];
                                                        if (int.Parse(temp14[3]) > 65535)
                                                        {
                                                            cmbSockBLocalPort.SelectedIndex = 0;
                                                        }
                                                        else
                                                        {
                                                            cmbSockBLocalPort.SelectedIndex = 1;
                                                            cmbSockBLocalPort.Text = temp14[3];
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadTcpclientBSSLPara:
                                                    // This uses the same empty-or-integer handling as
                                                    // socket A's SSL case, storing the result in SSLB.
                                                    if (string.IsNullOrEmpty(sts))
                                                    {
                                                        cmbSockBSSL.SelectedIndex = 0;
                                                        SSLB = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbSockBSSL.SelectedIndex = int.Parse(sts);
                                                        SSLB = int.Parse(sts);
                                                    }
                                                    break;
                                                case AT.ReadSocketRestartB:
                                                    string[] temp15 = sts.Split(',');
                                                    // This is socket B's no-data reconnect: an exact cON
                                                    // test on field 0, with the timeout in field 1.
                                                    if (temp15[0] == cON)
                                                    {
                                                        chbSockbNodataRecon.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSockbNodataRecon.Checked = false;
                                                    }

                                                    txtSockBNoDataReConnectTimeout.Text = temp15[1];
                                                    break;
                                                case AT.ReadMQTTVER:
                                                    // Only "3" selects the first version entry. Every
                                                    // other value selects the second.
                                                    if (sts == "3")
                                                    {
                                                        cmbMqttVer.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbMqttVer.SelectedIndex = 1;
                                                    }
                                                    break;
                                                case AT.ReadMQTTURL:
                                                    // The first field is the host and the last field is
                                                    // the port, so any fields in between are skipped. A
                                                    // reply with no comma puts the same text in both
                                                    // boxes.
                                                    string[] temp16 = sts.Split(',');
                                                    txtMqttServerIp.Text = temp16[0];
                                                    txtMqttServerPort.Text = temp16[temp16.Length - 1];
                                                    break;
                                                case AT.ReadMQTTID:
                                                    // The MQTT client ID is copied verbatim.
                                                    txtMqttID.Text = sts;
                                                    break;
                                                case AT.ReadMQTTUSERNAME:
                                                    // The MQTT user name is copied verbatim.
                                                    txtUserName.Text = sts;
                                                    break;
                                                case AT.ReadMQTTPASSWORD:
                                                    // The MQTT password from the reply is placed into
                                                    // the password box as received.
                                                    txtMqttPwd.Text = sts;
                                                    break;
                                                case AT.ReadMQTTQOS:
                                                    // The reply must be an integer used directly as the
                                                    // QoS combo index. For example, "1" selects index 1.
                                                    cmbMqttQos.SelectedIndex = int.Parse(sts);
                                                    break;
                                                case AT.ReadMQTTSSLPARA:
                                                    // This uses the same empty-or-integer handling as
                                                    // the socket SSL cases, storing the result in
                                                    // SSLMQTT.
                                                    if (string.IsNullOrEmpty(sts))
                                                    {
                                                        cmbMqttSSL.SelectedIndex = 0;

                                                        SSLMQTT = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbMqttSSL.SelectedIndex = int.Parse(sts);
                                                        SSLMQTT = int.Parse(sts);
                                                    }
                                                    break;
                                                case AT.ReadMQTTSubTopic:
                                                    // Line breaks become "|" before splitting, so a
                                                    // multi-line reply becomes pieces. Exactly 11 pieces
                                                    // are required, and piece 0 is skipped. Pieces 1 to
                                                    // 10 go to txtSubTopic1 to txtSubTopic10, each
                                                    // showing the text after its first comma. Any other
                                                    // piece count leaves all topic boxes unchanged.
                                                    string[] temp17 = sts.Substring(0, sts.Length).Replace("\r\n", "|").Split('|');
                                                    if (temp17.Count() == 11)
                                                    {
                                                        for (int i = 1; i < 11; i++)
                                                        {
                                                            string[] temp18 = temp17[i].Split(',');
                                                            
                                                            string sname = "txtSubTopic" + (i);
                                                            // Controls.Find with true searches nested containers
                                                            // by control Name. If a box with that name is
                                                            // missing or is not a TextBox, that index is
                                                            // skipped.
                                                            Control[] conArray = this.Controls.Find(sname, true);
                                                            if (conArray.Length != 0)
                                                            {
                                                                if (conArray[0] is TextBox)
                                                                {
                                                                    (conArray[0] as TextBox).Text = temp18[1];
                                                                    publicFun.lisqueryParams.Find(tx => tx.cmd == AT.ReadMQTTSubTopic).param = string.Format("{0},{1}", i.ToString(), temp17[1]);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    break;
                                                case AT.ReadMQTTPublishTopic:
                                                    // This uses the same 11-piece layout as the
                                                    // subscribe topics, filling txtMqttPublishTopic1 to
                                                    // txtMqttPublishTopic10.
                                                    string[] temp20 = sts.Substring(0, sts.Length).Replace("\r\n", "|").Split('|');
                                                    if (temp20.Count() == 11)
                                                    {
                                                        for (int i = 1; i < 11; i++)
                                                        {
                                                            string[] temp21 = temp20[i].Split(',');

                                                            string sname = "txtMqttPublishTopic" + i;
                                                            Control[] conArraya = this.Controls.Find(sname, true);
                                                            if (conArraya.Length != 0)
                                                            {
                                                                if (conArraya[0] is TextBox)
                                                                {
                                                                    (conArraya[0] as TextBox).Text = temp21[1];
                                                                    publicFun.lisqueryParams.Find(tx => tx.cmd == AT.ReadMQTTPublishTopic).param = string.Format("{0},{1}", i.ToString(), temp20[1]);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case AT.ReadMqttReboot:
                                                    // Both radios are set explicitly rather than relying
                                                    // on grouping. Field 1 is the reboot time, so the
                                                    // reply needs two fields.
                                                    string[] temp38 = sts.Split(',');
                                                    if (temp38[0] == cON)
                                                    {
                                                        rbMQTTREBOOTON.Checked = true;
                                                        rbMQTTREBOOTOFF.Checked = false;
                                                    }
                                                    else
                                                    {
                                                        rbMQTTREBOOTON.Checked = false;
                                                        rbMQTTREBOOTOFF.Checked = true;
                                                    }
                                                    txtMQTTREBOOT.Text = temp38[1];
                                                    break;
                                                case AT.ReadALiCloudArea:
                                                    // The Ali* settings that follow are each copied
                                                    // verbatim into their text boxes.
                                                    txtAliArea.Text = sts;
                                                    break;
                                                case AT.ReadAliProductkey:
                                                    txtAliProductKey.Text = sts;
                                                    break;
                                                case AT.ReadAliDeviceName:
                                                    txtAliDevName.Text = sts;
                                                    break;
                                                case AT.ReadAliPassword:
                                                    txtDevPwd.Text = sts;
                                                    break;
                                                case AT.ReadAliCloudURL:
                                                    // The cloud URL is placed in txtMqttHost, not in an
                                                    // Ali* named box.
                                                    txtMqttHost.Text = sts;
                                                    break;
                                                case AT.ReadAliSubTopic:
                                                    // This uses the same 11-piece, one-based topic
                                                    // layout as the MQTT subscribe topics, targeting the
                                                    // txtAliSubTopic boxes.
                                                    string[] temp22 = sts.Substring(0, sts.Length).Replace("\r\n", "|").Split('|');
                                                    if (temp22.Count() == 11)
                                                    {

                                                        for (int i = 1; i < 11; i++)
                                                        {
                                                            string[] temp23 = temp22[i].Split(',');

                                                            string sname = "txtAliSubTopic" + i;
                                                            Control[] conArray = this.Controls.Find(sname, true);
                                                            if (conArray.Length != 0)
                                                            {
                                                                if (conArray[0] is TextBox)
                                                                {
                                                                    (conArray[0] as TextBox).Text = temp23[1];
                                                                    publicFun.lisqueryParams.Find(tx => tx.cmd == AT.ReadAliSubTopic).param = string.Format("{0},{1}", i.ToString(), temp22[1]);
                                                                }
                                                            }
                                                        }
                                                    }


                                                    break;
                                                case AT.ReadAliPubTopic:
                                                    // This uses the same layout again for the
                                                    // txtAliPubTopic boxes.
                                                    string[] temp24 = sts.Substring(0, sts.Length).Replace("\r\n", "|").Split('|');
                                                    if (temp24.Count() == 11)
                                                    {
                                                        for (int i = 1; i < 11; i++)
                                                        {
                                                            string[] temp25 = temp24[i].Split(',');
                                                            string sname = "txtAliPubTopic" + (i);
                                                            Control[] conArray = this.Controls.Find(sname, true);
                                                            if (conArray.Length != 0)
                                                            {
                                                                if (conArray[0] is TextBox)
                                                                {
                                                                    (conArray[0] as TextBox).Text = temp25[1];
                                                                    publicFun.lisqueryParams.Find(tx => tx.cmd == AT.ReadAliPubTopic).param = string.Format("{0},{1}", i.ToString(), temp24[1]);
                                                                }
                                                            }
                                                        }
                                                    }


                                                    break;
                                                case AT.ReadGateHeartCycle:
                                                    // The gateway heartbeat cycle is copied as text.
                                                    txtGateWayHeartCycle.Text = sts;
                                                    break;
                                                case AT.ReadNodeHeartCycle:
                                                    // The node heartbeat cycle is copied as text.
                                                    txtNodeHeartCycle.Text = sts;
                                                    break;
                                            }
                                            // The answered order is removed by reference, and then
                                            // the send routine is called directly so the next
                                            // queued command goes out without waiting for the
                                            // timer. If any case above throws, these two calls are
                                            // skipped and the order stays queued.
                                            OrderCmd.lisSendOrders.Remove(order);
                                            tmrSendTimer_Tick(null, null);
                                        }));
                                    }
                                    break;
                                }
                            case orderStatus.Other:
                                {
                                    // This status drops every pending command. No tick follows, so
                                    // sending stops until new orders are queued.
                                    OrderCmd.lisSendOrders.Clear();
                                    break;
                                }
                            case orderStatus.PassErr:
                                {
                                    string newPassWord = "";
                                    // If the dialog is confirmed, the failed order is reset to
                                    // Nothing and kept. Unless it is itself the password command,
                                    // a PassWordSetting query is inserted at index 0. That sends
                                    // the password first, and the original order then comes next
                                    // at index 1. For example, "abc" produces
                                    // "AT+PassWordSetting=abc\r\n".
                                    if (MyMessageBox.ShowPasswordDialog(this,out newPassWord))
                                    {
                                        order.orderstatus = orderStatus.Nothing;
                                        if (order.ordercmd != AT.PassWordSetting)
                                        {
                                            orderObject orderpass = new orderObject()
                                            {
                                                SentText = $"AT+{AT.PassWordSetting}={newPassWord}\r\n",
                                                orderstatus = orderStatus.Nothing,
                                                ordertype = orderType.Query,
                                                SentNum = 3,
                                                ordercmd = AT.PassWordSetting,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, orderpass);
                                        }
                                        else
                                        {
                                            // When the order that failed is the password command
                                            // itself, only its text is replaced with the new
                                            // password, and no second password order is queued.
                                            order.SentText = $"AT+{AT.PassWordSetting}={newPassWord}\r\n";
                                        }
                                        tmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        // If the dialog is cancelled, all pending commands are
                                        // abandoned.
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                }
                                break;
                            case orderStatus.CloseWait:
                                {
                                    // The order is dropped and the next command is sent; no
                                    // control is updated for it.
                                    OrderCmd.lisSendOrders.Remove(order);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.NoSupport:
                                {
                                    // An unsupported command is skipped and its control keeps its
                                    // current value. The queue then moves on.
                                    OrderCmd.lisSendOrders.Remove(order);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            // These statuses leave the order at the head unchanged and send
                            // nothing from here.
                            case orderStatus.SendAgain:
                            case orderStatus.Nothing:
                            default:
                                break;
                        }
                        break;
                    }
                case orderType.Save:
                    {
                        // The save outcome is classified by GetSaveOrder, using the same enum-name
                        // string as the query path.
                        order.orderstatus = oc.GetSaveOrder(sRcv, order.ordercmd.ToString());
                        switch (order.orderstatus)
                        {
                            case orderStatus.Success:
                                {
                                    // Only an existing entry for the same command is updated, and
                                    // Find updates the first one. The stored value is the sent
                                    // text with its "AT+Cmd=" prefix and line break removed. For
                                    // example, "AT+GateID=123\r\n" stores "123". If there is no
                                    // entry, nothing is recorded.
                                    QueryParam qp = publicFun.lisqueryParams.Find(tx => tx.cmd == order.ordercmd);
                                    if (qp != null)
                                    {
                                        qp.param = order.SentText.Replace("AT+" + order.ordercmd + "=", "").Replace("\r\n", "");
                                    }
                                    // Unlike the query path, this removal and tick run on the
                                    // calling thread, not through BeginInvoke.
                                    OrderCmd.lisSendOrders.Remove(order);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.Other:
                                {
                                    // This drops every pending order, exactly as in the query
                                    // path.
                                    OrderCmd.lisSendOrders.Clear();
                                    break;
                                }
                            case orderStatus.PassErr:
                                {
                                    string newPassWord = "";
                                    // This handles a password error the same way as the query
                                    // path: a confirmed password is sent first, and cancelling
                                    // clears the queue.
                                    if (MyMessageBox.ShowPasswordDialog(this, out newPassWord))
                                    {
                                        order.orderstatus = orderStatus.Nothing;
                                        if (order.ordercmd != AT.PassWordSetting)
                                        {
                                            orderObject orderpass = new orderObject()
                                            {
                                                SentText = $"AT+{AT.PassWordSetting}={newPassWord}\r\n",
                                                orderstatus = orderStatus.Nothing,
                                                ordertype = orderType.Query,
                                                SentNum = 3,
                                                ordercmd = AT.PassWordSetting,
                                            };
                                            OrderCmd.lisSendOrders.Insert(0, orderpass);
                                        }
                                        else
                                        {
                                            order.SentText = $"AT+{AT.PassWordSetting}={newPassWord}\r\n";
                                        }
                                        tmrSendTimer_Tick(null, null);
                                    }
                                    else
                                    {
                                        OrderCmd.lisSendOrders.Clear();
                                    }
                                }
                                break;
                            case orderStatus.CloseWait:
                                {
                                    // The save order is removed and the queue advances.
                                    OrderCmd.lisSendOrders.Remove(order);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.NoSupport:
                                {
                                    // An unsupported save is dropped and the next command is sent.
                                    OrderCmd.lisSendOrders.Remove(order);
                                    tmrSendTimer_Tick(null, null);
                                }
                                break;
                            // The save order stays at the head and nothing more is sent from here.
                            case orderStatus.SendAgain:
                            case orderStatus.Nothing:
                            default:
                                break;
                        }
                        break;
                    }
                // For other order types the reply is only stored in rcv, and the head order is
                // kept.
                default:
                    break;
            }
            
        }
    }
}
