namespace LG206_L_H20
{
    partial class FENRINIX_LG206_LPanel
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FENRINIX_LG206_LPanel));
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbtn220FecOpen = new System.Windows.Forms.RadioButton();
            this.rdbtn220FecOff = new System.Windows.Forms.RadioButton();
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
            this.cmbProtolSelect = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grp_workMode = new System.Windows.Forms.GroupBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.grp_loraParams210 = new System.Windows.Forms.GroupBox();
            this.cmb210WakeUpStyle = new System.Windows.Forms.ComboBox();
            this.txt210WakeUpData = new System.Windows.Forms.TextBox();
            this.lbl210WakeUpData = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtChannel2Rate = new System.Windows.Forms.TextBox();
            this.txtChannel1Rate = new System.Windows.Forms.TextBox();
            this.pMSmode = new System.Windows.Forms.Panel();
            this.rdbtnFecOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnFecClose = new System.Windows.Forms.RadioButton();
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
            this.cmb220WakeUpStyle = new System.Windows.Forms.ComboBox();
            this.txt220WakeUpData = new System.Windows.Forms.TextBox();
            this.lbl220WakeUpData = new System.Windows.Forms.Label();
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            this.grpBasicParam.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.panelLoraBasic.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grp_workMode.SuspendLayout();
            this.grp_loraParams210.SuspendLayout();
            this.pMSmode.SuspendLayout();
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
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbtn220FecOpen);
            this.panel2.Controls.Add(this.rdbtn220FecOff);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rdbtn220FecOpen
            // 
            resources.ApplyResources(this.rdbtn220FecOpen, "rdbtn220FecOpen");
            this.rdbtn220FecOpen.Name = "rdbtn220FecOpen";
            this.rdbtn220FecOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtn220FecOff
            // 
            resources.ApplyResources(this.rdbtn220FecOff, "rdbtn220FecOff");
            this.rdbtn220FecOff.Checked = true;
            this.rdbtn220FecOff.Name = "rdbtn220FecOff";
            this.rdbtn220FecOff.TabStop = true;
            this.rdbtn220FecOff.UseVisualStyleBackColor = true;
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
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox4.Controls.Add(this.cmbProtolSelect);
            this.groupBox4.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cmbProtolSelect
            // 
            this.cmbProtolSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtolSelect.FormattingEnabled = true;
            this.cmbProtolSelect.Items.AddRange(new object[] {
            resources.GetString("cmbProtolSelect.Items"),
            resources.GetString("cmbProtolSelect.Items1"),
            resources.GetString("cmbProtolSelect.Items2")});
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
            this.grp_loraParams210.Controls.Add(this.cmb210WakeUpStyle);
            this.grp_loraParams210.Controls.Add(this.txt210WakeUpData);
            this.grp_loraParams210.Controls.Add(this.lbl210WakeUpData);
            this.grp_loraParams210.Controls.Add(this.label51);
            this.grp_loraParams210.Controls.Add(this.label52);
            this.grp_loraParams210.Controls.Add(this.txtChannel2Rate);
            this.grp_loraParams210.Controls.Add(this.txtChannel1Rate);
            this.grp_loraParams210.Controls.Add(this.pMSmode);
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
            // pMSmode
            // 
            this.pMSmode.Controls.Add(this.rdbtnFecOpen);
            this.pMSmode.Controls.Add(this.rdbtnFecClose);
            resources.ApplyResources(this.pMSmode, "pMSmode");
            this.pMSmode.Name = "pMSmode";
            // 
            // rdbtnFecOpen
            // 
            resources.ApplyResources(this.rdbtnFecOpen, "rdbtnFecOpen");
            this.rdbtnFecOpen.Name = "rdbtnFecOpen";
            this.rdbtnFecOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtnFecClose
            // 
            resources.ApplyResources(this.rdbtnFecClose, "rdbtnFecClose");
            this.rdbtnFecClose.Checked = true;
            this.rdbtnFecClose.Name = "rdbtnFecClose";
            this.rdbtnFecClose.TabStop = true;
            this.rdbtnFecClose.UseVisualStyleBackColor = true;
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
            this.grp_loraParams220.Controls.Add(this.cmb220WakeUpStyle);
            this.grp_loraParams220.Controls.Add(this.txt220WakeUpData);
            this.grp_loraParams220.Controls.Add(this.lbl220WakeUpData);
            this.grp_loraParams220.Controls.Add(this.rdbtn220CADOff);
            this.grp_loraParams220.Controls.Add(this.rdbtn220CADOpen);
            this.grp_loraParams220.Controls.Add(this.label12);
            this.grp_loraParams220.Controls.Add(this.panel2);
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
            // cmb220WakeUpStyle
            // 
            this.cmb220WakeUpStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb220WakeUpStyle.FormattingEnabled = true;
            this.cmb220WakeUpStyle.Items.AddRange(new object[] {
            resources.GetString("cmb220WakeUpStyle.Items"),
            resources.GetString("cmb220WakeUpStyle.Items1")});
            resources.ApplyResources(this.cmb220WakeUpStyle, "cmb220WakeUpStyle");
            this.cmb220WakeUpStyle.Name = "cmb220WakeUpStyle";
            // 
            // txt220WakeUpData
            // 
            resources.ApplyResources(this.txt220WakeUpData, "txt220WakeUpData");
            this.txt220WakeUpData.Name = "txt220WakeUpData";
            // 
            // lbl220WakeUpData
            // 
            resources.ApplyResources(this.lbl220WakeUpData, "lbl220WakeUpData");
            this.lbl220WakeUpData.Name = "lbl220WakeUpData";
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
            resources.GetString("cmbFlow.Items"),
            resources.GetString("cmbFlow.Items1")});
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
            resources.GetString("cmbData.Items")});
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
            resources.GetString("cmbBaudRate.Items7")});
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
            // FENRINIX_LG206_LPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "FENRINIX_LG206_LPanel";
            this.Load += new System.EventHandler(this.FENRINIX_LG206_LPanel_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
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
            this.pMSmode.ResumeLayout(false);
            this.pMSmode.PerformLayout();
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
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txt220RcvTO;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txt220SendTO;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txt220SpWaitTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt220FreeTime;
        private System.Windows.Forms.RadioButton rdbtn220CADOff;
        private System.Windows.Forms.RadioButton rdbtn220CADOpen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbtn220FecOpen;
        private System.Windows.Forms.RadioButton rdbtn220FecOff;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpBasicParam;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grp_workMode;
        private System.Windows.Forms.RadioButton rdBtnZw;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grp_loraParams210;
        private System.Windows.Forms.Panel pMSmode;
        private System.Windows.Forms.RadioButton rdbtnFecOpen;
        private System.Windows.Forms.RadioButton rdbtnFecClose;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdbtnCADClose;
        private System.Windows.Forms.RadioButton rdbtnCADOpen;
        private System.Windows.Forms.Label lblCAD;
        private System.Windows.Forms.ComboBox cmbPnum;
        private System.Windows.Forms.Label lblPchoice;
        private System.Windows.Forms.CheckBox chbdontModify;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cmbChannl2Rate;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbTranPower1;
        private System.Windows.Forms.Label lblPwr;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbChannl1Rate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private UserControls.TextBoxUi txtLoraGateWayID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox grp_loraParams220;
        private System.Windows.Forms.ComboBox cmbChannel220;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbRate220;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTranPow220;
        private System.Windows.Forms.Label label6;
        private UserControls.TextBoxUi txtAppId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.GroupBox gp_BasicSet;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox gp_P_loraParam;
        private System.Windows.Forms.Label lblLBT;
        private System.Windows.Forms.ComboBox cmbSendChannel;
        private System.Windows.Forms.Label lblSendChannel;
        private System.Windows.Forms.Label lblRcvChannel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtTaAddress;
        private System.Windows.Forms.ComboBox cmbRcvChannel;
        private System.Windows.Forms.ComboBox cmbPtoPPwr;
        private System.Windows.Forms.Label lblForward;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblUpDownDivider;
        private System.Windows.Forms.ComboBox cmbPtoPRate;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rdbUpDownOpen;
        private System.Windows.Forms.RadioButton rdbUpDownClose;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton rdbtnPToPFECOpen;
        private System.Windows.Forms.RadioButton rdbtnPToPFECClose;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdbLBTOpen;
        private System.Windows.Forms.RadioButton rdbLBTClose;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtSPTimeout;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox cmb220WakeUp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmbProtolSelect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtWakeupInterval;
        private System.Windows.Forms.TextBox txtRepeatInterval;
        private System.Windows.Forms.TextBox txtRepeatNo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdbtnSleepRun;
        private System.Windows.Forms.RadioButton rdbtnSleepWu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pMSMachine;
        private System.Windows.Forms.RadioButton rdbtnMaster;
        private System.Windows.Forms.RadioButton rdbtnSlave;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rdbMS;
        private System.Windows.Forms.RadioButton rdBtnDd;
        private System.Windows.Forms.RadioButton rdbtnPtoPTran;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtChannel2Rate;
        private System.Windows.Forms.TextBox txtChannel1Rate;
        private System.Windows.Forms.Label lbl210WakeUpData;
        private System.Windows.Forms.TextBox txt210WakeUpData;
        private System.Windows.Forms.ComboBox cmb210WakeUpStyle;
        private System.Windows.Forms.ComboBox cmb220WakeUpStyle;
        private System.Windows.Forms.TextBox txt220WakeUpData;
        private System.Windows.Forms.Label lbl220WakeUpData;
    }
}
