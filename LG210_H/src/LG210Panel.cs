/*
 * Reads and writes the settings of a serial-attached device through the shared CommandSender,
 * exchanging AT-style text commands and showing the results in the designer's controls.
 * QueryParam, SetParam and OnWriteCommand each fill the static OrderCmd.lisSendOrders batch
 * through oc, raise queryFlag or setFlag, and call TmrSendTimer_Tick to send the head order; the
 * one-second timer then resends or times out that order. Each reply enters Instance_ReceiveHandel,
 * moves to the UI thread and goes to PerformParseOrder, which grades it against the head order,
 * caches read values in publicFun.lisqueryParams, updates controls, removes the order and sends
 * the next. When the batch is empty the tick clears both flags, so a new batch can start only
 * after the previous one ends. SetParam compares controls with the cached values and needs a prior
 * read. The class carries Obsolete with its error flag set, so code that names it does not
 * compile.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Models;
using ContentCore.Util;
using ContentCore.Events;
using Localization;
using UserControls;

namespace LG210_H
{
    [Obsolete("不再使用", true)]
    public partial class LG210Panel : BaseContent
    {
        /// <summary>
        /// The order helper gets the same logger as the panel. InitializeComponent must run before
        /// UIinit and before the cue-banner calls, because both use the designer's controls.
        /// </summary>
        public LG210Panel(ISimpleLogger logger)
            : base()
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
            // UIinit fills the channel, rate and power lists and sets defaults. Setting Checked
            // and SelectedIndex there fires the designer-wired handlers, so group visibility is
            // already consistent when the panel first shows.
            UIinit();
            // EM_SETCUEBANNER makes the edit control show the given text in grey while it is
            // empty, and reading Handle creates the window handle if needed. The hint is not part
            // of Text, so an empty box still fails the empty check in txtOrderSave.
            SendMessage(txtOnlineReg.Handle, EM_SETCUEBANNER, 0, "FFFFFFFF");
            SendMessage(txtMqttReg.Handle, EM_SETCUEBANNER, 0, "FFFFFFFF");
        }
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x2000000 is the WS_EX_COMPOSITED extended style; all other window settings stay
                // as the base class chose them.
                cp.ExStyle |= 0x2000000; //用双缓冲绘制窗口的所有子控件
                return cp;
            }
        }
        /// <summary>
        /// Subscribes to replies only when Open leaves the port open, so a failed open attaches no
        /// handler. Without a CommandSender instance nothing happens.
        /// </summary>
        public override void OpenPort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }

        }


        /// <summary>
        /// Closes the port, then detaches the reply handler so later replies no longer reach
        /// PerformParseOrder. The designer's Dispose also detaches it and closes a port that is
        /// still open.
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Close();
            if (CommandSender.Instance != null)
            {
                CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
            }
        }

        /// <summary>
        /// Manual text from the UI bypasses the batch. Queued orders are dropped first, because a
        /// reply to the manual text would otherwise be graded against the head order in
        /// PerformParseOrder. The last Write argument is false here, as for queued orders; only the
        /// echo of "a" passes true.
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            if (CommandSender.Instance == null) return;
            if (CommandSender.Instance.IsOpen)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Info);
            }
        }

        /// <summary>
        /// Sets the starting state: checks the default mode radios so their handlers run once,
        /// fills the channel, rate and power lists, gives the serial and network lists default
        /// indexes, and restores the stored "dontModify" choice.
        /// </summary>
        public void UIinit()
        {
            // Checking rdBtnTc fires RdBtnTc_CheckedChanged. That hides groupBox5 and, because the
            // designer checks chbGj by default, shows gbModelSet and hides gbZwModel and
            // groupBox4.
            rdBtnTc.Checked = true;
            rdbtnTranBroadcast.Checked = true;

            ChbGJLgPara1_CheckedChanged(null, null);
            // Called directly so cmbNodeID holds the single "ALL" entry at index 0, even if
            // setting Checked above raised no change event.
            RdbtnTranBroadcast_CheckedChanged(null, null);

            publicFun _publicFun = new publicFun();
            // cmbInit(4, 11, ...) fills both rate lists. The same call is repeated on every
            // DropDown and before an SPD1 or SPD2 reply is applied, so the list is rebuilt before
            // a reply value is looked up.
            _publicFun.cmbInit(4, 11, cmbChannl1Rate);
            _publicFun.cmbInit(4, 11, cmbChannl2Rate);
            cmbchannel1.Items.Clear();
            cmbchannel2.Items.Clear();
            // Builds 113 entries, 0 to 112. Each is labelled with its number and i + 398
            // megahertz: i = 5 gives "5(403M)" and i = 112 gives "112(510M)". cmbOrderSave cuts
            // the label at '(' and sends only the number, so the frequency part is for display
            // only.
            for (int i = 0; i <= 112; i++)
            {
                cmbchannel1.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M)");
                cmbchannel2.Items.Add(i.ToString() + "(" + (i + 398).ToString() + "M)");
            }
            // The power lists use the same helper with the bounds 24 and 30.
            _publicFun.cmbInit(24, 30, cmbTranPower1);
            _publicFun.cmbInit(24, 30, cmbTranPower2);


            // Index 2 selects the third of the nine baud-rate items, and the other lists start at
            // their first item. These assignments also fire CmbProtocolType_SelectedIndexChanged
            // and CmbIPAddrType_SelectedIndexChanged, which show the MQTT group and disable the
            // static IP fields.
            cmbBaudRate.SelectedIndex = 2;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 0;
            cmbStop.SelectedIndex = 0;
            cmbProtocolType.SelectedIndex = 0;
            cmbIPAddrType.SelectedIndex = 0;

            // The flag lives in the ini file under the LG210_H section, and an empty read leaves
            // the checkbox as designed. A stored value that bool.Parse cannot read throws here.
            // Setting Checked writes the value straight back through chbdontModify_CheckedChanged.
            string dontModify = OperateIniFile.ReadInIPara("LG210_H", "dontModify");
            if (dontModify != "")
            {
                chbdontModify.Checked = bool.Parse(dontModify);
            }

            // Both registration options start closed. Through rdbtnMqttRegOpen_CheckedChanged this
            // hides txtOnlineReg and txtMqttReg until a read or the user opens them.
            rdbtnRegClose.Checked = true;
            rdbtnMqttRegClose.Checked = true;
        }
        /// <summary>
        /// Receives every reply from CommandSender. Empty replies are dropped. Other replies are
        /// converted from hex, logged as RX, or as an error when they contain "ERR", and then
        /// routed: a bare "a" is answered, firmware-update text is ignored, and anything else goes
        /// to PerformParseOrder.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            if (string.IsNullOrEmpty(obj)) return;
            // Replies are handled on the UI thread, the same thread as the timer tick, so the
            // shared order list is only changed from one thread.
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the receive side is not held
                // up. The hex conversion happens only on the second pass, which runs on the UI
                // thread.
                BeginInvoke(new Action<string>(Instance_ReceiveHandel), obj);
                return;
            }
            obj = publicFun.ConvertHexToString(obj, null);
            if (obj.Contains("ERR"))
            {
                // The batch end in TmrSendTimer_Tick logs SetFail when this count is above zero. A
                // successful SAVE logs SetSuc only while it is zero.
                SetErrParamNum++;
                logger.Trace(obj, TraceType.Error);
            }
            else
            {
                logger.Trace(obj, TraceType.RX);
            }
            // A lone "a" is answered by writing "a" back. If SendManua is set, the flag is
            // consumed instead and this one reply goes unanswered.
            if (obj == "a")
            {

                if (SendManua)
                {
                    SendManua = false;
                    return;
                }
                CommandSender.Instance.Write("a", false, true);
            }
            else if (!obj.Contains("Firmware update"))
            {
                // Replies containing "Firmware update" never reach the order queue, so they cannot
                // be graded as the head order's answer.
                PerformParseOrder(obj);
            }


        }



        /// <summary>
        /// Shared by chbGj, rdBtnTc and rdBtnZw. groupBox5 shows only in the rdBtnZw mode. With
        /// chbGj checked, rdBtnTc shows gbModelSet and hides gbZwModel and groupBox4, and rdBtnZw
        /// does the reverse. With chbGj cleared all three are hidden in either mode.
        /// rdbtnNetTran_CheckedChanged also sets groupBox4, so whichever handler runs last decides.
        /// </summary>
        private void RdBtnTc_CheckedChanged(object sender, EventArgs e)
        {
            if (rdBtnTc.Checked)
            {
                groupBox5.Visible = false;
            }
            else if (rdBtnZw.Checked)
            {
                groupBox5.Visible = true;
            }
            if (chbGj.Checked)
            {
                groupBox4.Visible = !rdBtnTc.Checked;
                gbModelSet.Visible = rdBtnTc.Checked;
                gbZwModel.Visible = !rdBtnTc.Checked;
            }
            else
            {
                gbModelSet.Visible = chbGj.Checked;
                gbZwModel.Visible = chbGj.Checked;
                groupBox4.Visible = chbGj.Checked;
            }
        }

        private void ChbGJLgPara1_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires for both rdbtnPtoP and rdbtnTranBroadcast. Broadcast offers one "ALL" entry;
        /// point-to-point offers two localized entries. SetParam sends TMODE as SelectedIndex + 1,
        /// so the first point-to-point entry means 1 and the second 2, and a TMODE reply of 1 or 2
        /// selects them back. Setting SelectedIndex fires cmbNodeID_SelectedIndexChanged, which
        /// hides the wait time at index 0.
        /// </summary>
        private void RdbtnTranBroadcast_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnTranBroadcast.Checked)
            {
                cmbNodeID.Items.Clear();
                cmbNodeID.Items.Add("ALL");
                cmbNodeID.SelectedIndex = 0;
            }
            else
            {
                cmbNodeID.Items.Clear();
                cmbNodeID.Items.Add(LanguageManager.Instance.getLocaltionStr("FixedID"));
                cmbNodeID.Items.Add(LanguageManager.Instance.getLocaltionStr("Specify ID"));
                cmbNodeID.SelectedIndex = 0;
            }

        }
        /// <summary>
        /// Index 0 is the DHCP ON choice and index 1 the static choice. SetParam matches this: it
        /// sends DHCP ON for 0 and OFF for 1, and writes GWIP, MASK and GW only for 1.
        /// </summary>
        private void CmbIPAddrType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbIPAddrType.SelectedIndex == 0)
            {
                txtStaticIP.Enabled = txtSubnetMask.Enabled = txtGateWayAddr.Enabled = false;
            }
            else if (cmbIPAddrType.SelectedIndex == 1)
            {
                txtStaticIP.Enabled = txtSubnetMask.Enabled = txtGateWayAddr.Enabled = true;
            }
        }
        /// <summary>
        /// Index 0 is MQTT and shows gbMQTT; index 1 is the TCP client and shows gbTCPClient.
        /// gbTCPServer is hidden in every branch, and any other index hides all three groups.
        /// SetParam sends SOCKA as MQTT for 0 and TCPC for 1.
        /// </summary>
        private void CmbProtocolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbProtocolType.SelectedIndex == 0)
            {
                gbMQTT.Visible = true;
                gbTCPServer.Visible = false;
                gbTCPClient.Visible = false;
            }
            else if (cmbProtocolType.SelectedIndex == 1)
            {
                gbMQTT.Visible = false;
                gbTCPServer.Visible = false;
                gbTCPClient.Visible = true;
            }
            else
            {
                gbMQTT.Visible = false;
                gbTCPServer.Visible = false;
                gbTCPClient.Visible = false;
            }
        }
        /// <summary>
        /// Starts a full read and does nothing while a read or write batch runs. The cache is
        /// cleared, so SetParam refuses to write until this read has refilled it. Clearing rcv also
        /// restarts the duplicate check in PerformParseOrder.
        /// </summary>
        public override void QueryParam()
        {
            if (queryFlag || setFlag) return;
            rcv = "";
            SetErrParamNum = 0;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }


            // queryFlag is set before any order goes out. It suppresses the write-on-change
            // handlers for the node-list report, channels and rates while replies update those
            // controls. It is cleared only when TmrSendTimer_Tick finds the queue empty.
            queryFlag = true;
            // The order matters. WMODE is read before NWMODE, and SOCKA before REGEN and REGDT,
            // because the UI updates for NWMODE, REGEN and REGDT look at the mode radios and
            // protocol index those earlier replies set. The BeginInvoke updates run in the order
            // they were posted.
            oc.AddQuery(Cmd.INMDL);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.WANN);
            oc.AddQuery(Cmd.GWIP);
            oc.AddQuery(Cmd.GWID);
            oc.AddQuery(Cmd.LTIME);
            oc.AddQuery(Cmd.NID);
            oc.AddQuery(Cmd.WMODE);
            oc.AddQuery(Cmd.TMODE);
            oc.AddQuery(Cmd.TTMODE);
            oc.AddQuery(Cmd.RTO);
            oc.AddQuery(Cmd.FEC);
            oc.AddQuery(Cmd.SPD1);
            oc.AddQuery(Cmd.SPD2);
            oc.AddQuery(Cmd.CH1);
            oc.AddQuery(Cmd.CH2);
            oc.AddQuery(Cmd.PWR1);
            oc.AddQuery(Cmd.PWR2);
            oc.AddQuery(Cmd.NLISUP);
            oc.AddQuery(Cmd.DHCP);
            oc.AddQuery(Cmd.MASK);
            oc.AddQuery(Cmd.GW);
            oc.AddQuery(Cmd.UART);
            oc.AddQuery(Cmd.NWMODE);
            oc.AddQuery(Cmd.SOCKA);
            oc.AddQuery(Cmd.NETMODE);
            oc.AddQuery(Cmd.SEVIP);
            oc.AddQuery(Cmd.PORT);
            oc.AddQuery(Cmd.MQTTID);
            oc.AddQuery(Cmd.MQTTSUB);
            oc.AddQuery(Cmd.MQTTPUB);
            oc.AddQuery(Cmd.MQTTUSR);
            oc.AddQuery(Cmd.MQTTPWD);
            oc.AddQuery(Cmd.REGEN);
            oc.AddQuery(Cmd.REGDT);
            // Sends the first order at once instead of waiting up to a second for the timer.
            TmrSendTimer_Tick(null, null);
        }



        /// <summary>
        /// Writes back only the settings whose control value differs from the last read or saved
        /// value. When anything is queued, a final Cmd.SAVE is appended and the batch is started. A
        /// prior read is required, because without cached values every setting would be sent.
        /// </summary>
        public override void SetParam()
        {
            // Ignored while any batch runs. SetErrParamNum restarts at zero so only ERR replies
            // from this batch count.
            if (queryFlag || setFlag) return;

            SetErrParamNum = 0;

            // An empty cache means no read has completed since the last clear, so the user is told
            // and nothing is queued.
            if (publicFun.lisqueryParams.Count == 0)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), "LG210_H");
                return;
            }
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            QueryParam queryParam;
            // Any state other than rdBtnTc is treated as the rdBtnZw mode. WMODE is ON, NWMODE
            // follows groupBox5's radios, and with chbGj checked TTMODE is 0 for rdbtnbroadcast
            // and 1 otherwise. Each value is queued only when the cache has no entry or holds a
            // different string.
            if (!rdBtnTc.Checked)
            {
                queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.WMODE);
                if (queryParam == null)
                {
                    oc.AddSave(Cmd.WMODE, "ON");
                }
                else if (queryParam.param != "ON")
                {
                    oc.AddSave(Cmd.WMODE, "ON");
                }

                queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NWMODE);
                string netWorkValue = "";
                if (rdbtnNetWorkOpen.Checked == true)
                {
                    netWorkValue = "ON";
                }
                else if (rdbtnNetWorkClose.Checked == true)
                {
                    netWorkValue = "OFF";
                }
                if (queryParam == null)
                {
                    oc.AddSave(Cmd.NWMODE, netWorkValue);
                }
                else if (queryParam.param != netWorkValue)
                {
                    oc.AddSave(Cmd.NWMODE, netWorkValue);
                }


                if (chbGj.Checked)
                {
                    queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TTMODE);

                    if (rdbtnbroadcast.Checked == true)
                    {
                        if (queryParam == null)
                        {
                            oc.AddSave(Cmd.TTMODE, "0");
                        }
                        else if (queryParam.param != "0")
                        {
                            oc.AddSave(Cmd.TTMODE, "0");
                        }
                    }
                    else
                    {
                        if (queryParam == null)
                        {
                            oc.AddSave(Cmd.TTMODE, "1");
                        }
                        else if (queryParam.param != "1")
                        {
                            oc.AddSave(Cmd.TTMODE, "1");
                        }
                    }
                }
            }
            else
            {
                // The rdBtnTc mode sends WMODE OFF. With chbGj checked, broadcast sends TMODE 0.
                // Point-to-point sends SelectedIndex + 1, so the second node entry gives "2", and
                // it also sends the wait time as RTO.
                queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.WMODE);
                if (queryParam == null)
                {
                    oc.AddSave(Cmd.WMODE, "OFF");
                }
                else if (queryParam.param != "OFF")
                {
                    oc.AddSave(Cmd.WMODE, "OFF");
                }
                if (chbGj.Checked)
                {
                    if (rdbtnTranBroadcast.Checked == true)
                    {
                        queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TMODE);
                        if (queryParam == null)
                        {
                            oc.AddSave(Cmd.TMODE, "0");
                        }
                        else if (queryParam.param != "0")
                        {
                            oc.AddSave(Cmd.TMODE, "0");
                        }
                    }
                    else
                    {
                        queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.TMODE);
                        if (queryParam == null)
                        {
                            oc.AddSave(Cmd.TMODE, (cmbNodeID.SelectedIndex + 1).ToString());
                        }
                        else if (queryParam.param != (cmbNodeID.SelectedIndex + 1).ToString())
                        {
                            oc.AddSave(Cmd.TMODE, (cmbNodeID.SelectedIndex + 1).ToString());
                        }

                        txtOrderSave(txtWaitTime, LanguageManager.Instance.getLocaltionStr("WaitReplyTime"), Cmd.RTO);
                    }

                }


            }

            // The gateway ID, FEC, both rates, both channels and both powers are handled in every
            // mode.
            txtOrderSave(txtLoraGateWayID, LanguageManager.Instance.getLocaltionStr("GateWayID"), Cmd.GWID);

            queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.FEC);
            string fecValue = "";
            if (rdbtnFecOpen.Checked == true)
            {
                fecValue = "ON";
            }
            else if (rdbtnFecClose.Checked == true)
            {
                fecValue = "OFF";
            }
            if (queryParam == null)
            {
                oc.AddSave(Cmd.FEC, fecValue);
            }
            else if (queryParam.param != fecValue)
            {
                oc.AddSave(Cmd.FEC, fecValue);
            }

            // cmbOrderSave sends the selected item's text. For CH1 and CH2 it cuts the label at
            // '(', so "5(403M)" is sent as "5".
            cmbOrderSave(cmbChannl1Rate, LanguageManager.Instance.getLocaltionStr("Rate1"), Cmd.SPD1);
            cmbOrderSave(cmbChannl2Rate, LanguageManager.Instance.getLocaltionStr("Rate2"), Cmd.SPD2);

            cmbOrderSave(cmbchannel1, LanguageManager.Instance.getLocaltionStr("Channel1"), Cmd.CH1);
            cmbOrderSave(cmbchannel2, LanguageManager.Instance.getLocaltionStr("Channel2"), Cmd.CH2);

            cmbOrderSave(cmbTranPower1, LanguageManager.Instance.getLocaltionStr("Power1"), Cmd.PWR1);
            cmbOrderSave(cmbTranPower2, LanguageManager.Instance.getLocaltionStr("Power2"), Cmd.PWR2);

            // rdbtnNet gives ETH, rdbtnSP gives SRL and rdbtn4G gives 4G. These are the same words
            // PerformParseOrder looks for in a NETMODE reply.
            queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.NETMODE);
            string typeValue = "";
            if (rdbtnNet.Checked == true)
            {
                typeValue = "ETH";
            }
            else if (rdbtnSP.Checked == true)
            {
                typeValue = "SRL";
            }
            else if (rdbtn4G.Checked == true)
            {
                typeValue = "4G";
            }
            if (queryParam == null)
            {
                oc.AddSave(Cmd.NETMODE, typeValue);
            }
            else if (queryParam.param != typeValue)
            {
                oc.AddSave(Cmd.NETMODE, typeValue);
            }

            // DHCP is sent as ON for index 0 and OFF for index 1. The static addresses follow only
            // for index 1, so with DHCP on the three text boxes are neither checked nor sent.
            queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.DHCP);
            string ip_value = "";
            if (cmbIPAddrType.SelectedIndex == 1)
            {
                ip_value = "OFF";
            }
            else if (cmbIPAddrType.SelectedIndex == 0)
            {
                ip_value = "ON";
            }
            if (queryParam == null)
            {
                oc.AddSave(Cmd.DHCP, ip_value);
            }
            else if (queryParam.param != ip_value)
            {
                oc.AddSave(Cmd.DHCP, ip_value);
            }
            if (cmbIPAddrType.SelectedIndex == 1)
            {
                txtOrderSave(txtStaticIP, LanguageManager.Instance.getLocaltionStr("ModuleStaticIP"), Cmd.GWIP);
                txtOrderSave(txtSubnetMask, LanguageManager.Instance.getLocaltionStr("SubnetMask"), Cmd.MASK);
                txtOrderSave(txtGateWayAddr, LanguageManager.Instance.getLocaltionStr("GatewayAddress"), Cmd.GW);
            }

            queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.UART);

            // Joins the four combo texts in the order baud, data, stop, check, the same order
            // PerformParseOrder splits a UART reply into. For example, items "9600", "8", "1" and
            // "NONE" give "9600,8,1,NONE", which is queued only when it differs from the cached
            // string.
            string serial = cmbBaudRate.Text + "," + cmbData.Text + "," + cmbStop.Text + "," + cmbCheck.Text;
            if (queryParam == null)
            {
                oc.AddSave(Cmd.UART, serial);
            }
            else if (queryParam.param != serial)
            {
                oc.AddSave(Cmd.UART, serial);
            }

            // SOCKA is looked up here but compared at the end, after the protocol-specific
            // settings are queued, so it follows them in the batch.
            queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.SOCKA);
            string protocoltypevalue = "";
            // For MQTT, the seven connection fields are queued first. REGEN then follows gbMQTT's
            // radios, and REGDT is taken from txtMqttReg only when registration is on.
            if (cmbProtocolType.SelectedIndex == 0)
            {
                protocoltypevalue = "MQTT";
                txtOrderSave(txtMqttDeviceID, LanguageManager.Instance.getLocaltionStr("MqttDeviceID"), Cmd.MQTTID);
                txtOrderSave(txtPublishTopic, LanguageManager.Instance.getLocaltionStr("Publish-SubcribeTopic"), Cmd.MQTTPUB);
                txtOrderSave(txtServerAddr, LanguageManager.Instance.getLocaltionStr("ServerIpAddress"), Cmd.SEVIP);
                txtOrderSave(txtServerPort, LanguageManager.Instance.getLocaltionStr("ServerPort"), Cmd.PORT);
                txtOrderSave(txtRecivTopic, LanguageManager.Instance.getLocaltionStr("Receive-SubscribeTopic"), Cmd.MQTTSUB);
                txtOrderSave(txtMQTTAccount, LanguageManager.Instance.getLocaltionStr("MqttAccount"), Cmd.MQTTUSR);
                txtOrderSave(txtMqttServerPwd, LanguageManager.Instance.getLocaltionStr("MqttPwd"), Cmd.MQTTPWD);


                string tcpRegValue = "";
                if (rdbtnMqttRegOpen.Checked)
                {
                    tcpRegValue = "ON";
                }
                else if (rdbtnMqttRegClose.Checked)
                {
                    tcpRegValue = "OFF";
                }
                QueryParam queryParam1 = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGEN);
                if (queryParam1 == null)
                {
                    oc.AddSave(Cmd.REGEN, tcpRegValue);
                }
                else if (queryParam1.param != tcpRegValue)
                {
                    oc.AddSave(Cmd.REGEN, tcpRegValue);
                }
                if (rdbtnMqttRegOpen.Checked)
                {
                    txtOrderSave(txtMqttReg, LanguageManager.Instance.getLocaltionStr("MQTTReg"), Cmd.REGDT);
                }
            }
            else if (cmbProtocolType.SelectedIndex == 1)
            {
                // The TCP client writes its server address and port to the same SEVIP and PORT
                // settings MQTT uses. It has its own registration radios and uses txtOnlineReg for
                // REGDT.
                protocoltypevalue = "TCPC";
                txtOrderSave(txtClientServerIpAddr, LanguageManager.Instance.getLocaltionStr("ServerIpAddress"), Cmd.SEVIP);
                txtOrderSave(txtClientServerPort, LanguageManager.Instance.getLocaltionStr("ServerPort"), Cmd.PORT);

                string tcpRegValue = "";
                if (rdbtnRegOpen.Checked)
                {
                    tcpRegValue = "ON";
                }
                else if (rdbtnRegClose.Checked)
                {
                    tcpRegValue = "OFF";
                }
                QueryParam queryParam1 = publicFun.lisqueryParams.Find(tx => tx.cmd == Cmd.REGEN);
                if (queryParam1 == null)
                {
                    oc.AddSave(Cmd.REGEN, tcpRegValue);
                }
                else if (queryParam1.param != tcpRegValue)
                {
                    oc.AddSave(Cmd.REGEN, tcpRegValue);
                }
                if (rdbtnRegOpen.Checked)
                {
                    txtOrderSave(txtOnlineReg, LanguageManager.Instance.getLocaltionStr("MQTTReg"), Cmd.REGDT);
                }
            }
            else if (cmbProtocolType.SelectedIndex == 2)
            {
                protocoltypevalue = "TCPC";
                txtOrderSave(txtClientServerIpAddr, LanguageManager.Instance.getLocaltionStr("ServerIpAddress"), Cmd.SEVIP);
                txtOrderSave(txtClientServerPort, LanguageManager.Instance.getLocaltionStr("ServerPort"), Cmd.PORT);
            }
            if (queryParam == null)
            {
                oc.AddSave(Cmd.SOCKA, protocoltypevalue);
            }
            else if (queryParam.param != protocoltypevalue)
            {
                oc.AddSave(Cmd.SOCKA, protocoltypevalue);
            }
            // Only a non-empty batch is started. SAVE is appended through AddQuery so it comes
            // last, setFlag blocks new batches, and the first order goes out at once. If every
            // control matches the cache, nothing is sent and no flag is raised.
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                setFlag = true;
                oc.AddQuery(Cmd.SAVE);
                TmrSendTimer_Tick(null, null);
            }

        }

        /// <summary>
        /// Needs an open port and a completed read. When rdbtnNodeListReportOpen is checked and the
        /// user confirms, AT+ENTM is written directly, outside the order queue. frmNode is then
        /// shown modally and blocks this panel until it closes.
        /// </summary>
        public override void ReportOpen()
        {
            if (CommandSender.Instance == null)
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("SerialParamNull"));
                return;
            }

            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (publicFun.lisqueryParams.Count == 0)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("ParamsNoRead"), TraceType.Error);
                return;
            }

            if (rdbtnNodeListReportOpen.Checked)
            {

                if (MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("NodeReportHint"),
                    "LG210_H",
                    System.Windows.Forms.MessageBoxButtons.OKCancel) ==
                    System.Windows.Forms.DialogResult.OK)
                {

                    CommandSender.Instance.Write("AT+ENTM\r\n", false, false);
                    frmNode fr = new frmNode();
                    fr.ShowDialog();
                }
            }
            else
            {
                MyMessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("NodeReportClose"), "LG210_H");
            }
        }


        #region 命令解析


        /// <summary>
        /// Grades one reply against the head of OrderCmd.lisSendOrders and moves the batch on. oc
        /// turns the reply into an orderStatus. Success removes the head and sends the next order
        /// at once; failure empties the queue; ERR0 asks for a password and retries; ERR2 skips the
        /// order. Any other status leaves the order for the timer to resend or time out.
        /// </summary>
        public void PerformParseOrder(string sRcv)
        {
            // While CommandSender reports IsConfigCmd, the reply is not graded. Instead a CFGTF
            // order carrying 'a', allowed three resends, is put ahead of everything else and sent
            // immediately.
            if (CommandSender.Instance.IsConfigCmd)
            {
                orderObject tempOrder = new orderObject()
                {
                    SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, 'a'),
                    orderstatus = orderStatus.osUnExcuted,
                    ordertype = orderType.QueryOrder,
                    SentNum = 3,
                    ordercmd = Cmd.CFGTF
                };
                OrderCmd.lisSendOrders.Insert(0, tempOrder);
                TmrSendTimer_Tick(null, null);
            }
            else
            {
                // A reply with no order waiting has already been logged by the caller and is
                // otherwise ignored.
                if (OrderCmd.lisSendOrders.Count == 0) return;
                orderObject SendCurOrder = OrderCmd.lisSendOrders[0];
                // During a read, a reply is dropped when the previously handled reply already
                // contained the head order's "+CMD:" tag. Otherwise rcv remembers this reply for
                // the next comparison.
                if (rcv.Contains("+" + SendCurOrder.ordercmd.ToString() + ":") && rcv != "" && queryFlag) return;
                rcv = sRcv;
                switch (SendCurOrder.ordertype)
                {
                    case orderType.QueryOrder:
                        SendCurOrder.orderstatus = oc.GetQueryOrder(sRcv, SendCurOrder.ordercmd.ToString());
                        publicFun.DelRN(SendCurOrder.ordercmd.ToString());
                        switch (SendCurOrder.orderstatus)
                        {
                            case orderStatus.osSuccess:
                                {
                                    // sRcv is replaced by DelRN's result before the closure
                                    // captures it, so the UI update below parses that text.
                                    sRcv = publicFun.DelRN(sRcv);
                                    // The control updates are posted and run after this method
                                    // returns, while the order is removed and the next one is sent
                                    // right away. If the handle does not exist yet, neither the
                                    // cache nor the controls change for this reply.
                                    if (IsHandleCreated)
                                        BeginInvoke(new Action(() =>
                                        {
                                            // Cmd.SAVE closes a save batch, so it is not cached as a
                                            // read value. It only reports success when no reply in
                                            // the batch contained ERR.
                                            if (SendCurOrder.ordercmd != Cmd.SAVE)
                                            {
                                                // The text between the tag and "OK" becomes the
                                                // cached value that SetParam compares against. For
                                                // example, a FEC reply carrying ON caches "ON", so
                                                // an unchanged rdbtnFecOpen is not resent.
                                                QueryParam queryParam = new QueryParam();
                                                string param = ParseQueryRcv(sRcv, "+" + SendCurOrder.ordercmd + ":");
                                                queryParam.cmd = SendCurOrder.ordercmd;
                                                queryParam.param = param;
                                                publicFun.lisqueryParams.Add(queryParam);
                                            }
                                            else
                                            {
                                                if (SetErrParamNum == 0)
                                                    logger.Trace(LanguageManager.Instance.getLocaltionStr("SetSuc"), TraceType.Info);
                                            }
                                            switch (SendCurOrder.ordercmd)
                                            {
                                                case Cmd.INMDL:

                                                    // The product string also decides whether rdbtn4G is
                                                    // visible: one model identifier hides it and another
                                                    // shows it. Any other model leaves its visibility as
                                                    // it was.
                                                    ShowTextBox(txtProductVer, sRcv, "+" + Cmd.INMDL + ":");
                                                    if (sRcv.Contains("FENRINIX-LG210-L-10"))
                                                    {
                                                        rdbtn4G.Visible = false;
                                                    }
                                                    else if (sRcv.Contains("FENRINIX-LG210-L-42"))
                                                    {
                                                        rdbtn4G.Visible = true;
                                                    }
                                                    break;
                                                case Cmd.E:
                                                    // The handler is detached while the reply sets the
                                                    // checkbox; otherwise chbE_CheckedChanged would
                                                    // write AT+E back to the device.
                                                    chbE.CheckedChanged -= chbE_CheckedChanged;
                                                    ShowCheckBox(chbE, sRcv, "+" + Cmd.E + ":");
                                                    chbE.CheckedChanged += chbE_CheckedChanged;
                                                    break;
                                                case Cmd.VER:
                                                    ShowTextBox(txtFwVer, sRcv, "+" + Cmd.VER + ":");
                                                    break;
                                                case Cmd.WANN:
                                                    ShowTextBox(txtMacAddr, sRcv, "+" + Cmd.WANN + ":");
                                                    break;
                                                case Cmd.GWIP:
                                                    // One GWIP reply fills both the read-only IP box and
                                                    // the static IP field, so a later static-address
                                                    // SetParam compares against the same value.
                                                    ShowTextBox(txtIPAddr, sRcv, "+" + Cmd.GWIP + ":");
                                                    ShowTextBox(txtStaticIP, sRcv, "+" + Cmd.GWIP + ":");
                                                    break;
                                                case Cmd.GWID:
                                                    // The ID is upper-cased only for display. The cache
                                                    // entry above was taken from the reply before this
                                                    // change.
                                                    sRcv = sRcv.ToUpper();
                                                    ShowTextBox(txtLoraGateWayID, sRcv, "+" + Cmd.GWID + ":");
                                                    ShowTextBox(txtGateWayID, sRcv, "+" + Cmd.GWID + ":");
                                                    break;
                                                case Cmd.LTIME:
                                                    ShowTextBox(txtDeviceTime, sRcv, "+" + Cmd.LTIME + ":");
                                                    break;
                                                case Cmd.WMODE:
                                                    {
                                                        // OFF selects rdBtnTc and ON selects rdBtnZw, the
                                                        // same values SetParam sends for those modes.
                                                        // Checking either radio fires RdBtnTc_CheckedChanged
                                                        // and updates group visibility.
                                                        string result1 = ParseQueryRcv(sRcv, "+" + Cmd.WMODE + ":");
                                                        if (result1.Contains("OFF"))
                                                        {
                                                            rdBtnTc.Checked = true;
                                                        }
                                                        else if (result1.Contains("ON"))
                                                        {
                                                            rdBtnZw.Checked = true;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.NWMODE:
                                                    // NWMODE is applied only in the rdBtnZw mode, which
                                                    // the earlier WMODE update has already set.
                                                    if (rdBtnZw.Checked)
                                                    {
                                                        string result1 = ParseQueryRcv(sRcv, "+" + Cmd.NWMODE + ":");
                                                        if (result1.Contains("OFF"))
                                                        {
                                                            rdbtnNetWorkClose.Checked = true;
                                                        }
                                                        else if (result1.Contains("ON"))
                                                        {
                                                            rdbtnNetWorkOpen.Checked = true;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.TTMODE:
                                                    {
                                                        // 0 selects rdbtnbroadcast and 1 selects rdbtnID.
                                                        // Any other text leaves both radios unchanged.
                                                        string result1 = ParseQueryRcv(sRcv, "+" + Cmd.TTMODE + ":");
                                                        if (result1 == "0")
                                                        {
                                                            rdbtnbroadcast.Checked = true;
                                                        }
                                                        else if (result1 == "1")
                                                        {
                                                            rdbtnID.Checked = true;
                                                        }
                                                    }
                                                    break;

                                                case Cmd.FEC:
                                                    {
                                                        // The extracted value must be exactly ON or OFF;
                                                        // anything else leaves the FEC radios as they are.
                                                        string result = ParseQueryRcv(sRcv, "+" + Cmd.FEC + ":");
                                                        if (result == "ON")
                                                        {
                                                            rdbtnFecOpen.Checked = true;
                                                        }
                                                        else if (result == "OFF")
                                                        {
                                                            rdbtnFecClose.Checked = true;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.SPD1:
                                                    // The rate list is refilled before ShowCombox looks
                                                    // up the reply value in it.
                                                    new publicFun().cmbInit(4, 11, cmbChannl1Rate);
                                                    ShowCombox(cmbChannl1Rate, sRcv, "+" + Cmd.SPD1 + ":");
                                                    break;
                                                case Cmd.TMODE:
                                                    {
                                                        // 0 is broadcast; 1 and 2 are point-to-point with
                                                        // node index 0 and 1. Checking rdbtnPtoP first
                                                        // rebuilds cmbNodeID with two entries through
                                                        // RdbtnTranBroadcast_CheckedChanged, so index 1
                                                        // exists before it is selected. For example, TMODE 2
                                                        // selects the second entry, which also shows the
                                                        // wait time.
                                                        string result = ParseQueryRcv(sRcv, "+" + Cmd.TMODE + ":");
                                                        if (result == "0")
                                                        {
                                                            rdbtnTranBroadcast.Checked = true;
                                                        }
                                                        else if (result == "1")
                                                        {
                                                            rdbtnPtoP.Checked = true;
                                                            cmbNodeID.SelectedIndex = 0;
                                                        }
                                                        else if (result == "2")
                                                        {
                                                            rdbtnPtoP.Checked = true;
                                                            cmbNodeID.SelectedIndex = 1;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.RTO:
                                                    ShowTextBox(txtWaitTime, sRcv, "+" + Cmd.RTO + ":");
                                                    break;
                                                case Cmd.SPD2:
                                                    new publicFun().cmbInit(4, 11, cmbChannl2Rate);
                                                    ShowCombox(cmbChannl2Rate, sRcv, "+" + Cmd.SPD2 + ":");
                                                    break;
                                                case Cmd.CH1:
                                                    // ShowCombox selects the first item that starts with
                                                    // the reply value. For channel 5 that is "5(403M)",
                                                    // because it comes before "50(448M)" in the list
                                                    // built by UIinit.
                                                    ShowCombox(cmbchannel1, sRcv, "+" + Cmd.CH1 + ":");
                                                    break;
                                                case Cmd.CH2:
                                                    ShowCombox(cmbchannel2, sRcv, "+" + Cmd.CH2 + ":");
                                                    break;
                                                case Cmd.PWR1:
                                                    ShowCombox(cmbTranPower1, sRcv, "+" + Cmd.PWR1 + ":");
                                                    break;
                                                case Cmd.PWR2:
                                                    ShowCombox(cmbTranPower2, sRcv, "+" + Cmd.PWR2 + ":");
                                                    break;

                                                case Cmd.NLISUP:
                                                    // ON checks rdbtnNodeListReportOpen and OFF checks
                                                    // the close radio. Their change handlers skip the
                                                    // write because queryFlag is still set while the
                                                    // read is in progress.
                                                    ShowRadioButton(rdbtnNodeListReportOpen, rdbtnNodeListReportClose, sRcv, "+" + Cmd.NLISUP + ":");
                                                    break;

                                                case Cmd.NETMODE:
                                                    // NETMODE, DHCP, SOCKA and REGEN test the whole
                                                    // reply with Contains rather than the extracted
                                                    // value.
                                                    if (sRcv.Contains("ETH"))
                                                    {
                                                        rdbtnNet.Checked = true;
                                                    }
                                                    else if (sRcv.Contains("SRL"))
                                                    {
                                                        rdbtnSP.Checked = true;
                                                    }
                                                    else if (sRcv.Contains("4G"))
                                                    {
                                                        rdbtn4G.Checked = true;
                                                    }

                                                    break;
                                                case Cmd.DHCP:
                                                    if (sRcv.Contains("OFF"))
                                                    {
                                                        // Setting the index fires
                                                        // CmbIPAddrType_SelectedIndexChanged, so the static
                                                        // fields are enabled only when the reply says OFF.
                                                        cmbIPAddrType.SelectedIndex = 1;
                                                    }
                                                    else if (sRcv.Contains("ON"))
                                                    {
                                                        cmbIPAddrType.SelectedIndex = 0;
                                                    }
                                                    break;
                                                case Cmd.MASK:
                                                    ShowTextBox(txtSubnetMask, sRcv, "+" + Cmd.MASK + ":");
                                                    break;
                                                case Cmd.GW:
                                                    ShowTextBox(txtGateWayAddr, sRcv, "+" + Cmd.GW + ":");
                                                    break;
                                                case Cmd.UART:
                                                    {
                                                        // The value must hold four comma-separated fields in
                                                        // the order SetParam builds them. FindString returns
                                                        // -1 for a field with no matching item, and -1
                                                        // clears that selection.
                                                        string UART = ParseQueryRcv(sRcv, "+" + Cmd.UART + ":");
                                                        string[] Arr = UART.Split(',');
                                                        cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(Arr[0]);
                                                        cmbData.SelectedIndex = cmbData.FindString(Arr[1]);
                                                        cmbStop.SelectedIndex = cmbStop.FindString(Arr[2]);
                                                        cmbCheck.SelectedIndex = cmbCheck.FindString(Arr[3]);
                                                    }
                                                    break;
                                                case Cmd.SOCKA:
                                                    // The protocol index switches the visible group and
                                                    // decides where the later REGEN and REGDT replies
                                                    // are shown.
                                                    if (sRcv.Contains("MQTT"))
                                                    {
                                                        cmbProtocolType.SelectedIndex = 0;
                                                    }
                                                    else if (sRcv.Contains("TCPC"))
                                                    {
                                                        cmbProtocolType.SelectedIndex = 1;
                                                    }
                                                    break;
                                                case Cmd.REGEN:
                                                    // REGEN goes to the MQTT radios or the TCP client
                                                    // radios, depending on the protocol index set by the
                                                    // SOCKA reply.
                                                    if (cmbProtocolType.SelectedIndex == 0)
                                                    {
                                                        if (sRcv.Contains("ON"))
                                                        {
                                                            rdbtnMqttRegOpen.Checked = true;
                                                        }
                                                        else if (sRcv.Contains("OFF"))
                                                        {
                                                            rdbtnMqttRegClose.Checked = true;
                                                        }
                                                    }
                                                    else if (cmbProtocolType.SelectedIndex == 1)
                                                    {
                                                        if (sRcv.Contains("ON"))
                                                        {
                                                            rdbtnRegOpen.Checked = true;
                                                        }
                                                        else if (sRcv.Contains("OFF"))
                                                        {
                                                            rdbtnRegClose.Checked = true;
                                                        }
                                                    }
                                                    break;
                                                case Cmd.REGDT:
                                                    if (cmbProtocolType.SelectedIndex == 0)
                                                    {
                                                        ShowTextBox(txtMqttReg, sRcv, "+" + Cmd.REGDT + ":");
                                                    }
                                                    else if (cmbProtocolType.SelectedIndex == 1)
                                                    {
                                                        ShowTextBox(txtOnlineReg, sRcv, "+" + Cmd.REGDT + ":");
                                                    }
                                                    break;
                                                case Cmd.SEVIP:
                                                    // SEVIP and PORT are one setting each on the device,
                                                    // so the MQTT boxes and the TCP client boxes show
                                                    // the same value.
                                                    ShowTextBox(txtClientServerIpAddr, sRcv, "+" + Cmd.SEVIP + ":");
                                                    ShowTextBox(txtServerAddr, sRcv, "+" + Cmd.SEVIP + ":");
                                                    break;
                                                case Cmd.PORT:
                                                    ShowTextBox(txtClientServerPort, sRcv, "+" + Cmd.PORT + ":");
                                                    ShowTextBox(txtServerPort, sRcv, "+" + Cmd.PORT + ":");
                                                    break;
                                                case Cmd.MQTTID:
                                                    ShowTextBox(txtMqttDeviceID, sRcv, "+" + Cmd.MQTTID + ":");
                                                    break;
                                                case Cmd.MQTTSUB:
                                                    ShowTextBox(txtRecivTopic, sRcv, "+" + Cmd.MQTTSUB + ":");
                                                    break;
                                                case Cmd.MQTTPUB:
                                                    ShowTextBox(txtPublishTopic, sRcv, "+" + Cmd.MQTTPUB + ":");
                                                    break;
                                                case Cmd.MQTTUSR:
                                                    ShowTextBox(txtMQTTAccount, sRcv, "+" + Cmd.MQTTUSR + ":");
                                                    break;
                                                case Cmd.MQTTPWD:
                                                    ShowTextBox(txtMqttServerPwd, sRcv, "+" + Cmd.MQTTPWD + ":");
                                                    break;
                                            }
                                        }));

                                }
                                // The head is removed and the next order is sent at once, before
                                // the posted control updates run.
                                OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                TmrSendTimer_Tick(null, null);
                                break;
                            case orderStatus.osFailure:
                                {
                                    // Emptying the queue ends the batch; the next timer tick finds
                                    // it empty and clears queryFlag and setFlag.
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.osERR0:

                                // If the user enters a password, a CFGTF order carrying it is put
                                // in front, and the failed order is reset to osUnExcuted so it is
                                // sent again afterwards. If the failing order is itself CFGTF,
                                // only its text is replaced. Cancelling empties the queue.
                                string tempPwd;
                                if (MyMessageBox.ShowPasswordDialog(this, out tempPwd))
                                {
                                    SendCurOrder.orderstatus = orderStatus.osUnExcuted;
                                    if (SendCurOrder.ordercmd != Cmd.CFGTF)
                                    {
                                        orderObject tempOrder = new orderObject()
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.CFGTF
                                        };
                                        OrderCmd.lisSendOrders.Insert(0, tempOrder);
                                    }
                                    else
                                    {
                                        SendCurOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd);
                                    }

                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                                else
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            // ERR2 drops only this order and continues with the next one.
                            case orderStatus.osERR2:
                                OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                TmrSendTimer_Tick(null, null);
                                break;
                            // Any other status leaves the order at the head, where
                            // TmrSendTimer_Tick resends it or marks it timed out.
                            default:
                                return;
                        }
                        break;
                    case orderType.SaveOrder:
                        // Save orders are graded by GetSaveOrder. On success the cached value is
                        // replaced by the value in SentText, with "AT+CMD=" and the line end
                        // removed. For example, "AT+FEC=ON\r\n" caches "ON", so a second SetParam
                        // with unchanged controls queues nothing. The failure, ERR0 and ERR2
                        // branches behave as they do for queries.
                        SendCurOrder.orderstatus = oc.GetSaveOrder(sRcv, SendCurOrder.ordercmd.ToString());
                        publicFun.DelRN(SendCurOrder.ordercmd.ToString());
                        switch (SendCurOrder.orderstatus)
                        {
                            case orderStatus.osSuccess:
                                {
                                    QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == SendCurOrder.ordercmd);
                                    if (queryParam != null)
                                    {
                                        queryParam.param = SendCurOrder.SentText.Replace("AT+" + SendCurOrder.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                    TmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.osFailure:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.osERR0:

                                string tempPwd;
                                if (MyMessageBox.ShowPasswordDialog(this, out tempPwd))
                                {
                                    SendCurOrder.orderstatus = orderStatus.osUnExcuted;
                                    if (SendCurOrder.ordercmd != Cmd.CFGTF)
                                    {
                                        orderObject tempOrder = new orderObject()
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.CFGTF
                                        };
                                        OrderCmd.lisSendOrders.Insert(0, tempOrder);
                                    }
                                    else
                                    {
                                        SendCurOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd);
                                    }

                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                                else
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }
                            case orderStatus.osERR2:
                                OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                TmrSendTimer_Tick(null, null);
                                break;
                            default:
                                return;
                        }
                        break;
                    case orderType.CommandOrder:
                        // Command orders are graded and handled like save orders. A command that
                        // gets no settling reply is removed by the timer instead of timing out.
                        SendCurOrder.orderstatus = oc.GetSaveOrder(sRcv, SendCurOrder.ordercmd.ToString());
                        publicFun.DelRN(SendCurOrder.ordercmd.ToString());
                        switch (SendCurOrder.orderstatus)
                        {
                            case orderStatus.osSuccess:
                                {
                                    QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == SendCurOrder.ordercmd);
                                    if (queryParam != null)
                                    {
                                        queryParam.param = SendCurOrder.SentText.Replace("AT+" + SendCurOrder.ordercmd.ToString() + "=", "").Replace("\r\n", "");
                                    }
                                    OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                    TmrSendTimer_Tick(null, null);
                                }
                                break;
                            case orderStatus.osFailure:
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                }
                                break;
                            case orderStatus.osERR0:

                                string tempPwd;
                                if (MyMessageBox.ShowPasswordDialog(this, out tempPwd))
                                {
                                    SendCurOrder.orderstatus = orderStatus.osUnExcuted;
                                    if (SendCurOrder.ordercmd != Cmd.CFGTF)
                                    {
                                        orderObject tempOrder = new orderObject()
                                        {
                                            SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd),
                                            orderstatus = orderStatus.osUnExcuted,
                                            ordertype = orderType.QueryOrder,
                                            SentNum = 3,
                                            ordercmd = Cmd.CFGTF
                                        };
                                        OrderCmd.lisSendOrders.Insert(0, tempOrder);
                                    }
                                    else
                                    {
                                        SendCurOrder.SentText = string.Format("AT+{0}={1}\r\n", Cmd.CFGTF, tempPwd);
                                    }

                                    TmrSendTimer_Tick(null, null);
                                    return;
                                }
                                else
                                {
                                    OrderCmd.lisSendOrders.Clear();
                                    return;
                                }

                            case orderStatus.osERR2:
                                OrderCmd.lisSendOrders.Remove(SendCurOrder);
                                TmrSendTimer_Tick(null, null);
                                break;
                            default:
                                return;
                        }
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Drives the head order. It runs on every one-second tick and directly after each queue
        /// change. The timer is stopped during the work and restarted in finally, so ticks never
        /// overlap. Because it restarts even when the queue is empty, the timer keeps ticking once
        /// any batch has started.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue ends the batch. SetFail is logged when any reply contained ERR,
                // SetErrParamNum becomes -1, and both flags are cleared so new batches are
                // accepted. An idle timer repeats this on every tick.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                var tempOrders = OrderCmd.lisSendOrders[0];
                switch (tempOrders.orderstatus)
                {
                    // A new order is marked waiting and its resend count is reset. It is written
                    // after a 100 ms pause, which holds the UI thread for that time.
                    case orderStatus.osUnExcuted:
                        orderSendNum = 0;
                        tempOrders.orderstatus = orderStatus.osWaitResult;
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(tempOrders.SentText, false, false);
                        break;
                    case orderStatus.osFailure:
                        OrderCmd.lisSendOrders.Clear();
                        break;
                    case orderStatus.osSuccess:
                        OrderCmd.lisSendOrders.Remove(tempOrders);
                        break;
                    // A waiting command order is dropped on the next tick without waiting for a
                    // reply. Other orders are resent once per tick until orderSendNum reaches
                    // SentNum and are then marked timed out. With SentNum 3, the text goes out
                    // once plus three resends; the next tick marks the timeout, and the tick after
                    // that empties the queue and logs SendTimeout.
                    case orderStatus.osWaitResult:
                        {
                            if (tempOrders.ordertype == orderType.CommandOrder)
                            {
                                OrderCmd.lisSendOrders.Remove(tempOrders);
                            }
                            else
                            {
                                if (orderSendNum >= tempOrders.SentNum)
                                {
                                    tempOrders.orderstatus = orderStatus.osRequestTimeout;

                                }
                                else
                                {
                                    orderSendNum++;
                                    Thread.Sleep(100);
                                    CommandSender.Instance.Write(tempOrders.SentText, false, false);
                                }
                            }
                        }
                        break;
                    case orderStatus.osRequestTimeout:
                        OrderCmd.lisSendOrders.Clear();
                        // The logged line is the sent text without its line end, followed by the
                        // localized SendTimeout text.
                        logger.Trace(tempOrders.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            finally
            {
                // Re-enabling goes through Invoke so it also works off the UI thread; on the UI
                // thread the delegate runs directly.
                Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }
        }
        #endregion

        #region 公用函数

        /// <summary>
        /// Returns what MidStrEx_New extracts between the tag, such as "+FEC:", and "OK". The tag
        /// is passed with a leading backslash.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            string result = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            return result;
        }

        /// <summary>
        /// Writes the same extraction into the box, replacing whatever the user had typed there.
        /// </summary>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string result = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            tb.Text = result;
        }

        /// <summary>
        /// The reply is upper-cased first, so on, On and ON all check the box. Any value other than
        /// ON or OFF leaves it unchanged.
        /// </summary>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string result = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            if (result == "ON")
            {
                chb.Checked = true;
            }
            else if (result == "OFF")
            {
                chb.Checked = false;

            }
        }

        /// <summary>
        /// Also upper-cases the reply but tests with Contains, so text around ON or OFF still
        /// selects rb1 or rb2.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string result = publicFun.MidStrEx_New(rcv.ToUpper(), @"\" + splitstr, "OK");
            if (result.Contains("ON"))
            {
                rb1.Checked = true;
            }
            else if (result.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }

        /// <summary>
        /// FindString picks the first item that starts with the value, ignoring case, and returns
        /// -1 when no item does; -1 clears the selection.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string result = publicFun.MidStrEx_New(rcv, @"\" + splitstr, "OK");
            int i = cmb.FindString(result);
            cmb.SelectedIndex = i;
        }

        #endregion

        #region 配置界面命令保存
        /// <summary>
        /// Queues one text setting when its box differs from the cached read or nothing is cached.
        /// An empty box logs ControlNull with the given name, takes focus and skips only that
        /// setting, so the rest of the batch is still built and sent.
        /// </summary>
        private void txtOrderSave(TextBox tb, string tbName, Cmd cmd)
        {
            if (tb.Text == "")
            {
                logger.Trace(tbName + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                tb.Focus();
                return;
            }
            QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (queryParam == null)
            {
                oc.AddSave(cmd, tb.Text);
            }
            else if (queryParam.param != tb.Text)
            {
                oc.AddSave(cmd, tb.Text);
            }
        }
        /// <summary>
        /// Applies the same rule to a combo box. Channel labels are cut at '(' so only the number
        /// is compared and sent: "12(410M)" becomes "12".
        /// </summary>
        private void cmbOrderSave(ComboBox cmb, string tbName, Cmd cmd)
        {
            if (cmb.Text == "")
            {
                logger.Trace(tbName + LanguageManager.Instance.getLocaltionStr("ControlNull"), TraceType.Info);
                cmb.Focus();
                return;
            }
            string result = cmb.Text;

            if (cmd == Cmd.CH1 || cmd == Cmd.CH2)
            {
                result = result.Split('(')[0];
            }

            QueryParam queryParam = publicFun.lisqueryParams.Find(tx => tx.cmd == cmd);
            if (queryParam == null)
            {
                oc.AddSave(cmd, result);
            }
            else if (queryParam.param != result)
            {
                oc.AddSave(cmd, result);
            }
        }
        /// <summary>
        /// Maps a checkbox to ON or OFF, the words the device uses in its replies.
        /// </summary>
        public string chbOrder(CheckBox ch)
        {
            if (ch.Checked)
            {
                return "ON";
            }
            else
            {
                return "OFF";
            }
        }
        #endregion


        #region 测试按钮

        #region 配置
        /// <summary>
        /// Writes AT+RELD straight to the port, outside the order queue, so no status is tracked
        /// for it.
        /// </summary>
        private void TsbtnRestoreFactory_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;

            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+RELD\r\n", false, false);

            }
        }
        #endregion
        #region 校准
        private void BtnDataZero_Click(object sender, EventArgs e)
        {
        }

        private void BtnNetTest_Click(object sender, EventArgs e)
        {
        }

        private void TxtCalibratePCtime_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 记录
        private void BtnDeviceLog_Click(object sender, EventArgs e)
        {
        }
        private void Button1_Click(object sender, EventArgs e)
        {
            publicFun.CRCCalc("0100000000");
        }
        #endregion

        #region 退出配置状态
        /// <summary>
        /// Sends AT+ENTM directly, the same text ReportOpen writes before opening frmNode.
        /// </summary>
        private void TsbtnExitConfigState_Click(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.Write("AT+ENTM\r\n", false, false);
            }
        }
        #endregion

        #region 启动或停止节点列表上报
        /// <summary>
        /// Writes AT+NLISUP=ON as soon as this radio is selected, outside the queue. Both report
        /// radios fire on a switch, but each writes only when it is the one now checked, so one
        /// command goes out. During a read the write is skipped, because the NLISUP reply is what
        /// moves the radios.
        /// </summary>
        private void rdbtnNodeListReportOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (queryFlag)
            {
                return;
            }
            if (rdbtnNodeListReportOpen.Checked)
            {
                CommandSender.Instance.Write("AT+NLISUP=ON\r\n", false, false);
            }


        }

        /// <summary>
        /// The OFF counterpart, with the same port and read guards.
        /// </summary>
        private void rdbtnNodeListReportClose_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (queryFlag)
            {
                return;
            }
            if (rdbtnNodeListReportClose.Checked)
            {
                CommandSender.Instance.Write("AT+NLISUP=OFF\r\n", false, false);
            }
        }
        #endregion



        #endregion

        /// <summary>
        /// Every change is written at once as AT+E=ON or AT+E=OFF. PerformParseOrder detaches this
        /// handler while applying an E reply, so a read does not echo a write.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("SerialNotOpen"), TraceType.Error);
                return;
            }
            if (chbE.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n", false, false);
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n", false, false);
            }
        }

        private void rdbtn4G_CheckedChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Refills the rate list with cmbInit(4, 11, ...) each time the list opens, as UIinit does.
        /// </summary>
        private void cmbChannl1Rate_DropDown(object sender, EventArgs e)
        {
            new publicFun().cmbInit(4, 11, cmbChannl1Rate);
        }

        private void cmbChannl2Rate_DropDown(object sender, EventArgs e)
        {
            new publicFun().cmbInit(4, 11, cmbChannl2Rate);
        }

        /// <summary>
        /// Only the second point-to-point entry shows the wait time. Broadcast's single "ALL" entry
        /// and the first point-to-point entry hide it.
        /// </summary>
        private void cmbNodeID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNodeID.SelectedIndex == 1)
            {
                lblWaitTime.Visible = true;
                txtWaitTime.Visible = true;
            }
            else
            {
                lblWaitTime.Visible = false;
                txtWaitTime.Visible = false;
            }
        }

        /// <summary>
        /// Stores the choice at once in the LG210_H ini section as True or False, the form that
        /// UIinit and the channel handlers read with bool.Parse.
        /// </summary>
        private void chbdontModify_CheckedChanged(object sender, EventArgs e)
        {
            OperateIniFile.WriteIniPara("LG210_H", "dontModify", chbdontModify.Checked.ToString());
        }

        /// <summary>
        /// Shows groupBox4 only while rdbtnNetTran is checked. RdBtnTc_CheckedChanged also sets
        /// groupBox4, so the later of the two handlers decides.
        /// </summary>
        private void rdbtnNetTran_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnNetTran.Checked)
            {
                groupBox4.Visible = true;
            }
            else
            {
                groupBox4.Visible = false;
            }
        }

        /// <summary>
        /// Rejects the same rate and channel on both channels. For example, with both channels on
        /// "5(403M)", picking a rate 1 equal to rate 2 clears rate 1 and shows Chanel12Msg.
        /// Clearing empties Text, so the re-raised event no longer matches. The check is skipped
        /// during reads so replies can set any values.
        /// </summary>
        private void cmbChannl1Rate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && cmbchannel1.Text == cmbchannel2.Text && cmbchannel1.Text != "" && cmbchannel2.Text != "")
            {
                cmbChannl1Rate.SelectedIndex = -1;
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Chanel12Msg"));
                return;
            }
        }

        /// <summary>
        /// The same check when channel 2's rate changes.
        /// </summary>
        private void cmbChannl2Rate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && cmbchannel1.Text == cmbchannel2.Text && cmbchannel1.Text != "" && cmbchannel2.Text != "")
            {
                cmbChannl2Rate.SelectedIndex = -1;
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Chanel12Msg"));
                return;
            }
        }

        /// <summary>
        /// Runs the same duplicate check for channel 1. Unless the ini flag "dontModify" is stored
        /// as true, it then sets publicFun.produModel and shows MessageBoxEx after each change. An
        /// empty ini value counts as not set, so the dialog appears.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && cmbchannel1.Text == cmbchannel2.Text && cmbChannl1Rate.Text != "" && cmbChannl2Rate.Text != "")
            {
                cmbchannel1.SelectedIndex = -1;
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Chanel12Msg"));
                return;
            }

            string dontModify = OperateIniFile.ReadInIPara("LG210_H", "dontModify");
            publicFun.produModel = "LG210_H";
            if (dontModify == "")
            {
                new MessageBoxEx().ShowDialog();
            }
            else if (!bool.Parse(dontModify))
            {
                new MessageBoxEx().ShowDialog();
            }
        }

        /// <summary>
        /// The same check and confirmation dialog when channel 2 changes.
        /// </summary>
        private void cmbchannel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            if (cmbChannl1Rate.Text == cmbChannl2Rate.Text && cmbchannel1.Text == cmbchannel2.Text && cmbChannl1Rate.Text != "" && cmbChannl2Rate.Text != "")
            {
                cmbchannel2.SelectedIndex = -1;
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("Chanel12Msg"));
                return;
            }
            string dontModify = OperateIniFile.ReadInIPara("LG210_H", "dontModify");
            publicFun.produModel = "LG210_H";
            if (dontModify == "")
            {
                new MessageBoxEx().ShowDialog();
            }
            else if (!bool.Parse(dontModify))
            {
                new MessageBoxEx().ShowDialog();
            }

        }

        /// <summary>
        /// Shared by the MQTT and TCP client registration radios. Each registration box is visible
        /// only while its own open radio is checked, which matches SetParam sending REGDT only in
        /// that case.
        /// </summary>
        private void rdbtnMqttRegOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnMqttRegOpen.Checked)
            {
                txtMqttReg.Visible = true;
            }
            else
            {
                txtMqttReg.Visible = false;
            }
            if (rdbtnRegOpen.Checked)
            {
                txtOnlineReg.Visible = true;
            }
            else
            {
                txtOnlineReg.Visible = false;
            }

        }


        /// <summary>
        /// Runs one command as its own batch. It returns true even when it returns early because a
        /// batch is running. The cache is cleared, so SetParam asks for a new read afterwards.
        /// queryFlag, not setFlag, marks this batch, and the command order is dropped one tick
        /// after it is sent if no reply has settled it.
        /// </summary>
        public override bool OnWriteCommand(Cmd cmd)
        {
            if (queryFlag || setFlag) return true;
            SetErrParamNum = 0;

            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            if (publicFun.lisqueryParams.Count > 0)
            {
                publicFun.lisqueryParams.Clear();
            }
            queryFlag = true;
            oc.AddCommand(cmd);
            TmrSendTimer_Tick(null, null);
            return true;
        }
    }
}
