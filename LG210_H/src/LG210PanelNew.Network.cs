/*
 * Manages the LG210 panel's network side: it opens and closes a UDP link to the selected device,
 * sends query and set commands either as AT text over the serial port or as UDP packets, and fills
 * the node table from the replies. The four command buttons share two busy flags, queryFlag and
 * setFlag, and each of them returns at once while either flag is set. The UDP reply handler, the
 * serial send timer or the button handler itself clears those flags. Serial orders queued in
 * OrderCmd.lisSendOrders are pushed out one step per tick by tmrSendTimer_Tick, while socket
 * commands await SendWaitRecv with a timeout. Most of the rest is a set of CheckedChanged handlers
 * that call each other with null arguments to keep tab pages, group boxes and options shown or
 * enabled in step with the chosen server, cloud and protocol settings, followed by key filters and
 * range checks for text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ContentCore.Models;
using ContentCore.Communication;
using ContentCore;
using System.Threading;
using ContentCore.Util;
using ContentCore.Events;
using System.Net;
using System.Text;
using Localization;
using System.Runtime.InteropServices;
using ContentCore.Network;

namespace LG210_H
{
    public partial class LG210PanelNew : ContentCore.BaseContent
    {
        /// <summary>
        /// Opens the UDP link to the device held in NetConnectForm.currentDev. The local end uses
        /// the device's LocalIP and the port that IPAndPortHelper.GetFirstAvailablePort gives for
        /// 10000; the remote end uses its IP and DevPort. IPAddress.Parse throws on an invalid
        /// address string, and the remote address is parsed before the connector is touched.
        /// </summary>
        public override void ConnectNet()
        {
            var remoteIP = IPAddress.Parse(NetConnectForm.currentDev.IP);
            udpSocketDeviceManager.InitConnector(IPAddress.Parse(NetConnectForm.currentDev.LocalIP), IPAndPortHelper.GetFirstAvailablePort(10000), remoteIP, NetConnectForm.currentDev.DevPort);
            // The receive handler is hooked after InitConnector, so it attaches to the connector
            // that was just set up. Each call adds one more subscription, and CloseNet removes
            // one.
            UdpSocketDeviceManager.Connector.OnReceived += Connector_OnReceived;
            // The Socket type is what the button handlers and tmrSendTimer_Tick test to choose UDP
            // over serial.
            ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.Socket;
            logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet"), TraceType.Info);
            this.groupBox11.Visible = true;
        }

        /// <summary>
        /// Closes the connector and logs the close only when the link was a socket link. It then
        /// marks the connection type as OTHER. The receive handler is removed only while Connector
        /// is still non-null.
        /// </summary>
        public override void CloseNet()
        {
            udpSocketDeviceManager.CloseConnector();
            if (ConnectConfig.Instance.Type == ContentCore.Models.ConnectType.Socket)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("CloseNet"), TraceType.Info);
            }
            ConnectConfig.Instance.Type = ContentCore.Models.ConnectType.OTHER;
            if (UdpSocketDeviceManager.Connector != null)
            {
                UdpSocketDeviceManager.Connector.OnReceived -= Connector_OnReceived;
            }
        }

        /// <summary>
        /// Handles each datagram from the device. The bytes are decoded as UTF-8 and matched by
        /// substring: CLEARNINFO, then NINFO, then +OK. Any other text is ignored.
        /// </summary>
        private void Connector_OnReceived(object sender, UdpRecvEventArgs e)
        {
            // Datagrams arrive on a pool thread; the node table is bound to the grid, so the rows
            // are added on the UI thread, as the serial handler does.
            if (InvokeRequired) { BeginInvoke(new Action(() => Connector_OnReceived(sender, e))); return; }
            var data = e.Recv;
            string msg = Encoding.UTF8.GetString(data, 0, data.Length);
            // CLEARNINFO is tested first because that text also contains NINFO. Without this order
            // it would fall into the node-row branch.
            if(msg.Contains("CLEARNINFO"))
            {
                queryFlag = false;
                return;
            }
            if (msg.Contains("NINFO"))
            {
                NetRcv rec = oc.ParseQueryRcvData(data, ContentCore.Models.Cmd.NINFO);
                // A parameter text that contains NULL, in any letter case, adds no row and ends
                // the query.
                if (rec.paramData.ToUpper().Contains("NULL"))
                {
                    queryFlag = false;
                    return;
                }
                // Example: "a,b,c,d,e,f,g,h,i,j,k,l" splits into 12 fields. Fields 0 to 10 fill
                // the 11 columns and "l" is dropped. With only 10 fields no row is added and
                // queryFlag is not cleared here.
                string[] paramTxts = rec.paramData.Split(',');
                if (paramTxts.Length >= 11)
                {
                    this.dtNodeInfo.Rows.Add(paramTxts[0], paramTxts[1], paramTxts[2], paramTxts[3],
                                                        paramTxts[4], paramTxts[5], paramTxts[6], paramTxts[7],
                                                        paramTxts[8], paramTxts[9], paramTxts[10]);
                    queryFlag = false;
                }

            }
            else if (msg.Contains("+OK"))
            {
                // Rows arrive one per NINFO datagram in arrival order, so the grid is sorted by
                // its first column, ascending, when +OK comes in. The row check skips sorting an
                // empty grid.
                if (dgvNodeList.Rows.Count > 0) dgvNodeList.Sort(dgvNodeList.Columns[0], ListSortDirection.Ascending);
                logger.Trace(msg, TraceType.RX);

                queryFlag = false;
            }
        }

        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables the static IP, subnet mask and gateway boxes. Any other index
            // enables them for manual entry.
            if (cmbIPAddrType.SelectedIndex == 0)
            {
                txtStaticIP.Enabled = false;
                txtSubnetMask.Enabled = false;
                txtGateWayAddr.Enabled = false;
            }
            else
            {
                txtStaticIP.Enabled = true;
                txtSubnetMask.Enabled = true;
                txtGateWayAddr.Enabled = true;
            }
        }

        /// <summary>
        /// Maps the protocol radio buttons to NetMode (rdbtnSocket 0, rdbtnMqtt 1, rdbtnAliCloud 2)
        /// and shows only that protocol's group box. If none of the three is checked, NetMode and
        /// the group boxes keep their previous state. In socket mode,
        /// chbFenrinixCloudEnable_CheckedChanged is rerun directly so its dependent controls
        /// follow.
        /// </summary>
        private void rdbtn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtnSocket.Checked)
            {
                NetMode = 0;
                this.gbSocketParams.Visible = true;
                this.gbMQTT.Visible = false;
                this.gbAliCloud.Visible = false;
                this.panel1.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null,null);
            }
            else if (this.rdbtnMqtt.Checked)
            {
                NetMode = 1;
                this.gbSocketParams.Visible = false;
                this.gbMQTT.Visible = true;
                this.gbAliCloud.Visible = false;
                this.panel1.Enabled = false;
            }
            else if (this.rdbtnAliCloud.Checked)
            {
                NetMode = 2;
                this.gbSocketParams.Visible = false;
                this.gbMQTT.Visible = false;
                this.gbAliCloud.Visible = true;
                this.panel1.Enabled = false;
            }
            // This test is separate from the chain above. A checked rdbtnFenrinixCloud re-enables
            // panel1 whatever protocol was chosen. Otherwise MQTT or AliCloud mode clears the
            // Fenrinix cloud checkbox.
            if (rdbtnFenrinixCloud.Checked)
            {
                this.panel1.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null, null);
            }
            else
            {
                if (rdbtnMqtt.Checked || rdbtnAliCloud.Checked)
                {
                    chbFenrinixCloudEnable.Checked = false;
                }
            }
        }

        /// <summary>
        /// TCP client mode enables the server address, port, registration, SSL and no-data
        /// reconnect controls, and shows cmbLocalPort instead of txtSockALocalPort. Any other mode
        /// disables those controls and swaps the two local-port controls back.
        /// </summary>
        private void rdbtnTcpclient_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbtnTcpclient.Checked)
            {
                this.chbRegPack.Enabled = true;
                this.txtServerIp.Enabled = true;
                this.txtServerPort.Enabled = true;
                this.txtRegInfo.Enabled = true;
                this.cmbSSL.Enabled = true;
                this.txtNoDataReConnectTimeout.Enabled = true;
                this.chbNoDataRecon.Enabled = true;
                this.cmbLocalPort.Visible = true;
                this.txtSockALocalPort.Visible = false;
            }
            else
            {
                this.chbRegPack.Enabled = false;
                this.txtServerIp.Enabled = false;
                this.txtServerPort.Enabled = false;
                this.txtRegInfo.Enabled = false;
                this.cmbSSL.Enabled = false;
                this.txtNoDataReConnectTimeout.Enabled = false;
                this.cmbLocalPort.Visible = false;
                this.txtSockALocalPort.Visible = true;
                this.chbNoDataRecon.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the node table from the device. rcv, SetErrParamNum and the pending serial order
        /// list are reset so that leftovers from an earlier command are not read as this command's
        /// result.
        /// </summary>
        private async void btn_RefreshList_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag) return;

            rcv = "";
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear();
            queryFlag = true;
            try
            {
                // The table and NodeInfo are emptied before sending, so only rows from this query
                // are shown.
                dtNodeInfo.Rows.Clear();
                NodeInfo = "";
                if(ConnectConfig.Instance.Type==ConnectType.UART)
                {
                    // Over serial the module is first put into configuration mode, and
                    // IsConfigStatus stays true for the one-second wait after EnterConfig. The
                    // NINFO query is then queued, and the timer step is run at once instead of
                    // waiting for the next tick. The timer clears queryFlag when the order list
                    // empties.
                    IsConfigStatus = true;
                    CommandSender.Instance.EnterConfig();
                    Thread.Sleep(1000);
                    IsConfigStatus = false;
                    oc.AddQuery(ContentCore.Models.Cmd.NINFO);
                    tmrSendTimer_Tick(null, null);
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Socket)
                {
                    // Over UDP the query carries the device MAC and waits up to 6 seconds. A null
                    // result ends the query, and so does a reply containing +OK. Any other reply
                    // leaves queryFlag set until Connector_OnReceived handles the NINFO datagrams.
                    var recv = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(ContentCore.Models.Cmd.NINFO, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6));
                    if (recv == null)
                    {
                        queryFlag = false;
                        return;
                    }
                    if(Encoding.UTF8.GetString(recv,0,recv.Length).ToUpper().Contains("+OK"))
                    {
                        queryFlag = false;
                    }
                }
            }
            catch { queryFlag = false; }
        }

        /// <summary>
        /// Asks the device to clear its node list, with the argument ALL. Over serial the AT
        /// command is only written, and setFlag is released right after without waiting for a
        /// reply.
        /// </summary>
        private async void btnClearList_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag) return;
            rcv = "";
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear();
            setFlag = true;
            if (ConnectConfig.Instance.Type == ConnectType.UART)
            {
                CommandSender.Instance.Write("AT+CLEARNINFO=ALL\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                var data = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.CLEARNINFO, "ALL", NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6));
                // Over UDP the local rows are removed only when the parsed set reply reports
                // osSuccess. On any other status the grid keeps its rows.
                if (oc.ParseSetRcvData(data).orderStatus==orderStatus.osSuccess)
                {
                    this.dtNodeInfo.Rows.Clear();
                }
            }
            setFlag = false;
        }

        /// <summary>
        /// Pings the address typed in txtNetD through the device. An empty box returns before any
        /// state changes. The node table is cleared before the ping is sent.
        /// </summary>
        private async void btnDiagnostic_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag) return;
            if (string.IsNullOrEmpty(txtNetD.Text)) { return; }
            if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear();

            rcv = "";
            SetErrParamNum = 0;
            setFlag = true;
            dtNodeInfo.Rows.Clear();
            if (ConnectConfig.Instance.Type == ConnectType.UART)
            {
                CommandSender.Instance.Write("AT+PING=" + txtNetD.Text + "\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                // The ping may take far longer than the other commands, so the wait is 30 seconds.
                var data = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.PING, txtNetD.Text, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(30)
                    , 3);
                // The parsed reply's parameter text is written to the log as received data. The
                // flag is released after the await, whether or not a reply came.
                var recs=oc.ParseQueryRcvData(data, ContentCore.Models.Cmd.PING);
                logger.Trace(recs.paramData, TraceType.RX);
                
            }            
            setFlag = false;
        }

        /// <summary>
        /// Sends the text of txtLocalTime, which timer1 keeps filled from the PC clock, as the
        /// LTIME value. Over serial it is written as an AT command; over UDP it goes through
        /// SendWaitRecv with a 6-second wait, and the reply is passed to ParseQueryRcvData.
        /// </summary>
        private async void btnCalDevTime_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag) return;
            rcv = "";
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear();
            setFlag = true;
            if (ConnectConfig.Instance.Type == ConnectType.UART)
            {
                CommandSender.Instance.Write("AT+LTIME=" + txtLocalTime.Text + "\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                var data = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.LTIME, txtLocalTime.Text, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6));
                oc.ParseQueryRcvData(data, ContentCore.Models.Cmd.LTIME);
            }            
            setFlag = false;
        }


        /// <summary>
        /// Advances the serial order queue by one step, always working on the head of
        /// OrderCmd.lisSendOrders. The timer is stopped on entry and re-enabled in finally, so one
        /// step cannot overlap the next tick. In UDP mode the method returns before the try, so the
        /// timer stays stopped.
        /// </summary>
        private void tmrSendTimer_Tick(object sender, EventArgs e)
        {
            tmrSendTimer.Enabled = false;
            if (ConnectConfig.Instance.Type == ConnectType.Socket)
            {
                return;
            }
            try
            {
                // An empty list means the command has finished. A failure is logged if
                // SetErrParamNum counted errors, the counter is set to -1, and both busy flags are
                // cleared. Because finally still runs after this return, the timer keeps ticking.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                orderObject oo = OrderCmd.lisSendOrders[0];
                // osUnExcuted sends the order and moves it to osWaitResult with the resend count
                // at 0. osWaitResult resends until orderSendNum reaches SentNum, then marks
                // osRequestTimeout. Example with SentNum 2: ticks 1, 2 and 3 send the order, and
                // tick 4 marks the timeout.
                switch (oo.orderstatus)
                {
                    case orderStatus.osUnExcuted:
                        orderSendNum = 0;
                        oo.orderstatus = orderStatus.osWaitResult;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(oo.SentText);
                        break;
                    case orderStatus.osFailure:
                        // A failed order drops the whole queue. The next tick then sees an empty
                        // list and clears the busy flags.
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.osWaitResult:
                        if (orderSendNum >= oo.SentNum)
                        {
                            oo.orderstatus = orderStatus.osRequestTimeout;
                        }
                        else
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(oo.SentText);
                        }
                        break;
                    case orderStatus.osRequestTimeout:
                        OrderCmd.lisSendOrders.Clear();
                        // CR and LF are stripped so the command shows on one log line, followed by
                        // the timeout text. The queue was cleared just before this, so the next
                        // tick finishes the command.
                        logger.Trace(oo.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Info);
                        break;
                }
            }
            catch
            {
            }
            finally
            {
                // Invoke runs the re-enable on the thread that owns the timer, whichever thread
                // ran this step.
                this.Invoke(new MethodInvoker(delegate () { tmrSendTimer.Enabled = true; }));
            }
        }

        /// <summary>
        /// Index 0 locks the combo to its list. Any other index makes it editable so a port number
        /// can be typed. The Leave handler is unhooked around the style change and hooked back
        /// afterwards, so it does not run as part of this switch.
        /// </summary>
        private void cmbLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbLocalPort.Leave -= cmbLocalPort_Leave;
            if (this.cmbLocalPort.SelectedIndex == 0) { this.cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDownList; }
            else { this.cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDown; }
            cmbLocalPort.Leave += cmbLocalPort_Leave;
        }

        /// <summary>
        /// Uses the same scheme for the socket B local port, with its Validating handler unhooked
        /// around the style change.
        /// </summary>
        private void cmbSockBLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbSockBLocalPort.Validating -= this.cmbSockBLocalPort_Validating;
            if (this.cmbSockBLocalPort.SelectedIndex == 0) { this.cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDownList; }
            else { this.cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDown; }
            this.cmbSockBLocalPort.Validating += this.cmbSockBLocalPort_Validating;

        }


        private void rdbtnDualCh_CheckedChanged(object sender, EventArgs e)
        {
            // Single channel hides every channel-2 control (rate, speed, power, FEC and label2),
            // and dual channel shows them. Only visibility changes, so hidden values stay in their
            // boxes.
            if (rdbtnSingleCh.Checked)
            {
                lblChannel2Rate.Visible = false;
                txtChannel2Rate.Visible = false;
                label2.Visible = false;
                lblChannel2Speed.Visible = false;
                cmbChannel2Speed.Visible = false;
                lblChannel2Power.Visible = false;
                cmbChannel2Power.Visible = false;
                chbChannel2Fec.Visible = false;
            }
            else
            {
                lblChannel2Rate.Visible = true;
                txtChannel2Rate.Visible = true;
                label2.Visible = true;
                lblChannel2Speed.Visible = true;
                cmbChannel2Speed.Visible = true;
                lblChannel2Power.Visible = true;
                cmbChannel2Power.Visible = true;
                chbChannel2Fec.Visible = true;
            }
        }

        /// <summary>
        /// Returns the value part of a reply split on splitstr. With "=": "LTIME=12" gives "12",
        /// and "A=" gives "" because empty entries are kept. Text without the separator comes back
        /// whole. "A=B=C" splits into three parts and gives "", as does any exception.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            try
            {
                string[] rpara = rcv.Split(new string[] { splitstr }, StringSplitOptions.None);

                string setpara = "";
                if (rpara.Length == 1) { setpara = rpara[0]; }
                else if (rpara.Length == 2) { setpara = rpara[1]; }
                return setpara;
            }
            catch { return ""; }
        }

        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            // Writes the second non-empty piece into the box; for example, "X:abc" split on ":"
            // gives "abc". Empty pieces are removed first, so rcv must hold at least two non-empty
            // pieces.
            string str = rcv.Split(new string[] { splitstr }, StringSplitOptions.RemoveEmptyEntries)[1];
            tb.Text = str;
        }

        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string str = rcv.Split(new string[] { splitstr }, StringSplitOptions.RemoveEmptyEntries)[1];
            // The value is compared exactly with cON and cOFF. Any other value leaves the checkbox
            // as it was.
            if (str == cON)
            {
                chb.Checked = true;
            }
            else if (str == cOFF)
            {
                chb.Checked = false;
            }
        }

        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string str = rcv.Split(new string[] { splitstr }, StringSplitOptions.RemoveEmptyEntries)[1];
            // Unlike ShowCheckBox, this uses Contains, so a value that holds the cON text checks
            // rb1 even with other characters around it. cON is tried before cOFF. A value with
            // neither leaves both buttons unchanged.
            if (str.Contains(cON))
            {
                rb1.Checked = true;
            }
            else if (str.Contains(cOFF))
            {
                rb2.Checked = true;
            }
        }

        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string str = rcv.Split(new string[] { splitstr }, StringSplitOptions.RemoveEmptyEntries)[1];
            // FindString returns the first item that starts with the value, ignoring case, or -1
            // when none does. Setting SelectedIndex to -1 clears the selection.
            int index = cmb.FindString(str);
            cmb.SelectedIndex = index;
        }

        public void AddPage(string strName)
        {
            // Hidden tab pages are kept in htPages by name. DeletePage moves a page from tabConn
            // into the table, and AddPage moves it back and removes the entry, so a page is only
            // ever in one of the two places. A restored page is appended at the end of the tab
            // strip.
            TabPage tp = (TabPage)htPages[strName];
            if (tp != null)
            {
                if (!this.tabConn.TabPages.Contains(tp))
                {
                    this.tabConn.TabPages.Add(tp);
                    htPages.Remove(strName);
                    this.tabConn.Invalidate();
                    this.tabConn.Update();
                }
            }
        }

        public void DeletePage(string strName)
        {
            TabPage tp = null;
            // Looks for a shown page whose Name equals strName. If none is found nothing changes,
            // so deleting the same page twice is harmless. Invalidate followed by Update repaints
            // the tab strip at once.
            foreach (TabPage p in this.tabConn.TabPages)
            {
                if (p.Name == strName)
                {
                    tp = p;
                    break;
                }
            }
            if (tp != null)
            {
                this.tabConn.TabPages.Remove(tp);
                htPages.Add(strName, tp);
                this.tabConn.Invalidate();
                this.tabConn.Update();
            }
        }

        private void rdbtnNet_CheckedChanged(object sender, EventArgs e)
        {
            // With rdbtnSP checked, cloud transmission is cleared, tb_ServerSet is hidden and
            // tb_LocalEdge shown, and gbNetMode and gbZwModel are locked while chbLOCALEDGE is
            // checked. Otherwise the server page returns, and rdbtnPrivateServer_CheckedChanged
            // reapplies the server-dependent state.
            if (this.rdbtnSP.Checked)
            {
                this.chbCloudTran.Checked = false;
                DeletePage("tb_ServerSet");
                AddPage("tb_LocalEdge");
                this.pnl_ServerRch.Enabled = false;
                tabConn.Refresh();
                if (chbLOCALEDGE.Checked)
                {
                    this.gbNetMode.Enabled = false;
                    this.gbZwModel.Enabled = false;
                }
                else
                {
                    this.gbNetMode.Enabled = true;
                    this.gbZwModel.Enabled = true;
                }
                rdBtn_CheckedChanged(null, null);
            }
            else
            {
                this.pnl_ServerRch.Enabled = true;
                AddPage("tb_ServerSet");

                rdbtnPrivateServer_CheckedChanged(null, null);
            }
        }

        private void rdbtnPrivateServer_CheckedChanged(object sender, EventArgs e)
        {
            // The channel buttons are disabled first and enabled again only for a private server
            // with the Fenrinix cloud off. That cloud-off case also shows tb_LocalEdge, and it
            // shows groupBox11 only when the link is not UART.
            this.rdbtnDualCh.Enabled = false;
            this.rdbtnSingleCh.Enabled = false;
            if (this.rdbtnPrivateServer.Checked)
            {
                this.rdbtnSocket.Enabled = this.rdbtnMqtt.Enabled = this.rdbtnAliCloud.Enabled = true;
                this.gbSocketParams.Enabled = this.gbMQTT.Enabled = this.gbAliCloud.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null, null);
                if (chbFenrinixCloudEnable.Checked == false)
                {
                    this.rdbtnDualCh.Enabled = true;
                    this.rdbtnSingleCh.Enabled = true;
                    AddPage("tb_LocalEdge");
                    this.groupBox11.Visible = ConnectConfig.Instance.Type != ConnectType.UART;
                }
            }
            else
            {
                // Without a private server, tb_LocalEdge is hidden. rdbtnFenrinixCloud locks every
                // protocol control. The other choice allows socket only and checks rdbtnSocket.
                DeletePage("tb_LocalEdge");
                if (rdbtnFenrinixCloud.Checked)
                {
                    this.gbNetMode.Enabled = false;
                    this.gbZwModel.Enabled = false;
                    rdBtn_CheckedChanged(null, null);
                    this.rdbtnSocket.Enabled = this.rdbtnMqtt.Enabled = this.rdbtnAliCloud.Enabled = false;
                    this.gbSocketParams.Enabled = this.gbMQTT.Enabled = this.gbAliCloud.Enabled = false;
                }
                else
                {
                    this.gbNetMode.Enabled = false;
                    this.gbZwModel.Enabled = false;
                    rdBtn_CheckedChanged(null, null);
                    this.rdbtnSocket.Enabled = true;
                    this.rdbtnMqtt.Enabled = this.rdbtnAliCloud.Enabled = this.gbMQTT.Enabled = this.gbAliCloud.Enabled = false;
                    this.gbSocketParams.Enabled = true;
                    this.rdbtnSocket.Checked = true;
                }
            }
            // This runs last so that NetMode and the protocol group boxes match the final
            // enablement and selection.
            rdbtn_CheckedChanged(null, null);
        }

        private void chbFenrinixCloudEnable_CheckedChanged(object sender, EventArgs e)
        {

            // Cloud on enables the node-cloud, cloud transmission, edge and both heartbeat boxes,
            // and hides tb_LocalEdge. Cloud off disables them and, with a private server, restores
            // the channel buttons and tb_LocalEdge.
            this.rdbtnDualCh.Enabled = false;
            this.rdbtnSingleCh.Enabled = false;

            if (this.chbFenrinixCloudEnable.Checked)
            {
                this.chbNodeCloud.Enabled = true;
                this.chbCloudTran.Enabled = true;
                this.chbEdge.Enabled = true;
                this.txtGateWayHeartCycle.Enabled = true;
                this.txtNodeHeartCycle.Enabled = true;
                DeletePage("tb_LocalEdge");
            }
            else
            {
                this.chbNodeCloud.Enabled = false;
                this.chbCloudTran.Enabled = false;
                this.chbEdge.Enabled = false;
                this.txtGateWayHeartCycle.Enabled = false;
                this.txtNodeHeartCycle.Enabled = false;
                if (this.rdbtnPrivateServer.Checked)
                {
                    this.rdbtnDualCh.Enabled = true;
                    this.rdbtnSingleCh.Enabled = true;
                    AddPage("tb_LocalEdge");
                    this.groupBox11.Visible = ConnectConfig.Instance.Type != ConnectType.UART;
                }
            }

            // Always ends by rerunning chbNodeCloud_CheckedChanged, which can disable cloud
            // transmission, edge and the node heartbeat box again when node cloud is off.
            chbNodeCloud_CheckedChanged(null, null);
        }

        private void chbNodeCloud_CheckedChanged(object sender, EventArgs e)
        {
            // Checking node cloud also checks cloud transmission. Its three dependents stay
            // enabled only while the Fenrinix cloud is on. Unchecking node cloud disables them.
            if (this.chbNodeCloud.Checked)
            {
                this.chbCloudTran.Enabled = true;
                this.chbEdge.Enabled = true;
                this.txtNodeHeartCycle.Enabled = true;
                this.chbCloudTran.Checked = true;
                if (!chbFenrinixCloudEnable.Checked)
                {
                    this.chbCloudTran.Enabled = false;
                    this.chbEdge.Enabled = false;
                    this.txtNodeHeartCycle.Enabled = false;
                }
            }
            else
            {
                this.chbCloudTran.Enabled = false;
                this.chbEdge.Enabled = false;
                this.txtNodeHeartCycle.Enabled = false;
            }

            // gbNetMode and gbZwModel are locked when the node-cloud path is active on a private
            // server, when rdbtnFenrinixCloud or rdbtnAll is chosen, or when local edge is on.
            // Unlike the matching test in rdBtn_CheckedChanged, this one also requires
            // chbFenrinixCloudEnable to be enabled.
            if ((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked && rdbtnPrivateServer.Checked && chbFenrinixCloudEnable.Enabled) || rdbtnFenrinixCloud.Checked || rdbtnAll.Checked || chbLOCALEDGE.Checked)
            {
                this.gbNetMode.Enabled = false;
                this.gbZwModel.Enabled = false;
            }
            else
            {
                this.gbNetMode.Enabled = true;
                this.gbZwModel.Enabled = true;
            }

            rdBtn_CheckedChanged(null, null);
        }

        /// <summary>
        /// Decides which report and node options can be edited. Everything is enabled first, so
        /// each case below only needs to turn options off. The cloud or local-edge modes leave LBT
        /// and the offline check, rdBtnNoZW leaves only LBT, and otherwise the report mode decides.
        /// </summary>
        private void rdBtn_CheckedChanged(object sender, EventArgs e)
        {
            this.chbResend.Enabled = this.chbCarryID.Enabled = this.chbHearted.Enabled = this.chbNodeLowPower.Enabled = this.chbLBT.Enabled = true;
            this.txtOfflineCheck.Enabled = true;
            this.txtNodeNum.Enabled = true;
            this.txtResendTime.Enabled = true;
            this.txtReport.Enabled = true;
            if (((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked && rdbtnPrivateServer.Checked) || rdbtnFenrinixCloud.Checked || rdbtnAll.Checked) || chbLOCALEDGE.Checked)
            {
                this.chbNodeLowPower.Enabled = false;
                this.chbResend.Enabled = false;
                this.chbCarryID.Enabled = false;
                this.chbHearted.Enabled = false;
                this.chbLBT.Enabled = true;
                this.txtOfflineCheck.Enabled = true;
                this.txtReport.Enabled = false;
                this.txtNodeNum.Enabled = false;
                this.txtResendTime.Enabled = false;
            }
            else if (rdBtnNoZW.Checked)
            {
                this.chbNodeLowPower.Enabled = false;
                this.chbResend.Enabled = false;
                this.chbCarryID.Enabled = false;
                this.chbHearted.Enabled = false;
                this.chbLBT.Enabled = true;
                this.txtOfflineCheck.Enabled = false;
                this.txtReport.Enabled = false;
                this.txtNodeNum.Enabled = false;
                this.txtResendTime.Enabled = false;
                // With rdBtnNoZW, rdbtnVolReport is hidden. If it was selected, the choice moves
                // to rdbtnBCTran so that no hidden option stays checked.
                this.rdbtnVolReport.Visible = false;
                if (rdbtnVolReport.Checked)
                {
                    rdbtnBCTran.Checked = true;
                }
            }
            else
            {
                this.rdbtnVolReport.Visible = true;
                // rdbtnBCTran or rdbtnDesignatedNode allow carry ID, heartbeat, LBT and the
                // offline check. rdbtnVolReport allows low power, resend, carry ID, LBT, report
                // cycle, node count and resend time, but not heartbeat or the offline check. With
                // none checked, everything stays enabled from the reset above.
                if (rdbtnBCTran.Checked || rdbtnDesignatedNode.Checked)
                {
                    this.chbNodeLowPower.Enabled = false;
                    this.chbResend.Enabled = false;
                    this.chbCarryID.Enabled = true;
                    this.chbHearted.Enabled = true;
                    this.chbLBT.Enabled = true;
                    this.txtOfflineCheck.Enabled = true;
                    this.txtReport.Enabled = false;
                    this.txtNodeNum.Enabled = false;
                    this.txtResendTime.Enabled = false;
                }
                else if (rdbtnVolReport.Checked)
                {
                    this.chbNodeLowPower.Enabled = true;
                    this.chbResend.Enabled = true;
                    this.chbCarryID.Enabled = true;
                    this.chbHearted.Enabled = false;
                    this.chbLBT.Enabled = true;
                    this.txtOfflineCheck.Enabled = false;
                    this.txtReport.Enabled = true;
                    this.txtNodeNum.Enabled = true;
                    this.txtResendTime.Enabled = true;
                }
            }
        }

        private void LG210PanelNew_Load(object sender, EventArgs e)
        {
            // UIinit runs first. Selecting tab index 3 and then 0 displays that page once before
            // the panel settles on the first tab. timer1 then starts filling the local-time box.
            this.UIinit();
            this.tabConn.SelectedIndex = 3;
            this.tabConn.SelectedIndex = 0;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Writes the PC clock as six comma-separated fields: four-digit year, then two-digit
            // month, day, 24-hour hour, minute and second. btnCalDevTime sends this text
            // unchanged. The timer is paused while the box is written.
            timer1.Enabled = false;
            this.txtLocalTime.Text = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
            timer1.Enabled = true;
        }        

        /// <summary>
        /// 设置唤醒时间只能输入数字
        /// </summary>
        private void txtWakeup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace (code 8) pass, and every other key is swallowed. char.IsNumber
            // also accepts Unicode number characters other than 0 to 9.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            var charCode = (int)e.KeyChar;
            // Swallows any character whose code lies between 19968 and 40869 inclusive. All other
            // characters pass.
            if (charCode >= 19968 && charCode <= 40869)
            {
                e.Handled = true;
            }
        }

        private void gp_MouseClick(object sender, MouseEventArgs e)
        {
            // Writes an empty Info line to the log on each click.
            logger.Trace("", TraceType.Info);
        }


        private void txtRegInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, letters (char.IsUpper and IsLower accept letters of any script),
            // Enter (13) and backspace (8). Ctrl+V and Ctrl+C arrive here as control characters,
            // so txtRegInfo_KeyDown flags them first to let that one press through. Any accepted
            // press resets both flags.
            if(!char.IsNumber(e.KeyChar) && !char.IsUpper(e.KeyChar) && !char.IsLower(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && !isCrtlV && !isCrtlC)
            {
                e.Handled = true;
            }
            else
            {
                isCrtlV = false;
                isCrtlC = false;
            }
        }

        private void txtRegInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown runs before KeyPress for the same keystroke. KeyData must match exactly, so
            // Ctrl+Shift+V and similar combinations are not flagged.
            if(e.KeyData== (Keys.Control | Keys.V))
            {
                isCrtlV = true;
            }
            if (e.KeyData == (Keys.Control | Keys.C))
            {
                isCrtlC = true;
            }
        }

        private void txtChannel1Rate_KeyDown(object sender, KeyEventArgs e)
        {
            // Uses the same flag scheme as txtRegInfo, but with its own isChannelCrtlV and
            // isChannelCrtlC, so copy and paste in this box do not unlock the registration box.
            if (e.KeyData == (Keys.Control | Keys.V))
            {
                isChannelCrtlV = true;
            }
            if (e.KeyData == (Keys.Control | Keys.C))
            {
                isChannelCrtlC = true;
            }
        }

        private void txtChannel1Rate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, Enter, backspace, or a press flagged by txtChannel1Rate_KeyDown get
            // through.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != (char)8 && !isChannelCrtlV && !isChannelCrtlC)
            {
                e.Handled = true;
            }
            else
            {
                isChannelCrtlV = false;
                isChannelCrtlC = false;
            }
        }

        /// <summary>
        /// Normalises and range-checks the report cycle on validation. int.Parse followed by
        /// ToString rewrites "0060" as "60". A value outside 1 to 86400, or text that does not
        /// parse, is logged and replaced by 60. e.Cancel is never set, so focus always moves on.
        /// </summary>
        private void txtReport_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var report = int.Parse(txtReport.Text);
                txtReport.Text = report.ToString();

                if (report < 1 || report > 86400)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "60"), TraceType.Info);
                    txtReport.Text = (60).ToString();
                }
            }
            catch(SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "60"), TraceType.Info);
                txtReport.Text = (60).ToString();
            }
        }

        /// <summary>
        /// Uses the same scheme for the node count, with a range of 1 to 200 and a default of 10.
        /// "abc" and "300" both become "10" with a logged range message.
        /// </summary>
        private void txtNodeNum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var nodeNum = int.Parse(txtNodeNum.Text);
                txtNodeNum.Text = nodeNum.ToString();

                if (nodeNum < 1 || nodeNum > 200)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~200", LanguageManager.Instance.getLocaltionStr("BASIC_SET_NODENUM"), "10"), TraceType.Info);
                    txtNodeNum.Text = (10).ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~200", LanguageManager.Instance.getLocaltionStr("BASIC_SET_NODENUM"), "10"), TraceType.Info);
                txtNodeNum.Text = (10).ToString();
            }
        }

        /// <summary>
        /// Uses the same scheme for the offline check period, with a range of 10 to 86400 and a
        /// default of 180; for example, "5" becomes "180". An SEHException is ignored here too.
        /// </summary>
        private void txtOfflineCheck_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var offlineCheck = int.Parse(txtOfflineCheck.Text);
                txtOfflineCheck.Text = offlineCheck.ToString();

                if (offlineCheck < 10 || offlineCheck > 86400)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "10~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK"), "180"), TraceType.Info);
                    txtOfflineCheck.Text = (180).ToString();
                }
            }
            catch (SEHException) { }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "10~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK"), "180"), TraceType.Info);
                txtOfflineCheck.Text = (180).ToString();
            }
        }
    }
}
