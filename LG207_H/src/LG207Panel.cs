/*
 * A settings panel built on BaseContent that shares one serial link, CommandSender.Instance, with
 * a static pending-order list in OrderCmd. OpenPort subscribes Instance_ReceiveHandel to the link
 * once the link is open. ClosePort and Dispose close the link and unsubscribe the handler.
 * SendFromUI writes a raw message only while the link is open, and first drops any queued orders
 * and both static flags. UIinit fills the channel, rate and power combo boxes, then applies
 * defaults while the channel handlers are detached. It needs the controls that InitializeComponent
 * creates, so it must run after the constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using Timer = System.Windows.Forms.Timer;

namespace LG207_H
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Shared with the OrderCmd built in the constructor. SendFromUI also uses it for the
        /// SPNotOpen trace.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Built in the constructor with this panel's logger, so both write to the same log.
        /// </summary>
        private readonly OrderCmd oc;
        private int orderSendNum;
        private int SetErrParamNum;
        private bool IslinkageOn;
        private string receivedData = "", sendData = "";
        private bool IsRemoteSet = false;
        /// <summary>
        /// Static, so one pair of values is shared by every LG207Panel instance. SendFromUI sets
        /// both to false whenever it writes to an open link.
        /// </summary>
        public static bool queryFlag, setFlag;

        /// <summary>
        /// The logger is assigned before OrderCmd is created, so both hold the same instance.
        /// InitializeComponent only builds the controls; the item lists and defaults come from
        /// UIinit, which must be called afterwards.
        /// </summary>
        public LG207Panel(ISimpleLogger logger)
        {
            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this window and all its children bottom-to-top in
        /// one off-screen pass. This reduces flicker when many nested controls redraw at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams para = base.CreateParams;
                para.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return para;
            }
        }

        /// <summary>
        /// The link is torn down only when disposing is true and components is not null. Otherwise
        /// only base.Dispose runs, and the handler and the open link are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                if (CommandSender.Instance != null)
                {
                    // The handler is unsubscribed before the link is closed, so no receive
                    // callback can reach this panel while it is being disposed.
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen == true)
                    {
                        // This closes the shared singleton link itself, not a per-panel copy, so
                        // any other user of CommandSender.Instance also sees it closed.
                        CommandSender.Instance.Close();
                    }
                }

                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #region componentUI
        /// <summary>
        /// This container is disposed in Dispose, and its null check also decides whether the link
        /// teardown runs there.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        private UserControls.TextBoxUi txtLoraGateWayID;
        private Label label34;
        private Label label33;
        private GroupBox grp_loraParams220;
        private ComboBox cmbChannel220;
        private Label label9;
        private ComboBox cmbRate220;
        private Label label8;
        private ComboBox cmbTranPow220;
        private Label label6;
        private UserControls.TextBoxUi txtAppId;
        private Label label5;
        private Label label18;
        private Panel panel3;
        private TabControl tabConn;
        private TabPage tbSystemSet;
        private Panel panel1;
        private GroupBox groupBox1;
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
        private Label label46;
        private TextBox cmb220WakeUp;
        private ToolTip toolTip1;
        private ComboBox cmbProtolSelect;
        private Label label2;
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
        private TextBox txtRelayGID;
        private Label lblRelayGID;
        private Label label69;
        private Panel panel16;
        private RadioButton rdbtnSendOkOpen;
        private RadioButton rdbtnSendOkClose;
        private Label lblRelayMode;
        private CheckBox chbAdvSet;
        private Label lblResendNum;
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
        private ComboBox cmbRelayMode;
        private GroupBox grpDIO;
        private CheckBox chbIO;
        private GroupBox grpAdvanSetLG210;
        private ComboBox cmbRELAYNET;
        private TextBox txtRELAYNETId;
        private Label lblRELAYNETId;
        private TextBox txtRELAYNETGroupNo;
        private Label lblRELAYNETGroupNo;
        private Label lblRELAYNET;
        private CheckBox chbAdvSetLG210;
        private Label label55;
        private Label label56;
        private Panel panelIO;
        private Panel pnlDIOUART;
        private Panel pnlFDIORULEcountstatus;
        private ComboBox cmbFDIORULEkey;
        private Label lblFDIORULEkey;
        private ComboBox cmbFDIORULEcountblowDO;
        private Label lblFDIORULEcountblowDO;
        private ComboBox cmbFDIORULEcountoverDO;
        private Label lblFDIORULEcountoverDO;
        private Label lblFDIORULEcountovervaluerange;
        private TextBox txtFDIORULEcountovervalue;
        private Label lblFDIORULEcountovervalue;
        private TextBox txtFDIORULEcountblow;
        private TextBox txtFDIORULEcountover;
        private ComboBox cmbDOSAVE;
        private Label lblDOSAVE;
        private ComboBox cmbDIOUART;
        private Label lblDIOUART;
        private ComboBox cmbDIINVERT;
        private Panel pnlDIOGROUP;
        private Label lblDIOGROUPhint;
        private TextBox txtDIOGROUP;
        private Label lblDIOGROUP;
        private ComboBox cmbDIO;
        private Panel pnlDIOADDR;
        private Label lblFDIORULEcountstatusrange;
        private TextBox txtFDIORULEcountstatus;
        private Label lblFDIORULEcountstatus;
        private Label lblFDIORULEcount;
        private Label label74;
        private ComboBox cmbFDIORULEopenclose;
        private Label lblFDIORULEopenclose;
        private Label lblDIOADDRhint;
        private TextBox txtDIOADDR;
        private Label lblDIOADDR;
        private ComboBox cmbFDIOPEN;
        private Label lblFDIOPEN;
        private ComboBox cmbFDIMODE;
        private Label lblFDIMODE;
        private Label label86;
        private TextBox txtDITIME;
        private Label lblDITIME;
        private Label lblDIINVERT;
        private Label lblDIO;
        private Panel panelIOslave;
        private CheckBox chbFDIOSLAVEALL8;
        private CheckBox chbFDIOSLAVEALL6;
        private CheckBox chbFDIOSLAVEALL4;
        private CheckBox chbFDIOSLAVEALL2;
        private CheckBox chbFDIOSLAVEALL7;
        private CheckBox chbFDIOSLAVEALL5;
        private CheckBox chbFDIOSLAVEALL3;
        private CheckBox chbFDIOSLAVEALL1;
        private TextBox txtFDIOSLAVEALL8;
        private TextBox txtFDIOSLAVEALL7;
        private TextBox txtFDIOSLAVEALL6;
        private TextBox txtFDIOSLAVEALL5;
        private TextBox txtFDIOSLAVEALL4;
        private TextBox txtFDIOSLAVEALL3;
        private TextBox txtFDIOSLAVEALL2;
        private TextBox txtFDIOSLAVEALL1;
        private Panel pnlFDIOSLAVEALL;
        private CheckBox chkFDIOSLAVEALL;
        private ComboBox cmbFec210;
        private ComboBox cmbFec220;
        private GroupBox grpIO210v2;
        private CheckBox checkBox11;
        private Label label85;
        private TextBox txtDIOADDR210;
        private Label label87;
        private Panel pnlDIOADDR210;
        private Label label60;
        private ComboBox cmbLoRaPack;
        private Label label101;
        private GroupBox gpChangeLockTime;
        private Label label105;
        private ComboBox combLockTime;
        private Button btnChangeLockTime;
        private Label lbLockTime;
        private Button btnChangePassword;
        private Label label104;

        #endregion

        #region port

        /// <summary>
        /// With no sender instance this returns without doing anything. The handler is attached
        /// only if Open actually left the link open, so a failed open adds no subscription.
        /// </summary>
        public override void OpenPort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen == true)
            {
                // Each call that finds the link open after Open adds this subscription. ClosePort
                // or Dispose removes it.
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }

        /// <summary>
        /// The order is reversed from OpenPort: the link is closed first and the handler removed
        /// second. A null instance makes this a no-op.
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }

            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        /// <summary>
        /// A manual message sent from the UI replaces any automatic sequence. The timer is stopped,
        /// the queued orders are cleared and the query/set flags are reset, and only then is msg
        /// written. hex is passed through unchanged, and the third Write argument is always false
        /// here.
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // The send timer is disabled before any check. A null sender or a closed link
            // therefore still stops timed sending, even though nothing is written.
            tmrSendTimer.Enabled = false;
            if (CommandSender.Instance == null)
            {
                return;
            }

            if (CommandSender.Instance.IsOpen == true)
            {
                // OrderCmd.lisSendOrders is static, so clearing it drops orders queued from any
                // panel instance, not just this one.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                // Both flags are reset only on the open-link path. When the link is closed they
                // keep their values, and so do the queued orders.
                queryFlag = false;
                setFlag = false;

                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                // A closed link sends nothing and keeps the pending orders. Only an SPNotOpen
                // trace with an empty message is logged.
                logger.Trace("", TraceType.SPNotOpen);
            }
        }

        #endregion

        #region receiveData

        /// <summary>
        /// Both buffers start as empty strings.
        /// </summary>
        private string SCANCMDstr = "";
        private string WRITEstr = "";

        #endregion

        #region UI

        /// <summary>
        /// Fills the item lists, then selects the defaults. cmbChannel220, cmbRcvChannel and
        /// cmbSendChannel have their handlers removed while the defaults are set, so selecting a
        /// default does not run channel logic. The handlers are added back at the end. One removal
        /// paired with one addition keeps the subscription count unchanged if UIinit is called more
        /// than once.
        /// </summary>
        public void UIinit()
        {
            publicFun pf = new publicFun();
            pf.cmbInit(4, 11, cmbChannl1Rate);
            pf.cmbInit(4, 11, cmbChannl2Rate);
            pf.cmbInit(1, 10, cmbRate220);
            pf.cmbInit(1, 10, cmbPtoPRate);
            pf.cmbInit(1, 12, cmbPPRate);
            cmbChannel220.Items.Clear();

            // Adds 128 entries for channels 0 to 127. Each is labeled with the channel and
            // channel+803 with an M suffix; for example, index 72 becomes "72(875M)".
            for (int i = 0; i <= 127; i++)
            {
                cmbChannel220.Items.Add(i.ToString() + "(" + (i + 803).ToString() + "M)");
            }
            
            cmbRcvChannel.Items.Clear();
            // Only channels 57 to 127 are offered here, 71 entries. SelectedIndex n therefore
            // means channel n+57; for example, the default index 8 is channel 65, shown as
            // "65(868M)".
            for (int i = 57; i <= 127; i++)
            {
                cmbRcvChannel.Items.Add(i.ToString() + "(" + (i + 803).ToString() + "M)");
            }
            
            cmbSendChannel.Items.Clear();
            // Built exactly like the receive list, so the two combo boxes share indices and the
            // same index means the same channel in both.
            for (int i = 57; i <= 127; i++)
            {
                cmbSendChannel.Items.Add(i.ToString() + "(" + (i + 803).ToString() + "M)");
            }
            pf.cmbInit(12, 30, cmbTranPower1);
            pf.cmbInit(12, 30, cmbTranPow220);
            pf.cmbInit(12, 30, cmbPtoPPwr);
            pf.cmbInit(12, 30, cmbPPPower);

            // The indices below refer to item lists defined in the designer. Changing those lists
            // shifts what each default selects.
            cmbFec210.SelectedIndex = 0;
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 1;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;
            cmbPPBaudRate.SelectedIndex = 7;
            cmbPPCheck.SelectedIndex = 0;
            cmbPPDate.SelectedIndex = 1;
            cmbPPStop.SelectedIndex = 0;
            cmbPPFlowCon.SelectedIndex = 1;
            cmbPPForCoError.SelectedIndex = 0;
            cmb210WakeUpStyle.SelectedIndex = 0;
            // Sets the DIO group box to a fixed 409-pixel height at init, whatever height the
            // designer gave it.
            grpDIO.Height = 409;
            cmbDIO.SelectedIndex = 0;
            cmbDIINVERT.SelectedIndex = 0;
            cmbDIOUART.SelectedIndex = 0;
            cmbDOSAVE.SelectedIndex = 0;
            cmbFDIOPEN.SelectedIndex = 0;
            cmbFDIMODE.SelectedIndex = 2;
            cmbFDIORULEkey.SelectedIndex = 1;
            cmbFDIORULEopenclose.SelectedIndex = 0;
            cmbFDIORULEcountoverDO.SelectedIndex = 0;
            cmbFDIORULEcountblowDO.SelectedIndex = 0;
            cmbRelayMode.SelectedIndex = 0;
            chbAdvSet.Checked = false;
            chbEnvTest.Checked = false;
            cmbResendNum.SelectedIndex = 0;
            rdbtnSendOkClose.Checked = true;
            txtRelayGID.Text = "1";
            txtRelayRule1.Text = "0";
            txtRelayRule2.Text = "0";
            cmbLoRaPack.SelectedIndex = 3;
            cmbAddData.SelectedIndex = 0;
            txtNoDataRestart.Text = "60";
            rdbtnRssiClose.Checked = true;
            cmbRELAYNET.SelectedIndex = 0;
            // Reads the dontModify key from the LG207_H section. An empty result leaves the
            // checkbox in its designer state. Otherwise Boolean.Parse accepts only "true" or
            // "false" (case-insensitive, surrounding whitespace allowed) and throws
            // FormatException on any other text.
            string strDontModify = OperateIniFile.ReadInIPara("LG207_H", "dontModify");
            if (strDontModify != "")
            {
                chbdontModify.Checked = Boolean.Parse(strDontModify);
            }

            // The handlers are detached before the SelectedIndex assignments below, so these
            // defaults do not fire the channel handlers.
            cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
            // The send and receive channel combo boxes share one handler,
            // cmbRcvChannel_SelectedIndexChanged, so both are detached and later reattached
            // together.
            cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;

            rdbtnPtoPTran.Checked = true;
            cmbProtolSelect.SelectedIndex = 0;
            rdbtnSleepRun.Checked = true;
            rdbtnPPRUN.Checked = true;
            cmbPtoPRate.SelectedIndex = 9;
            cmbPPRate.SelectedIndex = 9;
            // Index 8 in the 57-based list is channel 65. The send channel at the next line gets
            // the same value, so both default to 65(868M).
            cmbRcvChannel.SelectedIndex = 8;
            cmbSendChannel.SelectedIndex = 8;
            rdbUpDownClose.Checked = true;
            cmbPtoPPwr.SelectedIndex = 18;
            cmbPPPower.SelectedIndex = 13;

            rdBtnTc.Checked = true;
            cmbPnum.SelectedIndex = 0;
            cmbChannl1Rate.SelectedIndex = 3;
            cmbChannl2Rate.SelectedIndex = 3;
            // Index 72 in the 0-based list is channel 72, labeled 72(875M).
            cmbChannel220.SelectedIndex = 72;
            cmbRate220.SelectedIndex = 6;
            cmbTranPower1.SelectedIndex = 18;
            cmbTranPow220.SelectedIndex = 13;
            cmb210WakeUpStyle.SelectedIndex = 0;

            rdbtnPPTran.Checked = true;
            rdbtnPPSlave.Checked = true;
            rdbtnVer2.Checked = true;
            // Reattached only after every default is set, so from here on only later selection
            // changes reach these handlers.
            cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;

            //1.1 注释信息
            toolInfo.SetToolTip(pnlLG210LBTInfo, Localization.LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            // Each tooltip text is looked up once from LanguageManager by key and stored on its
            // info panel. A language change after UIinit does not update these texts unless UIinit
            // runs again.
            toolInfo.SetToolTip(pnlLG210InfoFEC, Localization.LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            // INFO_LBT, INFO_FEC and INFO_DIOADDR are each reused on more than one panel, so
            // editing one of those localized strings changes every panel that uses it.
            toolInfo.SetToolTip(pnlInfoCh, Localization.LanguageManager.Instance.getLocaltionStr("INFO_CH"));
            toolInfo.SetToolTip(pnlLG220LBTInfo, Localization.LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlLG220InfoFEC, Localization.LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(pnlInfoWakeTime, Localization.LanguageManager.Instance.getLocaltionStr("INFO_WAKEUP"));
            toolInfo.SetToolTip(pnlInfoDesAddr, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DESADDR"));
            toolInfo.SetToolTip(pnlInfoFEC, Localization.LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(pnlInfoLBT, Localization.LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(pnlProtolVer, Localization.LanguageManager.Instance.getLocaltionStr("INFO_PROVER"));
            toolInfo.SetToolTip(pnlDataReTran, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DATARETRAN"));
            toolInfo.SetToolTip(pnlDIOADDR, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DIOADDR"));
            toolInfo.SetToolTip(pnlDIOADDR210, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DIOADDR"));
            toolInfo.SetToolTip(pnlDIOGROUP, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DIOGROUP"));
            toolInfo.SetToolTip(pnlDIOUART, Localization.LanguageManager.Instance.getLocaltionStr("INFO_DIOUART"));
            toolInfo.SetToolTip(pnlFDIORULEcountstatus, Localization.LanguageManager.Instance.getLocaltionStr("INFO_FDIORULE"));
            toolInfo.SetToolTip(pnlFDIOSLAVEALL, Localization.LanguageManager.Instance.getLocaltionStr("INFO_FDIOSLAVEALL"));
            // The lock-time list is filled the same way as the other ranged combo boxes, and index
            // 9 becomes its default selection.
            pf.cmbInit(1, 60, combLockTime);
            combLockTime.SelectedIndex = 9;
        }
        #endregion
    }
}
