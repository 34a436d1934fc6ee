/*
 * Configures a device through a WinForms panel whose controls cover the LG210, LG220 and two node
 * parameter groups, and sends traffic through the shared CommandSender singleton. OpenPort opens
 * that shared port and attaches Instance_ReceiveHandel only once the port reports open. ClosePort
 * and Dispose close the port and detach the handler. SendFromUI is the manual send path: it stops
 * the send timer, empties the static pending-order list in OrderCmd and resets the query and set
 * flags before writing. ExportParams reads the controls directly and writes their values under one
 * INI section.
 */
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

namespace L101_L_H20
{
    public partial class WH_L101_LPanel : BaseContent
    {
        /// <summary>
        /// Logger passed in by the host; it is handed to OrderCmd in the constructor and used by
        /// SendFromUI to report a closed port.
        /// </summary>
        private readonly ISimpleLogger logger;
        /// <summary>
        /// Built in the constructor from the same logger. The pending-order list that SendFromUI
        /// clears is the static OrderCmd.lisSendOrders, so it is shared by every OrderCmd, not
        /// owned by this instance.
        /// </summary>
        private readonly OrderCmd oc;

        #region 变量

        /// <summary>
        /// Starts at zero with each new panel.
        /// </summary>
        private int orderSendNum = 0;

        #region 作业频段

        private int SetErrParamNum = 0; //设置参数失败的次数统计
        #endregion

        #endregion

        #region 控件

        /// <summary>
        /// Designer container for components. Dispose checks that it is not null before closing the
        /// port, so the port cleanup runs only when this container exists.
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
        private Panel pMSmode;
        private RadioButton rdbtnFecOpen;
        private RadioButton rdbtnFecClose;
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
        /// Send timer. SendFromUI turns it off first, so a manual send is not mixed with
        /// timer-driven traffic.
        /// </summary>
        private Timer tmrSendTimer;
        private GroupBox gp_BasicSet;
        private Label label13;
        private TextBox txtLRIdleTime;
        private Label lblLRIdleTime;
        private Label label14;
        private TextBox cmbWakeUpTime;
        private Label label15;
        private TextBox txtRcvTimeout;
        private Label lblRcvTime;
        private Label lblWakeUpTime;
        private Label label16;
        private TextBox txtFreeTime;
        private Label lblFreeTime;
        private RadioButton rdbtnLSR;
        private RadioButton rdbtnLR;
        private RadioButton rdbtnWu;
        private RadioButton rdbtnRun;
        private Label lblSleepMode;
        private Label lblWorkMode;
        private Label label17;
        private Panel panel4;
        private RadioButton rdbtnPtoPTran;
        private RadioButton rdBtnDd;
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
        /// <summary>
        /// The selected index decides the LORAPROT value in ExportParams. Index 0 gives LG210,
        /// index 1 gives LG220, and any other index, including -1 for no selection, gives NODE.
        /// </summary>
        private ComboBox cmbProtolSelect;
        private Label label51;
        private Label label52;
        private TextBox txtChannel2Rate;
        private TextBox txtChannel1Rate;
        private Label lblProtolVersion;
        private RadioButton rdbtnVer2;
        private RadioButton rdbtnVer1;
        private GroupBox grpPPBasic;
        private Label label2;
        private TextBox txtPPSendTimeout;
        private Label lblPPSendTimeout;
        private Label label48;
        private TextBox txtPPWakeupTime;
        private Label label49;
        private TextBox txtPPRcvTimeOut;
        private Label lblPPRcvTimeout;
        private Label lblPPWakeupTime;
        private Label label54;
        private TextBox txtPPFreeTime;
        private Label lblPPFreeTime;
        private RadioButton rdbtnPPLSR;
        private RadioButton rdbtnPPLR;
        private RadioButton rdbtnPPWU;
        private RadioButton rdbtnPPRUN;
        private Label lblPPWorkMode;
        private Label lblFun;
        private Label label58;
        private Panel panel9;
        private RadioButton rdbtnPPTran;
        private RadioButton rdbtnPPFixPoint;
        private RadioButton rdbtnPPMasterSlave;
        private Label lblMasterSlave;
        private Panel panel10;
        private RadioButton rdbtnPPSlave;
        private RadioButton rdbtnPPMaster;
        private Label lblPPRcvCh;
        private ComboBox cmbPPRate;
        private Label lblPPRate;
        private ComboBox cmbPPPower;
        private Label lblPPPower;
        private Label label63;
        private TextBox txtPPDesAddr;
        private Label lblPPDesAddr;
        private ComboBox cmbPPForCoError;
        private Label lblPPForCoError;
        private Label lblPPLBT;
        private Panel panel11;
        private RadioButton rdbtnPPLBTOpen;
        private RadioButton rdbtnPPLBTClose;
        private Label label67;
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
        private GroupBox grpAdvanSet;
        private Label label50;
        private Label lblResendNum;
        private Label label55;
        private TextBox txtPPSendCh;
        private ComboBox cmbResendNum;
        private GroupBox grpEnvTest;
        private CheckBox chbAdvSet;
        private Label label53;
        private Panel panel12;
        private RadioButton rdbtnUpDownOpen;
        private RadioButton rdbtnUpDownClose;
        private Label label60;
        private Panel panel15;
        private RadioButton rdbtnRelayOpen;
        private RadioButton rdbtnRelayClose;
        private Label label62;
        private Panel panel16;
        private RadioButton rdbtnSendOkOpen;
        private RadioButton rdbtnSendOkClose;
        private Label label56;
        private TextBox txtRelayGID;
        private Label label57;
        private ComboBox cmbLoRaPack;
        private Label label59;
        private Panel panel13;
        private RadioButton rdbtnQuickLowOpen;
        private RadioButton rdbtnQuickLowClose;
        private TextBox txtRelayRule1;
        private Label label61;
        private TextBox txtRelayRule2;
        private Label label64;
        private Label label65;
        private ComboBox cmbAddData;
        private Label label66;
        private TextBox txtLowData;
        private Label label47;
        private TextBox txtNoDataRestart;
        private ComboBox cmbPdata;
        private CheckBox chbEnvTest;
        private RadioButton rdbtnRssi;
        private RadioButton rdbtnRssiClose;
        private Label label69;
        private RadioButton rdbtnSNR;
        private Label label70;
        private TextBox txtRssi;
        private Label label71;
        private TextBox txtSNR;
        private GroupBox groupBox5;
        private Label lblRSSIInten;
        private Panel pnlInfoLBT;
        private Panel pnlInfoFEC;
        private Panel pnlInfoDesAddr;
        private Panel pnlInfoSPSendTO;
        private Panel pnlInfoRcvTimeOou;
        private Panel panel17;
        private Panel pnlInfoFreeTime;
        private Panel pnlInfoWakeTime;
        private ToolTip toolInfo;
        private Label label72;
        private TextBox cmbPPRcbCH;
        private Panel pnlLG220LBTInfo;
        private Panel pnlLG210LBTInfo;
        private Panel pnlLG220InfoFEC;
        private Panel pnlLG210InfoFEC;
        private Panel pnlInfoCh;
        private Panel panel8;
        private RadioButton rdbtn210WakeupDataOpen;
        private RadioButton rdbtn210WakeupDataOff;
        private ComboBox cmb210WakeUpStyle;
        private TextBox txt210WakeUpData;
        private Label lbl210WakeUpData;
        private Panel pnl_SPWaitTIme1;
        private Panel pnl_SendTO1;
        private Panel pnl_RcvTo1;
        private Panel pnl_WakeupTime1;
        private Panel pnl_FreeTime1;
        private Panel pnlProtolVer;
        private Panel pnlDataReTran;

        #endregion

        #region 构造函数

        /// <summary>
        /// The logger must be stored before OrderCmd is built, because OrderCmd receives
        /// this.logger. The designer controls exist only after InitializeComponent returns.
        /// </summary>
        public WH_L101_LPanel(ISimpleLogger logger)
        {
            this.logger = logger;
            oc = new OrderCmd(this.logger);
            InitializeComponent();
        }

        #endregion

        #region 窗体函数
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 extended style WS_EX_COMPOSITED. It makes the window
                // paint itself and its child controls double-buffered, which cuts flicker on a
                // panel with this many controls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Runs only on an explicit dispose, not from a finalizer, and only when the designer
        /// container exists. In that case it detaches the receive handler and closes the shared
        /// port before disposing the child components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (CommandSender.Instance != null)
                {
                    // The handler is removed before the port is closed, so this disposed panel no
                    // longer gets data from the singleton, which outlives it.
                    CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (CommandSender.Instance.IsOpen) CommandSender.Instance.Close();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region 窗体事件

        #endregion

        #region 底层通讯
        /// <summary>
        /// Does nothing when no shared sender exists. The receive handler is attached only if Open
        /// actually left the port open, so a failed open never subscribes.
        /// </summary>
        public override void OpenPort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Open();
            if (CommandSender.Instance.IsOpen) CommandSender.Instance.ReceiveHandel += Instance_ReceiveHandel;
        }

        /// <summary>
        /// Closes the shared port and then detaches this panel's handler, which mirrors the order
        /// in which OpenPort attached it.
        /// </summary>
        public override void ClosePort()
        {
            if (CommandSender.Instance == null) return;
            CommandSender.Instance.Close();
            CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
        }

        /// <summary>
        /// Stops the send timer whether or not the port is open or the sender exists, so even a
        /// failed manual send halts timed sending.
        /// </summary>
        public override void SendFromUI(string msg, bool hex = false)
        {
            tmrSendTimer.Enabled = false;
            if (CommandSender.Instance == null) return;
            if (CommandSender.Instance.IsOpen)
            {
                // Clearing the static list drops any queued query or set orders, so a reply to
                // this manual message is not matched against an earlier command sequence.
                if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear(); //主动发送的时候，需清除之前的命令列表
                // Resetting both flags before the write means replies that come in are not treated
                // as part of a query or set operation.
                queryFlag = false;
                setFlag = false;
                // The hex flag from the caller is passed through unchanged, so the same path sends
                // either plain text or hex-encoded data.
                CommandSender.Instance.Write(msg, hex, false);
            }
            else logger.Trace("", TraceType.SPNotOpen);
        }

        #endregion
        #region 导出参数
        /// <summary>
        /// Writes each key into the section "L101-L-H20" of the INI file at path, in a single pass
        /// over the current control values. Nothing is validated, so empty text boxes are saved as
        /// empty values. Any exception stops the pass and is shown in a message box. Keys already
        /// written stay in the file, and the success message is skipped.
        /// </summary>
        public override void ExportParams(string path)
        {
            try
            {
                // The IniFiles helper is bound to the caller's path. Every IniWriteValue call
                // below targets that file, one key at a time.
                IniFiles iniutil = new IniFiles(path);
                iniutil.IniWriteValue("L101-L-H20", "NID", this.txtDeviceID.Text);
                iniutil.IniWriteValue("L101-L-H20", "VER", this.txtFwVer.Text);
                if (cmbProtolSelect.SelectedIndex == 0)
                { iniutil.IniWriteValue("L101-L-H20", "LORAPROT", "LG210"); }
                else if (cmbProtolSelect.SelectedIndex == 1)
                { iniutil.IniWriteValue("L101-L-H20", "LORAPROT", "LG220"); }
                else
                { iniutil.IniWriteValue("L101-L-H20", "LORAPROT", "NODE"); }
                //for 210
                if (this.rdBtnZw.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "WMODE", "NET");
                else
                    iniutil.IniWriteValue("L101-L-H20", "WMODE", "TRANS");
                // The LG210 block takes text straight from the controls. The PNUM, SPD1, SPD2 and
                // PWR keys store the displayed text of their combo boxes, not their selected
                // indexes.
                iniutil.IniWriteValue("L101-L-H20", "GWID", this.txtLoraGateWayID.Text);
                //fec on off
                if (this.rdbtnFecOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "FEC", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "FEC", "OFF");

                iniutil.IniWriteValue("L101-L-H20", "PNUM", this.cmbPnum.Text);
                iniutil.IniWriteValue("L101-L-H20", "SPD1", this.cmbChannl1Rate.Text);
                iniutil.IniWriteValue("L101-L-H20", "SPD2", this.cmbChannl2Rate.Text);
                iniutil.IniWriteValue("L101-L-H20", "CH1", this.txtChannel1Rate.Text);
                iniutil.IniWriteValue("L101-L-H20", "CH2", this.txtChannel2Rate.Text);
                iniutil.IniWriteValue("L101-L-H20", "PWR", this.cmbTranPower1.Text);
                //cad on off
                if (this.rdbtnCADOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "CAD", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "CAD", "OFF");
                // Combines two controls into one value as "data,style". For example, wake-up data
                // "AB" with style text "X" is saved as "AB,X".
                iniutil.IniWriteValue("L101-L-H20", "MCU210", string.Format("{0},{1}", this.txt210WakeUpData.Text, this.cmb210WakeUpStyle.Text));
                // Each on/off pair writes ON only when the Open button is checked. Any other
                // state, including neither button checked, writes OFF.
                if (this.rdbtn210WakeupDataOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "MFLAG210", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "MFLAG210", "OFF");
                //for 220
                iniutil.IniWriteValue("L101-L-H20", "AID", this.txtAppId.Text);
                // From here the LG220 group is written under keys ending in 220, or under plain
                // names such as AID and SPD. These stay separate from the LG210 keys, so both
                // protocol groups are kept in the same file.
                iniutil.IniWriteValue("L101-L-H20", "PWR220", this.cmbTranPow220.Text);
                iniutil.IniWriteValue("L101-L-H20", "SPD", this.cmbRate220.Text);
                iniutil.IniWriteValue("L101-L-H20", "CH220", this.cmbChannel220.Text);
                //fec220 on off
                if (this.rdbtn220FecOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "FEC220", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "FEC220", "OFF");
                //cad on off
                if (this.rdbtn220CADOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "CAD220", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "CAD220", "OFF");

                // The LG220 timing fields are saved as raw text with no numeric check.
                iniutil.IniWriteValue("L101-L-H20", "ITM", this.txt220FreeTime.Text);
                iniutil.IniWriteValue("L101-L-H20", "WTM", this.cmb220WakeUp.Text);
                iniutil.IniWriteValue("L101-L-H20", "RTO", this.txt220RcvTO.Text);
                iniutil.IniWriteValue("L101-L-H20", "STM", this.txt220SendTO.Text);
                iniutil.IniWriteValue("L101-L-H20", "PTM", this.txt220SpWaitTime.Text);

                //for node
                if (this.rdbtnVer1.Checked)
                {
                    // PROTSEL stores "0" when version 1 is checked and "1" otherwise, so a state
                    // with neither version button checked also exports "1".
                    iniutil.IniWriteValue("L101-L-H20", "PROTSEL", "0");
                }
                else
                {
                    iniutil.IniWriteValue("L101-L-H20", "PROTSEL", "1");
                }

                if (this.rdBtnDd.Checked)
                {
                    // The first node group's work mode is either "FP" for the fixed-point button
                    // or "TRANS" in every other case.
                    iniutil.IniWriteValue("L101-L-H20", "WMODENode", "FP");
                }
                else
                {
                    iniutil.IniWriteValue("L101-L-H20", "WMODENode", "TRANS");
                }


                // The power mode checks WU, then LR, then LSR, and falls back to RUN. RUN is
                // therefore also written when none of the four buttons is checked.
                if (this.rdbtnWu.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODE", "WU");
                else if (this.rdbtnLR.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODE", "LR");
                else if (this.rdbtnLSR.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODE", "LSR");
                else
                    iniutil.IniWriteValue("L101-L-H20", "PMODE", "RUN");
                // The first node group uses keys ending in Node, or new names such as LRTO, TXCH
                // and ADDR, so they do not collide with the LG210 keys of the same meaning.
                iniutil.IniWriteValue("L101-L-H20", "ITMNode", this.txtFreeTime.Text);
                iniutil.IniWriteValue("L101-L-H20", "WTMNode", this.cmbWakeUpTime.Text);
                iniutil.IniWriteValue("L101-L-H20", "RTONode", this.txtRcvTimeout.Text);
                iniutil.IniWriteValue("L101-L-H20", "LRTO", this.txtLRIdleTime.Text);
                if (this.rdbUpDownOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "FDMODE", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "FDMODE", "OFF");
                // The receive channel comes from cmbRcvChannel and the transmit channel from
                // cmbSendChannel. Both are saved as their displayed text.
                iniutil.IniWriteValue("L101-L-H20", "CHNode", this.cmbRcvChannel.Text);
                iniutil.IniWriteValue("L101-L-H20", "TXCH", this.cmbSendChannel.Text);
                iniutil.IniWriteValue("L101-L-H20", "SPDNode", this.cmbPtoPRate.Text);
                iniutil.IniWriteValue("L101-L-H20", "ADDR", this.txtTaAddress.Text);
                iniutil.IniWriteValue("L101-L-H20", "PWRNode", this.cmbPtoPPwr.Text);
                if (this.rdbtnPToPFECOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "FECNode", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "FECNode", "OFF");
                if (this.rdbLBTOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "LBT", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "LBT", "OFF");
                iniutil.IniWriteValue("L101-L-H20", "UARTFT", this.txtSPTimeout.Text);
                // Joins the five serial-port fields in the order baud rate, data, stop, check,
                // flow. For example, texts "115200", "8" and "1" followed by the other two give
                // "115200,8,1,<check>,<flow>".
                iniutil.IniWriteValue("L101-L-H20", "UART", this.cmbBaudRate.Text + "," + this.cmbData.Text + "," + this.cmbStop.Text + "," + this.cmbCheck.Text + "," + this.cmbFlow.Text);

                //for node2
                if (this.rdbtnPPFixPoint.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "WMODENode2", "FP");
                else if (this.rdbtnPPMasterSlave.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "WMODENode2", "MS");
                else
                    iniutil.IniWriteValue("L101-L-H20", "WMODENode2", "TRANS");
                // TMODENode2 is "1" only when the master button is checked. The slave button, or
                // no selection at all, gives "0".
                if (this.rdbtnPPMaster.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "TMODENode2", "1");
                else
                    iniutil.IniWriteValue("L101-L-H20", "TMODENode2", "0");
                // The second node group checks WU, then LSR, then LR. This differs from the order
                // used for the first node group, and it also falls back to RUN.
                if (this.rdbtnPPWU.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODENode2", "WU");
                else if (this.rdbtnPPLSR.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODENode2", "LSR");
                else if (this.rdbtnPPLR.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PMODENode2", "LR");
                else
                    iniutil.IniWriteValue("L101-L-H20", "PMODENode2", "RUN");
                iniutil.IniWriteValue("L101-L-H20", "ITMNode2", this.txtPPFreeTime.Text);
                iniutil.IniWriteValue("L101-L-H20", "WTMNode2", this.txtPPWakeupTime.Text);
                iniutil.IniWriteValue("L101-L-H20", "RTONode2", this.txtPPRcvTimeOut.Text);
                // LRTONode2 is filled from the send-timeout box. In the first node group the LRTO
                // key comes from the LR idle-time box instead.
                iniutil.IniWriteValue("L101-L-H20", "LRTONode2", this.txtPPSendTimeout.Text);
                iniutil.IniWriteValue("L101-L-H20", "SPDNode2", this.cmbPPRate.Text);
                // The second node group's receive channel is a TextBox despite its cmb prefix, and
                // its text is saved as is.
                iniutil.IniWriteValue("L101-L-H20", "CHNode2", this.cmbPPRcbCH.Text);
                iniutil.IniWriteValue("L101-L-H20", "PWRNode2", this.cmbPPPower.Text);
                iniutil.IniWriteValue("L101-L-H20", "ADDRNode2", this.txtPPDesAddr.Text);
                // FECNode2 stores the text of the error-correction combo box, not an ON/OFF flag
                // as the other FEC keys do.
                iniutil.IniWriteValue("L101-L-H20", "FECNode2", this.cmbPPForCoError.Text);
                if (this.rdbtnPPLBTOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "LBTNode2", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "LBTNode2", "OFF");
                iniutil.IniWriteValue("L101-L-H20", "UARTFTNode2", this.txtPPSpInterval.Text);
                // Uses the same five-field, comma-joined layout as the UART key, built from the
                // second node group's controls.
                string stPPUart2 = this.cmbPPBaudRate.Text + "," + this.cmbPPDate.Text + "," + this.cmbPPStop.Text + "," + this.cmbPPCheck.Text + "," + this.cmbPPFlowCon.Text;
                iniutil.IniWriteValue("L101-L-H20", "UARTNode2", stPPUart2);
                // Stores the selected index, not the text, so reading it back needs the same item
                // order in cmbResendNum. With no selection the value is "-1".
                iniutil.IniWriteValue("L101-L-H20", "UARTRESENDNode2", this.cmbResendNum.SelectedIndex.ToString());

                if (this.rdbtnUpDownOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "FDMODENode2", "ON");
                else
                    iniutil.IniWriteValue("L101-L-H20", "FDMODENode2", "OFF");
                // The second node group's transmit channel is taken from a text box, while the
                // first group's comes from a combo box.
                iniutil.IniWriteValue("L101-L-H20", "TXCHNode2", this.txtPPSendCh.Text);
                if (this.rdbtnSendOkOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "SENDOKNode2", "1");
                else
                    iniutil.IniWriteValue("L101-L-H20", "SENDOKNode2", "0");
                // MTUNode2 takes the packet-size combo box text. DATAMODENode2 on the next line
                // takes an index, like UARTRESENDNode2, and is "-1" when nothing is selected.
                iniutil.IniWriteValue("L101-L-H20", "MTUNode2", this.cmbLoRaPack.Text);
                iniutil.IniWriteValue("L101-L-H20", "DATAMODENode2", this.cmbAddData.SelectedIndex.ToString());
                iniutil.IniWriteValue("L101-L-H20", "RFTONode2", this.txtNoDataRestart.Text);
                if (this.rdbtnQuickLowOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "PFLAGNode2", "1");
                else
                    iniutil.IniWriteValue("L101-L-H20", "PFLAGNode2", "0");
                // Combines the low-power data text and the cmbPdata text as "data,choice" in one
                // value.
                iniutil.IniWriteValue("L101-L-H20", "PDATENode2", string.Format("{0},{1}", this.txtLowData.Text, this.cmbPdata.Text));
                if (this.rdbtnRelayOpen.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "RELAYNode2", "1");
                else
                    iniutil.IniWriteValue("L101-L-H20", "RELAYNode2", "0");
                iniutil.IniWriteValue("L101-L-H20", "RELAYGIDNode2", txtRelayGID.Text);
                // The two relay rule boxes are joined with a comma. For example, "A" and "B"
                // become "A,B", and two empty boxes give ",".
                iniutil.IniWriteValue("L101-L-H20", "RELAYPULENode2", string.Format("{0},{1}", this.txtRelayRule1.Text, this.txtRelayRule2.Text));
                // The signal-quality report mode maps RSSI to "1" and SNR to "2". The close
                // button, or no button checked, gives "0".
                if (this.rdbtnRssi.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "LORACSQNode2", "1");
                else if (this.rdbtnSNR.Checked)
                    iniutil.IniWriteValue("L101-L-H20", "LORACSQNode2", "2");
                else
                    iniutil.IniWriteValue("L101-L-H20", "LORACSQNode2", "0");
                //提示信息
                MessageBox.Show(LanguageManager.Instance.getLocaltionStr("SaveSuc"));
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The method returns normally, so the caller
                // is not told that the export failed.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
