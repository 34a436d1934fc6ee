using System;
using System.Threading;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;

namespace L101_L_H20
{
    /// <summary>
    /// The send timer, the reply helpers and the control handlers the designer wires. Where the
    /// LG206-L-H20 panel has the same member, this follows it.
    /// </summary>
    public partial class WH_L101_LPanel : BaseContent
    {
        public static bool queryFlag, setFlag;

        #region 发送定时器
        private void TmrSendTimer_Tick(object sender, EventArgs e)
        {
            // Stopped while a tick runs; the direct calls from the reply path cannot overlap it.
            tmrSendTimer.Enabled = false;
            try
            {
                if (OrderCmd.lisSendOrders.Count == 0)
                {
                    if (SetErrParamNum > 0)
                    {
                        logger.Trace(LanguageManager.Instance.getLocaltionStr("SetFail"), TraceType.Error);
                    }
                    SetErrParamNum = -1;
                    queryFlag = false;
                    setFlag = false;
                }
                else
                {
                    orderObject order = OrderCmd.lisSendOrders[0];
                    switch (order.orderstatus)
                    {
                        case orderStatus.osUnExcuted:
                            orderSendNum = 0;
                            order.orderstatus = orderStatus.osWaitResult;
                            Thread.Sleep(100);
                            CommandSender.Instance.Write(order.SentText);
                            break;
                        case orderStatus.osSuccess:
                            OrderCmd.lisSendOrders.Remove(order);
                            break;
                        case orderStatus.osWaitResult:
                            // Written once, then resent on each tick until SentNum resends; the
                            // tick after that reports the timeout.
                            if (orderSendNum >= order.SentNum)
                            {
                                order.orderstatus = orderStatus.osFailure;
                            }
                            else
                            {
                                orderSendNum++;
                                Thread.Sleep(100);
                                CommandSender.Instance.Write(order.SentText);
                            }
                            break;
                        case orderStatus.osFailure:
                            OrderCmd.lisSendOrders.Clear();
                            logger.Trace(order.SentText.Replace("\r", "").Replace("\n", "") + LanguageManager.Instance.getLocaltionStr("SendTimeout"), TraceType.Error);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex.Message, TraceType.Error);
            }
            finally
            {
                Invoke(new MethodInvoker(() =>
                {
                    tmrSendTimer.Enabled = true;
                }));
            }
        }
        #endregion

        #region 查询参数反显
        public string ParseQueryRcv(string rcv, string splitstr)
        {
            return publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
        }

        public void ShowTextBox(TextBox tb, string rcv, string splitstr)
        {
            tb.Text = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
        }

        public void ShowCheckBox(CheckBox chb, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv.ToUpper(), "\\" + splitstr, "OK");
            if (subStr == "ON")
            {
                chb.Checked = true;
            }
            else if (subStr == "OFF")
            {
                chb.Checked = false;
            }
        }

        public void ShowCombox(ComboBox cmb, string rcv, string splitstr)
        {
            string subStr = publicFun.MidStrEx_New(rcv, "\\" + splitstr, "OK");
            cmb.SelectedIndex = cmb.FindString(subStr);
        }
        #endregion

        #region 界面事件
        private void L101_L_H20Panel_Load(object sender, EventArgs e)
        {
            UIinit();
            rdbUpDownOpen_CheckedChanged(null, null);
            toolTip1.SetToolTip(cmbRcvChannel, LanguageManager.Instance.getLocaltionStr("Channelhint"));
        }

        /// <summary>
        /// Shows the groups of the chosen protocol and, when not querying, writes it to the module.
        /// </summary>
        private void cmbProtolSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbProtolSelect.SelectedIndex;
            txtDeviceID.Enabled = index == 0 || index == 1;
            grp_workMode.Visible = grp_loraParams210.Visible = index == 0;
            grp_loraParams220.Visible = grpBasicParam.Visible = index == 1;
            lblProtolVersion.Visible = rdbtnVer1.Visible = rdbtnVer2.Visible = index == 2;
            rdbtnVer1_CheckedChanged(null, null);
            if (!queryFlag)
            {
                if (CommandSender.Instance == null) return;
                if (!CommandSender.Instance.IsOpen)
                {
                    logger.Trace("", TraceType.SPNotOpen);
                    return;
                }
                if (index == 0)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=LG210\r\n");
                }
                else if (index == 1)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=LG220\r\n");
                }
                else if (index == 2)
                {
                    CommandSender.Instance.Write("AT+LORAPROT=NODE\r\n");
                }
            }
        }

        /// <summary>
        /// NODE version 1 (PROTSEL 0) uses the node groups and the shared serial group, version 2
        /// the PP groups with their own serial settings, advanced settings and the signal test.
        /// </summary>
        private void rdbtnVer1_CheckedChanged(object sender, EventArgs e)
        {
            bool node = cmbProtolSelect.SelectedIndex == 2;
            gp_BasicSet.Visible = gp_P_loraParam.Visible = node && rdbtnVer1.Checked;
            grpPPBasic.Visible = grpAdvanSet.Visible = grpEnvTest.Visible = node && rdbtnVer2.Checked;
            groupBox10.Visible = !(node && rdbtnVer2.Checked);
        }

        private void rdbtnVer2_CheckedChanged(object sender, EventArgs e)
        {
            rdbtnVer1_CheckedChanged(sender, e);
        }

        private void cmbRcvChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (queryFlag)
            {
                return;
            }
            string dontModify = OperateIniFile.ReadInIPara("LG101LH20", "dontModify");
            publicFun.produModel = "LG101LH20";
            if (dontModify == "" || !bool.Parse(dontModify))
            {
                MessageBoxEx messageBoxEx = new MessageBoxEx();
                messageBoxEx.ShowDialog();
            }
        }

        private void cmbchannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbRcvChannel_SelectedIndexChanged(sender, e);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            OperateIniFile.WriteIniPara("LG101LH20", "dontModify", checkBox1.Checked.ToString());
        }

        private void chbE_CheckedChanged(object sender, EventArgs e)
        {
            WriteEcho(chbE.Checked);
        }

        private void chbPPEcho_CheckedChanged(object sender, EventArgs e)
        {
            WriteEcho(chbPPEcho.Checked);
        }

        /// <summary>
        /// The echo switch is written straight to the port, outside the order queue.
        /// </summary>
        private void WriteEcho(bool on)
        {
            if (CommandSender.Instance == null) return;
            if (!CommandSender.Instance.IsOpen)
            {
                logger.Trace("", TraceType.SPNotOpen);
                return;
            }
            CommandSender.Instance.Write(on ? "AT+E=ON\r\n" : "AT+E=OFF\r\n");
        }

        private void rdBtnDd_CheckedChanged(object sender, EventArgs e)
        {
            // FP mode has no up/down split and no send channel; SetParam sends them only in TRANS.
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = !rdBtnDd.Checked;
        }

        private void rdbtnPtoPTran_CheckedChanged(object sender, EventArgs e)
        {
            rdbUpDownOpen.Enabled = rdbUpDownClose.Enabled = cmbSendChannel.Enabled = rdbtnPtoPTran.Checked;
        }

        private void rdbUpDownOpen_CheckedChanged(object sender, EventArgs e)
        {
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
        /// The version 2 times, as SetParam needs them: idle time and receive timeout in LR and
        /// LSR, wake-up interval in LR and WU, LR wake idle time in LR.
        /// </summary>
        private void rdbtnPPRUN_CheckedChanged(object sender, EventArgs e)
        {
            txtPPFreeTime.Enabled = txtPPRcvTimeOut.Enabled = rdbtnPPLR.Checked || rdbtnPPLSR.Checked;
            txtPPWakeupTime.Enabled = rdbtnPPLR.Checked || rdbtnPPWU.Checked;
            txtPPSendTimeout.Enabled = rdbtnPPLR.Checked;
        }

        private void rdbtnPPMasterSlave_CheckedChanged(object sender, EventArgs e)
        {
            // Master or slave is sent only in MS mode.
            rdbtnPPMaster.Enabled = rdbtnPPSlave.Enabled = rdbtnPPMasterSlave.Checked;
        }

        private void chbAdvSet_CheckedChanged(object sender, EventArgs e)
        {
            // The advanced block is sent only while this box is ticked.
            foreach (Control control in grpAdvanSet.Controls)
            {
                if (control != chbAdvSet) control.Enabled = chbAdvSet.Checked;
            }
            if (chbAdvSet.Checked)
            {
                rdbtnUpDownClose_CheckedChanged(null, null);
                rdbtnQuickLowClose_CheckedChanged(null, null);
                rdbtnRelayClose_CheckedChanged(null, null);
            }
        }

        private void rdbtnUpDownClose_CheckedChanged(object sender, EventArgs e)
        {
            txtPPSendCh.Enabled = chbAdvSet.Checked && rdbtnUpDownOpen.Checked;
        }

        private void rdbtnQuickLowClose_CheckedChanged(object sender, EventArgs e)
        {
            txtLowData.Enabled = cmbPdata.Enabled = chbAdvSet.Checked && rdbtnQuickLowOpen.Checked;
        }

        /// <summary>
        /// The relay group and rules are sent only with the relay on and no resends.
        /// </summary>
        private void rdbtnRelayClose_CheckedChanged(object sender, EventArgs e)
        {
            txtRelayGID.Enabled = txtRelayRule1.Enabled = txtRelayRule2.Enabled = chbAdvSet.Checked && rdbtnRelayOpen.Checked && cmbResendNum.SelectedIndex == 0;
        }

        private void cmbResendNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            rdbtnRelayClose_CheckedChanged(sender, e);
        }

        private void chbEnvTest_CheckedChanged(object sender, EventArgs e)
        {
            // The test type is sent only while the environment test is ticked.
            rdbtnRssiClose.Enabled = rdbtnRssi.Enabled = rdbtnSNR.Enabled = chbEnvTest.Checked;
        }

        private void rdbtnRssi_CheckedChanged(object sender, EventArgs e)
        {
            // The advanced block is sent only while the signal test is off.
            chbAdvSet.Enabled = rdbtnRssiClose.Checked;
        }
        #endregion
    }
}
