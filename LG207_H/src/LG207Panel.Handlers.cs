/*
 * Drives a settings panel for a device reached through CommandSender. UI handlers show, hide,
 * enable and resize control groups by protocol, version and mode, and some write AT commands
 * directly. Batched queries and settings pass through OrderCmd.lisSendOrders, which
 * TmrSendTimer_Tick works through one order at a time as a small state machine. OnWriteCommand
 * starts a batch by clearing the shared lists, setting queryFlag and calling the tick handler at
 * once. queryFlag and setFlag mark a running batch: several handlers refuse work or skip sending
 * while either is set, and the tick handler clears both when the queue is empty.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ContentCore.Util;

namespace LG207_H
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Looks only at the head of the queue, so each order takes at least two ticks: one to
        /// write it and one or more to remove it. The timer is disabled on entry so a slow tick
        /// cannot overlap itself. The finally block re-enables it on every exit path, including the
        /// early returns and exceptions.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {

            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue ends the batch. The SetFail warning is logged only when
                // SetErrParamNum is above zero. The counter then goes to -1 and both busy flags
                // are cleared.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum>0)
                    {

                        logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                    return;
                }
                orderObject r = OrderCmd.lisSendOrders[0];
                switch (r.orderstatus)
                {
                    case orderStatus.osUnExcuted:
                        {
                            // orderSendNum counts resends for the current head order, so it
                            // restarts at zero whenever a new order is first written.
                            orderSendNum = 0;
                            // The status becomes waiting before the 100 ms pause and write, so the
                            // next tick sees osWaitResult unless something has replaced it.
                            r.orderstatus = orderStatus.osWaitResult;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(r.SentText, false, false);
                        }
                        break;
                    case orderStatus.osFailure:
                        {
                            // A failure ends the whole batch, so every order still queued behind
                            // this one is discarded.
                            OrderCmd.lisSendOrders.Clear();
                        }
                        break;
                    case orderStatus.osSuccess:
                        {
                            // Success removes only this order, so the next tick starts on the
                            // following one.
                            OrderCmd.lisSendOrders.Remove(r);
                        }
                        break;
                    case orderStatus.osWaitResult:
                        {
                            // A command order is never resent. If nothing has changed osWaitResult
                            // by the next tick, it is dropped and the queue moves on.
                            if (r.ordertype == orderType.CommandOrder)
                            {
                                OrderCmd.lisSendOrders.Remove(r);
                            }
                            else
                            {
                                // A read order is written once, then resent up to SentNum times,
                                // one per tick. With SentNum 2 it goes out three times, and the
                                // tick after the last resend marks it osRequestTimeout.
                                if (orderSendNum < r.SentNum)
                                {
                                    orderSendNum++;
                                    Thread.Sleep(100);
                                    CommandSender.Instance.Write(r.SentText, false, false);
                                }
                              

                                else
                                {
                                    // Only marks the order here; the next tick does the clearing
                                    // and logging.
                                    r.orderstatus = orderStatus.osRequestTimeout;
                                }
                      
                               
                               
                            }
                        }
                        break;
                    case orderStatus.osRequestTimeout:
                        // A timeout aborts the rest of the batch, as a failure does. It also logs
                        // the sent text with CR and LF stripped, so it fits on one line, followed
                        // by the localized timeout text.
                        OrderCmd.lisSendOrders.Clear();
                        logger.Trace(r.SentText.Replace("\r", "").Replace("\n", "") + Localization.LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;

                }
                return;
            }
            catch (Exception ex)
            {
                // Only the message is logged. The head order keeps whatever status it had, so the
                // next tick continues from that status.
                logger.Trace(ex.Message, TraceType.Error);
        
                return;
            }
            finally
            {
                // Invoke runs the re-enable on the thread that owns this control; it needs the
                // control's window handle to exist.
                Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }

        }
        /// <summary>
        /// Passes a backslash followed by splitstr as the start marker and "OK" as the end marker
        /// to publicFun.MidStrEx_New. The reply is not upper-cased here, so the value keeps its
        /// original case.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            //解析OK前一个的参数值
            string value = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");

            return value;
        }
        /// <summary>
        /// Same extraction as ParseQueryRcv; the result replaces the box's text unconditionally.
        /// </summary>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            //解析OK前一个的参数值
            string value = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");

            tb.Text = value;
        }
        /// <summary>
        /// The reply is upper-cased first, so on, On and ON all match. Any value other than ON or
        /// OFF leaves the check box as it was.
        /// </summary>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            //解析OK前一个的参数值
            string value = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");

            if (value == "ON")
            {
                chb.Checked = true;
            }
            else if (value == "OFF")
            {
                chb.Checked = false;
            }

        }
        /// <summary>
        /// Tests run in order on the upper-cased value. ON gives rb1. NETWOEK_ON contains ON but is
        /// excluded from the first test, so it gives rb2. OFF and NETWOEK_OFF give rb2 and rb1
        /// respectively. A value matching neither test leaves both buttons untouched.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            //解析OK前一个的参数值
            string value = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");

            if (value.Contains("NETWOEK_OFF") || (value.Contains("ON") && !value.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (value.Contains("NETWOEK_ON") || value.Contains("OFF"))
            {
                rb2.Checked = true;
            }


        }
        /// <summary>
        /// FindString returns the first item whose text starts with the value, ignoring case. With
        /// no match it returns -1, and SelectedIndex -1 clears the selection.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            //解析OK前一个的参数值
            string value = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            int index = cmb.FindString(value);
            cmb.SelectedIndex = index;
        }
        /// <summary>
        /// Skipped while a query runs, so only other changes reach the check. The tip dialog
        /// appears when the dontModify entry in the LG207_H section is empty or parses as false.
        /// bool.Parse accepts only True or False, in any case, and throws on other text.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
                return;
            string value = OperateIniFile.ReadInIPara("LG207_H", "dontModify");
            // Set before the dontModify check, so it happens whether or not the tip appears.
            publicFun.produModel = "LG207_H";
            if (value == "")
            {
                new ContentCore.MessageBoxEx().SetMessage(ContentCore.Properties.Resources.Tip_Frequency_H).ShowDialog();
                return;
            }
            else
            {
                if (!bool.Parse(value))
                {
                    new ContentCore.MessageBoxEx().SetMessage(ContentCore.Properties.Resources.Tip_Frequency_H).ShowDialog();
                    return;
                }
            }
        }
        /// <summary>
        /// Writes AT+E on every change, whether made by the user or by code setting Checked.
        /// Without a CommandSender it returns silently; with a closed port it logs SPNotOpen.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            else if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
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


        /// <summary>
        /// The first statement runs on both check and uncheck. Checking disables the up/down
        /// buttons and cmbSendChannel; unchecking enables them again. Only checking also locks the
        /// master/slave and repeat fields.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            //spot to spot单对单
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;

            if (rdBtnDd.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }
        //点对点传输
        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse of rdBtnDd and rdbMS: the up/down buttons and cmbSendChannel are enabled
            // while this button is checked and disabled when it is unchecked.
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;
            if (rdbtnPtoPTran.Checked)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }
        //主从模式
        private void rdbMS_CheckedChanged(object sender, EventArgs e)
        {
            // Master/slave mode disables the up/down buttons and send channel. It unlocks the
            // master/slave and repeat fields and forces run sleep, with rdbtnSleepWu disabled.
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = !rdbMS.Checked;
            if (rdbMS.Checked)
            {
                rdbtnMaster.Enabled = true;
                rdbtnSlave.Enabled = true;
                txtRepeatNo.Enabled = true;
                txtRepeatInterval.Enabled = true;
                rdbtnSleepWu.Enabled = false;
                rdbtnSleepRun.Checked = true;
            }
        }
        private void LG207Panel_Load(object sender, EventArgs e)
        {
            UIinit();

            // Calls the up/down handler directly so cmbSendChannel matches the radio buttons at
            // load. That handler ignores sender and e, so nulls are fine.
            rdbUpDownOpen_CheckedChanged(null, null);

            toolTip1.SetToolTip(cmbRcvChannel, Localization.LanguageManager.Instance.getLocaltionStr("Channelhint"));
        }
        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
            // With neither up/down button checked, cmbSendChannel keeps its current enabled state.
            if (rdbUpDownOpen.Checked)
            {
                cmbSendChannel.Enabled = true;
            }
            else if (rdbUpDownClose.Checked)
            {
                cmbSendChannel.Enabled = false;
            }

        }

        /// <summary>
        /// ToString stores True or False, which bool.Parse reads back in the channel handlers.
        /// Checking this box therefore suppresses their tip dialog.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            OperateIniFile.WriteIniPara("LG207_H", "dontModify", checkBox1.Checked.ToString());
        }

        /// <summary>
        /// Same guard and tip logic as cmbchannel1_SelectedIndexChanged.
        /// </summary>
        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
                return;

            string value = OperateIniFile.ReadInIPara("LG207_H", "dontModify");

            publicFun.produModel = "LG207_H";
            if (value == "")
            {
                new ContentCore.MessageBoxEx().SetMessage(ContentCore.Properties.Resources.Tip_Frequency_H).ShowDialog();
                return;
            }
            else
            {
                if (!bool.Parse(value))
                {
                    new ContentCore.MessageBoxEx().SetMessage(ContentCore.Properties.Resources.Tip_Frequency_H).ShowDialog();
                    return;
                }
            }


        }

        /// <summary>
        /// Index 0 selects the LG210 groups and index 1 the NODE groups. After the layout is
        /// rebuilt, the matching AT+LORAPROT command is sent unless a query is running.
        /// grpAdvanSetLG210 is hidden first and shown again only in the index 0 branch.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            grpAdvanSetLG210.Visible = false;

            if (cmbProtolSelect.SelectedIndex == 0)
            {
                // Checking version 2 here can raise rdbtnVer2_CheckedChanged, which applies its
                // index 0 layout before the rest of this branch runs.
                rdbtnVer2.Checked = true;
                txtDeviceID.Enabled = true;
                grp_workMode.Visible = true;
                grp_loraParams210.Visible = true;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = false;
                gp_P_loraParam.Visible = false;
                lblProtolVersion.Visible = true;
                groupBox10.Visible = true;
                rdbtnVer1.Visible = false;
                rdbtnVer2.Visible = true;
                pnlProtolVer.Visible = true;
                grpPPBasic.Visible = false;
                grpAdvanSet.Visible = false;
                grpEnvTest.Visible = false;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;

                // Each baud list rebuild saves the shown text, refills nine fixed rates and
                // reselects by exact match. For example, 9600 comes back at index 3. A value not
                // in the list gives -1 and leaves no rate selected.
                string Value = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(Value);

                // rdbtnVer2 was checked just above.
                if (rdbtnVer2.Checked)
                {
                    grpAdvanSetLG210.Visible = true;
                    string value = cmbBaudRate.Text;
                    cmbBaudRate.Items.Clear();
                    cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                    cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(value);
                }
            }
            else if (cmbProtolSelect.SelectedIndex == 1)


            {
                // Index 1 starts from the version 1 layout. The block below swaps in the version 2
                // groups and sets fixed IO panel sizes when rdbtnVer2 is checked.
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
                grpDIO.Visible = false;
                grpIO210v2.Visible = false;
                string value = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(value);

                if (rdbtnVer2.Checked)
                {
                    gp_P_loraParam.Visible = false;
                    gp_BasicSet.Visible = false;
                    groupBox10.Visible = false;
                    grpPPBasic.Visible = true;
                    grpAdvanSet.Visible = true;
                    grpEnvTest.Visible = true;
                    grpDIO.Visible = true;
                    grpDIO.Height = 400;
                    panelIO.Height = 298;
                    panelIOslave.Top = 356;
                    string Valuett = cmbPPBaudRate.Text;
                    cmbPPBaudRate.Items.Clear();
                    cmbPPBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                    cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(Valuett);
                }
            }
            else
            {
                // Any other index, including -1, changes only these two controls, and no protocol
                // command is written later.
                txtDeviceID.Enabled = false;
                groupBox10.Visible = true;
            }
            // While queryFlag is set, the layout still changes but nothing is written.
            if (!queryFlag)
            {
                if (CommandSender.Instance != null)
                {
                    // The queue is emptied before the port check, so queued orders are lost even
                    // when the port turns out to be closed.
                    if (OrderCmd.lisSendOrders.Count > 0)
                    {
                        OrderCmd.lisSendOrders.Clear();
                    }
                    if (!CommandSender.Instance.IsOpen)
                    {
                        logger.Trace("", TraceType.SPNotOpen);
                        return;
                    }
               
                    if (cmbProtolSelect.SelectedIndex == 0)
                    {

                        CommandSender.Instance.Write("AT+LORAPROT=LG210\r\n", false, false);
                    }
                    else if (cmbProtolSelect.SelectedIndex == 1)
                    {
                        CommandSender.Instance.Write("AT+LORAPROT=NODE\r\n", false, false);
                    }

                }
            }
        }

        /// <summary>
        /// The wake-up interval is editable only while rdbtnSleepWu is checked.
        /// </summary>
        private void rdbtnSleepWu_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnSleepWu.Checked)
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
        /// Applies the version 1 layout for the selected protocol. Unchecking does nothing here.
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
                grpDIO.Visible = false;
                string value = cmbPPBaudRate.Text;
                cmbPPBaudRate.Items.Clear();
                cmbPPBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(value);
            }
            if (rdbtnVer1.Checked && cmbProtolSelect.SelectedIndex == 0)
            {
                grpAdvanSetLG210.Visible = false;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;
                string value = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(value);
            }
        }

        /// <summary>
        /// For index 1 this shows the P2P basic, advanced, environment and DIO groups: DIO 400
        /// high, IO panel 298 high, slave panel top at 356. For index 0 it shows grpAdvanSetLG210
        /// and grpIO210v2, and hides grpDIO.
        /// </summary>
        private void rdbtnVer2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 1)
            {
                gp_P_loraParam.Visible = false;
                gp_BasicSet.Visible = false;
                groupBox10.Visible = false;
                grpPPBasic.Visible = true;
                grpAdvanSet.Visible = true;
                grpEnvTest.Visible = true;
                grpDIO.Visible = true;
                grpDIO.Height = 400;
                panelIO.Height = 298;
                panelIOslave.Top = 356;
                string value = cmbPPBaudRate.Text;
                cmbPPBaudRate.Items.Clear();
                cmbPPBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(value);
            }
            if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 0)
            {
                grpAdvanSetLG210.Visible = true;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;
                string value = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(value);
            }
        }


        /// <summary>
        /// The master/slave choice and its label are shown only while rdbtnPPMasterSlave is
        /// checked.
        /// </summary>
        private void rdbtnPPMasterSlave_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnPPMasterSlave.Checked)
            {
                rdbtnPPMaster.Visible = true;
                rdbtnPPSlave.Visible = true;
                lblMasterSlave.Visible = true;
            }
            else
            {
                rdbtnPPMaster.Visible = false;
                rdbtnPPSlave.Visible = false;
                lblMasterSlave.Visible = false;
            }
        }

        /// <summary>
        /// Sends the same AT+E commands as chbE_CheckedChanged, with the same null and closed-port
        /// handling.
        /// </summary>
        private void chbPPEcho_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            else if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }

            if (chbPPEcho.Checked)
            {
                CommandSender.Instance.Write("AT+E=ON\r\n", false, false);
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF\r\n", false, false);
            }
        }

        /// <summary>
        /// Unchecked collapses the advanced group to a height of 50; checked expands it to 260.
        /// </summary>
        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbAdvSet.Checked)
            {
                grpAdvanSet.Height = 50;
                return;
            }
            grpAdvanSet.Height = 260;
        }

        private void chbEnvTest_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnvTest.Checked)
            {
                grpEnvTest.Height = 190;
            }
            else
            {
                grpEnvTest.Height = 50;
            }
        }

        /// <summary>
        /// The wake-up time field is disabled while run mode is checked and enabled otherwise.
        /// </summary>
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnPPRUN.Checked)
            {
                txtPPWakeupTime.Enabled = false;
            }
            else
            {
                txtPPWakeupTime.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps resend count and relay mode from both being non-zero. A non-zero resend count
        /// forces relay mode to 0 and locks the relay fields. With resend 0, the relay fields open
        /// only when relay mode is non-zero.
        /// </summary>
        private void cmbResendNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbResendNum.SelectedIndex == 0)
            {
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                if (cmbRelayMode.SelectedIndex == 0)
                {
                    txtRelayGID.Enabled = false;
                    txtRelayRule1.Enabled = false;
                    txtRelayRule2.Enabled = false;
                }
            }
            else
            {
                // If this changes the index, cmbRelayMode_SelectedIndexChanged runs and re-enables
                // the sleep buttons and cmbResendNum.
                cmbRelayMode.SelectedIndex = 0;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
            }
        }

        /// <summary>
        /// Reads both rdbtnRssi and rdbtnSNR, so the result is the same whichever one raised the
        /// event. Unchecking chbAdvSet also collapses the advanced group through its own handler.
        /// </summary>
        private void rdbtnRssi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnRssi.Checked || rdbtnSNR.Checked)
            {
                chbAdvSet.Checked = false;
                chbAdvSet.Enabled = false;
            }
            else
            {
                chbAdvSet.Enabled = true;
            }
        }

        private void cmbRelayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRelayMode.SelectedIndex == 0)
            {
                rdbtnPPRUN.Enabled = true;
                rdbtnPPWU.Enabled = true;
                cmbResendNum.Enabled = true;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
            }
            else
            {
                // If this changes the index, cmbResendNum_SelectedIndexChanged runs. With relay
                // mode non-zero it leaves the relay fields enabled, which agrees with the lines
                // below.
                cmbResendNum.SelectedIndex = 0;
                cmbResendNum.Enabled = false;
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                // Forcing run mode disables the wake-up time field through
                // rdbtnPPRUN_CheckedChanged. Both sleep buttons are then locked.
                rdbtnPPRUN.Checked = true;
                rdbtnPPRUN.Enabled = false;
                rdbtnPPWU.Enabled = false;
            }
        }

        /// <summary>
        /// Writes data once, then polls every 100 ms until receivedData is non-empty or more than
        /// timeout + 1000 ms have passed. With the default of 5000, it gives up after just over
        /// 6000 ms. The shared reply fields are cleared first so an earlier reply cannot end the
        /// wait.
        /// </summary>
        public override async Task<string> SendDataAndReceive(Cmd cmd, string data, int timeout = 5000)
        {
            try
            {
                IsRemoteSet = true;
                receivedData = "";
                SCANCMDstr = "";
                WRITEstr = "";
                // The command name goes to sendData, while the raw text in data is what gets
                // written.
                sendData = cmd.ToString();
                CommandSender.Instance.Write(data, false, false);

                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                while (true)
                {
                    if (!string.IsNullOrEmpty(receivedData) || stopwatch.ElapsedMilliseconds > timeout + 1000)
                    {
                        break;
                    }
                    await Task.Delay(100);
                }
                stopwatch.Stop();

                // After a timeout this is still the empty string set above.
                return receivedData;
            }
            finally
            {
                // Resetting IsRemoteSet in finally covers exceptions from Write or the wait; the
                // exception itself still propagates.
                IsRemoteSet = false;
            }


        }

        /// <summary>
        /// Index 1 unlocks every DIO field and then checks four conflicting settings. Each conflict
        /// logs a warning and resets cmbDIO to 0, which re-enters this handler through the else
        /// branch. Each check that passes locks the related control while DIO is on.
        /// </summary>
        private void cmbDIO_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIOADDR.Enabled = cmbDIO.SelectedIndex == 1;
            txtDIOGROUP.Enabled = cmbDIO.SelectedIndex == 1;
            cmbDIINVERT.Enabled = cmbDIO.SelectedIndex == 1;
            txtDITIME.Enabled = cmbDIO.SelectedIndex == 1;
            cmbDIOUART.Enabled = cmbDIO.SelectedIndex == 1;
            cmbDOSAVE.Enabled = cmbDIO.SelectedIndex == 1;
            cmbFDIOPEN.Enabled = cmbDIO.SelectedIndex == 1;
            cmbFDIMODE.Enabled = cmbDIO.SelectedIndex == 1;
            cmbFDIORULEopenclose.Enabled = cmbDIO.SelectedIndex == 1;

            // === countovermode 下拉及输入框 ===
            cmbFDIORULEcountoverDO.Enabled = cmbDIO.SelectedIndex == 1;
            cmbFDIORULEcountblowDO.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIORULEcountovervalue.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIORULEcountstatus.Enabled = cmbDIO.SelectedIndex == 1;

            cmbFDIORULEkey.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL1.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL2.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL3.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL4.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL5.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL6.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL7.Enabled = cmbDIO.SelectedIndex == 1;
            txtFDIOSLAVEALL8.Enabled = cmbDIO.SelectedIndex == 1;

            if (cmbDIO.SelectedIndex == 1)
            {
                if (cmbResendNum.SelectedIndex != 0)
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("ResendNumIO"), TraceType.Warning);
                    // The nested call finishes first; this call then carries on with the next
                    // check.
                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    cmbResendNum.Enabled = false;
                }

                if (cmbAddData.SelectedIndex != 0)
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("AddDataIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    cmbAddData.Enabled = false;
                }

                if (!rdbtnRssiClose.Checked)
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("RssiCloseIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    rdbtnRssiClose.Enabled = false;
                    rdbtnRssi.Enabled = false;
                    rdbtnSNR.Enabled = false;
                }

                // A destination address of 65535 also conflicts with DIO, but passing this check
                // locks nothing.
                if (txtPPDesAddr.Text == "65535")
                {
                    logger.Trace(Localization.LanguageManager.Instance.getLocaltionStr("DesAddrIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
            }
            else
            {
                // Turning DIO off unlocks every control the checks above may have locked.
                cmbResendNum.Enabled = true;
                cmbAddData.Enabled = true;
                rdbtnRssiClose.Enabled = true;
                rdbtnRssi.Enabled = true;
                rdbtnSNR.Enabled = true;
            }
        }

        /// <summary>
        /// Index 0 disables the mode and rule fields and enables cmbDIOUART and cmbDOSAVE; any
        /// other index does the reverse.
        /// </summary>
        private void cmbFDIOPEN_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFDIMODE.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            cmbFDIORULEopenclose.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            cmbFDIORULEcountoverDO.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            cmbFDIORULEcountblowDO.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            txtFDIORULEcountovervalue.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            txtFDIORULEcountstatus.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            cmbFDIORULEkey.Enabled = cmbFDIOPEN.SelectedIndex != 0;
            cmbDIOUART.Enabled = cmbFDIOPEN.SelectedIndex == 0;
            cmbDOSAVE.Enabled = cmbFDIOPEN.SelectedIndex == 0;
        }

        /// <summary>
        /// An index outside 0 to 2 disables every rule field.
        /// </summary>
        private void cmbFDIMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFDIORULEopenclose.Enabled = cmbFDIMODE.SelectedIndex == 0;  // openclosemode
            cmbFDIORULEcountoverDO.Enabled = cmbFDIMODE.SelectedIndex == 1;  // countovermode
            cmbFDIORULEcountblowDO.Enabled = cmbFDIMODE.SelectedIndex == 1;
            txtFDIORULEcountovervalue.Enabled = cmbFDIMODE.SelectedIndex == 1;
            txtFDIORULEcountstatus.Enabled = cmbFDIMODE.SelectedIndex == 1;
            cmbFDIORULEkey.Enabled = cmbFDIMODE.SelectedIndex == 2;        // keymode
        }

        /// <summary>
        /// NODE gives a height of 590 or 409, and LG210 gives 282 or 93. Any other protocol index
        /// leaves the height unchanged.
        /// </summary>
        private void chkFDIOSLAVEALL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFDIOSLAVEALL.Checked)
            {

                if (cmbProtolSelect.SelectedIndex == 1)
                {
                    grpDIO.Height = 590;
                }
                else if (cmbProtolSelect.SelectedIndex == 0)
                {
                    grpDIO.Height = 282;
                }
            }
            else
            {
                if (cmbProtolSelect.SelectedIndex == 1)
                {
                    grpDIO.Height = 409;
                }
                else if (cmbProtolSelect.SelectedIndex == 0)
                {
                    grpDIO.Height = 93;
                }
            }
        }

        /// <summary>
        /// Checked gives 590 for any protocol. Unchecked gives 50 for NODE and 0 for every other
        /// index.
        /// </summary>
        private void chbIO_CheckedChanged(object sender, EventArgs e)
        {
            if (chbIO.Checked)
            {
                grpDIO.Height = 590;
            }
            else
            {
                if (cmbProtolSelect.SelectedIndex == 1)
                {
                    grpDIO.Height = 50;
                }
                else
                {
                    grpDIO.Height = 0;
                }
            }
        }

        /// <summary>
        /// Group number and ID are editable only at index 1.
        /// </summary>
        private void cmbRELAYNET_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRELAYNETGroupNo.Enabled = cmbRELAYNET.SelectedIndex == 1;
            txtRELAYNETId.Enabled = cmbRELAYNET.SelectedIndex == 1;
        }
        //快捷设置
        public override void RemoteSet()
        {

            // Opens the dialog only when the port is open. Index 0 passes LG210 with
            // txtChannel1Rate and cmbChannl1Rate; any other index passes P2P with cmbPPRcbCH and
            // cmbPPRate.
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("串口未打开", TraceType.SPNotOpen);
                return;
            }
            string cmdType;
            string mode;
            string rate;
            if (cmbProtolSelect.SelectedIndex == 0)//LG210
            {
                cmdType = "LG210";
                mode = this.txtChannel1Rate.Text;
                rate = cmbChannl1Rate.Text;
            }
            else
            {
                cmdType = "P2P";
                mode = this.cmbPPRcbCH.Text;
                rate = cmbPPRate.Text;
            }
            int power;
            // Passes 27 when cmbPPPower has more than one item, and 12 otherwise, including when
            // the list is empty.
            if (cmbPPPower.Items.Count > 1)
            {
                power = 27;
            }
            else
            {
                power = 12;
            }
            new frmRemoteSet(this, cmdType, rate, mode, power, logger, 57, 127).ShowDialog();

        }

        //修改设置密码
        private async void btnChangePassword_Click(object sender, EventArgs e)
        {
            using (ChangePassword dg = new ChangePassword())
            {
                // Returns false when a batch is running or the login write returns null. Otherwise
                // it returns true after the new password is written, whatever that write returns.
                // The lambda contains no await, so it runs synchronously.
                dg.OnOk = async () =>
                {
                    if (queryFlag || setFlag)
                    {
                        return false;
                    }
                    else
                    {

                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        SetErrParamNum = 0;
                        setFlag = true;
                        // A null result ends the attempt with setFlag cleared and no new password
                        // sent.
                        var result = CommandSender.Instance.WriteWait(this, "AT+PASSLOGIN=" + dg.OldPassword + "\r\n", false, false);
                        if (result == null)
                        {
                            setFlag = false;
                            return false;
                        }
                        // Queue and counter are reset again between the two writes.
                        if (OrderCmd.lisSendOrders.Count > 0)
                        {
                            OrderCmd.lisSendOrders.Clear();
                        }
                        SetErrParamNum = 0;
                        setFlag = true;
                        // This write's result is not examined; setFlag is cleared right after it.
                        CommandSender.Instance.WriteWait(this, "AT+PASSWRITE=" + dg.NewPassword + "\r\n", false, false);
                        setFlag = false;
                    }
                    return true;
                };
                dg.ShowDialog();
            }
           
               
        }

        //修改锁定时间
        private void btnChangeLockTime_Click(object sender, EventArgs e)
        {
            // Refuses while a batch is running.
            if (queryFlag || setFlag)
            {
                return;
            }
            else
            {

                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                SetErrParamNum = 0;
                setFlag = true;
                // Sends the index plus one: index 2 sends AT+PASSTIME=3, and no selection (-1)
                // sends 0.
                var LockTime = string.Format("{0}", combLockTime.SelectedIndex + 1);
                CommandSender.Instance.WriteWait(this, "AT+PASSTIME=" + LockTime + "\r\n", false, true);
                setFlag = false;
            }
        }

        /// <summary>
        /// Stops the timer if a batch was running, resets SetErrParamNum, empties both shared
        /// lists, sets queryFlag and passes cmd to oc.AddCommand.
        /// </summary>
        public override bool OnWriteCommand(Cmd cmd)
        {

            if (queryFlag || setFlag)
            {
                tmrSendTimer.Enabled = false;
            }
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
            // Runs a tick now instead of waiting for the timer, and that tick's finally re-enables
            // the timer. If the queue is empty at this point, the tick clears queryFlag and
            // setFlag again at once.
            TmrSendTimer_Tick(null, null);


            return true;
        }
    }
}
