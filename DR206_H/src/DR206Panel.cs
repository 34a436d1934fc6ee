/*
 * Hosts the DR206_H configuration panel, which talks to a device through the shared
 * CommandSender.Instance and fills its many combo boxes, radio buttons and text boxes with default
 * values. OpenPort attaches Instance_ReceiveHandel to incoming data only after the port actually
 * opens. ClosePort and Dispose both close the port and detach that handler, so the panel stops
 * receiving data once it is closed or disposed. SendFromUI stops the send timer, clears the shared
 * pending-order list and the query and set flags, and then writes the user's text straight to the
 * port. UIinit fills the lists and selects the defaults, detaching the channel change handlers
 * while it does so.
 */
namespace DR206_H
{
    using ContentCore;
    using ContentCore.Abstracts;
    using ContentCore.Communication;
    using ContentCore.Events;
    using ContentCore.Models;
    using ContentCore.Util;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using UserControls;

    public partial class DR206Panel : BaseContent
    {
        private readonly ISimpleLogger logger;
        private readonly OrderCmd orderBuilder;
        private string scanCommandText = "";
        private string WRITEstr = "";
        private int orderSendNum;//指令发送的次数
        private int SetErrParamNum;//指令错误参数次数统计
        private string receivedData;
        private string sendData;
        private bool IsRemoteSet = false;

        public DR206Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            // The order builder is created with the same logger this panel uses, so both write to
            // one log.
            this.orderBuilder = new OrderCmd(logger);
            this.InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds WS_EX_COMPOSITED (0x02000000), which makes Windows paint this control and
                // all its children with double buffering, cutting flicker on a panel with this
                // many controls.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // The shared sender is touched only on the disposing path: this panel's receive
                // handler is detached and the port is closed if still open, so a disposed panel is
                // not called back with data.
                if (CommandSender.Instance != null)
                {
                    CommandSender.Instance.ReceiveHandel -= this.Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void OpenPort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            // Open may fail to open the port, so the handler is attached only when IsOpen confirms
            // it, and a failed open leaves the panel not listening.
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen)
            {
                CommandSender.Instance.ReceiveHandel += this.Instance_ReceiveHandel;
            }
        }

        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            CommandSender.Instance.Close();
            // The handler is detached after Close, so no further received data reaches this panel.
            CommandSender.Instance.ReceiveHandel -= this.Instance_ReceiveHandel;
        }

        /// <summary>
        /// 向串口发送数据
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // The send timer is stopped before any other check, so a pending timed send does not
            // fire even when no sender exists or the port is closed.
            tmrSendTimer.Enabled = false;
            if (CommandSender.Instance == null)
            {
                return;
            }

            if (CommandSender.Instance.IsOpen)
            {
                // Clearing the static, shared OrderCmd.lisSendOrders drops any queued orders, and
                // both flags are reset before the manual message is written.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                queryFlag = false;
                setFlag = false;
                // The message is written as given, hex selects how the sender treats the text, and
                // the third argument is always false here.
                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                // Only a SPNotOpen trace with empty text is logged; the message is dropped, not
                // queued.
                this.logger.Trace("", TraceType.SPNotOpen);
            }
        }

        public void UIinit()
        {
            publicFun pf = new publicFun();
            // The numbers passed to publicFun.cmbInit differ per box, and every SelectedIndex set
            // later in this method must stay within the number of items it adds, or WinForms
            // throws ArgumentOutOfRangeException.
            pf.cmbInit(4, 11, this.cmbChannl1Rate);
            pf.cmbInit(4, 11, this.cmbChannl2Rate);
            pf.cmbInit(1, 10, this.cmbRate220);
            pf.cmbInit(1, 10, this.cmbPtoPRate);
            pf.cmbInit(1, 12, this.cmbPPRate);

            this.cmbChannel220.Items.Clear();
            // Each of the three channel lists gets the same 128 entries, where index i is labelled
            // with i and i+803 MHz. For example, index 65 shows "65(868M)" and index 72 shows
            // "72(875M)", which are the defaults chosen below.
            for (int i = 0; i <= 127; i++)
            {
                this.cmbChannel220.Items.Add((i.ToString() + "(") + ((i + 803)).ToString() + "M)");
            }
            this.cmbRcvChannel.Items.Clear();
            for (int k = 0; k <= 127; k++)
            {
                this.cmbRcvChannel.Items.Add((k.ToString() + "(") + ((k + 803)).ToString() + "M)");
            }
            this.cmbSendChannel.Items.Clear();
            for (int m = 0; m <= 127; m++)
            {
                this.cmbSendChannel.Items.Add((m.ToString() + "(") + ((m + 803)).ToString() + "M)");
            }
            pf.cmbInit( 10, 22, this.cmbTranPower1);
            pf.cmbInit(10, 22, this.cmbTranPow220);
            pf.cmbInit( 10, 22, this.cmbPtoPPwr);
            pf.cmbInit( 10, 22, this.cmbPPPower);
            // These indices pick defaults by position in each box's item list, so reordering those
            // items changes the defaults.
            this.cmbFec210.SelectedIndex = 1;
            this.cmbBaudRate.SelectedIndex = 7;
            this.cmbCheck.SelectedIndex = 0;
            this.cmbData.SelectedIndex = 1;
            this.cmbStop.SelectedIndex = 0;
            this.cmbFlow.SelectedIndex = 0;

            //透传模式
            this.cmbPPBaudRate.SelectedIndex = 7;
            this.cmbPPCheck.SelectedIndex = 0;
            this.cmbPPDate.SelectedIndex = 1;
            this.cmbPPStop.SelectedIndex = 0;
            this.cmbPPFlowCon.SelectedIndex = 1;
            this.cmbPPForCoError.SelectedIndex = 0;
            this.cmb210WakeUpStyle.SelectedIndex = 0;
            this.chbAdvSet.Checked = false;
            this.chbEnvTest.Checked = false;
            this.cmbResendNum.SelectedIndex = 0;
            this.rdbtnSendOkClose.Checked = true;
            this.rdbtnRelayClose.Checked = true;
            this.txtRelayGID.Text = "1";
            this.txtRelayRule1.Text = "0";
            this.txtRelayRule2.Text = "0";
            this.cmbLoRaPack.SelectedIndex = 3;
            this.cmbAddData.SelectedIndex = 0;
            this.txtNoDataRestart.Text = "60";
            this.txtPPSendCh.Text = "8680";
            this.rdbtnUpDownClose.Checked = true;
            this.rdbtnRssiClose.Checked = true;

            string dontmd= OperateIniFile.ReadInIPara("DR206_H", "dontModify");
            // An empty string counts as no saved value and leaves the checkbox unchanged.
            // Otherwise bool.Parse accepts only True or False text, in any case, and throws on
            // anything else.
            if (dontmd != "")
            {
                this.chbdontModify.Checked = bool.Parse(dontmd);
            }

            // The handlers are detached while defaults are selected, so setting SelectedIndex
            // below does not run the channel change logic. Detaching first also keeps repeated
            // UIinit calls from attaching them twice. Note that cmbSendChannel shares
            // cmbRcvChannel's handler.
            this.cmbChannel220.SelectedIndexChanged -= new EventHandler(this.cmbchannel1_SelectedIndexChanged);
            this.cmbRcvChannel.SelectedIndexChanged -= new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            this.cmbSendChannel.SelectedIndexChanged -= new EventHandler(cmbRcvChannel_SelectedIndexChanged);

            this.rdbtnPtoPTran.Checked = true;
            this.cmbProtolSelect.SelectedIndex = 1;
            this.rdbtnSleepRun.Checked = true;
            this.rdbtnPPRUN.Checked = true;
            this.cmbPtoPRate.SelectedIndex = 9;
            this.cmbPPRate.SelectedIndex = 9;
            this.cmbRcvChannel.SelectedIndex = 65;
            this.cmbSendChannel.SelectedIndex = 65;
            this.rdbUpDownClose.Checked = true;
            this.cmbPtoPPwr.SelectedIndex = 12;
            this.cmbPPPower.SelectedIndex = 12;

            this.rdBtnTc.Checked = true;
            this.cmbPnum.SelectedIndex = 0;
            this.cmbChannl1Rate.SelectedIndex = 3;
            this.cmbChannl2Rate.SelectedIndex = 3;
            this.cmbChannel220.SelectedIndex = 72;
            this.cmbRate220.SelectedIndex = 6;
            this.cmbTranPower1.SelectedIndex = 12;
            this.cmbTranPow220.SelectedIndex = 12;
            this.cmb210WakeUpStyle.SelectedIndex = 0;
            this.rdbtnPPTran.Checked = true;
            this.rdbtnPPSlave.Checked = true;
            this.rdbtnVer2.Checked = true;
            // The handlers are reattached only after all defaults are in place, so from here on
            // user changes to the three channel boxes run them.
            this.cmbChannel220.SelectedIndexChanged += new EventHandler(this.cmbchannel1_SelectedIndexChanged);
            this.cmbRcvChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            cmbSendChannel.SelectedIndexChanged += new EventHandler(cmbRcvChannel_SelectedIndexChanged);

            // Tooltip text comes from localization keys, and INFO_LBT and INFO_FEC are reused
            // across several panels.
            this.toolInfo.SetToolTip(this.pnlLG210LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            this.toolInfo.SetToolTip(this.pnlLG210InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            this.toolInfo.SetToolTip(this.pnlInfoCh, LanguageManager.Instance.getLocaltionStr("INFO_CH"));
            this.toolInfo.SetToolTip(this.pnlLG220LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            this.toolInfo.SetToolTip(this.pnlLG220InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            this.toolInfo.SetToolTip(this.pnlInfoWakeTime, LanguageManager.Instance.getLocaltionStr("INFO_WAKEUP"));
            this.toolInfo.SetToolTip(this.pnlInfoDesAddr, LanguageManager.Instance.getLocaltionStr("INFO_DESADDR"));
            this.toolInfo.SetToolTip(this.pnlInfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            this.toolInfo.SetToolTip(this.pnlInfoLBT, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            this.toolInfo.SetToolTip(this.pnlProtolVer, LanguageManager.Instance.getLocaltionStr("INFO_PROVER"));
            this.toolInfo.SetToolTip(this.pnlDataReTran, LanguageManager.Instance.getLocaltionStr("INFO_DATARETRAN"));
            // combLockTime is filled last and defaults to its tenth item, index 9.
            pf.cmbInit(1, 60, this.combLockTime);
            this.combLockTime.SelectedIndex = 9;

        }

    }

}
