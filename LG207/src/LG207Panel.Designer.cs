using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ContentCore;
using Localization;
using UserControls;

namespace LG207
{
    /// <summary>
    /// LG207的配置页面
    /// </summary>
    public partial class LG207Panel : BaseContent
    {
        /// <summary>
        /// Designer layout: controls are suspended, configured from resources, then resumed to
        /// avoid per-property relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LG207Panel));
            this.label20 = new System.Windows.Forms.Label();
            this.txt220RcvTO = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txt220SendTO = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txt220SpWaitTime = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txt220FreeTime = new System.Windows.Forms.TextBox();
            this.rdbtn220CADOff = new System.Windows.Forms.RadioButton();
            this.rdbtn220CADOpen = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBasicParam = new System.Windows.Forms.GroupBox();
            this.cmb220WakeUp = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label101 = new System.Windows.Forms.Label();
            this.pnlProtolVer = new System.Windows.Forms.Panel();
            this.rdbtnVer2 = new System.Windows.Forms.RadioButton();
            this.rdbtnVer1 = new System.Windows.Forms.RadioButton();
            this.lblProtolVersion = new System.Windows.Forms.Label();
            this.cmbProtolSelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grp_workMode = new System.Windows.Forms.GroupBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.grp_loraParams210 = new System.Windows.Forms.GroupBox();
            this.cmbFec210 = new System.Windows.Forms.ComboBox();
            this.pnlLG210InfoFEC = new System.Windows.Forms.Panel();
            this.pnlLG210LBTInfo = new System.Windows.Forms.Panel();
            this.pnlInfoCh = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtChannel2Rate = new System.Windows.Forms.TextBox();
            this.txtChannel1Rate = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rdbtnCADClose = new System.Windows.Forms.RadioButton();
            this.rdbtnCADOpen = new System.Windows.Forms.RadioButton();
            this.lblCAD = new System.Windows.Forms.Label();
            this.cmbPnum = new System.Windows.Forms.ComboBox();
            this.lblPchoice = new System.Windows.Forms.Label();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbChannl2Rate = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.cmbTranPower1 = new System.Windows.Forms.ComboBox();
            this.lblPwr = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbChannl1Rate = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtLoraGateWayID = new UserControls.TextBoxUi();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.grp_loraParams220 = new System.Windows.Forms.GroupBox();
            this.cmbFec220 = new System.Windows.Forms.ComboBox();
            this.pnlLG220LBTInfo = new System.Windows.Forms.Panel();
            this.pnlLG220InfoFEC = new System.Windows.Forms.Panel();
            this.cmbChannel220 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbRate220 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTranPow220 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAppId = new UserControls.TextBoxUi();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.gp_BasicSet = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWakeupInterval = new System.Windows.Forms.TextBox();
            this.txtRepeatInterval = new System.Windows.Forms.TextBox();
            this.txtRepeatNo = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbtnSleepRun = new System.Windows.Forms.RadioButton();
            this.rdbtnSleepWu = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.pMSMachine = new System.Windows.Forms.Panel();
            this.rdbtnMaster = new System.Windows.Forms.RadioButton();
            this.rdbtnSlave = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rdbMS = new System.Windows.Forms.RadioButton();
            this.rdBtnDd = new System.Windows.Forms.RadioButton();
            this.rdbtnPtoPTran = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.gp_P_loraParam = new System.Windows.Forms.GroupBox();
            this.lblLBT = new System.Windows.Forms.Label();
            this.cmbSendChannel = new System.Windows.Forms.ComboBox();
            this.lblSendChannel = new System.Windows.Forms.Label();
            this.lblRcvChannel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtTaAddress = new System.Windows.Forms.TextBox();
            this.cmbRcvChannel = new System.Windows.Forms.ComboBox();
            this.cmbPtoPPwr = new System.Windows.Forms.ComboBox();
            this.lblForward = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblUpDownDivider = new System.Windows.Forms.Label();
            this.cmbPtoPRate = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rdbUpDownOpen = new System.Windows.Forms.RadioButton();
            this.rdbUpDownClose = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.rdbtnPToPFECOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnPToPFECClose = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdbLBTOpen = new System.Windows.Forms.RadioButton();
            this.rdbLBTClose = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cmb210WakeUpStyle = new System.Windows.Forms.ComboBox();
            this.txt210WakeUpData = new System.Windows.Forms.TextBox();
            this.lbl210WakeUpData = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSPTimeout = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.grpPPBasic = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbPPRcbCH = new System.Windows.Forms.TextBox();
            this.pnlInfoLBT = new System.Windows.Forms.Panel();
            this.pnlInfoFEC = new System.Windows.Forms.Panel();
            this.pnlInfoDesAddr = new System.Windows.Forms.Panel();
            this.pnlInfoWakeTime = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.txtPPSpInterval = new System.Windows.Forms.TextBox();
            this.lblPPSpInterval = new System.Windows.Forms.Label();
            this.cmbPPFlowCon = new System.Windows.Forms.ComboBox();
            this.lblPPFlowCon = new System.Windows.Forms.Label();
            this.chbPPEcho = new System.Windows.Forms.CheckBox();
            this.cmbPPStop = new System.Windows.Forms.ComboBox();
            this.cmbPPDate = new System.Windows.Forms.ComboBox();
            this.cmbPPCheck = new System.Windows.Forms.ComboBox();
            this.lblPPCDS = new System.Windows.Forms.Label();
            this.cmbPPBaudRate = new System.Windows.Forms.ComboBox();
            this.lblPPBaudRate = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.lblPPLBT = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rdbtnPPLBTOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnPPLBTClose = new System.Windows.Forms.RadioButton();
            this.cmbPPForCoError = new System.Windows.Forms.ComboBox();
            this.lblPPForCoError = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtPPDesAddr = new System.Windows.Forms.TextBox();
            this.lblPPDesAddr = new System.Windows.Forms.Label();
            this.cmbPPPower = new System.Windows.Forms.ComboBox();
            this.lblPPPower = new System.Windows.Forms.Label();
            this.lblPPRcvCh = new System.Windows.Forms.Label();
            this.cmbPPRate = new System.Windows.Forms.ComboBox();
            this.lblPPRate = new System.Windows.Forms.Label();
            this.lblMasterSlave = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdbtnPPSlave = new System.Windows.Forms.RadioButton();
            this.rdbtnPPMaster = new System.Windows.Forms.RadioButton();
            this.label54 = new System.Windows.Forms.Label();
            this.txtPPWakeupTime = new System.Windows.Forms.TextBox();
            this.lblPPWakeupTime = new System.Windows.Forms.Label();
            this.rdbtnPPWU = new System.Windows.Forms.RadioButton();
            this.rdbtnPPRUN = new System.Windows.Forms.RadioButton();
            this.lblPPWorkMode = new System.Windows.Forms.Label();
            this.lblFun = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbtnPPMasterSlave = new System.Windows.Forms.RadioButton();
            this.rdbtnPPTran = new System.Windows.Forms.RadioButton();
            this.rdbtnPPFixPoint = new System.Windows.Forms.RadioButton();
            this.grpDIO = new System.Windows.Forms.GroupBox();
            this.panelIOslave = new System.Windows.Forms.Panel();
            this.chbFDIOSLAVEALL8 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL6 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL4 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL2 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL7 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL5 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL3 = new System.Windows.Forms.CheckBox();
            this.chbFDIOSLAVEALL1 = new System.Windows.Forms.CheckBox();
            this.txtFDIOSLAVEALL8 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL7 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL6 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL5 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL4 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL3 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL2 = new System.Windows.Forms.TextBox();
            this.txtFDIOSLAVEALL1 = new System.Windows.Forms.TextBox();
            this.pnlFDIOSLAVEALL = new System.Windows.Forms.Panel();
            this.chkFDIOSLAVEALL = new System.Windows.Forms.CheckBox();
            this.panelIO = new System.Windows.Forms.Panel();
            this.pnlDIOUART = new System.Windows.Forms.Panel();
            this.pnlFDIORULEcountstatus = new System.Windows.Forms.Panel();
            this.cmbFDIORULEkey = new System.Windows.Forms.ComboBox();
            this.lblFDIORULEkey = new System.Windows.Forms.Label();
            this.cmbFDIORULEcountblowDO = new System.Windows.Forms.ComboBox();
            this.lblFDIORULEcountblowDO = new System.Windows.Forms.Label();
            this.cmbFDIORULEcountoverDO = new System.Windows.Forms.ComboBox();
            this.lblFDIORULEcountoverDO = new System.Windows.Forms.Label();
            this.lblFDIORULEcountovervaluerange = new System.Windows.Forms.Label();
            this.txtFDIORULEcountovervalue = new System.Windows.Forms.TextBox();
            this.lblFDIORULEcountovervalue = new System.Windows.Forms.Label();
            this.txtFDIORULEcountblow = new System.Windows.Forms.TextBox();
            this.txtFDIORULEcountover = new System.Windows.Forms.TextBox();
            this.cmbDOSAVE = new System.Windows.Forms.ComboBox();
            this.lblDOSAVE = new System.Windows.Forms.Label();
            this.cmbDIOUART = new System.Windows.Forms.ComboBox();
            this.lblDIOUART = new System.Windows.Forms.Label();
            this.cmbDIINVERT = new System.Windows.Forms.ComboBox();
            this.pnlDIOGROUP = new System.Windows.Forms.Panel();
            this.lblDIOGROUPhint = new System.Windows.Forms.Label();
            this.txtDIOGROUP = new System.Windows.Forms.TextBox();
            this.lblDIOGROUP = new System.Windows.Forms.Label();
            this.cmbDIO = new System.Windows.Forms.ComboBox();
            this.pnlDIOADDR = new System.Windows.Forms.Panel();
            this.lblFDIORULEcountstatusrange = new System.Windows.Forms.Label();
            this.txtFDIORULEcountstatus = new System.Windows.Forms.TextBox();
            this.lblFDIORULEcountstatus = new System.Windows.Forms.Label();
            this.lblFDIORULEcount = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.cmbFDIORULEopenclose = new System.Windows.Forms.ComboBox();
            this.lblFDIORULEopenclose = new System.Windows.Forms.Label();
            this.lblDIOADDRhint = new System.Windows.Forms.Label();
            this.txtDIOADDR = new System.Windows.Forms.TextBox();
            this.lblDIOADDR = new System.Windows.Forms.Label();
            this.cmbFDIOPEN = new System.Windows.Forms.ComboBox();
            this.lblFDIOPEN = new System.Windows.Forms.Label();
            this.cmbFDIMODE = new System.Windows.Forms.ComboBox();
            this.lblFDIMODE = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.txtDITIME = new System.Windows.Forms.TextBox();
            this.lblDITIME = new System.Windows.Forms.Label();
            this.lblDIINVERT = new System.Windows.Forms.Label();
            this.lblDIO = new System.Windows.Forms.Label();
            this.chbIO = new System.Windows.Forms.CheckBox();
            this.grpIO210v2 = new System.Windows.Forms.GroupBox();
            this.pnlDIOADDR210 = new System.Windows.Forms.Panel();
            this.label85 = new System.Windows.Forms.Label();
            this.txtDIOADDR210 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.grpAdvanSet = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.cmbLoRaPack = new System.Windows.Forms.ComboBox();
            this.cmbRelayMode = new System.Windows.Forms.ComboBox();
            this.pnlDataReTran = new System.Windows.Forms.Panel();
            this.label57 = new System.Windows.Forms.Label();
            this.txtNoDataRestart = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.cmbAddData = new System.Windows.Forms.ComboBox();
            this.txtRelayRule2 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtRelayRule1 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtRelayGID = new System.Windows.Forms.TextBox();
            this.lblRelayGID = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.rdbtnSendOkOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnSendOkClose = new System.Windows.Forms.RadioButton();
            this.lblRelayMode = new System.Windows.Forms.Label();
            this.chbAdvSet = new System.Windows.Forms.CheckBox();
            this.lblResendNum = new System.Windows.Forms.Label();
            this.cmbResendNum = new System.Windows.Forms.ComboBox();
            this.grpEnvTest = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblRSSIInten = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.txtSNR = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtRssi = new System.Windows.Forms.TextBox();
            this.rdbtnSNR = new System.Windows.Forms.RadioButton();
            this.rdbtnRssi = new System.Windows.Forms.RadioButton();
            this.rdbtnRssiClose = new System.Windows.Forms.RadioButton();
            this.label77 = new System.Windows.Forms.Label();
            this.chbEnvTest = new System.Windows.Forms.CheckBox();
            this.grpAdvanSetLG210 = new System.Windows.Forms.GroupBox();
            this.txtRELAYNETId = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.cmbRELAYNET = new System.Windows.Forms.ComboBox();
            this.lblRELAYNETId = new System.Windows.Forms.Label();
            this.txtRELAYNETGroupNo = new System.Windows.Forms.TextBox();
            this.lblRELAYNETGroupNo = new System.Windows.Forms.Label();
            this.lblRELAYNET = new System.Windows.Forms.Label();
            this.chbAdvSetLG210 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolInfo = new System.Windows.Forms.ToolTip(this.components);
            this.grpBasicParam.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.panelLoraBasic.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grp_workMode.SuspendLayout();
            this.grp_loraParams210.SuspendLayout();
            this.grp_loraParams220.SuspendLayout();
            this.gp_BasicSet.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pMSMachine.SuspendLayout();
            this.panel8.SuspendLayout();
            this.gp_P_loraParam.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.grpPPBasic.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grpDIO.SuspendLayout();
            this.panelIOslave.SuspendLayout();
            this.panelIO.SuspendLayout();
            this.grpIO210v2.SuspendLayout();
            this.grpAdvanSet.SuspendLayout();
            this.panel16.SuspendLayout();
            this.grpEnvTest.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpAdvanSetLG210.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txt220RcvTO
            // 
            resources.ApplyResources(this.txt220RcvTO, "txt220RcvTO");
            this.txt220RcvTO.Name = "txt220RcvTO";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txt220SendTO
            // 
            resources.ApplyResources(this.txt220SendTO, "txt220SendTO");
            this.txt220SendTO.Name = "txt220SendTO";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // txt220SpWaitTime
            // 
            resources.ApplyResources(this.txt220SpWaitTime, "txt220SpWaitTime");
            this.txt220SpWaitTime.Name = "txt220SpWaitTime";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // txt220FreeTime
            // 
            resources.ApplyResources(this.txt220FreeTime, "txt220FreeTime");
            this.txt220FreeTime.Name = "txt220FreeTime";
            // 
            // rdbtn220CADOff
            // 
            resources.ApplyResources(this.rdbtn220CADOff, "rdbtn220CADOff");
            this.rdbtn220CADOff.Checked = true;
            this.rdbtn220CADOff.Name = "rdbtn220CADOff";
            this.rdbtn220CADOff.TabStop = true;
            this.rdbtn220CADOff.UseVisualStyleBackColor = true;
            // 
            // rdbtn220CADOpen
            // 
            resources.ApplyResources(this.rdbtn220CADOpen, "rdbtn220CADOpen");
            this.rdbtn220CADOpen.Name = "rdbtn220CADOpen";
            this.rdbtn220CADOpen.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpBasicParam
            // 
            this.grpBasicParam.Controls.Add(this.cmb220WakeUp);
            this.grpBasicParam.Controls.Add(this.label20);
            this.grpBasicParam.Controls.Add(this.txt220RcvTO);
            this.grpBasicParam.Controls.Add(this.label21);
            this.grpBasicParam.Controls.Add(this.label22);
            this.grpBasicParam.Controls.Add(this.txt220SendTO);
            this.grpBasicParam.Controls.Add(this.label23);
            this.grpBasicParam.Controls.Add(this.label24);
            this.grpBasicParam.Controls.Add(this.txt220SpWaitTime);
            this.grpBasicParam.Controls.Add(this.label25);
            this.grpBasicParam.Controls.Add(this.label26);
            this.grpBasicParam.Controls.Add(this.label27);
            this.grpBasicParam.Controls.Add(this.label28);
            this.grpBasicParam.Controls.Add(this.txt220FreeTime);
            this.grpBasicParam.Controls.Add(this.label29);
            this.grpBasicParam.Controls.Add(this.label39);
            resources.ApplyResources(this.grpBasicParam, "grpBasicParam");
            this.grpBasicParam.Name = "grpBasicParam";
            this.grpBasicParam.TabStop = false;
            // 
            // cmb220WakeUp
            // 
            resources.ApplyResources(this.cmb220WakeUp, "cmb220WakeUp");
            this.cmb220WakeUp.Name = "cmb220WakeUp";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // txtDeviceID
            // 
            resources.ApplyResources(this.txtDeviceID, "txtDeviceID");
            this.txtDeviceID.Name = "txtDeviceID";
            // 
            // tbPLoraConn
            // 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn");
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn";
            // 
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.groupBox4);
            this.panelLoraBasic.Controls.Add(this.grp_workMode);
            this.panelLoraBasic.Controls.Add(this.grp_loraParams210);
            this.panelLoraBasic.Controls.Add(this.grp_loraParams220);
            this.panelLoraBasic.Controls.Add(this.grpBasicParam);
            this.panelLoraBasic.Controls.Add(this.gp_BasicSet);
            this.panelLoraBasic.Controls.Add(this.gp_P_loraParam);
            this.panelLoraBasic.Controls.Add(this.groupBox10);
            this.panelLoraBasic.Controls.Add(this.grpPPBasic);
            this.panelLoraBasic.Controls.Add(this.grpDIO);
            this.panelLoraBasic.Controls.Add(this.grpIO210v2);
            this.panelLoraBasic.Controls.Add(this.grpAdvanSet);
            this.panelLoraBasic.Controls.Add(this.grpEnvTest);
            this.panelLoraBasic.Controls.Add(this.grpAdvanSetLG210);
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox4.Controls.Add(this.label101);
            this.groupBox4.Controls.Add(this.pnlProtolVer);
            this.groupBox4.Controls.Add(this.rdbtnVer2);
            this.groupBox4.Controls.Add(this.rdbtnVer1);
            this.groupBox4.Controls.Add(this.lblProtolVersion);
            this.groupBox4.Controls.Add(this.cmbProtolSelect);
            this.groupBox4.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // pnlProtolVer
            // 
            resources.ApplyResources(this.pnlProtolVer, "pnlProtolVer");
            this.pnlProtolVer.Name = "pnlProtolVer";
            // 
            // rdbtnVer2
            // 
            resources.ApplyResources(this.rdbtnVer2, "rdbtnVer2");
            this.rdbtnVer2.Name = "rdbtnVer2";
            this.rdbtnVer2.TabStop = true;
            this.rdbtnVer2.UseVisualStyleBackColor = true;
            this.rdbtnVer2.CheckedChanged += new System.EventHandler(this.rdbtnVer2_CheckedChanged);
            // 
            // rdbtnVer1
            // 
            resources.ApplyResources(this.rdbtnVer1, "rdbtnVer1");
            this.rdbtnVer1.Name = "rdbtnVer1";
            this.rdbtnVer1.TabStop = true;
            this.rdbtnVer1.UseVisualStyleBackColor = true;
            this.rdbtnVer1.CheckedChanged += new System.EventHandler(this.rdbtnVer1_CheckedChanged);
            // 
            // lblProtolVersion
            // 
            resources.ApplyResources(this.lblProtolVersion, "lblProtolVersion");
            this.lblProtolVersion.Name = "lblProtolVersion";
            // 
            // cmbProtolSelect
            // 
            this.cmbProtolSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtolSelect.FormattingEnabled = true;
            this.cmbProtolSelect.Items.AddRange(new object[] {
            resources.GetString("cmbProtolSelect.Items"),
            resources.GetString("cmbProtolSelect.Items1")});
            resources.ApplyResources(this.cmbProtolSelect, "cmbProtolSelect");
            this.cmbProtolSelect.Name = "cmbProtolSelect";
            this.cmbProtolSelect.SelectedIndexChanged += new System.EventHandler(this.cmbProtolSelect_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // grp_workMode
            // 
            this.grp_workMode.Controls.Add(this.rdBtnZw);
            this.grp_workMode.Controls.Add(this.rdBtnTc);
            this.grp_workMode.Controls.Add(this.label7);
            resources.ApplyResources(this.grp_workMode, "grp_workMode");
            this.grp_workMode.Name = "grp_workMode";
            this.grp_workMode.TabStop = false;
            // 
            // rdBtnZw
            // 
            resources.ApplyResources(this.rdBtnZw, "rdBtnZw");
            this.rdBtnZw.Name = "rdBtnZw";
            this.rdBtnZw.TabStop = true;
            this.rdBtnZw.UseVisualStyleBackColor = true;
            // 
            // rdBtnTc
            // 
            resources.ApplyResources(this.rdBtnTc, "rdBtnTc");
            this.rdBtnTc.Name = "rdBtnTc";
            this.rdBtnTc.TabStop = true;
            this.rdBtnTc.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // grp_loraParams210
            // 
            this.grp_loraParams210.Controls.Add(this.cmbFec210);
            this.grp_loraParams210.Controls.Add(this.pnlLG210InfoFEC);
            this.grp_loraParams210.Controls.Add(this.pnlLG210LBTInfo);
            this.grp_loraParams210.Controls.Add(this.pnlInfoCh);
            this.grp_loraParams210.Controls.Add(this.label51);
            this.grp_loraParams210.Controls.Add(this.label52);
            this.grp_loraParams210.Controls.Add(this.txtChannel2Rate);
            this.grp_loraParams210.Controls.Add(this.txtChannel1Rate);
            this.grp_loraParams210.Controls.Add(this.label11);
            this.grp_loraParams210.Controls.Add(this.rdbtnCADClose);
            this.grp_loraParams210.Controls.Add(this.rdbtnCADOpen);
            this.grp_loraParams210.Controls.Add(this.lblCAD);
            this.grp_loraParams210.Controls.Add(this.cmbPnum);
            this.grp_loraParams210.Controls.Add(this.lblPchoice);
            this.grp_loraParams210.Controls.Add(this.chbdontModify);
            this.grp_loraParams210.Controls.Add(this.label40);
            this.grp_loraParams210.Controls.Add(this.cmbChannl2Rate);
            this.grp_loraParams210.Controls.Add(this.label41);
            this.grp_loraParams210.Controls.Add(this.label42);
            this.grp_loraParams210.Controls.Add(this.cmbTranPower1);
            this.grp_loraParams210.Controls.Add(this.lblPwr);
            this.grp_loraParams210.Controls.Add(this.label37);
            this.grp_loraParams210.Controls.Add(this.cmbChannl1Rate);
            this.grp_loraParams210.Controls.Add(this.label36);
            this.grp_loraParams210.Controls.Add(this.label35);
            this.grp_loraParams210.Controls.Add(this.txtLoraGateWayID);
            this.grp_loraParams210.Controls.Add(this.label34);
            this.grp_loraParams210.Controls.Add(this.label33);
            resources.ApplyResources(this.grp_loraParams210, "grp_loraParams210");
            this.grp_loraParams210.Name = "grp_loraParams210";
            this.grp_loraParams210.TabStop = false;
            // 
            // cmbFec210
            // 
            this.cmbFec210.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFec210.FormattingEnabled = true;
            this.cmbFec210.Items.AddRange(new object[] {
            resources.GetString("cmbFec210.Items"),
            resources.GetString("cmbFec210.Items1"),
            resources.GetString("cmbFec210.Items2")});
            resources.ApplyResources(this.cmbFec210, "cmbFec210");
            this.cmbFec210.Name = "cmbFec210";
            // 
            // pnlLG210InfoFEC
            // 
            resources.ApplyResources(this.pnlLG210InfoFEC, "pnlLG210InfoFEC");
            this.pnlLG210InfoFEC.Name = "pnlLG210InfoFEC";
            // 
            // pnlLG210LBTInfo
            // 
            resources.ApplyResources(this.pnlLG210LBTInfo, "pnlLG210LBTInfo");
            this.pnlLG210LBTInfo.Name = "pnlLG210LBTInfo";
            // 
            // pnlInfoCh
            // 
            resources.ApplyResources(this.pnlInfoCh, "pnlInfoCh");
            this.pnlInfoCh.Name = "pnlInfoCh";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // txtChannel2Rate
            // 
            resources.ApplyResources(this.txtChannel2Rate, "txtChannel2Rate");
            this.txtChannel2Rate.Name = "txtChannel2Rate";
            // 
            // txtChannel1Rate
            // 
            resources.ApplyResources(this.txtChannel1Rate, "txtChannel1Rate");
            this.txtChannel1Rate.Name = "txtChannel1Rate";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // rdbtnCADClose
            // 
            resources.ApplyResources(this.rdbtnCADClose, "rdbtnCADClose");
            this.rdbtnCADClose.Checked = true;
            this.rdbtnCADClose.Name = "rdbtnCADClose";
            this.rdbtnCADClose.TabStop = true;
            this.rdbtnCADClose.UseVisualStyleBackColor = true;
            // 
            // rdbtnCADOpen
            // 
            resources.ApplyResources(this.rdbtnCADOpen, "rdbtnCADOpen");
            this.rdbtnCADOpen.Name = "rdbtnCADOpen";
            this.rdbtnCADOpen.UseVisualStyleBackColor = true;
            // 
            // lblCAD
            // 
            resources.ApplyResources(this.lblCAD, "lblCAD");
            this.lblCAD.Name = "lblCAD";
            // 
            // cmbPnum
            // 
            this.cmbPnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPnum.FormattingEnabled = true;
            this.cmbPnum.Items.AddRange(new object[] {
            resources.GetString("cmbPnum.Items"),
            resources.GetString("cmbPnum.Items1"),
            resources.GetString("cmbPnum.Items2")});
            resources.ApplyResources(this.cmbPnum, "cmbPnum");
            this.cmbPnum.Name = "cmbPnum";
            // 
            // lblPchoice
            // 
            resources.ApplyResources(this.lblPchoice, "lblPchoice");
            this.lblPchoice.Name = "lblPchoice";
            // 
            // chbdontModify
            // 
            resources.ApplyResources(this.chbdontModify, "chbdontModify");
            this.chbdontModify.Name = "chbdontModify";
            this.chbdontModify.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // cmbChannl2Rate
            // 
            this.cmbChannl2Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannl2Rate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannl2Rate, "cmbChannl2Rate");
            this.cmbChannl2Rate.Name = "cmbChannl2Rate";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // cmbTranPower1
            // 
            this.cmbTranPower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower1.FormattingEnabled = true;
            this.cmbTranPower1.Items.AddRange(new object[] {
            resources.GetString("cmbTranPower1.Items"),
            resources.GetString("cmbTranPower1.Items1"),
            resources.GetString("cmbTranPower1.Items2"),
            resources.GetString("cmbTranPower1.Items3"),
            resources.GetString("cmbTranPower1.Items4"),
            resources.GetString("cmbTranPower1.Items5"),
            resources.GetString("cmbTranPower1.Items6"),
            resources.GetString("cmbTranPower1.Items7"),
            resources.GetString("cmbTranPower1.Items8"),
            resources.GetString("cmbTranPower1.Items9"),
            resources.GetString("cmbTranPower1.Items10"),
            resources.GetString("cmbTranPower1.Items11"),
            resources.GetString("cmbTranPower1.Items12"),
            resources.GetString("cmbTranPower1.Items13")});
            resources.ApplyResources(this.cmbTranPower1, "cmbTranPower1");
            this.cmbTranPower1.Name = "cmbTranPower1";
            // 
            // lblPwr
            // 
            resources.ApplyResources(this.lblPwr, "lblPwr");
            this.lblPwr.Name = "lblPwr";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // cmbChannl1Rate
            // 
            this.cmbChannl1Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannl1Rate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannl1Rate, "cmbChannl1Rate");
            this.cmbChannl1Rate.Name = "cmbChannl1Rate";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // txtLoraGateWayID
            // 
            resources.ApplyResources(this.txtLoraGateWayID, "txtLoraGateWayID");
            this.txtLoraGateWayID.Name = "txtLoraGateWayID";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // grp_loraParams220
            // 
            this.grp_loraParams220.Controls.Add(this.cmbFec220);
            this.grp_loraParams220.Controls.Add(this.pnlLG220LBTInfo);
            this.grp_loraParams220.Controls.Add(this.pnlLG220InfoFEC);
            this.grp_loraParams220.Controls.Add(this.rdbtn220CADOff);
            this.grp_loraParams220.Controls.Add(this.rdbtn220CADOpen);
            this.grp_loraParams220.Controls.Add(this.label12);
            this.grp_loraParams220.Controls.Add(this.label10);
            this.grp_loraParams220.Controls.Add(this.cmbChannel220);
            this.grp_loraParams220.Controls.Add(this.label9);
            this.grp_loraParams220.Controls.Add(this.cmbRate220);
            this.grp_loraParams220.Controls.Add(this.label8);
            this.grp_loraParams220.Controls.Add(this.cmbTranPow220);
            this.grp_loraParams220.Controls.Add(this.label6);
            this.grp_loraParams220.Controls.Add(this.txtAppId);
            this.grp_loraParams220.Controls.Add(this.label5);
            this.grp_loraParams220.Controls.Add(this.label18);
            resources.ApplyResources(this.grp_loraParams220, "grp_loraParams220");
            this.grp_loraParams220.Name = "grp_loraParams220";
            this.grp_loraParams220.TabStop = false;
            // 
            // cmbFec220
            // 
            this.cmbFec220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFec220.FormattingEnabled = true;
            this.cmbFec220.Items.AddRange(new object[] {
            resources.GetString("cmbFec220.Items"),
            resources.GetString("cmbFec220.Items1"),
            resources.GetString("cmbFec220.Items2")});
            resources.ApplyResources(this.cmbFec220, "cmbFec220");
            this.cmbFec220.Name = "cmbFec220";
            // 
            // pnlLG220LBTInfo
            // 
            resources.ApplyResources(this.pnlLG220LBTInfo, "pnlLG220LBTInfo");
            this.pnlLG220LBTInfo.Name = "pnlLG220LBTInfo";
            // 
            // pnlLG220InfoFEC
            // 
            resources.ApplyResources(this.pnlLG220InfoFEC, "pnlLG220InfoFEC");
            this.pnlLG220InfoFEC.Name = "pnlLG220InfoFEC";
            // 
            // cmbChannel220
            // 
            this.cmbChannel220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel220.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannel220, "cmbChannel220");
            this.cmbChannel220.Name = "cmbChannel220";
            this.cmbChannel220.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbRate220
            // 
            this.cmbRate220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRate220.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRate220, "cmbRate220");
            this.cmbRate220.Name = "cmbRate220";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbTranPow220
            // 
            this.cmbTranPow220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPow220.FormattingEnabled = true;
            this.cmbTranPow220.Items.AddRange(new object[] {
            resources.GetString("cmbTranPow220.Items"),
            resources.GetString("cmbTranPow220.Items1"),
            resources.GetString("cmbTranPow220.Items2"),
            resources.GetString("cmbTranPow220.Items3"),
            resources.GetString("cmbTranPow220.Items4"),
            resources.GetString("cmbTranPow220.Items5"),
            resources.GetString("cmbTranPow220.Items6"),
            resources.GetString("cmbTranPow220.Items7"),
            resources.GetString("cmbTranPow220.Items8"),
            resources.GetString("cmbTranPow220.Items9"),
            resources.GetString("cmbTranPow220.Items10"),
            resources.GetString("cmbTranPow220.Items11"),
            resources.GetString("cmbTranPow220.Items12"),
            resources.GetString("cmbTranPow220.Items13")});
            resources.ApplyResources(this.cmbTranPow220, "cmbTranPow220");
            this.cmbTranPow220.Name = "cmbTranPow220";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtAppId
            // 
            resources.ApplyResources(this.txtAppId, "txtAppId");
            this.txtAppId.Name = "txtAppId";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // gp_BasicSet
            // 
            this.gp_BasicSet.Controls.Add(this.label2);
            this.gp_BasicSet.Controls.Add(this.label16);
            this.gp_BasicSet.Controls.Add(this.label15);
            this.gp_BasicSet.Controls.Add(this.txtWakeupInterval);
            this.gp_BasicSet.Controls.Add(this.txtRepeatInterval);
            this.gp_BasicSet.Controls.Add(this.txtRepeatNo);
            this.gp_BasicSet.Controls.Add(this.panel4);
            this.gp_BasicSet.Controls.Add(this.label13);
            this.gp_BasicSet.Controls.Add(this.pMSMachine);
            this.gp_BasicSet.Controls.Add(this.panel8);
            this.gp_BasicSet.Controls.Add(this.label14);
            this.gp_BasicSet.Controls.Add(this.label47);
            this.gp_BasicSet.Controls.Add(this.label48);
            this.gp_BasicSet.Controls.Add(this.label49);
            this.gp_BasicSet.Controls.Add(this.label50);
            this.gp_BasicSet.Controls.Add(this.label17);
            resources.ApplyResources(this.gp_BasicSet, "gp_BasicSet");
            this.gp_BasicSet.Name = "gp_BasicSet";
            this.gp_BasicSet.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtWakeupInterval
            // 
            resources.ApplyResources(this.txtWakeupInterval, "txtWakeupInterval");
            this.txtWakeupInterval.Name = "txtWakeupInterval";
            // 
            // txtRepeatInterval
            // 
            resources.ApplyResources(this.txtRepeatInterval, "txtRepeatInterval");
            this.txtRepeatInterval.Name = "txtRepeatInterval";
            // 
            // txtRepeatNo
            // 
            resources.ApplyResources(this.txtRepeatNo, "txtRepeatNo");
            this.txtRepeatNo.Name = "txtRepeatNo";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdbtnSleepRun);
            this.panel4.Controls.Add(this.rdbtnSleepWu);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rdbtnSleepRun
            // 
            resources.ApplyResources(this.rdbtnSleepRun, "rdbtnSleepRun");
            this.rdbtnSleepRun.Name = "rdbtnSleepRun";
            this.rdbtnSleepRun.UseVisualStyleBackColor = true;
            // 
            // rdbtnSleepWu
            // 
            resources.ApplyResources(this.rdbtnSleepWu, "rdbtnSleepWu");
            this.rdbtnSleepWu.Name = "rdbtnSleepWu";
            this.rdbtnSleepWu.UseVisualStyleBackColor = true;
            this.rdbtnSleepWu.CheckedChanged += new System.EventHandler(this.rdbtnSleepWu_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // pMSMachine
            // 
            this.pMSMachine.Controls.Add(this.rdbtnMaster);
            this.pMSMachine.Controls.Add(this.rdbtnSlave);
            resources.ApplyResources(this.pMSMachine, "pMSMachine");
            this.pMSMachine.Name = "pMSMachine";
            // 
            // rdbtnMaster
            // 
            resources.ApplyResources(this.rdbtnMaster, "rdbtnMaster");
            this.rdbtnMaster.Name = "rdbtnMaster";
            this.rdbtnMaster.UseVisualStyleBackColor = true;
            // 
            // rdbtnSlave
            // 
            resources.ApplyResources(this.rdbtnSlave, "rdbtnSlave");
            this.rdbtnSlave.Name = "rdbtnSlave";
            this.rdbtnSlave.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.rdbMS);
            this.panel8.Controls.Add(this.rdBtnDd);
            this.panel8.Controls.Add(this.rdbtnPtoPTran);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // rdbMS
            // 
            resources.ApplyResources(this.rdbMS, "rdbMS");
            this.rdbMS.Name = "rdbMS";
            this.rdbMS.UseVisualStyleBackColor = true;
            this.rdbMS.CheckedChanged += new System.EventHandler(this.rdbMS_CheckedChanged);
            // 
            // rdBtnDd
            // 
            resources.ApplyResources(this.rdBtnDd, "rdBtnDd");
            this.rdBtnDd.Name = "rdBtnDd";
            this.rdBtnDd.UseVisualStyleBackColor = true;
            this.rdBtnDd.CheckedChanged += new System.EventHandler(this.rdBtnDd_CheckedChanged);
            // 
            // rdbtnPtoPTran
            // 
            resources.ApplyResources(this.rdbtnPtoPTran, "rdbtnPtoPTran");
            this.rdbtnPtoPTran.Name = "rdbtnPtoPTran";
            this.rdbtnPtoPTran.UseVisualStyleBackColor = true;
            this.rdbtnPtoPTran.CheckedChanged += new System.EventHandler(this.rdbtnPtoPTran_CheckedChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // gp_P_loraParam
            // 
            this.gp_P_loraParam.Controls.Add(this.lblLBT);
            this.gp_P_loraParam.Controls.Add(this.cmbSendChannel);
            this.gp_P_loraParam.Controls.Add(this.lblSendChannel);
            this.gp_P_loraParam.Controls.Add(this.lblRcvChannel);
            this.gp_P_loraParam.Controls.Add(this.label19);
            this.gp_P_loraParam.Controls.Add(this.txtTaAddress);
            this.gp_P_loraParam.Controls.Add(this.cmbRcvChannel);
            this.gp_P_loraParam.Controls.Add(this.cmbPtoPPwr);
            this.gp_P_loraParam.Controls.Add(this.lblForward);
            this.gp_P_loraParam.Controls.Add(this.lblAddress);
            this.gp_P_loraParam.Controls.Add(this.checkBox1);
            this.gp_P_loraParam.Controls.Add(this.label30);
            this.gp_P_loraParam.Controls.Add(this.lblUpDownDivider);
            this.gp_P_loraParam.Controls.Add(this.cmbPtoPRate);
            this.gp_P_loraParam.Controls.Add(this.lblRate);
            this.gp_P_loraParam.Controls.Add(this.label31);
            this.gp_P_loraParam.Controls.Add(this.panel5);
            this.gp_P_loraParam.Controls.Add(this.panel6);
            this.gp_P_loraParam.Controls.Add(this.panel7);
            resources.ApplyResources(this.gp_P_loraParam, "gp_P_loraParam");
            this.gp_P_loraParam.Name = "gp_P_loraParam";
            this.gp_P_loraParam.TabStop = false;
            // 
            // lblLBT
            // 
            resources.ApplyResources(this.lblLBT, "lblLBT");
            this.lblLBT.Name = "lblLBT";
            // 
            // cmbSendChannel
            // 
            this.cmbSendChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSendChannel, "cmbSendChannel");
            this.cmbSendChannel.Name = "cmbSendChannel";
            this.cmbSendChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            // 
            // lblSendChannel
            // 
            resources.ApplyResources(this.lblSendChannel, "lblSendChannel");
            this.lblSendChannel.Name = "lblSendChannel";
            // 
            // lblRcvChannel
            // 
            resources.ApplyResources(this.lblRcvChannel, "lblRcvChannel");
            this.lblRcvChannel.Name = "lblRcvChannel";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtTaAddress
            // 
            resources.ApplyResources(this.txtTaAddress, "txtTaAddress");
            this.txtTaAddress.Name = "txtTaAddress";
            // 
            // cmbRcvChannel
            // 
            this.cmbRcvChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRcvChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRcvChannel, "cmbRcvChannel");
            this.cmbRcvChannel.Name = "cmbRcvChannel";
            this.cmbRcvChannel.SelectedIndexChanged += new System.EventHandler(this.cmbRcvChannel_SelectedIndexChanged);
            // 
            // cmbPtoPPwr
            // 
            this.cmbPtoPPwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPtoPPwr.FormattingEnabled = true;
            this.cmbPtoPPwr.Items.AddRange(new object[] {
            resources.GetString("cmbPtoPPwr.Items"),
            resources.GetString("cmbPtoPPwr.Items1"),
            resources.GetString("cmbPtoPPwr.Items2"),
            resources.GetString("cmbPtoPPwr.Items3"),
            resources.GetString("cmbPtoPPwr.Items4"),
            resources.GetString("cmbPtoPPwr.Items5"),
            resources.GetString("cmbPtoPPwr.Items6"),
            resources.GetString("cmbPtoPPwr.Items7"),
            resources.GetString("cmbPtoPPwr.Items8"),
            resources.GetString("cmbPtoPPwr.Items9"),
            resources.GetString("cmbPtoPPwr.Items10"),
            resources.GetString("cmbPtoPPwr.Items11"),
            resources.GetString("cmbPtoPPwr.Items12"),
            resources.GetString("cmbPtoPPwr.Items13")});
            resources.ApplyResources(this.cmbPtoPPwr, "cmbPtoPPwr");
            this.cmbPtoPPwr.Name = "cmbPtoPPwr";
            // 
            // lblForward
            // 
            resources.ApplyResources(this.lblForward, "lblForward");
            this.lblForward.Name = "lblForward";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.Name = "lblAddress";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // lblUpDownDivider
            // 
            resources.ApplyResources(this.lblUpDownDivider, "lblUpDownDivider");
            this.lblUpDownDivider.Name = "lblUpDownDivider";
            // 
            // cmbPtoPRate
            // 
            this.cmbPtoPRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPtoPRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPtoPRate, "cmbPtoPRate");
            this.cmbPtoPRate.Name = "cmbPtoPRate";
            // 
            // lblRate
            // 
            resources.ApplyResources(this.lblRate, "lblRate");
            this.lblRate.Name = "lblRate";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rdbUpDownOpen);
            this.panel5.Controls.Add(this.rdbUpDownClose);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // rdbUpDownOpen
            // 
            resources.ApplyResources(this.rdbUpDownOpen, "rdbUpDownOpen");
            this.rdbUpDownOpen.Name = "rdbUpDownOpen";
            this.rdbUpDownOpen.UseVisualStyleBackColor = true;
            this.rdbUpDownOpen.CheckedChanged += new System.EventHandler(this.rdbUpDownOpen_CheckedChanged);
            // 
            // rdbUpDownClose
            // 
            resources.ApplyResources(this.rdbUpDownClose, "rdbUpDownClose");
            this.rdbUpDownClose.Checked = true;
            this.rdbUpDownClose.Name = "rdbUpDownClose";
            this.rdbUpDownClose.TabStop = true;
            this.rdbUpDownClose.UseVisualStyleBackColor = true;
            this.rdbUpDownClose.CheckedChanged += new System.EventHandler(this.rdbUpDownOpen_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.rdbtnPToPFECOpen);
            this.panel6.Controls.Add(this.rdbtnPToPFECClose);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // rdbtnPToPFECOpen
            // 
            resources.ApplyResources(this.rdbtnPToPFECOpen, "rdbtnPToPFECOpen");
            this.rdbtnPToPFECOpen.Name = "rdbtnPToPFECOpen";
            this.rdbtnPToPFECOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnPToPFECClose
            // 
            resources.ApplyResources(this.rdbtnPToPFECClose, "rdbtnPToPFECClose");
            this.rdbtnPToPFECClose.Checked = true;
            this.rdbtnPToPFECClose.Name = "rdbtnPToPFECClose";
            this.rdbtnPToPFECClose.TabStop = true;
            this.rdbtnPToPFECClose.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.rdbLBTOpen);
            this.panel7.Controls.Add(this.rdbLBTClose);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // rdbLBTOpen
            // 
            resources.ApplyResources(this.rdbLBTOpen, "rdbLBTOpen");
            this.rdbLBTOpen.Name = "rdbLBTOpen";
            this.rdbLBTOpen.UseVisualStyleBackColor = true;
            // 
            // rdbLBTClose
            // 
            resources.ApplyResources(this.rdbLBTClose, "rdbLBTClose");
            this.rdbLBTClose.Checked = true;
            this.rdbLBTClose.Name = "rdbLBTClose";
            this.rdbLBTClose.TabStop = true;
            this.rdbLBTClose.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox10.Controls.Add(this.cmb210WakeUpStyle);
            this.groupBox10.Controls.Add(this.txt210WakeUpData);
            this.groupBox10.Controls.Add(this.lbl210WakeUpData);
            this.groupBox10.Controls.Add(this.label32);
            this.groupBox10.Controls.Add(this.txtSPTimeout);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.cmbFlow);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.chbE);
            this.groupBox10.Controls.Add(this.cmbStop);
            this.groupBox10.Controls.Add(this.cmbData);
            this.groupBox10.Controls.Add(this.cmbCheck);
            this.groupBox10.Controls.Add(this.label44);
            this.groupBox10.Controls.Add(this.cmbBaudRate);
            this.groupBox10.Controls.Add(this.label45);
            this.groupBox10.Controls.Add(this.label46);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // cmb210WakeUpStyle
            // 
            this.cmb210WakeUpStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb210WakeUpStyle.FormattingEnabled = true;
            this.cmb210WakeUpStyle.Items.AddRange(new object[] {
            resources.GetString("cmb210WakeUpStyle.Items"),
            resources.GetString("cmb210WakeUpStyle.Items1")});
            resources.ApplyResources(this.cmb210WakeUpStyle, "cmb210WakeUpStyle");
            this.cmb210WakeUpStyle.Name = "cmb210WakeUpStyle";
            // 
            // txt210WakeUpData
            // 
            resources.ApplyResources(this.txt210WakeUpData, "txt210WakeUpData");
            this.txt210WakeUpData.Name = "txt210WakeUpData";
            // 
            // lbl210WakeUpData
            // 
            resources.ApplyResources(this.lbl210WakeUpData, "lbl210WakeUpData");
            this.lbl210WakeUpData.Name = "lbl210WakeUpData";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtSPTimeout
            // 
            resources.ApplyResources(this.txtSPTimeout, "txtSPTimeout");
            this.txtSPTimeout.Name = "txtSPTimeout";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cmbFlow
            // 
            this.cmbFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFlow.FormattingEnabled = true;
            this.cmbFlow.Items.AddRange(new object[] {
            resources.GetString("cmbFlow.Items")});
            resources.ApplyResources(this.cmbFlow, "cmbFlow");
            this.cmbFlow.Name = "cmbFlow";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // chbE
            // 
            resources.ApplyResources(this.chbE, "chbE");
            this.chbE.Checked = true;
            this.chbE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbE.Name = "chbE";
            this.chbE.UseVisualStyleBackColor = true;
            this.chbE.CheckedChanged += new System.EventHandler(this.chbE_CheckedChanged);
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            resources.GetString("cmbStop.Items"),
            resources.GetString("cmbStop.Items1")});
            resources.ApplyResources(this.cmbStop, "cmbStop");
            this.cmbStop.Name = "cmbStop";
            // 
            // cmbData
            // 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            resources.GetString("cmbData.Items"),
            resources.GetString("cmbData.Items1")});
            resources.ApplyResources(this.cmbData, "cmbData");
            this.cmbData.Name = "cmbData";
            // 
            // cmbCheck
            // 
            this.cmbCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheck.FormattingEnabled = true;
            this.cmbCheck.Items.AddRange(new object[] {
            resources.GetString("cmbCheck.Items"),
            resources.GetString("cmbCheck.Items1"),
            resources.GetString("cmbCheck.Items2")});
            resources.ApplyResources(this.cmbCheck, "cmbCheck");
            this.cmbCheck.Name = "cmbCheck";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6"),
            resources.GetString("cmbBaudRate.Items7"),
            resources.GetString("cmbBaudRate.Items8")});
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // grpPPBasic
            // 
            this.grpPPBasic.Controls.Add(this.label53);
            this.grpPPBasic.Controls.Add(this.cmbPPRcbCH);
            this.grpPPBasic.Controls.Add(this.pnlInfoLBT);
            this.grpPPBasic.Controls.Add(this.pnlInfoFEC);
            this.grpPPBasic.Controls.Add(this.pnlInfoDesAddr);
            this.grpPPBasic.Controls.Add(this.pnlInfoWakeTime);
            this.grpPPBasic.Controls.Add(this.label68);
            this.grpPPBasic.Controls.Add(this.txtPPSpInterval);
            this.grpPPBasic.Controls.Add(this.lblPPSpInterval);
            this.grpPPBasic.Controls.Add(this.cmbPPFlowCon);
            this.grpPPBasic.Controls.Add(this.lblPPFlowCon);
            this.grpPPBasic.Controls.Add(this.chbPPEcho);
            this.grpPPBasic.Controls.Add(this.cmbPPStop);
            this.grpPPBasic.Controls.Add(this.cmbPPDate);
            this.grpPPBasic.Controls.Add(this.cmbPPCheck);
            this.grpPPBasic.Controls.Add(this.lblPPCDS);
            this.grpPPBasic.Controls.Add(this.cmbPPBaudRate);
            this.grpPPBasic.Controls.Add(this.lblPPBaudRate);
            this.grpPPBasic.Controls.Add(this.label73);
            this.grpPPBasic.Controls.Add(this.label67);
            this.grpPPBasic.Controls.Add(this.lblPPLBT);
            this.grpPPBasic.Controls.Add(this.panel11);
            this.grpPPBasic.Controls.Add(this.cmbPPForCoError);
            this.grpPPBasic.Controls.Add(this.lblPPForCoError);
            this.grpPPBasic.Controls.Add(this.label63);
            this.grpPPBasic.Controls.Add(this.txtPPDesAddr);
            this.grpPPBasic.Controls.Add(this.lblPPDesAddr);
            this.grpPPBasic.Controls.Add(this.cmbPPPower);
            this.grpPPBasic.Controls.Add(this.lblPPPower);
            this.grpPPBasic.Controls.Add(this.lblPPRcvCh);
            this.grpPPBasic.Controls.Add(this.cmbPPRate);
            this.grpPPBasic.Controls.Add(this.lblPPRate);
            this.grpPPBasic.Controls.Add(this.lblMasterSlave);
            this.grpPPBasic.Controls.Add(this.panel10);
            this.grpPPBasic.Controls.Add(this.label54);
            this.grpPPBasic.Controls.Add(this.txtPPWakeupTime);
            this.grpPPBasic.Controls.Add(this.lblPPWakeupTime);
            this.grpPPBasic.Controls.Add(this.rdbtnPPWU);
            this.grpPPBasic.Controls.Add(this.rdbtnPPRUN);
            this.grpPPBasic.Controls.Add(this.lblPPWorkMode);
            this.grpPPBasic.Controls.Add(this.lblFun);
            this.grpPPBasic.Controls.Add(this.label58);
            this.grpPPBasic.Controls.Add(this.panel9);
            resources.ApplyResources(this.grpPPBasic, "grpPPBasic");
            this.grpPPBasic.Name = "grpPPBasic";
            this.grpPPBasic.TabStop = false;
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // cmbPPRcbCH
            // 
            resources.ApplyResources(this.cmbPPRcbCH, "cmbPPRcbCH");
            this.cmbPPRcbCH.Name = "cmbPPRcbCH";
            // 
            // pnlInfoLBT
            // 
            resources.ApplyResources(this.pnlInfoLBT, "pnlInfoLBT");
            this.pnlInfoLBT.Name = "pnlInfoLBT";
            // 
            // pnlInfoFEC
            // 
            resources.ApplyResources(this.pnlInfoFEC, "pnlInfoFEC");
            this.pnlInfoFEC.Name = "pnlInfoFEC";
            // 
            // pnlInfoDesAddr
            // 
            resources.ApplyResources(this.pnlInfoDesAddr, "pnlInfoDesAddr");
            this.pnlInfoDesAddr.Name = "pnlInfoDesAddr";
            // 
            // pnlInfoWakeTime
            // 
            resources.ApplyResources(this.pnlInfoWakeTime, "pnlInfoWakeTime");
            this.pnlInfoWakeTime.Name = "pnlInfoWakeTime";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // txtPPSpInterval
            // 
            resources.ApplyResources(this.txtPPSpInterval, "txtPPSpInterval");
            this.txtPPSpInterval.Name = "txtPPSpInterval";
            // 
            // lblPPSpInterval
            // 
            resources.ApplyResources(this.lblPPSpInterval, "lblPPSpInterval");
            this.lblPPSpInterval.Name = "lblPPSpInterval";
            // 
            // cmbPPFlowCon
            // 
            this.cmbPPFlowCon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPFlowCon.FormattingEnabled = true;
            this.cmbPPFlowCon.Items.AddRange(new object[] {
            resources.GetString("cmbPPFlowCon.Items"),
            resources.GetString("cmbPPFlowCon.Items1")});
            resources.ApplyResources(this.cmbPPFlowCon, "cmbPPFlowCon");
            this.cmbPPFlowCon.Name = "cmbPPFlowCon";
            // 
            // lblPPFlowCon
            // 
            resources.ApplyResources(this.lblPPFlowCon, "lblPPFlowCon");
            this.lblPPFlowCon.Name = "lblPPFlowCon";
            // 
            // chbPPEcho
            // 
            resources.ApplyResources(this.chbPPEcho, "chbPPEcho");
            this.chbPPEcho.Checked = true;
            this.chbPPEcho.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPPEcho.Name = "chbPPEcho";
            this.chbPPEcho.UseVisualStyleBackColor = true;
            this.chbPPEcho.CheckedChanged += new System.EventHandler(this.chbPPEcho_CheckedChanged);
            // 
            // cmbPPStop
            // 
            this.cmbPPStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPStop.FormattingEnabled = true;
            this.cmbPPStop.Items.AddRange(new object[] {
            resources.GetString("cmbPPStop.Items"),
            resources.GetString("cmbPPStop.Items1")});
            resources.ApplyResources(this.cmbPPStop, "cmbPPStop");
            this.cmbPPStop.Name = "cmbPPStop";
            // 
            // cmbPPDate
            // 
            this.cmbPPDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPDate.FormattingEnabled = true;
            this.cmbPPDate.Items.AddRange(new object[] {
            resources.GetString("cmbPPDate.Items"),
            resources.GetString("cmbPPDate.Items1")});
            resources.ApplyResources(this.cmbPPDate, "cmbPPDate");
            this.cmbPPDate.Name = "cmbPPDate";
            // 
            // cmbPPCheck
            // 
            this.cmbPPCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPCheck.FormattingEnabled = true;
            this.cmbPPCheck.Items.AddRange(new object[] {
            resources.GetString("cmbPPCheck.Items"),
            resources.GetString("cmbPPCheck.Items1"),
            resources.GetString("cmbPPCheck.Items2")});
            resources.ApplyResources(this.cmbPPCheck, "cmbPPCheck");
            this.cmbPPCheck.Name = "cmbPPCheck";
            // 
            // lblPPCDS
            // 
            resources.ApplyResources(this.lblPPCDS, "lblPPCDS");
            this.lblPPCDS.Name = "lblPPCDS";
            // 
            // cmbPPBaudRate
            // 
            this.cmbPPBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPBaudRate.FormattingEnabled = true;
            this.cmbPPBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbPPBaudRate.Items"),
            resources.GetString("cmbPPBaudRate.Items1"),
            resources.GetString("cmbPPBaudRate.Items2"),
            resources.GetString("cmbPPBaudRate.Items3"),
            resources.GetString("cmbPPBaudRate.Items4"),
            resources.GetString("cmbPPBaudRate.Items5"),
            resources.GetString("cmbPPBaudRate.Items6"),
            resources.GetString("cmbPPBaudRate.Items7"),
            resources.GetString("cmbPPBaudRate.Items8"),
            resources.GetString("cmbPPBaudRate.Items9")});
            resources.ApplyResources(this.cmbPPBaudRate, "cmbPPBaudRate");
            this.cmbPPBaudRate.Name = "cmbPPBaudRate";
            // 
            // lblPPBaudRate
            // 
            resources.ApplyResources(this.lblPPBaudRate, "lblPPBaudRate");
            this.lblPPBaudRate.Name = "lblPPBaudRate";
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // lblPPLBT
            // 
            resources.ApplyResources(this.lblPPLBT, "lblPPLBT");
            this.lblPPLBT.Name = "lblPPLBT";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.rdbtnPPLBTOpen);
            this.panel11.Controls.Add(this.rdbtnPPLBTClose);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // rdbtnPPLBTOpen
            // 
            resources.ApplyResources(this.rdbtnPPLBTOpen, "rdbtnPPLBTOpen");
            this.rdbtnPPLBTOpen.Name = "rdbtnPPLBTOpen";
            this.rdbtnPPLBTOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnPPLBTClose
            // 
            resources.ApplyResources(this.rdbtnPPLBTClose, "rdbtnPPLBTClose");
            this.rdbtnPPLBTClose.Checked = true;
            this.rdbtnPPLBTClose.Name = "rdbtnPPLBTClose";
            this.rdbtnPPLBTClose.TabStop = true;
            this.rdbtnPPLBTClose.UseVisualStyleBackColor = true;
            // 
            // cmbPPForCoError
            // 
            this.cmbPPForCoError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPForCoError.FormattingEnabled = true;
            this.cmbPPForCoError.Items.AddRange(new object[] {
            resources.GetString("cmbPPForCoError.Items"),
            resources.GetString("cmbPPForCoError.Items1"),
            resources.GetString("cmbPPForCoError.Items2")});
            resources.ApplyResources(this.cmbPPForCoError, "cmbPPForCoError");
            this.cmbPPForCoError.Name = "cmbPPForCoError";
            // 
            // lblPPForCoError
            // 
            resources.ApplyResources(this.lblPPForCoError, "lblPPForCoError");
            this.lblPPForCoError.Name = "lblPPForCoError";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // txtPPDesAddr
            // 
            resources.ApplyResources(this.txtPPDesAddr, "txtPPDesAddr");
            this.txtPPDesAddr.Name = "txtPPDesAddr";
            // 
            // lblPPDesAddr
            // 
            resources.ApplyResources(this.lblPPDesAddr, "lblPPDesAddr");
            this.lblPPDesAddr.Name = "lblPPDesAddr";
            // 
            // cmbPPPower
            // 
            this.cmbPPPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPPower.FormattingEnabled = true;
            this.cmbPPPower.Items.AddRange(new object[] {
            resources.GetString("cmbPPPower.Items"),
            resources.GetString("cmbPPPower.Items1"),
            resources.GetString("cmbPPPower.Items2"),
            resources.GetString("cmbPPPower.Items3"),
            resources.GetString("cmbPPPower.Items4"),
            resources.GetString("cmbPPPower.Items5"),
            resources.GetString("cmbPPPower.Items6"),
            resources.GetString("cmbPPPower.Items7"),
            resources.GetString("cmbPPPower.Items8"),
            resources.GetString("cmbPPPower.Items9"),
            resources.GetString("cmbPPPower.Items10"),
            resources.GetString("cmbPPPower.Items11"),
            resources.GetString("cmbPPPower.Items12"),
            resources.GetString("cmbPPPower.Items13")});
            resources.ApplyResources(this.cmbPPPower, "cmbPPPower");
            this.cmbPPPower.Name = "cmbPPPower";
            // 
            // lblPPPower
            // 
            resources.ApplyResources(this.lblPPPower, "lblPPPower");
            this.lblPPPower.Name = "lblPPPower";
            // 
            // lblPPRcvCh
            // 
            resources.ApplyResources(this.lblPPRcvCh, "lblPPRcvCh");
            this.lblPPRcvCh.Name = "lblPPRcvCh";
            // 
            // cmbPPRate
            // 
            this.cmbPPRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPPRate, "cmbPPRate");
            this.cmbPPRate.Name = "cmbPPRate";
            // 
            // lblPPRate
            // 
            resources.ApplyResources(this.lblPPRate, "lblPPRate");
            this.lblPPRate.Name = "lblPPRate";
            // 
            // lblMasterSlave
            // 
            resources.ApplyResources(this.lblMasterSlave, "lblMasterSlave");
            this.lblMasterSlave.Name = "lblMasterSlave";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.rdbtnPPSlave);
            this.panel10.Controls.Add(this.rdbtnPPMaster);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // rdbtnPPSlave
            // 
            resources.ApplyResources(this.rdbtnPPSlave, "rdbtnPPSlave");
            this.rdbtnPPSlave.Name = "rdbtnPPSlave";
            this.rdbtnPPSlave.UseVisualStyleBackColor = true;
            // 
            // rdbtnPPMaster
            // 
            resources.ApplyResources(this.rdbtnPPMaster, "rdbtnPPMaster");
            this.rdbtnPPMaster.Name = "rdbtnPPMaster";
            this.rdbtnPPMaster.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // txtPPWakeupTime
            // 
            resources.ApplyResources(this.txtPPWakeupTime, "txtPPWakeupTime");
            this.txtPPWakeupTime.Name = "txtPPWakeupTime";
            // 
            // lblPPWakeupTime
            // 
            resources.ApplyResources(this.lblPPWakeupTime, "lblPPWakeupTime");
            this.lblPPWakeupTime.Name = "lblPPWakeupTime";
            // 
            // rdbtnPPWU
            // 
            resources.ApplyResources(this.rdbtnPPWU, "rdbtnPPWU");
            this.rdbtnPPWU.Name = "rdbtnPPWU";
            this.rdbtnPPWU.UseVisualStyleBackColor = true;
            this.rdbtnPPWU.CheckedChanged += new System.EventHandler(this.rdbtnPPRUN_CheckedChanged);
            // 
            // rdbtnPPRUN
            // 
            resources.ApplyResources(this.rdbtnPPRUN, "rdbtnPPRUN");
            this.rdbtnPPRUN.Name = "rdbtnPPRUN";
            this.rdbtnPPRUN.UseVisualStyleBackColor = true;
            this.rdbtnPPRUN.CheckedChanged += new System.EventHandler(this.rdbtnPPRUN_CheckedChanged);
            // 
            // lblPPWorkMode
            // 
            resources.ApplyResources(this.lblPPWorkMode, "lblPPWorkMode");
            this.lblPPWorkMode.Name = "lblPPWorkMode";
            // 
            // lblFun
            // 
            resources.ApplyResources(this.lblFun, "lblFun");
            this.lblFun.Name = "lblFun";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.rdbtnPPMasterSlave);
            this.panel9.Controls.Add(this.rdbtnPPTran);
            this.panel9.Controls.Add(this.rdbtnPPFixPoint);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // rdbtnPPMasterSlave
            // 
            resources.ApplyResources(this.rdbtnPPMasterSlave, "rdbtnPPMasterSlave");
            this.rdbtnPPMasterSlave.Name = "rdbtnPPMasterSlave";
            this.rdbtnPPMasterSlave.UseVisualStyleBackColor = true;
            this.rdbtnPPMasterSlave.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // rdbtnPPTran
            // 
            resources.ApplyResources(this.rdbtnPPTran, "rdbtnPPTran");
            this.rdbtnPPTran.Name = "rdbtnPPTran";
            this.rdbtnPPTran.UseVisualStyleBackColor = true;
            this.rdbtnPPTran.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // rdbtnPPFixPoint
            // 
            resources.ApplyResources(this.rdbtnPPFixPoint, "rdbtnPPFixPoint");
            this.rdbtnPPFixPoint.Name = "rdbtnPPFixPoint";
            this.rdbtnPPFixPoint.UseVisualStyleBackColor = true;
            this.rdbtnPPFixPoint.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // grpDIO
            // 
            this.grpDIO.Controls.Add(this.panelIOslave);
            this.grpDIO.Controls.Add(this.panelIO);
            this.grpDIO.Controls.Add(this.chbIO);
            resources.ApplyResources(this.grpDIO, "grpDIO");
            this.grpDIO.Name = "grpDIO";
            this.grpDIO.TabStop = false;
            // 
            // panelIOslave
            // 
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL8);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL6);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL4);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL2);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL7);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL5);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL3);
            this.panelIOslave.Controls.Add(this.chbFDIOSLAVEALL1);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL8);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL7);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL6);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL5);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL4);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL3);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL2);
            this.panelIOslave.Controls.Add(this.txtFDIOSLAVEALL1);
            this.panelIOslave.Controls.Add(this.pnlFDIOSLAVEALL);
            this.panelIOslave.Controls.Add(this.chkFDIOSLAVEALL);
            resources.ApplyResources(this.panelIOslave, "panelIOslave");
            this.panelIOslave.Name = "panelIOslave";
            // 
            // chbFDIOSLAVEALL8
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL8, "chbFDIOSLAVEALL8");
            this.chbFDIOSLAVEALL8.Name = "chbFDIOSLAVEALL8";
            this.chbFDIOSLAVEALL8.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL6
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL6, "chbFDIOSLAVEALL6");
            this.chbFDIOSLAVEALL6.Name = "chbFDIOSLAVEALL6";
            this.chbFDIOSLAVEALL6.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL4
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL4, "chbFDIOSLAVEALL4");
            this.chbFDIOSLAVEALL4.Name = "chbFDIOSLAVEALL4";
            this.chbFDIOSLAVEALL4.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL2
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL2, "chbFDIOSLAVEALL2");
            this.chbFDIOSLAVEALL2.Name = "chbFDIOSLAVEALL2";
            this.chbFDIOSLAVEALL2.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL7
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL7, "chbFDIOSLAVEALL7");
            this.chbFDIOSLAVEALL7.Name = "chbFDIOSLAVEALL7";
            this.chbFDIOSLAVEALL7.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL5
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL5, "chbFDIOSLAVEALL5");
            this.chbFDIOSLAVEALL5.Name = "chbFDIOSLAVEALL5";
            this.chbFDIOSLAVEALL5.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL3
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL3, "chbFDIOSLAVEALL3");
            this.chbFDIOSLAVEALL3.Name = "chbFDIOSLAVEALL3";
            this.chbFDIOSLAVEALL3.UseVisualStyleBackColor = true;
            // 
            // chbFDIOSLAVEALL1
            // 
            resources.ApplyResources(this.chbFDIOSLAVEALL1, "chbFDIOSLAVEALL1");
            this.chbFDIOSLAVEALL1.Name = "chbFDIOSLAVEALL1";
            this.chbFDIOSLAVEALL1.UseVisualStyleBackColor = true;
            // 
            // txtFDIOSLAVEALL8
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL8, "txtFDIOSLAVEALL8");
            this.txtFDIOSLAVEALL8.Name = "txtFDIOSLAVEALL8";
            // 
            // txtFDIOSLAVEALL7
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL7, "txtFDIOSLAVEALL7");
            this.txtFDIOSLAVEALL7.Name = "txtFDIOSLAVEALL7";
            // 
            // txtFDIOSLAVEALL6
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL6, "txtFDIOSLAVEALL6");
            this.txtFDIOSLAVEALL6.Name = "txtFDIOSLAVEALL6";
            // 
            // txtFDIOSLAVEALL5
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL5, "txtFDIOSLAVEALL5");
            this.txtFDIOSLAVEALL5.Name = "txtFDIOSLAVEALL5";
            // 
            // txtFDIOSLAVEALL4
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL4, "txtFDIOSLAVEALL4");
            this.txtFDIOSLAVEALL4.Name = "txtFDIOSLAVEALL4";
            // 
            // txtFDIOSLAVEALL3
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL3, "txtFDIOSLAVEALL3");
            this.txtFDIOSLAVEALL3.Name = "txtFDIOSLAVEALL3";
            // 
            // txtFDIOSLAVEALL2
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL2, "txtFDIOSLAVEALL2");
            this.txtFDIOSLAVEALL2.Name = "txtFDIOSLAVEALL2";
            // 
            // txtFDIOSLAVEALL1
            // 
            resources.ApplyResources(this.txtFDIOSLAVEALL1, "txtFDIOSLAVEALL1");
            this.txtFDIOSLAVEALL1.Name = "txtFDIOSLAVEALL1";
            // 
            // pnlFDIOSLAVEALL
            // 
            resources.ApplyResources(this.pnlFDIOSLAVEALL, "pnlFDIOSLAVEALL");
            this.pnlFDIOSLAVEALL.Name = "pnlFDIOSLAVEALL";
            // 
            // chkFDIOSLAVEALL
            // 
            resources.ApplyResources(this.chkFDIOSLAVEALL, "chkFDIOSLAVEALL");
            this.chkFDIOSLAVEALL.Name = "chkFDIOSLAVEALL";
            this.chkFDIOSLAVEALL.UseVisualStyleBackColor = true;
            this.chkFDIOSLAVEALL.CheckedChanged += new System.EventHandler(this.chkFDIOSLAVEALL_CheckedChanged);
            // 
            // panelIO
            // 
            this.panelIO.Controls.Add(this.pnlDIOUART);
            this.panelIO.Controls.Add(this.pnlFDIORULEcountstatus);
            this.panelIO.Controls.Add(this.cmbFDIORULEkey);
            this.panelIO.Controls.Add(this.lblFDIORULEkey);
            this.panelIO.Controls.Add(this.cmbFDIORULEcountblowDO);
            this.panelIO.Controls.Add(this.lblFDIORULEcountblowDO);
            this.panelIO.Controls.Add(this.cmbFDIORULEcountoverDO);
            this.panelIO.Controls.Add(this.lblFDIORULEcountoverDO);
            this.panelIO.Controls.Add(this.lblFDIORULEcountovervaluerange);
            this.panelIO.Controls.Add(this.txtFDIORULEcountovervalue);
            this.panelIO.Controls.Add(this.lblFDIORULEcountovervalue);
            this.panelIO.Controls.Add(this.txtFDIORULEcountblow);
            this.panelIO.Controls.Add(this.txtFDIORULEcountover);
            this.panelIO.Controls.Add(this.cmbDOSAVE);
            this.panelIO.Controls.Add(this.lblDOSAVE);
            this.panelIO.Controls.Add(this.cmbDIOUART);
            this.panelIO.Controls.Add(this.lblDIOUART);
            this.panelIO.Controls.Add(this.cmbDIINVERT);
            this.panelIO.Controls.Add(this.pnlDIOGROUP);
            this.panelIO.Controls.Add(this.lblDIOGROUPhint);
            this.panelIO.Controls.Add(this.txtDIOGROUP);
            this.panelIO.Controls.Add(this.lblDIOGROUP);
            this.panelIO.Controls.Add(this.cmbDIO);
            this.panelIO.Controls.Add(this.pnlDIOADDR);
            this.panelIO.Controls.Add(this.lblFDIORULEcountstatusrange);
            this.panelIO.Controls.Add(this.txtFDIORULEcountstatus);
            this.panelIO.Controls.Add(this.lblFDIORULEcountstatus);
            this.panelIO.Controls.Add(this.lblFDIORULEcount);
            this.panelIO.Controls.Add(this.label74);
            this.panelIO.Controls.Add(this.cmbFDIORULEopenclose);
            this.panelIO.Controls.Add(this.lblFDIORULEopenclose);
            this.panelIO.Controls.Add(this.lblDIOADDRhint);
            this.panelIO.Controls.Add(this.txtDIOADDR);
            this.panelIO.Controls.Add(this.lblDIOADDR);
            this.panelIO.Controls.Add(this.cmbFDIOPEN);
            this.panelIO.Controls.Add(this.lblFDIOPEN);
            this.panelIO.Controls.Add(this.cmbFDIMODE);
            this.panelIO.Controls.Add(this.lblFDIMODE);
            this.panelIO.Controls.Add(this.label86);
            this.panelIO.Controls.Add(this.txtDITIME);
            this.panelIO.Controls.Add(this.lblDITIME);
            this.panelIO.Controls.Add(this.lblDIINVERT);
            this.panelIO.Controls.Add(this.lblDIO);
            resources.ApplyResources(this.panelIO, "panelIO");
            this.panelIO.Name = "panelIO";
            // 
            // pnlDIOUART
            // 
            resources.ApplyResources(this.pnlDIOUART, "pnlDIOUART");
            this.pnlDIOUART.Name = "pnlDIOUART";
            // 
            // pnlFDIORULEcountstatus
            // 
            resources.ApplyResources(this.pnlFDIORULEcountstatus, "pnlFDIORULEcountstatus");
            this.pnlFDIORULEcountstatus.Name = "pnlFDIORULEcountstatus";
            // 
            // cmbFDIORULEkey
            // 
            this.cmbFDIORULEkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIORULEkey.FormattingEnabled = true;
            this.cmbFDIORULEkey.Items.AddRange(new object[] {
            resources.GetString("cmbFDIORULEkey.Items"),
            resources.GetString("cmbFDIORULEkey.Items1"),
            resources.GetString("cmbFDIORULEkey.Items2")});
            resources.ApplyResources(this.cmbFDIORULEkey, "cmbFDIORULEkey");
            this.cmbFDIORULEkey.Name = "cmbFDIORULEkey";
            // 
            // lblFDIORULEkey
            // 
            resources.ApplyResources(this.lblFDIORULEkey, "lblFDIORULEkey");
            this.lblFDIORULEkey.Name = "lblFDIORULEkey";
            // 
            // cmbFDIORULEcountblowDO
            // 
            this.cmbFDIORULEcountblowDO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIORULEcountblowDO.FormattingEnabled = true;
            this.cmbFDIORULEcountblowDO.Items.AddRange(new object[] {
            resources.GetString("cmbFDIORULEcountblowDO.Items"),
            resources.GetString("cmbFDIORULEcountblowDO.Items1")});
            resources.ApplyResources(this.cmbFDIORULEcountblowDO, "cmbFDIORULEcountblowDO");
            this.cmbFDIORULEcountblowDO.Name = "cmbFDIORULEcountblowDO";
            // 
            // lblFDIORULEcountblowDO
            // 
            resources.ApplyResources(this.lblFDIORULEcountblowDO, "lblFDIORULEcountblowDO");
            this.lblFDIORULEcountblowDO.Name = "lblFDIORULEcountblowDO";
            // 
            // cmbFDIORULEcountoverDO
            // 
            this.cmbFDIORULEcountoverDO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIORULEcountoverDO.FormattingEnabled = true;
            this.cmbFDIORULEcountoverDO.Items.AddRange(new object[] {
            resources.GetString("cmbFDIORULEcountoverDO.Items"),
            resources.GetString("cmbFDIORULEcountoverDO.Items1")});
            resources.ApplyResources(this.cmbFDIORULEcountoverDO, "cmbFDIORULEcountoverDO");
            this.cmbFDIORULEcountoverDO.Name = "cmbFDIORULEcountoverDO";
            // 
            // lblFDIORULEcountoverDO
            // 
            resources.ApplyResources(this.lblFDIORULEcountoverDO, "lblFDIORULEcountoverDO");
            this.lblFDIORULEcountoverDO.Name = "lblFDIORULEcountoverDO";
            // 
            // lblFDIORULEcountovervaluerange
            // 
            resources.ApplyResources(this.lblFDIORULEcountovervaluerange, "lblFDIORULEcountovervaluerange");
            this.lblFDIORULEcountovervaluerange.Name = "lblFDIORULEcountovervaluerange";
            // 
            // txtFDIORULEcountovervalue
            // 
            resources.ApplyResources(this.txtFDIORULEcountovervalue, "txtFDIORULEcountovervalue");
            this.txtFDIORULEcountovervalue.Name = "txtFDIORULEcountovervalue";
            // 
            // lblFDIORULEcountovervalue
            // 
            resources.ApplyResources(this.lblFDIORULEcountovervalue, "lblFDIORULEcountovervalue");
            this.lblFDIORULEcountovervalue.Name = "lblFDIORULEcountovervalue";
            // 
            // txtFDIORULEcountblow
            // 
            resources.ApplyResources(this.txtFDIORULEcountblow, "txtFDIORULEcountblow");
            this.txtFDIORULEcountblow.Name = "txtFDIORULEcountblow";
            this.txtFDIORULEcountblow.ReadOnly = true;
            // 
            // txtFDIORULEcountover
            // 
            resources.ApplyResources(this.txtFDIORULEcountover, "txtFDIORULEcountover");
            this.txtFDIORULEcountover.Name = "txtFDIORULEcountover";
            this.txtFDIORULEcountover.ReadOnly = true;
            // 
            // cmbDOSAVE
            // 
            this.cmbDOSAVE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDOSAVE.FormattingEnabled = true;
            this.cmbDOSAVE.Items.AddRange(new object[] {
            resources.GetString("cmbDOSAVE.Items"),
            resources.GetString("cmbDOSAVE.Items1"),
            resources.GetString("cmbDOSAVE.Items2")});
            resources.ApplyResources(this.cmbDOSAVE, "cmbDOSAVE");
            this.cmbDOSAVE.Name = "cmbDOSAVE";
            // 
            // lblDOSAVE
            // 
            resources.ApplyResources(this.lblDOSAVE, "lblDOSAVE");
            this.lblDOSAVE.Name = "lblDOSAVE";
            // 
            // cmbDIOUART
            // 
            this.cmbDIOUART.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDIOUART.FormattingEnabled = true;
            this.cmbDIOUART.Items.AddRange(new object[] {
            resources.GetString("cmbDIOUART.Items"),
            resources.GetString("cmbDIOUART.Items1")});
            resources.ApplyResources(this.cmbDIOUART, "cmbDIOUART");
            this.cmbDIOUART.Name = "cmbDIOUART";
            // 
            // lblDIOUART
            // 
            resources.ApplyResources(this.lblDIOUART, "lblDIOUART");
            this.lblDIOUART.Name = "lblDIOUART";
            // 
            // cmbDIINVERT
            // 
            this.cmbDIINVERT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDIINVERT.FormattingEnabled = true;
            this.cmbDIINVERT.Items.AddRange(new object[] {
            resources.GetString("cmbDIINVERT.Items"),
            resources.GetString("cmbDIINVERT.Items1")});
            resources.ApplyResources(this.cmbDIINVERT, "cmbDIINVERT");
            this.cmbDIINVERT.Name = "cmbDIINVERT";
            // 
            // pnlDIOGROUP
            // 
            resources.ApplyResources(this.pnlDIOGROUP, "pnlDIOGROUP");
            this.pnlDIOGROUP.Name = "pnlDIOGROUP";
            // 
            // lblDIOGROUPhint
            // 
            resources.ApplyResources(this.lblDIOGROUPhint, "lblDIOGROUPhint");
            this.lblDIOGROUPhint.Name = "lblDIOGROUPhint";
            // 
            // txtDIOGROUP
            // 
            resources.ApplyResources(this.txtDIOGROUP, "txtDIOGROUP");
            this.txtDIOGROUP.Name = "txtDIOGROUP";
            // 
            // lblDIOGROUP
            // 
            resources.ApplyResources(this.lblDIOGROUP, "lblDIOGROUP");
            this.lblDIOGROUP.Name = "lblDIOGROUP";
            // 
            // cmbDIO
            // 
            this.cmbDIO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDIO.FormattingEnabled = true;
            this.cmbDIO.Items.AddRange(new object[] {
            resources.GetString("cmbDIO.Items"),
            resources.GetString("cmbDIO.Items1")});
            resources.ApplyResources(this.cmbDIO, "cmbDIO");
            this.cmbDIO.Name = "cmbDIO";
            this.cmbDIO.SelectedIndexChanged += new System.EventHandler(this.cmbDIO_SelectedIndexChanged);
            // 
            // pnlDIOADDR
            // 
            resources.ApplyResources(this.pnlDIOADDR, "pnlDIOADDR");
            this.pnlDIOADDR.Name = "pnlDIOADDR";
            // 
            // lblFDIORULEcountstatusrange
            // 
            resources.ApplyResources(this.lblFDIORULEcountstatusrange, "lblFDIORULEcountstatusrange");
            this.lblFDIORULEcountstatusrange.Name = "lblFDIORULEcountstatusrange";
            // 
            // txtFDIORULEcountstatus
            // 
            resources.ApplyResources(this.txtFDIORULEcountstatus, "txtFDIORULEcountstatus");
            this.txtFDIORULEcountstatus.Name = "txtFDIORULEcountstatus";
            // 
            // lblFDIORULEcountstatus
            // 
            resources.ApplyResources(this.lblFDIORULEcountstatus, "lblFDIORULEcountstatus");
            this.lblFDIORULEcountstatus.Name = "lblFDIORULEcountstatus";
            // 
            // lblFDIORULEcount
            // 
            resources.ApplyResources(this.lblFDIORULEcount, "lblFDIORULEcount");
            this.lblFDIORULEcount.Name = "lblFDIORULEcount";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // cmbFDIORULEopenclose
            // 
            this.cmbFDIORULEopenclose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIORULEopenclose.FormattingEnabled = true;
            this.cmbFDIORULEopenclose.Items.AddRange(new object[] {
            resources.GetString("cmbFDIORULEopenclose.Items"),
            resources.GetString("cmbFDIORULEopenclose.Items1")});
            resources.ApplyResources(this.cmbFDIORULEopenclose, "cmbFDIORULEopenclose");
            this.cmbFDIORULEopenclose.Name = "cmbFDIORULEopenclose";
            // 
            // lblFDIORULEopenclose
            // 
            resources.ApplyResources(this.lblFDIORULEopenclose, "lblFDIORULEopenclose");
            this.lblFDIORULEopenclose.Name = "lblFDIORULEopenclose";
            // 
            // lblDIOADDRhint
            // 
            resources.ApplyResources(this.lblDIOADDRhint, "lblDIOADDRhint");
            this.lblDIOADDRhint.Name = "lblDIOADDRhint";
            // 
            // txtDIOADDR
            // 
            resources.ApplyResources(this.txtDIOADDR, "txtDIOADDR");
            this.txtDIOADDR.Name = "txtDIOADDR";
            // 
            // lblDIOADDR
            // 
            resources.ApplyResources(this.lblDIOADDR, "lblDIOADDR");
            this.lblDIOADDR.Name = "lblDIOADDR";
            // 
            // cmbFDIOPEN
            // 
            this.cmbFDIOPEN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIOPEN.FormattingEnabled = true;
            this.cmbFDIOPEN.Items.AddRange(new object[] {
            resources.GetString("cmbFDIOPEN.Items"),
            resources.GetString("cmbFDIOPEN.Items1"),
            resources.GetString("cmbFDIOPEN.Items2")});
            resources.ApplyResources(this.cmbFDIOPEN, "cmbFDIOPEN");
            this.cmbFDIOPEN.Name = "cmbFDIOPEN";
            this.cmbFDIOPEN.SelectedIndexChanged += new System.EventHandler(this.cmbFDIOPEN_SelectedIndexChanged);
            //
            // lblFDIOPEN
            // 
            resources.ApplyResources(this.lblFDIOPEN, "lblFDIOPEN");
            this.lblFDIOPEN.Name = "lblFDIOPEN";
            // 
            // cmbFDIMODE
            // 
            this.cmbFDIMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFDIMODE.FormattingEnabled = true;
            this.cmbFDIMODE.Items.AddRange(new object[] {
            resources.GetString("cmbFDIMODE.Items"),
            resources.GetString("cmbFDIMODE.Items1"),
            resources.GetString("cmbFDIMODE.Items2")});
            resources.ApplyResources(this.cmbFDIMODE, "cmbFDIMODE");
            this.cmbFDIMODE.Name = "cmbFDIMODE";
            this.cmbFDIMODE.SelectedIndexChanged += new System.EventHandler(this.cmbFDIMODE_SelectedIndexChanged);
            // 
            // lblFDIMODE
            // 
            resources.ApplyResources(this.lblFDIMODE, "lblFDIMODE");
            this.lblFDIMODE.Name = "lblFDIMODE";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // txtDITIME
            // 
            resources.ApplyResources(this.txtDITIME, "txtDITIME");
            this.txtDITIME.Name = "txtDITIME";
            // 
            // lblDITIME
            // 
            resources.ApplyResources(this.lblDITIME, "lblDITIME");
            this.lblDITIME.Name = "lblDITIME";
            // 
            // lblDIINVERT
            // 
            resources.ApplyResources(this.lblDIINVERT, "lblDIINVERT");
            this.lblDIINVERT.Name = "lblDIINVERT";
            // 
            // lblDIO
            // 
            resources.ApplyResources(this.lblDIO, "lblDIO");
            this.lblDIO.Name = "lblDIO";
            // 
            // chbIO
            // 
            resources.ApplyResources(this.chbIO, "chbIO");
            this.chbIO.Checked = true;
            this.chbIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIO.Name = "chbIO";
            this.chbIO.UseVisualStyleBackColor = true;
            this.chbIO.CheckedChanged += new System.EventHandler(this.chbIO_CheckedChanged);
            // 
            // grpIO210v2
            // 
            this.grpIO210v2.Controls.Add(this.pnlDIOADDR210);
            this.grpIO210v2.Controls.Add(this.label85);
            this.grpIO210v2.Controls.Add(this.txtDIOADDR210);
            this.grpIO210v2.Controls.Add(this.label87);
            this.grpIO210v2.Controls.Add(this.checkBox11);
            resources.ApplyResources(this.grpIO210v2, "grpIO210v2");
            this.grpIO210v2.Name = "grpIO210v2";
            this.grpIO210v2.TabStop = false;
            // 
            // pnlDIOADDR210
            // 
            resources.ApplyResources(this.pnlDIOADDR210, "pnlDIOADDR210");
            this.pnlDIOADDR210.Name = "pnlDIOADDR210";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // txtDIOADDR210
            // 
            resources.ApplyResources(this.txtDIOADDR210, "txtDIOADDR210");
            this.txtDIOADDR210.Name = "txtDIOADDR210";
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // grpAdvanSet
            // 
            this.grpAdvanSet.BackColor = System.Drawing.SystemColors.MenuBar;
            this.grpAdvanSet.Controls.Add(this.label60);
            this.grpAdvanSet.Controls.Add(this.cmbLoRaPack);
            this.grpAdvanSet.Controls.Add(this.cmbRelayMode);
            this.grpAdvanSet.Controls.Add(this.pnlDataReTran);
            this.grpAdvanSet.Controls.Add(this.label57);
            this.grpAdvanSet.Controls.Add(this.txtNoDataRestart);
            this.grpAdvanSet.Controls.Add(this.label65);
            this.grpAdvanSet.Controls.Add(this.cmbAddData);
            this.grpAdvanSet.Controls.Add(this.txtRelayRule2);
            this.grpAdvanSet.Controls.Add(this.label64);
            this.grpAdvanSet.Controls.Add(this.txtRelayRule1);
            this.grpAdvanSet.Controls.Add(this.label61);
            this.grpAdvanSet.Controls.Add(this.txtRelayGID);
            this.grpAdvanSet.Controls.Add(this.lblRelayGID);
            this.grpAdvanSet.Controls.Add(this.label69);
            this.grpAdvanSet.Controls.Add(this.panel16);
            this.grpAdvanSet.Controls.Add(this.lblRelayMode);
            this.grpAdvanSet.Controls.Add(this.chbAdvSet);
            this.grpAdvanSet.Controls.Add(this.lblResendNum);
            this.grpAdvanSet.Controls.Add(this.cmbResendNum);
            resources.ApplyResources(this.grpAdvanSet, "grpAdvanSet");
            this.grpAdvanSet.Name = "grpAdvanSet";
            this.grpAdvanSet.TabStop = false;
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // cmbLoRaPack
            // 
            this.cmbLoRaPack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoRaPack.FormattingEnabled = true;
            this.cmbLoRaPack.Items.AddRange(new object[] {
            resources.GetString("cmbLoRaPack.Items"),
            resources.GetString("cmbLoRaPack.Items1"),
            resources.GetString("cmbLoRaPack.Items2"),
            resources.GetString("cmbLoRaPack.Items3")});
            resources.ApplyResources(this.cmbLoRaPack, "cmbLoRaPack");
            this.cmbLoRaPack.Name = "cmbLoRaPack";
            // 
            // cmbRelayMode
            // 
            this.cmbRelayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelayMode.FormattingEnabled = true;
            this.cmbRelayMode.Items.AddRange(new object[] {
            resources.GetString("cmbRelayMode.Items"),
            resources.GetString("cmbRelayMode.Items1")});
            resources.ApplyResources(this.cmbRelayMode, "cmbRelayMode");
            this.cmbRelayMode.Name = "cmbRelayMode";
            this.cmbRelayMode.SelectedIndexChanged += new System.EventHandler(this.cmbRelayMode_SelectedIndexChanged);
            // 
            // pnlDataReTran
            // 
            resources.ApplyResources(this.pnlDataReTran, "pnlDataReTran");
            this.pnlDataReTran.Name = "pnlDataReTran";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // txtNoDataRestart
            // 
            resources.ApplyResources(this.txtNoDataRestart, "txtNoDataRestart");
            this.txtNoDataRestart.Name = "txtNoDataRestart";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // cmbAddData
            // 
            this.cmbAddData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddData.FormattingEnabled = true;
            this.cmbAddData.Items.AddRange(new object[] {
            resources.GetString("cmbAddData.Items"),
            resources.GetString("cmbAddData.Items1"),
            resources.GetString("cmbAddData.Items2")});
            resources.ApplyResources(this.cmbAddData, "cmbAddData");
            this.cmbAddData.Name = "cmbAddData";
            // 
            // txtRelayRule2
            // 
            resources.ApplyResources(this.txtRelayRule2, "txtRelayRule2");
            this.txtRelayRule2.Name = "txtRelayRule2";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // txtRelayRule1
            // 
            resources.ApplyResources(this.txtRelayRule1, "txtRelayRule1");
            this.txtRelayRule1.Name = "txtRelayRule1";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // txtRelayGID
            // 
            resources.ApplyResources(this.txtRelayGID, "txtRelayGID");
            this.txtRelayGID.Name = "txtRelayGID";
            // 
            // lblRelayGID
            // 
            resources.ApplyResources(this.lblRelayGID, "lblRelayGID");
            this.lblRelayGID.Name = "lblRelayGID";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.rdbtnSendOkOpen);
            this.panel16.Controls.Add(this.rdbtnSendOkClose);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // rdbtnSendOkOpen
            // 
            resources.ApplyResources(this.rdbtnSendOkOpen, "rdbtnSendOkOpen");
            this.rdbtnSendOkOpen.Name = "rdbtnSendOkOpen";
            this.rdbtnSendOkOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnSendOkClose
            // 
            resources.ApplyResources(this.rdbtnSendOkClose, "rdbtnSendOkClose");
            this.rdbtnSendOkClose.Checked = true;
            this.rdbtnSendOkClose.Name = "rdbtnSendOkClose";
            this.rdbtnSendOkClose.TabStop = true;
            this.rdbtnSendOkClose.UseVisualStyleBackColor = true;
            // 
            // lblRelayMode
            // 
            resources.ApplyResources(this.lblRelayMode, "lblRelayMode");
            this.lblRelayMode.Name = "lblRelayMode";
            // 
            // chbAdvSet
            // 
            resources.ApplyResources(this.chbAdvSet, "chbAdvSet");
            this.chbAdvSet.Checked = true;
            this.chbAdvSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvSet.Name = "chbAdvSet";
            this.chbAdvSet.UseVisualStyleBackColor = true;
            this.chbAdvSet.CheckedChanged += new System.EventHandler(this.chbAdvSet_CheckedChanged);
            // 
            // lblResendNum
            // 
            resources.ApplyResources(this.lblResendNum, "lblResendNum");
            this.lblResendNum.Name = "lblResendNum";
            // 
            // cmbResendNum
            // 
            this.cmbResendNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResendNum.FormattingEnabled = true;
            this.cmbResendNum.Items.AddRange(new object[] {
            resources.GetString("cmbResendNum.Items"),
            resources.GetString("cmbResendNum.Items1"),
            resources.GetString("cmbResendNum.Items2"),
            resources.GetString("cmbResendNum.Items3")});
            resources.ApplyResources(this.cmbResendNum, "cmbResendNum");
            this.cmbResendNum.Name = "cmbResendNum";
            this.cmbResendNum.SelectedIndexChanged += new System.EventHandler(this.cmbResendNum_SelectedIndexChanged);
            // 
            // grpEnvTest
            // 
            this.grpEnvTest.Controls.Add(this.groupBox5);
            this.grpEnvTest.Controls.Add(this.label75);
            this.grpEnvTest.Controls.Add(this.txtSNR);
            this.grpEnvTest.Controls.Add(this.label76);
            this.grpEnvTest.Controls.Add(this.txtRssi);
            this.grpEnvTest.Controls.Add(this.rdbtnSNR);
            this.grpEnvTest.Controls.Add(this.rdbtnRssi);
            this.grpEnvTest.Controls.Add(this.rdbtnRssiClose);
            this.grpEnvTest.Controls.Add(this.label77);
            this.grpEnvTest.Controls.Add(this.chbEnvTest);
            resources.ApplyResources(this.grpEnvTest, "grpEnvTest");
            this.grpEnvTest.Name = "grpEnvTest";
            this.grpEnvTest.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblRSSIInten);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // lblRSSIInten
            // 
            resources.ApplyResources(this.lblRSSIInten, "lblRSSIInten");
            this.lblRSSIInten.Name = "lblRSSIInten";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // txtSNR
            // 
            resources.ApplyResources(this.txtSNR, "txtSNR");
            this.txtSNR.Name = "txtSNR";
            this.txtSNR.ReadOnly = true;
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // txtRssi
            // 
            resources.ApplyResources(this.txtRssi, "txtRssi");
            this.txtRssi.Name = "txtRssi";
            this.txtRssi.ReadOnly = true;
            // 
            // rdbtnSNR
            // 
            resources.ApplyResources(this.rdbtnSNR, "rdbtnSNR");
            this.rdbtnSNR.Name = "rdbtnSNR";
            this.rdbtnSNR.UseVisualStyleBackColor = true;
            this.rdbtnSNR.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // rdbtnRssi
            // 
            resources.ApplyResources(this.rdbtnRssi, "rdbtnRssi");
            this.rdbtnRssi.Name = "rdbtnRssi";
            this.rdbtnRssi.UseVisualStyleBackColor = true;
            this.rdbtnRssi.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // rdbtnRssiClose
            // 
            resources.ApplyResources(this.rdbtnRssiClose, "rdbtnRssiClose");
            this.rdbtnRssiClose.Checked = true;
            this.rdbtnRssiClose.Name = "rdbtnRssiClose";
            this.rdbtnRssiClose.TabStop = true;
            this.rdbtnRssiClose.UseVisualStyleBackColor = true;
            this.rdbtnRssiClose.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // chbEnvTest
            // 
            resources.ApplyResources(this.chbEnvTest, "chbEnvTest");
            this.chbEnvTest.Checked = true;
            this.chbEnvTest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbEnvTest.Name = "chbEnvTest";
            this.chbEnvTest.UseVisualStyleBackColor = true;
            this.chbEnvTest.CheckedChanged += new System.EventHandler(this.chbEnvTest_CheckedChanged);
            // 
            // grpAdvanSetLG210
            // 
            this.grpAdvanSetLG210.BackColor = System.Drawing.SystemColors.MenuBar;
            this.grpAdvanSetLG210.Controls.Add(this.txtRELAYNETId);
            this.grpAdvanSetLG210.Controls.Add(this.label55);
            this.grpAdvanSetLG210.Controls.Add(this.label56);
            this.grpAdvanSetLG210.Controls.Add(this.cmbRELAYNET);
            this.grpAdvanSetLG210.Controls.Add(this.lblRELAYNETId);
            this.grpAdvanSetLG210.Controls.Add(this.txtRELAYNETGroupNo);
            this.grpAdvanSetLG210.Controls.Add(this.lblRELAYNETGroupNo);
            this.grpAdvanSetLG210.Controls.Add(this.lblRELAYNET);
            this.grpAdvanSetLG210.Controls.Add(this.chbAdvSetLG210);
            resources.ApplyResources(this.grpAdvanSetLG210, "grpAdvanSetLG210");
            this.grpAdvanSetLG210.Name = "grpAdvanSetLG210";
            this.grpAdvanSetLG210.TabStop = false;
            // 
            // txtRELAYNETId
            // 
            resources.ApplyResources(this.txtRELAYNETId, "txtRELAYNETId");
            this.txtRELAYNETId.Name = "txtRELAYNETId";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // cmbRELAYNET
            // 
            this.cmbRELAYNET.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRELAYNET.FormattingEnabled = true;
            this.cmbRELAYNET.Items.AddRange(new object[] {
            resources.GetString("cmbRELAYNET.Items"),
            resources.GetString("cmbRELAYNET.Items1")});
            resources.ApplyResources(this.cmbRELAYNET, "cmbRELAYNET");
            this.cmbRELAYNET.Name = "cmbRELAYNET";
            this.cmbRELAYNET.SelectedIndexChanged += new System.EventHandler(this.cmbRELAYNET_SelectedIndexChanged);
            // 
            // lblRELAYNETId
            // 
            resources.ApplyResources(this.lblRELAYNETId, "lblRELAYNETId");
            this.lblRELAYNETId.Name = "lblRELAYNETId";
            // 
            // txtRELAYNETGroupNo
            // 
            resources.ApplyResources(this.txtRELAYNETGroupNo, "txtRELAYNETGroupNo");
            this.txtRELAYNETGroupNo.Name = "txtRELAYNETGroupNo";
            // 
            // lblRELAYNETGroupNo
            // 
            resources.ApplyResources(this.lblRELAYNETGroupNo, "lblRELAYNETGroupNo");
            this.lblRELAYNETGroupNo.Name = "lblRELAYNETGroupNo";
            // 
            // lblRELAYNET
            // 
            resources.ApplyResources(this.lblRELAYNET, "lblRELAYNET");
            this.lblRELAYNET.Name = "lblRELAYNET";
            // 
            // chbAdvSetLG210
            // 
            resources.ApplyResources(this.chbAdvSetLG210, "chbAdvSetLG210");
            this.chbAdvSetLG210.Checked = true;
            this.chbAdvSetLG210.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvSetLG210.Name = "chbAdvSetLG210";
            this.chbAdvSetLG210.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabConn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbPLoraConn);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // LG207Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "LG207Panel";
            this.Load += new System.EventHandler(this.LG207Panel_Load);
            this.grpBasicParam.ResumeLayout(false);
            this.grpBasicParam.PerformLayout();
            this.tbPLoraConn.ResumeLayout(false);
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grp_workMode.ResumeLayout(false);
            this.grp_workMode.PerformLayout();
            this.grp_loraParams210.ResumeLayout(false);
            this.grp_loraParams210.PerformLayout();
            this.grp_loraParams220.ResumeLayout(false);
            this.grp_loraParams220.PerformLayout();
            this.gp_BasicSet.ResumeLayout(false);
            this.gp_BasicSet.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pMSMachine.ResumeLayout(false);
            this.pMSMachine.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.gp_P_loraParam.ResumeLayout(false);
            this.gp_P_loraParam.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.grpPPBasic.ResumeLayout(false);
            this.grpPPBasic.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grpDIO.ResumeLayout(false);
            this.grpDIO.PerformLayout();
            this.panelIOslave.ResumeLayout(false);
            this.panelIOslave.PerformLayout();
            this.panelIO.ResumeLayout(false);
            this.panelIO.PerformLayout();
            this.grpIO210v2.ResumeLayout(false);
            this.grpIO210v2.PerformLayout();
            this.grpAdvanSet.ResumeLayout(false);
            this.grpAdvanSet.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.grpEnvTest.ResumeLayout(false);
            this.grpEnvTest.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpAdvanSetLG210.ResumeLayout(false);
            this.grpAdvanSetLG210.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
