namespace LG206V2 {
    partial class LG206_L_P_H10Panel {
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LG206_L_P_H10Panel));
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWakeupInterval = new System.Windows.Forms.TextBox();
            this.txtRepeatInterval = new System.Windows.Forms.TextBox();
            this.txtRepeatNo = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdbtnSleepRun = new System.Windows.Forms.RadioButton();
            this.rdbtnSleepWu = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.pMSMachine = new System.Windows.Forms.Panel();
            this.rdbtnMaster = new System.Windows.Forms.RadioButton();
            this.rdbtnSlave = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbMS = new System.Windows.Forms.RadioButton();
            this.rdBtnDd = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtTaAddress = new System.Windows.Forms.TextBox();
            this.cmbchannel1 = new System.Windows.Forms.ComboBox();
            this.cmbTranPower1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbtnFecClose = new System.Windows.Forms.RadioButton();
            this.rdbtnFecOpen = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rdbtnCADClose = new System.Windows.Forms.RadioButton();
            this.rdbtnCADOpen = new System.Windows.Forms.RadioButton();
            this.lblCAD = new System.Windows.Forms.Label();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.lblPwr = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbChannl1Rate = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSpByteInterval = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.panelLoraBasic.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pMSMachine.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.groupBox2);
            this.panelLoraBasic.Controls.Add(this.groupBox3);
            this.panelLoraBasic.Controls.Add(this.groupBox10);
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.txtWakeupInterval);
            this.groupBox2.Controls.Add(this.txtRepeatInterval);
            this.groupBox2.Controls.Add(this.txtRepeatNo);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.pMSMachine);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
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
            // panel7
            // 
            this.panel7.Controls.Add(this.rdbtnSleepRun);
            this.panel7.Controls.Add(this.rdbtnSleepWu);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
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
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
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
            // panel4
            // 
            this.panel4.Controls.Add(this.rdbMS);
            this.panel4.Controls.Add(this.rdBtnDd);
            this.panel4.Controls.Add(this.rdBtnTc);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rdbMS
            // 
            resources.ApplyResources(this.rdbMS, "rdbMS");
            this.rdbMS.Name = "rdbMS";
            this.rdbMS.UseVisualStyleBackColor = true;
            this.rdbMS.CheckedChanged += new System.EventHandler(this.rdBtnDd_CheckedChanged);
            // 
            // rdBtnDd
            // 
            resources.ApplyResources(this.rdBtnDd, "rdBtnDd");
            this.rdBtnDd.Name = "rdBtnDd";
            this.rdBtnDd.UseVisualStyleBackColor = true;
            this.rdBtnDd.CheckedChanged += new System.EventHandler(this.rdBtnDd_CheckedChanged);
            // 
            // rdBtnTc
            // 
            resources.ApplyResources(this.rdBtnTc, "rdBtnTc");
            this.rdBtnTc.Name = "rdBtnTc";
            this.rdBtnTc.UseVisualStyleBackColor = true;
            this.rdBtnTc.CheckedChanged += new System.EventHandler(this.rdBtnDd_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtTaAddress);
            this.groupBox3.Controls.Add(this.cmbchannel1);
            this.groupBox3.Controls.Add(this.cmbTranPower1);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.rdbtnCADClose);
            this.groupBox3.Controls.Add(this.rdbtnCADOpen);
            this.groupBox3.Controls.Add(this.lblCAD);
            this.groupBox3.Controls.Add(this.chbdontModify);
            this.groupBox3.Controls.Add(this.lblPwr);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.cmbChannl1Rate);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.label33);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtTaAddress
            // 
            resources.ApplyResources(this.txtTaAddress, "txtTaAddress");
            this.txtTaAddress.Name = "txtTaAddress";
            // 
            // cmbchannel1
            // 
            this.cmbchannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbchannel1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbchannel1, "cmbchannel1");
            this.cmbchannel1.Name = "cmbchannel1";
            this.cmbchannel1.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged_1);
            // 
            // cmbTranPower1
            // 
            this.cmbTranPower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTranPower1, "cmbTranPower1");
            this.cmbTranPower1.Name = "cmbTranPower1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdbtnFecClose);
            this.panel2.Controls.Add(this.rdbtnFecOpen);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rdbtnFecClose
            // 
            resources.ApplyResources(this.rdbtnFecClose, "rdbtnFecClose");
            this.rdbtnFecClose.Checked = true;
            this.rdbtnFecClose.Name = "rdbtnFecClose";
            this.rdbtnFecClose.TabStop = true;
            this.rdbtnFecClose.UseVisualStyleBackColor = true;
            // 
            // rdbtnFecOpen
            // 
            resources.ApplyResources(this.rdbtnFecOpen, "rdbtnFecOpen");
            this.rdbtnFecOpen.Name = "rdbtnFecOpen";
            this.rdbtnFecOpen.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // chbdontModify
            // 
            resources.ApplyResources(this.chbdontModify, "chbdontModify");
            this.chbdontModify.Name = "chbdontModify";
            this.chbdontModify.UseVisualStyleBackColor = true;
            this.chbdontModify.CheckedChanged += new System.EventHandler(this.chbdontModify_CheckedChanged);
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
            this.cmbChannl1Rate.DropDown += new System.EventHandler(this.cmbChannl1Rate_DropDown);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.txtSpByteInterval);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.cmbFlow);
            this.groupBox10.Controls.Add(this.label2);
            this.groupBox10.Controls.Add(this.chbE);
            this.groupBox10.Controls.Add(this.cmbStop);
            this.groupBox10.Controls.Add(this.cmbData);
            this.groupBox10.Controls.Add(this.cmbCheck);
            this.groupBox10.Controls.Add(this.label114);
            this.groupBox10.Controls.Add(this.cmbBaudRate);
            this.groupBox10.Controls.Add(this.label115);
            this.groupBox10.Controls.Add(this.label116);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtSpByteInterval
            // 
            resources.ApplyResources(this.txtSpByteInterval, "txtSpByteInterval");
            this.txtSpByteInterval.Name = "txtSpByteInterval";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // label114
            // 
            resources.ApplyResources(this.label114, "label114");
            this.label114.Name = "label114";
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
            // label115
            // 
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            // 
            // label116
            // 
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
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
            // tbPLoraConn
            // 
            resources.ApplyResources(this.tbPLoraConn, "tbPLoraConn");
            this.tbPLoraConn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPLoraConn.Controls.Add(this.panelLoraBasic);
            this.tbPLoraConn.Name = "tbPLoraConn";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.Name = "label108";
            // 
            // txtDeviceID
            // 
            resources.ApplyResources(this.txtDeviceID, "txtDeviceID");
            this.txtDeviceID.Name = "txtDeviceID";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // LG206_L_P_H10Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "LG206_L_P_H10Panel";
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.pMSMachine.ResumeLayout(false);
            this.pMSMachine.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tbPLoraConn.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdBtnDd;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbdontModify;
        private System.Windows.Forms.Label lblPwr;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbChannl1Rate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblCAD;
        private System.Windows.Forms.RadioButton rdbtnCADOpen;
        private System.Windows.Forms.RadioButton rdbtnCADClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.RadioButton rdbtnFecOpen;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbtnFecClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdbtnSleepRun;
        private System.Windows.Forms.RadioButton rdbtnSleepWu;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pMSMachine;
        private System.Windows.Forms.RadioButton rdbtnMaster;
        private System.Windows.Forms.RadioButton rdbtnSlave;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbTranPower1;
        private System.Windows.Forms.ComboBox cmbchannel1;
        private System.Windows.Forms.TextBox txtTaAddress;
        private System.Windows.Forms.TextBox txtRepeatNo;
        private System.Windows.Forms.TextBox txtRepeatInterval;
        private System.Windows.Forms.TextBox txtWakeupInterval;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSpByteInterval;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rdbMS;
    }
}
