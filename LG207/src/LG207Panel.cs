/*
 * Builds a Windows Forms configuration panel on BaseContent for a family of radio modules, and
 * links it to the shared CommandSender singleton. The constructor creates the controls. UIinit
 * must run afterwards to fill the channel, rate and power lists, pick default selections, read one
 * saved setting and attach localized tooltips. OpenPort opens the shared port and subscribes
 * Instance_ReceiveHandel only if the open succeeded. ClosePort and Dispose close the port and
 * remove that subscription. SendFromUI writes a raw message and first clears the static queryFlag,
 * setFlag and OrderCmd.lisSendOrders state, which other code can also see.
 */
using ContentCore;
using ContentCore.Abstracts;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using UserControls;
using ContentCore.Util;
using Localization;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;

namespace LG207
{
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Logger for this panel. SendFromUI uses it to report that the port is closed, and the
        /// constructor passes the same instance on to OrderCmd.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// OrderCmd built with the panel's logger. Its static lisSendOrders queue is not tied to
        /// this instance, which is why SendFromUI clears it through the class name.
        /// </summary>
        private readonly OrderCmd oc;
        private string SCANCMDstr = "";
        private string WRITEstr = "";
        private int orderSendNum=0;
        private int SetErrParamNum = 0;

        private Boolean IslinkageOn = false;
        /// <summary>
        /// These flags are static, so every panel instance, and any code that reads
        /// LG207Panel.queryFlag or LG207Panel.setFlag, shares the same two values. SendFromUI sets
        /// both to false each time it writes a raw message.
        /// </summary>
        public static bool queryFlag, setFlag;

        /// <summary>
        /// Designer container for the form's components. Dispose does its cleanup, unsubscribing
        /// and closing the port, only when this is not null.
        /// </summary>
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
        private Panel panel1;
        private GroupBox groupBox1;
        /// <summary>
        /// Windows Forms timer. SendFromUI switches it off first, before checking whether a port
        /// exists at all, so a manual send always leaves it disabled.
        /// </summary>
        private System.Windows.Forms.Timer tmrSendTimer;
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

        /// <summary>
        /// The logger is stored before OrderCmd is created so both share it. InitializeComponent
        /// creates every control field, but this constructor does not call UIinit, so the lists
        /// stay empty and have no defaults until a caller runs UIinit.
        /// </summary>
        public LG207Panel(ISimpleLogger logger)
        {

            this.logger = logger;
            oc = new OrderCmd(logger);
            InitializeComponent();
        }

        /// <summary>
        /// Adds an extended window style to the parameters Windows uses when it creates this
        /// control's handle. The base parameters are kept and only one bit is added.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style. It paints the window and all its
                // child controls together with double buffering, which reduces flicker on a panel
                // that holds hundreds of child controls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Releases the panel. The shared port is detached and closed only on the managed disposing
        /// path, and only when components exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                //卸载事件
                if (CommandSender.Instance != null)
                {
                    // Removing the handler keeps the long-lived CommandSender singleton from
                    // holding a reference to this disposed panel and calling into it when data
                    // arrives.
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    // The port belongs to the shared singleton, so disposing this panel also
                    // closes it for any other user of CommandSender.Instance.
                    if (CommandSender.Instance.IsOpen)
                    {
                        CommandSender.Instance.Close();
                    }
                }

                components.Dispose();
            }
            // The base class is always disposed, whether or not the cleanup above ran.
            base.Dispose(disposing);
        }
        private string receivedData;
        private string sendData;

        private bool IsRemoteSet = false;
        /// <summary>
        /// 打开端口
        /// </summary>
        public override void OpenPort()
        {
            // If no sender singleton exists yet, the call does nothing: no exception is raised and
            // nothing is logged.
            if (CommandSender.Instance == null)
            {
                return;
            }
            CommandSender.Instance.Open();
            // The receive handler is subscribed only after Open actually leaves the port open.
            // Each successful call adds one more subscription, and ClosePort removes one.
            if (CommandSender.Instance.IsOpen)
            {
                //注册事件
                CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
            }
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null)
            {
                return;
            }
            // The port is closed before the handler is removed. Removing a handler that was never
            // added, for example after a failed OpenPort, has no effect in C#.
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        /// <summary>
        /// 从UI发送数据
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            // The timer is turned off before the null check, so even a call with no sender still
            // stops it.
            tmrSendTimer.Enabled = false;
            if (CommandSender.Instance == null)
            {
                return;
            }
            if (CommandSender.Instance.IsOpen)
            {
                // Any commands still queued in the shared OrderCmd.lisSendOrders list are dropped,
                // so a raw message from the UI is not mixed with that pending queue.
                if (OrderCmd.lisSendOrders.Count > 0)
                {
                    OrderCmd.lisSendOrders.Clear();
                }
                // Both static flags are reset together before the write, so after a manual send
                // neither flag is left set.
                queryFlag = false;
                setFlag = false;
                // The message is passed through unchanged. The caller's hex flag decides how Write
                // treats the text, and the third argument is always false here.
                CommandSender.Instance.Write(msg, hex, false);
            }
            else
            {
                // When the port is closed, nothing is sent. Only a SPNotOpen trace with empty text
                // is logged, and the flags and queue above stay as they were.
                logger.Trace(string.Empty, TraceType.SPNotOpen);
            }
        }
        /// <summary>
        /// Sets up the lists and defaults. Call it after the constructor, because every control it
        /// touches is created by InitializeComponent. The channel handlers are detached while
        /// defaults are set and reattached at the end.
        /// </summary>
        public void UIinit()
        {

            // A helper object fills the rate and power combo boxes. Each call gives it two bounds
            // and the combo box to fill.
            publicFun pf = new publicFun();
            //LG210
            pf.cmbInit(4, 11, cmbChannl1Rate);
            pf.cmbInit(4, 11, cmbChannl2Rate);
            pf.cmbInit(1, 10, cmbRate220);
            pf.cmbInit(1, 10, cmbPtoPRate);
            pf.cmbInit(1, 12, cmbPPRate);
            cmbChannel220.Items.Clear();
            // Builds 128 entries, i from 0 to 127, each labelled with the index and 398+i. For
            // example, i = 72 gives "72(470M)", and i = 127 gives "127(525M)".
            for (int i = 0; i <= 127; i++)
            {
                cmbChannel220.Items.Add(i + "(" + (398 + i) + "M)");
            }
            // The receive and send channel lists get exactly the same 128 labels, so one
            // SelectedIndex means the same channel in all three combo boxes.
            cmbRcvChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                cmbRcvChannel.Items.Add(i + "(" + (398 + i) + "M)");
            }
            cmbSendChannel.Items.Clear();
            for (int i = 0; i <= 127; i++)
            {
                cmbSendChannel.Items.Add(i + "(" + (398 + i) + "M)");
            }
            pf.cmbInit(17, 30, cmbTranPower1);
            pf.cmbInit(17, 30, cmbTranPow220);
            pf.cmbInit(17, 30, cmbPtoPPwr);
            pf.cmbInit(17, 30, cmbPPPower);

            // Holds the raw string read from the ini file further down.
            string env;
            cmbFec210.SelectedIndex = 0;
            // These indexes select entries from the item lists set up in the designer, so they
            // stay valid only while those lists keep at least this many items.
            cmbBaudRate.SelectedIndex = 7;
            cmbCheck.SelectedIndex = 0;
            cmbData.SelectedIndex = 1;
            cmbStop.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;

            cmbPPBaudRate.SelectedIndex = 7;
            cmbPPCheck.SelectedIndex = 0;
            cmbPPDate.SelectedIndex = 1;
            cmbPPStop.SelectedIndex = 0;
            // Unlike the first serial group, whose flow combo is set to index 0, this group
            // defaults its flow-control combo to index 1.
            cmbPPFlowCon.SelectedIndex = 1;
            cmbPPForCoError.SelectedIndex = 0;

            //LG220增加
            cmb210WakeUpStyle.SelectedIndex = 0;
            //LG211增加
            grpDIO.Height = 409;
            // Defaults for the DIO group's combo boxes. The IO mode combo starts at index 2 and
            // the rule key at index 1, while the rest start at 0.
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

            // Defaults for the advanced options: the checkbox is cleared and the text fields are
            // seeded with "1", "0", "0" and "60".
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


            // Reads key "dontModify" from section "LG207". An empty result leaves the checkbox as
            // the designer set it. Any other value goes to Boolean.Parse, which accepts only
            // "True" or "False" (ignoring case and surrounding spaces) and throws FormatException
            // for anything else.
            env = OperateIniFile.ReadInIPara("LG207", "dontModify");
            if (env != "")
                chbdontModify.Checked = Boolean.Parse(env);

            // The channel handlers are detached so the default selections below do not fire them.
            // The receive and send combo boxes share one handler,
            // cmbRcvChannel_SelectedIndexChanged.
            cmbChannel220.SelectedIndexChanged -= cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged -= cmbRcvChannel_SelectedIndexChanged;

            rdbtnPtoPTran.Checked = true;
            // Protocol select defaults to index 1, which the trailing comment ties to pass-through
            // mode.
            cmbProtolSelect.SelectedIndex = 1 ;//LG210透传,透传速率

            rdbtnSleepRun.Checked = true;
            rdbtnPPRUN.Checked = true;
            cmbPtoPRate.SelectedIndex = 9;//点对点透传频率，LG220
            cmbPPRate.SelectedIndex = 9;//P版本，LG220
            // Index 72 in the channel lists built above is the "72(470M)" entry, for both receive
            // and send.
            cmbRcvChannel.SelectedIndex = 72;//点对点透传频率，LG220
            cmbSendChannel.SelectedIndex = 72;//点对点透传频率，LG220
            rdbUpDownClose.Checked = true;//上下行分频，LG220
            // Power combo boxes filled by cmbInit default to index 13. This index must exist in
            // each list, or setting SelectedIndex throws.
            cmbPtoPPwr.SelectedIndex = 13;
            cmbPPPower.SelectedIndex = 13;
            rdBtnTc.Checked = true;//LG210
            cmbPnum.SelectedIndex = 0;//LG210
            cmbChannl1Rate.SelectedIndex = 3;//LG210
            cmbChannl2Rate.SelectedIndex = 3;//LG210

            // Index 72 again selects "72(470M)", so this list starts on the same channel as the
            // receive and send lists.
            cmbChannel220.SelectedIndex = 72;//LG220
            cmbRate220.SelectedIndex = 6;//LG220

            cmbTranPower1.SelectedIndex = 13;//LG210
            cmbTranPow220.SelectedIndex = 13;//LG220
            cmb210WakeUpStyle.SelectedIndex = 0;

            rdbtnPPTran.Checked = true;

            rdbtnPPSlave.Checked = true;

            rdbtnVer2.Checked = true;//LG220

            // Because each handler is removed just before being added, running UIinit again leaves
            // only one subscription per combo box, as long as at most one existed before.
            cmbChannel220.SelectedIndexChanged += cmbchannel1_SelectedIndexChanged;
            cmbRcvChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;
            cmbSendChannel.SelectedIndexChanged += cmbRcvChannel_SelectedIndexChanged;

            //工具栏
            //notes210  lbt   fec   CH
            toolInfo.SetToolTip(this.pnlLG210LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            // Tooltip text is looked up from the localization keys once, at this point. The
            // INFO_LBT and INFO_FEC texts are each attached to three separate info panels.
            toolInfo.SetToolTip(this.pnlLG210InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(this.pnlInfoCh, LanguageManager.Instance.getLocaltionStr("INFO_CH"));
            //notes220 lbt   fec   WAKEUP   DESADDR
            toolInfo.SetToolTip(this.pnlLG220LBTInfo, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(this.pnlLG220InfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(this.pnlInfoWakeTime, LanguageManager.Instance.getLocaltionStr("INFO_WAKEUP"));
            toolInfo.SetToolTip(this.pnlInfoDesAddr, LanguageManager.Instance.getLocaltionStr("INFO_DESADDR"));
            //notesPP  fec  lbt  proVer dataRetran
            toolInfo.SetToolTip(this.pnlInfoFEC, LanguageManager.Instance.getLocaltionStr("INFO_FEC"));
            toolInfo.SetToolTip(this.pnlInfoLBT, LanguageManager.Instance.getLocaltionStr("INFO_LBT"));
            toolInfo.SetToolTip(this.pnlProtolVer, LanguageManager.Instance.getLocaltionStr("INFO_PROVER"));
            toolInfo.SetToolTip(this.pnlDataReTran, LanguageManager.Instance.getLocaltionStr("INFO_DATARETRAN"));

            //DIO
            toolInfo.SetToolTip(this.pnlDIOADDR, LanguageManager.Instance.getLocaltionStr("INFO_DIOADDR"));
            // Both DIO address info panels share the INFO_DIOADDR text, so changing that localized
            // string changes both tooltips.
            toolInfo.SetToolTip(this.pnlDIOADDR210, LanguageManager.Instance.getLocaltionStr("INFO_DIOADDR"));
            toolInfo.SetToolTip(this.pnlDIOGROUP, LanguageManager.Instance.getLocaltionStr("INFO_DIOGROUP"));
            toolInfo.SetToolTip(this.pnlDIOUART, LanguageManager.Instance.getLocaltionStr("INFO_DIOUART"));
            toolInfo.SetToolTip(this.pnlFDIORULEcountstatus, LanguageManager.Instance.getLocaltionStr("INFO_FDIORULE"));
            // This is the last tooltip set. A later language change does not update these texts
            // unless UIinit runs again, because SetToolTip stores the string it was given.
            toolInfo.SetToolTip(this.pnlFDIOSLAVEALL, LanguageManager.Instance.getLocaltionStr("INFO_FDIOSLAVEALL"));
        }
    }
}
