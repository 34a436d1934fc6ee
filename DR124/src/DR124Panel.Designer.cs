namespace DR124
{
    partial class DR124Panel
    {
        private System.ComponentModel.IContainer components;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DR124Panel));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.grpPPBasic = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbPPRcbCH = new System.Windows.Forms.TextBox();
            this.pnlInfoLBT = new System.Windows.Forms.Panel();
            this.pnlInfoFEC = new System.Windows.Forms.Panel();
            this.pnlInfoDesAddr = new System.Windows.Forms.Panel();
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
            this.rdbtnPPWU = new System.Windows.Forms.RadioButton();
            this.rdbtnPPRUN = new System.Windows.Forms.RadioButton();
            this.lblPPWorkMode = new System.Windows.Forms.Label();
            this.lblFun = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbtnbroadcast = new System.Windows.Forms.RadioButton();
            this.rdbtnPPMasterSlave = new System.Windows.Forms.RadioButton();
            this.rdbtnPPTran = new System.Windows.Forms.RadioButton();
            this.rdbtnPPFixPoint = new System.Windows.Forms.RadioButton();
            this.grpAdvanSet = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtSCANWORD = new System.Windows.Forms.TextBox();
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
            this.label62 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.rdbtnSendOkOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnSendOkClose = new System.Windows.Forms.RadioButton();
            this.label70 = new System.Windows.Forms.Label();
            this.chbAdvSet = new System.Windows.Forms.CheckBox();
            this.lblResendNum = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolInfo = new System.Windows.Forms.ToolTip(this.components);
            this.tbPLoraConn.SuspendLayout();
            this.panelLoraBasic.SuspendLayout();
            this.grpPPBasic.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grpAdvanSet.SuspendLayout();
            this.panel16.SuspendLayout();
            this.grpEnvTest.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            this.toolInfo.SetToolTip(this.label1, resources.GetString("label1.ToolTip1"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            this.toolInfo.SetToolTip(this.label3, resources.GetString("label3.ToolTip1"));
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            this.toolTip1.SetToolTip(this.label108, resources.GetString("label108.ToolTip"));
            this.toolInfo.SetToolTip(this.label108, resources.GetString("label108.ToolTip1"));
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            this.toolInfo.SetToolTip(this.txtFwVer, resources.GetString("txtFwVer.ToolTip"));
            this.toolTip1.SetToolTip(this.txtFwVer, resources.GetString("txtFwVer.ToolTip1"));
            // 
            // txtDeviceID
            // 
            resources.ApplyResources(this.txtDeviceID, "txtDeviceID");
            this.txtDeviceID.Name = "txtDeviceID";
            this.toolInfo.SetToolTip(this.txtDeviceID, resources.GetString("txtDeviceID.ToolTip"));
            this.toolTip1.SetToolTip(this.txtDeviceID, resources.GetString("txtDeviceID.ToolTip1"));
            // 
            // tbPLoraConn
            // 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn");
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn";
            this.toolInfo.SetToolTip(this.tbPLoraConn, resources.GetString("tbPLoraConn.ToolTip"));
            this.toolTip1.SetToolTip(this.tbPLoraConn, resources.GetString("tbPLoraConn.ToolTip1"));
            // 
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.grpPPBasic);
            this.panelLoraBasic.Controls.Add(this.grpAdvanSet);
            this.panelLoraBasic.Controls.Add(this.grpEnvTest);
            this.panelLoraBasic.Name = "panelLoraBasic";
            this.toolTip1.SetToolTip(this.panelLoraBasic, resources.GetString("panelLoraBasic.ToolTip"));
            this.toolInfo.SetToolTip(this.panelLoraBasic, resources.GetString("panelLoraBasic.ToolTip1"));
            // 
            // grpPPBasic
            // 
            resources.ApplyResources(this.grpPPBasic, "grpPPBasic");
            this.grpPPBasic.Controls.Add(this.label53);
            this.grpPPBasic.Controls.Add(this.cmbPPRcbCH);
            this.grpPPBasic.Controls.Add(this.pnlInfoLBT);
            this.grpPPBasic.Controls.Add(this.pnlInfoFEC);
            this.grpPPBasic.Controls.Add(this.pnlInfoDesAddr);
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
            this.grpPPBasic.Controls.Add(this.rdbtnPPWU);
            this.grpPPBasic.Controls.Add(this.rdbtnPPRUN);
            this.grpPPBasic.Controls.Add(this.lblPPWorkMode);
            this.grpPPBasic.Controls.Add(this.lblFun);
            this.grpPPBasic.Controls.Add(this.label58);
            this.grpPPBasic.Controls.Add(this.panel9);
            this.grpPPBasic.Name = "grpPPBasic";
            this.grpPPBasic.TabStop = false;
            this.toolInfo.SetToolTip(this.grpPPBasic, resources.GetString("grpPPBasic.ToolTip"));
            this.toolTip1.SetToolTip(this.grpPPBasic, resources.GetString("grpPPBasic.ToolTip1"));
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            this.toolTip1.SetToolTip(this.label53, resources.GetString("label53.ToolTip"));
            this.toolInfo.SetToolTip(this.label53, resources.GetString("label53.ToolTip1"));
            // 
            // cmbPPRcbCH
            // 
            resources.ApplyResources(this.cmbPPRcbCH, "cmbPPRcbCH");
            this.cmbPPRcbCH.Name = "cmbPPRcbCH";
            this.toolInfo.SetToolTip(this.cmbPPRcbCH, resources.GetString("cmbPPRcbCH.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPRcbCH, resources.GetString("cmbPPRcbCH.ToolTip1"));
            // 
            // pnlInfoLBT
            // 
            resources.ApplyResources(this.pnlInfoLBT, "pnlInfoLBT");
            this.pnlInfoLBT.Name = "pnlInfoLBT";
            this.toolInfo.SetToolTip(this.pnlInfoLBT, resources.GetString("pnlInfoLBT.ToolTip"));
            this.toolTip1.SetToolTip(this.pnlInfoLBT, resources.GetString("pnlInfoLBT.ToolTip1"));
            // 
            // pnlInfoFEC
            // 
            resources.ApplyResources(this.pnlInfoFEC, "pnlInfoFEC");
            this.pnlInfoFEC.Name = "pnlInfoFEC";
            this.toolInfo.SetToolTip(this.pnlInfoFEC, resources.GetString("pnlInfoFEC.ToolTip"));
            this.toolTip1.SetToolTip(this.pnlInfoFEC, resources.GetString("pnlInfoFEC.ToolTip1"));
            // 
            // pnlInfoDesAddr
            // 
            resources.ApplyResources(this.pnlInfoDesAddr, "pnlInfoDesAddr");
            this.pnlInfoDesAddr.Name = "pnlInfoDesAddr";
            this.toolInfo.SetToolTip(this.pnlInfoDesAddr, resources.GetString("pnlInfoDesAddr.ToolTip"));
            this.toolTip1.SetToolTip(this.pnlInfoDesAddr, resources.GetString("pnlInfoDesAddr.ToolTip1"));
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            this.toolTip1.SetToolTip(this.label68, resources.GetString("label68.ToolTip"));
            this.toolInfo.SetToolTip(this.label68, resources.GetString("label68.ToolTip1"));
            // 
            // txtPPSpInterval
            // 
            resources.ApplyResources(this.txtPPSpInterval, "txtPPSpInterval");
            this.txtPPSpInterval.Name = "txtPPSpInterval";
            this.toolInfo.SetToolTip(this.txtPPSpInterval, resources.GetString("txtPPSpInterval.ToolTip"));
            this.toolTip1.SetToolTip(this.txtPPSpInterval, resources.GetString("txtPPSpInterval.ToolTip1"));
            // 
            // lblPPSpInterval
            // 
            resources.ApplyResources(this.lblPPSpInterval, "lblPPSpInterval");
            this.lblPPSpInterval.Name = "lblPPSpInterval";
            this.toolTip1.SetToolTip(this.lblPPSpInterval, resources.GetString("lblPPSpInterval.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPSpInterval, resources.GetString("lblPPSpInterval.ToolTip1"));
            // 
            // cmbPPFlowCon
            // 
            resources.ApplyResources(this.cmbPPFlowCon, "cmbPPFlowCon");
            this.cmbPPFlowCon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPFlowCon.FormattingEnabled = true;
            this.cmbPPFlowCon.Items.AddRange(new object[] {
            resources.GetString("cmbPPFlowCon.Items")});
            this.cmbPPFlowCon.Name = "cmbPPFlowCon";
            this.toolInfo.SetToolTip(this.cmbPPFlowCon, resources.GetString("cmbPPFlowCon.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPFlowCon, resources.GetString("cmbPPFlowCon.ToolTip1"));
            // 
            // lblPPFlowCon
            // 
            resources.ApplyResources(this.lblPPFlowCon, "lblPPFlowCon");
            this.lblPPFlowCon.Name = "lblPPFlowCon";
            this.toolTip1.SetToolTip(this.lblPPFlowCon, resources.GetString("lblPPFlowCon.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPFlowCon, resources.GetString("lblPPFlowCon.ToolTip1"));
            // 
            // chbPPEcho
            // 
            resources.ApplyResources(this.chbPPEcho, "chbPPEcho");
            this.chbPPEcho.Checked = true;
            this.chbPPEcho.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPPEcho.Name = "chbPPEcho";
            this.toolTip1.SetToolTip(this.chbPPEcho, resources.GetString("chbPPEcho.ToolTip"));
            this.toolInfo.SetToolTip(this.chbPPEcho, resources.GetString("chbPPEcho.ToolTip1"));
            this.chbPPEcho.UseVisualStyleBackColor = true;
            this.chbPPEcho.CheckedChanged += new System.EventHandler(this.chbPPEcho_CheckedChanged);
            // 
            // cmbPPStop
            // 
            resources.ApplyResources(this.cmbPPStop, "cmbPPStop");
            this.cmbPPStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPStop.FormattingEnabled = true;
            this.cmbPPStop.Items.AddRange(new object[] {
            resources.GetString("cmbPPStop.Items"),
            resources.GetString("cmbPPStop.Items1")});
            this.cmbPPStop.Name = "cmbPPStop";
            this.toolInfo.SetToolTip(this.cmbPPStop, resources.GetString("cmbPPStop.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPStop, resources.GetString("cmbPPStop.ToolTip1"));
            // 
            // cmbPPDate
            // 
            resources.ApplyResources(this.cmbPPDate, "cmbPPDate");
            this.cmbPPDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPDate.FormattingEnabled = true;
            this.cmbPPDate.Items.AddRange(new object[] {
            resources.GetString("cmbPPDate.Items"),
            resources.GetString("cmbPPDate.Items1")});
            this.cmbPPDate.Name = "cmbPPDate";
            this.toolInfo.SetToolTip(this.cmbPPDate, resources.GetString("cmbPPDate.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPDate, resources.GetString("cmbPPDate.ToolTip1"));
            // 
            // cmbPPCheck
            // 
            resources.ApplyResources(this.cmbPPCheck, "cmbPPCheck");
            this.cmbPPCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPCheck.FormattingEnabled = true;
            this.cmbPPCheck.Items.AddRange(new object[] {
            resources.GetString("cmbPPCheck.Items"),
            resources.GetString("cmbPPCheck.Items1"),
            resources.GetString("cmbPPCheck.Items2")});
            this.cmbPPCheck.Name = "cmbPPCheck";
            this.toolInfo.SetToolTip(this.cmbPPCheck, resources.GetString("cmbPPCheck.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPCheck, resources.GetString("cmbPPCheck.ToolTip1"));
            // 
            // lblPPCDS
            // 
            resources.ApplyResources(this.lblPPCDS, "lblPPCDS");
            this.lblPPCDS.Name = "lblPPCDS";
            this.toolTip1.SetToolTip(this.lblPPCDS, resources.GetString("lblPPCDS.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPCDS, resources.GetString("lblPPCDS.ToolTip1"));
            // 
            // cmbPPBaudRate
            // 
            resources.ApplyResources(this.cmbPPBaudRate, "cmbPPBaudRate");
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
            resources.GetString("cmbPPBaudRate.Items9"),
            resources.GetString("cmbPPBaudRate.Items10"),
            resources.GetString("cmbPPBaudRate.Items11"),
            resources.GetString("cmbPPBaudRate.Items12")});
            this.cmbPPBaudRate.Name = "cmbPPBaudRate";
            this.toolInfo.SetToolTip(this.cmbPPBaudRate, resources.GetString("cmbPPBaudRate.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPBaudRate, resources.GetString("cmbPPBaudRate.ToolTip1"));
            // 
            // lblPPBaudRate
            // 
            resources.ApplyResources(this.lblPPBaudRate, "lblPPBaudRate");
            this.lblPPBaudRate.Name = "lblPPBaudRate";
            this.toolTip1.SetToolTip(this.lblPPBaudRate, resources.GetString("lblPPBaudRate.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPBaudRate, resources.GetString("lblPPBaudRate.ToolTip1"));
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            this.toolTip1.SetToolTip(this.label73, resources.GetString("label73.ToolTip"));
            this.toolInfo.SetToolTip(this.label73, resources.GetString("label73.ToolTip1"));
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            this.toolTip1.SetToolTip(this.label67, resources.GetString("label67.ToolTip"));
            this.toolInfo.SetToolTip(this.label67, resources.GetString("label67.ToolTip1"));
            // 
            // lblPPLBT
            // 
            resources.ApplyResources(this.lblPPLBT, "lblPPLBT");
            this.lblPPLBT.Name = "lblPPLBT";
            this.toolTip1.SetToolTip(this.lblPPLBT, resources.GetString("lblPPLBT.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPLBT, resources.GetString("lblPPLBT.ToolTip1"));
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.rdbtnPPLBTOpen);
            this.panel11.Controls.Add(this.rdbtnPPLBTClose);
            this.panel11.Name = "panel11";
            this.toolInfo.SetToolTip(this.panel11, resources.GetString("panel11.ToolTip"));
            this.toolTip1.SetToolTip(this.panel11, resources.GetString("panel11.ToolTip1"));
            // 
            // rdbtnPPLBTOpen
            // 
            resources.ApplyResources(this.rdbtnPPLBTOpen, "rdbtnPPLBTOpen");
            this.rdbtnPPLBTOpen.Name = "rdbtnPPLBTOpen";
            this.toolTip1.SetToolTip(this.rdbtnPPLBTOpen, resources.GetString("rdbtnPPLBTOpen.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPLBTOpen, resources.GetString("rdbtnPPLBTOpen.ToolTip1"));
            this.rdbtnPPLBTOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnPPLBTClose
            // 
            resources.ApplyResources(this.rdbtnPPLBTClose, "rdbtnPPLBTClose");
            this.rdbtnPPLBTClose.Checked = true;
            this.rdbtnPPLBTClose.Name = "rdbtnPPLBTClose";
            this.rdbtnPPLBTClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbtnPPLBTClose, resources.GetString("rdbtnPPLBTClose.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPLBTClose, resources.GetString("rdbtnPPLBTClose.ToolTip1"));
            this.rdbtnPPLBTClose.UseVisualStyleBackColor = true;
            // 
            // cmbPPForCoError
            // 
            resources.ApplyResources(this.cmbPPForCoError, "cmbPPForCoError");
            this.cmbPPForCoError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPForCoError.FormattingEnabled = true;
            this.cmbPPForCoError.Items.AddRange(new object[] {
            resources.GetString("cmbPPForCoError.Items"),
            resources.GetString("cmbPPForCoError.Items1"),
            resources.GetString("cmbPPForCoError.Items2")});
            this.cmbPPForCoError.Name = "cmbPPForCoError";
            this.toolInfo.SetToolTip(this.cmbPPForCoError, resources.GetString("cmbPPForCoError.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPForCoError, resources.GetString("cmbPPForCoError.ToolTip1"));
            // 
            // lblPPForCoError
            // 
            resources.ApplyResources(this.lblPPForCoError, "lblPPForCoError");
            this.lblPPForCoError.Name = "lblPPForCoError";
            this.toolTip1.SetToolTip(this.lblPPForCoError, resources.GetString("lblPPForCoError.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPForCoError, resources.GetString("lblPPForCoError.ToolTip1"));
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            this.toolTip1.SetToolTip(this.label63, resources.GetString("label63.ToolTip"));
            this.toolInfo.SetToolTip(this.label63, resources.GetString("label63.ToolTip1"));
            // 
            // txtPPDesAddr
            // 
            resources.ApplyResources(this.txtPPDesAddr, "txtPPDesAddr");
            this.txtPPDesAddr.Name = "txtPPDesAddr";
            this.toolInfo.SetToolTip(this.txtPPDesAddr, resources.GetString("txtPPDesAddr.ToolTip"));
            this.toolTip1.SetToolTip(this.txtPPDesAddr, resources.GetString("txtPPDesAddr.ToolTip1"));
            // 
            // lblPPDesAddr
            // 
            resources.ApplyResources(this.lblPPDesAddr, "lblPPDesAddr");
            this.lblPPDesAddr.Name = "lblPPDesAddr";
            this.toolTip1.SetToolTip(this.lblPPDesAddr, resources.GetString("lblPPDesAddr.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPDesAddr, resources.GetString("lblPPDesAddr.ToolTip1"));
            // 
            // cmbPPPower
            // 
            resources.ApplyResources(this.cmbPPPower, "cmbPPPower");
            this.cmbPPPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPPower.FormattingEnabled = true;
            this.cmbPPPower.Name = "cmbPPPower";
            this.toolInfo.SetToolTip(this.cmbPPPower, resources.GetString("cmbPPPower.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPPower, resources.GetString("cmbPPPower.ToolTip1"));
            // 
            // lblPPPower
            // 
            resources.ApplyResources(this.lblPPPower, "lblPPPower");
            this.lblPPPower.Name = "lblPPPower";
            this.toolTip1.SetToolTip(this.lblPPPower, resources.GetString("lblPPPower.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPPower, resources.GetString("lblPPPower.ToolTip1"));
            // 
            // lblPPRcvCh
            // 
            resources.ApplyResources(this.lblPPRcvCh, "lblPPRcvCh");
            this.lblPPRcvCh.Name = "lblPPRcvCh";
            this.toolTip1.SetToolTip(this.lblPPRcvCh, resources.GetString("lblPPRcvCh.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPRcvCh, resources.GetString("lblPPRcvCh.ToolTip1"));
            // 
            // cmbPPRate
            // 
            resources.ApplyResources(this.cmbPPRate, "cmbPPRate");
            this.cmbPPRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPRate.FormattingEnabled = true;
            this.cmbPPRate.Name = "cmbPPRate";
            this.toolInfo.SetToolTip(this.cmbPPRate, resources.GetString("cmbPPRate.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbPPRate, resources.GetString("cmbPPRate.ToolTip1"));
            // 
            // lblPPRate
            // 
            resources.ApplyResources(this.lblPPRate, "lblPPRate");
            this.lblPPRate.Name = "lblPPRate";
            this.toolTip1.SetToolTip(this.lblPPRate, resources.GetString("lblPPRate.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPRate, resources.GetString("lblPPRate.ToolTip1"));
            // 
            // lblMasterSlave
            // 
            resources.ApplyResources(this.lblMasterSlave, "lblMasterSlave");
            this.lblMasterSlave.Name = "lblMasterSlave";
            this.toolTip1.SetToolTip(this.lblMasterSlave, resources.GetString("lblMasterSlave.ToolTip"));
            this.toolInfo.SetToolTip(this.lblMasterSlave, resources.GetString("lblMasterSlave.ToolTip1"));
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.rdbtnPPSlave);
            this.panel10.Controls.Add(this.rdbtnPPMaster);
            this.panel10.Name = "panel10";
            this.toolInfo.SetToolTip(this.panel10, resources.GetString("panel10.ToolTip"));
            this.toolTip1.SetToolTip(this.panel10, resources.GetString("panel10.ToolTip1"));
            // 
            // rdbtnPPSlave
            // 
            resources.ApplyResources(this.rdbtnPPSlave, "rdbtnPPSlave");
            this.rdbtnPPSlave.Name = "rdbtnPPSlave";
            this.toolTip1.SetToolTip(this.rdbtnPPSlave, resources.GetString("rdbtnPPSlave.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPSlave, resources.GetString("rdbtnPPSlave.ToolTip1"));
            this.rdbtnPPSlave.UseVisualStyleBackColor = true;
            // 
            // rdbtnPPMaster
            // 
            resources.ApplyResources(this.rdbtnPPMaster, "rdbtnPPMaster");
            this.rdbtnPPMaster.Name = "rdbtnPPMaster";
            this.toolTip1.SetToolTip(this.rdbtnPPMaster, resources.GetString("rdbtnPPMaster.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPMaster, resources.GetString("rdbtnPPMaster.ToolTip1"));
            this.rdbtnPPMaster.UseVisualStyleBackColor = true;
            // 
            // rdbtnPPWU
            // 
            resources.ApplyResources(this.rdbtnPPWU, "rdbtnPPWU");
            this.rdbtnPPWU.Name = "rdbtnPPWU";
            this.toolTip1.SetToolTip(this.rdbtnPPWU, resources.GetString("rdbtnPPWU.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPWU, resources.GetString("rdbtnPPWU.ToolTip1"));
            this.rdbtnPPWU.UseVisualStyleBackColor = true;
            this.rdbtnPPWU.CheckedChanged += new System.EventHandler(this.rdbtnPPRUN_CheckedChanged);
            // 
            // rdbtnPPRUN
            // 
            resources.ApplyResources(this.rdbtnPPRUN, "rdbtnPPRUN");
            this.rdbtnPPRUN.Name = "rdbtnPPRUN";
            this.toolTip1.SetToolTip(this.rdbtnPPRUN, resources.GetString("rdbtnPPRUN.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPRUN, resources.GetString("rdbtnPPRUN.ToolTip1"));
            this.rdbtnPPRUN.UseVisualStyleBackColor = true;
            this.rdbtnPPRUN.CheckedChanged += new System.EventHandler(this.rdbtnPPRUN_CheckedChanged);
            // 
            // lblPPWorkMode
            // 
            resources.ApplyResources(this.lblPPWorkMode, "lblPPWorkMode");
            this.lblPPWorkMode.Name = "lblPPWorkMode";
            this.toolTip1.SetToolTip(this.lblPPWorkMode, resources.GetString("lblPPWorkMode.ToolTip"));
            this.toolInfo.SetToolTip(this.lblPPWorkMode, resources.GetString("lblPPWorkMode.ToolTip1"));
            // 
            // lblFun
            // 
            resources.ApplyResources(this.lblFun, "lblFun");
            this.lblFun.Name = "lblFun";
            this.toolTip1.SetToolTip(this.lblFun, resources.GetString("lblFun.ToolTip"));
            this.toolInfo.SetToolTip(this.lblFun, resources.GetString("lblFun.ToolTip1"));
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            this.toolTip1.SetToolTip(this.label58, resources.GetString("label58.ToolTip"));
            this.toolInfo.SetToolTip(this.label58, resources.GetString("label58.ToolTip1"));
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.rdbtnbroadcast);
            this.panel9.Controls.Add(this.rdbtnPPMasterSlave);
            this.panel9.Controls.Add(this.rdbtnPPTran);
            this.panel9.Controls.Add(this.rdbtnPPFixPoint);
            this.panel9.Name = "panel9";
            this.toolInfo.SetToolTip(this.panel9, resources.GetString("panel9.ToolTip"));
            this.toolTip1.SetToolTip(this.panel9, resources.GetString("panel9.ToolTip1"));
            // 
            // rdbtnbroadcast
            // 
            resources.ApplyResources(this.rdbtnbroadcast, "rdbtnbroadcast");
            this.rdbtnbroadcast.Name = "rdbtnbroadcast";
            this.toolTip1.SetToolTip(this.rdbtnbroadcast, resources.GetString("rdbtnbroadcast.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnbroadcast, resources.GetString("rdbtnbroadcast.ToolTip1"));
            this.rdbtnbroadcast.UseVisualStyleBackColor = true;
            this.rdbtnbroadcast.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // rdbtnPPMasterSlave
            // 
            resources.ApplyResources(this.rdbtnPPMasterSlave, "rdbtnPPMasterSlave");
            this.rdbtnPPMasterSlave.Name = "rdbtnPPMasterSlave";
            this.toolTip1.SetToolTip(this.rdbtnPPMasterSlave, resources.GetString("rdbtnPPMasterSlave.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPMasterSlave, resources.GetString("rdbtnPPMasterSlave.ToolTip1"));
            this.rdbtnPPMasterSlave.UseVisualStyleBackColor = true;
            this.rdbtnPPMasterSlave.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // rdbtnPPTran
            // 
            resources.ApplyResources(this.rdbtnPPTran, "rdbtnPPTran");
            this.rdbtnPPTran.Name = "rdbtnPPTran";
            this.toolTip1.SetToolTip(this.rdbtnPPTran, resources.GetString("rdbtnPPTran.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPTran, resources.GetString("rdbtnPPTran.ToolTip1"));
            this.rdbtnPPTran.UseVisualStyleBackColor = true;
            this.rdbtnPPTran.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // rdbtnPPFixPoint
            // 
            resources.ApplyResources(this.rdbtnPPFixPoint, "rdbtnPPFixPoint");
            this.rdbtnPPFixPoint.Name = "rdbtnPPFixPoint";
            this.toolTip1.SetToolTip(this.rdbtnPPFixPoint, resources.GetString("rdbtnPPFixPoint.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnPPFixPoint, resources.GetString("rdbtnPPFixPoint.ToolTip1"));
            this.rdbtnPPFixPoint.UseVisualStyleBackColor = true;
            this.rdbtnPPFixPoint.CheckedChanged += new System.EventHandler(this.rdbtnPPMasterSlave_CheckedChanged);
            // 
            // grpAdvanSet
            // 
            resources.ApplyResources(this.grpAdvanSet, "grpAdvanSet");
            this.grpAdvanSet.BackColor = System.Drawing.SystemColors.MenuBar;
            this.grpAdvanSet.Controls.Add(this.label56);
            this.grpAdvanSet.Controls.Add(this.label55);
            this.grpAdvanSet.Controls.Add(this.txtSCANWORD);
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
            this.grpAdvanSet.Controls.Add(this.label62);
            this.grpAdvanSet.Controls.Add(this.label69);
            this.grpAdvanSet.Controls.Add(this.panel16);
            this.grpAdvanSet.Controls.Add(this.label70);
            this.grpAdvanSet.Controls.Add(this.chbAdvSet);
            this.grpAdvanSet.Controls.Add(this.lblResendNum);
            this.grpAdvanSet.Controls.Add(this.label74);
            this.grpAdvanSet.Controls.Add(this.cmbResendNum);
            this.grpAdvanSet.Name = "grpAdvanSet";
            this.grpAdvanSet.TabStop = false;
            this.toolInfo.SetToolTip(this.grpAdvanSet, resources.GetString("grpAdvanSet.ToolTip"));
            this.toolTip1.SetToolTip(this.grpAdvanSet, resources.GetString("grpAdvanSet.ToolTip1"));
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            this.toolTip1.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            this.toolInfo.SetToolTip(this.label56, resources.GetString("label56.ToolTip1"));
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            this.toolTip1.SetToolTip(this.label55, resources.GetString("label55.ToolTip"));
            this.toolInfo.SetToolTip(this.label55, resources.GetString("label55.ToolTip1"));
            // 
            // txtSCANWORD
            // 
            resources.ApplyResources(this.txtSCANWORD, "txtSCANWORD");
            this.txtSCANWORD.Name = "txtSCANWORD";
            this.toolInfo.SetToolTip(this.txtSCANWORD, resources.GetString("txtSCANWORD.ToolTip"));
            this.toolTip1.SetToolTip(this.txtSCANWORD, resources.GetString("txtSCANWORD.ToolTip1"));
            // 
            // cmbRelayMode
            // 
            resources.ApplyResources(this.cmbRelayMode, "cmbRelayMode");
            this.cmbRelayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelayMode.FormattingEnabled = true;
            this.cmbRelayMode.Items.AddRange(new object[] {
            resources.GetString("cmbRelayMode.Items"),
            resources.GetString("cmbRelayMode.Items1"),
            resources.GetString("cmbRelayMode.Items2")});
            this.cmbRelayMode.Name = "cmbRelayMode";
            this.toolInfo.SetToolTip(this.cmbRelayMode, resources.GetString("cmbRelayMode.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbRelayMode, resources.GetString("cmbRelayMode.ToolTip1"));
            this.cmbRelayMode.SelectedIndexChanged += new System.EventHandler(this.cmbRelayMode_SelectedIndexChanged);
            // 
            // pnlDataReTran
            // 
            resources.ApplyResources(this.pnlDataReTran, "pnlDataReTran");
            this.pnlDataReTran.Name = "pnlDataReTran";
            this.toolInfo.SetToolTip(this.pnlDataReTran, resources.GetString("pnlDataReTran.ToolTip"));
            this.toolTip1.SetToolTip(this.pnlDataReTran, resources.GetString("pnlDataReTran.ToolTip1"));
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.toolTip1.SetToolTip(this.label57, resources.GetString("label57.ToolTip"));
            this.toolInfo.SetToolTip(this.label57, resources.GetString("label57.ToolTip1"));
            // 
            // txtNoDataRestart
            // 
            resources.ApplyResources(this.txtNoDataRestart, "txtNoDataRestart");
            this.txtNoDataRestart.Name = "txtNoDataRestart";
            this.toolInfo.SetToolTip(this.txtNoDataRestart, resources.GetString("txtNoDataRestart.ToolTip"));
            this.toolTip1.SetToolTip(this.txtNoDataRestart, resources.GetString("txtNoDataRestart.ToolTip1"));
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            this.toolTip1.SetToolTip(this.label65, resources.GetString("label65.ToolTip"));
            this.toolInfo.SetToolTip(this.label65, resources.GetString("label65.ToolTip1"));
            // 
            // cmbAddData
            // 
            resources.ApplyResources(this.cmbAddData, "cmbAddData");
            this.cmbAddData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddData.FormattingEnabled = true;
            this.cmbAddData.Items.AddRange(new object[] {
            resources.GetString("cmbAddData.Items"),
            resources.GetString("cmbAddData.Items1"),
            resources.GetString("cmbAddData.Items2")});
            this.cmbAddData.Name = "cmbAddData";
            this.toolInfo.SetToolTip(this.cmbAddData, resources.GetString("cmbAddData.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbAddData, resources.GetString("cmbAddData.ToolTip1"));
            // 
            // txtRelayRule2
            // 
            resources.ApplyResources(this.txtRelayRule2, "txtRelayRule2");
            this.txtRelayRule2.Name = "txtRelayRule2";
            this.toolInfo.SetToolTip(this.txtRelayRule2, resources.GetString("txtRelayRule2.ToolTip"));
            this.toolTip1.SetToolTip(this.txtRelayRule2, resources.GetString("txtRelayRule2.ToolTip1"));
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            this.toolTip1.SetToolTip(this.label64, resources.GetString("label64.ToolTip"));
            this.toolInfo.SetToolTip(this.label64, resources.GetString("label64.ToolTip1"));
            // 
            // txtRelayRule1
            // 
            resources.ApplyResources(this.txtRelayRule1, "txtRelayRule1");
            this.txtRelayRule1.Name = "txtRelayRule1";
            this.toolInfo.SetToolTip(this.txtRelayRule1, resources.GetString("txtRelayRule1.ToolTip"));
            this.toolTip1.SetToolTip(this.txtRelayRule1, resources.GetString("txtRelayRule1.ToolTip1"));
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            this.toolTip1.SetToolTip(this.label61, resources.GetString("label61.ToolTip"));
            this.toolInfo.SetToolTip(this.label61, resources.GetString("label61.ToolTip1"));
            // 
            // txtRelayGID
            // 
            resources.ApplyResources(this.txtRelayGID, "txtRelayGID");
            this.txtRelayGID.Name = "txtRelayGID";
            this.toolInfo.SetToolTip(this.txtRelayGID, resources.GetString("txtRelayGID.ToolTip"));
            this.toolTip1.SetToolTip(this.txtRelayGID, resources.GetString("txtRelayGID.ToolTip1"));
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            this.toolTip1.SetToolTip(this.label62, resources.GetString("label62.ToolTip"));
            this.toolInfo.SetToolTip(this.label62, resources.GetString("label62.ToolTip1"));
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            this.toolTip1.SetToolTip(this.label69, resources.GetString("label69.ToolTip"));
            this.toolInfo.SetToolTip(this.label69, resources.GetString("label69.ToolTip1"));
            // 
            // panel16
            // 
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Controls.Add(this.rdbtnSendOkOpen);
            this.panel16.Controls.Add(this.rdbtnSendOkClose);
            this.panel16.Name = "panel16";
            this.toolInfo.SetToolTip(this.panel16, resources.GetString("panel16.ToolTip"));
            this.toolTip1.SetToolTip(this.panel16, resources.GetString("panel16.ToolTip1"));
            // 
            // rdbtnSendOkOpen
            // 
            resources.ApplyResources(this.rdbtnSendOkOpen, "rdbtnSendOkOpen");
            this.rdbtnSendOkOpen.Name = "rdbtnSendOkOpen";
            this.toolTip1.SetToolTip(this.rdbtnSendOkOpen, resources.GetString("rdbtnSendOkOpen.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnSendOkOpen, resources.GetString("rdbtnSendOkOpen.ToolTip1"));
            this.rdbtnSendOkOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnSendOkClose
            // 
            resources.ApplyResources(this.rdbtnSendOkClose, "rdbtnSendOkClose");
            this.rdbtnSendOkClose.Checked = true;
            this.rdbtnSendOkClose.Name = "rdbtnSendOkClose";
            this.rdbtnSendOkClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbtnSendOkClose, resources.GetString("rdbtnSendOkClose.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnSendOkClose, resources.GetString("rdbtnSendOkClose.ToolTip1"));
            this.rdbtnSendOkClose.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            this.toolTip1.SetToolTip(this.label70, resources.GetString("label70.ToolTip"));
            this.toolInfo.SetToolTip(this.label70, resources.GetString("label70.ToolTip1"));
            // 
            // chbAdvSet
            // 
            resources.ApplyResources(this.chbAdvSet, "chbAdvSet");
            this.chbAdvSet.Checked = true;
            this.chbAdvSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvSet.Name = "chbAdvSet";
            this.toolTip1.SetToolTip(this.chbAdvSet, resources.GetString("chbAdvSet.ToolTip"));
            this.toolInfo.SetToolTip(this.chbAdvSet, resources.GetString("chbAdvSet.ToolTip1"));
            this.chbAdvSet.UseVisualStyleBackColor = true;
            this.chbAdvSet.CheckedChanged += new System.EventHandler(this.chbAdvSet_CheckedChanged);
            // 
            // lblResendNum
            // 
            resources.ApplyResources(this.lblResendNum, "lblResendNum");
            this.lblResendNum.Name = "lblResendNum";
            this.toolTip1.SetToolTip(this.lblResendNum, resources.GetString("lblResendNum.ToolTip"));
            this.toolInfo.SetToolTip(this.lblResendNum, resources.GetString("lblResendNum.ToolTip1"));
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            this.toolTip1.SetToolTip(this.label74, resources.GetString("label74.ToolTip"));
            this.toolInfo.SetToolTip(this.label74, resources.GetString("label74.ToolTip1"));
            // 
            // cmbResendNum
            // 
            resources.ApplyResources(this.cmbResendNum, "cmbResendNum");
            this.cmbResendNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResendNum.FormattingEnabled = true;
            this.cmbResendNum.Items.AddRange(new object[] {
            resources.GetString("cmbResendNum.Items"),
            resources.GetString("cmbResendNum.Items1"),
            resources.GetString("cmbResendNum.Items2"),
            resources.GetString("cmbResendNum.Items3")});
            this.cmbResendNum.Name = "cmbResendNum";
            this.toolInfo.SetToolTip(this.cmbResendNum, resources.GetString("cmbResendNum.ToolTip"));
            this.toolTip1.SetToolTip(this.cmbResendNum, resources.GetString("cmbResendNum.ToolTip1"));
            this.cmbResendNum.SelectedIndexChanged += new System.EventHandler(this.cmbResendNum_SelectedIndexChanged);
            // 
            // grpEnvTest
            // 
            resources.ApplyResources(this.grpEnvTest, "grpEnvTest");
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
            this.grpEnvTest.Name = "grpEnvTest";
            this.grpEnvTest.TabStop = false;
            this.toolInfo.SetToolTip(this.grpEnvTest, resources.GetString("grpEnvTest.ToolTip"));
            this.toolTip1.SetToolTip(this.grpEnvTest, resources.GetString("grpEnvTest.ToolTip1"));
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.lblRSSIInten);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            this.toolInfo.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip1"));
            // 
            // lblRSSIInten
            // 
            resources.ApplyResources(this.lblRSSIInten, "lblRSSIInten");
            this.lblRSSIInten.Name = "lblRSSIInten";
            this.toolTip1.SetToolTip(this.lblRSSIInten, resources.GetString("lblRSSIInten.ToolTip"));
            this.toolInfo.SetToolTip(this.lblRSSIInten, resources.GetString("lblRSSIInten.ToolTip1"));
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            this.toolTip1.SetToolTip(this.label75, resources.GetString("label75.ToolTip"));
            this.toolInfo.SetToolTip(this.label75, resources.GetString("label75.ToolTip1"));
            // 
            // txtSNR
            // 
            resources.ApplyResources(this.txtSNR, "txtSNR");
            this.txtSNR.Name = "txtSNR";
            this.txtSNR.ReadOnly = true;
            this.toolInfo.SetToolTip(this.txtSNR, resources.GetString("txtSNR.ToolTip"));
            this.toolTip1.SetToolTip(this.txtSNR, resources.GetString("txtSNR.ToolTip1"));
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            this.toolTip1.SetToolTip(this.label76, resources.GetString("label76.ToolTip"));
            this.toolInfo.SetToolTip(this.label76, resources.GetString("label76.ToolTip1"));
            // 
            // txtRssi
            // 
            resources.ApplyResources(this.txtRssi, "txtRssi");
            this.txtRssi.Name = "txtRssi";
            this.txtRssi.ReadOnly = true;
            this.toolInfo.SetToolTip(this.txtRssi, resources.GetString("txtRssi.ToolTip"));
            this.toolTip1.SetToolTip(this.txtRssi, resources.GetString("txtRssi.ToolTip1"));
            // 
            // rdbtnSNR
            // 
            resources.ApplyResources(this.rdbtnSNR, "rdbtnSNR");
            this.rdbtnSNR.Name = "rdbtnSNR";
            this.toolTip1.SetToolTip(this.rdbtnSNR, resources.GetString("rdbtnSNR.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnSNR, resources.GetString("rdbtnSNR.ToolTip1"));
            this.rdbtnSNR.UseVisualStyleBackColor = true;
            this.rdbtnSNR.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // rdbtnRssi
            // 
            resources.ApplyResources(this.rdbtnRssi, "rdbtnRssi");
            this.rdbtnRssi.Name = "rdbtnRssi";
            this.toolTip1.SetToolTip(this.rdbtnRssi, resources.GetString("rdbtnRssi.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnRssi, resources.GetString("rdbtnRssi.ToolTip1"));
            this.rdbtnRssi.UseVisualStyleBackColor = true;
            this.rdbtnRssi.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // rdbtnRssiClose
            // 
            resources.ApplyResources(this.rdbtnRssiClose, "rdbtnRssiClose");
            this.rdbtnRssiClose.Checked = true;
            this.rdbtnRssiClose.Name = "rdbtnRssiClose";
            this.rdbtnRssiClose.TabStop = true;
            this.toolTip1.SetToolTip(this.rdbtnRssiClose, resources.GetString("rdbtnRssiClose.ToolTip"));
            this.toolInfo.SetToolTip(this.rdbtnRssiClose, resources.GetString("rdbtnRssiClose.ToolTip1"));
            this.rdbtnRssiClose.UseVisualStyleBackColor = true;
            this.rdbtnRssiClose.CheckedChanged += new System.EventHandler(this.rdbtnRssi_CheckedChanged);
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            this.toolTip1.SetToolTip(this.label77, resources.GetString("label77.ToolTip"));
            this.toolInfo.SetToolTip(this.label77, resources.GetString("label77.ToolTip1"));
            // 
            // chbEnvTest
            // 
            resources.ApplyResources(this.chbEnvTest, "chbEnvTest");
            this.chbEnvTest.Checked = true;
            this.chbEnvTest.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbEnvTest.Name = "chbEnvTest";
            this.toolTip1.SetToolTip(this.chbEnvTest, resources.GetString("chbEnvTest.ToolTip"));
            this.toolInfo.SetToolTip(this.chbEnvTest, resources.GetString("chbEnvTest.ToolTip1"));
            this.chbEnvTest.UseVisualStyleBackColor = true;
            this.chbEnvTest.CheckedChanged += new System.EventHandler(this.chbEnvTest_CheckedChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.tabConn);
            this.panel3.Name = "panel3";
            this.toolInfo.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip1"));
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbPLoraConn);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabConn, resources.GetString("tabConn.ToolTip"));
            this.toolInfo.SetToolTip(this.tabConn, resources.GetString("tabConn.ToolTip1"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            this.toolInfo.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip1"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.toolInfo.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip1"));
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // DR124Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "DR124Panel";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolInfo.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            this.Load += new System.EventHandler(this.DR124Panel_Load);
            this.tbPLoraConn.ResumeLayout(false);
            this.panelLoraBasic.ResumeLayout(false);
            this.grpPPBasic.ResumeLayout(false);
            this.grpPPBasic.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.grpAdvanSet.ResumeLayout(false);
            this.grpAdvanSet.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.grpEnvTest.ResumeLayout(false);
            this.grpEnvTest.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox grpPPBasic;
        private System.Windows.Forms.Panel pnlInfoLBT;
        private System.Windows.Forms.Panel pnlInfoFEC;
        private System.Windows.Forms.Panel pnlInfoDesAddr;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txtPPSpInterval;
        private System.Windows.Forms.Label lblPPSpInterval;
        private System.Windows.Forms.ComboBox cmbPPFlowCon;
        private System.Windows.Forms.Label lblPPFlowCon;
        private System.Windows.Forms.CheckBox chbPPEcho;
        private System.Windows.Forms.ComboBox cmbPPStop;
        private System.Windows.Forms.ComboBox cmbPPDate;
        private System.Windows.Forms.ComboBox cmbPPCheck;
        private System.Windows.Forms.Label lblPPCDS;
        private System.Windows.Forms.ComboBox cmbPPBaudRate;
        private System.Windows.Forms.Label lblPPBaudRate;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label lblPPLBT;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rdbtnPPLBTOpen;
        private System.Windows.Forms.RadioButton rdbtnPPLBTClose;
        private System.Windows.Forms.ComboBox cmbPPForCoError;
        private System.Windows.Forms.Label lblPPForCoError;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtPPDesAddr;
        private System.Windows.Forms.Label lblPPDesAddr;
        private System.Windows.Forms.ComboBox cmbPPPower;
        private System.Windows.Forms.Label lblPPPower;
        private System.Windows.Forms.Label lblPPRcvCh;
        private System.Windows.Forms.ComboBox cmbPPRate;
        private System.Windows.Forms.Label lblPPRate;
        private System.Windows.Forms.Label lblMasterSlave;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rdbtnPPSlave;
        private System.Windows.Forms.RadioButton rdbtnPPMaster;
        private System.Windows.Forms.RadioButton rdbtnPPWU;
        private System.Windows.Forms.RadioButton rdbtnPPRUN;
        private System.Windows.Forms.Label lblPPWorkMode;
        private System.Windows.Forms.Label lblFun;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdbtnPPMasterSlave;
        private System.Windows.Forms.RadioButton rdbtnPPTran;
        private System.Windows.Forms.RadioButton rdbtnPPFixPoint;
        private System.Windows.Forms.GroupBox grpAdvanSet;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtNoDataRestart;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox cmbAddData;
        private System.Windows.Forms.TextBox txtRelayRule2;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtRelayRule1;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtRelayGID;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.RadioButton rdbtnSendOkOpen;
        private System.Windows.Forms.RadioButton rdbtnSendOkClose;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.CheckBox chbAdvSet;
        private System.Windows.Forms.Label lblResendNum;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox cmbResendNum;
        private System.Windows.Forms.GroupBox grpEnvTest;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblRSSIInten;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.TextBox txtSNR;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox txtRssi;
        private System.Windows.Forms.RadioButton rdbtnSNR;
        private System.Windows.Forms.RadioButton rdbtnRssi;
        private System.Windows.Forms.RadioButton rdbtnRssiClose;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.CheckBox chbEnvTest;
        private System.Windows.Forms.ToolTip toolInfo;
        private System.Windows.Forms.TextBox cmbPPRcbCH;
        private System.Windows.Forms.Panel pnlDataReTran;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.RadioButton rdbtnbroadcast;
        private System.Windows.Forms.ComboBox cmbRelayMode;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtSCANWORD;
    }
}
