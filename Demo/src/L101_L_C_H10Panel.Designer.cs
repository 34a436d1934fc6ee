namespace Demo
{
    partial class L101_L_C_H10Panel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (ContentCore.Communication.CommandSender.Instance != null)
                {
                    ContentCore.Communication.CommandSender.Instance.ReceiveHandel -= Instance_ReceiveHandel;
                    if (ContentCore.Communication.CommandSender.Instance.IsOpen)
                    {
                        ContentCore.Communication.CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L101_L_C_H10Panel));
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbtnProLg220 = new System.Windows.Forms.RadioButton();
            this.rdbtnProLg210 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.grp_workMode = new System.Windows.Forms.GroupBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.grp_loraParams210 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdbtn210WakeupDataOpen = new System.Windows.Forms.RadioButton();
            this.rdbtn210WakeupDataOff = new System.Windows.Forms.RadioButton();
            this.cmb210WakeUpStyle = new System.Windows.Forms.ComboBox();
            this.txt210WakeUpData = new System.Windows.Forms.TextBox();
            this.lbl210WakeUpData = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbchannel2 = new System.Windows.Forms.TextBox();
            this.cmbchannel1 = new System.Windows.Forms.TextBox();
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
            this.rdbtn220CADOff = new System.Windows.Forms.RadioButton();
            this.rdbtn220CADOpen = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdbtn220FecOpen = new System.Windows.Forms.RadioButton();
            this.rdbtn220FecOff = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbChannel220 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbRate220 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTranPow220 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAppId = new UserControls.TextBoxUi();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.grpBasicParam = new System.Windows.Forms.GroupBox();
            this.cmb220WakeUp = new System.Windows.Forms.ComboBox();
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
            this.label29 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.grp_SPSet = new System.Windows.Forms.GroupBox();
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
            this.label108 = new System.Windows.Forms.Label();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.panelLoraBasic.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grp_workMode.SuspendLayout();
            this.grp_loraParams210.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pMSmode.SuspendLayout();
            this.grp_loraParams220.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpBasicParam.SuspendLayout();
            this.grp_SPSet.SuspendLayout();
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
            this.panelLoraBasic.Controls.Add(this.groupBox4);
            this.panelLoraBasic.Controls.Add(this.grp_workMode);
            this.panelLoraBasic.Controls.Add(this.grp_loraParams210);
            this.panelLoraBasic.Controls.Add(this.grp_loraParams220);
            this.panelLoraBasic.Controls.Add(this.grpBasicParam);
            this.panelLoraBasic.Controls.Add(this.grp_SPSet);
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox4.Controls.Add(this.rdbtnProLg220);
            this.groupBox4.Controls.Add(this.rdbtnProLg210);
            this.groupBox4.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rdbtnProLg220
            // 
            resources.ApplyResources(this.rdbtnProLg220, "rdbtnProLg220");
            this.rdbtnProLg220.Name = "rdbtnProLg220";
            this.rdbtnProLg220.TabStop = true;
            this.rdbtnProLg220.UseVisualStyleBackColor = true;
            this.rdbtnProLg220.CheckedChanged += new System.EventHandler(this.rdbtnProLg210_CheckedChanged);
            // 
            // rdbtnProLg210
            // 
            resources.ApplyResources(this.rdbtnProLg210, "rdbtnProLg210");
            this.rdbtnProLg210.Name = "rdbtnProLg210";
            this.rdbtnProLg210.TabStop = true;
            this.rdbtnProLg210.UseVisualStyleBackColor = true;
            this.rdbtnProLg210.CheckedChanged += new System.EventHandler(this.rdbtnProLg210_CheckedChanged);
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
            this.grp_loraParams210.Controls.Add(this.panel4);
            this.grp_loraParams210.Controls.Add(this.cmb210WakeUpStyle);
            this.grp_loraParams210.Controls.Add(this.txt210WakeUpData);
            this.grp_loraParams210.Controls.Add(this.lbl210WakeUpData);
            this.grp_loraParams210.Controls.Add(this.label13);
            this.grp_loraParams210.Controls.Add(this.label14);
            this.grp_loraParams210.Controls.Add(this.cmbchannel2);
            this.grp_loraParams210.Controls.Add(this.cmbchannel1);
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
            // panel4
            // 
            this.panel4.Controls.Add(this.rdbtn210WakeupDataOpen);
            this.panel4.Controls.Add(this.rdbtn210WakeupDataOff);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // rdbtn210WakeupDataOpen
            // 
            resources.ApplyResources(this.rdbtn210WakeupDataOpen, "rdbtn210WakeupDataOpen");
            this.rdbtn210WakeupDataOpen.Name = "rdbtn210WakeupDataOpen";
            this.rdbtn210WakeupDataOpen.UseVisualStyleBackColor = true;
            // 
            // rdbtn210WakeupDataOff
            // 
            resources.ApplyResources(this.rdbtn210WakeupDataOff, "rdbtn210WakeupDataOff");
            this.rdbtn210WakeupDataOff.Checked = true;
            this.rdbtn210WakeupDataOff.Name = "rdbtn210WakeupDataOff";
            this.rdbtn210WakeupDataOff.TabStop = true;
            this.rdbtn210WakeupDataOff.UseVisualStyleBackColor = true;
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
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmbchannel2
            // 
            resources.ApplyResources(this.cmbchannel2, "cmbchannel2");
            this.cmbchannel2.Name = "cmbchannel2";
            this.cmbchannel2.ModifiedChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
            // 
            // cmbchannel1
            // 
            resources.ApplyResources(this.cmbchannel1, "cmbchannel1");
            this.cmbchannel1.Name = "cmbchannel1";
            this.cmbchannel1.ModifiedChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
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
            this.chbdontModify.CheckedChanged += new System.EventHandler(this.chbdontModify_CheckedChanged);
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
            this.cmbChannl2Rate.DropDown += new System.EventHandler(this.cmbChannl2Rate_DropDown);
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
            this.cmbChannl1Rate.DropDown += new System.EventHandler(this.cmbChannl1Rate_DropDown);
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
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbChannel220
            // 
            this.cmbChannel220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel220.FormattingEnabled = true;
            resources.ApplyResources(this.cmbChannel220, "cmbChannel220");
            this.cmbChannel220.Name = "cmbChannel220";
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
            this.cmb220WakeUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb220WakeUp.FormattingEnabled = true;
            this.cmb220WakeUp.Items.AddRange(new object[] {
            resources.GetString("cmb220WakeUp.Items"),
            resources.GetString("cmb220WakeUp.Items1"),
            resources.GetString("cmb220WakeUp.Items2"),
            resources.GetString("cmb220WakeUp.Items3"),
            resources.GetString("cmb220WakeUp.Items4"),
            resources.GetString("cmb220WakeUp.Items5"),
            resources.GetString("cmb220WakeUp.Items6"),
            resources.GetString("cmb220WakeUp.Items7")});
            resources.ApplyResources(this.cmb220WakeUp, "cmb220WakeUp");
            this.cmb220WakeUp.Name = "cmb220WakeUp";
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
            // grp_SPSet
            // 
            this.grp_SPSet.BackColor = System.Drawing.SystemColors.MenuBar;
            this.grp_SPSet.Controls.Add(this.cmbFlow);
            this.grp_SPSet.Controls.Add(this.label2);
            this.grp_SPSet.Controls.Add(this.chbE);
            this.grp_SPSet.Controls.Add(this.cmbStop);
            this.grp_SPSet.Controls.Add(this.cmbData);
            this.grp_SPSet.Controls.Add(this.cmbCheck);
            this.grp_SPSet.Controls.Add(this.label114);
            this.grp_SPSet.Controls.Add(this.cmbBaudRate);
            this.grp_SPSet.Controls.Add(this.label115);
            this.grp_SPSet.Controls.Add(this.label116);
            resources.ApplyResources(this.grp_SPSet, "grp_SPSet");
            this.grp_SPSet.Name = "grp_SPSet";
            this.grp_SPSet.TabStop = false;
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
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.txtDeviceID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // L101_L_C_H10Panel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "L101_L_C_H10Panel";
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grp_workMode.ResumeLayout(false);
            this.grp_workMode.PerformLayout();
            this.grp_loraParams210.ResumeLayout(false);
            this.grp_loraParams210.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pMSmode.ResumeLayout(false);
            this.pMSmode.PerformLayout();
            this.grp_loraParams220.ResumeLayout(false);
            this.grp_loraParams220.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpBasicParam.ResumeLayout(false);
            this.grpBasicParam.PerformLayout();
            this.grp_SPSet.ResumeLayout(false);
            this.grp_SPSet.PerformLayout();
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
        private System.Windows.Forms.GroupBox grp_workMode;
        private System.Windows.Forms.RadioButton rdBtnZw;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grp_SPSet;
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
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
        private System.Windows.Forms.RadioButton rdbtn220CADOff;
        private System.Windows.Forms.RadioButton rdbtn220CADOpen;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rdbtn220FecOpen;
        private System.Windows.Forms.RadioButton rdbtn220FecOff;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbChannel220;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbRate220;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTranPow220;
        private System.Windows.Forms.Label label6;
        private UserControls.TextBoxUi txtAppId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox grpBasicParam;
        private System.Windows.Forms.ComboBox cmb220WakeUp;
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
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.RadioButton rdbtnProLg210;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdbtnProLg220;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer tmrSendTimer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox cmbchannel2;
        private System.Windows.Forms.TextBox cmbchannel1;
        private System.Windows.Forms.ComboBox cmb210WakeUpStyle;
        private System.Windows.Forms.TextBox txt210WakeUpData;
        private System.Windows.Forms.Label lbl210WakeUpData;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdbtn210WakeupDataOpen;
        private System.Windows.Forms.RadioButton rdbtn210WakeupDataOff;
    }
}
