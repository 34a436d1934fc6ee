/*
 * Drives the LG207 settings panel: it sends queued AT commands to the device one at a time, copies
 * query replies into controls, and shows, hides, enables or resizes groups of controls as the user
 * changes protocol, version and mode options. TmrSendTimer_Tick walks the head of the shared
 * OrderCmd.lisSendOrders queue through its status values, one step per tick, and resets queryFlag,
 * setFlag and SetErrParamNum once the queue is empty. While queryFlag is true, the channel and
 * protocol handlers neither prompt nor write, so controls can be filled from replies without side
 * effects. SendDataAndReceive and RemoteSet form a separate path: one writes a command directly
 * and polls receivedData for the reply, the other opens frmRemoteSet with values taken from the
 * current protocol's controls.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Policy;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using UserControls;

namespace LG207
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Steps the order queue as a state machine. Each tick acts on the head order only: it
        /// sends it, resends it, drops it after success, or empties the queue after failure or
        /// timeout. The timer is off for the whole tick, so the 100 ms sleeps and the writes cannot
        /// overlap a later tick. osSuccess and osFailure are never set here; this method only
        /// reacts to them.
        /// </summary>
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {

            // Switched off first and switched back on in finally, so an early return or an
            // exception still leaves the timer running.
            tmrSendTimer.Enabled = false;
            try
            {
                // An empty queue ends the batch. Log the set-failure warning if needed, then reset
                // the shared flags so the change handlers that test queryFlag react to the user
                // again.
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    // The warning is logged once per drained batch and only when the count is
                    // positive. Zero and the reset value -1 log nothing.
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Warning);

                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                   
                    return;
                }
                // Orders run strictly in sequence: nothing behind the head is touched until the
                // head is removed or the queue is cleared.
                orderObject orderObj = OrderCmd.lisSendOrders[0];

                switch (orderObj.orderstatus)
                {
                    // First send of a new head order. orderSendNum is shared by every order, so it
                    // must be reset here. The status changes to osWaitResult before the write, so
                    // the next tick counts resends.
                    case orderStatus.osUnExcuted:
                        orderSendNum = 0;
                        orderObj.orderstatus = orderStatus.osWaitResult;
                        // Blocks the thread that runs the tick for 100 ms before every write, both
                        // here and on resends.
                        Thread.Sleep(100);
                        CommandSender.Instance.Write(orderObj.SentText);
                        break;

                    // A failed order clears the whole queue, unlike a successful one, which removes
                    // only the head order and lets the next order load on the following tick.
                    case orderStatus.osFailure:

                        OrderCmd.lisSendOrders.Clear();
                        break;

                    // Only the head is removed. The next order shows up as osUnExcuted and is sent
                    // on the following tick.
                    case orderStatus.osSuccess:
                        OrderCmd.lisSendOrders.Remove(orderObj);
                        break;

                    // This branch resends the head order up to SentNum more times, once per tick.
                    // For example, with SentNum = 3 there is one write from osUnExcuted plus three
                    // resends, and the order turns osRequestTimeout on the fifth tick.
                    case orderStatus.osWaitResult:
                        if (orderSendNum >= orderObj.SentNum)
                        {
                            orderObj.orderstatus = orderStatus.osRequestTimeout;
                        }
                        else
                        {
                            orderSendNum += 1;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(orderObj.SentText);
                        }
                        break;

                    // A timeout drops every queued order, so nothing after the stuck command is
                    // sent. The log line is the command with CR and LF removed, followed by the
                    // localized suffix. For example, "AT+E=ON\r\n" is logged as "AT+E=ON" plus the
                    // SendTimeout text.
                    case orderStatus.osRequestTimeout:

                        OrderCmd.lisSendOrders.Clear();

                        logger.Trace(orderObj.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The queue is left as it was, and the next tick tries
                // the same head again.
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
                // Re-enabling goes through Invoke, so the timer is turned back on from the panel's
                // own thread whatever thread ran the tick.
                this.Invoke(new MethodInvoker(delegate
                {
                    this.tmrSendTimer.Enabled = true;
                }));
            }
        }
        /// <summary>
        /// Returns the part of a query reply that publicFun.MidStrEx_New extracts, using a
        /// backslash followed by splitstr as the start marker and "OK" as the end marker.
        /// </summary>
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            string strOK = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");//\+LORACH?\rOK
            return strOK;
        }


        /// <summary>
        /// Writes the extracted value into the text box as received, with case preserved.
        /// </summary>
        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            string str = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            tb.Text = str;
        }
        /// <summary>
        /// The whole reply is upper-cased before extraction, so "on" and "On" both match. The
        /// markers are then compared against upper-case text, so splitstr must be given in upper
        /// case. Any value other than ON or OFF leaves the check box unchanged.
        /// </summary>
        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string str = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (str == "ON")
            {
                chb.Checked = true;
            }
            else if (str == "OFF")
            {
                chb.Checked = false;
            }
        }
        /// <summary>
        /// Substring tests on the upper-cased value choose the radio button. "ON" selects rb1 and
        /// "OFF" selects rb2. "NETWOEK_OFF" contains no "ON", so it needs its own test to reach
        /// rb1. "NETWOEK_ON" does contain "ON", so it is excluded from the first test and falls
        /// through to rb2. A value matching none of these leaves both buttons unchanged.
        /// </summary>
        public void ShowRadioButton(RadioButton rb1, RadioButton rb2, string rcv, string splitstr)
        {
            string str = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (str.Contains("NETWOEK_OFF") || (str.Contains("ON") && !str.Contains("NETWOEK_ON")))
            {
                rb1.Checked = true;
            }
            else if (str.Contains("NETWOEK_ON") || str.Contains("OFF"))
            {
                rb2.Checked = true;
            }
        }
        /// <summary>
        /// FindString picks the first item that begins with the extracted text. For example, "9600"
        /// selects index 3 in the baud-rate list. When nothing matches, the index is -1 and the
        /// combo box ends up with no selection.
        /// </summary>
        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string str = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            int index = cmb.FindString(str);
            cmb.SelectedIndex = index;
        }

        /// <summary>
        /// A user change shows MessageBoxEx unless the LG207 "dontModify" ini value is true. An
        /// empty value also shows it. The early return on queryFlag keeps filling from query
        /// replies silent.
        /// </summary>
        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            string str = OperateIniFile.ReadInIPara("LG207", "dontModify");
            publicFun.produModel = "LG207";
            if (str == "")
            {
                new MessageBoxEx().ShowDialog();
                return;
            }
            // Boolean.Parse accepts only true or false text, in any case. That matches what
            // checkBox1_CheckedChanged writes, and any other stored text throws here.
            bool boo = Boolean.Parse(str);
            if (!boo)
            {
                new MessageBoxEx().ShowDialog();
            }
        }
        /// <summary>
        /// Writes the echo command straight to the port and bypasses the order queue.
        /// CheckedChanged also fires when code sets Checked, so ShowCheckBox on this control sends
        /// the matching command as well.
        /// </summary>
        private void chbE_CheckedChanged(object sender, EventArgs e) //选择开启回显或者关闭回显
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (chbE.Checked == true)
            {
                CommandSender.Instance.Write("AT+E=ON" + "\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF" + "\r\n");
            }
        }
        /// <summary>
        /// With this mode checked, the up/down radios and the send channel are disabled. Unchecking
        /// does not re-enable the master/slave and repeat fields; the handler of the newly checked
        /// mode sets them.
        /// </summary>
        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;
            if (rdBtnDd.Checked == true)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }

        /// <summary>
        /// The polarity is the reverse of rdBtnDd and rdbMS: the up/down radios and the send
        /// channel are enabled while this button is checked.
        /// </summary>
        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;
            if (rdbtnPtoPTran.Checked == true)
            {
                rdbtnMaster.Enabled = false;
                rdbtnSlave.Enabled = false;
                txtRepeatNo.Enabled = false;
                txtRepeatInterval.Enabled = false;
                rdbtnSleepWu.Enabled = true;
            }
        }
        /// <summary>
        /// Enables the master/slave and repeat fields and disables SleepWu. It also selects
        /// SleepRun, so the disabled wake-up option is not left as the choice.
        /// </summary>
        private void rdbMS_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownClose.Enabled = rdbUpDownOpen.Enabled = cmbSendChannel.Enabled = !rdbMS.Checked;
            if (rdbMS.Checked == true)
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
        /// UIinit runs first, then the send-channel rule is applied once to the resulting state.
        /// Passing null is fine because the handler ignores its arguments. Finally the
        /// receive-channel tooltip is set from the localized string.
        /// </summary>
        private void LG207Panel_Load(object sender, EventArgs e)
        {
            UIinit();
            rdbUpDownOpen_CheckedChanged(null,null);
            toolTip1.SetToolTip(cmbRcvChannel, LanguageManager.Instance.getLocaltionStr("Channelhint"));
        }

        /// <summary>
        /// When neither radio is checked, cmbSendChannel keeps its current Enabled value.
        /// </summary>
        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)//用endby方式发送，点开 为true可选，关闭为false灰色
        {
            if (rdbUpDownOpen.Checked){
                cmbSendChannel.Enabled = true;
            }
            else if (rdbUpDownClose.Checked){
                cmbSendChannel.Enabled = false;
            }
        }

       
        /// <summary>
        /// Stores "True" or "False" from bool.ToString(), which Boolean.Parse in the channel
        /// handlers reads back.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)//不提示
        {
            OperateIniFile.WriteIniPara("LG207", "dontModify", checkBox1.Checked.ToString());
        }


        /// <summary>
        /// Follows the same rule as cmbchannel1_SelectedIndexChanged: prompt unless "dontModify" is
        /// true, and stay silent while queryFlag is set.
        /// </summary>
        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            string str = OperateIniFile.ReadInIPara("LG207", "dontModify");
            publicFun.produModel = "LG207";
            if (str == "")
            {
                new MessageBoxEx().ShowDialog();
                return;
            }
            bool boo = Boolean.Parse(str);
            if (!boo)
            {
                new MessageBoxEx().ShowDialog();
            }
        }

        /// <summary>
        /// Index 0 shows the LG210 layout, index 1 the node layout, and within each the version
        /// radios pick further groups. After the layout is set, a user-driven change clears the
        /// pending queue and sends the matching AT+LORAPROT command. Any other index changes only
        /// two controls and sends nothing.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hidden up front so every branch starts without it. Only index 0 combined with
            // rdbtnVer2 shows it again.
            grpAdvanSetLG210.Visible = false;
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                txtDeviceID.Enabled = true;
                grp_workMode.Visible = true;
                grp_loraParams210.Visible = true;
                grp_loraParams220.Visible = false;
                gp_BasicSet.Visible = false;
                gp_P_loraParam.Visible = false;
                grpAdvanSet.Visible = false;
                grpEnvTest.Visible = false;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;
                lblProtolVersion.Visible = true;

                groupBox10.Visible = true;
                rdbtnVer1.Visible = true;
                rdbtnVer2.Visible = true;
                pnlProtolVer.Visible=true;
                grpPPBasic.Visible = false;

                // The list is refilled with the nine baud rates while the chosen text is kept. For
                // example, "9600" is found at index 3 and reselected. Text not in the list gives
                // -1, which leaves the combo box with no selection.
                var currentType = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(currentType);
                if (rdbtnVer2.Checked)
                {
                    grpAdvanSetLG210.Visible = true;
                    currentType = cmbBaudRate.Text;
                    cmbBaudRate.Items.Clear();
                    cmbBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                    cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(currentType);
                }
               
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
                grpDIO.Visible = false;
                grpIO210v2.Visible = false;
                var currentType = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(currentType);
                // Version 2 in node mode swaps the basic groups for grpPPBasic, grpAdvanSet,
                // grpEnvTest and grpDIO. rdbtnVer2_CheckedChanged applies the same layout and
                // sizes, so the two must be changed together.
                if (rdbtnVer2.Checked)
                {
                    gp_P_loraParam.Visible = false;
                    gp_BasicSet.Visible = false;
                    groupBox10.Visible = false;
                    grpPPBasic.Visible = true;
                    grpAdvanSet.Visible = true;
                    grpEnvTest.Visible = true;
                    grpDIO.Visible = true;
                    // Fixed pixel layout for the node-mode IO group: 400 px tall, with panelIO at
                    // 298 px and panelIOslave placed at 356 px.
                    grpDIO.Height = 400;
                    panelIO.Height = 298;
                    panelIOslave.Top = 356;
                    currentType = cmbPPBaudRate.Text;
                    cmbPPBaudRate.Items.Clear();
                    cmbPPBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                    cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(currentType);
                }

            }
            else
            {
                // For any other index, only the device ID and groupBox10 change; every other group
                // keeps its previous visibility.
                txtDeviceID.Enabled = false;
                groupBox10.Visible = true;
            }
            // Only user changes reach the device. Pending orders are dropped even when the port
            // turns out to be closed, so a half-finished batch never runs after the protocol
            // switch.
            if (!queryFlag && CommandSender.Instance != null)
            {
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
                    // Index 0 sends LG210 and index 1 sends NODE. RemoteSet labels every non-zero
                    // index "P2P" instead.
                    CommandSender.Instance.Write("AT+LORAPROT=LG210" + "\r\n");
                }
                else if (cmbProtolSelect.SelectedIndex == 1)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=NODE" + "\r\n");
                }
            }
        }

        /// <summary>
        /// The wake-up interval can be edited only while SleepWu is checked.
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
        /// Only the checked state does anything here. Index 1 restores the basic node groups and
        /// hides the version-2 ones. Index 0 hides the LG210 advanced group. In both cases the baud
        /// list is refilled while the selection is kept.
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
                var currentType = cmbPPBaudRate.Text;
                cmbPPBaudRate.Items.Clear();
                cmbPPBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(currentType);
            }
            if (rdbtnVer1.Checked && cmbProtolSelect.SelectedIndex == 0)
            {
                grpAdvanSetLG210.Visible = false;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;
                var currentType = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(currentType);
            }
        }

        /// <summary>
        /// Mirrors the version-2 branches of cmbProtolSelect_SelectedIndexChanged for each protocol
        /// index. The sizes and group lists must match that handler.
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
                var currentType = cmbPPBaudRate.Text;
                cmbPPBaudRate.Items.Clear();
                cmbPPBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbPPBaudRate.SelectedIndex = cmbPPBaudRate.Items.IndexOf(currentType);
            }
            if (rdbtnVer2.Checked && cmbProtolSelect.SelectedIndex == 0)
            {
                grpAdvanSetLG210.Visible = true;
                grpDIO.Visible = false;
                grpIO210v2.Visible = true;
                var currentType = cmbBaudRate.Text;
                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.AddRange(new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" });
                cmbBaudRate.SelectedIndex = cmbBaudRate.Items.IndexOf(currentType);
            }
        }

        /// <summary>
        /// The master and slave choices and their label are visible only while master/slave mode is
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
        /// Sends the same AT+E command as chbE_CheckedChanged and follows the same checks: silent
        /// when there is no sender, a logged SPNotOpen when the port is closed.
        /// </summary>
        private void chbPPEcho_CheckedChanged(object sender, EventArgs e)
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            if (chbPPEcho.Checked == true)
            {
                CommandSender.Instance.Write("AT+E=ON" + "\r\n");
            }
            else
            {
                CommandSender.Instance.Write("AT+E=OFF" + "\r\n");
            }
        }

        /// <summary>
        /// Collapses the advanced group to 50 px when unchecked and expands it to 260 px when
        /// checked.
        /// </summary>
        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbAdvSet.Checked)
            {
                grpAdvanSet.Height = 50;
            }
            else
                grpAdvanSet.Height = 260;
        }

        /// <summary>
        /// Expands the environment-test group to 190 px when checked and collapses it to 50 px
        /// otherwise.
        /// </summary>
        private void chbEnvTest_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnvTest.Checked)
            {
                grpEnvTest.Height = 190;
            }
            else
                grpEnvTest.Height = 50;
        }

        /// <summary>
        /// The wake-up time can be edited only when RUN is not selected.
        /// </summary>
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnPPRUN.Checked)
            {
                txtPPWakeupTime.Enabled = false;
            }
            else
                txtPPWakeupTime.Enabled = true;
        }

        /// <summary>
        /// Resend count and relay mode exclude each other. At count index 0, the relay fields are
        /// enabled unless relay mode is also 0. Any other count forces relay mode to 0. If that
        /// changes the mode, cmbRelayMode_SelectedIndexChanged runs and re-enables RUN, WU and this
        /// combo box.
        /// </summary>
        private void cmbResendNum_SelectedIndexChanged(object sender, EventArgs e)//继电器模式不可选 次数不为0 灰色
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
                cmbRelayMode.SelectedIndex = 0;
                txtRelayGID.Enabled = false;
                txtRelayRule1.Enabled = false;
                txtRelayRule2.Enabled = false;
            }
        }

        /// <summary>
        /// Choosing RSSI or SNR unchecks and locks the advanced option. Unchecking it also
        /// collapses grpAdvanSet to 50 px through chbAdvSet_CheckedChanged.
        /// </summary>
        private void rdbtnRssi_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnRssi.Checked == true || rdbtnSNR.Checked == true)
            {
                chbAdvSet.Checked = false;
                chbAdvSet.Enabled = false;//添加snr rssi灰色
            }
            else
                chbAdvSet.Enabled = true;

        }
        /// <summary>
        /// Example with index 2: the resend count is forced to 0 and locked, the relay fields open,
        /// and RUN is selected and locked. Selecting RUN disables txtPPWakeupTime through
        /// rdbtnPPRUN_CheckedChanged.
        /// </summary>
        private void cmbRelayMode_SelectedIndexChanged(object sender, EventArgs e)//继电器为LBT mode RUN WU开关选项灰色不可，次数归0 灰色 点左按钮为ture可选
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
                cmbResendNum.SelectedIndex = 0;
                cmbResendNum.Enabled = false;
                txtRelayGID.Enabled = true;
                txtRelayRule1.Enabled = true;
                txtRelayRule2.Enabled = true;
                rdbtnPPRUN.Checked = true;
                rdbtnPPRUN.Enabled = false;
                rdbtnPPWU.Enabled = false;
            }
        }
        /// <summary>
        /// Writes data directly, outside the order queue, then polls every 100 ms until
        /// receivedData is non-empty. The wait gives up once more than timeout plus 1000 ms has
        /// passed; with the default 5000 that is just over 6 s, and the result is then an empty
        /// string. IsRemoteSet stays true for the whole exchange and is reset in finally even if
        /// Write throws. The exception still reaches the caller.
        /// </summary>
        public override async Task<string> SendDataAndReceive(Cmd cmd, string data, int timeout = 5000)
        {
            try
            {
                IsRemoteSet = true;
                // The buffers are cleared before the write, so a reply left over from an earlier
                // command cannot end the wait early.
                receivedData = "";
                SCANCMDstr = "";
                WRITEstr = "";
                sendData = cmd.ToString();
                CommandSender.Instance.Write(data);

                var timerStopwatch = new Stopwatch();
                timerStopwatch.Start();
                while (true)
                {
                    if (!string.IsNullOrEmpty(receivedData) || timerStopwatch.ElapsedMilliseconds > timeout + 1000)
                        break;

                    await Task.Delay(100);
                }
                timerStopwatch.Stop();

                return receivedData;
            }
            finally
            {
                IsRemoteSet = false;
            }
        }

        /// <summary>
        /// Index 1 enables every DIO field, then checks four conditions: resend count 0, add-data
        /// 0, RSSI closed, and a destination address other than "65535". Each one that fails logs
        /// its own warning and sets the index back to 0. That re-runs this handler, which disables
        /// the DIO fields and unlocks the other options.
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

            // When a check passes, the option it checked is locked, so it cannot be changed while
            // DIO is on.
            if (cmbDIO.SelectedIndex == 1)
            {
                if (cmbResendNum.SelectedIndex != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("ResendNumIO"), TraceType.Warning);

                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    cmbResendNum.Enabled = false;
                }

                if (cmbAddData.SelectedIndex != 0)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("AddDataIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    cmbAddData.Enabled = false;
                }

                if (!rdbtnRssiClose.Checked)
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("RssiCloseIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
                else
                {
                    rdbtnRssiClose.Enabled = false;
                    rdbtnRssi.Enabled = false;
                    rdbtnSNR.Enabled = false;
                }

                if (txtPPDesAddr.Text == "65535")
                {
                    logger.Trace(LanguageManager.Instance.getLocaltionStr("DesAddrIO"), TraceType.Warning);
                    cmbDIO.SelectedIndex = 0;
                }
            }
            else
            {
                cmbResendNum.Enabled = true;
                cmbAddData.Enabled = true;
                rdbtnRssiClose.Enabled = true;
                rdbtnRssi.Enabled = true;
                rdbtnSNR.Enabled = true;
            }
        }

        /// <summary>
        /// Opening FDIO enables every rule control together and locks UART and DO save; index 0
        /// does the reverse. cmbFDIMODE_SelectedIndexChanged narrows the rule controls only when
        /// the mode itself changes.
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
        /// Index 0 enables only cmbFDIORULEopenclose, index 1 the four count controls, and index 2
        /// cmbFDIORULEkey. Any other index disables all of them.
        /// </summary>
        private void cmbFDIMODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFDIORULEopenclose.Enabled = cmbFDIMODE.SelectedIndex == 0;
            cmbFDIORULEcountoverDO.Enabled = cmbFDIMODE.SelectedIndex == 1;
            cmbFDIORULEcountblowDO.Enabled = cmbFDIMODE.SelectedIndex == 1;
            txtFDIORULEcountovervalue.Enabled = cmbFDIMODE.SelectedIndex == 1;
            txtFDIORULEcountstatus.Enabled = cmbFDIMODE.SelectedIndex == 1;
            cmbFDIORULEkey.Enabled = cmbFDIMODE.SelectedIndex == 2;
        }

        /// <summary>
        /// Heights depend on the protocol: 590 or 409 px for index 1, and 282 or 93 px for index 0,
        /// checked or not. Other indexes keep the current height.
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
        /// Checked always gives 590 px, whatever the protocol. Unchecked collapses to 50 px in node
        /// mode and to 0 otherwise.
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
        /// The group number and ID can be edited only at relay-net index 1.
        /// </summary>
        private void cmbRELAYNET_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtRELAYNETGroupNo.Enabled = cmbRELAYNET.SelectedIndex == 1;
            txtRELAYNETId.Enabled = cmbRELAYNET.SelectedIndex == 1;
        }
        /// <summary>
        /// Collects protocol, rate and channel from the controls of the current protocol and opens
        /// frmRemoteSet as a modal dialog. Nothing is opened if the port is closed.
        /// </summary>
        public override void RemoteSet()
        {
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("串口未打开", TraceType.SPNotOpen);
                return;
            }

            string loraProt, rate220, channel210;
            // Index 0 reads the LG210 controls. Every other index is treated as "P2P" and reads
            // the node-mode controls.
            if (cmbProtolSelect.SelectedIndex == 0)
            {
                loraProt = "LG210";
                channel210 = txtChannel1Rate.Text;
                rate220 = cmbChannl1Rate.Text;
            }
            else
            {
                loraProt = "P2P";
                channel210 = cmbPPRcbCH.Text;
                rate220 = cmbPPRate.Text;

            }
            int maxpower;
            // The power limit passed to the dialog depends only on how many entries cmbPPPower
            // holds: 27 for more than one, 12 otherwise.
            if (cmbPPPower.Items.Count > 1)
            {
                maxpower = 27;
            }
            else
            {
                maxpower = 12;
            }
            var remote = new frmRemoteSet(this, loraProt, rate220, channel210, maxpower, logger, 0, 127);
            remote.ShowDialog();
        }

    }
}
