/*
 * Reads the stored settings of the gateway picked in NetConnectForm.currentDev over UDP and copies
 * each answer into the panel's controls. Every step follows one pattern: oc.NetQuery builds a
 * request from one command and the device MAC, udpSocketDeviceManager.SendWaitRecv sends it and
 * awaits the reply, oc.ParseQueryRcvData turns that reply into a status and a text payload, and on
 * an ok status the payload drives a control and is appended to publicFun.lisqueryParams. Steps run
 * strictly one after another, and a few of them branch on earlier replies or on control states
 * that earlier steps set. The panel fields queryEdgeFlag and setEdgeFlag can stop a run before
 * anything is sent, and queryFlag is only ever cleared here, never set.
 */
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class LG210PanelNew
    {
         #region queryparam
        /// <summary>
        /// Reads the device's stored settings one command at a time and shows them in the form.
        /// Each query is awaited before the next one is sent, so replies never overlap. Every reply
        /// with an ok status is also added to publicFun.lisqueryParams as a command and raw-reply
        /// pair. queryFlag is cleared when the method ends, whichever way it ends.
        /// </summary>
        private async void NetQuery()
        {
            // Every send and every parse sits inside this one try. Because NetQuery is async void,
            // no caller holds a task that could observe an exception, so this block is the only
            // place one can be caught.
            try
            {
                // Querying is refused while an edge file transfer or edge setting is in progress,
                // because those use the same device link.
                if (queryEdgeFlag == true || setEdgeFlag == true)
                {
                    // Passing this as the owner makes the box modal to the panel's window. The
                    // user must close it before the panel takes input again.
                    MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210_H");
                    // Returning here means no request reaches the device and no control changes.
                    // The panel keeps whatever the last completed run showed.
                    return;
                }

                // Each query waits up to 6 seconds for a reply. The trailing 1 is passed unchanged
                // to SendWaitRecv on every call in this method.
                var recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.INMDL, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // ParseQueryRcvData is given the same command that was just sent, and every step
                // below pairs them the same way. From its result only orderStatus and paramData
                // are read anywhere in this method.
                var rcvp = oc.ParseQueryRcvData(recvp, Cmd.INMDL);
                // A new QueryParam is built for every command, so each list entry is a separate
                // object. cmd is set at once, and param is filled only when the reply is ok.
                QueryParam queryParamp = new QueryParam() { cmd = Cmd.INMDL };
                // The text box is updated and the pair recorded only on an ok status. On any other
                // status the field keeps whatever it showed before.
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The version string is shown exactly as received. For example, a reply such
                    // as "1.2-10" is displayed here, and it also hides the cellular fields in the
                    // next step.
                    txtProductVer.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    // Nothing in this method clears publicFun.lisqueryParams. A second run
                    // therefore appends a second set of pairs after the first.
                    publicFun.lisqueryParams.Add(queryParamp);
                }
            

                //获取ICCID
               if( rcvp.paramData.Contains("-10")) //没有模块时，没有网络参数
                {
                    // A version string containing "-10" marks a unit without the cellular module.
                    // Its ICCID, RSSI and system fields are hidden and their two queries are
                    // skipped. This test reads paramData even when the version query did not
                    // return ok.
                    lblICCID.Visible = txtICCID.Visible = false;
                    // Hiding only changes Visible. Text left over from an earlier run stays in
                    // these boxes.
                    lblRSSI.Visible = txtRSSI.Visible = false;
                    lblSystem.Visible = txtSystem.Visible = false;

                }
                else
                {
                    // Visibility is set back to true explicitly, because an earlier run against a
                    // unit that matched "-10" may have hidden these fields.
                    lblICCID.Visible = txtICCID.Visible = true;
                    lblRSSI.Visible = txtRSSI.Visible = true;
                    lblSystem.Visible = txtSystem.Visible = true;


                    // recvp and rcvp are reused by every step, so after each await they hold only
                    // the latest reply. Nothing from an earlier step can be read back through
                    // them.
                    recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ICCID, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                    rcvp = oc.ParseQueryRcvData(recvp, Cmd.ICCID);
                    // Each step replaces queryParamp before testing the status. A failed reply
                    // therefore never leaves a half-filled pair in the list.
                    queryParamp = new QueryParam() { cmd = Cmd.ICCID };
                    if (rcvp.orderStatus == orderStatus.osSuccess)
                    {
                        // The ICCID is shown as received, with no parsing or length check.
                        txtICCID.Text = rcvp.paramData;

                        queryParamp.param = rcvp.paramData;
                        publicFun.lisqueryParams.Add(queryParamp);
                    }


                    // This signal query shares its 6 second wait with all the others. If the
                    // device is unreachable, each step waits up to that limit in turn.
                    recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CSQ, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                    rcvp = oc.ParseQueryRcvData(recvp, Cmd.CSQ);
                    queryParamp = new QueryParam() { cmd = Cmd.CSQ };
                    if (rcvp.orderStatus == orderStatus.osSuccess)
                    {
                        // The signal reply is comma separated: system first, RSSI second. With
                        // fewer than two fields the index throws, and the outer catch then ends
                        // the whole query run at this point.
                        var paramStr = rcvp.paramData.Split(',');

                        // For a reply "LTE,25", txtSystem shows LTE and txtRSSI shows 25. A third
                        // field would be ignored.
                        txtSystem.Text = paramStr[0];
                        txtRSSI.Text = paramStr[1];

                        // The unsplit reply is recorded, not the two fields that were shown.
                        queryParamp.param = rcvp.paramData;
                        publicFun.lisqueryParams.Add(queryParamp);
                    }
                }
              
                //获取M0的固件版本号
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.VER, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The firmware version query runs on every unit, whether or not the cellular
                // module is present.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.VER);
                queryParamp = new QueryParam() { cmd = Cmd.VER };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The text box gets the payload unchanged, so any formatting comes from the
                    // device.
                    txtFwVer.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取网关ID
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GWID, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The gateway ID is read as plain text and shown without any check.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.GWID);
                queryParamp = new QueryParam() { cmd = Cmd.GWID };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // When this reply is not ok, txtGateWayID keeps the text from an earlier run
                    // or its designer default.
                    txtGateWayID.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }
                //获取网关组网ID
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MAC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The address shown from this reply does not change NetConnectForm.currentDev.MAC,
                // which is still used to address every request in this run.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MAC);
                queryParamp = new QueryParam() { cmd = Cmd.MAC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The MAC reply is displayed as the device sent it.
                    txtMacAddr.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //IP地址
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.WANN, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The IP reply is read before the static IP one. The two are shown in separate
                // boxes and do not affect each other.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.WANN);
                queryParamp = new QueryParam() { cmd = Cmd.WANN };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Only the second comma field of the IP reply is shown. The full reply is
                    // still what gets recorded.
                    string[] s = rcvp.paramData.Split(',');

                    // For a reply "a,b" the box shows b. A reply with no comma makes s[1] throw,
                    // and the catch then ends the run before the static IP and every later field
                    // are read.
                    txtIPAddr.Text = s[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //设备静态IP
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GWIP, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The static IP is shown whole, unlike the IP reply above, which is split on
                // commas.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.GWIP);
                queryParamp = new QueryParam() { cmd = Cmd.GWIP };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The static IP box is filled only on an ok status, like every other box here.
                    txtStaticIP.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }


                //获取设备时间
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LTIME, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The device time arrives as text and is not parsed, so any time format the device
                // sends is shown as is.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LTIME);
                queryParamp = new QueryParam() { cmd = Cmd.LTIME };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    txtDeviceTime.Text = rcvp.paramData;
                    // Both the device time and the local time box start from the device's reply.
                    txtLocalTime.Text = rcvp.paramData;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取设备工作模式，主动上报不显示，透明传输只能AT查询
                #region 工作模式设置
                rb2.Checked = true;
                // rb2 is checked before the work mode query so the panel has a defined choice even
                // if this query fails.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.OPTION, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The work mode reply decides which radio group is active. NetMode changes only
                // through the three sub-choices below.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.OPTION);
                queryParamp = new QueryParam() { cmd = Cmd.OPTION };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // res is compared after ToUpper each time. For digit strings this changes
                    // nothing, so the comparisons are exact.
                    string res = rcvp.paramData;
                    // Work mode "1" selects the serial button. Any other value selects the network
                    // button. Then "0", "2" and "3" pick socket, MQTT or cloud and set NetMode to
                    // 0, 1 or 2. Any other value leaves NetMode unchanged.
                    if (res.ToUpper() == "1")
                    {
                        // Checking one radio button in a container unchecks its siblings, so only
                        // the chosen button is set.
                        rdbtnSP.Checked = true;
                    }
                    else
                    {
                        // rdbtnNet is checked first, then one sub-choice. For a reply "5", only
                        // rdbtnNet changes and NetMode keeps whatever value it had before.
                        rdbtnNet.Checked = true;
                        if (res.ToUpper() == "0")
                        {
                            rdbtnSocket.Checked = true;
                            // NetMode holds the reported mode as 0, 1 or 2, not the raw digits
                            // "0", "2" or "3". For example, "3" becomes 2.
                            NetMode = 0;
                        }
                        else if (res.ToUpper() == "2")
                        {
                            rdbtnMqtt.Checked = true;
                            NetMode = 1;
                        }
                        else if (res.ToUpper() == "3")
                        {
                            rdbtnAliCloud.Checked = true;
                            NetMode = 2;
                        }
                    }

                    // The reply is recorded even when it matched none of the known values.
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取网关发送方式
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SERVERCH, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The send method reply is a single digit and sets one of three radio buttons. It
                // does not touch NetMode.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SERVERCH);
                queryParamp = new QueryParam() { cmd = Cmd.SERVERCH };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    // Send method "0", "1" and "2" map to the three radio buttons. Any other value
                    // leaves the previous selection.
                    if (result.ToUpper() == "0")
                    {
                        // The ToUpper calls in this block have no effect on digits, so only
                        // exactly "0", "1" or "2" match.
                        rdbtnPrivateServer.Checked = true;

                    }
                    else if (result.ToUpper() == "1")
                    {
                        rdbtnFenrinixCloud.Checked = true;
                    }
                    else if (result.ToUpper() == "2")
                    {
                        rdbtnAll.Checked = true;
                    }

                    // As elsewhere, the raw reply is stored whether or not a button was changed.
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }


                //获取网关转发方式及附属参数

                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.NWMODE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The forwarding reply decides which of two nested queries follows, so the number
                // of requests in a run depends on it.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.NWMODE);
                queryParamp = new QueryParam() { cmd = Cmd.NWMODE };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // result is reused below for the nested reply. The forwarding value itself is
                    // not kept once the branch is entered.
                    string result = rcvp.paramData;
                    // This reply is recorded before the branch because queryParamp is replaced by
                    // the nested query that follows.
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                    // Forwarding off ("0") leads to the server-send query. Any other value counts
                    // as forwarding on and leads to the send-type query. Only one of the two is
                    // ever sent.
                    if (result == "0")//表示关闭转发
                    {
                        // rdBtnNoZW is checked before the nested query, so it stays checked even
                        // when that query fails.
                        rdBtnNoZW.Checked = true;
                        // TTMODE is sent only on this branch. Its reply drives the same two radio
                        // buttons that the WMODE branch can also set.
                        recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.TTMODE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        rcvp = oc.ParseQueryRcvData(recvp, Cmd.TTMODE);
                        queryParamp = new QueryParam() { cmd = Cmd.TTMODE };
                        if (rcvp.orderStatus == orderStatus.osSuccess)
                        {
                            result = rcvp.paramData;

                            // With forwarding off, every value other than "0" selects the
                            // designated-node button.
                            if (result == "0")
                            {
                                // For "0" rdbtnBCTran is checked. "1", "7" or an empty reply all
                                // select rdbtnDesignatedNode.
                                rdbtnBCTran.Checked = true;
                            }
                            else
                            {
                                rdbtnDesignatedNode.Checked = true;
                            }

                            // The TTMODE pair is recorded after the NWMODE pair, so the list keeps
                            // the order in which the requests were sent.
                            queryParamp.param = rcvp.paramData;
                            publicFun.lisqueryParams.Add(queryParamp);

                        }
                    }
                    else//表示开启转发
                    {
                        // rdBtnZw checked here is read again by the closing server address query,
                        // even if the WMODE query below fails.
                        rdBtnZw.Checked = true;

                        // WMODE replaces TTMODE on this branch. For any one run, the list holds
                        // one of the two, never both.
                        recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.WMODE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        rcvp = oc.ParseQueryRcvData(recvp, Cmd.WMODE);
                        queryParamp = new QueryParam() { cmd = Cmd.WMODE };
                        if (rcvp.orderStatus == orderStatus.osSuccess)
                        {
                            result = rcvp.paramData;

                            // With forwarding on, only "0", "1" and "2" change the selection. Any
                            // other value leaves it as it was.
                            if (result == "0")
                            {
                                rdbtnBCTran.Checked = true;
                            }
                            else if (result == "1")
                            {
                                rdbtnDesignatedNode.Checked = true;
                            }
                            else if (result == "2")//流量统计
                            {
                                // rdbtnVolReport can be selected only through this branch. TTMODE
                                // never selects it.
                                rdbtnVolReport.Checked = true;
                            }

                            queryParamp.param = rcvp.paramData;
                            publicFun.lisqueryParams.Add(queryParamp);

                        }
                    }
                }


                //获取网关低功耗模式
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LOWPWR, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The low power reply may carry more than one field, but only the first one is
                // used.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LOWPWR);
                queryParamp = new QueryParam() { cmd = Cmd.LOWPWR };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Only the first comma field decides the low power box. The rest of the reply
                    // is recorded but not shown.
                    var res = rcvp.paramData.Split(',')[0];
                    // The payload is upper-cased before the compare, so a lower-case reply still
                    // matches as long as cON has no lower-case letters.
                    if (res.ToUpper() == cON)
                    {
                        // Both branches set the box, so after an ok reply it never shows a value
                        // from an earlier run.
                        chbNodeLowPower.Checked = true;
                    }
                    else
                    {
                        chbNodeLowPower.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取本机是否支持重传
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RPTRET, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The resend reply carries two values in one payload and fills two controls.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.RPTRET);
                queryParamp = new QueryParam() { cmd = Cmd.RPTRET };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Resend reply: the ON/OFF flag comes first and the resend time second. The
                    // flag is compared with cOFF, so any value other than cOFF checks the box. A
                    // reply without a comma throws on str[1].
                    string[] str = rcvp.paramData.Split(',');

                    // This is an exact compare with no ToUpper. A reply that differs from cOFF
                    // only in letter case therefore counts as on.
                    if (str[0] == cOFF)
                    {
                        chbResend.Checked = false;
                    }
                    else
                    {
                        chbResend.Checked = true;
                    }

                    // The resend time is shown as text and is not parsed, so any number format
                    // reaches the box unchanged.
                    txtResendTime.Text = str[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //携带ID
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.UPWID, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The carry-ID flag uses the same case-insensitive cON compare as the low power
                // flag.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.UPWID);
                queryParamp = new QueryParam() { cmd = Cmd.UPWID };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        // The check box always takes the latest reply. Anything other than cON,
                        // including an empty payload, unchecks it.
                        chbCarryID.Checked = true;
                    }
                    else
                    {
                        chbCarryID.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);


                }

                //心跳包
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LRHEART, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The heartbeat flag follows the same rule: cON after upper-casing checks the box,
                // and anything else clears it.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LRHEART);
                queryParamp = new QueryParam() { cmd = Cmd.LRHEART };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        chbHearted.Checked = true;
                    }
                    else
                    {
                        chbHearted.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //LBT
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LBT, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The LBT flag is a single value with no comma, so the whole payload is compared.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LBT);
                queryParamp = new QueryParam() { cmd = Cmd.LBT };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        chbLBT.Checked = true;
                    }
                    else
                    {
                        chbLBT.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取离线检测参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LROFFLINE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The offline check value is shown as text, with no split or range check.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LROFFLINE);
                queryParamp = new QueryParam() { cmd = Cmd.LROFFLINE };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string check = rcvp.paramData;
                    txtOfflineCheck.Text = check;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //网关上报参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RPTCYCLE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The report cycle is shown as received. Any unit or number format is whatever the
                // device sends.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.RPTCYCLE);
                queryParamp = new QueryParam() { cmd = Cmd.RPTCYCLE };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string report = rcvp.paramData;

                    txtReport.Text = report;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //节点下线参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.RPTNUM, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The node count is shown as text. A non-numeric reply does no harm here, because
                // nothing parses it.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.RPTNUM);
                queryParamp = new QueryParam() { cmd = Cmd.RPTNUM };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string nodeNum = rcvp.paramData;

                    txtNodeNum.Text = nodeNum;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                #endregion

                //获取RS485双串口模式
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PNUM, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // Serial port mode picks one of two radio buttons and never leaves both unchecked
                // once the reply is ok.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.PNUM);
                queryParamp = new QueryParam() { cmd = Cmd.PNUM };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Only exactly "1" selects single channel. "2", "0" or an empty reply all
                    // select dual.
                    if (rcvp.paramData == "1")//单串口
                    {
                        rdbtnSingleCh.Checked = true;
                    }
                    else//双串口
                    {
                        rdbtnDualCh.Checked = true;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }


                //获取串口1速率
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CH1, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The channel 1 rate goes into a text box, not a combo, so no index lookup is
                // done.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.CH1);
                queryParamp = new QueryParam() { cmd = Cmd.CH1 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    txtChannel1Rate.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }


                //获取网口1空中速率index
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SPD1, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // Speed and power for a channel are mapped to combo items by text match, not by
                // number.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SPD1);
                queryParamp = new QueryParam() { cmd = Cmd.SPD1 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    // FindString returns -1 when no item starts with the reply text. Setting
                    // SelectedIndex to -1 clears the selection.
                    int index = cmbChannel1Speed.FindString(result);

                    cmbChannel1Speed.SelectedIndex = index;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取网口1空中发射功率Index
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PWR1, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The power reply uses the same prefix lookup as the speed reply above.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.PWR1);
                queryParamp = new QueryParam() { cmd = Cmd.PWR1 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    int index = cmbChannel1Power.FindString(result);

                    // A reply that no item starts with leaves the power combo with no selection.
                    cmbChannel1Power.SelectedIndex = index;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取串口1 fec状态
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.FEC1, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The FEC flag is upper-cased like the other on/off flags before the compare.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.FEC1);
                queryParamp = new QueryParam() { cmd = Cmd.FEC1 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        chbChannel1Fec.Checked = true;
                    }
                    else
                    {
                        chbChannel1Fec.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);


                }

                //获取串口2速率
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CH2, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The channel 2 steps run in the same order as channel 1: rate, speed, power, then
                // FEC.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.CH2);
                queryParamp = new QueryParam() { cmd = Cmd.CH2 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    // The rate is copied as text, as it is for channel 1.
                    txtChannel2Rate.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取网口2速率index
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SPD2, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SPD2);
                queryParamp = new QueryParam() { cmd = Cmd.SPD2 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    int index = cmbChannel1Speed.FindString(result);

                    cmbChannel2Speed.SelectedIndex = index;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取网口2空中发射功率Index
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.PWR2, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.PWR2);
                queryParamp = new QueryParam() { cmd = Cmd.PWR2 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    int index = cmbChannel1Power.FindString(result);

                    cmbChannel2Power.SelectedIndex = index;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取串口2 fec状态
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.FEC2, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The channel 2 FEC flag behaves exactly like the channel 1 one, but drives its
                // own box.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.FEC2);
                queryParamp = new QueryParam() { cmd = Cmd.FEC2 };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        chbChannel2Fec.Checked = true;
                    }
                    else
                    {
                        chbChannel2Fec.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取串口参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.UART, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The serial port reply packs four settings into one comma-separated payload.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.UART);
                queryParamp = new QueryParam() { cmd = Cmd.UART };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    var strp = rcvp.paramData.Split(',');
                    // Serial settings need at least four fields: baud, data bits, stop bits and
                    // parity. Fewer fields leave all four combos unchanged. The parity field is
                    // trimmed because it is the last field of the reply.
                    if (strp.Length >= 4)
                    {
                        // For a reply "9600,8,1,NONE", each field is prefix-matched in its own
                        // combo. A field that no item starts with clears only that combo's
                        // selection.
                        cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(strp[0]);
                        cmbData.SelectedIndex = cmbData.FindString(strp[1]);
                        cmbStop.SelectedIndex = cmbStop.FindString(strp[2]);
                        cmbCheck.SelectedIndex = cmbCheck.FindString(strp[3].Trim());
                    }

                    // The payload is recorded even when it had fewer than four fields and no combo
                    // was changed.
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取非入网节点数据上报状态
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.E, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // This status flag is compared the same case-insensitive way as the other on/off
                // flags.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.E);
                queryParamp = new QueryParam() { cmd = Cmd.E };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        chbE.Checked = true;
                    }
                    else
                    {
                        chbE.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取网络参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DHCP, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The address type reply is a flag, not a list index, and is mapped to index 0 or
                // 1 below.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.DHCP);
                queryParamp = new QueryParam() { cmd = Cmd.DHCP };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // ON selects index 0 of the address type combo and any other value selects
                    // index 1. Item order in the combo must match this.
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        // Setting SelectedIndex raises the combo's change event, just as a user
                        // pick would.
                        cmbIPAddrType.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbIPAddrType.SelectedIndex = 1;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The mask and the gateway address that follow are read whatever address type was
                // just selected, and both are shown as raw text.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MASK, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MASK);
                queryParamp = new QueryParam() { cmd = Cmd.MASK };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    txtSubnetMask.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The gateway address goes into its own box with no validation.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.GW, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.GW);
                queryParamp = new QueryParam() { cmd = Cmd.GW };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    txtGateWayAddr.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //设备工作模式切换（GPRS或以太网优先）
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.NETIFPRI, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // This priority reply chooses between two radio buttons with no third option.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.NETIFPRI);
                queryParamp = new QueryParam() { cmd = Cmd.NETIFPRI };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The match is exact and case sensitive. Anything other than "ETH" selects 4G
                    // first.
                    if (rcvp.paramData == "ETH")
                    {
                        rdbtnNetFirst.Checked = true;
                    }
                    else
                    {
                        rdbtn4GFirst.Checked = true;
                    }
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //UdpServer上报是否开启
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.USRCLDEN, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The cloud enable flag set here is read again by the closing server address
                // query.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.USRCLDEN);
                queryParamp = new QueryParam() { cmd = Cmd.USRCLDEN };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData.ToUpper() == cON)
                    {
                        // Because both branches set the box, its state at the end of the run
                        // reflects this reply whenever the reply was ok.
                        chbFenrinixCloudEnable.Checked = true;
                    }
                    else
                    {
                        chbFenrinixCloudEnable.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //节点云心跳
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CLOUDNODE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The node cloud reply can hold several comma fields, but only the first one is
                // examined.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.CLOUDNODE);
                queryParamp = new QueryParam() { cmd = Cmd.CLOUDNODE };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string[] str = rcvp.paramData.Split(',');

                    // Node cloud: cOFF unchecks the box. "TRANS" checks the cloud transfer box,
                    // and any other value checks the edge box. Neither of those two boxes is ever
                    // unchecked here.
                    if (str[0] == cOFF)
                    {
                        chbNodeCloud.Checked = false;
                    }
                    else
                    {
                        // chbNodeCloud set here is the second box the closing server address query
                        // checks.
                        chbNodeCloud.Checked = true;

                        if (str[0] == "TRANS")
                        {
                            chbCloudTran.Checked = true;
                        }
                        else
                        {
                            chbEdge.Checked = true;
                        }
                    }



                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //网关云心跳
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CLOUDGWHEART, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The gateway heartbeat cycle is shown as text without parsing.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.CLOUDGWHEART);
                queryParamp = new QueryParam() { cmd = Cmd.CLOUDGWHEART };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string data = rcvp.paramData;

                    txtGateWayHeartCycle.Text = data;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The node heartbeat cycle follows the same pattern and goes into its own box.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CLOUDNODEHEART, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.CLOUDNODEHEART);
                queryParamp = new QueryParam() { cmd = Cmd.CLOUDNODEHEART };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string data = rcvp.paramData;

                    txtNodeHeartCycle.Text = data;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //记录节点

                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LOCALEDGE, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The local edge flag is compared exactly, without ToUpper.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.LOCALEDGE);
                queryParamp = new QueryParam() { cmd = Cmd.LOCALEDGE };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Unlike most flags above, these edge flags are compared without ToUpper, so
                    // only the exact case of cON counts as on.
                    if (rcvp.paramData == cON)
                    {
                        chbLOCALEDGE.Checked = true;
                    }
                    else
                    {
                        chbLOCALEDGE.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The five edge JSON flags that follow use the same exact-case compare. Each one
                // drives one check box and records its own pair.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.EDGEJSONDIR, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.EDGEJSONDIR);
                queryParamp = new QueryParam() { cmd = Cmd.EDGEJSONDIR };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData == cON)
                    {
                        chbEDGEJSONDIR.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONDIR.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // A reply that is not ok leaves this box in whatever state it had before the run.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.EDGEJSONCON, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.EDGEJSONCON);
                queryParamp = new QueryParam() { cmd = Cmd.EDGEJSONCON };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData == cON)
                    {
                        chbEDGEJSONCON.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONCON.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // Like its neighbours, this flag is a single value compared whole.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.EDGEJSONRSSI, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.EDGEJSONRSSI);
                queryParamp = new QueryParam() { cmd = Cmd.EDGEJSONRSSI };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData == cON)
                    {
                        chbEDGEJSONRSSI.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONRSSI.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // An empty payload unchecks the box, because it does not equal cON.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.EDGEJSONTIME, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.EDGEJSONTIME);
                queryParamp = new QueryParam() { cmd = Cmd.EDGEJSONTIME };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData == cON)
                    {
                        chbEDGEJSONTIME.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONTIME.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // This is the last of the edge JSON flags. The socket settings follow.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.EDGEJSONVER, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.EDGEJSONVER);
                queryParamp = new QueryParam() { cmd = Cmd.EDGEJSONVER };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    if (rcvp.paramData == cON)
                    {
                        chbEDGEJSONVER.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONVER.Checked = false;
                    }


                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Socket A 参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKEN, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // One payload carries both socket enable flags.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKEN);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKEN };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string[] strp = rcvp.paramData.Split(',');
                    // A reply with one field or three leaves both enable boxes unchanged, but it
                    // is still recorded below.
                    if (strp.Length == 2)
                    {
                        // The two fields are the SocketA and SocketB enable flags, in that order.
                        // They are only applied when exactly two fields arrive.
                        if (strp[0].ToUpper() == cON)
                        {
                            chbSocketAEnable.Checked = true;
                        }
                        else
                        {
                            chbSocketAEnable.Checked = false;
                        }

                        if (strp[1].ToUpper() == cON)
                        {
                            chbSockBEnable.Checked = true;
                        }
                        else
                        {
                            chbSockBEnable.Checked = false;
                        }
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }
                //获取SocketA工作模式
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKA, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The SocketA mode reply decides which heartbeat query is sent next, and which
                // local port control is filled afterwards.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKA);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKA };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    //最后都查询一遍Socket的注册参数，服务器参数，心跳参数

                    var res = rcvp.paramData;

                    // SocketA mode reply has four fields: mode, server IP, server port and local
                    // port. It is recorded here, before the nested heartbeat query replaces
                    // queryParamp.
                    var sockaParams = res.Split(',');
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                    // With any count other than four, nothing is shown and no heartbeat query is
                    // sent for SocketA in this run.
                    if (sockaParams.Length == 4)
                    {
                        // "TCPC" means client mode and reads the client heartbeat settings. Any
                        // other mode is treated as server and reads the server heartbeat settings.
                        // Both write into the same heartbeat controls.
                        if (sockaParams[0].ToUpper() == "TCPC")
                        {
                            rdbtnTcpclient.Checked = true;

                            // SOCKHEARTAC is sent only in client mode.
                            recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKHEARTAC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKHEARTAC);
                            queryParamp = new QueryParam() { cmd = Cmd.SOCKHEARTAC };
                            if (rcvp.orderStatus == orderStatus.osSuccess)
                            {
                                res = rcvp.paramData;

                                // The heartbeat reply needs three fields: enable flag, cycle and
                                // heartbeat text. Fewer fields throw and end the run.
                                string[] strp = res.Split(',');
                                // The heartbeat flag is upper-cased before the compare with cON.
                                if (strp[0].ToUpper() == cON)
                                {
                                    chbHeartPack.Checked = true;
                                }
                                else
                                {
                                    chbHeartPack.Checked = false;
                                }

                                // The cycle is shown as text and is not checked as a number.
                                txtSockaHeartCycle.Text = strp[1];

                                // If the heartbeat text itself contains a comma, only the part
                                // before that comma reaches txtHeartInfo, because strp[2] is just
                                // the third field.
                                txtHeartInfo.Text = strp[2];

                                queryParamp.param = rcvp.paramData;
                                publicFun.lisqueryParams.Add(queryParamp);

                            }

                        }
                        else
                        {
                            // Any mode other than TCPC, including an empty first field, selects
                            // server mode here.
                            rdbtnTcpServer.Checked = true;
                            // SOCKHEARTAS is sent only in server mode and fills the same three
                            // controls as the client query.
                            recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKHEARTAS, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKHEARTAS);
                            queryParamp = new QueryParam() { cmd = Cmd.SOCKHEARTAS };
                            if (rcvp.orderStatus == orderStatus.osSuccess)
                            {
                                res = rcvp.paramData;

                                string[] strp = res.Split(',');
                                if (strp[0].ToUpper() == cON)
                                {
                                    chbHeartPack.Checked = true;
                                }
                                else
                                {
                                    chbHeartPack.Checked = false;
                                }

                                txtSockaHeartCycle.Text = strp[1];

                                txtHeartInfo.Text = strp[2];

                                queryParamp.param = rcvp.paramData;
                                publicFun.lisqueryParams.Add(queryParamp);

                            }
                        }


                        // The port fields are filled after the heartbeat query. The radio button
                        // set above decides which local port control is used.
                        txtServerIp.Text = sockaParams[1];
                        // The server port is copied as text. Only the local port below is parsed.
                        txtServerPort.Text = sockaParams[2];
                        // This test reads the radio button state, not sockaParams[0], so it
                        // depends on the button set in the branch above.
                        if (rdbtnTcpclient.Checked)
                        {
                            // A local port above 65535 selects combo index 0. Otherwise index 1 is
                            // selected and the number is typed in, so that item must accept text.
                            // A non-numeric field makes int.Parse throw and ends the run.
                            if (int.Parse(sockaParams[3]) > 65535)
                            {
                                // 65535 is the largest TCP port number. For "70000" index 0 is
                                // chosen, while for "8080" index 1 is chosen and 8080 becomes its
                                // text.
                                cmbLocalPort.SelectedIndex = 0;
                            }
                            else
                            {
                                cmbLocalPort.SelectedIndex = 1;
                                cmbLocalPort.Text = sockaParams[3];
                            }
                        }
                        else
                        {
                            // In server mode the local port goes into a plain text box and is not
                            // parsed, so no value makes this branch throw.
                            txtSockALocalPort.Text = sockaParams[3];
                        }
                    }
                }

                // socketA的注册包
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKREGAC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The registration reply is read after the SocketA mode and heartbeat steps,
                // whichever branch ran.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKREGAC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKREGAC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {

                    var strp = rcvp.paramData.Split(',');
                    // Registration settings apply only when exactly two fields arrive: enable flag
                    // and registration text.
                    if (strp.Length == 2)
                    {
                        if (strp[0].ToUpper() == cON)
                        {
                            chbRegPack.Checked = true;
                        }
                        else
                        {
                            chbRegPack.Checked = false;
                        }

                        // Registration text that itself contains a comma splits into three fields,
                        // so nothing is applied for it.
                        txtRegInfo.Text = strp[1];
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }
                //Socket A SSL
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKSSLAC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The SSL reply is a number used both as a combo position and as a stored field.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKSSLAC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKSSLAC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    // An empty reply means index 0. Otherwise the number is used directly as the
                    // combo index, and SSLA holds the same value. A number outside the combo's
                    // items throws and ends the run.
                    if (string.IsNullOrEmpty(result))
                    {
                        cmbSSL.SelectedIndex = 0;
                        SSLA = 0;
                    }
                    else
                    {
                        // For "2" the combo shows its third item and SSLA becomes 2. The string is
                        // parsed twice, once for each target.
                        cmbSSL.SelectedIndex = int.Parse(result);
                        SSLA = int.Parse(result);
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Socket A无数据重连服务器
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKRECONAC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The reconnect reply pairs a flag with a timeout.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKRECONAC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKRECONAC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    var strp = rcvp.paramData.Split(',');

                    // First field is the enable flag, second the timeout. A reply without a comma
                    // throws on strp[1].
                    if (strp[0] == cON)
                    {
                        // This flag is compared exactly, without ToUpper, unlike the socket enable
                        // flags above.
                        chbNoDataRecon.Checked = true;
                    }
                    else
                    {
                        chbNoDataRecon.Checked = false;
                    }

                    // The timeout is shown as text and is not parsed.
                    txtNoDataReConnectTimeout.Text = strp[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // SocketB的注册包
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKREGBC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // SocketB registration follows the same two-field rule as SocketA.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKREGBC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKREGBC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {

                    var strp = rcvp.paramData.Split(',');
                    if (strp.Length == 2)
                    {
                        if (strp[0].ToUpper() == cON)
                        {
                            chbSockbRegPacket.Checked = true;
                        }
                        else
                        {
                            chbSockbRegPacket.Checked = false;
                        }

                        // As for SocketA, text that contains a comma makes the field count three,
                        // and then nothing is shown.
                        txtSockBRegInfo.Text = strp[1];
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //socket B 心跳包参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKHEARTBC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // Unlike SocketA, the SocketB heartbeat is queried regardless of its mode.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKHEARTBC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKHEARTBC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // Same three-field heartbeat layout as SocketA: flag, cycle, text.
                    var strp = rcvp.paramData.Split(',');
                    if (strp[0].ToUpper() == cON)
                    {
                        chbSockbHeartPacket.Checked = true;
                    }
                    else
                    {
                        chbSockbHeartPacket.Checked = false;
                    }

                    // With only two fields, strp[2] below throws after the flag and cycle have
                    // already been set.
                    txtSockbHeartCycle.Text = strp[1];

                    txtSockBHeartInfo.Text = strp[2];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);


                }


                //Socket B modbus
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MODBUS, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // One payload carries two on/off flags.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MODBUS);
                queryParamp = new QueryParam() { cmd = Cmd.MODBUS };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string[] strp = rcvp.paramData.Split(',');
                    // Two flags in order: the plain box and the SocketB box. Both fields must be
                    // present.
                    if (strp[0] == cON)
                    {
                        // Both flags are compared exactly, with no ToUpper.
                        chbModbusTcprtu.Checked = true;
                    }
                    else
                    {
                        chbModbusTcprtu.Checked = false;
                    }

                    if (strp[1] == cON)
                    {
                        chbSockbModbusTcprtu.Checked = true;
                    }
                    else
                    {
                        chbSockbModbusTcprtu.Checked = false;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }


                //Socket B参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKB, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // SocketB settings are read after its heartbeat and flags, and they fill their own
                // controls.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKB);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKB };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string[] strp = rcvp.paramData.Split(',');
                    // SocketB settings need exactly four fields. The first field is not shown
                    // here. The local port rule matches SocketA: above 65535 selects index 0,
                    // otherwise index 1 with the number as text.
                    if (strp.Length == 4)
                    {
                        txtSockBServerIp.Text = strp[1];
                        txtSockBServerPort.Text = strp[2];

                        // A non-numeric port field makes int.Parse throw here, and the catch ends
                        // the run before the SocketB SSL and later steps.
                        if (int.Parse(strp[3]) > 65535)
                        {
                            cmbSockBLocalPort.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbSockBLocalPort.SelectedIndex = 1;
                            cmbSockBLocalPort.Text = strp[3];
                        }
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Socket B协议类型
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKSSLBC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The SocketB SSL reply is handled exactly like SocketA's, but it writes SSLB.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKSSLBC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKSSLBC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {

                    var res = rcvp.paramData;

                    // Empty means index 0. Otherwise the reply number is both the SSL combo index
                    // and the SSLB value.
                    if (string.IsNullOrEmpty(res))
                    {
                        cmbSockBSSL.SelectedIndex = 0;
                        SSLB = 0;
                    }
                    else
                    {
                        // For "1" the combo shows its second item and SSLB becomes 1.
                        cmbSockBSSL.SelectedIndex = int.Parse(res);
                        SSLB = int.Parse(res);
                    }
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Socket B无数据重连服务器
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKRECONBC, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The SocketB reconnect reply has the same flag and timeout layout as SocketA's.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKRECONBC);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKRECONBC };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {

                    var strp = rcvp.paramData.Split(',');

                    if (strp[0] == cON)
                    {
                        chbSockbNodataRecon.Checked = true;
                    }
                    else
                    {
                        chbSockbNodataRecon.Checked = false;
                    }

                    // A reply without a comma throws on strp[1], after the check box has already
                    // been set.
                    txtSockBNoDataReConnectTimeout.Text = strp[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Socket B无数据重启
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SOCKREBOOT, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // This reply drives chbNoDataRestart and its timeout box, with the flag first and
                // the timeout second.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.SOCKREBOOT);
                queryParamp = new QueryParam() { cmd = Cmd.SOCKREBOOT };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {

                    var strp = rcvp.paramData.Split(',');

                    if (strp[0] == cON)
                    {
                        chbNoDataRestart.Checked = true;
                    }
                    else
                    {
                        chbNoDataRestart.Checked = false;
                    }

                    txtNoDataReStartTimeout.Text = strp[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //Mqtt版本
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTVER, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The MQTT version reply is mapped to one of two combo positions.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTVER);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTVER };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // "3" selects index 0 and any other version selects index 1.
                    if (rcvp.paramData == "3")
                    {
                        // Only exactly "3" selects index 0, and every other reply, including an
                        // empty one, selects index 1.
                        cmbMqttVer.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbMqttVer.SelectedIndex = 1;
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //MQTT 参数
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTSER, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The MQTT server reply holds at least the server and port.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTSER);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTSER };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // The server is the first field and the port the last. With a single field
                    // both boxes get the same text.
                    string[] s = rcvp.paramData.Split(',');

                    txtMqttServerIp.Text = s[0];
                    // For "host,1883", the IP box shows host and the port box shows 1883.
                    // s[s.Length - 1] always reads the last field, so any middle fields are
                    // skipped.
                    txtMqttServerPort.Text = s[s.Length - 1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取MQTT ID 地址
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTCID, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The client ID is shown as received.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTCID);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTCID };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // MQTT ID
                    string id = rcvp.paramData;
                    txtMqttID.Text = id;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取用户名
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTUSER, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The user name is shown as received, with no trimming.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTUSER);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTUSER };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string str = rcvp.paramData;

                    txtUserName.Text = str;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取用户密码
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTPSW, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTPSW);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTPSW };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string str = rcvp.paramData;
                    txtMqttPwd.Text = str;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }


                //获取用户qos服务质量
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTQOS, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The QoS reply is used as the combo position directly, not looked up by text.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTQOS);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTQOS };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string qos = rcvp.paramData;
                    // The QoS reply is used directly as the combo index. A non-numeric or
                    // out-of-range value throws and ends the run.
                    cmbMqttQos.SelectedIndex = int.Parse(qos);

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                //获取MQTT SSL
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTSSL, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // MQTT SSL uses the same empty-means-zero rule as the two socket SSL replies.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTSSL);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTSSL };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    // Empty means index 0. Otherwise the number is both the MQTT SSL combo index
                    // and SSLMQTT.
                    if (string.IsNullOrEmpty(result))
                    {
                        cmbMqttSSL.SelectedIndex = 0;
                        SSLMQTT = 0;
                    }
                    else
                    {
                        // For "1" the combo shows its second item and SSLMQTT becomes 1.
                        cmbMqttSSL.SelectedIndex = int.Parse(result);
                        SSLMQTT = int.Parse(result);
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取MQTT订阅
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTSUB, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The subscription reply is a multi-line list, one topic per line.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTSUB);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTSUB };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    // CRLF pairs are replaced with '|' before splitting. A '|' inside a topic
                    // therefore adds extra pieces.
                    string resq = rcvp.paramData;

                    //分割字符串
                    string[] strArrayq = resq.Substring(0, resq.Length).Replace("\r\n", "|").Split('|');

                    //获得几行
                    if ((strArrayq.Count()) == 12)
                    {
                        // The list must split into exactly 12 pieces, for example a first line,
                        // ten topic lines and a trailing CRLF. Pieces 0 and 11 are skipped, and
                        // pieces 1 to 10 fill boxes 1 to 10.
                        for (int i = 1; i < 11; i++)
                        {
                            // Only the second comma field of each line is shown. For a line
                            // "1,a/b,0", box i shows a/b.
                            var vlaueq = strArrayq[i].Split(',');


                            // Box names are built from the loop counter, so topic line i lands in
                            // txtSubTopic followed by i.
                            string nr = "txtSubTopic" + i.ToString();
                            // Find searches nested containers too. A missing box or one that is
                            // not a TextBox is skipped without error, but a line with no comma
                            // throws on index 1.
                            Control[] cons = this.Controls.Find(nr, true);
                            if (cons.Length != 0 && cons[0] as TextBox != null)
                            {
                                (cons[0] as TextBox).Text = vlaueq[1];
                            }



                        }
                    }
                    // The raw list is recorded even when its piece count was not 12 and no box was
                    // filled.
                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取MQTT发布
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTPUB, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The publish reply uses the same 12-piece layout as the subscription reply.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTPUB);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTPUB };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string resp = rcvp.paramData;


                    //分割字符串
                    string[] strArrayp = resp.Substring(0, resp.Length).Replace("\r\n", "|").Split('|');

                    //获得几行
                    if ((strArrayp.Count()) == 12)
                    {
                        // Pieces 1 to 10 map to txtMqttPublishTopic1 to txtMqttPublishTopic10. Any
                        // other piece count leaves all ten boxes unchanged.
                        for (int i = 1; i < 11; i++)
                        {
                            var vluaep = strArrayp[i].Split(',');

                            // A line with no comma throws on index 1 when its box is found, and
                            // the catch then ends the run.
                            string nrp = "txtMqttPublishTopic" + i.ToString();
                            Control[] cons = this.Controls.Find(nrp, true);
                            if (cons.Length != 0 && cons[0] as TextBox != null)
                            {
                                (cons[0] as TextBox).Text = vluaep[1];
                            }


                        }
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                // The MQTT reboot reply pairs an on/off flag with a time.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTREBOOT, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.MQTTREBOOT);
                queryParamp = new QueryParam() { cmd = Cmd.MQTTREBOOT };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    string[] str = result.Split(',');

                    // Both radio buttons are set explicitly so the pair never shows a stale
                    // choice. The second field is the reboot time.
                    if (str[0] == cON)
                    {
                        rbMQTTREBOOTON.Checked = true;
                        rbMQTTREBOOTOFF.Checked = false; ;
                    }
                    else
                    {
                        rbMQTTREBOOTON.Checked = false;
                        rbMQTTREBOOTOFF.Checked = true;
                    }
                    // A reply without a comma throws here, after the radio buttons have already
                    // been set.
                    txtMQTTREBOOT.Text = str[1];

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                //获取Ali物联云数据
                //阿里物联云数据

                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIREGION, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                // The next group of replies is each shown as received in its own text box.
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIREGION);
                queryParamp = new QueryParam() { cmd = Cmd.ALIREGION };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    txtAliArea.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The product key is copied into its box unchanged.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIPRODKEY, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIPRODKEY);
                queryParamp = new QueryParam() { cmd = Cmd.ALIPRODKEY };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    txtAliProductKey.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);
                }

                // The device name is copied into its box unchanged.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIDEVNAME, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIDEVNAME);
                queryParamp = new QueryParam() { cmd = Cmd.ALIDEVNAME };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;

                    txtAliDevName.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIDEVSCRT, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIDEVSCRT);
                queryParamp = new QueryParam() { cmd = Cmd.ALIDEVSCRT };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;
                    txtDevPwd.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The subscription topics in this group use the same 12-piece layout and fill
                // txtAliSubTopic1 to txtAliSubTopic10.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALISUB, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALISUB);
                queryParamp = new QueryParam() { cmd = Cmd.ALISUB };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string resq = rcvp.paramData;


                    //分割字符串
                    string[] strArrayq = resq.Substring(0, resq.Length).Replace("\r\n", "|").Split('|');

                    //获得几行
                    if ((strArrayq.Count()) == 12)
                    {
                        for (int i = 1; i < 11; i++)
                        {
                            // As above, the second comma field of each line is what gets shown.
                            var vlaueq = strArrayq[i].Split(',');


                            string nr = "txtAliSubTopic" + i.ToString();
                            Control[] cons = this.Controls.Find(nr, true);
                            if (cons.Length != 0 && cons[0] as TextBox != null)
                            {
                                (cons[0] as TextBox).Text = vlaueq[1];
                            }



                        }
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The publish topics fill txtAliPubTopic1 to txtAliPubTopic10 under the same
                // piece-count rule.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIPUB, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIPUB);
                queryParamp = new QueryParam() { cmd = Cmd.ALIPUB };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string resp = rcvp.paramData;


                    //分割字符串
                    string[] strArrayp = resp.Substring(0, resp.Length).Replace("\r\n", "|").Split('|');

                    //获得几行
                    if ((strArrayp.Count()) == 12)
                    {
                        for (int i = 1; i < 11; i++)
                        {
                            // A line with no comma throws here, because its second field is read
                            // for the box.
                            var vluaep = strArrayp[i].Split(',');

                            string nrp = "txtAliPubTopic" + i.ToString();
                            Control[] cons = this.Controls.Find(nrp, true);
                            if (cons.Length != 0 && cons[0] as TextBox != null)
                            {
                                (cons[0] as TextBox).Text = vluaep[1];
                            }


                        }
                    }

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The host reply is shown in txtMqttHost.
                recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ALIHOST, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                rcvp = oc.ParseQueryRcvData(recvp, Cmd.ALIHOST);
                queryParamp = new QueryParam() { cmd = Cmd.ALIHOST };
                if (rcvp.orderStatus == orderStatus.osSuccess)
                {
                    string result = rcvp.paramData;


                    txtMqttHost.Text = result;

                    queryParamp.param = rcvp.paramData;
                    publicFun.lisqueryParams.Add(queryParamp);

                }

                // The UDP server address is queried only when cloud upload and node cloud are both
                // on, or when forwarding is on. These checks use the controls set earlier in this
                // run. The reply is neither parsed nor recorded.
                if (chbFenrinixCloudEnable.Checked == true && chbNodeCloud.Checked )
                {
                    // Both branches send the same request. Because these conditions read control
                    // states, a step that failed earlier in the run leaves the previous state in
                    // charge of whether this query is sent.
                    recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SEVIP, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                }
                else if (rdBtnZw.Checked == true)  //转发的时候
                {
                    // Only one of the two sends can happen, and none happens when neither
                    // condition holds.
                    recvp = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SEVIP, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                }

              

                // This is reached only when every step completes. The finally then assigns the
                // same value again.
                queryFlag = false;


            }
            catch
            {

                // Any exception ends the run. Fields already filled keep their new values, and
                // fields for later queries keep their old ones.
                queryFlag = false;

                // Returning from the catch still runs the finally before the method leaves.
                return;

            }
            finally
            {

                // This runs on every exit path, including the early return when a transfer is in
                // progress.
                queryFlag = false;

            }





        }

        #endregion
    }
}
