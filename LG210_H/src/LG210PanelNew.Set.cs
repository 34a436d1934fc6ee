/*
 * Compares the values shown on the LG210 panel with the parameters last read from the device, and
 * sends only the fields whose text differs. SetParam walks the form in a fixed order: work mode
 * and cloud selection, then the radio or node options, channels, serial port, addressing, link
 * priority, then the server settings for the chosen work mode, and last the local edge switch and
 * its JSON flags. Each field's string is built in the shared strSetValue and checked against its
 * entry in publicFun.lisqueryParams. Over UART the changes are gathered in OrderCmd.lisSendOrders
 * and started together when the method ends. Over a network link each change is its own awaited
 * round trip to CurrentDev, and the cached entry is updated when the device accepts it. The
 * setFlag and queryFlag pair, with the edge-transfer flags, keeps an apply from overlapping other
 * device traffic.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

using System;
using System.Linq;
using System.Windows.Forms;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// Pushes every panel field that differs from the last values read from the device. On a
        /// serial link each change is queued with AddSave and the finally block starts the send. On
        /// a network link each change is sent one at a time and awaited. Because this is async
        /// void, the caller cannot await it. An exception thrown after an await surfaces on the UI
        /// synchronization context and is not returned to the caller.
        /// </summary>
        public override async void SetParam()
        {
            // CurrentDev.MAC addresses every network packet, so the connect form's current device
            // is taken if there is one. Otherwise the previously stored device stays.
            if (NetConnectForm.currentDev != null)
            {
                // CurrentDev is a field of the panel and outlives this call. A device picked once
                // in the connect form therefore stays in use for later applies until another one
                // is picked. The static currentDev is only read here.
                CurrentDev = NetConnectForm.currentDev;
            }
            // Resets the set-error counter for this run.
            this.SetErrParamNum = 0;
            // Nothing is sent until parameters have been read at least once. Every field below is
            // compared against this list, and without it every field would count as changed.
            if (publicFun.lisqueryParams.Count == 0)
            {
                // The message uses a localized text with the panel as owner. This return happens
                // before the try, so the finally block does not run, setFlag is never raised, and
                // the serial queue is untouched.
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr(strings.ParamsNoRead), "LG210_H");
                return;
            }
            // An edge file transfer has priority. Sets are refused while one is querying or
            // writing.
            if (queryEdgeFlag || setEdgeFlag)
            {
                // Unlike the read check above, this message is a fixed string rather than a
                // localized one. Like every return before the try, it leaves the serial queue and
                // setFlag as they were.
                MessageBox.Show(this, "正在传输文件，请稍后操作", "LG210_H");
                return;
            }
            // setFlag is set at the start of the try and cleared in finally, or by the serial send
            // path. A second click while a set or query is in flight returns here without a
            // message.
            if (queryFlag || setFlag)
            {
                // Returning quietly means a repeated click cannot queue a second copy of the same
                // changes. The run already in progress, through its finally block or the serial
                // send path, is what lowers setFlag again.
                return;
            }
            // Clears orders left over from an earlier run, so the serial queue holds only this
            // run's changes. Otherwise the finally block would resend stale orders.
            if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0)
            {
                // This runs only after the checks above have found both queryFlag and setFlag
                // false. No other set or query is marked active at this point, so clearing the
                // list cannot drop orders that an ongoing run still needs.
                ContentCore.Models.OrderCmd.lisSendOrders.Clear();
            }
            // strSetValue is reused by every field below. Each block assigns it before its
            // comparison, except where a radio group has no matching choice; then the previous
            // block's value carries over.
            string strSetValue = "0";
            // qp is looked up again at the start of each field, so a comparison never uses the
            // previous field's entry by mistake. Inside the topic loops further down, one lookup
            // is shared by all ten slots of a command.
            QueryParam qp = null;
            try
            {
                // setFlag is raised inside the try so that every exit reaches the finally block
                // that decides whether to lower it. That covers the early returns for empty boxes
                // and an exception thrown by a send or a reply parse.
                setFlag = true;
                // This Find-compare-send pattern repeats for every field. qp is the last value
                // read for the command. A missing entry (null) counts as changed, so the value is
                // always sent. Otherwise the value is sent only when the string differs exactly,
                // with case and whitespace counted.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.OPTION; });
                // Work mode codes: 0 socket, 1 SP, 2 MQTT, 3 cloud. If no button is checked the
                // value stays "0".
                if (this.rdbtnSP.Checked)
                {
                    // The chain tests SP before socket, MQTT and cloud, so if more than one button
                    // in the group were checked, the first match in this order would win.
                    strSetValue = "1";
                }
                else if (this.rdbtnSocket.Checked)
                {
                    // Socket mode sends the same "0" that an unchecked group falls back to, so the
                    // device cannot tell the two apart. Later blocks test rdbtnSocket directly, so
                    // they do treat them differently.
                    strSetValue = "0";
                }
                else if (this.rdbtnMqtt.Checked)
                {
                    strSetValue = "2";
                }
                else if (this.rdbtnAliCloud.Checked)
                {
                    strSetValue = "3";
                }
                // Work mode is sent first, before the options that depend on it.
                if (qp == null || qp.param != strSetValue)
                {
                    // The link type is read from the shared ConnectConfig singleton for each field
                    // rather than once per apply. Every branch follows whatever type the singleton
                    // holds at that moment. A type other than UART or Socket sends nothing for the
                    // field.
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        // AddSave only records the order; nothing reaches the device until the
                        // finally block starts the serial send. The cached qp is not updated on
                        // this path, so a second apply before the next read would compare against
                        // the old value and queue the same change again.
                        this.oc.AddSave(ContentCore.Models.Cmd.OPTION, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        // Network sets wait up to 6 seconds for a reply. The trailing 1 is passed
                        // through to SendWaitRecv as given. A null or short reply depends on how
                        // ParseSetRcvData handles it.
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.OPTION, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        // Any reply whose data contains "OK", in any case, counts as success. Only
                        // then is the cached value updated, so a failed set is retried on the next
                        // apply.
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            // The entry is looked up again rather than reusing qp, so the cache is
                            // updated by command code even when qp was null. If the command was
                            // never read, there is no entry and nothing is cached.
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.OPTION; });
                            // Find returns the first entry with this command. If the read list
                            // ever held two entries for one command, only the first would be
                            // compared or updated, and the later one would keep its old text.
                            if (qpT != null)
                            {
                                // Writing into the shared list means the next apply in the same
                                // session compares against the accepted value. An unchanged field
                                // is then not resent, even without a fresh read from the device.
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // Starts from cON. When the network button is not checked this block is skipped
                // and the value is overwritten before its next use.
                strSetValue = cON;
                // Cloud selection is sent only in network mode. With any other choice the device
                // keeps its stored SERVERCH value, whatever the cloud buttons show.
                if (this.rdbtnNet.Checked)
                {
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SERVERCH; });
                    // Cloud selection codes: 1 for the single-cloud button, 2 for both, 0
                    // otherwise.
                    if (this.rdbtnFenrinixCloud.Checked)
                    {
                        strSetValue = "1";
                    }
                    else if (this.rdbtnAll.Checked)
                    {
                        strSetValue = "2";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    // Example: the cache holds "2" and the single-cloud button is checked, which
                    // gives "1". The strings differ, so "1" is queued or sent. With "1" already
                    // cached and the same choice, nothing is sent for this field.
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.SERVERCH, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            // The reply is awaited before the next field is built, so on a network
                            // link fields reach the device in source order. One slow reply delays
                            // everything after it by up to the six-second wait.
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SERVERCH, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SERVERCH; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }

                        }
                    }
                }
                // The first branch covers the cloud-based setups: node cloud on a private server
                // with cloud enabled, or either cloud choice. All of them require network mode.
                // Every other case falls to the local/radio branch in the else.
                if (((this.chbFenrinixCloudEnable.Checked && this.chbNodeCloud.Checked && this.rdbtnPrivateServer.Checked) || (this.rdbtnFenrinixCloud.Checked || this.rdbtnAll.Checked)) && this.rdbtnNet.Checked)
                {
                    // This repeats the outer network check and is always true here.
                    if (this.rdbtnNet.Checked)
                    {
                        // Only LBT and the offline check are sent in this branch. NWMODE, TTMODE,
                        // WMODE, UPWID, the heartbeat and the voltage-report fields all belong to
                        // the else branch, so with a cloud setup they keep their device values.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);
                        // Example of the branch choice: network mode with the both-clouds button
                        // checked enters here whatever the private-server boxes show. Network mode
                        // with neither cloud button checked enters only when cloud enable, node
                        // cloud and private server are all checked; otherwise the else branch
                        // runs.
                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        // LBT is always exactly the cON or cOFF text. If the read value comes back
                        // in the same form, an unchanged box sends nothing; any other spelling
                        // from the device counts as changed.
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UART)
                            {
                                this.oc.AddSave(Cmd.LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                            {
                                // In this branch LBT is the only round trip before the offline
                                // check. With both fields changed, a network apply waits for two
                                // replies here, up to twelve seconds in all.
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.LBT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }

                            }
                        }
                        // The LROFFLINE entry is looked up before the empty-box check. If that
                        // check returns, this lookup is simply not used.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LROFFLINE; });
                        // An empty offline-check box stops the whole apply here. Fields after it
                        // are not sent. On serial, changes queued before this point are still sent
                        // by the finally block.
                        if (this.txtOfflineCheck.Text == "")
                        {
                            // The reason is only written to the log with TraceType.Warning; no dialog
                            // is shown.
                            logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_OFFLINECHECK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                            // On a network link LBT has already been sent by this point if it
                            // changed, so an empty box leaves the device partly updated. The
                            // warning in the log is the only record of where the apply stopped.
                            return;
                        }
                        // The box text is sent as typed, with no trimming or number check. " 30"
                        // and "30" therefore compare as different, and both reach the device
                        // unchanged.
                        strSetValue = this.txtOfflineCheck.Text;
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.LROFFLINE, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.LROFFLINE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LROFFLINE; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // WA is 1 when rdBtnZw is checked, else 0.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.NWMODE; });
                    if (this.rdBtnZw.Checked)
                    {
                        strSetValue = "1";
                    }
                    else
                    {
                        strSetValue = "0";
                    }
                    // NWMODE is handled before the PM or PS block below. Those blocks are picked
                    // by the same WA radio group, so the mode comes earlier in the batch than the
                    // options that depend on it.
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.NWMODE, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            // If the device refuses this send, NWMODE stays stale in the cache.
                            // The PM or PS fields below are still sent, for the mode shown on the
                            // panel.
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.NWMODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.NWMODE; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    // Without WA, PM is sent from the BC-transfer or designated-node choice. With
                    // WA, the PS block below is used instead, which also allows voltage report
                    // (2).
                    if (this.rdBtnNoZW.Checked)
                    {
                        // This branch runs only with rdBtnNoZW checked, so the value carried in
                        // from NWMODE is "0" unless rdBtnZw is also checked. An unmatched PM
                        // choice therefore reaches the device as the BC-transfer code.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.TTMODE; });
                        // If neither choice is checked, strSetValue keeps the WA value from just
                        // above.
                        if (this.rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (this.rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }


                        // Example: the cache holds "1" and BC transfer is checked, which gives
                        // "0". The strings differ, so TTMODE is queued or sent with "0". With
                        // designated node checked and "1" cached, nothing is sent.
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.TTMODE, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.TTMODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.TTMODE; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // LBT is written in each of the three mode branches, so it is sent once
                        // whatever mode is chosen.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);

                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UART)
                            {
                                this.oc.AddSave(Cmd.LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.LBT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // WMODE carries the PS choice. Unlike TTMODE it has a third code for
                        // voltage report, and that same choice also decides which node options are
                        // sent further down.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.WMODE; });
                        // PS codes: 0 BC transfer, 1 designated node, 2 voltage report.
                        if (this.rdbtnBCTran.Checked)
                        {
                            strSetValue = "0";
                        }
                        else if (this.rdbtnDesignatedNode.Checked)
                        {
                            strSetValue = "1";
                        }
                        else if (this.rdbtnVolReport.Checked)
                        {
                            strSetValue = "2";
                        }
                        // If none of the three PS buttons is checked, strSetValue still holds the
                        // NWMODE value from above, and that is the string compared and sent here.
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.WMODE, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.WMODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.WMODE; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // This copy of the LBT block matches the one in the PM branch. The two
                        // branches exclude each other, so only one copy runs per apply.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);
                        if (this.chbLBT.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ConnectConfig.Instance.Type == ConnectType.UART)
                            {
                                this.oc.AddSave(Cmd.LBT, strSetValue);
                            }
                            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.LBT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.LBT);
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }

                        // The carry-ID flag is sent in every WA mode.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.UPWID; });
                        // UPWID exists only in this branch, so with rdBtnNoZW checked the carry-ID
                        // box is not sent at all and the device keeps its stored flag.
                        if (this.chbCarryID.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.UPWID, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.UPWID, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.UPWID; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }
                        // Heartbeat and offline check apply to the BC-transfer and designated-node
                        // modes. The else branch (voltage report) sends low-power, resend, report
                        // cycle and node number instead.
                        if (this.rdbtnBCTran.Checked || this.rdbtnDesignatedNode.Checked)
                        {
                            // LRHEART is sent only for BC transfer and designated node. The
                            // LROFFLINE below is the same command the cloud branch sends, and
                            // because only one of those branches runs, the offline check is
                            // handled at most once per apply.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LRHEART; });
                            if (this.chbHearted.Checked)
                            {
                                strSetValue = cON;
                            }
                            else
                            {
                                strSetValue = cOFF;
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.LRHEART, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.LRHEART, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LRHEART; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }


                            // The offline-check box is required again on this path. An empty box
                            // here ends the apply after NWMODE, WMODE, LBT, UPWID and LRHEART have
                            // been handled.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LROFFLINE; });
                            if (this.txtOfflineCheck.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_OFFLINECHECK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                // On a network link the fields before this point are already
                                // applied and cached. After the box is filled, the next apply
                                // sends only the offline check and any later field that changed.
                                return;
                            }
                            strSetValue = this.txtOfflineCheck.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.LROFFLINE, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.LROFFLINE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LROFFLINE; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // LOWPWR, RPTRET, RPTCYCLE and RPTNUM are the voltage-report set.
                            // Apart from NWMODE, WMODE, LBT and UPWID, they are the only node
                            // fields sent in that mode.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LOWPWR; });
                            if (this.chbNodeLowPower.Checked)
                            {
                                // Format puts argument 1 first, giving "<cON>,2000". The 2000 is
                                // fixed and not taken from any control.
                                strSetValue = string.Format("{1},{0}", "2000", cON);
                            }
                            else
                            {
                                // Example: with the box unchecked the value is the cOFF text
                                // followed by ",2000". Because 2000 is constant, only toggling the
                                // box can make this field differ from a cache that already holds
                                // one of the two forms.
                                strSetValue = string.Format("{1},{0}", "2000", cOFF);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.LOWPWR, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    // Low power is the first of up to four voltage-report round
                                    // trips on a network link. With all four changed and slow
                                    // replies, this part alone can wait up to 24 seconds.
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.LOWPWR, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LOWPWR; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTRET; });
                            // The resend time is required even when the resend box is unchecked,
                            // because it is sent in both states, e.g. "<cOFF>,30".
                            if (this.txtResendTime.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_RESEND_TIME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                // The resend time is checked before its value is built, so an
                                // empty time stops the apply with LOWPWR already handled and the
                                // report cycle and node number untouched.
                                return;
                            }
                            // Example: resend checked with "30" typed gives the cON text followed
                            // by ",30". Changing only the time to "45" also counts as a change,
                            // even while the box stays unchecked.
                            if (this.chbResend.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, this.txtResendTime.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, this.txtResendTime.Text);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.RPTRET, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.RPTRET, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTRET; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            // The report cycle is sent as raw text; no range or number check is
                            // made on it here.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTCYCLE; });
                            if (this.txtReport.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_REPORTCYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                // An empty cycle stops the apply here. On that run the node number
                                // below is not sent, even if it was changed.
                                return;
                            }
                            strSetValue = this.txtReport.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.RPTCYCLE, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.RPTCYCLE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTCYCLE; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTNUM; });
                            // An empty node number stops the apply. This is the last field of the
                            // voltage-report branch.
                            if (this.txtNodeNum.Text == "")
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.BASIC_SET_NODENUM) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                return;
                            }
                            strSetValue = this.txtNodeNum.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.RPTNUM, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.RPTNUM, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.RPTNUM; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The channel-count command is sent only while the dual-channel button is enabled.
                // A disabled button means this hardware has no channel choice.
                if (this.rdbtnDualCh.Enabled)
                {
                    // Enabled, not Checked, gates this block. With the button disabled, PNUM keeps
                    // its device value, while the channel 2 block further down is still decided by
                    // rdbtnDualCh.Checked.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.PNUM);
                    // 2 means dual channel and 1 means single. With neither checked, the previous
                    // block's value stays.
                    if (this.rdbtnDualCh.Checked)
                    {
                        strSetValue = "2";
                    }
                    else if (this.rdbtnSingleCh.Checked)
                    {
                        strSetValue = "1";
                    }
                    // Example: single channel is checked while the cache holds "2". The value "1"
                    // differs, so the device is set to one channel, and the channel 2 fields are
                    // skipped on this run because dual is unchecked.
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ConnectConfig.Instance.Type == ConnectType.UART)
                        {
                            this.oc.AddSave(Cmd.PNUM, strSetValue);
                        }
                        else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(Cmd.PNUM, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => tx.cmd == Cmd.PNUM);
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                // CH1 through FEC1 sit outside every mode branch, so they are handled in socket,
                // SP, MQTT and cloud mode alike, after the mode-specific node options.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CH1; });
                // Channel 1 settings are always sent. The channel 2 block at 676 is sent only in
                // dual mode.
                if (string.IsNullOrEmpty(this.txtChannel1Rate.Text))
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_CH1RATE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                    return;
                }
                // The rate is the raw text. For example, typing "5" sends "5", and a cached "05"
                // counts as different.
                strSetValue = this.txtChannel1Rate.Text;
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.CH1, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.CH1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CH1; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SPD1; });
                // Combo box Text is sent as shown, so the list items must already be in the
                // device's format.
                strSetValue = this.cmbChannel1Speed.Text;
                // Speed has no empty check. An empty combo text gives "", which is sent unless the
                // cache also holds "".
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.SPD1, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SPD1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SPD1; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.PWR1; });
                // Power is taken from the combo's Text, not its index. If the combo lets the user
                // type, a typed entry is sent exactly as typed.
                strSetValue = this.cmbChannel1Power.Text;
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.PWR1, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.PWR1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.PWR1; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.FEC1; });
                // FEC uses the same cON and cOFF texts as the other switches, so its read-back
                // form must match those constants exactly for an unchanged box to be skipped.
                if (this.chbChannel1Fec.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.FEC1, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.FEC1, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.FEC1; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // In single-channel mode, channel 2 settings are left unchanged on the device.
                if (this.rdbtnDualCh.Checked)
                {
                    // Channel 2 needs its rate box filled only in dual mode. In single mode an
                    // empty box there does not stop the apply.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CH2; });
                    if (string.IsNullOrEmpty(this.txtChannel2Rate.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_CH2RATE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                        // An empty channel 2 rate stops the apply before the serial port,
                        // addressing, link priority and server settings, which all come later.
                        return;
                    }
                    strSetValue = this.txtChannel2Rate.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.CH2, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.CH2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CH2; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SPD2; });
                    strSetValue = this.cmbChannel2Speed.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.SPD2, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SPD2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SPD2; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.PWR2; });
                    strSetValue = this.cmbChannel2Power.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.PWR2, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.PWR2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.PWR2; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.FEC2; });
                    // FEC2 is the last channel field. After it the serial-port line is handled in
                    // every mode.
                    if (this.chbChannel2Fec.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.FEC2, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.FEC2, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.FEC2; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                // The four port combos are joined into one command, so a change in any one of them
                // resends the whole port line.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.UART; });
                // Serial format is "baud,data,stop,parity" from the combo text, e.g.
                // "115200,8,1,NONE".
                strSetValue = string.Format("{0},{1},{2},{3}", this.cmbBaudRate.Text, this.cmbData.Text, this.cmbStop.Text, this.cmbCheck.Text);
                // Only here is the read value trimmed before comparing. A trailing space or
                // newline in the reply would otherwise mark the port as changed on every apply.
                if (qp == null || qp.param.Trim() != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.UART, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        // When the device accepts the line, the cache gets the untrimmed combined
                        // string. The next comparison trims that text, which is already free of
                        // trailing whitespace, and matches it exactly.
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.UART, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.UART; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // The E switch is a plain cON or cOFF flag taken from chbE and sent in every mode.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.E; });
                if (this.chbE.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.E, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.E, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.E; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.DHCP; });
                // IP mode index 0 sends cON and any other index sends cOFF. The static fields
                // below apply only to index 1.
                if (this.cmbIPAddrType.SelectedIndex == 0)
                {
                    // Example: index 0 gives cON. Index 1 gives cOFF and then requires IP, mask
                    // and gateway. Index 2, or no selection (-1), gives cOFF and sends no static
                    // fields.
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.DHCP, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.DHCP, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.DHCP; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }
                    }
                }
                // IP, mask and gateway are required only for static addressing. Any empty one
                // stops the apply after IP mode has already been handled.
                if (this.cmbIPAddrType.SelectedIndex == 1)
                {
                    // GWIP, MASK and GW are checked one at a time. An empty mask stops the apply
                    // after the IP has been handled but before the gateway.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.GWIP; });
                    if (string.IsNullOrEmpty(this.txtStaticIP.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_STATICIP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                        return;
                    }
                    // The address is sent as typed, with no format check. A trailing space is kept
                    // in the sent text and makes the field differ from a cached value without one.
                    strSetValue = this.txtStaticIP.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.GWIP, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.GWIP, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.GWIP; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MASK; });
                    if (string.IsNullOrEmpty(this.txtSubnetMask.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_SUBNET_MASK) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                        return;
                    }
                    strSetValue = this.txtSubnetMask.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.MASK, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MASK, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MASK; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.GW; });
                    if (string.IsNullOrEmpty(this.txtGateWayAddr.Text))
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.INTERFACE_SET_GATEWAY_ADDRESS) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                        return;
                    }
                    strSetValue = this.txtGateWayAddr.Text;
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.GW, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.GW, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.GW; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                }
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.NETIFPRI; });
                // Link priority is "ETH" or "LTE". If neither is checked, the previous value is
                // sent.
                if (this.rdbtnNetFirst.Checked)
                {
                    strSetValue = "ETH";
                }
                else if (this.rdbtn4GFirst.Checked)
                {
                    strSetValue = "LTE";
                }
                // Example: the cache holds "LTE" and the network-first button is checked, which
                // gives "ETH". The strings differ, so the priority is sent.
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.NETIFPRI, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.NETIFPRI, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.NETIFPRI; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }

                    }
                }
                // Server settings apply only in network mode. They are skipped entirely otherwise.
                if (this.rdbtnNet.Checked)
                {
                    // The user-cloud switch belongs to socket mode and the single-cloud choice.
                    if (this.rdbtnSocket.Checked || this.rdbtnFenrinixCloud.Checked)
                    {
                        // Example: network mode with MQTT chosen and the both-clouds button
                        // checked skips this block. The user-cloud switch and the node-cloud
                        // settings then keep their device values.
                        qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.USRCLDEN; });
                        if (this.chbFenrinixCloudEnable.Checked)
                        {
                            strSetValue = cON;
                        }
                        else
                        {
                            strSetValue = cOFF;
                        }
                        // Example: socket mode, user cloud unchecked and the cON text cached gives
                        // the cOFF text. The switch is turned off on the device, and the
                        // node-cloud block below is skipped on the same run.
                        if (qp == null || qp.param != strSetValue)
                        {
                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                            {
                                this.oc.AddSave(ContentCore.Models.Cmd.USRCLDEN, strSetValue);
                            }
                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                            {
                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.USRCLDEN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                {
                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.USRCLDEN; });
                                    if (qpT != null)
                                    {
                                        qpT.param = strSetValue;
                                    }
                                }
                            }
                        }

                        // Node-cloud mode and heartbeat intervals are sent only while user cloud
                        // is enabled.
                        if (this.chbFenrinixCloudEnable.Checked)
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDNODE; });
                            // Node cloud is cOFF when unchecked. Otherwise it is "TRANS" for
                            // transparent transfer and "EDGE" for the rest.
                            if (this.chbNodeCloud.Checked == false)
                            {
                                // chbCloudTran is read only while node cloud is checked. With node
                                // cloud off, the transfer box has no effect on what is sent.
                                strSetValue = cOFF;
                            }
                            else if (this.chbCloudTran.Checked)
                            {
                                strSetValue = "TRANS";
                            }
                            else
                            {
                                strSetValue = "EDGE";
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.CLOUDNODE, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.CLOUDNODE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDNODE; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            // The gateway heartbeat cycle is required whenever user cloud is
                            // enabled, whether or not node cloud is on.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDGWHEART; });
                            if (string.IsNullOrEmpty(this.txtGateWayHeartCycle.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.USRCLOUD_GATEWAY_CLOUD_HEARTED_CYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                return;
                            }
                            // With user cloud enabled and node cloud off, this cycle is the last
                            // field of the block; the node heartbeat is not looked at.
                            strSetValue = this.txtGateWayHeartCycle.Text;
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.CLOUDGWHEART, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.CLOUDGWHEART, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDGWHEART; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            // The node heartbeat is required only while node cloud is on.
                            if (this.chbNodeCloud.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDNODEHEART; });
                                if (string.IsNullOrEmpty(this.txtNodeHeartCycle.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.USRCLOUD_NODE_CLOUD_HEARTED_CYCLE) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtNodeHeartCycle.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.CLOUDNODEHEART, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.CLOUDNODEHEART, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.CLOUDNODEHEART; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With the single-cloud choice, socket, MQTT and cloud-platform settings are
                    // not sent.
                    if (this.rdbtnFenrinixCloud.Checked == false)
                    {
                        // Inside this block, at most one of the socket, MQTT or cloud-platform
                        // sets is sent, picked by the work-mode buttons. SP mode matches none of
                        // them and sends no server fields.
                        if (this.rdbtnSocket.Checked)
                        {
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKEN; });
                            // The enable pair is "A,B", e.g. "<cON>,<cOFF>" for A only. The four
                            // branches cover every combination.
                            if (this.chbSocketAEnable.Checked && this.chbSockBEnable.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cON);
                            }
                            else if (this.chbSocketAEnable.Checked == false && this.chbSockBEnable.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cON);
                            }
                            else if (this.chbSocketAEnable.Checked && this.chbSockBEnable.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cOFF);
                            }
                            else if (this.chbSocketAEnable.Checked == false && this.chbSockBEnable.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cOFF);
                            }
                            // The pair is rebuilt from both boxes every time. Toggling either
                            // socket on its own changes the string and resends both flags
                            // together.
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.SOCKEN, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKEN, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKEN; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }
                            // Socket A fields are handled only while its enable box is checked.
                            // Otherwise SOCKA and its registration, heartbeat, SSL and reconnect
                            // settings keep their device values.
                            if (this.chbSocketAEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKA; });
                                // Socket A settings are checked only while A is enabled, so
                                // disabled sockets may leave their fields empty.
                                if (string.IsNullOrEmpty(this.txtServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Only the two TCP role buttons build the SOCKA string. The first
                                // part is "TCPC" for client and "TCPS" for server.
                                if (this.rdbtnTcpclient.Checked)
                                {
                                    // Index 0 of the local-port box sends the literal 65536, one
                                    // past the largest TCP port, as the marker for that choice
                                    // rather than a real port.
                                    if (this.cmbLocalPort.SelectedIndex == 0)
                                    {
                                        // Socket format is "mode,server ip,server port,local
                                        // port", e.g. "TCPC,<ip>,<port>,65536".
                                        strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtServerIp.Text, this.txtServerPort.Text, "65536");
                                    }
                                    else
                                    {
                                        // A non-zero index sends the combo's Text, so the list
                                        // entries themselves must be port numbers. For example, an
                                        // entry "5000" gives "TCPC,<ip>,<port>,5000".
                                        strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtServerIp.Text, this.txtServerPort.Text, this.cmbLocalPort.Text);
                                    }
                                }
                                else if (this.rdbtnTcpServer.Checked)
                                {
                                    // Server mode takes its local port from its own text box.
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPS", this.txtServerIp.Text, this.txtServerPort.Text, this.txtSockALocalPort.Text);
                                }
                                // Server IP and port are part of the compared string, so editing
                                // either one sends the whole SOCKA line again.
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKA, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKA, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKA; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREGAC; });
                                // Registration content is required even when the registration
                                // packet is turned off, because the content is sent either way.
                                if (string.IsNullOrEmpty(this.txtRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_REG_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Example: the packet is off with content "ID01", which gives the
                                // cOFF text followed by ",ID01". Editing the content alone is
                                // enough to resend the field.
                                if (this.chbRegPack.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtRegInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKREGAC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKREGAC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREGAC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // Client and server modes write the same heartbeat fields to
                                // different commands: CLIENT_HEATBEAT or HEATBEAT_A.
                                if (this.rdbtnTcpclient.Checked)
                                {
                                    // In client mode the heartbeat goes to SOCKHEARTAC. In server
                                    // mode the same three parts go to SOCKHEARTAS. If neither role
                                    // is checked, no heartbeat command is sent for A.
                                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTAC; });
                                    if (string.IsNullOrEmpty(this.txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                        return;
                                    }
                                    if (this.chbHeartPack.Checked)
                                    {
                                        // Heartbeat format is "switch,cycle,content". The cycle
                                        // box is not checked for emptiness, so an empty cycle
                                        // gives "<cON>,,content".
                                        strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    if (qp == null || qp.param != strSetValue)
                                    {
                                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                        {
                                            this.oc.AddSave(ContentCore.Models.Cmd.SOCKHEARTAC, strSetValue);
                                        }
                                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                        {
                                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKHEARTAC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTAC; });
                                                if (qpT != null)
                                                {
                                                    qpT.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (this.rdbtnTcpServer.Checked)
                                {
                                    // The server-role block reads the same boxes as the client
                                    // block, so switching roles with unchanged boxes still sends
                                    // the heartbeat under the other command when its cache
                                    // differs.
                                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTAS; });
                                    if (string.IsNullOrEmpty(this.txtHeartInfo.Text))
                                    {
                                        logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                        return;
                                    }
                                    if (this.chbHeartPack.Checked)
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    else
                                    {
                                        strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockaHeartCycle.Text, this.txtHeartInfo.Text);
                                    }
                                    if (qp == null || qp.param != strSetValue)
                                    {
                                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                        {
                                            this.oc.AddSave(ContentCore.Models.Cmd.SOCKHEARTAS, strSetValue);
                                        }
                                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                        {
                                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKHEARTAS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                            {
                                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTAS; });
                                                if (qpT != null)
                                                {
                                                    qpT.param = strSetValue;
                                                }
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKSSLAC; });
                                // SSL codes match the combo index 0 to 3. Any other index leaves
                                // the previous value.
                                if (this.cmbSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // The selected index is stored before the send, whether or not the
                                // device accepts it.
                                SSLA = this.cmbSSL.SelectedIndex;
                                // Example: index 2 gives "2" and SSLA becomes 2. With no selection
                                // SSLA becomes -1, and the string compared here is whatever
                                // strSetValue already held.
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKSSLAC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKSSLAC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKSSLAC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKRECONAC; });
                                if (string.IsNullOrEmpty(this.txtNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // The timeout is required even with reconnect off, because both
                                // parts of the pair are always sent together.
                                if (this.chbNoDataRecon.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtNoDataReConnectTimeout.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKRECONAC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKRECONAC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKRECONAC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                            }
                            // Socket B is handled only after all of A. An empty A field therefore
                            // stops the apply before any B field is looked at.
                            if (this.chbSockBEnable.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKB; });
                                if (string.IsNullOrEmpty(this.txtSockBServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtSockBServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Socket B is always sent in client mode. Index 0 uses the same
                                // 65536 marker as socket A.
                                if (this.cmbSockBLocalPort.SelectedIndex == 0)
                                {
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtSockBServerIp.Text, this.txtSockBServerPort.Text, "65536");
                                }
                                else
                                {
                                    // When the combo still shows that placeholder entry, it is
                                    // replaced in the UI with 1234 before sending. The user sees
                                    // the change.
                                    if (this.cmbSockBLocalPort.Text == "制定")
                                    {
                                        this.cmbSockBLocalPort.Text = "1234";
                                    }
                                    // Example: a non-zero index showing "8000" gives
                                    // "TCPC,<ip>,<port>,8000", built from the B server boxes.
                                    strSetValue = string.Format("{0},{1},{2},{3}", "TCPC", this.txtSockBServerIp.Text, this.txtSockBServerPort.Text, this.cmbSockBLocalPort.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKB, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKB; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREGBC; });
                                if (string.IsNullOrEmpty(this.txtSockBRegInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_REG_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (this.chbSockbRegPacket.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtSockBRegInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtSockBRegInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKREGBC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKREGBC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREGBC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                // B has no role choice, so its heartbeat always goes to
                                // SOCKHEARTBC. It uses the same "switch,cycle,content" layout as
                                // A.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTBC; });
                                if (string.IsNullOrEmpty(this.txtSockBHeartInfo.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_HEART_PACK_CONTENT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (this.chbSockbHeartPacket.Checked)
                                {
                                    strSetValue = string.Format("{0},{1},{2}", cON, this.txtSockbHeartCycle.Text, this.txtSockBHeartInfo.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1},{2}", cOFF, this.txtSockbHeartCycle.Text, this.txtSockBHeartInfo.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKHEARTBC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKHEARTBC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKHEARTBC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                // B's SSL code uses the same index mapping as A's: indexes 0 to 3
                                // give "0" to "3", and any other index keeps the previous string.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKSSLBC; });
                                if (this.cmbSockBSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbSockBSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // As with A, the B SSL index is stored before the device answers.
                                SSLB = this.cmbSockBSSL.SelectedIndex;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKSSLBC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKSSLBC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKSSLBC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKRECONBC; });
                                if (string.IsNullOrEmpty(this.txtSockBNoDataReConnectTimeout.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (this.chbSockbNodataRecon.Checked)
                                {
                                    strSetValue = string.Format("{0},{1}", cON, this.txtSockBNoDataReConnectTimeout.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtSockBNoDataReConnectTimeout.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.SOCKRECONBC, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKRECONBC, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKRECONBC; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }

                            // The Modbus pair is "A,B" like the enable pair. This runs even when
                            // both sockets are disabled.
                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MODBUS; });
                            // A and B here come from chbModbusTcprtu and chbSockbModbusTcprtu.
                            // Both boxes are read even when the matching socket is disabled, and
                            // the else covers the last of the four cases.
                            if (this.chbModbusTcprtu.Checked && this.chbSockbModbusTcprtu.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cON);
                            }
                            else if (this.chbModbusTcprtu.Checked == false && this.chbSockbModbusTcprtu.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cON);
                            }
                            else if (this.chbModbusTcprtu.Checked && this.chbSockbModbusTcprtu.Checked == false)
                            {
                                strSetValue = string.Format("{0},{1}", cON, cOFF);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, cOFF);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.MODBUS, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MODBUS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MODBUS; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                            qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREBOOT; });
                            // The no-data restart timeout is required in socket mode whether or
                            // not restart is enabled.
                            if (string.IsNullOrEmpty(this.txtNoDataReStartTimeout.Text))
                            {
                                logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_SOCKA_NO_DATA_RESTART_TIMEOUT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                return;
                            }
                            // SOCKREBOOT is the last socket-mode field. After it, control goes on
                            // to the local edge settings.
                            if (this.chbNoDataRestart.Checked)
                            {
                                strSetValue = string.Format("{0},{1}", cON, this.txtNoDataReStartTimeout.Text);
                            }
                            else
                            {
                                strSetValue = string.Format("{0},{1}", cOFF, this.txtNoDataReStartTimeout.Text);
                            }
                            if (qp == null || qp.param != strSetValue)
                            {
                                if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                {
                                    this.oc.AddSave(ContentCore.Models.Cmd.SOCKREBOOT, strSetValue);
                                }
                                else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                {
                                    byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.SOCKREBOOT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                    if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                    {
                                        QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.SOCKREBOOT; });
                                        if (qpT != null)
                                        {
                                            qpT.param = strSetValue;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Socket mode cannot reach this else. MQTT and the cloud-platform
                            // choice each have their own block, and SP or no choice sends nothing
                            // here.
                            if (this.rdbtnMqtt.Checked)
                            {
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTVER; });
                                // MQTT version: index 0 sends "3" and any other index sends "4".
                                if (this.cmbMqttVer.SelectedIndex == 0)
                                {
                                    // Example: index 0 gives "3", index 1 gives "4", and no
                                    // selection (-1) also gives "4".
                                    strSetValue = "3";
                                }
                                else
                                {
                                    strSetValue = "4";
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTVER, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTVER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTVER; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }

                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSER; });
                                // Host and port are checked separately. An empty port stops the
                                // apply after MQTTVER but before the server line.
                                if (string.IsNullOrEmpty(this.txtMqttServerIp.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SERVER_IP) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                if (string.IsNullOrEmpty(this.txtMqttServerPort.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SERVER_PORT) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Server format is "host,port".
                                strSetValue = string.Format("{0},{1}", this.txtMqttServerIp.Text, this.txtMqttServerPort.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTSER, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTSER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSER; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTCID; });
                                if (string.IsNullOrEmpty(this.txtMqttID.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_CLIENT_ID) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // A format with only "{0}" yields the box text unchanged, so the
                                // client ID is sent and compared exactly as typed.
                                strSetValue = string.Format("{0}", this.txtMqttID.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTCID, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTCID, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTCID; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTUSER; });
                                if (string.IsNullOrEmpty(this.txtUserName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_USERNAME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = string.Format("{0}", this.txtUserName.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTUSER, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTUSER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTUSER; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTPSW; });
                                if (string.IsNullOrEmpty(this.txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = string.Format("{0}", this.txtMqttPwd.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTPSW, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTPSW, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTPSW; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSUB; });
                                // Only topic 1 must be filled. Topics 2 to 10 are sent even when
                                // empty, as "n," with no text.
                                if (string.IsNullOrEmpty(this.txtSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Slots 1 to 10 are found by control name anywhere in the panel,
                                // including nested containers. A missing or non-TextBox control is
                                // skipped.
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtSubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    // If several controls share the name, cs[0] is the first one
                                    // Controls.Find returns, and only that box is read.
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        // Each topic is sent as "index,text", e.g. "3,sensors/a".
                                        // The comparison uses the same qp for all ten slots.
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        // Example on UART with the cache holding "1,a/b": slot 1
                                        // with text "a/b" is skipped. Slots 2 to 10 each differ
                                        // from that one cached string, so each is queued, for
                                        // example "2," for an empty box.
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.MQTTSUB, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                            {
                                                // Each topic slot is a separate network round trip,
                                                // so ten slots can take up to ten 6-second waits.
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTSUB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    // Both lookups use the same predicate on the same
                                                    // list, so unless the list changes during the await,
                                                    // qpT is the object qp refers to. Each accepted slot
                                                    // then changes the string the next slot is compared
                                                    // with. The slot numbers all differ, so every slot
                                                    // still counts as changed, and after the loop the
                                                    // cache holds the last accepted slot, e.g. "10,".
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSUB; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTPUB; });
                                if (string.IsNullOrEmpty(this.txtMqttPublishTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtMqttPublishTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        // The publish loop works slot by slot like the subscribe
                                        // loop. All ten slots share the single cached MQTTPUB
                                        // entry, so on UART one matching slot at most is skipped.
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.MQTTPUB, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTPUB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTPUB; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTREBOOT; });
                                if (string.IsNullOrEmpty(this.txtMqttPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_MQTT_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Will format is "switch,value", with the value taken from
                                // txtMQTTREBOOT.
                                if (this.rbMQTTREBOOTON.Checked)
                                {
                                    // The will value box is not checked for emptiness. An empty
                                    // box gives the switch text followed by a lone comma.
                                    strSetValue = string.Format("{0},{1}", cON, this.txtMQTTREBOOT.Text);
                                }
                                else
                                {
                                    strSetValue = string.Format("{0},{1}", cOFF, this.txtMQTTREBOOT.Text);
                                }
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTREBOOT, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTREBOOT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTREBOOT; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTQOS; });
                                // QoS is sent as the combo index, e.g. index 1 gives "1". With no
                                // selection it sends "-1".
                                int j = this.cmbMqttQos.SelectedIndex;
                                strSetValue = j.ToString();
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTQOS, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTQOS, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTQOS; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSSL; });
                                if (this.cmbMqttSSL.SelectedIndex == 0)
                                {
                                    strSetValue = "0";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 1)
                                {
                                    strSetValue = "1";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 2)
                                {
                                    strSetValue = "2";
                                }
                                else if (this.cmbMqttSSL.SelectedIndex == 3)
                                {
                                    strSetValue = "3";
                                }
                                // SSLMQTT takes the raw index, -1 included, in the same way SSLA
                                // and SSLB do.
                                SSLMQTT = this.cmbMqttSSL.SelectedIndex;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.MQTTSSL, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.MQTTSSL, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.MQTTSSL; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.rdbtnAliCloud.Checked)
                            {
                                // Each cloud-platform text field is checked for emptiness just
                                // before it is used. The first empty one stops the apply, and the
                                // fields before it have already been handled.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIREGION; });
                                if (string.IsNullOrEmpty(this.txtAliArea.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_AREA) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtAliArea.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALIREGION, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIREGION, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIREGION; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIPRODKEY; });
                                if (string.IsNullOrEmpty(this.txtAliProductKey.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_PRODUCT_KEY) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtAliProductKey.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALIPRODKEY, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIPRODKEY, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIPRODKEY; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIDEVNAME; });
                                if (string.IsNullOrEmpty(this.txtAliDevName.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_DEVICE_NAME) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtAliDevName.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALIDEVNAME, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIDEVNAME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIDEVNAME; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIDEVSCRT; });
                                if (string.IsNullOrEmpty(this.txtDevPwd.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_DEVICE_PASSWORD) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtDevPwd.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALIDEVSCRT, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIDEVSCRT, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIDEVSCRT; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALISUB; });
                                if (string.IsNullOrEmpty(this.txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                // Cloud subscribe topic 1 is sent first as "1,text". The loop
                                // below sends all ten slots again with the same command.
                                strSetValue = string.Format("1,{0}", this.txtAliSubTopic1.Text);
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALISUB, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALISUB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALISUB; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // The host is handled between the two subscribe steps. An empty
                                // host stops the apply after topic 1 has been handled but before
                                // the topic loop.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIHOST; });
                                if (string.IsNullOrEmpty(this.txtMqttHost.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_MQTT_HOST) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                strSetValue = this.txtMqttHost.Text;
                                if (qp == null || qp.param != strSetValue)
                                {
                                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                    {
                                        this.oc.AddSave(ContentCore.Models.Cmd.ALIHOST, strSetValue);
                                    }
                                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                    {
                                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIHOST, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                        {
                                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIHOST; });
                                            if (qpT != null)
                                            {
                                                qpT.param = strSetValue;
                                            }
                                        }
                                    }
                                }
                                // This Find and check repeat the ones at 2022 for the same command
                                // before the slot loop.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALISUB; });
                                if (string.IsNullOrEmpty(this.txtAliSubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_SUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtAliSubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ALISUB, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALISUB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALISUB; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Publish topic 1 must be filled. The loop then sends slots 1 to
                                // 10 under ALIPUB, each as "index,text", compared against the one
                                // cached ALIPUB entry.
                                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIPUB; });
                                if (string.IsNullOrEmpty(this.txtAliPubTopic1.Text))
                                {
                                    logger.Trace(LanguageManager.Instance.getLocaltionStr(strings.SERVER_SET_ALI_PUBTOPIC) + LanguageManager.Instance.getLocaltionStr(strings.ControlNull), TraceType.Warning);
                                    return;
                                }
                                for (int i = 1; i < 11; i++)
                                {
                                    string cName = "txtAliPubTopic" + i.ToString();
                                    Control[] cs = this.Controls.Find(cName, true);
                                    if (cs.Length > 0 && cs[0] is TextBox)
                                    {
                                        TextBox cText = (TextBox)cs[0];
                                        strSetValue = string.Format("{0},{1}", i.ToString(), cText.Text);
                                        if (qp == null || qp.param != strSetValue)
                                        {
                                            if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                                            {
                                                this.oc.AddSave(ContentCore.Models.Cmd.ALIPUB, strSetValue);
                                            }
                                            else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                                            {
                                                byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.ALIPUB, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                                                if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                                                {
                                                    QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.ALIPUB; });
                                                    if (qpT != null)
                                                    {
                                                        qpT.param = strSetValue;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // The local edge switch is sent in every mode, after all mode-specific blocks.
                qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LOCALEDGE; });
                // This block is outside every mode branch. It is reached on every apply that did
                // not stop early on an empty box.
                if (this.chbLOCALEDGE.Checked)
                {
                    strSetValue = cON;
                }
                else
                {
                    strSetValue = cOFF;
                }
                if (qp == null || qp.param != strSetValue)
                {
                    if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                    {
                        this.oc.AddSave(ContentCore.Models.Cmd.LOCALEDGE, strSetValue);
                    }
                    else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                    {
                        byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.LOCALEDGE, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                        if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                        {
                            QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.LOCALEDGE; });
                            if (qpT != null)
                            {
                                qpT.param = strSetValue;
                            }
                        }

                    }
                }
                // The JSON option flags are sent only while local edge is on. Otherwise the device
                // keeps its current flags.
                if (this.chbLOCALEDGE.Checked)
                {
                    // The JSON option commands are each an on/off pair: direction, offline, RSSI,
                    // timestamp and version.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONDIR; });
                    if (this.chbEDGEJSONDIR.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.EDGEJSONDIR, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.EDGEJSONDIR, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONDIR; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                    // Each JSON flag is compared and sent on its own, so changing one box sends
                    // exactly one command.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONCON; });
                    if (this.chbEDGEJSONCON.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.EDGEJSONCON, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.EDGEJSONCON, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONCON; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONRSSI; });
                    if (this.chbEDGEJSONRSSI.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.EDGEJSONRSSI, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.EDGEJSONRSSI, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONRSSI; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONTIME; });
                    if (this.chbEDGEJSONTIME.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.EDGEJSONTIME, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.EDGEJSONTIME, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONTIME; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }
                    }
                    // EDGEJSONVER is the last field of the apply. After it the finally block
                    // decides how the gathered changes are started.
                    qp = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONVER; });
                    if (this.chbEDGEJSONVER.Checked)
                    {
                        strSetValue = cON;
                    }
                    else
                    {
                        strSetValue = cOFF;
                    }
                    if (qp == null || qp.param != strSetValue)
                    {
                        if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                        {
                            this.oc.AddSave(ContentCore.Models.Cmd.EDGEJSONVER, strSetValue);
                        }
                        else if (ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                        {
                            byte[] rData = await this.udpSocketDeviceManager.SendWaitRecv(this.oc.NetSet(ContentCore.Models.Cmd.EDGEJSONVER, strSetValue, CurrentDev.MAC), TimeSpan.FromSeconds(6), 1);
                            if (this.oc.ParseSetRcvData(rData).paramData.ToUpper().Contains("OK"))
                            {
                                QueryParam qpT = publicFun.lisqueryParams.Find((QueryParam tx) => { return tx.cmd == ContentCore.Models.Cmd.EDGEJSONVER; });
                                if (qpT != null)
                                {
                                    qpT.param = strSetValue;
                                }
                            }
                        }

                    }
                }
            }
            finally
            {
                // This runs on every exit path, including the early returns for empty fields. On
                // serial, any queued orders are started by calling the timer handler directly, and
                // setFlag stays true until that send path clears it. On serial with nothing
                // queued, or on network, setFlag is cleared here so the next apply is not blocked.
                if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0 && ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART)
                {
                    // The handler is called with null sender and args, so it must not depend on
                    // either.
                    this.tmrSendTimer_Tick(null, null);
                }
                else if ((ContentCore.Models.OrderCmd.lisSendOrders.Count == 0 && ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.UART) || ContentCore.Models.ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
                {
                    // On a network link every send has been awaited by this point, so lowering the
                    // flag here frees the panel for the next apply. On UART with an empty queue,
                    // no field differed from the cache, so nothing is in flight for the send path
                    // to clear.
                    setFlag = false;
                }
            }
        }
    }
}
