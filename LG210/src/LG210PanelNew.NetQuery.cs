/*
 * Loads the connected device's settings into this panel by sending a long, fixed sequence of query
 * commands, each addressed with NetConnectForm.currentDev.MAC, awaiting each reply from
 * udpSocketDeviceManager.SendWaitRecv and passing it to oc.ParseQueryRcvData with the same Cmd. A
 * reply whose status is the success value fills its controls and is appended to
 * publicFun.lisqueryParams as a QueryParam holding the command and the raw answer. Some answers
 * steer what follows: the product string decides whether the two cellular queries run, and the
 * work mode picks one of two follow-up queries. The socket A type picks a heartbeat query and the
 * local-port handling, and checkboxes filled earlier decide whether one last, unread command is
 * sent. The method refuses to start while queryEdgeFlag or setEdgeFlag is set, writes NetMode,
 * SSLA, SSLB and SSLMQTT along the way, and clears queryFlag however it ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;

using ContentCore.Communication;
using ContentCore.Util;
using ContentCore.Models;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace LG210
{
    public partial class LG210PanelNew : ContentCore.BaseContent
    {
        /// <summary>
        /// Reads every setting from the connected device one command at a time and shows each
        /// answer on the panel. Each command is awaited before the next is sent, so answers arrive
        /// in a fixed order. A command whose status is not 执行成功 leaves its controls as they were
        /// and adds nothing to publicFun.lisqueryParams. Any exception, whether from sending,
        /// parsing, an array index or int.Parse, lands in the catch. That skips every remaining
        /// command, but controls and entries already filled stay as they are.
        /// </summary>
        private async void NetQuery()
        {
            // Because the method is async void, no caller can await it or catch what it throws, so
            // the catch and finally below are where every failure in the sequence ends up. When it
            // is started from the UI thread, each await resumes on that thread through the
            // WinForms synchronization context, which is what lets the control assignments after
            // every await run directly without Invoke.
            try
            {
                // Querying is refused while an edge file transfer is running in either direction.
                // The return happens before any command is sent, so nothing on the panel or in the
                // saved list changes.
                if (queryEdgeFlag || setEdgeFlag)
                {
                    // Passing this as the owner ties the message box to the panel's window, so the
                    // user has to dismiss it before returning to the panel. The title is the fixed
                    // text LG210.
                    System.Windows.Forms.MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210");
                    return;
                }
                // Each command gets a 6-second window. With roughly seventy commands, a device
                // that answers slowly to every one could keep this method busy for several
                // minutes.
                byte[] array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.设备产品及版本号, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                // The same Cmd value is passed to the parser as was used to build the request, so
                // the answer is read against the command that produced it.
                NetRcv netRcv = oc.ParseQueryRcvData(array, Cmd.设备产品及版本号);
                // The QueryParam is built before the status is known, but it is only added to the
                // list inside the success branch. A failed command leaves no trace in the saved
                // list.
                QueryParam queryParam = new QueryParam
                {
                    cmd =
                           Cmd.设备产品及版本号
                };

                // The status is compared against one success value only. Every other status,
                // whatever it is, is handled exactly like a missing answer: nothing on the panel
                // changes and nothing is saved for this command.
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // The product text is shown exactly as received, with no trimming or
                    // splitting, so any separators the device includes appear in the box.
                    txtProductVer.Text = netRcv.paramData;
                    // The saved value is always the raw paramData string, never the text shown on
                    // a control. Where a later step shows only part of an answer, the list still
                    // holds the whole answer.
                    queryParam.param =
                          netRcv.paramData;
                    // This method never clears publicFun.lisqueryParams. Each successful answer
                    // appends a new QueryParam, so running the query twice leaves two entries for
                    // the same command.
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // A product string containing "-10" hides the ICCID, signal and network-system
                // fields and skips their two queries. Those commands then add no entries to the
                // saved list for this run. Any other product string shows the fields again and
                // queries them.
                if (netRcv.paramData.Contains("-10"))
                {
                    // Each label and its text box are set in one chained assignment, so every pair
                    // is hidden or shown together. Hiding a box does not clear it, so any ICCID,
                    // signal or system text from an earlier run stays in the hidden boxes.
                    lblICCID.Visible = txtICCID.Visible = false;
                    lblRSSI.Visible = txtRSSI.Visible = false;
                    lblSystem.Visible = txtSystem.Visible = false;
                }
                else
                {
                    // The fields are shown again explicitly because the hidden state would
                    // otherwise carry over. After a device whose product string contains "-10", a
                    // later run against another device would still show nothing without these
                    // three lines.
                    lblICCID.Visible = txtICCID.Visible = true;
                    lblRSSI.Visible = txtRSSI.Visible = true;
                    lblSystem.Visible = txtSystem.Visible = true;

                    // ICCID and signal are only queried in this branch, so their entries appear in
                    // the saved list only for product strings without "-10".
                    array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.查询设备ICCID, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                    // netRcv, array and queryParam are reused for every command in the method.
                    // Each is overwritten before it is read, so nothing from the product reply
                    // carries into this step except through the controls already filled.
                    netRcv = oc.ParseQueryRcvData(array, Cmd.查询设备ICCID);
                    // Every command gets its own QueryParam built from scratch, so its cmd always
                    // names the command that was just sent and its param, when set, holds only
                    // that command's answer.
                    queryParam = new QueryParam
                    {
                        cmd =
                               Cmd.查询设备ICCID
                    };
                    if (netRcv.orderStatus == orderStatus.执行成功)
                    {
                        // The ICCID is shown verbatim, and the same text becomes the saved value
                        // below.
                        txtICCID.Text = netRcv.paramData;
                        queryParam.param =
                              netRcv.paramData;
                        publicFun.lisqueryParams.Add(queryParam);
                    }
                    // The signal query is sent whether or not the ICCID query succeeded. Inside
                    // this branch the two commands do not depend on each other, only on the
                    // product string tested above.
                    array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.查询模块模式及信号值, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                    netRcv = oc.ParseQueryRcvData(array, Cmd.查询模块模式及信号值);
                    queryParam = new QueryParam
                    {
                        cmd =
                               Cmd.查询模块模式及信号值
                    };
                    if (netRcv.orderStatus == orderStatus.执行成功)
                    {
                        // The answer is expected as "system,signal". With fewer than two
                        // comma-separated fields, strArray[1] throws and the whole remaining
                        // sequence is abandoned.
                        string[] strArray = netRcv.paramData.Split(',');
                        // The first field goes to txtSystem and the second to txtRSSI. For
                        // example, an answer of "LTE,-75" shows LTE and -75. Any fields after the
                        // second are not shown but stay in the saved text, since the whole answer
                        // is saved.
                        txtSystem.Text = strArray[0];
                        txtRSSI.Text = strArray[1];
                        queryParam.param =
                              netRcv.paramData;
                        publicFun.lisqueryParams.Add(queryParam);
                    }
                }

                // From here on, every command at this level is sent for every device, whatever the
                // product string was. Only the nested follow-up queries further down depend on
                // earlier answers.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.软件版本号查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.软件版本号查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.软件版本号查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // The firmware answer is written to txtFwVer unchanged; a failed status leaves
                    // whatever text the box already had.
                    txtFwVer.Text = netRcv.paramData;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The gateway ID is requested with the command value Cmd.DTU模块ID设置, and both
                // request and parse use that same value.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DTU模块ID设置, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.DTU模块ID设置);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.DTU模块ID设置
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // The gateway ID text is copied as received, with no length or format check.
                    txtGateWayID.Text = netRcv.paramData;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The request is still addressed with NetConnectForm.currentDev.MAC, as every
                // command here is, while the box below shows the address the device itself reports
                // in its answer.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.设备MAC设置, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.设备MAC设置);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.设备MAC设置
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // txtMacAddr shows the device's reply exactly, so its format is whatever the
                    // device sends.
                    txtMacAddr.Text = netRcv.paramData;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }

                // The IP binding answer is the one reply at this level that is shown only in part:
                // the second comma-separated field goes to the IP box while the full text is
                // saved.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.设备IP绑定查询TB, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.设备IP绑定查询TB);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.设备IP绑定查询TB
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Only the second comma-separated field is shown as the IP address, but the
                    // full answer is what gets saved. At least two fields are needed, or the index
                    // throws and ends the run.
                    txtIPAddr.Text = netRcv.paramData.Split(',')[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // This command fills the static IP box directly from the raw answer, with no
                // splitting or validation of the address.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.路由动态获取IP, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.路由动态获取IP);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.路由动态获取IP
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // The this. prefix is only a style difference; the assignment works the same
                    // as the unprefixed ones around it.
                    this.txtStaticIP.Text = netRcv.paramData;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The device clock is read once here; nothing in this method keeps the two time
                // boxes updated afterwards.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.获取设备的UTC时间, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.获取设备的UTC时间);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.获取设备的UTC时间
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    txtDeviceTime.Text = netRcv.paramData;
                    // The device time is copied into both the device-time and local-time boxes.
                    // The local-time box therefore starts out showing the device's clock.
                    txtLocalTime.Text = netRcv.paramData;
                    // The saved value is the device time as received, even though the same text
                    // also appears in the local-time box.
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }

                // The DNS binding state is turned into a choice between two radio buttons rather
                // than a checkbox.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.动态DNS绑定状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.动态DNS绑定状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.动态DNS绑定状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // This is an exact match against cON with no ToUpper, so it checks rb2 only
                    // when the case matches. Any other answer, including an empty one or a
                    // lower-case form, checks rb1.
                    if (netRcv.paramData == cON)
                    {
                        this.rb2.Checked = true;
                    }
                    else
                    {
                        this.rb1.Checked = true;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The module-mode answer decides both the serial/network radios and the protocol
                // radios, and it is the only step in this method that writes NetMode.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.模块模式设置, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.模块模式设置);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.模块模式设置
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    // ToUpper has no effect on the digit values compared below, so "1", "0", "2"
                    // and "3" must arrive exactly, with no spaces or extra characters; " 1" would
                    // fall through to network mode with no protocol chosen.
                    string text = netRcv.paramData;
                    // Device value "1" selects serial mode. Any other value selects network mode,
                    // and the value then picks the protocol and sets NetMode: "0" gives socket and
                    // NetMode 0, "2" gives MQTT and NetMode 1, "3" gives the cloud option and
                    // NetMode 2. Any other value checks network mode but leaves the protocol
                    // radios and NetMode unchanged.
                    if (text.ToUpper() == "1")
                    {
                        // Serial mode writes nothing else: the protocol radios and NetMode keep
                        // whatever an earlier run or the user left in them.
                        this.rdbtnSP.Checked = true;

                    }
                    else
                    {
                        // Checking rdbtnNet does not change NetMode by itself. Only the three
                        // protocol branches below write it.
                        this.rdbtnNet.Checked = true;
                        if (text.ToUpper() == "0")
                        {
                            this.rdbtnSocket.Checked = true;
                            // NetMode is not a copy of the device value. Device "0" gives 0, but
                            // device "2" gives 1 and device "3" gives 2, so code that reads
                            // NetMode has to use this mapping rather than the raw answer.
                            NetMode = 0;
                        }
                        else if (text.ToUpper() == "2")
                        {
                            this.rdbtnMqtt.Checked = true;
                            NetMode = 1;
                        }
                        else if (text.ToUpper() == "3")
                        {
                            this.rdbtnAliCloud.Checked = true;
                            NetMode = 2;
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The transfer-target answer selects one of three radios and is saved whether or
                // not it matched one of them.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.数据传输方式查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.数据传输方式查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.数据传输方式查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    // Like the module mode, ToUpper is applied to a digit comparison here, so it
                    // changes nothing and the value must be an exact "0", "1" or "2".
                    string text = netRcv.paramData;
                    // The transfer target maps "0" to the private server, "1" to the cloud and "2"
                    // to both. Any other value leaves all three radios as they were, though the
                    // answer is still saved.
                    if (text.ToUpper() == "0")
                    {
                        this.rdbtnPrivateServer.Checked = true;

                    }
                    else if (text.ToUpper() == "1")
                    {
                        this.rdbtnFenrinixCloud.Checked = true;
                    }
                    else if (text.ToUpper() == "2")
                    {
                        this.rdbtnAll.Checked = true;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The work-mode answer is the only place in the method where a successful reply is
                // saved before its controls are set, because the nested follow-up query reuses
                // queryParam.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.工作模式查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.工作模式查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.工作模式查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    // Both this comparison and those in the two follow-up queries use exact
                    // strings without ToUpper.
                    string text = netRcv.paramData;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                    // The work-mode answer is saved before its follow-up query runs, so in the
                    // saved list it always comes before the DTU-mode or transfer-mode entry. "0"
                    // leads to the DTU-mode query and anything else leads to the transfer-mode
                    // query. Only one of the two is sent per run.
                    if (text == "0")
                    {
                        // rdBtnNoZW is checked before the follow-up is sent, so it reflects the
                        // work mode even if the DTU-mode query then fails.
                        rdBtnNoZW.Checked = true;
                        // Replacing array, netRcv and queryParam here does not touch the work-mode
                        // entry already in the list; assigning a new value to a local variable
                        // never changes a list element.
                        array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DTU模式查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                        netRcv = oc.ParseQueryRcvData(array, Cmd.DTU模式查询);
                        queryParam = new QueryParam
                        {
                            cmd =
                           Cmd.DTU模式查询
                        };
                        if (netRcv.orderStatus == orderStatus.执行成功)
                        {

                            // text is reused to hold the DTU-mode answer, since the work-mode
                            // value is no longer needed once the branch has been chosen.
                            text = netRcv.paramData;
                            // In DTU mode only "0" means broadcast transfer. Every other value,
                            // including an empty one, selects the designated-node radio.
                            if (text == "0")
                            {
                                // rdbtnBCTran and rdbtnDesignatedNode are shared with the other
                                // work-mode branch below, so both follow-up queries write into the
                                // same radios.
                                this.rdbtnBCTran.Checked = true;

                            }
                            else
                            {
                                this.rdbtnDesignatedNode.Checked = true;
                            }
                            queryParam.param =
                                  netRcv.paramData;
                            publicFun.lisqueryParams.Add(queryParam);

                        }
                    }
                    else
                    {
                        // rdBtnZw is checked for any work-mode answer other than an exact "0",
                        // including an empty one. This radio is read again in the final condition
                        // of the method.
                        rdBtnZw.Checked = true;
                        array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.传输模式查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                        netRcv = oc.ParseQueryRcvData(array, Cmd.传输模式查询);
                        queryParam = new QueryParam
                        {
                            cmd =
                           Cmd.传输模式查询
                        };
                        if (netRcv.orderStatus == orderStatus.执行成功)
                        {

                            // The transfer-mode answer replaces text in the same way as the
                            // DTU-mode branch does.
                            text = netRcv.paramData;
                            // In the other work mode the transfer mode has three values, 0, 1 and
                            // 2. Anything else leaves the three radios unchanged.
                            if (text == "0")
                            {
                                this.rdbtnBCTran.Checked = true;

                            }
                            else if (text == "1")
                            {
                                this.rdbtnDesignatedNode.Checked = true;
                            }
                            else if (text == "2")
                            {
                                // Only this branch can check rdbtnVolReport. For example, "2"
                                // checks rdbtnVolReport here, while in the DTU-mode branch the
                                // same "2" checks rdbtnDesignatedNode.
                                this.rdbtnVolReport.Checked = true;
                            }
                            queryParam.param =
                                  netRcv.paramData;
                            publicFun.lisqueryParams.Add(queryParam);

                        }
                    }

                }
                // The low-power command runs after the work-mode block whether or not that block's
                // follow-up query was sent.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.节点启用低功耗模式, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.节点启用低功耗模式);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.节点启用低功耗模式
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Only the first comma-separated field decides the low-power checkbox. It is
                    // upper-cased first, so a lower-case answer still matches when cON is
                    // upper-case.
                    if (netRcv.paramData.Split(',')[0].ToUpper() == cON)
                    {
                        // Fields after the first are not shown anywhere; they survive only in the
                        // saved answer.
                        chbNodeLowPower.Checked = true;
                    }
                    else
                    {
                        chbNodeLowPower.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The resend answer carries two values, the on/off state and a time, separated by
                // a comma.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.无线重发查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.无线重发查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.无线重发查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] pda = netRcv.paramData.Split(',');
                    // Only an exact cOFF unchecks resend, and any other value counts as enabled.
                    // The second field, the resend time, must be present or the index throws.
                    if (pda[0] == cOFF)
                    {
                        // Unlike the ON checks elsewhere, this test is against cOFF and without
                        // ToUpper, so a lower-case off value still checks the box.
                        this.chbResend.Checked = false;

                    }
                    else
                    {
                        this.chbResend.Checked = true;
                    }
                    // The resend time is copied as text with no number check, so whatever the
                    // second field holds appears in the box.
                    txtResendTime.Text = pda[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The carried-ID state is a single value, so no splitting is needed before the
                // comparison.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.随行ID发送状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.随行ID发送状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.随行ID发送状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // ToUpper is applied to the whole answer, so a mixed-case answer still matches
                    // when cON is upper-case, but surrounding spaces would not be removed and
                    // would prevent a match.
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        chbCarryID.Checked = true;
                    }
                    else
                    {
                        chbCarryID.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The heartbeat-packet state follows the same single-value, upper-cased comparison
                // as the carried-ID state above.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.心跳包状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.心跳包状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.心跳包状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Any answer that does not match cON after upper-casing, including an empty
                    // one, unchecks chbHearted.
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        chbHearted.Checked = true;
                    }
                    else
                    {
                        chbHearted.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The LBT state is read the same way, and a failed status leaves chbLBT as it was
                // rather than unchecking it.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LBT查询状态, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.LBT查询状态);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.LBT查询状态
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Because both outcomes assign Checked, a successful answer always overwrites
                    // the box, so a stale tick from an earlier run cannot survive a successful
                    // reply.
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        chbLBT.Checked = true;
                    }
                    else
                    {
                        chbLBT.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The offline-check time is shown as text, with no parsing, so a non-numeric
                // answer appears as is instead of failing.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.离线检测时间, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.离线检测时间);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.离线检测时间
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    // The local variable text only holds paramData; the box and the saved value
                    // receive the same string.
                    txtOfflineCheck.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The CSMA delay answer fills txtReport with the raw text, following the same
                // pattern as the offline-check time.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.CSMA延时上报数据, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.CSMA延时上报数据);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.CSMA延时上报数据
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtReport.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The repeat-node answer is copied into txtNodeNum without any conversion.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.重复节点号, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.重复节点号);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.重复节点号
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtNodeNum.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The single/dual channel answer picks one of two radios; there is no third
                // outcome for unknown values.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.单双信道模式设置查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.单双信道模式设置查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.单双信道模式设置查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Only an exact "1" selects single channel. Any other answer, including "0",
                    // an empty string or " 1" with a space, selects dual channel.
                    if (netRcv.paramData == "1")
                    {
                        this.rdbtnSingleCh.Checked = true;
                    }
                    else
                    {
                        this.rdbtnDualCh.Checked = true;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The main-channel setting is shown in a text box, while the speed and power that
                // follow are matched against combo items.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.主信道设置查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.主信道设置查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.主信道设置查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    // txtChannel1Rate receives the answer as received, with no splitting.
                    txtChannel1Rate.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.主信道速率查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.主信道速率查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.主信道速率查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // FindString returns the first item that begins with the given text, ignoring
                    // case, and returns -1 when nothing matches. Setting SelectedIndex to -1
                    // clears the selection. For example, the answer "1" selects the first item
                    // whose text starts with "1".
                    int num = cmbChannel1Speed.FindString(text);
                    cmbChannel1Speed.SelectedIndex = num;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The power answer uses the same prefix lookup as the speed combo. A value that
                // matches no item clears the power combo's selection rather than keeping the
                // previous one.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.主信道发射功率查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.主信道发射功率查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.主信道发射功率查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    int num = cmbChannel1Power.FindString(text);
                    // SelectedIndex is assigned even when FindString returns -1, so a failed match
                    // always leaves the combo empty.
                    cmbChannel1Power.SelectedIndex = num;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }

                // The main-channel FEC flag is compared after ToUpper, like most ON/OFF answers in
                // this method.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.LG210信道启用前向纠错查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.LG210信道启用前向纠错查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.LG210信道启用前向纠错查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        // Both branches write Checked, so a successful reply always replaces the
                        // previous state of chbChannel1Fec.
                        chbChannel1Fec.Checked = true;
                    }
                    else
                    {
                        chbChannel1Fec.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The sub-channel block mirrors the main-channel block: a setting text, a speed
                // combo, a power combo and an FEC checkbox, queried in that order.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.子信道设置查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.子信道设置查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.子信道设置查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    // txtChannel2Rate receives the raw answer, as txtChannel1Rate does for the
                    // main channel.
                    txtChannel2Rate.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.子信道速率查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.子信道速率查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.子信道速率查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    int num = cmbChannel1Speed.FindString(text);
                    // The index is assigned to cmbChannel2Speed, and -1 clears its selection in
                    // the same way as for the main-channel combo.
                    cmbChannel2Speed.SelectedIndex = num;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.子信道发射功率查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.子信道发射功率查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.子信道发射功率查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    int num = cmbChannel1Power.FindString(text);
                    // The index is assigned to cmbChannel2Power; an answer that matches no item
                    // leaves it with no selection.
                    cmbChannel2Power.SelectedIndex = num;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The sub-channel FEC answer uses the same upper-cased comparison as the
                // main-channel one.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.子信道启用前向纠错查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.子信道启用前向纠错查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.子信道启用前向纠错查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        chbChannel2Fec.Checked = true;
                    }
                    else
                    {
                        chbChannel2Fec.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The serial-port answer is split before the length check, so an answer without
                // commas becomes a single field and fails the check.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.串口参数设置查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.串口参数设置查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.串口参数设置查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string[] text = netRcv.paramData.Split(',');
                    // The serial-port answer must have at least four fields, in the order baud
                    // rate, data bits, stop bits and parity. With fewer fields the four combos
                    // keep their old selections, but the raw answer is still saved. The parity
                    // field is trimmed because it is the last field and can carry trailing
                    // whitespace.
                    if (text.Length >= 4)
                    {
                        //波特率
                        this.cmbBaudRate.SelectedIndex = this.cmbBaudRate.FindString(text[0]);
                        //数据位
                        this.cmbData.SelectedIndex = this.cmbData.FindString(text[1]);
                        //停止位
                        this.cmbStop.SelectedIndex = this.cmbStop.FindString(text[2]);
                        //校验位
                        this.cmbCheck.SelectedIndex = this.cmbCheck.FindString(text[3].Trim());
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The Ethernet state is read into text first; the comparison upper-cases it but
                // the saved value keeps the original case.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.以太网状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.以太网状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.以太网状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    if (text.ToUpper() == cON)
                    {
                        // chbE is set from this single answer with no further fields considered.
                        chbE.Checked = true;
                    }
                    else
                    {
                        chbE.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The DHCP answer is turned into a combo position rather than a checkbox state.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.DHCP状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.DHCP状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.DHCP状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    if (text.ToUpper() == cON)
                    {
                        // The DHCP answer is turned into a position in cmbIPAddrType, so the
                        // combo's item order has to stay as index 0 for DHCP on and index 1 for
                        // static.
                        cmbIPAddrType.SelectedIndex = 0;
                    }
                    else
                    {
                        // Any answer other than cON after upper-casing, including an empty one,
                        // selects index 1, so a device reply that is not recognised shows the
                        // static option.
                        cmbIPAddrType.SelectedIndex = 1;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The subnet mask is shown as received, with no address parsing.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                           Cmd.子网掩码查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.子网掩码查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.子网掩码查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    this.txtSubnetMask.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The gateway address is copied into txtGateWayAddr unchanged.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                           Cmd.网关地址状态查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.网关地址状态查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.网关地址状态查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {

                    string text = netRcv.paramData;
                    this.txtGateWayAddr.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The priority-channel answer picks one of two radios, and unknown values always
                // fall into the 4G option.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                           Cmd.通讯优先信道设置查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.通讯优先信道设置查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.通讯优先信道设置查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Only the exact string "ETH" selects Ethernet first. Any other answer,
                    // including lower-case "eth", selects 4G first.
                    if (netRcv.paramData == "ETH")
                    {
                        rdbtnNetFirst.Checked = true;
                    }
                    else
                    {
                        rdbtn4GFirst.Checked = true;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The user-cloud enable checkbox filled here is read again in the final condition
                // of the method, together with chbNodeCloud.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                           Cmd.用户云功能使能开关查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.用户云功能使能开关查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.用户云功能使能开关查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Both outcomes assign Checked, so a successful reply here decides the first
                    // half of the final condition for this run.
                    if (netRcv.paramData.ToUpper() == cON)
                    {
                        chbFenrinixCloudEnable.Checked = true;
                    }
                    else
                    {
                        chbFenrinixCloudEnable.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The operation-mode answer is split on commas, but only its first field is ever
                // looked at.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                            Cmd.操作模式查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.操作模式查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.操作模式查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] cloudParams = netRcv.paramData.Split(',');
                    // The first field decides the node-cloud mode. cOFF disables it. "TRANS"
                    // checks the transparent option, and any other value checks the edge option.
                    // Neither chbCloudTran nor chbEdge is ever unchecked here, so a box checked by
                    // an earlier run stays checked.
                    if (cloudParams[0] == cOFF)
                    {
                        // chbNodeCloud is the second input to the final condition, so a cOFF
                        // answer here stops the last command from being sent unless rdBtnZw is
                        // checked.
                        chbNodeCloud.Checked = false;
                    }
                    else
                    {
                        chbNodeCloud.Checked = true;
                        // "TRANS" must match exactly, with no ToUpper, so a lower-case form checks
                        // chbEdge instead.
                        if (cloudParams[0] == "TRANS")
                        {
                            chbCloudTran.Checked = true;
                        }
                        else
                        {
                            chbEdge.Checked = true;
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The gateway heartbeat cycle is shown as text, with no parsing.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.网关心跳周期查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.网关心跳周期查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.网关心跳周期查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtGateWayHeartCycle.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The node heartbeat cycle follows the same pattern as the gateway cycle just
                // before it.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.节点心跳周期查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.节点心跳周期查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.节点心跳周期查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtNodeHeartCycle.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.本地边缘计算查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.本地边缘计算查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.本地边缘计算查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Unlike most ON/OFF answers in this method, the edge flags are compared
                    // exactly as received, without ToUpper. A lower-case answer therefore leaves
                    // the box unchecked.
                    if (netRcv.paramData == cON)
                    {
                        chbLOCALEDGE.Checked = true;
                    }
                    else
                    {
                        chbLOCALEDGE.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The four JSON flags that follow use the same exact comparison against cON as the
                // local-edge flag, and each writes only its own checkbox.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.边缘JSON方向查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.边缘JSON方向查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.边缘JSON方向查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Both branches assign Checked, so a successful reply always decides
                    // chbEDGEJSONDIR for this run.
                    if (netRcv.paramData == cON)
                    {
                        chbEDGEJSONDIR.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONDIR.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The connection flag is read into chbEDGEJSONCON with an exact match.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.边缘JSON连接查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.边缘JSON连接查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.边缘JSON连接查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData == cON)
                    {
                        chbEDGEJSONCON.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONCON.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The signal-value flag is read into chbEDGEJSONRSSI with an exact match.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.边缘JSON信号值查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.边缘JSON信号值查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.边缘JSON信号值查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData == cON)
                    {
                        chbEDGEJSONRSSI.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONRSSI.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The time flag is read into chbEDGEJSONTIME with an exact match.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.边缘JSON时间查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.边缘JSON时间查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.边缘JSON时间查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData == cON)
                    {
                        chbEDGEJSONTIME.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONTIME.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The version flag is read into chbEDGEJSONVER with an exact match, and it is the
                // last of the edge flags.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.边缘JSON版本查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.边缘JSON版本查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.边缘JSON版本查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    if (netRcv.paramData == cON)
                    {
                        chbEDGEJSONVER.Checked = true;
                    }
                    else
                    {
                        chbEDGEJSONVER.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.Socket使能查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.Socket使能查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.Socket使能查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] enableParams = netRcv.paramData.Split(',');
                    // The socket-enable answer must have exactly two fields, socket A and then
                    // socket B. Any other count leaves both checkboxes unchanged but still saves
                    // the answer.
                    if (enableParams.Length == 2)
                    {
                        // Inside the two-field case, each field is upper-cased before comparison,
                        // unlike the edge flags above.
                        if (enableParams[0].ToUpper() == cON)
                        {
                            chbSocketAEnable.Checked = true;
                        }
                        else
                        {
                            chbSocketAEnable.Checked = false;
                        }
                        if (enableParams[1].ToUpper() == cON)
                        {
                            chbSockBEnable.Checked = true;
                        }
                        else
                        {
                            chbSockBEnable.Checked = false;
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // When this answer does not have exactly four fields, neither heartbeat query is
                // sent. The socket A heartbeat controls then keep their previous values.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketA参数查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketA参数查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketA参数查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // text is kept after the split because the heartbeat branches below reuse it
                    // for their own answers.
                    string text = netRcv.paramData;
                    string[] sockaParams = text.Split(',');
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                    // Socket A parameters need exactly four fields: type, server IP, server port
                    // and local port. The type also chooses which heartbeat query follows. "TCPC",
                    // compared case-insensitively, counts as client, and every other type counts
                    // as server.
                    if (sockaParams.Length == 4)
                    {
                        // Any type other than TCPC after upper-casing goes to the server branch,
                        // including an empty field or an unknown type.
                        if (sockaParams[0].ToUpper() == "TCPC")
                        {
                            rdbtnTcpclient.Checked = true;
                            // The client heartbeat query is sent only after the type has been
                            // read, and its answer is parsed against the client heartbeat command.
                            array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketA客户端心跳包查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                            netRcv = oc.ParseQueryRcvData(array, Cmd.SocketA客户端心跳包查询);
                            // The client and server heartbeat commands fill the same three
                            // controls. Whichever one runs last in this run decides what is shown.
                            queryParam = new QueryParam
                            {
                                cmd =
                               Cmd.SocketA客户端心跳包查询
                            };
                            if (netRcv.orderStatus == orderStatus.执行成功)
                            {
                                text = netRcv.paramData;
                                string[] heartParams = text.Split(',');
                                // Only the enable field is upper-cased; the cycle and content are
                                // copied as received.
                                if (heartParams[0].ToUpper() == cON)
                                {
                                    chbHeartPack.Checked = true;
                                }
                                else
                                {
                                    chbHeartPack.Checked = false;
                                }
                                // If the heartbeat answer has only two fields, chbHeartPack and
                                // the cycle box are already updated when the content index throws
                                // and ends the run.
                                txtSockaHeartCycle.Text = heartParams[1];
                                // The heartbeat answer needs at least three fields: enable, cycle
                                // and content. If the content itself contains a comma, only the
                                // part before it is shown. For example, "ON,60,ab,cd" shows "ab".
                                txtHeartInfo.Text = heartParams[2];
                                queryParam.param =
                                      netRcv.paramData;
                                publicFun.lisqueryParams.Add(queryParam);
                            }
                        }
                        else
                        {
                            // The server radio is checked for every non-TCPC type before its
                            // heartbeat query is sent, so it stays checked even if that query
                            // fails.
                            rdbtnTcpServer.Checked = true;
                            array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketA服务端心跳包查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                            netRcv = oc.ParseQueryRcvData(array, Cmd.SocketA服务端心跳包查询);
                            queryParam = new QueryParam
                            {
                                cmd =
                               Cmd.SocketA服务端心跳包查询
                            };
                            if (netRcv.orderStatus == orderStatus.执行成功)
                            {
                                text = netRcv.paramData;
                                string[] heartParams = text.Split(',');
                                // The server heartbeat answer is read with the same three-field
                                // layout as the client one.
                                if (heartParams[0].ToUpper() == cON)
                                {
                                    chbHeartPack.Checked = true;
                                }
                                else
                                {
                                    chbHeartPack.Checked = false;
                                }
                                txtSockaHeartCycle.Text = heartParams[1];
                                txtHeartInfo.Text = heartParams[2];
                                queryParam.param =
                                      netRcv.paramData;
                                publicFun.lisqueryParams.Add(queryParam);
                            }
                        }
                        // Server IP and port are shown for either type and are written after the
                        // heartbeat query, so an exception in the heartbeat handling leaves them
                        // at their earlier values.
                        txtServerIp.Text = sockaParams[1];
                        txtServerPort.Text = sockaParams[2];
                        // This test depends on the radio set a few lines above in this same run,
                        // so the two branches must stay in this order. For a client, a local port
                        // above 65535 selects item 0. Otherwise item 1 is selected and the port is
                        // written into the combo text. For example, "70000" gives item 0, while
                        // "5000" gives item 1 with the text "5000". A non-numeric port makes
                        // int.Parse throw and ends the run.
                        if (rdbtnTcpclient.Checked)
                        {
                            if (int.Parse(sockaParams[3]) > 65535)
                            {
                                // For a port above 65535, item 0 is selected and no port text is
                                // written, so the combo shows that item's own text.
                                cmbLocalPort.SelectedIndex = 0;
                            }
                            else
                            {
                                // SelectedIndex is set before Text because selecting an item
                                // replaces the text with that item's text; in the opposite order
                                // the port would be overwritten.
                                cmbLocalPort.SelectedIndex = 1;
                                cmbLocalPort.Text = sockaParams[3];
                            }
                        }
                        else
                        {
                            // In server mode the local port goes to a plain text box, with no
                            // numeric check.
                            txtSockALocalPort.Text = sockaParams[3];
                        }
                    }
                }
                // The socket A registration query runs whether or not the socket A parameter query
                // succeeded or had four fields.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketA注册包查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketA注册包查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketA注册包查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] regParams = netRcv.paramData.Split(',');
                    // The registration answer needs exactly two fields. Registration content that
                    // contains a comma produces three fields and leaves both controls unchanged.
                    if (regParams.Length == 2)
                    {
                        if (regParams[0].ToUpper() == cON)
                        {
                            chbRegPack.Checked = true;
                        }
                        else
                        {
                            chbRegPack.Checked = false;
                        }
                        // The registration content is shown verbatim in txtRegInfo.
                        txtRegInfo.Text = regParams[1];
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The SSL answer is a number used as a combo index, and the same number is kept in
                // the SSLA field.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketASSL查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketASSL查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketASSL查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // An empty SSL answer is treated as 0. Otherwise the number is used directly
                    // as the combo index and copied to SSLA. A value outside the combo's item
                    // range makes the SelectedIndex assignment throw, which stops the remaining
                    // queries.
                    if (string.IsNullOrEmpty(text))
                    {
                        cmbSSL.SelectedIndex = 0;
                        // SSLA follows the combo, so after this step both hold the same number.
                        SSLA = 0;
                    }
                    else
                    {
                        // int.Parse runs on the same text twice. A non-numeric answer throws on
                        // the first call, before SSLA changes.
                        cmbSSL.SelectedIndex = int.Parse(text);
                        SSLA = int.Parse(text);
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The reconnect answer holds an on/off flag and a timeout, separated by a comma.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketA无数据重连查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketA无数据重连查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketA无数据重连查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] reconParams = netRcv.paramData.Split(',');
                    // Only an exact cON enables reconnect, with no ToUpper. The timeout in the
                    // second field must be present.
                    if (reconParams[0] == cON)
                    {
                        // Only chbNoDataRecon is written by the first field; the timeout is
                        // handled separately below.
                        chbNoDataRecon.Checked = true;
                    }
                    else
                    {
                        chbNoDataRecon.Checked = false;
                    }
                    // If the answer has only one field, the index throws here. The checkbox above
                    // has already been updated by then.
                    txtNoDataReConnectTimeout.Text = reconParams[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // Socket B's registration uses the same two-field rule as socket A's, writing
                // chbSockbRegPacket and txtSockBRegInfo.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketB注册包查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketB注册包查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketB注册包查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] regParams = netRcv.paramData.Split(',');
                    if (regParams.Length == 2)
                    {
                        if (regParams[0].ToUpper() == cON)
                        {
                            chbSockbRegPacket.Checked = true;
                        }
                        else
                        {
                            chbSockbRegPacket.Checked = false;
                        }
                        // Registration content is shown as received; a comma inside it would have
                        // failed the two-field check above.
                        txtSockBRegInfo.Text = regParams[1];
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // Socket B has only one heartbeat command, sent whatever its type, unlike socket
                // A's client and server pair.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketB心跳包查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketB心跳包查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketB心跳包查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] heartParams = netRcv.paramData.Split(',');
                    // Socket B's heartbeat answer has no length check. Fewer than three fields
                    // throws on the index and stops the run.
                    if (heartParams[0].ToUpper() == cON)
                    {
                        chbSockbHeartPacket.Checked = true;
                    }
                    else
                    {
                        chbSockbHeartPacket.Checked = false;
                    }
                    // The cycle and content fields are copied as text, the same as for socket A's
                    // heartbeat.
                    txtSockbHeartCycle.Text = heartParams[1];
                    txtSockBHeartInfo.Text = heartParams[2];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // A single answer carries the Modbus TCP to RTU state for both sockets, so one
                // reply updates two checkboxes.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.ModbusTCP转RTU查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.ModbusTCP转RTU查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.ModbusTCP转RTU查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] modbusParams = netRcv.paramData.Split(',');
                    // The first field belongs to socket A and the second to socket B. Both fields
                    // must be present.
                    if (modbusParams[0] == cON)
                    {
                        // The socket A flag is compared exactly against cON, without ToUpper.
                        chbModbusTcprtu.Checked = true;
                    }
                    else
                    {
                        chbModbusTcprtu.Checked = false;
                    }
                    if (modbusParams[1] == cON)
                    {
                        // The socket B flag uses the same exact comparison; if the answer has only
                        // one field, the index above this line throws after chbModbusTcprtu is
                        // already set.
                        chbSockbModbusTcprtu.Checked = true;
                    }
                    else
                    {
                        chbSockbModbusTcprtu.Checked = false;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // Socket B's parameter query is sent after the Modbus and heartbeat queries, so
                // its controls are filled later in the run than socket A's.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketB参数查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketB参数查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketB参数查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] sockbParams = netRcv.paramData.Split(',');
                    // Socket B uses the same four-field layout as socket A, but the type field is
                    // not shown. The local-port rule applies without any client check: above 65535
                    // gives item 0, otherwise item 1 plus the port text.
                    if (sockbParams.Length == 4)
                    {
                        // sockbParams[0] is never read, so the type field does not affect any
                        // socket B control.
                        txtSockBServerIp.Text = sockbParams[1];
                        txtSockBServerPort.Text = sockbParams[2];
                        // A non-numeric local port makes int.Parse throw after the server IP and
                        // port boxes are already filled.
                        if (int.Parse(sockbParams[3]) > 65535)
                        {
                            cmbSockBLocalPort.SelectedIndex = 0;
                        }
                        else
                        {
                            cmbSockBLocalPort.SelectedIndex = 1;
                            // As with socket A, the item is selected first and the port text
                            // written afterwards so the selection does not overwrite it.
                            cmbSockBLocalPort.Text = sockbParams[3];
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The socket B SSL answer is stored in the SSLB field as well as shown in
                // cmbSockBSSL.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketBSSL查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketBSSL查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketBSSL查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // SSL for socket B follows the same rule as socket A: empty means 0, and
                    // otherwise the number is used directly as the index and copied to SSLB.
                    if (string.IsNullOrEmpty(text))
                    {
                        cmbSockBSSL.SelectedIndex = 0;
                        SSLB = 0;
                    }
                    else
                    {
                        // The same number is parsed again for SSLB, so a non-numeric answer throws
                        // before SSLB changes.
                        cmbSockBSSL.SelectedIndex = int.Parse(text);
                        SSLB = int.Parse(text);
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The socket B reconnect answer holds a flag and a timeout, like socket A's.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.SocketB无数据重连查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.SocketB无数据重连查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.SocketB无数据重连查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] reconParams = netRcv.paramData.Split(',');
                    if (reconParams[0] == cON)
                    {
                        chbSockbNodataRecon.Checked = true;
                    }
                    else
                    {
                        chbSockbNodataRecon.Checked = false;
                    }
                    // Socket B's reconnect answer follows socket A's rule: exact cON and a
                    // required second field.
                    txtSockBNoDataReConnectTimeout.Text = reconParams[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The no-data restart answer has the same two-field layout as the reconnect
                // answers.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.无数据重启查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.无数据重启查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.无数据重启查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] restartParams = netRcv.paramData.Split(',');
                    if (restartParams[0] == cON)
                    {
                        // chbNoDataRestart is written before the timeout field is read, so a
                        // one-field answer updates the checkbox and then throws.
                        chbNoDataRestart.Checked = true;
                    }
                    else
                    {
                        chbNoDataRestart.Checked = false;
                    }
                    // The restart timeout in the second field is required. Enabling uses an exact
                    // cON match.
                    txtNoDataReStartTimeout.Text = restartParams[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT version answer picks one of two combo positions.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT版本查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT版本查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT版本查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    // Only "3" selects the first MQTT version entry. Every other answer selects
                    // the second.
                    if (netRcv.paramData == "3")
                    {
                        // Index 0 must stay as the entry for answer "3", since the position is set
                        // directly, not looked up by text.
                        cmbMqttVer.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbMqttVer.SelectedIndex = 1;
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT server answer is split on commas into a host and a port.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT服务器查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT服务器查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT服务器查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] serverParams = netRcv.paramData.Split(',');
                    // An empty answer splits into one empty field, so both boxes are cleared
                    // instead of an index throwing.
                    txtMqttServerIp.Text = serverParams[0];
                    // The first field is taken as the host and the last as the port, so any fields
                    // in between are ignored. For example, "host,1883" gives host "host" and port
                    // "1883". A single-field answer puts the same text in both boxes.
                    txtMqttServerPort.Text = serverParams[serverParams.Length - 1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT client ID is shown as received, with no splitting, so a comma inside it
                // stays in the box.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT客户端ID查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT客户端ID查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT客户端ID查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtMqttID.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT user name is copied into txtUserName unchanged.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT用户名查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT用户名查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT用户名查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtUserName.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT password is shown and saved in the same way as the other text answers.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT密码查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT密码查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT密码查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtMqttPwd.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The QoS answer is parsed as a number and used directly as a combo position.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTQOS查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTTQOS查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTTQOS查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // The QoS number is used directly as the combo index. An empty or non-numeric
                    // answer makes int.Parse throw, and an out-of-range number makes the
                    // assignment throw.
                    cmbMqttQos.SelectedIndex = int.Parse(text);
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT SSL answer is stored in the SSLMQTT field as well as shown in
                // cmbMqttSSL.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTTSSL查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTTSSL查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTTSSL查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // MQTT SSL uses the same rule as the socket SSL queries: empty means 0, and
                    // otherwise the number is used directly as the index and copied to SSLMQTT.
                    if (string.IsNullOrEmpty(text))
                    {
                        cmbMqttSSL.SelectedIndex = 0;
                        SSLMQTT = 0;
                    }
                    else
                    {
                        // The text is parsed twice; a non-numeric answer throws on this first
                        // parse, before SSLMQTT changes.
                        cmbMqttSSL.SelectedIndex = int.Parse(text);
                        SSLMQTT = int.Parse(text);
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The subscribe-topic answer arrives as several lines in one string and fills up
                // to ten text boxes.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT订阅主题查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT订阅主题查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT订阅主题查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // Line breaks are turned into '|' and the text is split on '|'. Exactly 12
                    // pieces are required; for example, a header line, ten topic lines and a final
                    // line break give 12. A '|' inside a topic changes the count and leaves all
                    // ten boxes untouched.
                    string[] lines = text.Replace("\r\n", "|").Split('|');
                    if (lines.Length == 12)
                    {
                        // Only pieces 1 to 10 are used, and piece i goes to the box named
                        // txtSubTopic plus i. The first and last pieces are ignored. Each topic
                        // line must contain a comma, because the second field is what gets shown.
                        for (int i = 1; i < 11; i++)
                        {
                            // Split without a count keeps only the second field on screen. For
                            // example, "1,a/b,0" shows "a/b"; a line with no comma throws on the
                            // index.
                            string[] topic = lines[i].Split(',');
                            // Controls.Find with true also searches nested containers. A missing
                            // control, or one that is not a TextBox, is skipped without error.
                            Control[] found = this.Controls.Find("txtSubTopic" + i.ToString(), true);
                            // Controls.Find returns every control with that name, and only the
                            // first one found is filled.
                            if (found.Length != 0 && found[0] is TextBox)
                            {
                                ((TextBox)found[0]).Text = topic[1];
                            }
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The publish-topic answer uses the same multi-line layout as the subscribe
                // topics.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT发布主题查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT发布主题查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT发布主题查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // Same layout as the subscribe topics: 12 pieces, with pieces 1 to 10 filling
                    // txtMqttPublishTopic1 to txtMqttPublishTopic10.
                    string[] lines = text.Replace("\r\n", "|").Split('|');
                    if (lines.Length == 12)
                    {
                        for (int i = 1; i < 11; i++)
                        {
                            // Each publish line needs at least one comma, because its second field
                            // is what the box shows.
                            string[] topic = lines[i].Split(',');
                            Control[] found = this.Controls.Find("txtMqttPublishTopic" + i.ToString(), true);
                            if (found.Length != 0 && found[0] is TextBox)
                            {
                                ((TextBox)found[0]).Text = topic[1];
                            }
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The MQTT reboot answer holds an on/off flag and a time, separated by a comma.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.MQTT重启查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.MQTT重启查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.MQTT重启查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string[] rebootParams = netRcv.paramData.Split(',');
                    // Both radios are set explicitly instead of relying on radio grouping, so the
                    // pair stays consistent even if they are not in the same container. The reboot
                    // time in the second field must be present.
                    if (rebootParams[0] == cON)
                    {
                        rbMQTTREBOOTON.Checked = true;
                        rbMQTTREBOOTOFF.Checked = false;
                    }
                    else
                    {
                        rbMQTTREBOOTON.Checked = false;
                        rbMQTTREBOOTOFF.Checked = true;
                    }
                    // The reboot time is written after the radios, so a one-field answer sets the
                    // radios and then throws here.
                    this.txtMQTTREBOOT.Text = rebootParams[1];
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The cloud region is shown as received in txtAliArea.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云区域查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云区域查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云区域查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtAliArea.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The product key is copied into txtAliProductKey unchanged.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云ProductKey查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云ProductKey查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云ProductKey查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtAliProductKey.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The device name is copied into txtAliDevName unchanged.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云设备名查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云设备名查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云设备名查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtAliDevName.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The device key is shown in txtDevPwd and saved like every other text answer.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云设备密钥查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云设备密钥查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云设备密钥查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    txtDevPwd.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The cloud subscribe topics arrive in the same multi-line layout as the MQTT
                // topics.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云订阅主题查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云订阅主题查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云订阅主题查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // Same 12-piece topic layout, filling txtAliSubTopic1 to txtAliSubTopic10.
                    string[] lines = text.Replace("\r\n", "|").Split('|');
                    if (lines.Length == 12)
                    {
                        for (int i = 1; i < 11; i++)
                        {
                            // Each topic line must contain a comma, since the second field is what
                            // the box shows.
                            string[] topic = lines[i].Split(',');
                            Control[] found = this.Controls.Find("txtAliSubTopic" + i.ToString(), true);
                            if (found.Length != 0 && found[0] is TextBox)
                            {
                                ((TextBox)found[0]).Text = topic[1];
                            }
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The cloud publish topics follow the same layout as the cloud subscribe topics.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云发布主题查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云发布主题查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云发布主题查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // Same 12-piece topic layout, filling txtAliPubTopic1 to txtAliPubTopic10.
                    string[] lines = text.Replace("\r\n", "|").Split('|');
                    if (lines.Length == 12)
                    {
                        for (int i = 1; i < 11; i++)
                        {
                            // Each line's second field goes to the box with the matching number.
                            string[] topic = lines[i].Split(',');
                            Control[] found = this.Controls.Find("txtAliPubTopic" + i.ToString(), true);
                            if (found.Length != 0 && found[0] is TextBox)
                            {
                                ((TextBox)found[0]).Text = topic[1];
                            }
                        }
                    }
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }
                // The cloud MQTT host is the last answer that is shown and saved in the run.
                array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(Cmd.阿里云MQTTHost查询, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                netRcv = oc.ParseQueryRcvData(array, Cmd.阿里云MQTTHost查询);
                queryParam = new QueryParam
                {
                    cmd =
                           Cmd.阿里云MQTTHost查询
                };
                if (netRcv.orderStatus == orderStatus.执行成功)
                {
                    string text = netRcv.paramData;
                    // txtMqttHost receives the raw answer, with no host or port splitting.
                    txtMqttHost.Text = text;
                    queryParam.param =
                          netRcv.paramData;
                    publicFun.lisqueryParams.Add(queryParam);
                }

                //根据需要再查其他相关参数
                if ((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked) || rdBtnZw.Checked)
                {

                    // The condition reads checkboxes and radios set earlier in this run. If those
                    // earlier queries failed, their controls keep what the previous run or the
                    // user left, and the decision is based on that. This command is not parsed or
                    // saved.
                    array = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(
                              Cmd.查询葇云使能, ContentCore.Communication.NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6.0));
                }

                // Reaching this line means every command ran without throwing, though individual
                // commands may still have failed and left their controls unchanged.
                queryFlag = false;
                return;
            }
            catch
            {
                // By the time an exception reaches here, earlier answers have already been written
                // to the controls and the list. Only the commands after the failing one are
                // skipped.
                queryFlag = false;
                // The catch takes any exception without looking at it, so no message is shown and
                // nothing is logged for the failing command.
                return;
            }
            finally
            {
                // queryFlag is cleared on every way out of the try, including the early return
                // when an edge transfer is running and the exception path. Code that starts a
                // query can therefore rely on the flag being false once this method finishes.
                queryFlag = false;
            }
        }
    }
}
