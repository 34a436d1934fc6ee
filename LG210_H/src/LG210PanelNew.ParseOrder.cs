/*
 * Pairs each reply with the order at the head of OrderCmd.lisSendOrders and has oc.GetQueryOrder
 * or oc.GetSaveOrder turn it into an orderStatus kept on that order. A query success posts a
 * UI-thread callback that fills the matching controls, records the value in
 * publicFun.lisqueryParams and removes the order. A save success updates that recorded value.
 * Other statuses retry after a password prompt, drop the order, empty the queue or keep waiting.
 * Whenever the next order should go out, tmrSendTimer_Tick is called directly. Some replies remove
 * other pending queries or read checkboxes set by earlier replies, so queue order matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Models;
using Localization;
using ContentCore.Util;
using ContentCore.Events;
using ContentCore.Communication;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Handles one reply from the gateway. The reply always belongs to the order at the head of
        /// OrderCmd.lisSendOrders, so the queue head must not change between sending and parsing.
        /// Query orders fill the form and set orders record the saved value. Either kind can ask
        /// for the password. After a handled result, the next queued command is sent.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // In config mode, the reply is not parsed. A password query is put at the front of the
            // queue and sent at once, ahead of everything already queued.
            if (CommandSender.Instance.IsConfigCmd)
            {
                // SentNum 3 matches every other password order built in this method.
                orderObject o = new orderObject { SentText = string.Format("AT+{0}=a\r\n", Cmd.PASSLOGIN), orderstatus = orderStatus.osWaitResult, ordertype = orderType.QueryOrder, SentNum = 3, ordercmd = Cmd.PASSLOGIN };
                // Index 0 makes this order the new head, so it is the next one sent and the next
                // reply parsed outside config mode is matched against PASSLOGIN. The order that
                // was at the head moves to index 1 and keeps its status. Each config-mode call
                // inserts one more such order in front of any that earlier calls inserted.
                OrderCmd.lisSendOrders.Insert(0, o);

                // The tick handler is called as a plain method with a null sender and null
                // arguments, the same way every other path here asks for the next send. The
                // password query therefore goes out now instead of on the next timer tick.
                tmrSendTimer_Tick(null, null);
                // Returning here skips the duplicate check and leaves rcv as it was, so a reply
                // that arrives in config mode is never stored and never classified.
                return;
            }
            // An empty queue means no reply is expected, so the reply is ignored.
            if (OrderCmd.lisSendOrders.Count == 0)
            {
                // rcv is also left unchanged here, so a reply that arrives while nothing is queued
                // has no effect on the duplicate check of the next call.
                return;
            }


            // The head is read once. Every later Remove in this method passes this variable rather
            // than index 0, so it targets this order even when a password order has been inserted
            // in front of it meanwhile.
            orderObject currentOrderObject = OrderCmd.lisSendOrders[0];

            // This compares against the reply kept from the previous call, because rcv is only
            // overwritten further down. While queryFlag is set, a repeated reply for the same
            // command is dropped and the order stays at the head. Moving the assignment above this
            // check would make it compare the reply with itself.
            if (rcv.Contains("+" + currentOrderObject.ordercmd.ToString() + ":") && rcv != "" && queryFlag)
            {
                // The new reply sRcv is not examined by this check, so while it holds, any reply
                // is dropped whatever it contains. Because rcv is not updated on this path either,
                // the drop repeats on every call. For example, with rcv holding a "+VER:" reply
                // and VER at the head, every call returns here until the head changes or queryFlag
                // is cleared.
                return;
            }
            // Replies to MQTTCERTIFORMKEY are not handled here. The order stays at the head of the
            // queue and rcv keeps the previous reply.
            if (currentOrderObject.ordercmd == Cmd.SEVIP)
            {
                // Returning before rcv is assigned means each reply is discarded while a SEVIP
                // order is at the head. The status is not reclassified, the order is not removed
                // and no tick is called from here.
                return;
            }
            // From here on, rcv holds this untrimmed reply, and the next call's duplicate check
            // compares against it.
            rcv = sRcv;

            // Only QueryOrder and SaveOrder have cases. An order of any other type leaves the
            // queue and its own status untouched, and nothing is sent from here.
            switch (currentOrderObject.ordertype)
            {
                // Every password order built in this method is a QueryOrder, so a password login
                // reply is classified and handled by this branch too.
                case orderType.QueryOrder:
                    // GetQueryOrder classifies the reply for this command name, and that
                    // classification picks the branch below.
                    currentOrderObject.orderstatus = oc.GetQueryOrder(sRcv, currentOrderObject.ordercmd.ToString());
                    // The status is stored on the order itself, so a waiting order keeps its last
                    // classification until a later reply reclassifies it.
                    switch (currentOrderObject.orderstatus)
                    {
                        // This case waits for more data. The order stays at the head.
                        case orderStatus.osRequestTimeout:
                            {

                                // No removal and no tick happen here. The next step depends on
                                // another reply arriving while this order is still at the head.
                                break;
                            }
                        // This is the only query case that touches the form. The other query
                        // statuses act on the queue alone or on the password dialog.
                        case orderStatus.osSuccess:
                            {
                                // The raw reply is trimmed by GetString before the closure
                                // captures it. Every ParseQueryRcv call below works on this
                                // trimmed text.
                                sRcv = publicFun.GetString(sRcv, "\r\n", false);
                                // Without a window handle nothing is posted. The order then stays
                                // at the head and no next command is sent from this path.
                                if (IsHandleCreated)
                                {
                                    // Control updates are marshalled to the UI thread and run
                                    // later. The order is removed and the next command sent only
                                    // inside this callback, so the next command goes out after the
                                    // current reply has filled the form. The closure captures
                                    // currentOrderObject and the trimmed sRcv, not the queue head
                                    // at run time.
                                    BeginInvoke(new Action(() =>
                                    {
                                        // The error-code command is never stored in
                                        // lisqueryParams. It only logs success when SetErrParamNum
                                        // is 0.
                                        if (currentOrderObject.ordercmd != Cmd.SAVE)
                                        {
                                            // A new entry is appended on each success, so querying
                                            // a command twice leaves two entries. The Find calls
                                            // later in this callback and in the save path then
                                            // return the first one added.
                                            QueryParam model = new QueryParam();
                                            // The prefix is "+", the command name and ":", for
                                            // example "+VER:" for VER. It is the same prefix the
                                            // duplicate check looks for in rcv.
                                            string rcvString = ParseQueryRcv(sRcv, "+" + currentOrderObject.ordercmd.ToString() + ":");
                                            model.cmd = currentOrderObject.ordercmd;
                                            model.param = rcvString;
                                            // Stored query values are later overwritten by
                                            // confirmed saves, so lisqueryParams holds the
                                            // device's current value for each command.
                                            publicFun.lisqueryParams.Add(model);
                                        }
                                        else if (SetErrParamNum == 0)
                                        {
                                            // The message text is looked up in LanguageManager by
                                            // the key "SetSuc", so it follows the current UI
                                            // language.
                                            logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Verbose);
                                        }
                                        // This is the same extraction as the stored param, taken
                                        // again for the per-command switch.
                                        string v = ParseQueryRcv(sRcv, "+" + currentOrderObject.ordercmd.ToString() + ":");
                                        // A command with no case below is still recorded in
                                        // lisqueryParams, removed from the queue and followed by a
                                        // tick. Only the form stays unchanged for it.
                                        switch (currentOrderObject.ordercmd)
                                        {

                                            // This reply decides whether the ICCID and CSQ queries
                                            // stay queued. The removals only matter if it is
                                            // handled before those queries are sent.
                                            case Cmd.INMDL:
                                                // The text box is filled before the check, so the
                                                // full version string is shown in both outcomes.
                                                txtProductVer.Text = v;
                                                // A product version containing "-10" hides ICCID,
                                                // RSSI and system. It also removes their pending
                                                // queries so they are never sent. List.Remove
                                                // returns false when Find found nothing, so a query
                                                // that is already gone is harmless.
                                                if (v.Contains("-10"))
                                                {
                                                    // Each chained assignment gives the label and its
                                                    // text box the same visibility.
                                                    lblICCID.Visible = txtICCID.Visible = false;
                                                    //查询 ICCID
                                                    var new2orderobject =
                                                        OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.ICCID);
                                                    // Find returns only the first matching order, so
                                                    // only one ICCID query is removed even if several
                                                    // are queued.
                                                    OrderCmd.lisSendOrders.Remove(new2orderobject);


                                                    lblRSSI.Visible = txtRSSI.Visible = false;
                                                    lblSystem.Visible = txtSystem.Visible = false;
                                                    //查询 RSSI, 系统
                                                    new2orderobject =
                                                        OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.CSQ);
                                                    // One CSQ query fills both the RSSI and the system
                                                    // boxes, so this single removal covers both rows
                                                    // hidden above.
                                                    OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                }
                                                else
                                                {
                                                    // Showing the rows again does not re-queue the ICCID
                                                    // or CSQ queries. Any that an earlier "-10" reply
                                                    // removed stay removed, and their boxes keep
                                                    // whatever text they had.
                                                    lblICCID.Visible = txtICCID.Visible = true;
                                                    lblRSSI.Visible = txtRSSI.Visible = true;
                                                    lblSystem.Visible = txtSystem.Visible = true;
                                                }
                                                break;
                                            case Cmd.VER:
                                                txtFwVer.Text = v;
                                                break;
                                            case Cmd.GWID:
                                                txtGateWayID.Text = v;
                                                break;
                                            case Cmd.MAC:
                                                txtMacAddr.Text = v;
                                                break;
                                            case Cmd.WANN:
                                                // The reply is a comma list and the address is the
                                                // second field. A reply without a comma throws
                                                // inside the UI callback.
                                                txtIPAddr.Text = v.Split(',')[1];
                                                break;
                                            case Cmd.GWIP:
                                                txtStaticIP.Text = v;
                                                break;
                                            // The device time is shown exactly as extracted, with
                                            // no parsing or reformatting.
                                            case Cmd.LTIME:
                                                txtDeviceTime.Text = v;
                                                break;
                                            case Cmd.ICCID:
                                                txtICCID.Text = v;
                                                break;
                                            case Cmd.CSQ:
                                                // An empty reply leaves both boxes unchanged. Field
                                                // 0 is the system and field 1 is the RSSI.
                                                if (v != "")
                                                {
                                                    string[] rssi = v.Split(',');
                                                    // With v = "a,b", txtSystem gets "a" and txtRSSI
                                                    // gets "b". A non-empty reply without a comma throws
                                                    // here inside the UI callback, so the removal and
                                                    // the tick at the end of the callback are not
                                                    // reached.
                                                    txtRSSI.Text = rssi[1];
                                                    txtSystem.Text = rssi[0];
                                                }
                                                break;
                                            case Cmd.LOG:
                                                // The comparison with cON is exact and
                                                // case-sensitive here, unlike cases such as UPWID
                                                // that upper-case v first. Any other value,
                                                // including an empty one, checks rb1.
                                                if (v == cON)
                                                {
                                                    rb2.Checked = true;
                                                }
                                                else
                                                {
                                                    rb1.Checked = true;
                                                }
                                                break;
                                            // ToUpper has no effect on the digits compared in this
                                            // case, so each test is an exact match in practice.
                                            case Cmd.SERVERCH:
                                                // Only "0", "1" and "2" change the selection. Any
                                                // other value leaves the current radio button
                                                // checked.
                                                if (v.ToUpper() == "0")
                                                {
                                                    rdbtnPrivateServer.Checked = true;
                                                }
                                                else if (v.ToUpper() == "1")
                                                {
                                                    rdbtnFenrinixCloud.Checked = true;
                                                }
                                                else if (v.ToUpper() == "2")
                                                {
                                                    rdbtnAll.Checked = true;
                                                }
                                                break;
                                            case Cmd.USRCLDEN:
                                                // Only an exact match with cON ticks the box. Every
                                                // other value, including an empty reply, clears it.
                                                if (v == cON)
                                                {
                                                    chbFenrinixCloudEnable.Checked = true;
                                                }
                                                else
                                                {
                                                    chbFenrinixCloudEnable.Checked = false;
                                                }
                                                break;
                                            case Cmd.CLOUDNODE:
                                                // If the first field is cOFF, node cloud is off. If
                                                // it is "TRANS", cloud transfer is ticked. Any other
                                                // value ticks edge. These two boxes are only ever
                                                // set to true here, never cleared.
                                                string[] enode = v.Split(',');
                                                if (enode[0] == cOFF)
                                                {
                                                    chbNodeCloud.Checked = false;
                                                }
                                                else
                                                {
                                                    chbNodeCloud.Checked = true;
                                                    // The "TRANS" comparison is exact, so the same word
                                                    // in lower case ticks chbEdge instead.
                                                    if (enode[0] == "TRANS")
                                                    {
                                                        chbCloudTran.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbEdge.Checked = true;
                                                    }
                                                }
                                                break;
                                            // Pending queries are trimmed to match the radio mode.
                                            // For "0", the LBTRADIOFEQ query is dropped. The
                                            // MQTTCERTIFORMKEY query is also dropped unless both
                                            // cloud checkboxes are already ticked, so this depends
                                            // on the USRCLOUDENABLE and NODECLOUD replies having
                                            // been parsed before this one. Any other value drops
                                            // the DESNODEADDR query instead.
                                            case Cmd.NWMODE:
                                                // The comparison is with the exact string "0". An
                                                // empty reply or any other text takes the else
                                                // branch.
                                                if (v == "0")
                                                {
                                                    rdBtnNoZW.Checked = true;
                                                    // In mode 0, the pending WMODE query is taken out of
                                                    // the queue, so its reply never arrives to set the
                                                    // mode radio buttons.
                                                    var new2orderobject = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.WMODE);
                                                    OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                    // This reads chbFenrinixCloudEnable and chbNodeCloud
                                                    // as they are at this moment. They hold the USRCLDEN
                                                    // and CLOUDNODE results only if those replies were
                                                    // handled before this one. Otherwise their current
                                                    // state, whatever set it, decides whether the SEVIP
                                                    // query survives.
                                                    if (!chbFenrinixCloudEnable.Checked || !chbNodeCloud.Checked)
                                                    {
                                                        // A SEVIP query removed here is never sent, so its
                                                        // reply never reaches the early return for SEVIP at
                                                        // the top of the method.
                                                        new2orderobject = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.SEVIP);
                                                        OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                    }
                                                }
                                                else
                                                {
                                                    rdBtnZw.Checked = true;
                                                    // Any other mode removes the TTMODE query instead.
                                                    // TTMODE and WMODE both set rdbtnBCTran and
                                                    // rdbtnDesignatedNode, so after either removal only
                                                    // one of them can fill those buttons.
                                                    var new2orderobject = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.TTMODE);
                                                    OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                }
                                                break;
                                            case Cmd.TTMODE:
                                                // Only "0" selects broadcast. Every other value,
                                                // including an empty reply, selects the designated
                                                // node.
                                                if (v == "0")
                                                {
                                                    rdbtnBCTran.Checked = true;

                                                }
                                                else
                                                {
                                                    rdbtnDesignatedNode.Checked = true;
                                                }
                                                break;
                                            case Cmd.WMODE:
                                                // "0", "1" and "2" each pick one radio button. Other
                                                // values change nothing.
                                                if (v == "0")
                                                {
                                                    rdbtnBCTran.Checked = true;
                                                }
                                                else if (v == "1")
                                                {
                                                    rdbtnDesignatedNode.Checked = true;
                                                }
                                                else if (v == "2")
                                                {
                                                    rdbtnVolReport.Checked = true;
                                                }
                                                break;
                                            case Cmd.LOWPWR:
                                                // Only field 0 is read. Split always yields at least
                                                // one element, so this cannot throw, even on an
                                                // empty reply.
                                                string[] activeEnable = v.Split(',');
                                                // Field 0 is upper-cased before the comparison. Any
                                                // casing of the on value therefore matches, provided
                                                // cON itself is upper-case.
                                                if (activeEnable[0].ToUpper() == cON)
                                                {
                                                    chbNodeLowPower.Checked = true;
                                                }
                                                else
                                                {
                                                    chbNodeLowPower.Checked = false;
                                                }
                                                break;
                                            case Cmd.RPTRET:
                                                // At least two fields are needed. Field 0 is the
                                                // switch and field 1 is the resend time.
                                                string[] resend = v.Split(',');
                                                // Only an exact cOFF clears the box. Any other text,
                                                // the empty string included, ticks it.
                                                if (resend[0] == cOFF)
                                                {
                                                    chbResend.Checked = false;
                                                }
                                                else
                                                {
                                                    chbResend.Checked = true;
                                                }
                                                txtResendTime.Text = resend[1];
                                                break;
                                            case Cmd.UPWID:
                                                // UPWID, LRHEART and LBT all upper-case the value
                                                // before comparing. Each box is ticked only on a
                                                // match with cON and is cleared otherwise.
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbCarryID.Checked = true;
                                                }
                                                else
                                                {
                                                    chbCarryID.Checked = false;
                                                }
                                                break;
                                            case Cmd.LRHEART:
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbHearted.Checked = true;
                                                }
                                                else
                                                {
                                                    chbHearted.Checked = false;
                                                }
                                                break;
                                            case Cmd.LBT:
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbLBT.Checked = true;
                                                }
                                                else
                                                {
                                                    chbLBT.Checked = false;
                                                }
                                                break;
                                            case Cmd.LROFFLINE:
                                                txtOfflineCheck.Text = v;
                                                break;
                                            case Cmd.RPTCYCLE:
                                                txtReport.Text = v;
                                                break;
                                            case Cmd.RPTNUM:
                                                txtNodeNum.Text = v;
                                                break;
                                            case Cmd.PNUM:
                                                // Only "1" selects single channel. Every other
                                                // value, including an empty one, selects dual
                                                // channel.
                                                if (v == "1")
                                                {
                                                    rdbtnSingleCh.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnDualCh.Checked = true;
                                                }
                                                break;
                                            case Cmd.CH1:
                                                txtChannel1Rate.Text = v;
                                                break;
                                            case Cmd.SPD1:
                                                // FindString matches the start of an item and
                                                // ignores case. When nothing matches, this falls
                                                // back to the first entry.
                                                int index = cmbChannel1Speed.FindString(v);
                                                if (index == -1)
                                                {
                                                    index = 0;
                                                }
                                                // Because of the fallback, an unknown speed never
                                                // clears the selection. The first entry is shown
                                                // instead.
                                                cmbChannel1Speed.SelectedIndex = index;
                                                break;
                                            case Cmd.PWR1:
                                                // The power combo uses the same prefix match and the
                                                // same fallback to entry 0.
                                                index = cmbChannel1Power.FindString(v);
                                                if (index == -1)
                                                {
                                                    index = 0;
                                                }
                                                cmbChannel1Power.SelectedIndex = index;
                                                break;
                                            case Cmd.FEC1:
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbChannel1Fec.Checked = true;
                                                }
                                                else
                                                {
                                                    chbChannel1Fec.Checked = false;
                                                }
                                                break;
                                            case Cmd.CH2:
                                                txtChannel2Rate.Text = v;
                                                break;
                                            case Cmd.SPD2:
                                                // Here a failed match gives -1, which clears the
                                                // selection.
                                                index = cmbChannel2Speed.FindString(v);
                                                cmbChannel2Speed.SelectedIndex = index;
                                                break;
                                            case Cmd.PWR2:
                                                index = cmbChannel2Power.FindString(v);
                                                // As with SPD2, there is no fallback. A power value
                                                // that matches no item leaves cmbChannel2Power with
                                                // no selection.
                                                cmbChannel2Power.SelectedIndex = index;
                                                break;
                                            case Cmd.FEC2:
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbChannel2Fec.Checked = true;
                                                }
                                                else
                                                {
                                                    chbChannel2Fec.Checked = false;
                                                }
                                                break;
                                            case Cmd.UART:
                                                // The fields are baud rate, data bits, stop bits and
                                                // parity. Parity is trimmed because it is the last
                                                // field and can carry trailing whitespace. Any field
                                                // that matches no item clears that combo box.
                                                string[] array = v.Split(',');

                                                // FindString returns the first item that starts with
                                                // the text, so item order decides which entry wins
                                                // when several items share a prefix. For example, a
                                                // field "1" picks the first item beginning with "1".
                                                cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(array[0]);
                                                cmbData.SelectedIndex = cmbData.FindString(array[1]);
                                                // Reading array[1] to array[3] needs at least four
                                                // fields. A shorter reply throws on the first
                                                // missing field, after the combo boxes before it
                                                // have already been set.
                                                cmbStop.SelectedIndex = cmbStop.FindString(array[2]);
                                                cmbCheck.SelectedIndex = cmbCheck.FindString(array[3].Trim());
                                                break;
                                            case Cmd.E:
                                                // The value is upper-cased first, and chbE is ticked
                                                // only on a match with cON.
                                                if (v.ToUpper() == cON)
                                                {
                                                    chbE.Checked = true;
                                                }
                                                else
                                                {
                                                    chbE.Checked = false;
                                                }
                                                break;
                                            case Cmd.DHCP:
                                                // Index 0 is DHCP and index 1 is the other address
                                                // type. Any value other than cON selects index 1.
                                                if (v.ToUpper() == cON)
                                                {
                                                    cmbIPAddrType.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cmbIPAddrType.SelectedIndex = 1;
                                                }
                                                break;
                                            case Cmd.MASK:
                                                txtSubnetMask.Text = v;
                                                break;
                                            case Cmd.GW:
                                                txtGateWayAddr.Text = v;
                                                break;
                                            case Cmd.NETIFPRI:
                                                // Only the exact, case-sensitive "ETH" selects
                                                // network first. Anything else, including an empty
                                                // reply, selects 4G first.
                                                if (v == "ETH")
                                                {
                                                    rdbtnNetFirst.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtn4GFirst.Checked = true;
                                                }
                                                break;
                                            case Cmd.NETMODE:
                                                // Both comparisons upper-case v, so "net" also
                                                // selects network. A value that is neither leaves
                                                // both radio buttons as they were.
                                                if (v.ToUpper() == "NET")
                                                {
                                                    rdbtnNet.Checked = true;
                                                }
                                                else if (v.ToUpper() == "SRL")
                                                {
                                                    rdbtnSP.Checked = true;
                                                }
                                                break;
                                            case Cmd.OPTION:
                                                // "1" selects serial. Otherwise network is selected,
                                                // and "0", "2" and "3" map to NetMode 0, 1 and 2.
                                                // For example, "2" checks MQTT and sets NetMode to
                                                // 1. Other values set only network.
                                                if (v.ToUpper() == "1")
                                                {
                                                    // Serial mode does not touch NetMode or the socket,
                                                    // MQTT and cloud radio buttons. Those keep their
                                                    // earlier state.
                                                    rdbtnSP.Checked = true;
                                                }
                                                else
                                                {
                                                    rdbtnNet.Checked = true;
                                                    if (v.ToUpper() == "0")
                                                    {
                                                        rdbtnSocket.Checked = true;
                                                        // NetMode changes only for "0", "2" and "3". For "1"
                                                        // and for unknown values, it keeps its earlier
                                                        // value.
                                                        NetMode = 0;
                                                    }
                                                    else if (v.ToUpper() == "2")
                                                    {
                                                        rdbtnMqtt.Checked = true;
                                                        NetMode = 1;
                                                    }
                                                    else if (v.ToUpper() == "3")
                                                    {
                                                        rdbtnAliCloud.Checked = true;
                                                        NetMode = 2;
                                                    }
                                                }
                                                break;
                                            case Cmd.LOCALEDGE:
                                                // LOCALEDGE and the EDGEJSON cases below compare v
                                                // with cON exactly, without upper-casing, so case
                                                // matters. Each box is ticked on a match and cleared
                                                // otherwise.
                                                if (v == cON)
                                                {
                                                    chbLOCALEDGE.Checked = true;
                                                }
                                                else
                                                {
                                                    chbLOCALEDGE.Checked = false;
                                                }
                                                break;
                                            case Cmd.EDGEJSONDIR:
                                                if (v == cON)
                                                {
                                                    chbEDGEJSONDIR.Checked = true;
                                                }
                                                else
                                                {
                                                    chbEDGEJSONDIR.Checked = false;
                                                }
                                                break;
                                            case Cmd.EDGEJSONCON:
                                                if (v == cON)
                                                {
                                                    chbEDGEJSONCON.Checked = true;
                                                }
                                                else
                                                {
                                                    chbEDGEJSONCON.Checked = false;
                                                }
                                                break;
                                            case Cmd.EDGEJSONRSSI:
                                                if (v == cON)
                                                {
                                                    chbEDGEJSONRSSI.Checked = true;
                                                }
                                                else
                                                {
                                                    chbEDGEJSONRSSI.Checked = false;
                                                }
                                                break;
                                            case Cmd.EDGEJSONTIME:
                                                if (v == cON)
                                                {
                                                    chbEDGEJSONTIME.Checked = true;
                                                }
                                                else
                                                {
                                                    chbEDGEJSONTIME.Checked = false;
                                                }
                                                break;
                                            case Cmd.EDGEJSONVER:
                                                if (v == cON)
                                                {
                                                    chbEDGEJSONVER.Checked = true;
                                                }
                                                else
                                                {
                                                    chbEDGEJSONVER.Checked = false;
                                                }
                                                break;
                                            case Cmd.SOCKEN:
                                                // Every comma splits, so a reply with a third field
                                                // fails the length check below and leaves both
                                                // socket boxes unchanged.
                                                string[] socketEnable = v.Split(',');
                                                // Exactly two fields are needed, one for socket A
                                                // and one for socket B. Any other count changes
                                                // nothing.
                                                if (socketEnable.Length == 2)
                                                {
                                                    // Each field is upper-cased and judged on its own. A
                                                    // reply whose first field matches cON and whose
                                                    // second does not ticks socket A and clears socket
                                                    // B.
                                                    if (socketEnable[0].ToUpper() == cON)
                                                    {
                                                        chbSocketAEnable.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSocketAEnable.Checked = false;
                                                    }
                                                    if (socketEnable[1].ToUpper() == cON)
                                                    {
                                                        chbSockBEnable.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSockBEnable.Checked = false;
                                                    }
                                                }
                                                break;
                                            // The reply has four fields: mode, server IP, server
                                            // port and local port. Any other field count leaves
                                            // the form unchanged. TCPC drops the SOCKETAHTBS query
                                            // and any other mode drops SOCKETAHTBA. Both heartbeat
                                            // replies fill the same controls, so only the one
                                            // matching the mode is kept.
                                            case Cmd.SOCKA:
                                                // Every comma splits, so if any of the four values
                                                // itself contains a comma, the length check fails
                                                // and the whole reply is ignored.
                                                string[] socketSocket = v.Split(',');
                                                if (socketSocket.Length == 4)
                                                {
                                                    // Field 0 is upper-cased, so "tcpc" also counts as
                                                    // client mode. Any other mode text, including an
                                                    // empty one, counts as server.
                                                    if (socketSocket[0].ToUpper() == "TCPC")
                                                    {
                                                        rdbtnTcpclient.Checked = true;
                                                        // In client mode, the SOCKHEARTAS query is removed,
                                                        // leaving SOCKHEARTAC to fill the heartbeat
                                                        // controls. This only takes effect if the SOCKA
                                                        // reply is handled before those queries are sent.
                                                        var new2orderobject = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.SOCKHEARTAS);
                                                        OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                    }
                                                    else
                                                    {
                                                        rdbtnTcpServer.Checked = true;
                                                        // In server mode, the SOCKHEARTAC query is removed
                                                        // and SOCKHEARTAS is kept.
                                                        var new2orderobject = OrderCmd.lisSendOrders.Find(tx => tx.ordercmd == Cmd.SOCKHEARTAC);
                                                        OrderCmd.lisSendOrders.Remove(new2orderobject);
                                                    }


                                                    // Fields 1 and 2 are copied as text, with no check
                                                    // of their format.
                                                    txtServerIp.Text = socketSocket[1];
                                                    txtServerPort.Text = socketSocket[2];
                                                    if (rdbtnTcpclient.Checked)
                                                    {
                                                        // This branch uses rdbtnTcpclient, which was just
                                                        // set from field 0. A local port above 65535 selects
                                                        // entry 0. Otherwise entry 1 is selected and its
                                                        // text replaced with the port, for example "4001"
                                                        // gives entry 1 with text "4001". A non-numeric
                                                        // field makes int.Parse throw.
                                                        if (int.Parse(socketSocket[3]) > UInt16.MaxValue)
                                                        {
                                                            cmbLocalPort.SelectedIndex = 0;
                                                        }
                                                        else
                                                        {
                                                            cmbLocalPort.SelectedIndex = 1;
                                                            cmbLocalPort.Text = socketSocket[3];
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // In server mode, the local port goes into
                                                        // txtSockALocalPort as plain text, with no parsing
                                                        // and no range check. A non-numeric port does not
                                                        // throw on this path.
                                                        txtSockALocalPort.Text = socketSocket[3];
                                                    }
                                                }
                                                break;
                                            case Cmd.SOCKREGAC:
                                                string[] regPacket = v.Split(',');
                                                // Exactly two fields are needed: the switch and the
                                                // registration info.
                                                if (regPacket.Length == 2)
                                                {
                                                    // Field 0 is upper-cased before it is compared with
                                                    // cON. Field 1 is shown as text. A registration text
                                                    // that itself contains a comma gives more than two
                                                    // fields and is ignored.
                                                    if (regPacket[0].ToUpper() == cON)
                                                    {
                                                        chbRegPack.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbRegPack.Checked = false;
                                                    }
                                                    txtRegInfo.Text = regPacket[1];
                                                }
                                                break;
                                            case Cmd.SOCKHEARTAC:
                                                // Three fields are read: the switch, the cycle and
                                                // the info. Fewer fields throw.
                                                string[] heartPacket = v.Split(',');
                                                // SOCKHEARTAC and SOCKHEARTAS write the same three
                                                // controls in the same way. Which of them runs is
                                                // decided by the SOCKA reply removing the other
                                                // query.
                                                if (heartPacket[0].ToUpper() == cON)
                                                {
                                                    chbHeartPack.Checked = true;
                                                }
                                                else
                                                {
                                                    chbHeartPack.Checked = false;
                                                }
                                                txtSockaHeartCycle.Text = heartPacket[1];
                                                txtHeartInfo.Text = heartPacket[2];
                                                break;
                                            case Cmd.SOCKHEARTAS:
                                                heartPacket = v.Split(',');
                                                if (heartPacket[0].ToUpper() == cON)
                                                {
                                                    chbHeartPack.Checked = true;
                                                }
                                                else
                                                {
                                                    chbHeartPack.Checked = false;
                                                }
                                                txtSockaHeartCycle.Text = heartPacket[1];
                                                txtHeartInfo.Text = heartPacket[2];
                                                break;

                                            case Cmd.SOCKSSLAC:
                                                // An empty reply means index 0. Otherwise the number
                                                // is used directly as both the combo index and SSLA,
                                                // so "1" selects entry 1.
                                                if (string.IsNullOrEmpty(v))
                                                {
                                                    cmbSSL.SelectedIndex = 0;
                                                    SSLA = 0;
                                                }
                                                else
                                                {
                                                    // Int32.Parse throws on non-numeric text. A number
                                                    // outside the combo's item range makes the
                                                    // SelectedIndex setter throw before SSLA is
                                                    // assigned.
                                                    cmbSSL.SelectedIndex = Int32.Parse(v);
                                                    SSLA = Int32.Parse(v);
                                                }

                                                break;
                                            case Cmd.SOCKRECONAC:

                                                // Field 0 is the switch and field 1 is the timeout.
                                                string[] recon = v.Split(',');
                                                // The switch is compared exactly with cON, without
                                                // upper-casing. Field 1 must exist, so a reply
                                                // without a comma throws when recon[1] is read.
                                                if (recon[0] == cON)
                                                {
                                                    chbNoDataRecon.Checked = true;
                                                }
                                                else
                                                {
                                                    chbNoDataRecon.Checked = false;
                                                }
                                                txtNoDataReConnectTimeout.Text = recon[1];
                                                break;
                                            case Cmd.SOCKREBOOT:
                                                string[] restart = v.Split(',');
                                                // The layout matches SOCKRECONAC. Field 0 is the
                                                // switch, compared exactly with cON, and field 1 is
                                                // the timeout shown in txtNoDataReStartTimeout.
                                                if (restart[0] == cON)
                                                {
                                                    chbNoDataRestart.Checked = true;
                                                }
                                                else
                                                {
                                                    chbNoDataRestart.Checked = false;
                                                }
                                                txtNoDataReStartTimeout.Text = restart[1];
                                                break;
                                            case Cmd.SOCKREGBC:
                                                string[] bRegPacket = v.Split(',');
                                                // Socket B's registration reply follows the socket A
                                                // rule: exactly two fields, with the switch
                                                // upper-cased. Any other field count changes
                                                // nothing.
                                                if (bRegPacket.Length == 2)
                                                {
                                                    if (bRegPacket[0].ToUpper() == cON)
                                                    {
                                                        chbSockbRegPacket.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        chbSockbRegPacket.Checked = false;
                                                    }
                                                    txtSockBRegInfo.Text = bRegPacket[1];
                                                }
                                                break;
                                            case Cmd.SOCKHEARTBC:
                                                string[] bHeartPacket = v.Split(',');
                                                // Socket B's heartbeat needs three fields, like
                                                // socket A's, but fills its own controls. No pending
                                                // query is removed for it.
                                                if (bHeartPacket[0].ToUpper() == cON)
                                                {
                                                    chbSockbHeartPacket.Checked = true;
                                                }
                                                else
                                                {
                                                    chbSockbHeartPacket.Checked = false;
                                                }
                                                txtSockbHeartCycle.Text = bHeartPacket[1];
                                                txtSockBHeartInfo.Text = bHeartPacket[2];
                                                break;
                                            case Cmd.MODBUS:
                                                // The two fields are the Modbus switches for socket
                                                // A and socket B, in that order.
                                                string[] modbusTcprtu = v.Split(',');
                                                // Both fields are compared exactly with cON. A reply
                                                // without a comma throws when field 1 is read, after
                                                // field 0 has already set the socket A box.
                                                if (modbusTcprtu[0] == cON)
                                                {
                                                    chbModbusTcprtu.Checked = true;
                                                }
                                                else
                                                {
                                                    chbModbusTcprtu.Checked = false;
                                                }
                                                if (modbusTcprtu[1] == cON)
                                                {
                                                    chbSockbModbusTcprtu.Checked = true;
                                                }
                                                else
                                                {
                                                    chbSockbModbusTcprtu.Checked = false;
                                                }
                                                break;
                                            case Cmd.SOCKB:
                                                string[] bSocket = v.Split(',');
                                                if (bSocket.Length == 4)
                                                {

                                                    txtSockBServerIp.Text = bSocket[1];
                                                    txtSockBServerPort.Text = bSocket[2];
                                                    // Field 0 is not read for socket B. The local port
                                                    // rule is the same as for socket A: above 65535
                                                    // selects entry 0, otherwise entry 1 with the port
                                                    // as text.
                                                    if (Int32.Parse(bSocket[3]) > UInt16.MaxValue)
                                                    {
                                                        cmbSockBLocalPort.SelectedIndex = 0;
                                                    }
                                                    else
                                                    {
                                                        cmbSockBLocalPort.SelectedIndex = 1;
                                                        cmbSockBLocalPort.Text = bSocket[3];
                                                    }
                                                }
                                                break;
                                            case Cmd.SOCKSSLBC:
                                                // This uses the same rule as socket A: empty means
                                                // 0, and otherwise the number is both the index and
                                                // SSLB.
                                                if (string.IsNullOrEmpty(v))
                                                {

                                                    cmbSockBSSL.SelectedIndex = 0;
                                                    SSLB = 0;
                                                }
                                                else
                                                {

                                                    // The rule and the throw cases are the same as for
                                                    // socket A's SSL reply, applied to cmbSockBSSL and
                                                    // SSLB.
                                                    cmbSockBSSL.SelectedIndex = Int32.Parse(v);
                                                    SSLB = Int32.Parse(v);
                                                }

                                                break;
                                            case Cmd.SOCKRECONBC:
                                                string[] bRecon = v.Split(',');
                                                // Field 0 is compared exactly with cON. Field 1
                                                // fills the socket B reconnect timeout, so a reply
                                                // without a comma throws there.
                                                if (bRecon[0] == cON)
                                                {
                                                    chbSockbNodataRecon.Checked = true;
                                                }
                                                else
                                                {
                                                    chbSockbNodataRecon.Checked = false;
                                                }
                                                txtSockBNoDataReConnectTimeout.Text = bRecon[1];
                                                break;
                                            case Cmd.MQTTVER:
                                                // "3" selects entry 0. Any other version selects
                                                // entry 1.
                                                if (v == "3")
                                                {
                                                    cmbMqttVer.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cmbMqttVer.SelectedIndex = 1;
                                                }
                                                break;
                                            case Cmd.MQTTSER:
                                                // Host is the first field and port is the last. With
                                                // only one field, both boxes get the same text.
                                                string[] mqIp = v.Split(',');
                                                // For "host,1883", the IP box gets "host" and the
                                                // port box gets "1883". Any fields between the first
                                                // and the last are not shown.
                                                txtMqttServerIp.Text = mqIp[0];
                                                txtMqttServerPort.Text = mqIp[mqIp.Length - 1];
                                                break;
                                            case Cmd.MQTTCID:
                                                txtMqttID.Text = v;
                                                break;
                                            case Cmd.MQTTUSER:
                                                txtUserName.Text = v;
                                                break;
                                            case Cmd.MQTTPSW:
                                                txtMqttPwd.Text = v;
                                                break;
                                            case Cmd.MQTTQOS:
                                                // The QoS number is used directly as the combo
                                                // index, so "0" to "2" select entries 0 to 2.
                                                cmbMqttQos.SelectedIndex = int.Parse(v);
                                                break;
                                            case Cmd.MQTTSSL:
                                                // Empty means index 0. Otherwise the number is both
                                                // the index and SSLMQTT.
                                                if (string.IsNullOrEmpty(v))
                                                {
                                                    cmbMqttSSL.SelectedIndex = 0;
                                                    SSLMQTT = 0;

                                                }
                                                else
                                                {
                                                    // The throw cases match the socket SSL replies.
                                                    // Non-numeric text, or an index beyond the items,
                                                    // fails before SSLMQTT is set.
                                                    cmbMqttSSL.SelectedIndex = Int32.Parse(v);
                                                    SSLMQTT = Int32.Parse(v);
                                                }

                                                break;
                                            case Cmd.MQTTSUB:
                                                // A subscription reply spans several lines. CRLF is
                                                // turned into '|' before splitting, and exactly 11
                                                // pieces are required. Piece 0 is the header and
                                                // pieces 1 to 10 are slots of the form "n,topic".
                                                // Slot i goes into txtSubTopic{i}. Any other piece
                                                // count leaves the topic boxes unchanged.
                                                string[] sub = v.Substring(0, v.Length).Replace("\r\n", "|").Split('|');

                                                // The pieces come from splitting on "|" after the
                                                // CRLF swap, so a "|" inside a topic also splits it.
                                                // A trailing CRLF adds an empty twelfth piece, and
                                                // then no box is filled.
                                                if (sub.Count() == 11)
                                                {
                                                    for (int i = 1; i < 11; i++)
                                                    {
                                                        // Every comma splits. For "3,a/b", subItem[1] is
                                                        // "a/b", but a topic that contains a comma is cut at
                                                        // its first comma. A piece with no comma throws when
                                                        // subItem[1] is read below.
                                                        string[] subItem = sub[i].Split(',');
                                                        // The control name is built from i, giving
                                                        // txtSubTopic1 to txtSubTopic10 in slot order.
                                                        string ctrlStr = "txtSubTopic" + i.ToString();
                                                        // Passing true searches nested child controls too,
                                                        // so the boxes can sit inside panels or tabs. Only
                                                        // the first match is used.
                                                        Control[] ctrs = this.Controls.Find(ctrlStr, true);
                                                        // Each matched slot rewrites the MQTTSUB param with
                                                        // its own index i, but always with sub[1], the text
                                                        // of piece 1. With all ten boxes present, the param
                                                        // ends as "10," followed by piece 1.
                                                        if (
                                                            ctrs.Length != 0 &&
                                                            ctrs[0] is TextBox)
                                                        {
                                                            ((TextBox)ctrs[0]).Text = subItem[1];
                                                            // Find can be relied on here, because the MQTTSUB
                                                            // entry was added to lisqueryParams earlier in this
                                                            // same callback. The param is rewritten on every
                                                            // matched slot, so the value from the last matched
                                                            // slot is what remains.
                                                            publicFun.lisqueryParams.Find
                                                                (tx =>
                                                                    tx.cmd == Cmd.MQTTSUB)
                                                                    .param = string.Format("{0},{1}",
                                                                    i.ToString(),
                                                                    sub[1]);
                                                        }
                                                    }
                                                }
                                                break;
                                            case Cmd.MQTTPUB:
                                                // This is the same 11-piece layout as the
                                                // subscription reply. Slots 1 to 10 go into
                                                // txtMqttPublishTopic1 to txtMqttPublishTopic10. A
                                                // slot without a comma throws when subItem[1] is
                                                // read.
                                                string[] pubStrs = v.Substring(0, v.Length).Replace("\r\n", "|").Split('|');
                                                if (pubStrs.Count() == 11)
                                                {
                                                    for (int i = 1; i < 11; i++)
                                                    {
                                                        // Each publish slot is split on commas in the same
                                                        // way, so a publish topic that contains a comma is
                                                        // cut at its first comma.
                                                        string[] subItem = pubStrs[i].Split(',');
                                                        string ctrlStr = "txtMqttPublishTopic" + i.ToString();
                                                        // The control is looked up here for the type check,
                                                        // and looked up again by name for the assignment.
                                                        Control[] ctrs = this.Controls.Find(ctrlStr, true);
                                                        if (
                                                            ctrs.Length != 0 &&
                                                            ctrs[0] is TextBox)
                                                        {
                                                            ((TextBox)this.Controls.Find(ctrlStr, true)[0]).Text = subItem[1];
                                                            // As with MQTTSUB, the stored MQTTPUB param becomes
                                                            // the slot index i followed by pubStrs[1], so it
                                                            // ends with the index of the last matched slot.
                                                            publicFun.lisqueryParams.Find
                                                                (tx =>
                                                                    tx.cmd == Cmd.MQTTPUB)
                                                                    .param = string.Format("{0},{1}",
                                                                    i.ToString(),
                                                                    pubStrs[1]);
                                                        }
                                                    }
                                                }
                                                break;
                                            case Cmd.MQTTREBOOT:
                                                string[] mqttReboot = v.Split(',');
                                                // The two radio buttons are set explicitly as a
                                                // pair. Field 1 holds the reboot time.
                                                if (mqttReboot[0] == cON)
                                                {
                                                    rbMQTTREBOOTON.Checked = true;
                                                    rbMQTTREBOOTOFF.Checked = false;
                                                }
                                                else
                                                {
                                                    rbMQTTREBOOTON.Checked = false;
                                                    rbMQTTREBOOTOFF.Checked = true;
                                                }
                                                txtMQTTREBOOT.Text = mqttReboot[1];
                                                break;

                                            case Cmd.ALIREGION:
                                                txtAliArea.Text = v;
                                                break;
                                            case Cmd.ALIPRODKEY:
                                                txtAliProductKey.Text = v;
                                                break;
                                            case Cmd.ALIDEVNAME:
                                                txtAliDevName.Text = v;
                                                break;
                                            case Cmd.ALIDEVSCRT:
                                                txtDevPwd.Text = v;
                                                break;
                                            case Cmd.ALIHOST:
                                                txtMqttHost.Text = v;
                                                break;
                                            case Cmd.ALISUB:
                                                // This is the same 11-piece layout, filling
                                                // txtAliSubTopic1 to txtAliSubTopic10. Boxes that
                                                // cannot be found, or are not TextBoxes, are
                                                // skipped.
                                                string[] subStrs = v.Substring(0, v.Length).Replace("\r\n", "|").Split('|');

                                                // The same 11-piece rule applies here. Any other
                                                // count leaves every txtAliSubTopic box unchanged.
                                                if (subStrs.Count() == 11)
                                                {
                                                    for (int i = 1; i < 11; i++)
                                                    {
                                                        string[] subItem = subStrs[i].Split(',');
                                                        string ctrlStr = "txtAliSubTopic" + i.ToString();
                                                        Control[] ctrs = this.Controls.Find(ctrlStr, true);
                                                        if (
                                                            ctrs.Length != 0 &&
                                                            ctrs[0] is TextBox)
                                                        {
                                                            ((TextBox)this.Controls.Find(ctrlStr, true)[0]).Text = subItem[1];
                                                            // The ALISUB param is likewise rewritten for each
                                                            // matched slot, as i followed by subStrs[1].
                                                            publicFun.lisqueryParams.Find
                                                                (tx =>
                                                                    tx.cmd == Cmd.ALISUB)
                                                                    .param = string.Format("{0},{1}",
                                                                    i.ToString(),
                                                                    subStrs[1]);
                                                        }

                                                    }
                                                }
                                                break;
                                            case Cmd.ALIPUB:
                                                // This is the same 11-piece layout, filling
                                                // txtAliPubTopic1 to txtAliPubTopic10.
                                                string[] pubStr = v.Substring(0, v.Length).Replace("\r\n", "|").Split('|');

                                                // The same 11-piece rule applies to the
                                                // txtAliPubTopic boxes. A piece with no comma throws
                                                // when subItem[1] is read.
                                                if (pubStr.Count() == 11)
                                                {
                                                    for (int i = 1; i < 11; i++)
                                                    {
                                                        string[] subItem = pubStr[i].Split(',');
                                                        string ctrlStr = "txtAliPubTopic" + i.ToString();
                                                        Control[] ctrs = this.Controls.Find(ctrlStr, true);
                                                        if (
                                                            ctrs.Length != 0 &&
                                                            ctrs[0] is TextBox)
                                                        {
                                                            ((TextBox)this.Controls.Find(ctrlStr, true)[0]).Text = subItem[1];
                                                            // The ALIPUB param ends as the index of the last
                                                            // matched slot followed by pubStr[1].
                                                            publicFun.lisqueryParams.Find
                                                                (tx =>
                                                                    tx.cmd == Cmd.ALIPUB)
                                                                    .param = string.Format("{0},{1}",
                                                                    i.ToString(),
                                                                    pubStr[1]);
                                                        }
                                                    }
                                                }
                                                break;
                                            case Cmd.CLOUDGWHEART:
                                                txtGateWayHeartCycle.Text = v;
                                                break;
                                            case Cmd.CLOUDNODEHEART:
                                                txtNodeHeartCycle.Text = v;
                                                break;
                                            case Cmd.PASSTIME:
                                                // The value is extracted again and CRLF removed
                                                // before parsing. The reply is 1-based and the combo
                                                // is 0-based, so "3" selects index 2. "0" gives -1,
                                                // which clears the selection.
                                                v = ParseQueryRcv(sRcv, "+" + Cmd.PASSTIME + ":");
                                                v = v.Replace("\r\n", "");
                                                combLockTime.SelectedIndex = int.Parse(v) - 1;
                                                break;
                                        }

                                        // Removal happens after the controls are filled. The tick
                                        // then sends the next queued command.
                                        OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                        // Here the tick runs on the UI thread, as part of the
                                        // posted callback. If any case above throws, neither this
                                        // removal nor the tick is reached.
                                        tmrSendTimer_Tick(null, null);
                                    }));
                                }

                                // BeginInvoke returns at once, so this method ends with the order
                                // still at the head. A reply that arrives before the callback runs
                                // is classified against the same order again.
                                break;
                            }

                        // A finished result ends the whole batch, so every remaining order is
                        // dropped.
                        case orderStatus.osFailure:
                            {
                                // No tick follows, so nothing more is sent from this path until
                                // something else fills the queue.
                                OrderCmd.lisSendOrders.Clear();
                                break;
                            }
                        // This is the only query status that opens the password dialog.
                        case orderStatus.osERR0:
                            {
                                string pwd;
                                // Cancelling the dialog drops the whole queue. Accepting resets
                                // the status so the order is sent again.
                                bool rrr = MyMessageBox.ShowPasswordDialog(this, out pwd);
                                // The dialog is shown directly on the thread that called this
                                // method, not through BeginInvoke like the success path.
                                if (rrr)
                                {
                                    // The status is reset to osWaitResult before the retry. That
                                    // is the status every order created in this method starts
                                    // with.
                                    currentOrderObject.orderstatus = orderStatus.osWaitResult;
                                    // For any other command, a password order is queued in front
                                    // of it. After the password is accepted, the same command is
                                    // retried.
                                    if (currentOrderObject.ordercmd != Cmd.PASSLOGIN)
                                    {
                                        // The password order has the same shape as the config-mode
                                        // one at the top, but the entered password follows "="
                                        // instead of a fixed value. Entering 1234 gives text that
                                        // ends in "=1234\r\n".
                                        var orderObject = new orderObject
                                        { SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd), orderstatus = orderStatus.osWaitResult, ordertype = orderType.QueryOrder, SentNum = 3, ordercmd = Cmd.PASSLOGIN };
                                        // At index 0, the password order is sent first, and the
                                        // failed order, now at index 1, is retried after it. When
                                        // the password reply succeeds, the query success path
                                        // handles it like any query: it adds a PASSLOGIN entry to
                                        // lisqueryParams, removes the password order and ticks,
                                        // which sends the retried command.
                                        OrderCmd.lisSendOrders.Insert(0, orderObject);
                                    }
                                    else
                                    {
                                        // When the pending order is the password order itself,
                                        // only its text is replaced with the entered password.
                                        currentOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd);
                                    }
                                    // The new head is sent at once. It is either the new password
                                    // order or the password order with its new text.
                                    tmrSendTimer_Tick(null, null);
                                }
                                else
                                {
                                    // Clearing without a tick stops the batch. The order that
                                    // asked for the password is dropped along with the rest.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            }
                        // A rejected command is dropped and the queue moves on.
                        case orderStatus.osERR2:
                            {
                                // Nothing is recorded in lisqueryParams for a rejected query, so
                                // the form and the stored values keep what they had for that
                                // command.
                                OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                tmrSendTimer_Tick(null, null);
                                break;
                            }
                        // After a disconnect, the order is dropped and the tick is still called to
                        // try the next one.
                        case orderStatus.osOther:
                            {
                                // As with a rejection, nothing is recorded and the form is not
                                // changed for this command.
                                OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                tmrSendTimer_Tick(null, null);
                                break;
                            }
                        // Still waiting. The order stays at the head.
                        case orderStatus.osWaitResult:
                            break;
                        default:
                            // A status with no case above leaves the order at the head and the
                            // queue unchanged.
                            break;
                    }
                    break;
                // Save orders are classified by GetSaveOrder and handled entirely on the calling
                // thread. No case in this branch touches the form.
                case orderType.SaveOrder:
                    // Set orders use GetSaveOrder, which classifies the reply to a write.
                    currentOrderObject.orderstatus = oc.GetSaveOrder(sRcv, currentOrderObject.ordercmd.ToString());
                    // This switch has no case for osRequestTimeout and no default, so those
                    // outcomes leave the order at the head with its new status.
                    switch (currentOrderObject.orderstatus)
                    {
                        case orderStatus.osSuccess:
                            {
                                // On a confirmed save, the sent value replaces the stored query
                                // value. It is recovered by stripping "AT+<cmd>=" and CRLF from
                                // the sent text, so "AT+<cmd>=5\r\n" gives "5". A command with no
                                // stored entry is skipped.
                                QueryParam m = publicFun.lisqueryParams.Find(tx => tx.cmd == currentOrderObject.ordercmd);

                                // Find returns the first entry for the command, so if it was
                                // queried more than once, only the oldest entry is updated.
                                // Replace removes every match, so a CRLF inside the sent value is
                                // removed too.
                                if (m != null)
                                {
                                    m.param = currentOrderObject.SentText.Replace(
                                        "AT+" + currentOrderObject.ordercmd.ToString() + "=",
                                        "").Replace("\r\n", "");
                                }

                                // The order is removed only after lisqueryParams is updated. The
                                // tick then sends whatever order is next, write or query.
                                OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                tmrSendTimer_Tick(null, null);
                                break;
                            }
                        // A finished result ends the batch.
                        case orderStatus.osFailure:
                            {
                                // Clearing without a tick stops the batch, and lisqueryParams
                                // keeps the value it held before this write.
                                OrderCmd.lisSendOrders.Clear();
                                break;
                            }
                        // This is the only save status that opens the password dialog.
                        case orderStatus.osERR0:
                            {
                                string pwd;
                                // This is the same password handling as the query path. Cancelling
                                // drops the queue.
                                bool rrr = MyMessageBox.ShowPasswordDialog(this, out pwd);
                                if (rrr)
                                {
                                    // As in the query path, the status is reset to osWaitResult
                                    // before the retry.
                                    currentOrderObject.orderstatus = orderStatus.osWaitResult;
                                    // A password order is queued in front, and the current write
                                    // is retried after it.
                                    if (currentOrderObject.ordercmd != Cmd.PASSLOGIN)
                                    {
                                        // The password order is created as a QueryOrder even here,
                                        // so its reply is classified by GetQueryOrder and handled
                                        // by the query branch.
                                        var orderObject = new orderObject
                                        { SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd), orderstatus = orderStatus.osWaitResult, ordertype = orderType.QueryOrder, SentNum = 3, ordercmd = Cmd.PASSLOGIN };
                                        // The failed write moves to index 1. It is sent again,
                                        // with its original SentText, once the password reply has
                                        // been handled.
                                        OrderCmd.lisSendOrders.Insert(0, orderObject);
                                    }

                                    else
                                    {
                                        // If the waiting save order is itself a PASSLOGIN order,
                                        // its text is rewritten in place with the entered
                                        // password.
                                        currentOrderObject.SentText = string.Format("AT+{0}={1}\r\n", Cmd.PASSLOGIN, pwd);
                                    }
                                    // The head is sent at once rather than on the next timer tick.
                                    tmrSendTimer_Tick(null, null);
                                }
                                else
                                {
                                    // Cancelling empties the queue without a tick, so the write is
                                    // not retried.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            }
                        // A rejected write is dropped and the next order is sent.
                        case orderStatus.osERR2:
                            {
                                // A rejected write leaves lisqueryParams at the value last queried
                                // or saved for that command.
                                OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                tmrSendTimer_Tick(null, null);
                                break;
                            }
                        case orderStatus.osOther:
                            {
                                // osOther is handled like a rejection here: the write is dropped,
                                // nothing is recorded, and the next order is tried.
                                OrderCmd.lisSendOrders.Remove(currentOrderObject);
                                tmrSendTimer_Tick(null, null);
                                break;
                            }
                        // Still waiting. Nothing changes until the next reply.
                        case orderStatus.osWaitResult:
                            {
                                break;
                            }
                    }
                    break;
            }
        }
    }
}
