/*
 * Lets the user configure a radio module over a serial link and shows the module's replies in the
 * form. Queued AT orders are sent one at a time by a timer tick that reads only the head of
 * OrderCmd.lisSendOrders, resends it until its SentNum limit and clears the queue on failure or
 * timeout. OnWriteCommand starts a run: it resets the queue and flags, adds orders through
 * orderBuilder and calls the tick once. Small parsers copy reply values into text boxes, check
 * boxes, radio buttons and combo boxes, while queryFlag stops change handlers from reacting to
 * those filled-in values. The remaining handlers switch control visibility and enabled state, or
 * write single AT commands straight to the port.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ContentCore.Properties;
using System.Threading.Tasks;

namespace DR206_H
{
    public partial class DR206Panel : BaseContent
    {
        /// <summary>
        /// Runs one step of the send state machine on the head order; osSuccess and osFailure are
        /// set outside this method, which itself only moves an order to osWaitResult or
        /// osRequestTimeout.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole step, which can include a 100 ms sleep, so ticks
            // cannot overlap; the finally block starts it again.
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue ends the run: a failure is logged only if SetErrParamNum went
                // above zero, then the count is set back to -1 and both busy flags are cleared so
                // a new query or set can begin.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace((LanguageManager.Instance.getLocaltionStr("SetFail")), TraceType.Error);

                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                // Only the head is handled per tick, and it stays at index 0 until it succeeds, is
                // a finished command order, or the queue is cleared.
                orderObject orderObject = OrderCmd.lisSendOrders[0];
                switch (orderObject.orderstatus)
                {
                    case orderStatus.osUnExcuted:
                        {
                            // orderSendNum is one shared counter for the current head, so it is
                            // reset each time a new order is first sent.
                            orderSendNum = 0;
                            orderObject.orderstatus = orderStatus.osWaitResult;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(orderObject.SentText);
                            break;
                        }
                    case orderStatus.osFailure:
                        {
                            // One failed order drops every order behind it, so no later order is
                            // sent in this run.
                            OrderCmd.lisSendOrders.Clear();
                            break;
                        }
                    case orderStatus.osSuccess:
                        {
                            // Removing just the head lets the next tick send the following order.
                            OrderCmd.lisSendOrders.Remove(orderObject);
                            break;
                        }
                    case orderStatus.osWaitResult:
                        {
                            // Command orders get no reply check or resend: the first tick after
                            // the write removes them.
                            if (orderObject.ordertype == orderType.CommandOrder)
                            {
                                OrderCmd.lisSendOrders.Remove(orderObject);
                                break;
                            }
                            // Example with SentNum = 3: the first send leaves the count at 0, the
                            // next ticks resend at counts 1, 2 and 3, and the tick after that
                            // marks a timeout, giving four writes. With SentNum = 0 the order is
                            // written once.
                            if (orderSendNum >= orderObject.SentNum)
                            {
                                orderObject.orderstatus = orderStatus.osRequestTimeout;
                            }
                            else
                            {
                                orderSendNum++;
                                Thread.Sleep(100);
                                CommandSender.Instance.Write(orderObject.SentText);
                            }
                            break;
                        }
                    case orderStatus.osRequestTimeout:
                        {
                            // The whole queue is dropped, so the next tick takes the empty-queue
                            // path and clears the flags; CR and LF are stripped so the sent
                            // command fits on one log line.
                            OrderCmd.lisSendOrders.Clear();
                            logger.Trace(orderObject.SentText.Replace("\r", "").Replace("\n", "") + (LanguageManager.Instance.getLocaltionStr("SendTimeout")), TraceType.Info);
                            break;
                        }
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and swallowed; the finally block still starts the timer again.
                logger.Trace(ex.Message, TraceType.Info);
            }
            finally//Invoke this on the main UI thread
            {
                // Invoke runs the re-enable on the thread that owns the panel, whichever thread
                // ran the tick.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    tmrSendTimer.Enabled = true;
                }));
            }
        }
        /// <summary>
        /// Returns whatever publicFun.MidStrEx_New finds between a backslash followed by splitstr
        /// and "OK"; "\\" in the literal is a single backslash.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            string parm = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            return parm;
        }
        /// <summary>
        /// Same extraction as ParseQueryRcv, written straight into the text box.
        /// </summary>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string parm = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = parm;
        }
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            // Only the reply is upper-cased, not splitstr, so splitstr must be passed in upper
            // case to match. Any value other than ON or OFF leaves the box as it is.
            string parm = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (parm == "ON")
            {
                chb.Checked = true;
            }
            else if (parm == "OFF")
            {
                chb.Checked = false;
            }
        }
        /// <summary>
        /// rb1 is chosen for NETWOEK_OFF or a plain ON, rb2 for NETWOEK_ON or OFF, and a value
        /// matching neither leaves both buttons unchanged.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string parm = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            // The NETWOEK_OFF and NETWOEK_ON spellings are matched exactly as written.
            // "NETWOEK_ON" contains "ON", so the first test leaves it out and rb2 is checked for
            // it. The second branch runs for text whose "ON" is not plain ON.
            if(parm.Contains("NETWOEK_OFF") || (parm.Contains("ON") && !parm.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if(parm.Contains("NETWOEK_ON") || parm.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string parm = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            // FindString matches the first item that starts with the parsed text, ignoring case;
            // with no match it returns -1, and setting SelectedIndex to -1 clears the selection.
            int index = cmb.FindString(parm);
            cmb.SelectedIndex = index;
        }
        private void rdbtnProLg210_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows the frequency tip after a user change unless the dontModify entry is "True". An
        /// empty entry also shows it, and text that bool.Parse cannot read makes it throw.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while a query run fills in values skip the tip.
            if (queryFlag) return;
            string strInfo = OperateIniFile.ReadInIPara("DR206_H", "dontModify");
            publicFun.produModel = "DR206_H";
            if (strInfo == "")
            {
                new MessageBoxEx().SetMessage(Resources.Tip_Frequency_H).ShowDialog();
            }
            else
            {
                if (!bool.Parse(strInfo))
                {
                    new MessageBoxEx().SetMessage(Resources.Tip_Frequency_H).ShowDialog();
                }
            }
        }
        /// <summary>
        /// Sends the echo setting at once, outside the order queue. There is no queryFlag check, so
        /// setting chbE.Checked from code also sends a command whenever the value changes.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) { return; }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (chbE.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }
        /// <summary>
        /// The first line enables or disables three controls together. The remaining settings are
        /// changed only when this mode becomes checked, not when it is unchecked.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;//第1个模块的上下位机显示
            if(rdBtnDd.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }
        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            // Here the three controls follow the checked state directly, which is the opposite of
            // rdBtnDd and rdbMS.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;//第1个模块的上下位机显示
            if (rdbtnPtoPTran.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }
        /// <summary>
        /// Master/slave mode opens the role and repeat fields and disables the sleep-wake option,
        /// so the run option is checked to leave a valid choice.
        /// </summary>
        private void rdbMS_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdbMS.Checked;
            if(rdbMS.Checked)
            {
                rdbtnMaster.Enabled = true;
                rdbtnSlave.Enabled = true;
                txtRepeatNo.Enabled = true;
                txtRepeatInterval.Enabled = true;
                rdbtnSleepWu.Enabled = false;
                rdbtnSleepRun.Checked = true;
            }
        }
        /// <summary>
        /// UIinit runs first, then the up/down handler is called with null arguments, which it
        /// ignores, to set cmbSendChannel's enabled state from the initial radio state.
        /// </summary>
        private void DR206Panel_Load(object sender, EventArgs e)
        {
            UIinit();
            rdbUpDownOpen_CheckedChanged(null, null);
            toolTip1.SetToolTip(this.cmbRcvChannel, LanguageManager.Instance.getLocaltionStr("Channelhint"));
        }
        /// <summary>
        /// If neither radio is checked, cmbSendChannel keeps its current state.
        /// </summary>
        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbUpDownOpen.Checked)
            {
                cmbSendChannel.Enabled = true;
            }
            else if(rdbUpDownClose.Checked)
            {
                cmbSendChannel.Enabled = false;
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
           // bool.ToString writes "True" or "False", which bool.Parse in the channel handlers
           // reads back, so checking this box silences the frequency tip.
           OperateIniFile.WriteIniPara("DR206_H", "dontModify", chbdontModify.Checked.ToString());
        }
        /// <summary>
        /// Same rule as cmbchannel1_SelectedIndexChanged, for the receive channel.
        /// </summary>
        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag) return;
            string strInfo = OperateIniFile.ReadInIPara("DR206_H", "dontModify");
            publicFun.produModel = "DR206_H";
            if (strInfo == "")
            {
                new MessageBoxEx().SetMessage(Resources.Tip_Frequency_H).ShowDialog();
            }
            else
            {
                if (!bool.Parse(strInfo))
                {
                    new MessageBoxEx().SetMessage(Resources.Tip_Frequency_H).ShowDialog();
                }
            }
        }
        /// <summary>
        /// Index 0 shows the LG210 layout and index 1 the NODE layout, where rdbtnVer2 picks the
        /// alternate groups. Any other index only disables the device ID and shows groupBox10,
        /// leaving the other groups as they were.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                txtDeviceID.Enabled = true;
                grp_workMode.Visible = true;
                grp_loraParams210.Visible = true;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = false;
                gp_P_loraParam.Visible = false;
                lblProtolVersion.Visible = false;
                groupBox10.Visible = true;
                rdbtnVer1.Visible = false;
                rdbtnVer2.Visible = false;
                pnlProtolVer.Visible = false;
                grpPPBasic.Visible = false;
                grpAdvanSet.Visible = false;
                grpEnvTest.Visible = false;
            }
            else if (cmbProtolSelect.SelectedIndex == 1)
            {
                txtDeviceID.Enabled = false;
                grp_workMode.Visible = false;
                grp_loraParams210.Visible = false;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = true;
                gp_P_loraParam.Visible = true;
                lblProtolVersion.Visible = true;
                rdbtnVer1.Visible = true;
                rdbtnVer2.Visible = true;
                pnlProtolVer.Visible = true;
                groupBox10.Visible = true;
                // Ver2 overrides the group visibility set just above, matching
                // rdbtnVer2_CheckedChanged.
                if (rdbtnVer2.Checked)
                {
                    gp_P_loraParam.Visible = false;
                    gp_BasicSet.Visible = false;
                    groupBox10.Visible = false;
                    grpPPBasic.Visible = true;
                    grpAdvanSet.Visible = true;
                    grpEnvTest.Visible = true;
                }
            }
            else
            {
                txtDeviceID.Enabled = false;
                groupBox10.Visible = true;
            }
            // While a query fills the combo, only the layout changes, so the value read from the
            // device is not sent back to it.
            if (!queryFlag)
            {
                if (CommandSender.Instance != null)
                {
                    // The queue is cleared before the port check, so pending orders are dropped
                    // even when nothing is sent; the next tick then ends the run through the
                    // empty-queue path.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    if (!CommandSender.Instance.IsOpen)
                    {
                        logger.Trace("", ContentCore.Events.TraceType.SPNotOpen);
                        return;
                    }
                    // Indexes other than 0 and 1 send no protocol command.
                    if (cmbProtolSelect.SelectedIndex == 0)
                    {
                        CommandSender.Instance.Write("AT+LORAPROT=LG210\r\n");
                    }
                    else if (cmbProtolSelect.SelectedIndex == 1)
                    {
                        CommandSender.Instance.Write("AT+LORAPROT=NODE\r\n");
                    }
                }
            }
        }
        /// <summary>
        /// The wake-up interval can only be edited in sleep-wake mode.
        /// </summary>
        private void rdbtnSleepWu_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbtnSleepWu.Checked)
            {
                label14.Enabled = true;
                txtWakeupInterval.Enabled = true;
            }
            else
            {
                label14.Enabled = false;
                txtWakeupInterval.Enabled = false;
            }
        }
        /// <summary>
        /// Has an effect only while protocol index 1 is selected; it sets the same six controls as
        /// rdbtnVer2 but to the opposite states.
        /// </summary>
        private void rdbtnVer1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnVer1.Checked && cmbProtolSelect.SelectedIndex == 1)
            {
                gp_P_loraParam.Visible = true;
                gp_BasicSet.Visible = true;
                groupBox10.Visible = true;
                grpPPBasic.Visible = false;
                grpAdvanSet.Visible = false;
                grpEnvTest.Visible = false;
            }
        }
        private void rdbtnVer2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex==1)
            {
                gp_P_loraParam.Visible = false;
                gp_BasicSet.Visible = false;
                groupBox10.Visible = false;
                grpPPBasic.Visible = true;
                grpAdvanSet.Visible = true;
                grpEnvTest.Visible = true;
            }
        }

        /// <summary>
        /// The up/down radios are disabled first. They are enabled again only when master/slave is
        /// off, transparent mode is on and the relay is off; in every other case up/down is forced
        /// closed.
        /// </summary>
        private void rdbtnPPMasterSlave_CheckedChanged(object sender, EventArgs e)
        {
            rdbtnUpDownOpen.Enabled = false;
            rdbtnUpDownClose.Enabled = false;
            if (rdbtnPPMasterSlave.Checked)
            {
                rdbtnPPMaster.Visible = true;
                rdbtnPPSlave.Visible = true;
                lblMasterSlave.Visible = true;
                rdbtnUpDownClose.Checked = true;
            }
            else
            {
                rdbtnPPMaster.Visible = false;
                rdbtnPPSlave.Visible = false;
                lblMasterSlave.Visible = false;
                if (rdbtnPPTran.Checked && rdbtnRelayClose.Checked)
                {
                    rdbtnUpDownOpen.Enabled = true;
                    rdbtnUpDownClose.Enabled = true;
                }
                else
                {
                    rdbtnUpDownClose.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same immediate echo command as chbE_CheckedChanged, for the P2P panel's check box.
        /// </summary>
        private void chbPPEcho_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null) { return; }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (chbPPEcho.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n");
            }
        }

        /// <summary>
        /// Checked expands the advanced group to 232 + 28 = 260 pixels; unchecked collapses it to
        /// 50.
        /// </summary>
        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            if(chbAdvSet.Checked)
            {
                grpAdvanSet.Height = (int)232+28;
            }
            else
            {
                grpAdvanSet.Height = 50;
            }
        }

        /// <summary>
        /// Checked expands the test group to 162 + 28 = 190 pixels; unchecked collapses it to 50.
        /// </summary>
        private void chbEnvTest_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnvTest.Checked)
            {
                grpEnvTest.Height = 162+28;
            }
            else
            {
                grpEnvTest.Height = 50;
            }
        }

        /// <summary>
        /// The wake-up time can be edited only when run mode is not selected.
        /// </summary>
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbtnPPRUN.Checked)
            {
                txtPPWakeupTime.Enabled = false;
            }
            else
            {
                txtPPWakeupTime.Enabled = true;
            }
        }

        /// <summary>
        /// The send channel can be edited only with up/down open.
        /// </summary>
        private void rdbtnUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnUpDownOpen.Checked)
            {
                txtPPSendCh.Enabled = true;
            }
            else
            {
                txtPPSendCh.Enabled = false;
            }
        }

        /// <summary>
        /// Relay on resets the resend count to index 0 and locks it, opens the relay fields, forces
        /// run mode and up/down closed, and locks both choices. Relay off unlocks the count and
        /// mode options and lets up/down be edited only in transparent mode.
        /// </summary>
        private void rdbtnRelayOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnRelayOpen.Checked)
            {
                cmbResendNum.SelectedIndex = 0;
                cmbResendNum.Enabled = false;
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                rdbtnPPRUN.Checked = true;
                rdbtnPPRUN.Enabled = false;
                rdbtnPPWU.Enabled = false;
                rdbtnUpDownClose.Checked = true;
                rdbtnUpDownOpen.Enabled = false;
                rdbtnUpDownClose.Enabled = false;
            }
            else
            {
                cmbResendNum.Enabled = true;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
                rdbtnPPRUN.Enabled = true;
                rdbtnPPWU.Enabled = true;
                if (rdbtnPPTran.Checked)
                {
                    rdbtnUpDownOpen.Enabled = true;
                    rdbtnUpDownClose.Enabled = true;
                }
                else
                {
                    rdbtnUpDownClose.Checked = true;
                    rdbtnUpDownOpen.Enabled = false;
                    rdbtnUpDownClose.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only resend index 0 allows the relay. Relay fields stay disabled while relay-close is
        /// checked, and any other index forces the relay off and locks all relay controls.
        /// </summary>
        private void cmbResendNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbResendNum.SelectedIndex == 0)
            {
                rdbtnRelayOpen.Enabled = true;
                rdbtnRelayClose.Enabled = true;
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                if (rdbtnRelayClose.Checked)
                {
                    txtRelayGID.Enabled = false;
                    txtRelayRule1.Enabled = false;
                    txtRelayRule2.Enabled = false;
                }
            }
            else
            {
                rdbtnRelayClose.Checked = true;
                rdbtnRelayOpen.Enabled = false;
                rdbtnRelayClose.Enabled = false;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
            }
        }

        /// <summary>
        /// Selecting RSSI or SNR unchecks and locks the advanced check box; if it was checked, its
        /// handler collapses the advanced group to 50.
        /// </summary>
        private void rdbtnRssi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnRssi.Checked||rdbtnSNR.Checked)
            {
                chbAdvSet.Checked = false;
                chbAdvSet.Enabled = false;
            }
            else
            {
                chbAdvSet.Enabled = true;
            }
        }
        /// <summary>
        /// Clears the receive fields, records cmd in sendData, writes data and polls until
        /// receivedData is filled by the receive side. It returns an empty string on timeout, and
        /// the finally block clears IsRemoteSet even if the write throws.
        /// </summary>
        public override async Task<string> SendDataAndReceive(Cmd cmd, string data, int timeout = 5000)
        {
            try
            {
                IsRemoteSet = true;
                receivedData = "";
                scanCommandText = "";
                WRITEstr = "";
                sendData = cmd.ToString();
                CommandSender.Instance.Write(data);

                var stopwatch = Stopwatch.StartNew();

                // With the default 5000 ms timeout the loop checks about every 100 ms until 6000
                // ms have passed. Awaiting the delay keeps the calling thread free between checks.
                while (string.IsNullOrEmpty(receivedData) && stopwatch.ElapsedMilliseconds <=timeout+1000)
                {
                    await Task.Delay(100); // 每100ms检查一次是否收到数据

                }
                stopwatch.Stop();
                return receivedData;
            }
                    
            finally
            {

                IsRemoteSet = false;
            }  
        }
        /// <summary>
        /// Index 0 takes the LG210 channel and rate controls; any other index takes the P2P
        /// controls. relayType is 27 when the power combo has more than one item and 12 otherwise,
        /// and all values go to the modal frmRemoteSet.
        /// </summary>
        public override void RemoteSet()
        {
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("串口未打开", TraceType.SPNotOpen);
                return;
            }

            string loraProt;
            string Chanel;
            string SPType;
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                loraProt = "LG210";
                Chanel = this.txtChannel1Rate.Text;
                SPType = this.cmbChannl1Rate.Text;
            }
            else
            {
                loraProt = "P2P";
                Chanel = cmbPPRcbCH.Text;
                SPType = cmbPPRate.Text;
            }
            int relayType;
            if (cmbPPPower.Items.Count > 1)
            {
                relayType = 27;
            }
            else
            {
                relayType = 12;
            }
            new frmRemoteSet(this, loraProt, SPType, Chanel, relayType, logger).ShowDialog();
        }

        /// <summary>
        /// The dialog's OnOk callback logs in with the old password and writes the new one only if
        /// the login returned a result. Each step clears the queue and raises setFlag first.
        /// </summary>
        private async void btnChangePassword_Click(object sender, EventArgs e)
        {
            using (var editPwdForm = new ChangePassword())
            {
                editPwdForm.OnOk = async () =>
                {
                    // Returns false without sending anything while a query or set run is active.
                    if (queryFlag || setFlag) return false;
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    SetErrParamNum = 0;
                    setFlag = true;
                    // A null result from the login is treated as failure: setFlag is dropped and
                    // the new password is never sent.
                    if (CommandSender.Instance.WriteWait(this, "AT+PASSLOGIN=" + editPwdForm.OldPassword + "\r\n", false, false)==null)
                    {
                        setFlag = false;
                        return false;
                    }
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    SetErrParamNum = 0;
                    setFlag = true;
                    CommandSender.Instance.WriteWait(this, "AT+PASSWRITE=" + editPwdForm.NewPassword + "\r\n", false, false);
                    // setFlag is cleared after the write whether it succeeded or not.
                    setFlag = false;
                    return true;
                };
                editPwdForm.ShowDialog();
            }
        }

        /// <summary>
        /// Ignored while a run is active; setFlag is raised only around the single blocking write.
        /// </summary>
        private void btnChangeLockTime_Click(object sender, EventArgs e)
        {
            if (queryFlag || setFlag) return;
            if (OrderCmd.lisSendOrders.Count > 0)
            {
                OrderCmd.lisSendOrders.Clear();
            }
            SetErrParamNum = 0;
            setFlag = true;
            // The index is sent one-based, so the first entry sends AT+PASSTIME=1.
            string param = string.Format("{0}", combLockTime.SelectedIndex + 1);
            CommandSender.Instance.WriteWait(this, "AT+PASSTIME=" + param + "\r\n", false, true);
            setFlag = false;
        }

        /// <summary>
        /// Stops the timer if a run is active, resets the error count, the queue and the query
        /// parameter list, and sets queryFlag for every command. It then adds the command's orders
        /// and calls the tick directly, so an unexecuted head is written at once and the tick's
        /// finally block restarts the timer.
        /// </summary>
        public override bool OnWriteCommand(Cmd cmd)
        {
            if (queryFlag || setFlag)
                tmrSendTimer.Enabled = false;
            // Zero marks an active run, while -1 is left after a run ends; the failure log fires
            // only if the count rises above zero.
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
            orderBuilder.AddCommand(cmd);
            TmrSendTimer_Tick(null, null);
            return true;
        }
    }
}
