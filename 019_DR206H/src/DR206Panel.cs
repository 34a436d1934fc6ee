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
        private IContainer components;
        private Label label20;
        private TextBox txt220RcvTO;
        private Label label21;
        private Label label22;
        private TextBox txt220SendTO;
        private Label label23;
        private Label label24;
        private TextBox txt220SpWaitTime;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private TextBox txt220FreeTime;
        private RadioButton rdbtn220CADOff;
        private RadioButton rdbtn220CADOpen;
        private Label label12;
        private Panel panel2;
        private RadioButton rdbtn220FecOpen;
        private RadioButton rdbtn220FecOff;
        private Label label1;
        private GroupBox grpBasicParam;
        private Label label29;
        private Label label39;        
        private Label label10;
        private Label label3;
        private Label label108;
        private TextBox txtFwVer;
        private TextBox txtDeviceID;
        private TabPage tbPLoraConn;
        private FlowLayoutPanel panelLoraBasic;
        private GroupBox groupBox4;
        private Label label4;
        private GroupBox grp_workMode;
        private RadioButton rdBtnZw;        
        private RadioButton rdBtnTc;
        private Label label7;
        private GroupBox grp_loraParams210;
        private Label label11;
        private RadioButton rdbtnCADClose;
        private RadioButton rdbtnCADOpen;
        private Label lblCAD;   
        private ComboBox cmbPnum;
        private Label lblPchoice;   
        private CheckBox chbdontModify;
        private Label label40;
        private ComboBox cmbChannl2Rate;
        private Label label41;
        private Label label42;
        private ComboBox cmbTranPower1;
        private Label lblPwr;
        private Label label37;
        private ComboBox cmbChannl1Rate;
        private Label label36;
        private Label label35;
        private TextBoxUi txtLoraGateWayID;
        private Label label34;
        private Label label33;
        private GroupBox grp_loraParams220;
        private ComboBox cmbChannel220;
        private Label label9;
        private ComboBox cmbRate220;
        private Label label8;
        private ComboBox cmbTranPow220;
        private Label label6;
        private TextBoxUi txtAppId;
        private Label label5;
        private Label label18;
        private Panel panel3;
        private TabControl tabConn;
        private TabPage tbSystemSet;
        private Label label46;        
        private TextBox cmb220WakeUp;
        private ToolTip toolTip1;
        private Panel panel1;
        private GroupBox groupBox1;
        private ComboBox cmbProtolSelect;
        private Label label2;
        private Timer tmrSendTimer;
        private GroupBox gp_BasicSet;
        private Label label17;
        private GroupBox gp_P_loraParam;
        private Label lblLBT;
        private ComboBox cmbSendChannel;
        private Label lblSendChannel;
        private Label lblRcvChannel;
        private Label label19;   
        private TextBox txtTaAddress;        
        private ComboBox cmbRcvChannel;
        private ComboBox cmbPtoPPwr;
        private Label lblForward;
        private Label lblAddress;
        private CheckBox checkBox1;
        private Label label30;
        private Label lblUpDownDivider;
        private ComboBox cmbPtoPRate;
        private Label lblRate;
        private Label label31;
        private Panel panel5;
        private RadioButton rdbUpDownOpen;
        private RadioButton rdbUpDownClose;
        private Panel panel6;
        private RadioButton rdbtnPToPFECOpen;
        private RadioButton rdbtnPToPFECClose;
        private Panel panel7;
        private RadioButton rdbLBTOpen;
        private RadioButton rdbLBTClose;
        private GroupBox groupBox10;
        private Label label32;
        private TextBox txtSPTimeout;
        private Label label38;
        private ComboBox cmbFlow;
        private Label label43;
        private CheckBox chbE;
        private ComboBox cmbStop;
        private ComboBox cmbData;
        private ComboBox cmbCheck;
        private Label label44;
        private ComboBox cmbBaudRate;
        private Label label45;
        private Label label16;
        private Label label15;
        private TextBox txtWakeupInterval;
        private TextBox txtRepeatInterval;
        private TextBox txtRepeatNo;
        private Panel panel4;
        private RadioButton rdbtnSleepRun;
        private RadioButton rdbtnSleepWu;
        private Label label13;
        private Panel pMSMachine;
        private RadioButton rdbtnMaster;
        private RadioButton rdbtnSlave;
        private Panel panel8;
        private RadioButton rdbMS;
        private RadioButton rdBtnDd;
        private RadioButton rdbtnPtoPTran;
        private Label label14;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private TextBox txtChannel2Rate;
        private TextBox txtChannel1Rate;
        private RadioButton rdbtnVer2;
        private RadioButton rdbtnVer1;
        private Label lblProtolVersion;
        private GroupBox grpPPBasic;
        private Panel pnlInfoLBT;
        private Panel pnlInfoFEC;
        private Panel pnlInfoDesAddr;
        private Panel pnlInfoWakeTime;
        private Label label68;
        private TextBox txtPPSpInterval;
        private Label lblPPSpInterval;
        private ComboBox cmbPPFlowCon;
        private Label lblPPFlowCon;
        private CheckBox chbPPEcho;
        private ComboBox cmbPPStop;
        private ComboBox cmbPPDate;
        private ComboBox cmbPPCheck;
        private Label lblPPCDS;
        private ComboBox cmbPPBaudRate;
        private Label lblPPBaudRate;
        private Label label73;
        private Label label67;
        private Label lblPPLBT;
        private Panel panel11;
        private RadioButton rdbtnPPLBTOpen;
        private RadioButton rdbtnPPLBTClose;
        private ComboBox cmbPPForCoError;
        private Label lblPPForCoError;
        private Label label63;
        private TextBox txtPPDesAddr;
        private Label lblPPDesAddr;
        private ComboBox cmbPPPower;
        private Label lblPPPower;
        private Label lblPPRcvCh;
        private ComboBox cmbPPRate;
        private Label lblPPRate;
        private Label lblMasterSlave;
        private Panel panel10;
        private RadioButton rdbtnPPSlave;
        private RadioButton rdbtnPPMaster;
        private Label label54;
        private TextBox txtPPWakeupTime;
        private Label lblPPWakeupTime;
        private RadioButton rdbtnPPWU;
        private RadioButton rdbtnPPRUN;
        private Label lblPPWorkMode;
        private Label lblFun;
        private Label label58;
        private Panel panel9;
        private RadioButton rdbtnPPMasterSlave;
        private RadioButton rdbtnPPTran;
        private RadioButton rdbtnPPFixPoint;
        private GroupBox grpAdvanSet;
        private Label label57;
        private TextBox txtNoDataRestart;
        private Label label65;
        private ComboBox cmbAddData;
        private TextBox txtRelayRule2;
        private Label label64;
        private TextBox txtRelayRule1;
        private Label label61;
        private Label label60;
        private ComboBox cmbLoRaPack;
        private TextBox txtRelayGID;
        private Label label62;
        private Label label69;
        private Panel panel16;
        private RadioButton rdbtnSendOkOpen;
        private RadioButton rdbtnSendOkClose;
        private Label label70;
        private Panel panel15;
        private RadioButton rdbtnRelayOpen;
        private RadioButton rdbtnRelayClose;
        private Label label71;
        private Panel panel12;
        private RadioButton rdbtnUpDownOpen;
        private RadioButton rdbtnUpDownClose;
        private CheckBox chbAdvSet;
        private Label label72;
        private Label lblResendNum;
        private Label label74;
        private TextBox txtPPSendCh;
        private ComboBox cmbResendNum;
        private GroupBox grpEnvTest;
        private GroupBox groupBox5;
        private Label lblRSSIInten;
        private Label label75;
        private TextBox txtSNR;
        private Label label76;
        private TextBox txtRssi;
        private RadioButton rdbtnSNR;
        private RadioButton rdbtnRssi;
        private RadioButton rdbtnRssiClose;
        private Label label77;
        private CheckBox chbEnvTest;
        private ToolTip toolInfo;
        private Label label53;
        private TextBox cmbPPRcbCH;
        private Panel pnlInfoCh;
        private Panel pnlLG210LBTInfo;
        private Panel pnlLG210InfoFEC;
        private Panel pnlLG220InfoFEC;
        private Panel pnlLG220LBTInfo;
        private ComboBox cmb210WakeUpStyle;
        private TextBox txt210WakeUpData;
        private Label lbl210WakeUpData;
        private Panel pnlProtolVer;
        private Panel pnlDataReTran;
        private ComboBox cmbFec210;
        private GroupBox gpChangeLockTime;
        private Label label105;
        private ComboBox combLockTime;
        private Button btnChangeLockTime;
        private Label lbLockTime;
        private Button btnChangePassword;
        private Label label104;

        public DR206Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            this.orderBuilder = new OrderCmd(logger);
            this.InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // WS_EX_COMPOSITED (0x02000000) makes Windows paint this control and all its
                // children in one buffered pass, bottom to top. It cuts flicker when the many
                // group boxes and tabs are redrawn, at the cost of slower painting.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The port and the receive handler are only released when disposing is true and the
            // designer container exists. A finalizer-driven call skips them, so the shared sender
            // can keep a handler pointing at this panel.
            if (disposing && (this.components != null))
            {
                if (CommandSender.Instance != null)
                {
                    // CommandSender.Instance is shared, so this panel must unsubscribe. Otherwise
                    // the sender keeps a reference to this panel and keeps delivering data to a
                    // disposed control.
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
            // With no sender instance there is nothing to open, and opening the port is skipped
            // without notice.
            if (CommandSender.Instance == null)
            {
                return;
            }

            CommandSender.Instance.Open();
            // The handler is attached only after a successful open. If Open fails quietly, no
            // handler is added, which avoids a dangling subscription.
            if (CommandSender.Instance.IsOpen)
            {
                // Each successful call adds another subscription. Calling OpenPort twice without
                // ClosePort in between delivers every reply twice.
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
            // Removing a handler that was never added is harmless in .NET, so ClosePort is fine
            // even if the open failed.
            CommandSender.Instance.ReceiveHandel -= this.Instance_ReceiveHandel;
        }

        /// <summary>
        /// 向串口发送数据
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // The send timer is stopped first, so a queued automatic command cannot go out
            // alongside a manual one. This happens even when no sender exists.
            tmrSendTimer.Enabled = false;
            if (CommandSender.Instance == null)
            {
                return;
            }

            if (CommandSender.Instance.IsOpen)
            {
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    // A manual send discards the pending command queue. Replies that arrive
                    // afterwards are then not matched against stale queued orders.
                    OrderCmd.lisSendOrders.Clear();
                }
                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                // Nothing is written when the port is closed. Only a trace entry is logged, so the
                // caller gets no error.
                this.logger.Trace("", TraceType.串口未打开);
            }
        }

        /// <summary>
        /// Fills every list with its values and selects the defaults, then restores the saved
        /// "don't modify" option and sets the tooltips. Indices chosen here depend on the item
        /// order built above or set in the designer.
        /// </summary>
        public void UIinit()
        {
            publicFun pf = new publicFun();
            // The channel rate lists get the range 4 to 11, so index 3 later selects the fourth
            // entry of that range.
            pf.cmbInit(4, 11, this.cmbChannl1Rate);
            pf.cmbInit(4, 11, this.cmbChannl2Rate);
            pf.cmbInit(1, 10, this.cmbRate220);
            pf.cmbInit(1, 10, this.cmbPtoPRate);
            pf.cmbInit(1, 12, this.cmbPPRate);

            this.cmbChannel220.Items.Clear();
            // There are 128 channels, 0 to 127, each labelled with its frequency as channel plus
            // 803 MHz. For example, 65 becomes "65(868M)" and 127 becomes "127(930M)".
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
            // The power lists get the range 10 to 22, and the default index 12 set below is their
            // last entry.
            pf.cmbInit( 10, 22, this.cmbTranPower1);
            pf.cmbInit(10, 22, this.cmbTranPow220);
            pf.cmbInit( 10, 22, this.cmbPtoPPwr);
            pf.cmbInit( 10, 22, this.cmbPPPower);
            this.cmbFec210.SelectedIndex = 1;
            // These indices refer to items entered in the designer, so reordering those items
            // changes the defaults silently.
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
            // An empty string means the key is absent, and the checkbox keeps its designer state.
            // Any value other than "True" or "False" (case-insensitive) makes bool.Parse throw a
            // FormatException.
            if (dontmd != "")
            {
                this.chbdontModify.Checked = bool.Parse(dontmd);
            }

            // The channel change handlers are detached while the defaults are set, so that filling
            // in the initial selections does not run their logic. They are attached again below.
            this.cmbChannel220.SelectedIndexChanged -= new EventHandler(this.cmbchannel1_SelectedIndexChanged);
            this.cmbRcvChannel.SelectedIndexChanged -= new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            // The send channel list shares the receive channel handler.
            this.cmbSendChannel.SelectedIndexChanged -= new EventHandler(cmbRcvChannel_SelectedIndexChanged);

            this.rdbtnPtoPTran.Checked = true;
            this.cmbProtolSelect.SelectedIndex = 1;
            this.rdbtnSleepRun.Checked = true;
            this.rdbtnPPRUN.Checked = true;
            this.cmbPtoPRate.SelectedIndex = 9;
            this.cmbPPRate.SelectedIndex = 9;
            // Index 65 is "65(868M)".
            this.cmbRcvChannel.SelectedIndex = 65;
            this.cmbSendChannel.SelectedIndex = 65;
            this.rdbUpDownClose.Checked = true;
            // Index 12 in the 10 to 22 range is the top power entry.
            this.cmbPtoPPwr.SelectedIndex = 12;
            this.cmbPPPower.SelectedIndex = 12;

            this.rdBtnTc.Checked = true;
            this.cmbPnum.SelectedIndex = 0;
            this.cmbChannl1Rate.SelectedIndex = 3;
            this.cmbChannl2Rate.SelectedIndex = 3;
            // Index 72 is "72(875M)".
            this.cmbChannel220.SelectedIndex = 72;
            this.cmbRate220.SelectedIndex = 6;
            this.cmbTranPower1.SelectedIndex = 12;
            this.cmbTranPow220.SelectedIndex = 12;
            // The wake-up style is set to index 0 a second time. This repeats the assignment made
            // above.
            this.cmb210WakeUpStyle.SelectedIndex = 0;
            this.rdbtnPPTran.Checked = true;
            this.rdbtnPPSlave.Checked = true;
            this.rdbtnVer2.Checked = true;
            // Attaching the handlers again here, after detaching them once above, leaves exactly
            // one subscription each. Calling UIinit more than once keeps that count, because each
            // run removes a handler before adding it.
            this.cmbChannel220.SelectedIndexChanged += new EventHandler(this.cmbchannel1_SelectedIndexChanged);
            this.cmbRcvChannel.SelectedIndexChanged += new EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            cmbSendChannel.SelectedIndexChanged += new EventHandler(cmbRcvChannel_SelectedIndexChanged);

            // The tooltip texts are resolved once, from the language active at this point. A later
            // language switch does not update them unless UIinit runs again.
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
            pf.cmbInit(1, 60, this.combLockTime);
            // The lock time list holds 1 to 60, so index 9 selects 10.
            this.combLockTime.SelectedIndex = 9;

        }

    }

}
