/*
 * Handles the network side of the LG210 configuration panel: opening and closing a UDP link to the
 * selected device, handling its replies, and sending node-list, clear, link-check and time
 * commands. Each command goes through either the serial CommandSender or UDP, depending on
 * ConnectConfig.Instance.Type. The fields queryFlag and setFlag form a busy lock shared by all
 * command buttons: each button returns early while either flag is set and sets one itself. The
 * lock is released by the handler after its awaited reply, by Connector_OnReceived, or by
 * tmrSendTimer_Tick once it drains OrderCmd.lisSendOrders on a serial link. A chain of
 * CheckedChanged handlers call one another with null arguments to recompute which groups, tab
 * pages and options are enabled, visible or present. KeyPress and Validating handlers restrict and
 * range-check typed values, and the Show* helpers put the second part of a split reply into a
 * control.
 */
using ContentCore.Communication;
using ContentCore.Datafilter;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore.UserControls;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using System.Linq;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace LG210
{
    public partial class LG210PanelNew : BaseContent
    {
        /// <summary>
        /// 建立网络连接
        /// </summary>
        public override void ConnectNet()
        {
            

            // Binds the UDP connector locally to currentDev.LocalIP on the port that
            // IPAndPortHelper.GetFirstAvailablePort returns for 10000, and targets currentDev.IP
            // on DevPort. IPAddress.Parse throws if either address string is not a valid IP,
            // before any of the state below changes.
            udpSocketDeviceManager.InitConnector(IPAddress.Parse(NetConnectForm.currentDev.LocalIP),
                        IPAndPortHelper.GetFirstAvailablePort(10000),
                        IPAddress.Parse(NetConnectForm.currentDev.IP),
                        NetConnectForm.currentDev.DevPort);
            // The static Connector is read only after InitConnector has run; CloseNet removes this
            // same subscription.
            UdpSocketDeviceManager.Connector.OnReceived += new Connector.UdpRecvEventHandler(Connector_OnReceived);
            // Marks the link as network, so the command buttons take their UDP branch and
            // tmrSendTimer_Tick stops at its first check.
            ConnectConfig.Instance.Type = ConnectType.Net;

            logger.Trace(LanguageManager.Instance.getLocaltionStr("ConnectNet"), TraceType.Info);

            // groupBox11 is shown for network connections; the server handlers hide it again only
            // for a serial link.
            this.groupBox11.Visible = true;
        }
        /// <summary>
        /// 关闭网络连接
        /// </summary>
        public override void CloseNet()
        {
            udpSocketDeviceManager.CloseConnector();

            // The log line is written only if the type was still Net, so this check must stay
            // before the reset to NoConnect below.
            if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("CloseNet"), TraceType.Info);
            }
            ConnectConfig.Instance.Type = ConnectType.NoConnect;

            if (UdpSocketDeviceManager.Connector != null)
            {
                // A new delegate built from the same method and target compares equal to the one
                // added in ConnectNet, so this removes that subscription; the null check covers a
                // connector that was never created.
                UdpSocketDeviceManager.Connector.OnReceived -= new Connector.UdpRecvEventHandler(Connector_OnReceived);
            }
            


        }
        /// <summary>
        /// 以太网接收数据
        /// </summary>
        /// <param name="e"></param>
        private void Connector_OnReceived(object sender, UdpRecvEventArgs e)
        {
            byte[] msg = e.Recv;
            string ssss = Encoding.UTF8.GetString(msg, 0, msg.Length);
            // The whole datagram is decoded as UTF-8 and classified by substring. The order of
            // tests matters: a reply containing CLEARNINFO also contains NINFO, so testing NINFO
            // first would parse a clear acknowledgement as node data.
            if (ssss.Contains("CLEARNINFO"))
            {
                queryFlag = false;
            }
            else if (ssss.Contains("NINFO"))
            {
                // ParseQueryRcvData with QNINFO gives paramData; a value containing NULL in any
                // letter case means there is no node record, so the query ends without adding a
                // row.
                NetRcv netrcv = oc.ParseQueryRcvData(msg, ContentCore.Models.Cmd.QNINFO);
                if (netrcv.paramData.ToUpper().Contains("NULL"))
                {
                    queryFlag = false;
                    return;
                }
                // Fields are comma-separated and a record needs at least 11 of them. Only the
                // first 11 become one dtNodeInfo row: 12 fields add a row of the first 11 and drop
                // the last. Shorter records are ignored and leave queryFlag set.
                string[] info = netrcv.paramData.Split(',');
                if (info.Length >= 11 )
                {
                    dtNodeInfo.Rows.Add(new object[] { info[0] ,info[1], info[2], info[3], info[4], info[5], info[6], info[7], info[8], info[9], info[10] });
                    queryFlag = false;
                }
            }
            else if (ssss.Contains("+OK"))
            {

                // A +OK reply ends the query: the visible list is sorted by its first column
                // ascending when it has rows, the raw reply is logged as received, and queryFlag
                // is released.
                if (dgvNodeList.Rows.Count > 0)
                {
                    dgvNodeList.Sort(dgvNodeList.Columns[0], ListSortDirection.Ascending);
                }
                logger.Trace(ssss, TraceType.Recv);
                queryFlag = false;

            }
        }
        /// <summary>
        /// 设置IP类型为SOCKET动态IP中用selectIndexchanged事件代替 
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void cmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables the static address, mask and gateway boxes; any other index enables
            // all three for manual entry.
            if (this.cmbIPAddrType.SelectedIndex == 0)
            {
                this.txtStaticIP.Enabled = false;
                this.txtSubnetMask.Enabled = false;
                this.txtGateWayAddr.Enabled = false;
            }

            else
            {
                this.txtStaticIP.Enabled = true;
                this.txtSubnetMask.Enabled = true;
                this.txtGateWayAddr.Enabled = true;
            }
        }
        /// <summary>
        /// 切换三种通信方式的panel
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void rdbtn_CheckedChanged(object sender, EventArgs e)
        {

            // NetMode records the transport index 0, 1 or 2, and only the matching parameter group
            // is shown. If none of the three radios is checked, NetMode and the groups keep their
            // previous state.
            if (rdbtnSocket.Checked)
            {
                NetMode = 0; //socket 
                gbSocketParams.Visible = true;
                gbMQTT.Visible = false;
                gbAliCloud.Visible = false;
                panel1.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null, null);

            }
            else if (rdbtnMqtt.Checked)
            {
                NetMode = 1; //MQTT
                gbSocketParams.Visible = false;
                gbMQTT.Visible = true;
                gbAliCloud.Visible = false;
                panel1.Enabled = false;

            }
            else if (rdbtnAliCloud.Checked)
            {
                NetMode = 2;//AliCloud
                gbSocketParams.Visible = false;
                gbMQTT.Visible = false;
                gbAliCloud.Visible = true;
                panel1.Enabled = false;
            }
            // This second test is independent of the chain above. With rdbtnFenrinixCloud checked,
            // panel1 is re-enabled even if MQTT or AliCloud just disabled it, and the cloud
            // checkbox logic is reapplied. Otherwise choosing MQTT or AliCloud unchecks
            // chbFenrinixCloudEnable. With both Socket and rdbtnFenrinixCloud checked,
            // chbFenrinixCloudEnable_CheckedChanged runs twice.
            if (rdbtnFenrinixCloud.Checked)
            {
                panel1.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null, null);
            }
            else if (rdbtnMqtt.Checked || rdbtnAliCloud.Checked)
            {
                chbFenrinixCloudEnable.Checked = false;
            }


        }


        //TCP客户端与监听连接可用性控制
        private void rdbtnTcpclient_CheckedChanged(object sender, EventArgs e)
        {
            // Only the TCP client choice uses the server address, port, registration, SSL and
            // no-data reconnect settings. It also swaps the local port entry from
            // txtSockALocalPort to cmbLocalPort; the other mode reverses both visibilities.
            if (rdbtnTcpclient.Checked)
            {
                chbRegPack.Enabled = true;
                txtServerIp.Enabled = true;
                txtServerPort.Enabled = true;
                txtRegInfo.Enabled = true;
                cmbSSL.Enabled = true;
                txtNoDataReConnectTimeout.Enabled = true;
                chbNoDataRecon.Enabled = true;
                cmbLocalPort.Visible = true;
                txtSockALocalPort.Visible = false;

            }
            else
            {
                chbRegPack.Enabled = false;
                txtServerIp.Enabled = false;
                txtServerPort.Enabled = false;
                txtRegInfo.Enabled = false;
                cmbSSL.Enabled = false;
                txtNoDataReConnectTimeout.Enabled = false;
                cmbLocalPort.Visible = false;
                txtSockALocalPort.Visible = true;
                chbNoDataRecon.Enabled = false;
            }
        }
        /// <summary>
        /// 刷新节点列表按钮按下的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private async void btn_RefreshList_Click(object sender, EventArgs e)
        {

            // queryFlag and setFlag act as one busy lock shared with the other command buttons, so
            // a second request is ignored until the current one finishes.
            if (queryFlag || setFlag)
                return;
            // Reply buffer, error count and serial send queue are reset so leftovers from an
            // earlier command cannot be matched to this query.
            rcv = "";          
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            queryFlag = true;
            try
            {
                // The table is emptied before sending, so rows added by Connector_OnReceived
                // belong only to this refresh.
                this.dtNodeInfo.Rows.Clear();
                NodeInfo = "";
                if (ConnectConfig.Instance.Type == ConnectType.Uart)
                {
                    // On a serial link the device is first put in configuration mode;
                    // IsConfigStatus is true only during the one-second pause, which blocks the
                    // calling thread.
                    IsConfigStatus = true;
                    CommandSender.Instance.EnterConfig();
                    Thread.Sleep(1000);
                    IsConfigStatus = false;
                    // The QNINFO query is queued and tmrSendTimer_Tick is called directly, so the
                    // first send happens now rather than on the next tick; queryFlag stays set
                    // until that timer finds the queue empty.
                    oc.AddQuery(ContentCore.Models.Cmd.QNINFO);
                    tmrSendTimer_Tick(null, null);
                }
                else if (ConnectConfig.Instance.Type == ConnectType.Net)
                {

                    // Sends the QNINFO query addressed by the device MAC and awaits a reply with a
                    // 6-second timeout and argument 1; a null result means no reply and releases
                    // the lock.
                    byte[] b = await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(ContentCore.Models.Cmd.QNINFO, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6),1);
                    if (b == null)
                    {
                        queryFlag = false;
                        return;
                    }

                    string SSB = Encoding.UTF8.GetString(b, 0, b.Length);
                    // Only a reply containing +OK in any case ends the query here. Any other
                    // reply, such as a node record, leaves queryFlag set; Connector_OnReceived
                    // clears it on NINFO or +OK datagrams.
                    if (SSB.ToUpper().Contains("+OK"))
                    {
                        queryFlag = false;
                    }
                }
            }
            catch
            {
                // Any failure while clearing, sending or parsing releases the lock so the buttons
                // do not stay blocked.
                queryFlag = false;


            }


        }
        /// <summary>
        /// 清空列表按钮按下的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private async void btnClearList_Click(object sender, EventArgs e)
        {

            if (queryFlag || setFlag)
                return;
            rcv = "";
          
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            // setFlag is taken for the whole command and released at the end of this method on
            // both link types.
            setFlag = true;
            if (ConnectConfig.Instance.Type == ConnectType.Uart)
            {
                // On serial the command is only written: the table is not cleared here, and
                // setFlag is released without waiting for an answer.
                CommandSender.Instance.Write("AT+CLEARNINFO=ALL\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Net)
            {

                // ParseSetRcvData reads the set acknowledgement; rows are cleared only when it
                // reports success, so a clear that fails or times out keeps the displayed list.
                byte[] b = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.SETCLEARNINFO, "ALL", NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6), 1);
                orderStatus sr = oc.ParseSetRcvData(b).orderStatus;

                if (sr == orderStatus.success)
                {
                    this.dtNodeInfo.Rows.Clear();

                }


            }

            setFlag = false;


        }
        /// <summary>
        /// 链路检测按钮按下的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private async void btnDiagnostic_Click(object sender, EventArgs e)
        {

            if (queryFlag || setFlag)
                return;
            // An empty target field ends the handler before any state changes; otherwise its text
            // is passed unchanged as the command parameter.
            if (string.IsNullOrEmpty(this.txtNetD.Text))
                return;
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            rcv = "";         
            
            SetErrParamNum = 0;
            setFlag = true;
            // The node table is cleared before the check starts, on both link types.
            this.dtNodeInfo.Rows.Clear();

            if (ConnectConfig.Instance.Type == ConnectType.Uart)
            {
                CommandSender.Instance.Write("AT+PING=" + this.txtNetD.Text + "\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                // The link check waits up to 30 seconds with argument 3, longer than the 6 seconds
                // and 1 used by the other commands.
                byte[] b = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.CKNET, this.txtNetD.Text, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(30), 3);
                orderStatus sr = oc.ParseQueryRcvData(b, ContentCore.Models.Cmd.CKNET).orderStatus;

            }
            setFlag = false;
        }
        /// <summary>
        /// 校准设备时间按钮按下的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private async void btnCalDevTime_Click(object sender, EventArgs e)
        {
            // Same busy-lock check and reset steps as btnClearList_Click, with setFlag released
            // once the send or awaited reply is done.
            if (queryFlag || setFlag)
                return;
            rcv = "";          

            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            setFlag = true;
            if (ConnectConfig.Instance.Type == ConnectType.Uart)
            {

                // The device time is taken from txtLocalTime, which timer1_Tick refreshes in the
                // comma-separated yyyy,MM,dd,HH,mm,ss form.
                CommandSender.Instance.Write("AT+LTIME=" + txtLocalTime.Text + "\r\n");
            }
            else if (ConnectConfig.Instance.Type == ConnectType.Net)
            {
                byte[] b = await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(ContentCore.Models.Cmd.SETDATETOLNODE, txtLocalTime.Text, NetConnectForm.currentDev.MAC), TimeSpan.FromSeconds(6),1);
                orderStatus sr = oc.ParseQueryRcvData(b, ContentCore.Models.Cmd.SETDATETOLNODE).orderStatus;
            }
            setFlag = false;

        }
        /// <summary>
        /// 发送命令定时器超时执行的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private  void tmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while a tick runs so ticks cannot overlap. On a Net link the
            // method returns before the try, so the finally block that restarts the timer is
            // skipped and the timer stays stopped.
            tmrSendTimer.Enabled = false;
            if (ConnectConfig.Instance.Type == ConnectType.Net)
                return;
            try
            {
                // An empty queue ends the current serial command: a positive error count is
                // reported, the count is set to -1, and both busy flags are released.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        //如果发送错误数大于0则将错误提示显示出来
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                // Only the head order is handled, with one state step per tick.
                orderObject ord = OrderCmd.lisSendOrders[0];
                switch (ord.orderstatus)
                {
                    // First send: the resend counter restarts at 0 and the order moves to
                    // SendOrderSubscript, so later ticks resend it until its state changes.
                    case orderStatus.beSend:
                        orderSendNum = 0;
                        ord.orderstatus = orderStatus.SendOrderSubscript;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(ord.SentText);
                        break;
                    // An order in the received state empties the queue, so the next tick takes the
                    // empty-queue branch and releases the flags.
                    case orderStatus.received:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.SendOrderSubscript:
                        // Resends until orderSendNum reaches SentNum. With SentNum 2, the beSend
                        // tick writes once with the counter at 0 and the next two ticks write with
                        // the counter at 1 and 2. The tick after that marks overtime, and the
                        // following one logs the timeout, for three writes in total.
                        if (orderSendNum >= ord.SentNum)
                        {
                            ord.orderstatus = orderStatus.overtime;
                        }
                        else
                        {
                            orderSendNum++;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(ord.SentText);
                        }
                        break;
                    // A timed-out order empties the queue and logs its text, without CR and LF,
                    // followed by the localized timeout message; the flags are released on the
                    // next tick.
                    case orderStatus.overtime:
                        OrderCmd.lisSendOrders.Clear();
                        logger.Trace(ord.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Warnning);
                        break;
                }
            }
            catch
            {

            }
            finally
            {
                // The timer is restarted through Invoke so the Enabled change runs on the
                // control's UI thread; when called from that thread, as from
                // btn_RefreshList_Click, Invoke runs it at once.
                Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }



        }
        /// <summary>
        /// COMB1下面的下拉列表改变选择项的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void cmbLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Leave handler is detached while DropDownStyle changes and attached again
            // afterwards, so cmbLocalPort_Leave cannot run during the change. Index 0 uses
            // DropDownList, which allows only listed items; other indexes use DropDown so a port
            // number can be typed.
            this.cmbLocalPort.Leave -= new System.EventHandler(this.cmbLocalPort_Leave);
            if (this.cmbLocalPort.SelectedIndex == 0)
            {
                cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDownList;

            }
            else
            {
                cmbLocalPort.DropDownStyle = ComboBoxStyle.DropDown;
            }
            this.cmbLocalPort.Leave += new System.EventHandler(this.cmbLocalPort_Leave);
        }
        /// <summary>
        /// COMB2下面的下拉列表改变选择项的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void cmbSockBLocalPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as cmbLocalPort, here keeping cmbSockBLocalPort_Validating from running
            // while the style changes.
            this.cmbSockBLocalPort.Validating -= new System.ComponentModel.CancelEventHandler(this.cmbSockBLocalPort_Validating);
            if (this.cmbSockBLocalPort.SelectedIndex == 0)
            {
                cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                cmbSockBLocalPort.DropDownStyle = ComboBoxStyle.DropDown;
            }
            this.cmbSockBLocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.cmbSockBLocalPort_Validating);
        }
        /// <summary>
        /// 信道2单双频选择
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void rdbtnDualCh_CheckedChanged(object sender, EventArgs e)
        {
            // Single-channel mode hides every channel-2 rate, speed, power and FEC control
            // together with label2; dual mode shows them all.
            if (this.rdbtnSingleCh.Checked)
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
        /// 裁剪读到的参数部分
        /// </summary>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        /// <returns></returns>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            try
            {
                // Returns the part after splitstr only when the separator occurs exactly once:
                // "A=5" with "=" gives "5". With no separator the whole string is returned, and
                // with two or more ("A=5=6") the result is empty. A null rcv is caught and gives
                // an empty string.
                string[] stringArray = rcv.Split(new string[] { splitstr }, StringSplitOptions.None);
                string s = "";
                 if (stringArray.Length == 2)
                 {
                      s = stringArray[1];
                 }
                else if (stringArray.Length == 1)
                {
                    s = stringArray[0];
                }

                return s;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// 显示字符型参数
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            // Empty parts are dropped, so "A==5" with "=" gives "5", and "A=5=6" also gives "5".
            // Fewer than two non-empty parts throw IndexOutOfRangeException, which is not caught
            // here.
            string Sub = rcv.Split(new string[] { splitstr },
             StringSplitOptions.RemoveEmptyEntries)[1];
            tb.Text = Sub;
        }
        /// <summary>
        /// 显示复选框对象参数
        /// </summary>
        /// <param name="chb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
           // Same split as ShowTextBox; the value must equal cON or cOFF exactly, and any other
           // value leaves the checkbox unchanged.
           string[] Cache = rcv.Split(new string[] { splitstr },
                StringSplitOptions.RemoveEmptyEntries);
         
                string itemSub = Cache[1];
            if (itemSub == cON)
            {
                chb.Checked = true;
            }
            else if (itemSub == cOFF)
            {
                chb.Checked = false;
            }
            
        }
       
       /// <summary>
       /// 显示单选框对象参数
       /// </summary>
       /// <param name="rb1"></param>
       /// <param name="rb2"></param>
       /// <param name="rcv"></param>
       /// <param name="splitstr"></param>
        public void ShowRadioButton(RadioButton rb1,RadioButton rb2,string rcv,string splitstr)
        {
            string[] Cache = rcv.Split(new string[] { splitstr },
                    StringSplitOptions.RemoveEmptyEntries);
            string itemSub = Cache[1];
            // Uses Contains rather than equality: a value containing cON checks rb2, otherwise one
            // containing cOFF checks rb1. cON is tested first, so a value containing both selects
            // rb2; one containing neither leaves both buttons as they are.
            if (itemSub.Contains(cON))
            {
                rb2.Checked = true;
            }
            else if (itemSub.Contains(cOFF))
            {
                rb1.Checked = true;
            }
        }
        /// <summary>
        /// 显示下拉列表对象参数
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="rcv"></param>
        /// <param name="splitstr"></param>
        public void ShowCombox(ComboBox cmb,string rcv, string splitstr)
        {
            string[] Cache = rcv.Split(new string[] { splitstr },
               StringSplitOptions.RemoveEmptyEntries);
            string itemSub = Cache[1];
            // FindString returns the first item that starts with the value, ignoring case, or -1
            // when none does; -1 clears the selection rather than throwing.
            int idx = cmb.FindString(itemSub);
            cmb.SelectedIndex = idx;
        }
        /// <summary>
        /// 在面板上增加Tab页
        /// </summary>
        /// <param name="strName"></param>
        public  void AddPage(string strName)
        {
            // htPages holds hidden pages by name. A stored page is moved back into tabConn and
            // removed from the store; a name that is not stored, or a page already shown, changes
            // nothing.
            TabPage tp = (TabPage)htPages[strName];
            if ((tp != null) && (!tabConn.TabPages.Contains(tp)))
            {
                tabConn.TabPages.Add(tp);
                htPages.Remove(strName);
                tabConn.Invalidate();
                tabConn.Update();
            }
        }
        /// <summary>
        /// 在面板上删除Tab页
        /// </summary>
        /// <param name="strName"></param>
        public void DeletePage(string strName)
        {
            // Moves the first page whose Name matches into htPages under that name and returns at
            // once, which also ends the foreach before the modified collection is enumerated
            // again.
            foreach(TabPage tp in tabConn.TabPages)
            {
                if (tp.Name == strName)
                {
                    tabConn.TabPages.Remove(tp);
                    htPages.Add(strName, tp);
                    tabConn.Invalidate();
                    tabConn.Update();
                    return;
                }
            }              
        }
        /// <summary>
        /// 切换服务器平台与本地配置
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void rdbtnNet_CheckedChanged(object sender, EventArgs e)
        {
            // With rdbtnSP checked, cloud transfer is unchecked, the server tab is swapped for
            // tb_LocalEdge and the server panel is disabled. gbNetMode and gbZwModel are enabled
            // only when chbLOCALEDGE is unchecked, and rdBtn_CheckedChanged then recomputes the
            // option controls.
            if (this.rdbtnSP.Checked)
            {
                chbCloudTran.Checked = false;
                DeletePage("tb_ServerSet");
                AddPage("tb_LocalEdge");
                pnl_ServerRch.Enabled = false;
                tabConn.Refresh();

                if (this.chbLOCALEDGE.Checked==false)
                {
                    gbNetMode.Enabled = true;
                    gbZwModel.Enabled = true;
                }
                else
                {
                    gbNetMode.Enabled = false;
                    gbZwModel.Enabled = false;
                }   
                rdBtn_CheckedChanged(null, null);
            }
            else
            {
                // Otherwise the server tab returns, and rdbtnPrivateServer_CheckedChanged sets the
                // rest of the state, ending with rdbtn_CheckedChanged.
                pnl_ServerRch.Enabled = true;               
                AddPage("tb_ServerSet");
                rdbtnPrivateServer_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// 切换公司服务器与个人服务器
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void rdbtnPrivateServer_CheckedChanged(object sender, EventArgs e)
        {
            // The channel radios start disabled and are re-enabled only for a private server
            // without chbFenrinixCloudEnable checked.
            rdbtnDualCh.Enabled = false;
            rdbtnSingleCh.Enabled = false;
            if (rdbtnPrivateServer.Checked)
            {                
                // A private server allows all three transports;
                // chbFenrinixCloudEnable_CheckedChanged then sets the cloud controls and, through
                // chbNodeCloud_CheckedChanged, the mode options.
                rdbtnSocket.Enabled = rdbtnMqtt.Enabled = rdbtnAliCloud.Enabled = true;
                gbSocketParams.Enabled = gbMQTT.Enabled = gbAliCloud.Enabled = true;
                chbFenrinixCloudEnable_CheckedChanged(null, null);
                if (!chbFenrinixCloudEnable.Checked)
                {
                    rdbtnDualCh.Enabled = true;
                    rdbtnSingleCh.Enabled = true;
                    AddPage("tb_LocalEdge");
                    // groupBox11 is shown for any link type except serial.
                    groupBox11.Visible = ConnectConfig.Instance.Type ==ConnectType.Uart? false:true;
                    
                }

            }
            else
            {
                // Any non-private choice removes tb_LocalEdge and disables gbNetMode and
                // gbZwModel.
                DeletePage("tb_LocalEdge");

                if (rdbtnFenrinixCloud.Checked)
                {
                    this.gbNetMode.Enabled = false;
                    this.gbZwModel.Enabled = false;
                    rdBtn_CheckedChanged(null, null);

                    // rdbtnFenrinixCloud disables all three transports and their groups.
                    rdbtnSocket.Enabled = rdbtnMqtt.Enabled = rdbtnAliCloud.Enabled = false;
                    gbSocketParams.Enabled = gbMQTT.Enabled = gbAliCloud.Enabled = false;

                }
                else
                {
                    this.gbNetMode.Enabled = false;
                    this.gbZwModel.Enabled = false;
                    rdBtn_CheckedChanged(null, null);
                    // The remaining choice forces the socket transport: it is checked, and its
                    // group is the only one left enabled.
                    rdbtnSocket.Enabled = true;
                    rdbtnMqtt.Enabled = rdbtnAliCloud.Enabled = gbMQTT.Enabled = gbAliCloud.Enabled = false;
                    gbSocketParams.Enabled = true;
                    rdbtnSocket.Checked = true;
                }
                

            }
            // Called last so panel visibility and NetMode follow the transport enabled or checked
            // above.
            rdbtn_CheckedChanged(null, null);
        }
        /// <summary>
        /// 个人服务器中是否启用个人云
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void chbFenrinixCloudEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The channel radios start disabled; only the unchecked case with a private server
            // re-enables them.
            rdbtnDualCh.Enabled = false;
            rdbtnSingleCh.Enabled = false;

            // Checked: the cloud options and both heartbeat boxes are enabled and tb_LocalEdge is
            // removed. Unchecked: they are disabled, and a private server gets the channel radios
            // and tb_LocalEdge back.
            if (chbFenrinixCloudEnable.Checked)
            {
                chbNodeCloud.Enabled = true;
                chbCloudTran.Enabled = true;
                chbEdge.Enabled = true;
                txtGateWayHeartCycle.Enabled = true;
                txtNodeHeartCycle.Enabled = true;
                DeletePage("tb_LocalEdge");                
            }
            else
            {
                chbNodeCloud.Enabled = false;
                chbCloudTran.Enabled = false;
                chbEdge.Enabled = false;
                txtGateWayHeartCycle.Enabled = false;
                txtNodeHeartCycle.Enabled = false;
                if (rdbtnPrivateServer.Checked)
                {
                    rdbtnDualCh.Enabled = true;
                    rdbtnSingleCh.Enabled = true;
                    AddPage("tb_LocalEdge");
                    groupBox11.Visible = ConnectConfig.Instance.Type == ConnectType.Uart ? false : true;
                }
            }
            // Always ends by recomputing node-cloud state, which in turn calls
            // rdBtn_CheckedChanged.
            chbNodeCloud_CheckedChanged(null, null);
        }
        /// <summary>
        /// 启用节点上云
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void chbNodeCloud_CheckedChanged(object sender, EventArgs e)
        {
            // Checking node cloud also checks chbCloudTran, but chbCloudTran, chbEdge and
            // txtNodeHeartCycle stay enabled only while chbFenrinixCloudEnable is checked too.
            // Unchecking disables all three without changing chbCloudTran's value.
            if (chbNodeCloud.Checked)
            {
                chbCloudTran.Enabled = true;
                chbEdge.Enabled = true;
                txtNodeHeartCycle.Enabled = true;
                chbCloudTran.Checked = true;
                if (!chbFenrinixCloudEnable.Checked)
                {
                    chbCloudTran.Enabled = false;
                    chbEdge.Enabled = false;
                    txtNodeHeartCycle.Enabled = false;
                }
            }
            else
            {
                chbCloudTran.Enabled = false;
                chbEdge.Enabled = false;
                txtNodeHeartCycle.Enabled = false;
            }

            // Unlike rdBtn_CheckedChanged, this test also requires chbFenrinixCloudEnable to be
            // enabled.
            if ((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked && rdbtnPrivateServer.Checked && chbFenrinixCloudEnable.Enabled) || rdbtnFenrinixCloud.Checked
                || rdbtnAll.Checked || chbLOCALEDGE.Checked)
            {
                // Cloud, all or local-edge setups lock gbNetMode and gbZwModel; in every other
                // case the user may change them.
                gbNetMode.Enabled = false;
                gbZwModel.Enabled = false;

            }
            else
            {
                gbNetMode.Enabled = true;
                gbZwModel.Enabled = true;

            }
            // rdBtn_CheckedChanged then sets the individual option controls.
            rdBtn_CheckedChanged(null, null);
        }
        /// <summary>
        /// 切换网络运行模式
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void rdBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Every option control is enabled first, and each branch below disables what its mode
            // does not use. In the last branch, if no transfer radio matches, everything stays
            // enabled.
            chbLBT.Enabled = chbNodeLowPower.Enabled = chbHearted.Enabled = chbResend.Enabled = chbCarryID.Enabled = true;
            txtOfflineCheck.Enabled = true;
            txtNodeNum.Enabled = true;
            txtResendTime.Enabled = true;
            txtReport.Enabled = true;

            // Cloud, all or local-edge setups leave only chbLBT and txtOfflineCheck enabled among
            // these controls.
            if ((chbFenrinixCloudEnable.Checked && chbNodeCloud.Checked && rdbtnPrivateServer.Checked) || rdbtnFenrinixCloud.Checked
                || rdbtnAll.Checked || chbLOCALEDGE.Checked)//!ZW
            {
                chbNodeLowPower.Enabled = false;
                chbResend.Enabled = false;
                chbCarryID.Enabled = false;
                chbHearted.Enabled = false;
                chbLBT.Enabled = true;
                txtOfflineCheck.Enabled = true;
                txtReport.Enabled = false;
                txtNodeNum.Enabled = false;
                txtResendTime.Enabled = false;

            }
            else if(rdBtnNoZW.Checked)
            {
                // rdBtnNoZW leaves only chbLBT enabled and hides rdbtnVolReport, moving a checked
                // rdbtnVolReport to rdbtnBCTran so the selection does not stay on a hidden button.
                chbNodeLowPower.Enabled = false;
                chbResend.Enabled = false;
                chbCarryID.Enabled = false;
                chbHearted.Enabled = false;
                chbLBT.Enabled = true;
                txtOfflineCheck.Enabled = false;
                txtReport.Enabled = false;
                txtNodeNum.Enabled = false;
                txtResendTime.Enabled = false;
                rdbtnVolReport.Visible = false;
                if (rdbtnVolReport.Checked)
                {
                    rdbtnBCTran.Checked = true;
                }
                
            }
            else
            {
                // Other modes show rdbtnVolReport again. rdbtnBCTran or rdbtnDesignatedNode
                // enables chbCarryID, chbHearted, chbLBT and txtOfflineCheck. rdbtnVolReport
                // instead enables low power, resend, carry ID, LBT and the report, node-count and
                // resend-time boxes.
                rdbtnVolReport.Visible = true;
                if (rdbtnBCTran.Checked || rdbtnDesignatedNode.Checked)
                {
                    chbNodeLowPower.Enabled = false;
                    chbResend.Enabled = false;
                    chbCarryID.Enabled = true;
                    chbHearted.Enabled = true;
                    chbLBT.Enabled = true;
                    txtOfflineCheck.Enabled = true;

                    txtReport.Enabled = false;
                    txtNodeNum.Enabled = false;
                    txtResendTime.Enabled = false;

                }
                else if (rdbtnVolReport.Checked)
                {
                    chbNodeLowPower.Enabled = true;
                    chbResend.Enabled = true;
                    chbCarryID.Enabled = true;
                    chbHearted.Enabled = false;
                    chbLBT.Enabled = true;
                    txtOfflineCheck.Enabled = false;


                    txtReport.Enabled = true;
                    txtNodeNum.Enabled = true;
                    txtResendTime.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 面板上控件初始状态的设置
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void LG210PanelNew_Load(object sender, EventArgs e)
        {
            // UIinit runs first; page 3 is selected once before page 0 is shown, and timer1 then
            // starts the clock display that btnCalDevTime_Click sends.
            UIinit();
            this.tabConn.SelectedIndex = 3;
            this.tabConn.SelectedIndex = 0;
            timer1.Enabled = true;
        }
        /// <summary>
        /// 刷新显示当前时间
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the update and restarted afterwards; the text has six
            // comma-separated fields, year first.
            timer1.Enabled = false;
            txtLocalTime.Text = DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
            timer1.Enabled = true;
        }
        /// <summary>
        /// 唤醒词输入范围控制
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void txtWakeup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only characters that Char.IsNumber accepts, which include non-ASCII numeric
            // characters, and backspace (code 8) are let through.
            if ((!Char.IsNumber(e.KeyChar)) && ((int)e.KeyChar != 8))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 如果有中文字符这时将按键取消
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ChinaNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects key characters whose code lies in 19968..40869 inclusive; everything else,
            // including other non-ASCII characters, passes.
            if (e.KeyChar >= 19968 && e.KeyChar <= 40869)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// 面板被点击时在日志中输出分隔线
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void gp_MouseClick(object sender, MouseEventArgs e)
        {
            // Writes an empty entry of type Split to the log.
            logger.Trace(string.Empty, TraceType.Split);
        }
        /// <summary>
        /// 注册信息输入的键盘事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void txtRegInfo_KeyPress(object sender, KeyPressEventArgs e)
        {//数字,大小写,回车，退格
            // Char.IsUpper and Char.IsLower accept non-ASCII letters too. The Ctrl+V and Ctrl+C
            // flags set in txtRegInfo_KeyDown, which fires before KeyPress for the same key, let
            // that key's control character through.
            if (!Char.IsNumber(e.KeyChar) && !Char.IsUpper(e.KeyChar) && !Char.IsLower(e.KeyChar)
                && e.KeyChar != '\r' && e.KeyChar != 8 && !isCrtlV && !isCrtlC)
            {
                e.Handled = true;
            }
            // Both flags are cleared after every key press, so each applies to one keystroke only.
            isCrtlV = false;
            isCrtlC = false;
        }
        /// <summary>
        /// 输入注册包设置中键按下的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void txtRegInfo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the exact combinations Ctrl+V and Ctrl+C set a flag; an extra modifier such as
            // Shift does not.
            if (e.KeyData == (Keys.V | Keys.Control))
                isCrtlV = true;
            if ((e.KeyData == (Keys.C | Keys.Control)))
                isCrtlC = true;
        }
        /// <summary>
        /// 信道1输入的键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtChannel1Rate_KeyDown(object sender, KeyEventArgs e)
        {
            // Uses its own flags, separate from those of the registration box.
            if (e.KeyData == (Keys.V | Keys.Control))
                isChannelCrtlV = true;
            if ((e.KeyData == (Keys.C | Keys.Control)))
                isChannelCrtlC = true;
        }
        /// <summary>
        /// 信道1输入字符合法性的判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtChannel1Rate_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Digits, Enter and backspace are allowed; a flag set by Ctrl+V or Ctrl+C passes that
            // one keystroke and is then cleared.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != 8
          && !isChannelCrtlV && !isChannelCrtlC)
            {
                e.Handled = true;
            }
            isChannelCrtlV = false;
            isChannelCrtlC = false;
        }
        /// <summary>
        /// 汇报周期输入结束后输入合法性的判断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtReport_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // int.Parse also normalizes the text, so "007" becomes "7". A value outside
                // 1..86400, such as 90000, is logged and replaced with 60; the range, localized
                // field name and default are passed to the MSG_InputRange message.
                int p = int.Parse(this.txtReport.Text);
                this.txtReport.Text = p.ToString();
                if (p < 1 || p > 86400)
                {

                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "1~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "60"), TraceType.Warnning);
                    this.txtReport.Text = 60.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {

            }
            catch
            {
                // Empty, non-numeric or beyond-Int32 text gets the same warning and default. An
                // SEHException is ignored and leaves the text as typed. This handler never sets
                // e.Cancel, so it does not hold focus.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                      "1~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_REPORTCYCLE"), "60"), TraceType.Warnning);
                this.txtReport.Text = 60.ToString();
            }
        }
        /// <summary>
        /// 设备节点_输入范围合法性检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNodeNum_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Same parse, range and fallback pattern as txtReport_Validating, with range
                // 1..200 and default 10; "0" becomes 10.
                int p = int.Parse(this.txtNodeNum.Text);
                this.txtNodeNum.Text = p.ToString();
                if (p < 1 || p > 200)
                {

                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "1~200", LanguageManager.Instance.getLocaltionStr("BASIC_SET_NODENUM"), "10"), TraceType.Warnning);
                    this.txtNodeNum.Text = 10.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {

            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                      "1~200", LanguageManager.Instance.getLocaltionStr("BASIC_SET_NODENUM"), "10"), TraceType.Warnning);
                this.txtNodeNum.Text = 10.ToString();
            }
          
        }
        /// <summary>
        /// 检测离线节点输入处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOfflineCheck_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Range 10..86400 with default 180, so "5" is replaced with 180, while "010"
                // becomes "10".
                int p = int.Parse(this.txtOfflineCheck.Text);
                this.txtOfflineCheck.Text = p.ToString();
                if (p < 10 || p > 86400)
                {

                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                        "10~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK"), "180"), TraceType.Warnning);
                    this.txtOfflineCheck.Text = 180.ToString();
                }
            }
            catch (System.Runtime.InteropServices.SEHException)
            {

            }
            catch
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"),
                       "10~86400", LanguageManager.Instance.getLocaltionStr("BASIC_SET_OFFLINECHECK"), "180"), TraceType.Warnning);
                this.txtOfflineCheck.Text = 180.ToString();
            }
        }
    }
}
