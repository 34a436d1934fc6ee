using System;
using System.Windows.Forms;
using ContentCore.Util;


namespace LG210_H
{
    partial class LG210Panel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (ContentCore.Communication.CommandSender.Instance != null)
                {
                    ContentCore.Communication.CommandSender.Instance.ReceiveHandel -=
                        Instance_ReceiveHandel;
                    if (ContentCore.Communication.CommandSender.Instance.IsOpen)
                    {
                        ContentCore.Communication.CommandSender.Instance.Close();
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
                        this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LG210Panel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbPLoraConn = new System.Windows.Forms.TabPage();
            this.panelLoraBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbGj = new System.Windows.Forms.CheckBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnTc = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.gbModelSet = new System.Windows.Forms.GroupBox();
            this.txtWaitTime = new UserControls.TextBoxUi();
            this.lblWaitTime = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbNodeID = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rdbtnPtoP = new System.Windows.Forms.RadioButton();
            this.rdbtnTranBroadcast = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.gbZwModel = new System.Windows.Forms.GroupBox();
            this.rdbtnVolReport = new System.Windows.Forms.RadioButton();
            this.rdbtnTime = new System.Windows.Forms.RadioButton();
            this.rdbtnPollCollect = new System.Windows.Forms.RadioButton();
            this.rdbtnNetTran = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdbtnID = new System.Windows.Forms.RadioButton();
            this.rdbtnbroadcast = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rdbtnFecClose = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.rdbtnFecOpen = new System.Windows.Forms.RadioButton();
            this.chbdontModify = new System.Windows.Forms.CheckBox();
            this.chbGJLgPara2 = new System.Windows.Forms.CheckBox();
            this.cmbTranPower2 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.cmbchannel2 = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmbChannl2Rate = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.chbGJLgPara1 = new System.Windows.Forms.CheckBox();
            this.cmbTranPower1 = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbchannel1 = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbChannl1Rate = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtLoraGateWayID = new UserControls.TextBoxUi();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label67 = new System.Windows.Forms.Label();
            this.rdbtnNodeListReportClose = new System.Windows.Forms.RadioButton();
            this.rdbtnNodeListReportOpen = new System.Windows.Forms.RadioButton();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rdbtnNetWorkClose = new System.Windows.Forms.RadioButton();
            this.rdbtnNetWorkOpen = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.tbPDevicePara = new System.Windows.Forms.TabPage();
            this.panelLoraOther = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rdbtn4G = new System.Windows.Forms.RadioButton();
            this.rdbtnSP = new System.Windows.Forms.RadioButton();
            this.rdbtnNet = new System.Windows.Forms.RadioButton();
            this.label112 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtGateWayAddr = new UserControls.TextBoxUi();
            this.label72 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new UserControls.TextBoxUi();
            this.label71 = new System.Windows.Forms.Label();
            this.txtStaticIP = new UserControls.TextBoxUi();
            this.label70 = new System.Windows.Forms.Label();
            this.cmbIPAddrType = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cmbProtocolType = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.gbMQTT = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rdbtnMqttRegClose = new System.Windows.Forms.RadioButton();
            this.rdbtnMqttRegOpen = new System.Windows.Forms.RadioButton();
            this.txtMqttReg = new UserControls.TextBoxUi();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMqttServerPwd = new UserControls.TextBoxUi();
            this.label88 = new System.Windows.Forms.Label();
            this.txtMQTTAccount = new UserControls.TextBoxUi();
            this.label87 = new System.Windows.Forms.Label();
            this.txtMqttDeviceID = new UserControls.TextBoxUi();
            this.label86 = new System.Windows.Forms.Label();
            this.txtRecivTopic = new UserControls.TextBoxUi();
            this.label85 = new System.Windows.Forms.Label();
            this.txtServerPort = new UserControls.TextBoxUi();
            this.label82 = new System.Windows.Forms.Label();
            this.txtPublishTopic = new UserControls.TextBoxUi();
            this.label81 = new System.Windows.Forms.Label();
            this.txtServerAddr = new UserControls.TextBoxUi();
            this.label80 = new System.Windows.Forms.Label();
            this.gbTCPServer = new System.Windows.Forms.GroupBox();
            this.txtServerLocalPort = new UserControls.TextBoxUi();
            this.label91 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.cmbServerPacketInterval = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.gbTCPClient = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.rdbtnRegClose = new System.Windows.Forms.RadioButton();
            this.rdbtnRegOpen = new System.Windows.Forms.RadioButton();
            this.txtOnlineReg = new UserControls.TextBoxUi();
            this.label14 = new System.Windows.Forms.Label();
            this.txtClientLocalPort = new UserControls.TextBoxUi();
            this.label94 = new System.Windows.Forms.Label();
            this.txtClientServerPort = new UserControls.TextBoxUi();
            this.label93 = new System.Windows.Forms.Label();
            this.txtClientServerIpAddr = new UserControls.TextBoxUi();
            this.label92 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label108 = new System.Windows.Forms.Label();
            this.txtDeviceTime = new System.Windows.Forms.TextBox();
            this.txtMacAddr = new System.Windows.Forms.TextBox();
            this.txtGateWayID = new System.Windows.Forms.TextBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtIPAddr = new System.Windows.Forms.TextBox();
            this.txtProductVer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabConn.SuspendLayout();
            this.tbPLoraConn.SuspendLayout();
            this.panelLoraBasic.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbModelSet.SuspendLayout();
            this.gbZwModel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tbPDevicePara.SuspendLayout();
            this.panelLoraOther.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbMQTT.SuspendLayout();
            this.gbTCPServer.SuspendLayout();
            this.gbTCPClient.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.tabConn.Controls.Add(this.tbPDevicePara);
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
            // panelLoraBasic
            // 
            resources.ApplyResources(this.panelLoraBasic, "panelLoraBasic");
            this.panelLoraBasic.Controls.Add(this.groupBox2);
            this.panelLoraBasic.Controls.Add(this.gbModelSet);
            this.panelLoraBasic.Controls.Add(this.gbZwModel);
            this.panelLoraBasic.Controls.Add(this.groupBox4);
            this.panelLoraBasic.Controls.Add(this.groupBox3);
            this.panelLoraBasic.Controls.Add(this.groupBox10);
            this.panelLoraBasic.Controls.Add(this.groupBox5);
            this.panelLoraBasic.Name = "panelLoraBasic";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbGj);
            this.groupBox2.Controls.Add(this.rdBtnZw);
            this.groupBox2.Controls.Add(this.rdBtnTc);
            this.groupBox2.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chbGj
            // 
            resources.ApplyResources(this.chbGj, "chbGj");
            this.chbGj.Checked = true;
            this.chbGj.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbGj.Name = "chbGj";
            this.chbGj.UseVisualStyleBackColor = true;
            this.chbGj.CheckedChanged += new System.EventHandler(this.RdBtnTc_CheckedChanged);
            // 
            // rdBtnZw
            // 
            resources.ApplyResources(this.rdBtnZw, "rdBtnZw");
            this.rdBtnZw.Name = "rdBtnZw";
            this.rdBtnZw.TabStop = true;
            this.rdBtnZw.UseVisualStyleBackColor = true;
            this.rdBtnZw.CheckedChanged += new System.EventHandler(this.RdBtnTc_CheckedChanged);
            // 
            // rdBtnTc
            // 
            resources.ApplyResources(this.rdBtnTc, "rdBtnTc");
            this.rdBtnTc.Name = "rdBtnTc";
            this.rdBtnTc.TabStop = true;
            this.rdBtnTc.UseVisualStyleBackColor = true;
            this.rdBtnTc.CheckedChanged += new System.EventHandler(this.RdBtnTc_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // gbModelSet
            // 
            this.gbModelSet.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbModelSet.Controls.Add(this.txtWaitTime);
            this.gbModelSet.Controls.Add(this.lblWaitTime);
            this.gbModelSet.Controls.Add(this.label10);
            this.gbModelSet.Controls.Add(this.cmbNodeID);
            this.gbModelSet.Controls.Add(this.label9);
            this.gbModelSet.Controls.Add(this.rdbtnPtoP);
            this.gbModelSet.Controls.Add(this.rdbtnTranBroadcast);
            this.gbModelSet.Controls.Add(this.label8);
            resources.ApplyResources(this.gbModelSet, "gbModelSet");
            this.gbModelSet.Name = "gbModelSet";
            this.gbModelSet.TabStop = false;
            // 
            // txtWaitTime
            // 
            resources.ApplyResources(this.txtWaitTime, "txtWaitTime");
            this.txtWaitTime.Name = "txtWaitTime";
            // 
            // lblWaitTime
            // 
            resources.ApplyResources(this.lblWaitTime, "lblWaitTime");
            this.lblWaitTime.Name = "lblWaitTime";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbNodeID
            // 
            this.cmbNodeID.BackColor = System.Drawing.Color.White;
            this.cmbNodeID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNodeID.FormattingEnabled = true;
            resources.ApplyResources(this.cmbNodeID, "cmbNodeID");
            this.cmbNodeID.Name = "cmbNodeID";
            this.cmbNodeID.SelectedIndexChanged += new System.EventHandler(this.cmbNodeID_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // rdbtnPtoP
            // 
            resources.ApplyResources(this.rdbtnPtoP, "rdbtnPtoP");
            this.rdbtnPtoP.Name = "rdbtnPtoP";
            this.rdbtnPtoP.TabStop = true;
            this.rdbtnPtoP.UseVisualStyleBackColor = true;
            this.rdbtnPtoP.CheckedChanged += new System.EventHandler(this.RdbtnTranBroadcast_CheckedChanged);
            // 
            // rdbtnTranBroadcast
            // 
            resources.ApplyResources(this.rdbtnTranBroadcast, "rdbtnTranBroadcast");
            this.rdbtnTranBroadcast.Name = "rdbtnTranBroadcast";
            this.rdbtnTranBroadcast.TabStop = true;
            this.rdbtnTranBroadcast.UseVisualStyleBackColor = true;
            this.rdbtnTranBroadcast.CheckedChanged += new System.EventHandler(this.RdbtnTranBroadcast_CheckedChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // gbZwModel
            // 
            this.gbZwModel.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbZwModel.Controls.Add(this.rdbtnVolReport);
            this.gbZwModel.Controls.Add(this.rdbtnTime);
            this.gbZwModel.Controls.Add(this.rdbtnPollCollect);
            this.gbZwModel.Controls.Add(this.rdbtnNetTran);
            this.gbZwModel.Controls.Add(this.label13);
            resources.ApplyResources(this.gbZwModel, "gbZwModel");
            this.gbZwModel.Name = "gbZwModel";
            this.gbZwModel.TabStop = false;
            // 
            // rdbtnVolReport
            // 
            resources.ApplyResources(this.rdbtnVolReport, "rdbtnVolReport");
            this.rdbtnVolReport.Name = "rdbtnVolReport";
            this.rdbtnVolReport.UseVisualStyleBackColor = true;
            // 
            // rdbtnTime
            // 
            resources.ApplyResources(this.rdbtnTime, "rdbtnTime");
            this.rdbtnTime.Name = "rdbtnTime";
            this.rdbtnTime.UseVisualStyleBackColor = true;
            // 
            // rdbtnPollCollect
            // 
            resources.ApplyResources(this.rdbtnPollCollect, "rdbtnPollCollect");
            this.rdbtnPollCollect.Name = "rdbtnPollCollect";
            this.rdbtnPollCollect.UseVisualStyleBackColor = true;
            // 
            // rdbtnNetTran
            // 
            resources.ApplyResources(this.rdbtnNetTran, "rdbtnNetTran");
            this.rdbtnNetTran.Checked = true;
            this.rdbtnNetTran.Name = "rdbtnNetTran";
            this.rdbtnNetTran.TabStop = true;
            this.rdbtnNetTran.UseVisualStyleBackColor = true;
            this.rdbtnNetTran.CheckedChanged += new System.EventHandler(this.rdbtnNetTran_CheckedChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox4.Controls.Add(this.rdbtnID);
            this.groupBox4.Controls.Add(this.rdbtnbroadcast);
            this.groupBox4.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rdbtnID
            // 
            resources.ApplyResources(this.rdbtnID, "rdbtnID");
            this.rdbtnID.Name = "rdbtnID";
            this.rdbtnID.UseVisualStyleBackColor = true;
            // 
            // rdbtnbroadcast
            // 
            resources.ApplyResources(this.rdbtnbroadcast, "rdbtnbroadcast");
            this.rdbtnbroadcast.Checked = true;
            this.rdbtnbroadcast.Name = "rdbtnbroadcast";
            this.rdbtnbroadcast.TabStop = true;
            this.rdbtnbroadcast.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.rdbtnFecClose);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.rdbtnFecOpen);
            this.groupBox3.Controls.Add(this.chbdontModify);
            this.groupBox3.Controls.Add(this.chbGJLgPara2);
            this.groupBox3.Controls.Add(this.cmbTranPower2);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.cmbchannel2);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.cmbChannl2Rate);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.chbGJLgPara1);
            this.groupBox3.Controls.Add(this.cmbTranPower1);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.cmbchannel1);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Controls.Add(this.cmbChannl1Rate);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.txtLoraGateWayID);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.label33);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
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
            // rdbtnFecOpen
            // 
            resources.ApplyResources(this.rdbtnFecOpen, "rdbtnFecOpen");
            this.rdbtnFecOpen.Name = "rdbtnFecOpen";
            this.rdbtnFecOpen.UseVisualStyleBackColor = true;
            // 
            // chbdontModify
            // 
            resources.ApplyResources(this.chbdontModify, "chbdontModify");
            this.chbdontModify.Name = "chbdontModify";
            this.chbdontModify.UseVisualStyleBackColor = true;
            this.chbdontModify.CheckedChanged += new System.EventHandler(this.chbdontModify_CheckedChanged);
            // 
            // chbGJLgPara2
            // 
            resources.ApplyResources(this.chbGJLgPara2, "chbGJLgPara2");
            this.chbGJLgPara2.Name = "chbGJLgPara2";
            this.chbGJLgPara2.UseVisualStyleBackColor = true;
            // 
            // cmbTranPower2
            // 
            this.cmbTranPower2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTranPower2, "cmbTranPower2");
            this.cmbTranPower2.Name = "cmbTranPower2";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // cmbchannel2
            // 
            this.cmbchannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbchannel2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbchannel2, "cmbchannel2");
            this.cmbchannel2.Name = "cmbchannel2";
            this.cmbchannel2.SelectedIndexChanged += new System.EventHandler(this.cmbchannel2_SelectedIndexChanged);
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
            this.cmbChannl2Rate.SelectedIndexChanged += new System.EventHandler(this.cmbChannl2Rate_SelectedIndexChanged);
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
            // chbGJLgPara1
            // 
            resources.ApplyResources(this.chbGJLgPara1, "chbGJLgPara1");
            this.chbGJLgPara1.Name = "chbGJLgPara1";
            this.chbGJLgPara1.UseVisualStyleBackColor = true;
            // 
            // cmbTranPower1
            // 
            this.cmbTranPower1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTranPower1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTranPower1, "cmbTranPower1");
            this.cmbTranPower1.Name = "cmbTranPower1";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // cmbchannel1
            // 
            this.cmbchannel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbchannel1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbchannel1, "cmbchannel1");
            this.cmbchannel1.Name = "cmbchannel1";
            this.cmbchannel1.SelectedIndexChanged += new System.EventHandler(this.cmbchannel1_SelectedIndexChanged);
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
            this.cmbChannl1Rate.SelectedIndexChanged += new System.EventHandler(this.cmbChannl1Rate_SelectedIndexChanged);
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
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox10.Controls.Add(this.label67);
            this.groupBox10.Controls.Add(this.rdbtnNodeListReportClose);
            this.groupBox10.Controls.Add(this.rdbtnNodeListReportOpen);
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
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // rdbtnNodeListReportClose
            // 
            resources.ApplyResources(this.rdbtnNodeListReportClose, "rdbtnNodeListReportClose");
            this.rdbtnNodeListReportClose.Checked = true;
            this.rdbtnNodeListReportClose.Name = "rdbtnNodeListReportClose";
            this.rdbtnNodeListReportClose.TabStop = true;
            this.rdbtnNodeListReportClose.UseVisualStyleBackColor = true;
            this.rdbtnNodeListReportClose.CheckedChanged += new System.EventHandler(this.rdbtnNodeListReportClose_CheckedChanged);
            // 
            // rdbtnNodeListReportOpen
            // 
            resources.ApplyResources(this.rdbtnNodeListReportOpen, "rdbtnNodeListReportOpen");
            this.rdbtnNodeListReportOpen.Name = "rdbtnNodeListReportOpen";
            this.rdbtnNodeListReportOpen.TabStop = true;
            this.rdbtnNodeListReportOpen.UseVisualStyleBackColor = true;
            this.rdbtnNodeListReportOpen.CheckedChanged += new System.EventHandler(this.rdbtnNodeListReportOpen_CheckedChanged);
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
            resources.GetString("cmbBaudRate.Items7"),
            resources.GetString("cmbBaudRate.Items8")});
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
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.rdbtnNetWorkClose);
            this.groupBox5.Controls.Add(this.rdbtnNetWorkOpen);
            this.groupBox5.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // rdbtnNetWorkClose
            // 
            resources.ApplyResources(this.rdbtnNetWorkClose, "rdbtnNetWorkClose");
            this.rdbtnNetWorkClose.Checked = true;
            this.rdbtnNetWorkClose.Name = "rdbtnNetWorkClose";
            this.rdbtnNetWorkClose.TabStop = true;
            this.rdbtnNetWorkClose.UseVisualStyleBackColor = true;
            // 
            // rdbtnNetWorkOpen
            // 
            resources.ApplyResources(this.rdbtnNetWorkOpen, "rdbtnNetWorkOpen");
            this.rdbtnNetWorkOpen.Name = "rdbtnNetWorkOpen";
            this.rdbtnNetWorkOpen.TabStop = true;
            this.rdbtnNetWorkOpen.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tbPDevicePara
            // 
            resources.ApplyResources(this.tbPDevicePara, "tbPDevicePara");
            this.tbPDevicePara.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbPDevicePara.Controls.Add(this.panelLoraOther);
            this.tbPDevicePara.Name = "tbPDevicePara";
            // 
            // panelLoraOther
            // 
            resources.ApplyResources(this.panelLoraOther, "panelLoraOther");
            this.panelLoraOther.Controls.Add(this.groupBox9);
            this.panelLoraOther.Controls.Add(this.groupBox6);
            this.panelLoraOther.Controls.Add(this.groupBox8);
            this.panelLoraOther.Controls.Add(this.gbMQTT);
            this.panelLoraOther.Controls.Add(this.gbTCPServer);
            this.panelLoraOther.Controls.Add(this.gbTCPClient);
            this.panelLoraOther.Name = "panelLoraOther";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rdbtn4G);
            this.groupBox9.Controls.Add(this.rdbtnSP);
            this.groupBox9.Controls.Add(this.rdbtnNet);
            this.groupBox9.Controls.Add(this.label112);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // rdbtn4G
            // 
            resources.ApplyResources(this.rdbtn4G, "rdbtn4G");
            this.rdbtn4G.Name = "rdbtn4G";
            this.rdbtn4G.UseVisualStyleBackColor = true;
            this.rdbtn4G.CheckedChanged += new System.EventHandler(this.rdbtn4G_CheckedChanged);
            // 
            // rdbtnSP
            // 
            resources.ApplyResources(this.rdbtnSP, "rdbtnSP");
            this.rdbtnSP.Checked = true;
            this.rdbtnSP.Name = "rdbtnSP";
            this.rdbtnSP.TabStop = true;
            this.rdbtnSP.UseVisualStyleBackColor = true;
            this.rdbtnSP.CheckedChanged += new System.EventHandler(this.rdbtn4G_CheckedChanged);
            // 
            // rdbtnNet
            // 
            resources.ApplyResources(this.rdbtnNet, "rdbtnNet");
            this.rdbtnNet.Name = "rdbtnNet";
            this.rdbtnNet.UseVisualStyleBackColor = true;
            this.rdbtnNet.CheckedChanged += new System.EventHandler(this.rdbtn4G_CheckedChanged);
            // 
            // label112
            // 
            resources.ApplyResources(this.label112, "label112");
            this.label112.Name = "label112";
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox6.Controls.Add(this.txtGateWayAddr);
            this.groupBox6.Controls.Add(this.label72);
            this.groupBox6.Controls.Add(this.txtSubnetMask);
            this.groupBox6.Controls.Add(this.label71);
            this.groupBox6.Controls.Add(this.txtStaticIP);
            this.groupBox6.Controls.Add(this.label70);
            this.groupBox6.Controls.Add(this.cmbIPAddrType);
            this.groupBox6.Controls.Add(this.label69);
            this.groupBox6.Controls.Add(this.label68);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // txtGateWayAddr
            // 
            resources.ApplyResources(this.txtGateWayAddr, "txtGateWayAddr");
            this.txtGateWayAddr.Name = "txtGateWayAddr";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // txtSubnetMask
            // 
            resources.ApplyResources(this.txtSubnetMask, "txtSubnetMask");
            this.txtSubnetMask.Name = "txtSubnetMask";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            // 
            // txtStaticIP
            // 
            resources.ApplyResources(this.txtStaticIP, "txtStaticIP");
            this.txtStaticIP.Name = "txtStaticIP";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // cmbIPAddrType
            // 
            this.cmbIPAddrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPAddrType.FormattingEnabled = true;
            this.cmbIPAddrType.Items.AddRange(new object[] {
            resources.GetString("cmbIPAddrType.Items"),
            resources.GetString("cmbIPAddrType.Items1")});
            resources.ApplyResources(this.cmbIPAddrType, "cmbIPAddrType");
            this.cmbIPAddrType.Name = "cmbIPAddrType";
            this.cmbIPAddrType.SelectedIndexChanged += new System.EventHandler(this.CmbIPAddrType_SelectedIndexChanged);
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cmbProtocolType);
            this.groupBox8.Controls.Add(this.label83);
            this.groupBox8.Controls.Add(this.label84);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // cmbProtocolType
            // 
            this.cmbProtocolType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocolType.FormattingEnabled = true;
            this.cmbProtocolType.Items.AddRange(new object[] {
            resources.GetString("cmbProtocolType.Items"),
            resources.GetString("cmbProtocolType.Items1")});
            resources.ApplyResources(this.cmbProtocolType, "cmbProtocolType");
            this.cmbProtocolType.Name = "cmbProtocolType";
            this.cmbProtocolType.SelectedIndexChanged += new System.EventHandler(this.CmbProtocolType_SelectedIndexChanged);
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // gbMQTT
            // 
            this.gbMQTT.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbMQTT.Controls.Add(this.label18);
            this.gbMQTT.Controls.Add(this.rdbtnMqttRegClose);
            this.gbMQTT.Controls.Add(this.rdbtnMqttRegOpen);
            this.gbMQTT.Controls.Add(this.txtMqttReg);
            this.gbMQTT.Controls.Add(this.label16);
            this.gbMQTT.Controls.Add(this.txtMqttServerPwd);
            this.gbMQTT.Controls.Add(this.label88);
            this.gbMQTT.Controls.Add(this.txtMQTTAccount);
            this.gbMQTT.Controls.Add(this.label87);
            this.gbMQTT.Controls.Add(this.txtMqttDeviceID);
            this.gbMQTT.Controls.Add(this.label86);
            this.gbMQTT.Controls.Add(this.txtRecivTopic);
            this.gbMQTT.Controls.Add(this.label85);
            this.gbMQTT.Controls.Add(this.txtServerPort);
            this.gbMQTT.Controls.Add(this.label82);
            this.gbMQTT.Controls.Add(this.txtPublishTopic);
            this.gbMQTT.Controls.Add(this.label81);
            this.gbMQTT.Controls.Add(this.txtServerAddr);
            this.gbMQTT.Controls.Add(this.label80);
            resources.ApplyResources(this.gbMQTT, "gbMQTT");
            this.gbMQTT.Name = "gbMQTT";
            this.gbMQTT.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // rdbtnMqttRegClose
            // 
            resources.ApplyResources(this.rdbtnMqttRegClose, "rdbtnMqttRegClose");
            this.rdbtnMqttRegClose.Name = "rdbtnMqttRegClose";
            this.rdbtnMqttRegClose.UseVisualStyleBackColor = true;
            this.rdbtnMqttRegClose.CheckedChanged += new System.EventHandler(this.rdbtnMqttRegOpen_CheckedChanged);
            // 
            // rdbtnMqttRegOpen
            // 
            resources.ApplyResources(this.rdbtnMqttRegOpen, "rdbtnMqttRegOpen");
            this.rdbtnMqttRegOpen.Checked = true;
            this.rdbtnMqttRegOpen.Name = "rdbtnMqttRegOpen";
            this.rdbtnMqttRegOpen.TabStop = true;
            this.rdbtnMqttRegOpen.UseVisualStyleBackColor = true;
            this.rdbtnMqttRegOpen.CheckedChanged += new System.EventHandler(this.rdbtnMqttRegOpen_CheckedChanged);
            // 
            // txtMqttReg
            // 
            resources.ApplyResources(this.txtMqttReg, "txtMqttReg");
            this.txtMqttReg.Name = "txtMqttReg";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtMqttServerPwd
            // 
            resources.ApplyResources(this.txtMqttServerPwd, "txtMqttServerPwd");
            this.txtMqttServerPwd.Name = "txtMqttServerPwd";
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            // 
            // txtMQTTAccount
            // 
            resources.ApplyResources(this.txtMQTTAccount, "txtMQTTAccount");
            this.txtMQTTAccount.Name = "txtMQTTAccount";
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // txtMqttDeviceID
            // 
            resources.ApplyResources(this.txtMqttDeviceID, "txtMqttDeviceID");
            this.txtMqttDeviceID.Name = "txtMqttDeviceID";
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // txtRecivTopic
            // 
            resources.ApplyResources(this.txtRecivTopic, "txtRecivTopic");
            this.txtRecivTopic.Name = "txtRecivTopic";
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // txtServerPort
            // 
            resources.ApplyResources(this.txtServerPort, "txtServerPort");
            this.txtServerPort.Name = "txtServerPort";
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // txtPublishTopic
            // 
            resources.ApplyResources(this.txtPublishTopic, "txtPublishTopic");
            this.txtPublishTopic.Name = "txtPublishTopic";
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // txtServerAddr
            // 
            resources.ApplyResources(this.txtServerAddr, "txtServerAddr");
            this.txtServerAddr.Name = "txtServerAddr";
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // gbTCPServer
            // 
            this.gbTCPServer.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbTCPServer.Controls.Add(this.txtServerLocalPort);
            this.gbTCPServer.Controls.Add(this.label91);
            this.gbTCPServer.Controls.Add(this.label90);
            this.gbTCPServer.Controls.Add(this.cmbServerPacketInterval);
            this.gbTCPServer.Controls.Add(this.label89);
            resources.ApplyResources(this.gbTCPServer, "gbTCPServer");
            this.gbTCPServer.Name = "gbTCPServer";
            this.gbTCPServer.TabStop = false;
            // 
            // txtServerLocalPort
            // 
            resources.ApplyResources(this.txtServerLocalPort, "txtServerLocalPort");
            this.txtServerLocalPort.Name = "txtServerLocalPort";
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            // 
            // cmbServerPacketInterval
            // 
            this.cmbServerPacketInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServerPacketInterval.FormattingEnabled = true;
            resources.ApplyResources(this.cmbServerPacketInterval, "cmbServerPacketInterval");
            this.cmbServerPacketInterval.Name = "cmbServerPacketInterval";
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            // 
            // gbTCPClient
            // 
            this.gbTCPClient.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbTCPClient.Controls.Add(this.label19);
            this.gbTCPClient.Controls.Add(this.rdbtnRegClose);
            this.gbTCPClient.Controls.Add(this.rdbtnRegOpen);
            this.gbTCPClient.Controls.Add(this.txtOnlineReg);
            this.gbTCPClient.Controls.Add(this.label14);
            this.gbTCPClient.Controls.Add(this.txtClientLocalPort);
            this.gbTCPClient.Controls.Add(this.label94);
            this.gbTCPClient.Controls.Add(this.txtClientServerPort);
            this.gbTCPClient.Controls.Add(this.label93);
            this.gbTCPClient.Controls.Add(this.txtClientServerIpAddr);
            this.gbTCPClient.Controls.Add(this.label92);
            resources.ApplyResources(this.gbTCPClient, "gbTCPClient");
            this.gbTCPClient.Name = "gbTCPClient";
            this.gbTCPClient.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // rdbtnRegClose
            // 
            resources.ApplyResources(this.rdbtnRegClose, "rdbtnRegClose");
            this.rdbtnRegClose.Name = "rdbtnRegClose";
            this.rdbtnRegClose.UseVisualStyleBackColor = true;
            this.rdbtnRegClose.CheckedChanged += new System.EventHandler(this.rdbtnMqttRegOpen_CheckedChanged);
            // 
            // rdbtnRegOpen
            // 
            resources.ApplyResources(this.rdbtnRegOpen, "rdbtnRegOpen");
            this.rdbtnRegOpen.Checked = true;
            this.rdbtnRegOpen.Name = "rdbtnRegOpen";
            this.rdbtnRegOpen.TabStop = true;
            this.rdbtnRegOpen.UseVisualStyleBackColor = true;
            this.rdbtnRegOpen.CheckedChanged += new System.EventHandler(this.rdbtnMqttRegOpen_CheckedChanged);
            // 
            // txtOnlineReg
            // 
            resources.ApplyResources(this.txtOnlineReg, "txtOnlineReg");
            this.txtOnlineReg.Name = "txtOnlineReg";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtClientLocalPort
            // 
            resources.ApplyResources(this.txtClientLocalPort, "txtClientLocalPort");
            this.txtClientLocalPort.Name = "txtClientLocalPort";
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // txtClientServerPort
            // 
            resources.ApplyResources(this.txtClientServerPort, "txtClientServerPort");
            this.txtClientServerPort.Name = "txtClientServerPort";
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // txtClientServerIpAddr
            // 
            resources.ApplyResources(this.txtClientServerIpAddr, "txtClientServerIpAddr");
            this.txtClientServerIpAddr.Name = "txtClientServerIpAddr";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.label108);
            this.groupBox1.Controls.Add(this.txtDeviceTime);
            this.groupBox1.Controls.Add(this.txtMacAddr);
            this.groupBox1.Controls.Add(this.txtGateWayID);
            this.groupBox1.Controls.Add(this.txtFwVer);
            this.groupBox1.Controls.Add(this.txtIPAddr);
            this.groupBox1.Controls.Add(this.txtProductVer);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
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
            // txtDeviceTime
            // 
            resources.ApplyResources(this.txtDeviceTime, "txtDeviceTime");
            this.txtDeviceTime.Name = "txtDeviceTime";
            this.txtDeviceTime.ReadOnly = true;
            // 
            // txtMacAddr
            // 
            resources.ApplyResources(this.txtMacAddr, "txtMacAddr");
            this.txtMacAddr.Name = "txtMacAddr";
            this.txtMacAddr.ReadOnly = true;
            // 
            // txtGateWayID
            // 
            resources.ApplyResources(this.txtGateWayID, "txtGateWayID");
            this.txtGateWayID.Name = "txtGateWayID";
            this.txtGateWayID.ReadOnly = true;
            // 
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // txtIPAddr
            // 
            resources.ApplyResources(this.txtIPAddr, "txtIPAddr");
            this.txtIPAddr.Name = "txtIPAddr";
            this.txtIPAddr.ReadOnly = true;
            // 
            // txtProductVer
            // 
            resources.ApplyResources(this.txtProductVer, "txtProductVer");
            this.txtProductVer.Name = "txtProductVer";
            this.txtProductVer.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 1000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.TmrSendTimer_Tick);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Name = "LG210Panel";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabConn.ResumeLayout(false);
            this.tbPLoraConn.ResumeLayout(false);
            this.tbPLoraConn.PerformLayout();
            this.panelLoraBasic.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbModelSet.ResumeLayout(false);
            this.gbModelSet.PerformLayout();
            this.gbZwModel.ResumeLayout(false);
            this.gbZwModel.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tbPDevicePara.ResumeLayout(false);
            this.panelLoraOther.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbMQTT.ResumeLayout(false);
            this.gbMQTT.PerformLayout();
            this.gbTCPServer.ResumeLayout(false);
            this.gbTCPServer.PerformLayout();
            this.gbTCPClient.ResumeLayout(false);
            this.gbTCPClient.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMacAddr;
        private System.Windows.Forms.TextBox txtGateWayID;
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.TextBox txtIPAddr;
        private System.Windows.Forms.TextBox txtProductVer;
        private System.Windows.Forms.TextBox txtDeviceTime;
        #region 全局变量

        private const int EM_SETCUEBANNER = 0x1501;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam,
                                              [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lParam);

        public static System.Threading.ManualResetEvent OrderReceiveDone = new System.Threading.ManualResetEvent(false);
        public static bool queryFlag = false;
        public static bool setFlag = false;


        private readonly ContentCore.Abstracts.ISimpleLogger logger;
        private int SetErrParamNum;
        private int orderSendNum;
        private readonly ContentCore.Models.OrderCmd oc;
        private string rcv = "";
        #endregion
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.FlowLayoutPanel panelLoraBasic;
        private System.Windows.Forms.FlowLayoutPanel panelLoraOther;
        private System.Windows.Forms.TabControl tabConn;
        private System.Windows.Forms.TabPage tbPLoraConn;
        private System.Windows.Forms.TabPage tbPDevicePara;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rdBtnTc;
        private System.Windows.Forms.RadioButton rdBtnZw;
        private System.Windows.Forms.CheckBox chbGj;
        private System.Windows.Forms.GroupBox gbModelSet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rdbtnTranBroadcast;
        private System.Windows.Forms.RadioButton rdbtnPtoP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbNodeID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbZwModel;
        private System.Windows.Forms.RadioButton rdbtnPollCollect;
        private System.Windows.Forms.RadioButton rdbtnNetTran;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rdbtnTime;
        private System.Windows.Forms.RadioButton rdbtnVolReport;
        private System.Windows.Forms.Timer tmrSendTimer;
        #region FenrinixConfigTool
        private System.Windows.Forms.GroupBox gbTCPClient;
        private UserControls.TextBoxUi txtClientLocalPort;
        private System.Windows.Forms.Label label94;
        private UserControls.TextBoxUi txtClientServerPort;
        private System.Windows.Forms.Label label93;
        private UserControls.TextBoxUi txtClientServerIpAddr;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.GroupBox gbMQTT;
        private UserControls.TextBoxUi txtMqttServerPwd;
        private System.Windows.Forms.Label label88;
        private UserControls.TextBoxUi txtMQTTAccount;
        private System.Windows.Forms.Label label87;
        private UserControls.TextBoxUi txtMqttDeviceID;
        private System.Windows.Forms.Label label86;
        private UserControls.TextBoxUi txtRecivTopic;
        private System.Windows.Forms.Label label85;
        private UserControls.TextBoxUi txtServerPort;
        private System.Windows.Forms.Label label82;
        private UserControls.TextBoxUi txtPublishTopic;
        private System.Windows.Forms.Label label81;
        private UserControls.TextBoxUi txtServerAddr;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox cmbProtocolType;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.GroupBox groupBox6;
        private UserControls.TextBoxUi txtGateWayAddr;
        private System.Windows.Forms.Label label72;
        private UserControls.TextBoxUi txtSubnetMask;
        private System.Windows.Forms.Label label71;
        private UserControls.TextBoxUi txtStaticIP;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.ComboBox cmbIPAddrType;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.RadioButton rdbtn4G;
        private System.Windows.Forms.RadioButton rdbtnSP;
        private System.Windows.Forms.RadioButton rdbtnNet;
        private UserControls.TextBoxUi txtWaitTime;
        private System.Windows.Forms.Label lblWaitTime;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdbtnID;
        private System.Windows.Forms.RadioButton rdbtnbroadcast;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.RadioButton rdbtnNodeListReportClose;
        private System.Windows.Forms.RadioButton rdbtnNodeListReportOpen;
        private System.Windows.Forms.CheckBox chbE;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbCheck;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbGJLgPara2;
        private System.Windows.Forms.ComboBox cmbTranPower2;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cmbchannel2;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox cmbChannl2Rate;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckBox chbGJLgPara1;
        private System.Windows.Forms.ComboBox cmbTranPower1;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmbchannel1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox cmbChannl1Rate;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private UserControls.TextBoxUi txtLoraGateWayID;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox chbdontModify;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.RadioButton rdbtnFecOpen;
        private System.Windows.Forms.RadioButton rdbtnFecClose;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rdbtnNetWorkClose;
        private System.Windows.Forms.RadioButton rdbtnNetWorkOpen;
        private System.Windows.Forms.Label label14;
        private UserControls.TextBoxUi txtOnlineReg;
        private System.Windows.Forms.RadioButton rdbtnRegClose;
        private System.Windows.Forms.RadioButton rdbtnRegOpen;
        private System.Windows.Forms.RadioButton rdbtnMqttRegClose;
        private System.Windows.Forms.RadioButton rdbtnMqttRegOpen;
        private UserControls.TextBoxUi txtMqttReg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox gbTCPServer;
        private UserControls.TextBoxUi txtServerLocalPort;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.ComboBox cmbServerPacketInterval;
        private System.Windows.Forms.Label label89;
        #endregion

    }
}
