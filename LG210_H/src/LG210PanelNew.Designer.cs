using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using System.Text.RegularExpressions;    //正则表达式的类
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;

namespace LG210_H
{
    public partial class LG210PanelNew
    {
        #region 界面模块

        #region Component Designer generated code
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        ///  生成器设置
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LG210PanelNew));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.EdgeDataGridView1 = new System.Windows.Forms.DataGridView();
            this.EdgeDataGridView2 = new System.Windows.Forms.DataGridView();
            this.tabConn = new System.Windows.Forms.TabControl();
            this.tbInfoAll = new System.Windows.Forms.TabPage();
            this.fl_InfoAll = new System.Windows.Forms.FlowLayoutPanel();
            this.gbGateWayInfo = new System.Windows.Forms.GroupBox();
            this.txtSystem = new System.Windows.Forms.TextBox();
            this.txtRSSI = new System.Windows.Forms.TextBox();
            this.txtICCID = new System.Windows.Forms.TextBox();
            this.lblSystem = new System.Windows.Forms.Label();
            this.lblRSSI = new System.Windows.Forms.Label();
            this.lblICCID = new System.Windows.Forms.Label();
            this.lbl_GateWayInfo = new System.Windows.Forms.Label();
            this.txtDeviceTime = new System.Windows.Forms.TextBox();
            this.txtMacAddr = new System.Windows.Forms.TextBox();
            this.txtGateWayID = new System.Windows.Forms.TextBox();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.txtIPAddr = new System.Windows.Forms.TextBox();
            this.txtProductVer = new System.Windows.Forms.TextBox();
            this.lblDevTime = new System.Windows.Forms.Label();
            this.lblMacAddr = new System.Windows.Forms.Label();
            this.lblGateWayID = new System.Windows.Forms.Label();
            this.lblFwVer = new System.Windows.Forms.Label();
            this.lblIpAddr = new System.Windows.Forms.Label();
            this.lblProductModel = new System.Windows.Forms.Label();
            this.gbNodeInfo = new System.Windows.Forms.GroupBox();
            this.btnClearList = new System.Windows.Forms.Button();
            this.btn_RefreshList = new System.Windows.Forms.Button();
            this.dgvNodeList = new System.Windows.Forms.DataGridView();
            this.colNetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRecievePackets = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendPackets = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnlineStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRcvTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfflineTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfflineNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.tbBasicSet = new System.Windows.Forms.TabPage();
            this.fl_BasicSet = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label101 = new System.Windows.Forms.Label();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.label103 = new System.Windows.Forms.Label();
            this.gbDataChannel = new System.Windows.Forms.GroupBox();
            this.pnl_ServerRch = new System.Windows.Forms.Panel();
            this.rdbtnAll = new System.Windows.Forms.RadioButton();
            this.rdbtnFenrinixCloud = new System.Windows.Forms.RadioButton();
            this.rdbtnPrivateServer = new System.Windows.Forms.RadioButton();
            this.rdbtnSP = new System.Windows.Forms.RadioButton();
            this.rdbtnNet = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.gbNetMode = new System.Windows.Forms.GroupBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnNoZW = new System.Windows.Forms.RadioButton();
            this.lbl_ZW_Mode = new System.Windows.Forms.Label();
            this.gbZwModel = new System.Windows.Forms.GroupBox();
            this.rdbtnVolReport = new System.Windows.Forms.RadioButton();
            this.rdbtnDesignatedNode = new System.Windows.Forms.RadioButton();
            this.rdbtnBCTran = new System.Windows.Forms.RadioButton();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.gbConnectParams = new System.Windows.Forms.GroupBox();
            this.chbCarryID = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtResendTime = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtNodeNum = new System.Windows.Forms.TextBox();
            this.lblNodeNum = new System.Windows.Forms.Label();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtOfflineCheck = new System.Windows.Forms.TextBox();
            this.lblOfflineCheck = new System.Windows.Forms.Label();
            this.chbHearted = new System.Windows.Forms.CheckBox();
            this.chbResend = new System.Windows.Forms.CheckBox();
            this.chbLBT = new System.Windows.Forms.CheckBox();
            this.chbNodeLowPower = new System.Windows.Forms.CheckBox();
            this.lbl_ConParams = new System.Windows.Forms.Label();
            this.tb_InterfaceSet = new System.Windows.Forms.TabPage();
            this.fl_InterfaceSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbLoraParams = new System.Windows.Forms.GroupBox();
            this.rdbtnSingleCh = new System.Windows.Forms.RadioButton();
            this.rdbtnDualCh = new System.Windows.Forms.RadioButton();
            this.label45 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbChannel2Power = new System.Windows.Forms.ComboBox();
            this.cmbChannel1Power = new System.Windows.Forms.ComboBox();
            this.lblChannel2Power = new System.Windows.Forms.Label();
            this.lblChannel1Power = new System.Windows.Forms.Label();
            this.cmbChannel2Speed = new System.Windows.Forms.ComboBox();
            this.cmbChannel1Speed = new System.Windows.Forms.ComboBox();
            this.lblChannel2Speed = new System.Windows.Forms.Label();
            this.lblChannel1Speed = new System.Windows.Forms.Label();
            this.txtChannel2Rate = new System.Windows.Forms.TextBox();
            this.txtChannel1Rate = new System.Windows.Forms.TextBox();
            this.chbChannel2Fec = new System.Windows.Forms.CheckBox();
            this.lblChannel2Rate = new System.Windows.Forms.Label();
            this.chbChannel1Fec = new System.Windows.Forms.CheckBox();
            this.lblChannel1Rate = new System.Windows.Forms.Label();
            this.lblLoraParams = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.chbE = new System.Windows.Forms.CheckBox();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbCheck = new System.Windows.Forms.ComboBox();
            this.label114 = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.label115 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtGateWayAddr = new UserControls.TextBoxUi();
            this.label72 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new UserControls.TextBoxUi();
            this.label71 = new System.Windows.Forms.Label();
            this.txtStaticIP = new UserControls.TextBoxUi();
            this.label70 = new System.Windows.Forms.Label();
            this.cmbIPAddrType = new System.Windows.Forms.ComboBox();
            this.label69 = new System.Windows.Forms.Label();
            this.lblNerParams = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbtn4GFirst = new System.Windows.Forms.RadioButton();
            this.rdbtnNetFirst = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.tb_ServerSet = new System.Windows.Forms.TabPage();
            this.fl_ServerSet = new System.Windows.Forms.FlowLayoutPanel();
            this.gbNetProtol = new System.Windows.Forms.GroupBox();
            this.chbFenrinixCloudEnable = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNodeHeartCycle = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtGateWayHeartCycle = new System.Windows.Forms.ComboBox();
            this.chbEdge = new System.Windows.Forms.RadioButton();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.chbNodeCloud = new System.Windows.Forms.CheckBox();
            this.chbCloudTran = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.rdbtnAliCloud = new System.Windows.Forms.RadioButton();
            this.rdbtnSocket = new System.Windows.Forms.RadioButton();
            this.rdbtnMqtt = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.gbSocketParams = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.txtNoDataReStartTimeout = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chbNoDataRestart = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSockALocalPort = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtSockbHeartCycle = new System.Windows.Forms.TextBox();
            this.lblSockbHeartCycle = new System.Windows.Forms.Label();
            this.chbSockbModbusTcprtu = new System.Windows.Forms.CheckBox();
            this.chbSockbNodataRecon = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txtSockaHeartCycle = new System.Windows.Forms.TextBox();
            this.lblSockAHeartCycle = new System.Windows.Forms.Label();
            this.chbModbusTcprtu = new System.Windows.Forms.CheckBox();
            this.chbNoDataRecon = new System.Windows.Forms.CheckBox();
            this.txtSockBNoDataReConnectTimeout = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSockBRegInfo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSockBHeartInfo = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbSockBSSL = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSockBServerPort = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSockBServerIp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbSockBLocalPort = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.chbSockbHeartPacket = new System.Windows.Forms.CheckBox();
            this.chbSockbRegPacket = new System.Windows.Forms.CheckBox();
            this.chbSockBEnable = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtNoDataReConnectTimeout = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRegInfo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHeartInfo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSSL = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.lblServerPort = new System.Windows.Forms.Label();
            this.txtServerIp = new System.Windows.Forms.TextBox();
            this.lblServerIp = new System.Windows.Forms.Label();
            this.cmbLocalPort = new System.Windows.Forms.ComboBox();
            this.lblLocalPort = new System.Windows.Forms.Label();
            this.chbHeartPack = new System.Windows.Forms.CheckBox();
            this.chbRegPack = new System.Windows.Forms.CheckBox();
            this.rdbtnTcpclient = new System.Windows.Forms.RadioButton();
            this.rdbtnTcpServer = new System.Windows.Forms.RadioButton();
            this.chbSocketAEnable = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbMQTT = new System.Windows.Forms.GroupBox();
            this.rbMQTTREBOOTON = new System.Windows.Forms.RadioButton();
            this.txtMQTTREBOOT = new UserControls.TextBoxUi();
            this.label83 = new System.Windows.Forms.Label();
            this.lblMQTTREBOOTTIME = new System.Windows.Forms.Label();
            this.lblMQTTREBOOT = new System.Windows.Forms.Label();
            this.rbMQTTREBOOTOFF = new System.Windows.Forms.RadioButton();
            this.txtMqttPublishTopic10 = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic9 = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic8 = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic7 = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic6 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic5 = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic4 = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic3 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic2 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.txtSubTopic10 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtSubTopic9 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtSubTopic8 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtSubTopic7 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtSubTopic6 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.txtSubTopic5 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtSubTopic4 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtSubTopic3 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.txtSubTopic2 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbMqttSSL = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtMqttID = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbMqttQos = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtMqttServerPort = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtMqttPublishTopic1 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtMqttPwd = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtMqttServerIp = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSubTopic1 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbMqttVer = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.gbAliCloud = new System.Windows.Forms.GroupBox();
            this.txtAliPubTopic10 = new System.Windows.Forms.TextBox();
            this.label92 = new System.Windows.Forms.Label();
            this.txtAliPubTopic9 = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.txtAliPubTopic8 = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.txtAliPubTopic7 = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.txtAliPubTopic6 = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.txtAliPubTopic5 = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.txtAliPubTopic4 = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.txtAliPubTopic3 = new System.Windows.Forms.TextBox();
            this.label99 = new System.Windows.Forms.Label();
            this.txtAliPubTopic2 = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.txtAliSubTopic10 = new System.Windows.Forms.TextBox();
            this.label88 = new System.Windows.Forms.Label();
            this.txtAliSubTopic9 = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.txtAliSubTopic8 = new System.Windows.Forms.TextBox();
            this.label90 = new System.Windows.Forms.Label();
            this.txtAliSubTopic7 = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.txtAliSubTopic6 = new System.Windows.Forms.TextBox();
            this.label86 = new System.Windows.Forms.Label();
            this.txtAliSubTopic5 = new System.Windows.Forms.TextBox();
            this.label87 = new System.Windows.Forms.Label();
            this.txtAliSubTopic4 = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.txtAliSubTopic3 = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.txtAliSubTopic2 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.txtMqttHost = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtDevPwd = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAliDevName = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtAliPubTopic1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtAliProductKey = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtAliSubTopic1 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtAliArea = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_LocalEdge = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabReport = new System.Windows.Forms.TabControl();
            this.tabSend = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnModbusQuery = new System.Windows.Forms.Button();
            this.btnModbusExport = new System.Windows.Forms.Button();
            this.btnModbusImport = new System.Windows.Forms.Button();
            this.btnAddVar = new System.Windows.Forms.Button();
            this.btnAddReport = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnllocaledge = new System.Windows.Forms.Panel();
            this.chbEDGEJSONTIME = new System.Windows.Forms.CheckBox();
            this.chbEDGEJSONCON = new System.Windows.Forms.CheckBox();
            this.chbEDGEJSONRSSI = new System.Windows.Forms.CheckBox();
            this.label102 = new System.Windows.Forms.Label();
            this.chbEDGEJSONVER = new System.Windows.Forms.CheckBox();
            this.chbEDGEJSONDIR = new System.Windows.Forms.CheckBox();
            this.chbLOCALEDGE = new System.Windows.Forms.CheckBox();
            this.tb_SystemSet = new System.Windows.Forms.TabPage();
            this.fl_SystemSet = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnCalDevTime = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.txtLocalTime = new System.Windows.Forms.TextBox();
            this.btnDiagnostic = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.txtNetD = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.gpChangeLockTime = new System.Windows.Forms.GroupBox();
            this.label105 = new System.Windows.Forms.Label();
            this.combLockTime = new System.Windows.Forms.ComboBox();
            this.btnChangeLockTime = new System.Windows.Forms.Button();
            this.lbLockTime = new System.Windows.Forms.Label();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.tmrSendTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EdgeDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdgeDataGridView2)).BeginInit();
            this.tabConn.SuspendLayout();
            this.tbInfoAll.SuspendLayout();
            this.fl_InfoAll.SuspendLayout();
            this.gbGateWayInfo.SuspendLayout();
            this.gbNodeInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeList)).BeginInit();
            this.tbBasicSet.SuspendLayout();
            this.fl_BasicSet.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.gbDataChannel.SuspendLayout();
            this.pnl_ServerRch.SuspendLayout();
            this.gbNetMode.SuspendLayout();
            this.gbZwModel.SuspendLayout();
            this.gbConnectParams.SuspendLayout();
            this.tb_InterfaceSet.SuspendLayout();
            this.fl_InterfaceSet.SuspendLayout();
            this.gbLoraParams.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tb_ServerSet.SuspendLayout();
            this.fl_ServerSet.SuspendLayout();
            this.gbNetProtol.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbSocketParams.SuspendLayout();
            this.gbMQTT.SuspendLayout();
            this.gbAliCloud.SuspendLayout();
            this.tb_LocalEdge.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.tabSend.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnllocaledge.SuspendLayout();
            this.tb_SystemSet.SuspendLayout();
            this.fl_SystemSet.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gpChangeLockTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.EdgeDataGridView1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.EdgeDataGridView2);
            // 
            // EdgeDataGridView1
            // 
            this.EdgeDataGridView1.AllowUserToAddRows = false;
            this.EdgeDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.EdgeDataGridView1, "EdgeDataGridView1");
            this.EdgeDataGridView1.Name = "EdgeDataGridView1";
            this.EdgeDataGridView1.RowTemplate.Height = 23;
            this.EdgeDataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EdgeDataGridView1_CellClick);
            this.EdgeDataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.EdgeDataGridView1_CellValidating);
            this.EdgeDataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.EdgeDataGridView1_DataBindingComplete);
            this.EdgeDataGridView1.SelectionChanged += new System.EventHandler(this.EdgeDataGridView1_SelectionChanged);
            // 
            // EdgeDataGridView2
            // 
            this.EdgeDataGridView2.AllowUserToAddRows = false;
            this.EdgeDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.EdgeDataGridView2, "EdgeDataGridView2");
            this.EdgeDataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.EdgeDataGridView2.Name = "EdgeDataGridView2";
            this.EdgeDataGridView2.RowTemplate.Height = 23;
            this.EdgeDataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.EdgeDataGridView2_CellClick);
            this.EdgeDataGridView2.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.EdgeDataGridView2_CellValidated);
            this.EdgeDataGridView2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.EdgeDataGridView2_CellValidating);
            this.EdgeDataGridView2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.EdgeDataGridView2_DataBindingComplete);
            this.EdgeDataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.EdgeDataGridView2_DataError);
            // 
            // tabConn
            // 
            resources.ApplyResources(this.tabConn, "tabConn");
            this.tabConn.Controls.Add(this.tbInfoAll);
            this.tabConn.Controls.Add(this.tbBasicSet);
            this.tabConn.Controls.Add(this.tb_InterfaceSet);
            this.tabConn.Controls.Add(this.tb_ServerSet);
            this.tabConn.Controls.Add(this.tb_LocalEdge);
            this.tabConn.Controls.Add(this.tb_SystemSet);
            this.tabConn.Name = "tabConn";
            this.tabConn.SelectedIndex = 0;
            this.tabConn.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tbInfoAll
            // 
            resources.ApplyResources(this.tbInfoAll, "tbInfoAll");
            this.tbInfoAll.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbInfoAll.Controls.Add(this.fl_InfoAll);
            this.tbInfoAll.Name = "tbInfoAll";
            // 
            // fl_InfoAll
            // 
            resources.ApplyResources(this.fl_InfoAll, "fl_InfoAll");
            this.fl_InfoAll.Controls.Add(this.gbGateWayInfo);
            this.fl_InfoAll.Controls.Add(this.gbNodeInfo);
            this.fl_InfoAll.Name = "fl_InfoAll";
            // 
            // gbGateWayInfo
            // 
            this.gbGateWayInfo.BackColor = System.Drawing.SystemColors.HighlightText;
            this.gbGateWayInfo.Controls.Add(this.txtSystem);
            this.gbGateWayInfo.Controls.Add(this.txtRSSI);
            this.gbGateWayInfo.Controls.Add(this.txtICCID);
            this.gbGateWayInfo.Controls.Add(this.lblSystem);
            this.gbGateWayInfo.Controls.Add(this.lblRSSI);
            this.gbGateWayInfo.Controls.Add(this.lblICCID);
            this.gbGateWayInfo.Controls.Add(this.lbl_GateWayInfo);
            this.gbGateWayInfo.Controls.Add(this.txtDeviceTime);
            this.gbGateWayInfo.Controls.Add(this.txtMacAddr);
            this.gbGateWayInfo.Controls.Add(this.txtGateWayID);
            this.gbGateWayInfo.Controls.Add(this.txtFwVer);
            this.gbGateWayInfo.Controls.Add(this.txtIPAddr);
            this.gbGateWayInfo.Controls.Add(this.txtProductVer);
            this.gbGateWayInfo.Controls.Add(this.lblDevTime);
            this.gbGateWayInfo.Controls.Add(this.lblMacAddr);
            this.gbGateWayInfo.Controls.Add(this.lblGateWayID);
            this.gbGateWayInfo.Controls.Add(this.lblFwVer);
            this.gbGateWayInfo.Controls.Add(this.lblIpAddr);
            this.gbGateWayInfo.Controls.Add(this.lblProductModel);
            resources.ApplyResources(this.gbGateWayInfo, "gbGateWayInfo");
            this.gbGateWayInfo.Name = "gbGateWayInfo";
            this.gbGateWayInfo.TabStop = false;
            // 
            // txtSystem
            // 
            resources.ApplyResources(this.txtSystem, "txtSystem");
            this.txtSystem.Name = "txtSystem";
            this.txtSystem.ReadOnly = true;
            // 
            // txtRSSI
            // 
            resources.ApplyResources(this.txtRSSI, "txtRSSI");
            this.txtRSSI.Name = "txtRSSI";
            this.txtRSSI.ReadOnly = true;
            // 
            // txtICCID
            // 
            resources.ApplyResources(this.txtICCID, "txtICCID");
            this.txtICCID.Name = "txtICCID";
            this.txtICCID.ReadOnly = true;
            // 
            // lblSystem
            // 
            resources.ApplyResources(this.lblSystem, "lblSystem");
            this.lblSystem.Name = "lblSystem";
            // 
            // lblRSSI
            // 
            resources.ApplyResources(this.lblRSSI, "lblRSSI");
            this.lblRSSI.Name = "lblRSSI";
            // 
            // lblICCID
            // 
            resources.ApplyResources(this.lblICCID, "lblICCID");
            this.lblICCID.Name = "lblICCID";
            // 
            // lbl_GateWayInfo
            // 
            resources.ApplyResources(this.lbl_GateWayInfo, "lbl_GateWayInfo");
            this.lbl_GateWayInfo.Name = "lbl_GateWayInfo";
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
            // lblDevTime
            // 
            resources.ApplyResources(this.lblDevTime, "lblDevTime");
            this.lblDevTime.Name = "lblDevTime";
            // 
            // lblMacAddr
            // 
            resources.ApplyResources(this.lblMacAddr, "lblMacAddr");
            this.lblMacAddr.Name = "lblMacAddr";
            // 
            // lblGateWayID
            // 
            resources.ApplyResources(this.lblGateWayID, "lblGateWayID");
            this.lblGateWayID.Name = "lblGateWayID";
            // 
            // lblFwVer
            // 
            resources.ApplyResources(this.lblFwVer, "lblFwVer");
            this.lblFwVer.Name = "lblFwVer";
            // 
            // lblIpAddr
            // 
            resources.ApplyResources(this.lblIpAddr, "lblIpAddr");
            this.lblIpAddr.Name = "lblIpAddr";
            // 
            // lblProductModel
            // 
            resources.ApplyResources(this.lblProductModel, "lblProductModel");
            this.lblProductModel.Name = "lblProductModel";
            // 
            // gbNodeInfo
            // 
            this.gbNodeInfo.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbNodeInfo.Controls.Add(this.btnClearList);
            this.gbNodeInfo.Controls.Add(this.btn_RefreshList);
            this.gbNodeInfo.Controls.Add(this.dgvNodeList);
            this.gbNodeInfo.Controls.Add(this.label8);
            resources.ApplyResources(this.gbNodeInfo, "gbNodeInfo");
            this.gbNodeInfo.Name = "gbNodeInfo";
            this.gbNodeInfo.TabStop = false;
            // 
            // btnClearList
            // 
            resources.ApplyResources(this.btnClearList, "btnClearList");
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.UseVisualStyleBackColor = true;
            this.btnClearList.Click += new System.EventHandler(this.btnClearList_Click);
            // 
            // btn_RefreshList
            // 
            resources.ApplyResources(this.btn_RefreshList, "btn_RefreshList");
            this.btn_RefreshList.Name = "btn_RefreshList";
            this.btn_RefreshList.UseVisualStyleBackColor = true;
            this.btn_RefreshList.Click += new System.EventHandler(this.btn_RefreshList_Click);
            // 
            // dgvNodeList
            // 
            this.dgvNodeList.AllowUserToAddRows = false;
            this.dgvNodeList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvNodeList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNodeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvNodeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNodeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNetID,
            this.colID,
            this.colChannel,
            this.colSNR,
            this.colRssi,
            this.colRecievePackets,
            this.colSendPackets,
            this.colOnlineStatus,
            this.colRcvTime,
            this.colOfflineTime,
            this.colOfflineNum});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNodeList.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.dgvNodeList, "dgvNodeList");
            this.dgvNodeList.Name = "dgvNodeList";
            this.dgvNodeList.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNodeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvNodeList.RowHeadersVisible = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvNodeList.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvNodeList.RowTemplate.Height = 23;
            this.dgvNodeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colNetID
            // 
            this.colNetID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNetID.DataPropertyName = "NetID";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colNetID.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.colNetID, "colNetID");
            this.colNetID.Name = "colNetID";
            this.colNetID.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colID.DataPropertyName = "NodeID";
            resources.ApplyResources(this.colID, "colID");
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            // 
            // colChannel
            // 
            this.colChannel.DataPropertyName = "Channel";
            resources.ApplyResources(this.colChannel, "colChannel");
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            // 
            // colSNR
            // 
            this.colSNR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSNR.DataPropertyName = "Snr";
            resources.ApplyResources(this.colSNR, "colSNR");
            this.colSNR.Name = "colSNR";
            this.colSNR.ReadOnly = true;
            // 
            // colRssi
            // 
            this.colRssi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRssi.DataPropertyName = "Rssi";
            resources.ApplyResources(this.colRssi, "colRssi");
            this.colRssi.Name = "colRssi";
            this.colRssi.ReadOnly = true;
            // 
            // colRecievePackets
            // 
            this.colRecievePackets.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRecievePackets.DataPropertyName = "ReceivePackets";
            resources.ApplyResources(this.colRecievePackets, "colRecievePackets");
            this.colRecievePackets.Name = "colRecievePackets";
            this.colRecievePackets.ReadOnly = true;
            // 
            // colSendPackets
            // 
            this.colSendPackets.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSendPackets.DataPropertyName = "SendPackets";
            resources.ApplyResources(this.colSendPackets, "colSendPackets");
            this.colSendPackets.Name = "colSendPackets";
            this.colSendPackets.ReadOnly = true;
            // 
            // colOnlineStatus
            // 
            this.colOnlineStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOnlineStatus.DataPropertyName = "OnlineStatus";
            resources.ApplyResources(this.colOnlineStatus, "colOnlineStatus");
            this.colOnlineStatus.Name = "colOnlineStatus";
            this.colOnlineStatus.ReadOnly = true;
            // 
            // colRcvTime
            // 
            this.colRcvTime.DataPropertyName = "RcvTime";
            resources.ApplyResources(this.colRcvTime, "colRcvTime");
            this.colRcvTime.Name = "colRcvTime";
            this.colRcvTime.ReadOnly = true;
            // 
            // colOfflineTime
            // 
            this.colOfflineTime.DataPropertyName = "OfflineTime";
            resources.ApplyResources(this.colOfflineTime, "colOfflineTime");
            this.colOfflineTime.Name = "colOfflineTime";
            this.colOfflineTime.ReadOnly = true;
            // 
            // colOfflineNum
            // 
            this.colOfflineNum.DataPropertyName = "OfflineNum";
            resources.ApplyResources(this.colOfflineNum, "colOfflineNum");
            this.colOfflineNum.Name = "colOfflineNum";
            this.colOfflineNum.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbBasicSet
            // 
            resources.ApplyResources(this.tbBasicSet, "tbBasicSet");
            this.tbBasicSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tbBasicSet.Controls.Add(this.fl_BasicSet);
            this.tbBasicSet.Name = "tbBasicSet";
            // 
            // fl_BasicSet
            // 
            resources.ApplyResources(this.fl_BasicSet, "fl_BasicSet");
            this.fl_BasicSet.Controls.Add(this.groupBox5);
            this.fl_BasicSet.Controls.Add(this.gbDataChannel);
            this.fl_BasicSet.Controls.Add(this.gbNetMode);
            this.fl_BasicSet.Controls.Add(this.gbZwModel);
            this.fl_BasicSet.Controls.Add(this.gbConnectParams);
            this.fl_BasicSet.Name = "fl_BasicSet";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label101);
            this.groupBox5.Controls.Add(this.rb2);
            this.groupBox5.Controls.Add(this.rb1);
            this.groupBox5.Controls.Add(this.label103);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label101
            // 
            resources.ApplyResources(this.label101, "label101");
            this.label101.Name = "label101";
            // 
            // rb2
            // 
            resources.ApplyResources(this.rb2, "rb2");
            this.rb2.Name = "rb2";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            resources.ApplyResources(this.rb1, "rb1");
            this.rb1.Name = "rb1";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // label103
            // 
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            // 
            // gbDataChannel
            // 
            this.gbDataChannel.Controls.Add(this.pnl_ServerRch);
            this.gbDataChannel.Controls.Add(this.rdbtnSP);
            this.gbDataChannel.Controls.Add(this.rdbtnNet);
            this.gbDataChannel.Controls.Add(this.label4);
            resources.ApplyResources(this.gbDataChannel, "gbDataChannel");
            this.gbDataChannel.Name = "gbDataChannel";
            this.gbDataChannel.TabStop = false;
            // 
            // pnl_ServerRch
            // 
            this.pnl_ServerRch.Controls.Add(this.rdbtnAll);
            this.pnl_ServerRch.Controls.Add(this.rdbtnFenrinixCloud);
            this.pnl_ServerRch.Controls.Add(this.rdbtnPrivateServer);
            resources.ApplyResources(this.pnl_ServerRch, "pnl_ServerRch");
            this.pnl_ServerRch.Name = "pnl_ServerRch";
            // 
            // rdbtnAll
            // 
            resources.ApplyResources(this.rdbtnAll, "rdbtnAll");
            this.rdbtnAll.Name = "rdbtnAll";
            this.rdbtnAll.UseVisualStyleBackColor = true;
            this.rdbtnAll.CheckedChanged += new System.EventHandler(this.rdbtnPrivateServer_CheckedChanged);
            // 
            // rdbtnFenrinixCloud
            // 
            resources.ApplyResources(this.rdbtnFenrinixCloud, "rdbtnFenrinixCloud");
            this.rdbtnFenrinixCloud.Name = "rdbtnFenrinixCloud";
            this.rdbtnFenrinixCloud.UseVisualStyleBackColor = true;
            this.rdbtnFenrinixCloud.CheckedChanged += new System.EventHandler(this.rdbtnPrivateServer_CheckedChanged);
            // 
            // rdbtnPrivateServer
            // 
            resources.ApplyResources(this.rdbtnPrivateServer, "rdbtnPrivateServer");
            this.rdbtnPrivateServer.Checked = true;
            this.rdbtnPrivateServer.Name = "rdbtnPrivateServer";
            this.rdbtnPrivateServer.TabStop = true;
            this.rdbtnPrivateServer.UseVisualStyleBackColor = true;
            this.rdbtnPrivateServer.CheckedChanged += new System.EventHandler(this.rdbtnPrivateServer_CheckedChanged);
            // 
            // rdbtnSP
            // 
            resources.ApplyResources(this.rdbtnSP, "rdbtnSP");
            this.rdbtnSP.Name = "rdbtnSP";
            this.rdbtnSP.UseVisualStyleBackColor = true;
            this.rdbtnSP.CheckedChanged += new System.EventHandler(this.rdbtnNet_CheckedChanged);
            // 
            // rdbtnNet
            // 
            resources.ApplyResources(this.rdbtnNet, "rdbtnNet");
            this.rdbtnNet.Name = "rdbtnNet";
            this.rdbtnNet.UseVisualStyleBackColor = true;
            this.rdbtnNet.CheckedChanged += new System.EventHandler(this.rdbtnNet_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // gbNetMode
            // 
            this.gbNetMode.Controls.Add(this.rdBtnZw);
            this.gbNetMode.Controls.Add(this.rdBtnNoZW);
            this.gbNetMode.Controls.Add(this.lbl_ZW_Mode);
            resources.ApplyResources(this.gbNetMode, "gbNetMode");
            this.gbNetMode.Name = "gbNetMode";
            this.gbNetMode.TabStop = false;
            // 
            // rdBtnZw
            // 
            resources.ApplyResources(this.rdBtnZw, "rdBtnZw");
            this.rdBtnZw.Name = "rdBtnZw";
            this.rdBtnZw.UseVisualStyleBackColor = true;
            this.rdBtnZw.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // rdBtnNoZW
            // 
            resources.ApplyResources(this.rdBtnNoZW, "rdBtnNoZW");
            this.rdBtnNoZW.Name = "rdBtnNoZW";
            this.rdBtnNoZW.UseVisualStyleBackColor = true;
            this.rdBtnNoZW.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // lbl_ZW_Mode
            // 
            resources.ApplyResources(this.lbl_ZW_Mode, "lbl_ZW_Mode");
            this.lbl_ZW_Mode.Name = "lbl_ZW_Mode";
            // 
            // gbZwModel
            // 
            this.gbZwModel.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbZwModel.Controls.Add(this.rdbtnVolReport);
            this.gbZwModel.Controls.Add(this.rdbtnDesignatedNode);
            this.gbZwModel.Controls.Add(this.rdbtnBCTran);
            this.gbZwModel.Controls.Add(this.lblWorkMode);
            resources.ApplyResources(this.gbZwModel, "gbZwModel");
            this.gbZwModel.Name = "gbZwModel";
            this.gbZwModel.TabStop = false;
            // 
            // rdbtnVolReport
            // 
            resources.ApplyResources(this.rdbtnVolReport, "rdbtnVolReport");
            this.rdbtnVolReport.Name = "rdbtnVolReport";
            this.rdbtnVolReport.UseVisualStyleBackColor = true;
            this.rdbtnVolReport.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // rdbtnDesignatedNode
            // 
            resources.ApplyResources(this.rdbtnDesignatedNode, "rdbtnDesignatedNode");
            this.rdbtnDesignatedNode.Name = "rdbtnDesignatedNode";
            this.rdbtnDesignatedNode.UseVisualStyleBackColor = true;
            this.rdbtnDesignatedNode.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // rdbtnBCTran
            // 
            resources.ApplyResources(this.rdbtnBCTran, "rdbtnBCTran");
            this.rdbtnBCTran.Name = "rdbtnBCTran";
            this.rdbtnBCTran.UseVisualStyleBackColor = true;
            this.rdbtnBCTran.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // lblWorkMode
            // 
            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";
            // 
            // gbConnectParams
            // 
            this.gbConnectParams.Controls.Add(this.chbCarryID);
            this.gbConnectParams.Controls.Add(this.label62);
            this.gbConnectParams.Controls.Add(this.txtResendTime);
            this.gbConnectParams.Controls.Add(this.label63);
            this.gbConnectParams.Controls.Add(this.label52);
            this.gbConnectParams.Controls.Add(this.label51);
            this.gbConnectParams.Controls.Add(this.txtNodeNum);
            this.gbConnectParams.Controls.Add(this.lblNodeNum);
            this.gbConnectParams.Controls.Add(this.txtReport);
            this.gbConnectParams.Controls.Add(this.lblReport);
            this.gbConnectParams.Controls.Add(this.txtOfflineCheck);
            this.gbConnectParams.Controls.Add(this.lblOfflineCheck);
            this.gbConnectParams.Controls.Add(this.chbHearted);
            this.gbConnectParams.Controls.Add(this.chbResend);
            this.gbConnectParams.Controls.Add(this.chbLBT);
            this.gbConnectParams.Controls.Add(this.chbNodeLowPower);
            this.gbConnectParams.Controls.Add(this.lbl_ConParams);
            resources.ApplyResources(this.gbConnectParams, "gbConnectParams");
            this.gbConnectParams.Name = "gbConnectParams";
            this.gbConnectParams.TabStop = false;
            // 
            // chbCarryID
            // 
            resources.ApplyResources(this.chbCarryID, "chbCarryID");
            this.chbCarryID.Name = "chbCarryID";
            this.chbCarryID.UseVisualStyleBackColor = true;
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // txtResendTime
            // 
            resources.ApplyResources(this.txtResendTime, "txtResendTime");
            this.txtResendTime.Name = "txtResendTime";
            this.txtResendTime.ShortcutsEnabled = false;
            this.txtResendTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtResendTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtResendTime_Validating);
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // txtNodeNum
            // 
            resources.ApplyResources(this.txtNodeNum, "txtNodeNum");
            this.txtNodeNum.Name = "txtNodeNum";
            this.txtNodeNum.ShortcutsEnabled = false;
            this.txtNodeNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtNodeNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtNodeNum_Validating);
            // 
            // lblNodeNum
            // 
            resources.ApplyResources(this.lblNodeNum, "lblNodeNum");
            this.lblNodeNum.Name = "lblNodeNum";
            // 
            // txtReport
            // 
            resources.ApplyResources(this.txtReport, "txtReport");
            this.txtReport.Name = "txtReport";
            this.txtReport.ShortcutsEnabled = false;
            this.txtReport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtReport.Validating += new System.ComponentModel.CancelEventHandler(this.txtReport_Validating);
            // 
            // lblReport
            // 
            resources.ApplyResources(this.lblReport, "lblReport");
            this.lblReport.Name = "lblReport";
            // 
            // txtOfflineCheck
            // 
            resources.ApplyResources(this.txtOfflineCheck, "txtOfflineCheck");
            this.txtOfflineCheck.Name = "txtOfflineCheck";
            this.txtOfflineCheck.ShortcutsEnabled = false;
            this.txtOfflineCheck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtOfflineCheck.Validating += new System.ComponentModel.CancelEventHandler(this.txtOfflineCheck_Validating);
            // 
            // lblOfflineCheck
            // 
            resources.ApplyResources(this.lblOfflineCheck, "lblOfflineCheck");
            this.lblOfflineCheck.Name = "lblOfflineCheck";
            // 
            // chbHearted
            // 
            resources.ApplyResources(this.chbHearted, "chbHearted");
            this.chbHearted.Name = "chbHearted";
            this.chbHearted.UseVisualStyleBackColor = true;
            // 
            // chbResend
            // 
            resources.ApplyResources(this.chbResend, "chbResend");
            this.chbResend.Name = "chbResend";
            this.chbResend.UseVisualStyleBackColor = true;
            // 
            // chbLBT
            // 
            resources.ApplyResources(this.chbLBT, "chbLBT");
            this.chbLBT.Name = "chbLBT";
            this.chbLBT.UseVisualStyleBackColor = true;
            // 
            // chbNodeLowPower
            // 
            resources.ApplyResources(this.chbNodeLowPower, "chbNodeLowPower");
            this.chbNodeLowPower.Name = "chbNodeLowPower";
            this.chbNodeLowPower.UseVisualStyleBackColor = true;
            // 
            // lbl_ConParams
            // 
            resources.ApplyResources(this.lbl_ConParams, "lbl_ConParams");
            this.lbl_ConParams.Name = "lbl_ConParams";
            // 
            // tb_InterfaceSet
            // 
            resources.ApplyResources(this.tb_InterfaceSet, "tb_InterfaceSet");
            this.tb_InterfaceSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_InterfaceSet.Controls.Add(this.fl_InterfaceSet);
            this.tb_InterfaceSet.Name = "tb_InterfaceSet";
            // 
            // fl_InterfaceSet
            // 
            resources.ApplyResources(this.fl_InterfaceSet, "fl_InterfaceSet");
            this.fl_InterfaceSet.Controls.Add(this.gbLoraParams);
            this.fl_InterfaceSet.Controls.Add(this.groupBox2);
            this.fl_InterfaceSet.Controls.Add(this.groupBox3);
            this.fl_InterfaceSet.Controls.Add(this.groupBox1);
            this.fl_InterfaceSet.Name = "fl_InterfaceSet";
            // 
            // gbLoraParams
            // 
            this.gbLoraParams.Controls.Add(this.rdbtnSingleCh);
            this.gbLoraParams.Controls.Add(this.rdbtnDualCh);
            this.gbLoraParams.Controls.Add(this.label45);
            this.gbLoraParams.Controls.Add(this.label2);
            this.gbLoraParams.Controls.Add(this.label1);
            this.gbLoraParams.Controls.Add(this.cmbChannel2Power);
            this.gbLoraParams.Controls.Add(this.cmbChannel1Power);
            this.gbLoraParams.Controls.Add(this.lblChannel2Power);
            this.gbLoraParams.Controls.Add(this.lblChannel1Power);
            this.gbLoraParams.Controls.Add(this.cmbChannel2Speed);
            this.gbLoraParams.Controls.Add(this.cmbChannel1Speed);
            this.gbLoraParams.Controls.Add(this.lblChannel2Speed);
            this.gbLoraParams.Controls.Add(this.lblChannel1Speed);
            this.gbLoraParams.Controls.Add(this.txtChannel2Rate);
            this.gbLoraParams.Controls.Add(this.txtChannel1Rate);
            this.gbLoraParams.Controls.Add(this.chbChannel2Fec);
            this.gbLoraParams.Controls.Add(this.lblChannel2Rate);
            this.gbLoraParams.Controls.Add(this.chbChannel1Fec);
            this.gbLoraParams.Controls.Add(this.lblChannel1Rate);
            this.gbLoraParams.Controls.Add(this.lblLoraParams);
            resources.ApplyResources(this.gbLoraParams, "gbLoraParams");
            this.gbLoraParams.Name = "gbLoraParams";
            this.gbLoraParams.TabStop = false;
            // 
            // rdbtnSingleCh
            // 
            resources.ApplyResources(this.rdbtnSingleCh, "rdbtnSingleCh");
            this.rdbtnSingleCh.Name = "rdbtnSingleCh";
            this.rdbtnSingleCh.UseVisualStyleBackColor = true;
            this.rdbtnSingleCh.CheckedChanged += new System.EventHandler(this.rdbtnDualCh_CheckedChanged);
            // 
            // rdbtnDualCh
            // 
            resources.ApplyResources(this.rdbtnDualCh, "rdbtnDualCh");
            this.rdbtnDualCh.Name = "rdbtnDualCh";
            this.rdbtnDualCh.UseVisualStyleBackColor = true;
            this.rdbtnDualCh.CheckedChanged += new System.EventHandler(this.rdbtnDualCh_CheckedChanged);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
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
            // cmbChannel2Power
            // 
            this.cmbChannel2Power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel2Power.FormattingEnabled = true;
            this.cmbChannel2Power.Items.AddRange(new object[] {
            resources.GetString("cmbChannel2Power.Items"),
            resources.GetString("cmbChannel2Power.Items1"),
            resources.GetString("cmbChannel2Power.Items2"),
            resources.GetString("cmbChannel2Power.Items3"),
            resources.GetString("cmbChannel2Power.Items4"),
            resources.GetString("cmbChannel2Power.Items5"),
            resources.GetString("cmbChannel2Power.Items6"),
            resources.GetString("cmbChannel2Power.Items7"),
            resources.GetString("cmbChannel2Power.Items8"),
            resources.GetString("cmbChannel2Power.Items9"),
            resources.GetString("cmbChannel2Power.Items10"),
            resources.GetString("cmbChannel2Power.Items11"),
            resources.GetString("cmbChannel2Power.Items12"),
            resources.GetString("cmbChannel2Power.Items13"),
            resources.GetString("cmbChannel2Power.Items14"),
            resources.GetString("cmbChannel2Power.Items15"),
            resources.GetString("cmbChannel2Power.Items16"),
            resources.GetString("cmbChannel2Power.Items17"),
            resources.GetString("cmbChannel2Power.Items18")});
            resources.ApplyResources(this.cmbChannel2Power, "cmbChannel2Power");
            this.cmbChannel2Power.Name = "cmbChannel2Power";
            // 
            // cmbChannel1Power
            // 
            this.cmbChannel1Power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel1Power.FormattingEnabled = true;
            this.cmbChannel1Power.Items.AddRange(new object[] {
            resources.GetString("cmbChannel1Power.Items"),
            resources.GetString("cmbChannel1Power.Items1"),
            resources.GetString("cmbChannel1Power.Items2"),
            resources.GetString("cmbChannel1Power.Items3"),
            resources.GetString("cmbChannel1Power.Items4"),
            resources.GetString("cmbChannel1Power.Items5"),
            resources.GetString("cmbChannel1Power.Items6"),
            resources.GetString("cmbChannel1Power.Items7"),
            resources.GetString("cmbChannel1Power.Items8"),
            resources.GetString("cmbChannel1Power.Items9"),
            resources.GetString("cmbChannel1Power.Items10"),
            resources.GetString("cmbChannel1Power.Items11"),
            resources.GetString("cmbChannel1Power.Items12"),
            resources.GetString("cmbChannel1Power.Items13"),
            resources.GetString("cmbChannel1Power.Items14"),
            resources.GetString("cmbChannel1Power.Items15"),
            resources.GetString("cmbChannel1Power.Items16"),
            resources.GetString("cmbChannel1Power.Items17"),
            resources.GetString("cmbChannel1Power.Items18")});
            resources.ApplyResources(this.cmbChannel1Power, "cmbChannel1Power");
            this.cmbChannel1Power.Name = "cmbChannel1Power";
            // 
            // lblChannel2Power
            // 
            resources.ApplyResources(this.lblChannel2Power, "lblChannel2Power");
            this.lblChannel2Power.Name = "lblChannel2Power";
            // 
            // lblChannel1Power
            // 
            resources.ApplyResources(this.lblChannel1Power, "lblChannel1Power");
            this.lblChannel1Power.Name = "lblChannel1Power";
            // 
            // cmbChannel2Speed
            // 
            this.cmbChannel2Speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel2Speed.FormattingEnabled = true;
            this.cmbChannel2Speed.Items.AddRange(new object[] {
            resources.GetString("cmbChannel2Speed.Items"),
            resources.GetString("cmbChannel2Speed.Items1"),
            resources.GetString("cmbChannel2Speed.Items2"),
            resources.GetString("cmbChannel2Speed.Items3"),
            resources.GetString("cmbChannel2Speed.Items4"),
            resources.GetString("cmbChannel2Speed.Items5"),
            resources.GetString("cmbChannel2Speed.Items6"),
            resources.GetString("cmbChannel2Speed.Items7")});
            resources.ApplyResources(this.cmbChannel2Speed, "cmbChannel2Speed");
            this.cmbChannel2Speed.Name = "cmbChannel2Speed";
            // 
            // cmbChannel1Speed
            // 
            this.cmbChannel1Speed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel1Speed.FormattingEnabled = true;
            this.cmbChannel1Speed.Items.AddRange(new object[] {
            resources.GetString("cmbChannel1Speed.Items"),
            resources.GetString("cmbChannel1Speed.Items1"),
            resources.GetString("cmbChannel1Speed.Items2"),
            resources.GetString("cmbChannel1Speed.Items3"),
            resources.GetString("cmbChannel1Speed.Items4"),
            resources.GetString("cmbChannel1Speed.Items5"),
            resources.GetString("cmbChannel1Speed.Items6"),
            resources.GetString("cmbChannel1Speed.Items7")});
            resources.ApplyResources(this.cmbChannel1Speed, "cmbChannel1Speed");
            this.cmbChannel1Speed.Name = "cmbChannel1Speed";
            // 
            // lblChannel2Speed
            // 
            resources.ApplyResources(this.lblChannel2Speed, "lblChannel2Speed");
            this.lblChannel2Speed.Name = "lblChannel2Speed";
            // 
            // lblChannel1Speed
            // 
            resources.ApplyResources(this.lblChannel1Speed, "lblChannel1Speed");
            this.lblChannel1Speed.Name = "lblChannel1Speed";
            // 
            // txtChannel2Rate
            // 
            resources.ApplyResources(this.txtChannel2Rate, "txtChannel2Rate");
            this.txtChannel2Rate.Name = "txtChannel2Rate";
            this.txtChannel2Rate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChannel1Rate_KeyDown);
            this.txtChannel2Rate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannel1Rate_KeyPress);
            this.txtChannel2Rate.Validating += new System.ComponentModel.CancelEventHandler(this.txtChannel2Rate_Validating);
            // 
            // txtChannel1Rate
            // 
            resources.ApplyResources(this.txtChannel1Rate, "txtChannel1Rate");
            this.txtChannel1Rate.Name = "txtChannel1Rate";
            this.txtChannel1Rate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChannel1Rate_KeyDown);
            this.txtChannel1Rate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannel1Rate_KeyPress);
            this.txtChannel1Rate.Validating += new System.ComponentModel.CancelEventHandler(this.txtChannel1Rate_Validating_1);
            // 
            // chbChannel2Fec
            // 
            resources.ApplyResources(this.chbChannel2Fec, "chbChannel2Fec");
            this.chbChannel2Fec.Name = "chbChannel2Fec";
            this.chbChannel2Fec.UseVisualStyleBackColor = true;
            // 
            // lblChannel2Rate
            // 
            resources.ApplyResources(this.lblChannel2Rate, "lblChannel2Rate");
            this.lblChannel2Rate.Name = "lblChannel2Rate";
            // 
            // chbChannel1Fec
            // 
            resources.ApplyResources(this.chbChannel1Fec, "chbChannel1Fec");
            this.chbChannel1Fec.Name = "chbChannel1Fec";
            this.chbChannel1Fec.UseVisualStyleBackColor = true;
            // 
            // lblChannel1Rate
            // 
            resources.ApplyResources(this.lblChannel1Rate, "lblChannel1Rate");
            this.lblChannel1Rate.Name = "lblChannel1Rate";
            // 
            // lblLoraParams
            // 
            resources.ApplyResources(this.lblLoraParams, "lblLoraParams");
            this.lblLoraParams.Name = "lblLoraParams";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox2.Controls.Add(this.lblStop);
            this.groupBox2.Controls.Add(this.lblCheck);
            this.groupBox2.Controls.Add(this.chbE);
            this.groupBox2.Controls.Add(this.cmbStop);
            this.groupBox2.Controls.Add(this.cmbData);
            this.groupBox2.Controls.Add(this.cmbCheck);
            this.groupBox2.Controls.Add(this.label114);
            this.groupBox2.Controls.Add(this.cmbBaudRate);
            this.groupBox2.Controls.Add(this.label115);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.Name = "lblStop";
            // 
            // lblCheck
            // 
            resources.ApplyResources(this.lblCheck, "lblCheck");
            this.lblCheck.Name = "lblCheck";
            // 
            // chbE
            // 
            resources.ApplyResources(this.chbE, "chbE");
            this.chbE.Name = "chbE";
            this.chbE.UseVisualStyleBackColor = true;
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtGateWayAddr);
            this.groupBox3.Controls.Add(this.label72);
            this.groupBox3.Controls.Add(this.txtSubnetMask);
            this.groupBox3.Controls.Add(this.label71);
            this.groupBox3.Controls.Add(this.txtStaticIP);
            this.groupBox3.Controls.Add(this.label70);
            this.groupBox3.Controls.Add(this.cmbIPAddrType);
            this.groupBox3.Controls.Add(this.label69);
            this.groupBox3.Controls.Add(this.lblNerParams);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // txtGateWayAddr
            // 
            resources.ApplyResources(this.txtGateWayAddr, "txtGateWayAddr");
            this.txtGateWayAddr.Name = "txtGateWayAddr";
            this.txtGateWayAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtGateWayAddr.Validating += new System.ComponentModel.CancelEventHandler(this.txtGateWayAddr_Validating_1);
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
            this.txtSubnetMask.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubnetMask_Validating);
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
            this.txtStaticIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtStaticIP.Validating += new System.ComponentModel.CancelEventHandler(this.txtStaticIP_Validating);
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
            this.cmbIPAddrType.SelectedIndexChanged += new System.EventHandler(this.cmbIPAddrType_SelectedIndexChanged);
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // lblNerParams
            // 
            resources.ApplyResources(this.lblNerParams, "lblNerParams");
            this.lblNerParams.Name = "lblNerParams";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbtn4GFirst);
            this.groupBox1.Controls.Add(this.rdbtnNetFirst);
            this.groupBox1.Controls.Add(this.label58);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbtn4GFirst
            // 
            resources.ApplyResources(this.rdbtn4GFirst, "rdbtn4GFirst");
            this.rdbtn4GFirst.Name = "rdbtn4GFirst";
            this.rdbtn4GFirst.UseVisualStyleBackColor = true;
            // 
            // rdbtnNetFirst
            // 
            resources.ApplyResources(this.rdbtnNetFirst, "rdbtnNetFirst");
            this.rdbtnNetFirst.Name = "rdbtnNetFirst";
            this.rdbtnNetFirst.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // tb_ServerSet
            // 
            resources.ApplyResources(this.tb_ServerSet, "tb_ServerSet");
            this.tb_ServerSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_ServerSet.Controls.Add(this.fl_ServerSet);
            this.tb_ServerSet.Name = "tb_ServerSet";
            // 
            // fl_ServerSet
            // 
            resources.ApplyResources(this.fl_ServerSet, "fl_ServerSet");
            this.fl_ServerSet.Controls.Add(this.gbNetProtol);
            this.fl_ServerSet.Controls.Add(this.gbSocketParams);
            this.fl_ServerSet.Controls.Add(this.gbMQTT);
            this.fl_ServerSet.Controls.Add(this.gbAliCloud);
            this.fl_ServerSet.Name = "fl_ServerSet";
            // 
            // gbNetProtol
            // 
            this.gbNetProtol.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbNetProtol.Controls.Add(this.chbFenrinixCloudEnable);
            this.gbNetProtol.Controls.Add(this.panel1);
            this.gbNetProtol.Controls.Add(this.label16);
            this.gbNetProtol.Controls.Add(this.rdbtnAliCloud);
            this.gbNetProtol.Controls.Add(this.rdbtnSocket);
            this.gbNetProtol.Controls.Add(this.rdbtnMqtt);
            this.gbNetProtol.Controls.Add(this.label5);
            resources.ApplyResources(this.gbNetProtol, "gbNetProtol");
            this.gbNetProtol.Name = "gbNetProtol";
            this.gbNetProtol.TabStop = false;
            // 
            // chbFenrinixCloudEnable
            // 
            resources.ApplyResources(this.chbFenrinixCloudEnable, "chbFenrinixCloudEnable");
            this.chbFenrinixCloudEnable.Checked = true;
            this.chbFenrinixCloudEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFenrinixCloudEnable.Name = "chbFenrinixCloudEnable";
            this.chbFenrinixCloudEnable.UseVisualStyleBackColor = true;
            this.chbFenrinixCloudEnable.CheckedChanged += new System.EventHandler(this.chbFenrinixCloudEnable_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtNodeHeartCycle);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.txtGateWayHeartCycle);
            this.panel1.Controls.Add(this.chbEdge);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.chbNodeCloud);
            this.panel1.Controls.Add(this.chbCloudTran);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtNodeHeartCycle
            // 
            this.txtNodeHeartCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtNodeHeartCycle.FormattingEnabled = true;
            this.txtNodeHeartCycle.Items.AddRange(new object[] {
            resources.GetString("txtNodeHeartCycle.Items"),
            resources.GetString("txtNodeHeartCycle.Items1"),
            resources.GetString("txtNodeHeartCycle.Items2")});
            resources.ApplyResources(this.txtNodeHeartCycle, "txtNodeHeartCycle");
            this.txtNodeHeartCycle.Name = "txtNodeHeartCycle";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // txtGateWayHeartCycle
            // 
            this.txtGateWayHeartCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtGateWayHeartCycle.FormattingEnabled = true;
            this.txtGateWayHeartCycle.Items.AddRange(new object[] {
            resources.GetString("txtGateWayHeartCycle.Items"),
            resources.GetString("txtGateWayHeartCycle.Items1"),
            resources.GetString("txtGateWayHeartCycle.Items2")});
            resources.ApplyResources(this.txtGateWayHeartCycle, "txtGateWayHeartCycle");
            this.txtGateWayHeartCycle.Name = "txtGateWayHeartCycle";
            // 
            // chbEdge
            // 
            resources.ApplyResources(this.chbEdge, "chbEdge");
            this.chbEdge.Name = "chbEdge";
            this.chbEdge.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // chbNodeCloud
            // 
            resources.ApplyResources(this.chbNodeCloud, "chbNodeCloud");
            this.chbNodeCloud.Checked = true;
            this.chbNodeCloud.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNodeCloud.Name = "chbNodeCloud";
            this.chbNodeCloud.UseVisualStyleBackColor = true;
            this.chbNodeCloud.CheckedChanged += new System.EventHandler(this.chbNodeCloud_CheckedChanged);
            // 
            // chbCloudTran
            // 
            resources.ApplyResources(this.chbCloudTran, "chbCloudTran");
            this.chbCloudTran.Name = "chbCloudTran";
            this.chbCloudTran.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // rdbtnAliCloud
            // 
            resources.ApplyResources(this.rdbtnAliCloud, "rdbtnAliCloud");
            this.rdbtnAliCloud.Name = "rdbtnAliCloud";
            this.rdbtnAliCloud.UseVisualStyleBackColor = true;
            this.rdbtnAliCloud.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
            // 
            // rdbtnSocket
            // 
            resources.ApplyResources(this.rdbtnSocket, "rdbtnSocket");
            this.rdbtnSocket.Name = "rdbtnSocket";
            this.rdbtnSocket.UseVisualStyleBackColor = true;
            this.rdbtnSocket.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
            // 
            // rdbtnMqtt
            // 
            resources.ApplyResources(this.rdbtnMqtt, "rdbtnMqtt");
            this.rdbtnMqtt.Name = "rdbtnMqtt";
            this.rdbtnMqtt.UseVisualStyleBackColor = true;
            this.rdbtnMqtt.CheckedChanged += new System.EventHandler(this.rdbtn_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // gbSocketParams
            // 
            this.gbSocketParams.Controls.Add(this.label14);
            this.gbSocketParams.Controls.Add(this.label57);
            this.gbSocketParams.Controls.Add(this.txtNoDataReStartTimeout);
            this.gbSocketParams.Controls.Add(this.label11);
            this.gbSocketParams.Controls.Add(this.chbNoDataRestart);
            this.gbSocketParams.Controls.Add(this.label13);
            this.gbSocketParams.Controls.Add(this.txtSockALocalPort);
            this.gbSocketParams.Controls.Add(this.label59);
            this.gbSocketParams.Controls.Add(this.txtSockbHeartCycle);
            this.gbSocketParams.Controls.Add(this.lblSockbHeartCycle);
            this.gbSocketParams.Controls.Add(this.chbSockbModbusTcprtu);
            this.gbSocketParams.Controls.Add(this.chbSockbNodataRecon);
            this.gbSocketParams.Controls.Add(this.label54);
            this.gbSocketParams.Controls.Add(this.label56);
            this.gbSocketParams.Controls.Add(this.txtSockaHeartCycle);
            this.gbSocketParams.Controls.Add(this.lblSockAHeartCycle);
            this.gbSocketParams.Controls.Add(this.chbModbusTcprtu);
            this.gbSocketParams.Controls.Add(this.chbNoDataRecon);
            this.gbSocketParams.Controls.Add(this.txtSockBNoDataReConnectTimeout);
            this.gbSocketParams.Controls.Add(this.label15);
            this.gbSocketParams.Controls.Add(this.txtSockBRegInfo);
            this.gbSocketParams.Controls.Add(this.label18);
            this.gbSocketParams.Controls.Add(this.txtSockBHeartInfo);
            this.gbSocketParams.Controls.Add(this.label19);
            this.gbSocketParams.Controls.Add(this.cmbSockBSSL);
            this.gbSocketParams.Controls.Add(this.label20);
            this.gbSocketParams.Controls.Add(this.txtSockBServerPort);
            this.gbSocketParams.Controls.Add(this.label21);
            this.gbSocketParams.Controls.Add(this.txtSockBServerIp);
            this.gbSocketParams.Controls.Add(this.label22);
            this.gbSocketParams.Controls.Add(this.cmbSockBLocalPort);
            this.gbSocketParams.Controls.Add(this.label23);
            this.gbSocketParams.Controls.Add(this.chbSockbHeartPacket);
            this.gbSocketParams.Controls.Add(this.chbSockbRegPacket);
            this.gbSocketParams.Controls.Add(this.chbSockBEnable);
            this.gbSocketParams.Controls.Add(this.label17);
            this.gbSocketParams.Controls.Add(this.txtNoDataReConnectTimeout);
            this.gbSocketParams.Controls.Add(this.label12);
            this.gbSocketParams.Controls.Add(this.txtRegInfo);
            this.gbSocketParams.Controls.Add(this.label7);
            this.gbSocketParams.Controls.Add(this.txtHeartInfo);
            this.gbSocketParams.Controls.Add(this.label9);
            this.gbSocketParams.Controls.Add(this.cmbSSL);
            this.gbSocketParams.Controls.Add(this.label10);
            this.gbSocketParams.Controls.Add(this.txtServerPort);
            this.gbSocketParams.Controls.Add(this.lblServerPort);
            this.gbSocketParams.Controls.Add(this.txtServerIp);
            this.gbSocketParams.Controls.Add(this.lblServerIp);
            this.gbSocketParams.Controls.Add(this.cmbLocalPort);
            this.gbSocketParams.Controls.Add(this.lblLocalPort);
            this.gbSocketParams.Controls.Add(this.chbHeartPack);
            this.gbSocketParams.Controls.Add(this.chbRegPack);
            this.gbSocketParams.Controls.Add(this.rdbtnTcpclient);
            this.gbSocketParams.Controls.Add(this.rdbtnTcpServer);
            this.gbSocketParams.Controls.Add(this.chbSocketAEnable);
            this.gbSocketParams.Controls.Add(this.label6);
            resources.ApplyResources(this.gbSocketParams, "gbSocketParams");
            this.gbSocketParams.Name = "gbSocketParams";
            this.gbSocketParams.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // txtNoDataReStartTimeout
            // 
            resources.ApplyResources(this.txtNoDataReStartTimeout, "txtNoDataReStartTimeout");
            this.txtNoDataReStartTimeout.Name = "txtNoDataReStartTimeout";
            this.txtNoDataReStartTimeout.ShortcutsEnabled = false;
            this.txtNoDataReStartTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoDataReStartTimeout_Validating);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // chbNoDataRestart
            // 
            resources.ApplyResources(this.chbNoDataRestart, "chbNoDataRestart");
            this.chbNoDataRestart.Name = "chbNoDataRestart";
            this.chbNoDataRestart.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtSockALocalPort
            // 
            resources.ApplyResources(this.txtSockALocalPort, "txtSockALocalPort");
            this.txtSockALocalPort.Name = "txtSockALocalPort";
            this.txtSockALocalPort.ShortcutsEnabled = false;
            this.txtSockALocalPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockALocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockALocalPort_Validating);
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // txtSockbHeartCycle
            // 
            resources.ApplyResources(this.txtSockbHeartCycle, "txtSockbHeartCycle");
            this.txtSockbHeartCycle.Name = "txtSockbHeartCycle";
            this.txtSockbHeartCycle.ShortcutsEnabled = false;
            this.txtSockbHeartCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockbHeartCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockbHeartCycle_Validating);
            // 
            // lblSockbHeartCycle
            // 
            resources.ApplyResources(this.lblSockbHeartCycle, "lblSockbHeartCycle");
            this.lblSockbHeartCycle.Name = "lblSockbHeartCycle";
            // 
            // chbSockbModbusTcprtu
            // 
            resources.ApplyResources(this.chbSockbModbusTcprtu, "chbSockbModbusTcprtu");
            this.chbSockbModbusTcprtu.Name = "chbSockbModbusTcprtu";
            this.chbSockbModbusTcprtu.UseVisualStyleBackColor = true;
            // 
            // chbSockbNodataRecon
            // 
            resources.ApplyResources(this.chbSockbNodataRecon, "chbSockbNodataRecon");
            this.chbSockbNodataRecon.Name = "chbSockbNodataRecon";
            this.chbSockbNodataRecon.UseVisualStyleBackColor = true;
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // txtSockaHeartCycle
            // 
            resources.ApplyResources(this.txtSockaHeartCycle, "txtSockaHeartCycle");
            this.txtSockaHeartCycle.Name = "txtSockaHeartCycle";
            this.txtSockaHeartCycle.ShortcutsEnabled = false;
            this.txtSockaHeartCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockaHeartCycle.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockaHeartCycle_Validating);
            // 
            // lblSockAHeartCycle
            // 
            resources.ApplyResources(this.lblSockAHeartCycle, "lblSockAHeartCycle");
            this.lblSockAHeartCycle.Name = "lblSockAHeartCycle";
            // 
            // chbModbusTcprtu
            // 
            resources.ApplyResources(this.chbModbusTcprtu, "chbModbusTcprtu");
            this.chbModbusTcprtu.Name = "chbModbusTcprtu";
            this.chbModbusTcprtu.UseVisualStyleBackColor = true;
            // 
            // chbNoDataRecon
            // 
            resources.ApplyResources(this.chbNoDataRecon, "chbNoDataRecon");
            this.chbNoDataRecon.Name = "chbNoDataRecon";
            this.chbNoDataRecon.UseVisualStyleBackColor = true;
            // 
            // txtSockBNoDataReConnectTimeout
            // 
            resources.ApplyResources(this.txtSockBNoDataReConnectTimeout, "txtSockBNoDataReConnectTimeout");
            this.txtSockBNoDataReConnectTimeout.Name = "txtSockBNoDataReConnectTimeout";
            this.txtSockBNoDataReConnectTimeout.ShortcutsEnabled = false;
            this.txtSockBNoDataReConnectTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockBNoDataReConnectTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBNoDataReConnectTimeout_Validating);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtSockBRegInfo
            // 
            resources.ApplyResources(this.txtSockBRegInfo, "txtSockBRegInfo");
            this.txtSockBRegInfo.Name = "txtSockBRegInfo";
            this.txtSockBRegInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtSockBRegInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtSockBRegInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBRegInfo_Validating);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtSockBHeartInfo
            // 
            resources.ApplyResources(this.txtSockBHeartInfo, "txtSockBHeartInfo");
            this.txtSockBHeartInfo.Name = "txtSockBHeartInfo";
            this.txtSockBHeartInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtSockBHeartInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtSockBHeartInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBHeartInfo_Validating);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbSockBSSL
            // 
            this.cmbSockBSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSockBSSL.FormattingEnabled = true;
            this.cmbSockBSSL.Items.AddRange(new object[] {
            resources.GetString("cmbSockBSSL.Items"),
            resources.GetString("cmbSockBSSL.Items1"),
            resources.GetString("cmbSockBSSL.Items2"),
            resources.GetString("cmbSockBSSL.Items3")});
            resources.ApplyResources(this.cmbSockBSSL, "cmbSockBSSL");
            this.cmbSockBSSL.Name = "cmbSockBSSL";
            this.cmbSockBSSL.SelectedIndexChanged += new System.EventHandler(this.cmbSockBSSL_SelectedIndexChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtSockBServerPort
            // 
            resources.ApplyResources(this.txtSockBServerPort, "txtSockBServerPort");
            this.txtSockBServerPort.Name = "txtSockBServerPort";
            this.txtSockBServerPort.ShortcutsEnabled = false;
            this.txtSockBServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtSockBServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBServerPort_Validating);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // txtSockBServerIp
            // 
            resources.ApplyResources(this.txtSockBServerIp, "txtSockBServerIp");
            this.txtSockBServerIp.Name = "txtSockBServerIp";
            this.txtSockBServerIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSockBServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtSockBServerIp_Validating);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // cmbSockBLocalPort
            // 
            this.cmbSockBLocalPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSockBLocalPort.FormattingEnabled = true;
            this.cmbSockBLocalPort.Items.AddRange(new object[] {
            resources.GetString("cmbSockBLocalPort.Items"),
            resources.GetString("cmbSockBLocalPort.Items1")});
            resources.ApplyResources(this.cmbSockBLocalPort, "cmbSockBLocalPort");
            this.cmbSockBLocalPort.Name = "cmbSockBLocalPort";
            this.cmbSockBLocalPort.SelectedIndexChanged += new System.EventHandler(this.cmbSockBLocalPort_SelectedIndexChanged);
            this.cmbSockBLocalPort.Validating += new System.ComponentModel.CancelEventHandler(this.cmbSockBLocalPort_Validating);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // chbSockbHeartPacket
            // 
            resources.ApplyResources(this.chbSockbHeartPacket, "chbSockbHeartPacket");
            this.chbSockbHeartPacket.Name = "chbSockbHeartPacket";
            this.chbSockbHeartPacket.UseVisualStyleBackColor = true;
            // 
            // chbSockbRegPacket
            // 
            resources.ApplyResources(this.chbSockbRegPacket, "chbSockbRegPacket");
            this.chbSockbRegPacket.Name = "chbSockbRegPacket";
            this.chbSockbRegPacket.UseVisualStyleBackColor = true;
            // 
            // chbSockBEnable
            // 
            resources.ApplyResources(this.chbSockBEnable, "chbSockBEnable");
            this.chbSockBEnable.Name = "chbSockBEnable";
            this.chbSockBEnable.UseVisualStyleBackColor = true;
            this.chbSockBEnable.CheckedChanged += new System.EventHandler(this.cmbSockBSSL_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtNoDataReConnectTimeout
            // 
            resources.ApplyResources(this.txtNoDataReConnectTimeout, "txtNoDataReConnectTimeout");
            this.txtNoDataReConnectTimeout.Name = "txtNoDataReConnectTimeout";
            this.txtNoDataReConnectTimeout.ShortcutsEnabled = false;
            this.txtNoDataReConnectTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtNoDataReConnectTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.txtNoDataReConnectTimeout_Validating);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtRegInfo
            // 
            resources.ApplyResources(this.txtRegInfo, "txtRegInfo");
            this.txtRegInfo.Name = "txtRegInfo";
            this.txtRegInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtRegInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtRegInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtRegInfo_Validating);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtHeartInfo
            // 
            resources.ApplyResources(this.txtHeartInfo, "txtHeartInfo");
            this.txtHeartInfo.Name = "txtHeartInfo";
            this.txtHeartInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegInfo_KeyDown);
            this.txtHeartInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegInfo_KeyPress);
            this.txtHeartInfo.Validating += new System.ComponentModel.CancelEventHandler(this.txtHeartInfo_Validating);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbSSL
            // 
            this.cmbSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSL.FormattingEnabled = true;
            this.cmbSSL.Items.AddRange(new object[] {
            resources.GetString("cmbSSL.Items"),
            resources.GetString("cmbSSL.Items1"),
            resources.GetString("cmbSSL.Items2"),
            resources.GetString("cmbSSL.Items3")});
            resources.ApplyResources(this.cmbSSL, "cmbSSL");
            this.cmbSSL.Name = "cmbSSL";
            this.cmbSSL.SelectedIndexChanged += new System.EventHandler(this.cmbSSL_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtServerPort
            // 
            resources.ApplyResources(this.txtServerPort, "txtServerPort");
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.ShortcutsEnabled = false;
            this.txtServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerPort_Validating);
            // 
            // lblServerPort
            // 
            resources.ApplyResources(this.lblServerPort, "lblServerPort");
            this.lblServerPort.Name = "lblServerPort";
            // 
            // txtServerIp
            // 
            resources.ApplyResources(this.txtServerIp, "txtServerIp");
            this.txtServerIp.Name = "txtServerIp";
            this.txtServerIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtServerIp_Validating);
            // 
            // lblServerIp
            // 
            resources.ApplyResources(this.lblServerIp, "lblServerIp");
            this.lblServerIp.Name = "lblServerIp";
            // 
            // cmbLocalPort
            // 
            this.cmbLocalPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalPort.FormattingEnabled = true;
            this.cmbLocalPort.Items.AddRange(new object[] {
            resources.GetString("cmbLocalPort.Items"),
            resources.GetString("cmbLocalPort.Items1")});
            resources.ApplyResources(this.cmbLocalPort, "cmbLocalPort");
            this.cmbLocalPort.Name = "cmbLocalPort";
            this.cmbLocalPort.SelectedIndexChanged += new System.EventHandler(this.cmbLocalPort_SelectedIndexChanged);
            this.cmbLocalPort.Leave += new System.EventHandler(this.cmbLocalPort_Leave);
            // 
            // lblLocalPort
            // 
            resources.ApplyResources(this.lblLocalPort, "lblLocalPort");
            this.lblLocalPort.Name = "lblLocalPort";
            // 
            // chbHeartPack
            // 
            resources.ApplyResources(this.chbHeartPack, "chbHeartPack");
            this.chbHeartPack.Name = "chbHeartPack";
            this.chbHeartPack.UseVisualStyleBackColor = true;
            // 
            // chbRegPack
            // 
            resources.ApplyResources(this.chbRegPack, "chbRegPack");
            this.chbRegPack.Name = "chbRegPack";
            this.chbRegPack.UseVisualStyleBackColor = true;
            // 
            // rdbtnTcpclient
            // 
            resources.ApplyResources(this.rdbtnTcpclient, "rdbtnTcpclient");
            this.rdbtnTcpclient.Name = "rdbtnTcpclient";
            this.rdbtnTcpclient.UseVisualStyleBackColor = true;
            this.rdbtnTcpclient.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // rdbtnTcpServer
            // 
            resources.ApplyResources(this.rdbtnTcpServer, "rdbtnTcpServer");
            this.rdbtnTcpServer.Name = "rdbtnTcpServer";
            this.rdbtnTcpServer.UseVisualStyleBackColor = true;
            this.rdbtnTcpServer.CheckedChanged += new System.EventHandler(this.rdbtnTcpclient_CheckedChanged);
            // 
            // chbSocketAEnable
            // 
            resources.ApplyResources(this.chbSocketAEnable, "chbSocketAEnable");
            this.chbSocketAEnable.Name = "chbSocketAEnable";
            this.chbSocketAEnable.UseVisualStyleBackColor = true;
            this.chbSocketAEnable.CheckedChanged += new System.EventHandler(this.cmbSSL_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // gbMQTT
            // 
            this.gbMQTT.Controls.Add(this.rbMQTTREBOOTON);
            this.gbMQTT.Controls.Add(this.txtMQTTREBOOT);
            this.gbMQTT.Controls.Add(this.label83);
            this.gbMQTT.Controls.Add(this.lblMQTTREBOOTTIME);
            this.gbMQTT.Controls.Add(this.lblMQTTREBOOT);
            this.gbMQTT.Controls.Add(this.rbMQTTREBOOTOFF);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic10);
            this.gbMQTT.Controls.Add(this.label77);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic9);
            this.gbMQTT.Controls.Add(this.label78);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic8);
            this.gbMQTT.Controls.Add(this.label79);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic7);
            this.gbMQTT.Controls.Add(this.label80);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic6);
            this.gbMQTT.Controls.Add(this.label81);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic5);
            this.gbMQTT.Controls.Add(this.label76);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic4);
            this.gbMQTT.Controls.Add(this.label75);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic3);
            this.gbMQTT.Controls.Add(this.label74);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic2);
            this.gbMQTT.Controls.Add(this.label73);
            this.gbMQTT.Controls.Add(this.txtSubTopic10);
            this.gbMQTT.Controls.Add(this.label64);
            this.gbMQTT.Controls.Add(this.txtSubTopic9);
            this.gbMQTT.Controls.Add(this.label65);
            this.gbMQTT.Controls.Add(this.txtSubTopic8);
            this.gbMQTT.Controls.Add(this.label66);
            this.gbMQTT.Controls.Add(this.txtSubTopic7);
            this.gbMQTT.Controls.Add(this.label67);
            this.gbMQTT.Controls.Add(this.txtSubTopic6);
            this.gbMQTT.Controls.Add(this.label68);
            this.gbMQTT.Controls.Add(this.txtSubTopic5);
            this.gbMQTT.Controls.Add(this.label61);
            this.gbMQTT.Controls.Add(this.txtSubTopic4);
            this.gbMQTT.Controls.Add(this.label60);
            this.gbMQTT.Controls.Add(this.txtSubTopic3);
            this.gbMQTT.Controls.Add(this.label55);
            this.gbMQTT.Controls.Add(this.txtSubTopic2);
            this.gbMQTT.Controls.Add(this.label53);
            this.gbMQTT.Controls.Add(this.cmbMqttSSL);
            this.gbMQTT.Controls.Add(this.label34);
            this.gbMQTT.Controls.Add(this.txtMqttID);
            this.gbMQTT.Controls.Add(this.label35);
            this.gbMQTT.Controls.Add(this.cmbMqttQos);
            this.gbMQTT.Controls.Add(this.label33);
            this.gbMQTT.Controls.Add(this.txtMqttServerPort);
            this.gbMQTT.Controls.Add(this.label32);
            this.gbMQTT.Controls.Add(this.txtMqttPublishTopic1);
            this.gbMQTT.Controls.Add(this.label30);
            this.gbMQTT.Controls.Add(this.txtMqttPwd);
            this.gbMQTT.Controls.Add(this.label31);
            this.gbMQTT.Controls.Add(this.txtMqttServerIp);
            this.gbMQTT.Controls.Add(this.label29);
            this.gbMQTT.Controls.Add(this.txtSubTopic1);
            this.gbMQTT.Controls.Add(this.label28);
            this.gbMQTT.Controls.Add(this.txtUserName);
            this.gbMQTT.Controls.Add(this.label27);
            this.gbMQTT.Controls.Add(this.cmbMqttVer);
            this.gbMQTT.Controls.Add(this.label26);
            this.gbMQTT.Controls.Add(this.label24);
            resources.ApplyResources(this.gbMQTT, "gbMQTT");
            this.gbMQTT.Name = "gbMQTT";
            this.gbMQTT.TabStop = false;
            // 
            // rbMQTTREBOOTON
            // 
            resources.ApplyResources(this.rbMQTTREBOOTON, "rbMQTTREBOOTON");
            this.rbMQTTREBOOTON.Checked = true;
            this.rbMQTTREBOOTON.Name = "rbMQTTREBOOTON";
            this.rbMQTTREBOOTON.TabStop = true;
            this.rbMQTTREBOOTON.UseVisualStyleBackColor = true;
            this.rbMQTTREBOOTON.CheckedChanged += new System.EventHandler(this.rbMQTTREBOOTON_CheckedChanged);
            // 
            // txtMQTTREBOOT
            // 
            resources.ApplyResources(this.txtMQTTREBOOT, "txtMQTTREBOOT");
            this.txtMQTTREBOOT.Name = "txtMQTTREBOOT";
            this.txtMQTTREBOOT.Validating += new System.ComponentModel.CancelEventHandler(this.txtMQTTREBOOT_Validating);
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.Name = "label83";
            // 
            // lblMQTTREBOOTTIME
            // 
            resources.ApplyResources(this.lblMQTTREBOOTTIME, "lblMQTTREBOOTTIME");
            this.lblMQTTREBOOTTIME.Name = "lblMQTTREBOOTTIME";
            // 
            // lblMQTTREBOOT
            // 
            resources.ApplyResources(this.lblMQTTREBOOT, "lblMQTTREBOOT");
            this.lblMQTTREBOOT.Name = "lblMQTTREBOOT";
            // 
            // rbMQTTREBOOTOFF
            // 
            resources.ApplyResources(this.rbMQTTREBOOTOFF, "rbMQTTREBOOTOFF");
            this.rbMQTTREBOOTOFF.Name = "rbMQTTREBOOTOFF";
            this.rbMQTTREBOOTOFF.UseVisualStyleBackColor = true;
            this.rbMQTTREBOOTOFF.CheckedChanged += new System.EventHandler(this.rbMQTTREBOOTON_CheckedChanged);
            // 
            // txtMqttPublishTopic10
            // 
            resources.ApplyResources(this.txtMqttPublishTopic10, "txtMqttPublishTopic10");
            this.txtMqttPublishTopic10.Name = "txtMqttPublishTopic10";
            this.txtMqttPublishTopic10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic10.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            // 
            // txtMqttPublishTopic9
            // 
            resources.ApplyResources(this.txtMqttPublishTopic9, "txtMqttPublishTopic9");
            this.txtMqttPublishTopic9.Name = "txtMqttPublishTopic9";
            this.txtMqttPublishTopic9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic9.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.Name = "label78";
            // 
            // txtMqttPublishTopic8
            // 
            resources.ApplyResources(this.txtMqttPublishTopic8, "txtMqttPublishTopic8");
            this.txtMqttPublishTopic8.Name = "txtMqttPublishTopic8";
            this.txtMqttPublishTopic8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic8.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            // 
            // txtMqttPublishTopic7
            // 
            resources.ApplyResources(this.txtMqttPublishTopic7, "txtMqttPublishTopic7");
            this.txtMqttPublishTopic7.Name = "txtMqttPublishTopic7";
            this.txtMqttPublishTopic7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic7.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // txtMqttPublishTopic6
            // 
            resources.ApplyResources(this.txtMqttPublishTopic6, "txtMqttPublishTopic6");
            this.txtMqttPublishTopic6.Name = "txtMqttPublishTopic6";
            this.txtMqttPublishTopic6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic6.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.Name = "label81";
            // 
            // txtMqttPublishTopic5
            // 
            resources.ApplyResources(this.txtMqttPublishTopic5, "txtMqttPublishTopic5");
            this.txtMqttPublishTopic5.Name = "txtMqttPublishTopic5";
            this.txtMqttPublishTopic5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic5.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.Name = "label76";
            // 
            // txtMqttPublishTopic4
            // 
            resources.ApplyResources(this.txtMqttPublishTopic4, "txtMqttPublishTopic4");
            this.txtMqttPublishTopic4.Name = "txtMqttPublishTopic4";
            this.txtMqttPublishTopic4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic4.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            // 
            // txtMqttPublishTopic3
            // 
            resources.ApplyResources(this.txtMqttPublishTopic3, "txtMqttPublishTopic3");
            this.txtMqttPublishTopic3.Name = "txtMqttPublishTopic3";
            this.txtMqttPublishTopic3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic3.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            // 
            // txtMqttPublishTopic2
            // 
            resources.ApplyResources(this.txtMqttPublishTopic2, "txtMqttPublishTopic2");
            this.txtMqttPublishTopic2.Name = "txtMqttPublishTopic2";
            this.txtMqttPublishTopic2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            // 
            // txtSubTopic10
            // 
            resources.ApplyResources(this.txtSubTopic10, "txtSubTopic10");
            this.txtSubTopic10.Name = "txtSubTopic10";
            this.txtSubTopic10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic10.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // txtSubTopic9
            // 
            resources.ApplyResources(this.txtSubTopic9, "txtSubTopic9");
            this.txtSubTopic9.Name = "txtSubTopic9";
            this.txtSubTopic9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic9.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // txtSubTopic8
            // 
            resources.ApplyResources(this.txtSubTopic8, "txtSubTopic8");
            this.txtSubTopic8.Name = "txtSubTopic8";
            this.txtSubTopic8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic8.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // txtSubTopic7
            // 
            resources.ApplyResources(this.txtSubTopic7, "txtSubTopic7");
            this.txtSubTopic7.Name = "txtSubTopic7";
            this.txtSubTopic7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic7.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.Name = "label67";
            // 
            // txtSubTopic6
            // 
            resources.ApplyResources(this.txtSubTopic6, "txtSubTopic6");
            this.txtSubTopic6.Name = "txtSubTopic6";
            this.txtSubTopic6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic6.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // txtSubTopic5
            // 
            resources.ApplyResources(this.txtSubTopic5, "txtSubTopic5");
            this.txtSubTopic5.Name = "txtSubTopic5";
            this.txtSubTopic5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic5.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // txtSubTopic4
            // 
            resources.ApplyResources(this.txtSubTopic4, "txtSubTopic4");
            this.txtSubTopic4.Name = "txtSubTopic4";
            this.txtSubTopic4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic4.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.Name = "label60";
            // 
            // txtSubTopic3
            // 
            resources.ApplyResources(this.txtSubTopic3, "txtSubTopic3");
            this.txtSubTopic3.Name = "txtSubTopic3";
            this.txtSubTopic3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic3.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // txtSubTopic2
            // 
            resources.ApplyResources(this.txtSubTopic2, "txtSubTopic2");
            this.txtSubTopic2.Name = "txtSubTopic2";
            this.txtSubTopic2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic2.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // cmbMqttSSL
            // 
            this.cmbMqttSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMqttSSL.FormattingEnabled = true;
            this.cmbMqttSSL.Items.AddRange(new object[] {
            resources.GetString("cmbMqttSSL.Items"),
            resources.GetString("cmbMqttSSL.Items1"),
            resources.GetString("cmbMqttSSL.Items2"),
            resources.GetString("cmbMqttSSL.Items3")});
            resources.ApplyResources(this.cmbMqttSSL, "cmbMqttSSL");
            this.cmbMqttSSL.Name = "cmbMqttSSL";
            this.cmbMqttSSL.SelectedIndexChanged += new System.EventHandler(this.cmbMqttSSL_SelectedIndexChanged);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtMqttID
            // 
            resources.ApplyResources(this.txtMqttID, "txtMqttID");
            this.txtMqttID.Name = "txtMqttID";
            this.txtMqttID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttID.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttID_Validating);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // cmbMqttQos
            // 
            this.cmbMqttQos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMqttQos.FormattingEnabled = true;
            this.cmbMqttQos.Items.AddRange(new object[] {
            resources.GetString("cmbMqttQos.Items"),
            resources.GetString("cmbMqttQos.Items1"),
            resources.GetString("cmbMqttQos.Items2")});
            resources.ApplyResources(this.cmbMqttQos, "cmbMqttQos");
            this.cmbMqttQos.Name = "cmbMqttQos";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // txtMqttServerPort
            // 
            resources.ApplyResources(this.txtMqttServerPort, "txtMqttServerPort");
            this.txtMqttServerPort.Name = "txtMqttServerPort";
            this.txtMqttServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWakeup_KeyPress);
            this.txtMqttServerPort.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttServerPort_Validating);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtMqttPublishTopic1
            // 
            resources.ApplyResources(this.txtMqttPublishTopic1, "txtMqttPublishTopic1");
            this.txtMqttPublishTopic1.Name = "txtMqttPublishTopic1";
            this.txtMqttPublishTopic1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPublishTopic1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPublishTopic_Validating);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // txtMqttPwd
            // 
            resources.ApplyResources(this.txtMqttPwd, "txtMqttPwd");
            this.txtMqttPwd.Name = "txtMqttPwd";
            this.txtMqttPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttPwd.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttPwd_Validating);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // txtMqttServerIp
            // 
            resources.ApplyResources(this.txtMqttServerIp, "txtMqttServerIp");
            this.txtMqttServerIp.Name = "txtMqttServerIp";
            this.txtMqttServerIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttServerIp.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttServerIp_Validating);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtSubTopic1
            // 
            resources.ApplyResources(this.txtSubTopic1, "txtSubTopic1");
            this.txtSubTopic1.Name = "txtSubTopic1";
            this.txtSubTopic1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtSubTopic1.Validating += new System.ComponentModel.CancelEventHandler(this.txtSubTopic_Validating);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // txtUserName
            // 
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtUserName.Validating += new System.ComponentModel.CancelEventHandler(this.txtUserName_Validating);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // cmbMqttVer
            // 
            this.cmbMqttVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMqttVer.FormattingEnabled = true;
            this.cmbMqttVer.Items.AddRange(new object[] {
            resources.GetString("cmbMqttVer.Items"),
            resources.GetString("cmbMqttVer.Items1")});
            resources.ApplyResources(this.cmbMqttVer, "cmbMqttVer");
            this.cmbMqttVer.Name = "cmbMqttVer";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // gbAliCloud
            // 
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic10);
            this.gbAliCloud.Controls.Add(this.label92);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic9);
            this.gbAliCloud.Controls.Add(this.label93);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic8);
            this.gbAliCloud.Controls.Add(this.label94);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic7);
            this.gbAliCloud.Controls.Add(this.label95);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic6);
            this.gbAliCloud.Controls.Add(this.label96);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic5);
            this.gbAliCloud.Controls.Add(this.label97);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic4);
            this.gbAliCloud.Controls.Add(this.label98);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic3);
            this.gbAliCloud.Controls.Add(this.label99);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic2);
            this.gbAliCloud.Controls.Add(this.label100);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic10);
            this.gbAliCloud.Controls.Add(this.label88);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic9);
            this.gbAliCloud.Controls.Add(this.label89);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic8);
            this.gbAliCloud.Controls.Add(this.label90);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic7);
            this.gbAliCloud.Controls.Add(this.label91);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic6);
            this.gbAliCloud.Controls.Add(this.label86);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic5);
            this.gbAliCloud.Controls.Add(this.label87);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic4);
            this.gbAliCloud.Controls.Add(this.label84);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic3);
            this.gbAliCloud.Controls.Add(this.label85);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic2);
            this.gbAliCloud.Controls.Add(this.label82);
            this.gbAliCloud.Controls.Add(this.txtMqttHost);
            this.gbAliCloud.Controls.Add(this.label48);
            this.gbAliCloud.Controls.Add(this.txtDevPwd);
            this.gbAliCloud.Controls.Add(this.label41);
            this.gbAliCloud.Controls.Add(this.txtAliDevName);
            this.gbAliCloud.Controls.Add(this.label40);
            this.gbAliCloud.Controls.Add(this.txtAliPubTopic1);
            this.gbAliCloud.Controls.Add(this.label38);
            this.gbAliCloud.Controls.Add(this.txtAliProductKey);
            this.gbAliCloud.Controls.Add(this.label39);
            this.gbAliCloud.Controls.Add(this.txtAliSubTopic1);
            this.gbAliCloud.Controls.Add(this.label37);
            this.gbAliCloud.Controls.Add(this.txtAliArea);
            this.gbAliCloud.Controls.Add(this.label36);
            this.gbAliCloud.Controls.Add(this.label25);
            resources.ApplyResources(this.gbAliCloud, "gbAliCloud");
            this.gbAliCloud.Name = "gbAliCloud";
            this.gbAliCloud.TabStop = false;
            // 
            // txtAliPubTopic10
            // 
            resources.ApplyResources(this.txtAliPubTopic10, "txtAliPubTopic10");
            this.txtAliPubTopic10.Name = "txtAliPubTopic10";
            this.txtAliPubTopic10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic10.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.Name = "label92";
            // 
            // txtAliPubTopic9
            // 
            resources.ApplyResources(this.txtAliPubTopic9, "txtAliPubTopic9");
            this.txtAliPubTopic9.Name = "txtAliPubTopic9";
            this.txtAliPubTopic9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic9.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.Name = "label93";
            // 
            // txtAliPubTopic8
            // 
            resources.ApplyResources(this.txtAliPubTopic8, "txtAliPubTopic8");
            this.txtAliPubTopic8.Name = "txtAliPubTopic8";
            this.txtAliPubTopic8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic8.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label94
            // 
            resources.ApplyResources(this.label94, "label94");
            this.label94.Name = "label94";
            // 
            // txtAliPubTopic7
            // 
            resources.ApplyResources(this.txtAliPubTopic7, "txtAliPubTopic7");
            this.txtAliPubTopic7.Name = "txtAliPubTopic7";
            this.txtAliPubTopic7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic7.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // txtAliPubTopic6
            // 
            resources.ApplyResources(this.txtAliPubTopic6, "txtAliPubTopic6");
            this.txtAliPubTopic6.Name = "txtAliPubTopic6";
            this.txtAliPubTopic6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic6.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label96
            // 
            resources.ApplyResources(this.label96, "label96");
            this.label96.Name = "label96";
            // 
            // txtAliPubTopic5
            // 
            resources.ApplyResources(this.txtAliPubTopic5, "txtAliPubTopic5");
            this.txtAliPubTopic5.Name = "txtAliPubTopic5";
            this.txtAliPubTopic5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic5.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label97
            // 
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            // 
            // txtAliPubTopic4
            // 
            resources.ApplyResources(this.txtAliPubTopic4, "txtAliPubTopic4");
            this.txtAliPubTopic4.Name = "txtAliPubTopic4";
            this.txtAliPubTopic4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic4.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label98
            // 
            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";
            // 
            // txtAliPubTopic3
            // 
            resources.ApplyResources(this.txtAliPubTopic3, "txtAliPubTopic3");
            this.txtAliPubTopic3.Name = "txtAliPubTopic3";
            this.txtAliPubTopic3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic3.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label99
            // 
            resources.ApplyResources(this.label99, "label99");
            this.label99.Name = "label99";
            // 
            // txtAliPubTopic2
            // 
            resources.ApplyResources(this.txtAliPubTopic2, "txtAliPubTopic2");
            this.txtAliPubTopic2.Name = "txtAliPubTopic2";
            this.txtAliPubTopic2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic2.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label100
            // 
            resources.ApplyResources(this.label100, "label100");
            this.label100.Name = "label100";
            // 
            // txtAliSubTopic10
            // 
            resources.ApplyResources(this.txtAliSubTopic10, "txtAliSubTopic10");
            this.txtAliSubTopic10.Name = "txtAliSubTopic10";
            this.txtAliSubTopic10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic10.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            // 
            // txtAliSubTopic9
            // 
            resources.ApplyResources(this.txtAliSubTopic9, "txtAliSubTopic9");
            this.txtAliSubTopic9.Name = "txtAliSubTopic9";
            this.txtAliSubTopic9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic9.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            // 
            // txtAliSubTopic8
            // 
            resources.ApplyResources(this.txtAliSubTopic8, "txtAliSubTopic8");
            this.txtAliSubTopic8.Name = "txtAliSubTopic8";
            this.txtAliSubTopic8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic8.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label90
            // 
            resources.ApplyResources(this.label90, "label90");
            this.label90.Name = "label90";
            // 
            // txtAliSubTopic7
            // 
            resources.ApplyResources(this.txtAliSubTopic7, "txtAliSubTopic7");
            this.txtAliSubTopic7.Name = "txtAliSubTopic7";
            this.txtAliSubTopic7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic7.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.Name = "label91";
            // 
            // txtAliSubTopic6
            // 
            resources.ApplyResources(this.txtAliSubTopic6, "txtAliSubTopic6");
            this.txtAliSubTopic6.Name = "txtAliSubTopic6";
            this.txtAliSubTopic6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic6.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.Name = "label86";
            // 
            // txtAliSubTopic5
            // 
            resources.ApplyResources(this.txtAliSubTopic5, "txtAliSubTopic5");
            this.txtAliSubTopic5.Name = "txtAliSubTopic5";
            this.txtAliSubTopic5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic5.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            // 
            // txtAliSubTopic4
            // 
            resources.ApplyResources(this.txtAliSubTopic4, "txtAliSubTopic4");
            this.txtAliSubTopic4.Name = "txtAliSubTopic4";
            this.txtAliSubTopic4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic4.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.Name = "label84";
            // 
            // txtAliSubTopic3
            // 
            resources.ApplyResources(this.txtAliSubTopic3, "txtAliSubTopic3");
            this.txtAliSubTopic3.Name = "txtAliSubTopic3";
            this.txtAliSubTopic3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic3.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.Name = "label85";
            // 
            // txtAliSubTopic2
            // 
            resources.ApplyResources(this.txtAliSubTopic2, "txtAliSubTopic2");
            this.txtAliSubTopic2.Name = "txtAliSubTopic2";
            this.txtAliSubTopic2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic2.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.Name = "label82";
            // 
            // txtMqttHost
            // 
            resources.ApplyResources(this.txtMqttHost, "txtMqttHost");
            this.txtMqttHost.Name = "txtMqttHost";
            this.txtMqttHost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtMqttHost.Validating += new System.ComponentModel.CancelEventHandler(this.txtMqttHost_Validating);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtDevPwd
            // 
            resources.ApplyResources(this.txtDevPwd, "txtDevPwd");
            this.txtDevPwd.Name = "txtDevPwd";
            this.txtDevPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtDevPwd.Validating += new System.ComponentModel.CancelEventHandler(this.txtDevPwd_Validating);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // txtAliDevName
            // 
            resources.ApplyResources(this.txtAliDevName, "txtAliDevName");
            this.txtAliDevName.Name = "txtAliDevName";
            this.txtAliDevName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliDevName.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliDevName_Validating);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // txtAliPubTopic1
            // 
            resources.ApplyResources(this.txtAliPubTopic1, "txtAliPubTopic1");
            this.txtAliPubTopic1.Name = "txtAliPubTopic1";
            this.txtAliPubTopic1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliPubTopic1.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliPubTopic_Validating);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // txtAliProductKey
            // 
            resources.ApplyResources(this.txtAliProductKey, "txtAliProductKey");
            this.txtAliProductKey.Name = "txtAliProductKey";
            this.txtAliProductKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliProductKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliProductKey_Validating);
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtAliSubTopic1
            // 
            resources.ApplyResources(this.txtAliSubTopic1, "txtAliSubTopic1");
            this.txtAliSubTopic1.Name = "txtAliSubTopic1";
            this.txtAliSubTopic1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliSubTopic1.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliSubTopic_Validating);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // txtAliArea
            // 
            resources.ApplyResources(this.txtAliArea, "txtAliArea");
            this.txtAliArea.Name = "txtAliArea";
            this.txtAliArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ChinaNo_KeyPress);
            this.txtAliArea.Validating += new System.ComponentModel.CancelEventHandler(this.txtAliArea_Validating);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // tb_LocalEdge
            // 
            this.tb_LocalEdge.Controls.Add(this.groupBox11);
            this.tb_LocalEdge.Controls.Add(this.panel3);
            resources.ApplyResources(this.tb_LocalEdge, "tb_LocalEdge");
            this.tb_LocalEdge.Name = "tb_LocalEdge";
            this.tb_LocalEdge.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.panel2);
            this.groupBox11.Controls.Add(this.panel4);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabReport);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tabReport
            // 
            resources.ApplyResources(this.tabReport, "tabReport");
            this.tabReport.Controls.Add(this.tabSend);
            this.tabReport.Multiline = true;
            this.tabReport.Name = "tabReport";
            this.tabReport.SelectedIndex = 0;
            this.tabReport.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabSend
            // 
            this.tabSend.Controls.Add(this.splitContainer2);
            resources.ApplyResources(this.tabSend, "tabSend");
            this.tabSend.Name = "tabSend";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.btnDeleteAll);
            this.panel4.Controls.Add(this.btnModbusQuery);
            this.panel4.Controls.Add(this.btnModbusExport);
            this.panel4.Controls.Add(this.btnModbusImport);
            this.panel4.Controls.Add(this.btnAddVar);
            this.panel4.Controls.Add(this.btnAddReport);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnDeleteAll
            // 
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnModbusQuery
            // 
            resources.ApplyResources(this.btnModbusQuery, "btnModbusQuery");
            this.btnModbusQuery.Name = "btnModbusQuery";
            this.btnModbusQuery.UseVisualStyleBackColor = true;
            this.btnModbusQuery.Click += new System.EventHandler(this.btnModbusQuery_Click);
            // 
            // btnModbusExport
            // 
            resources.ApplyResources(this.btnModbusExport, "btnModbusExport");
            this.btnModbusExport.Name = "btnModbusExport";
            this.btnModbusExport.UseVisualStyleBackColor = true;
            this.btnModbusExport.Click += new System.EventHandler(this.btnModbusExport_Click);
            // 
            // btnModbusImport
            // 
            resources.ApplyResources(this.btnModbusImport, "btnModbusImport");
            this.btnModbusImport.Name = "btnModbusImport";
            this.btnModbusImport.UseVisualStyleBackColor = true;
            this.btnModbusImport.Click += new System.EventHandler(this.btnModbusImport_Click);
            // 
            // btnAddVar
            // 
            resources.ApplyResources(this.btnAddVar, "btnAddVar");
            this.btnAddVar.Name = "btnAddVar";
            this.btnAddVar.UseVisualStyleBackColor = true;
            this.btnAddVar.Click += new System.EventHandler(this.btnAddVar_Click);
            // 
            // btnAddReport
            // 
            resources.ApplyResources(this.btnAddReport, "btnAddReport");
            this.btnAddReport.Name = "btnAddReport";
            this.btnAddReport.UseVisualStyleBackColor = true;
            this.btnAddReport.Click += new System.EventHandler(this.btnAddReport_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnllocaledge);
            this.panel3.Controls.Add(this.chbLOCALEDGE);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // pnllocaledge
            // 
            this.pnllocaledge.Controls.Add(this.chbEDGEJSONTIME);
            this.pnllocaledge.Controls.Add(this.chbEDGEJSONCON);
            this.pnllocaledge.Controls.Add(this.chbEDGEJSONRSSI);
            this.pnllocaledge.Controls.Add(this.label102);
            this.pnllocaledge.Controls.Add(this.chbEDGEJSONVER);
            this.pnllocaledge.Controls.Add(this.chbEDGEJSONDIR);
            resources.ApplyResources(this.pnllocaledge, "pnllocaledge");
            this.pnllocaledge.Name = "pnllocaledge";
            // 
            // chbEDGEJSONTIME
            // 
            resources.ApplyResources(this.chbEDGEJSONTIME, "chbEDGEJSONTIME");
            this.chbEDGEJSONTIME.Name = "chbEDGEJSONTIME";
            this.chbEDGEJSONTIME.UseVisualStyleBackColor = true;
            // 
            // chbEDGEJSONCON
            // 
            resources.ApplyResources(this.chbEDGEJSONCON, "chbEDGEJSONCON");
            this.chbEDGEJSONCON.Name = "chbEDGEJSONCON";
            this.chbEDGEJSONCON.UseVisualStyleBackColor = true;
            // 
            // chbEDGEJSONRSSI
            // 
            resources.ApplyResources(this.chbEDGEJSONRSSI, "chbEDGEJSONRSSI");
            this.chbEDGEJSONRSSI.Name = "chbEDGEJSONRSSI";
            this.chbEDGEJSONRSSI.UseVisualStyleBackColor = true;
            // 
            // label102
            // 
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            // 
            // chbEDGEJSONVER
            // 
            resources.ApplyResources(this.chbEDGEJSONVER, "chbEDGEJSONVER");
            this.chbEDGEJSONVER.Name = "chbEDGEJSONVER";
            this.chbEDGEJSONVER.UseVisualStyleBackColor = true;
            // 
            // chbEDGEJSONDIR
            // 
            resources.ApplyResources(this.chbEDGEJSONDIR, "chbEDGEJSONDIR");
            this.chbEDGEJSONDIR.Name = "chbEDGEJSONDIR";
            this.chbEDGEJSONDIR.UseVisualStyleBackColor = true;
            // 
            // chbLOCALEDGE
            // 
            resources.ApplyResources(this.chbLOCALEDGE, "chbLOCALEDGE");
            this.chbLOCALEDGE.Checked = true;
            this.chbLOCALEDGE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbLOCALEDGE.Name = "chbLOCALEDGE";
            this.chbLOCALEDGE.UseVisualStyleBackColor = true;
            this.chbLOCALEDGE.CheckedChanged += new System.EventHandler(this.chbLOCALEDGE_CheckedChanged);
            // 
            // tb_SystemSet
            // 
            resources.ApplyResources(this.tb_SystemSet, "tb_SystemSet");
            this.tb_SystemSet.BackColor = System.Drawing.SystemColors.HighlightText;
            this.tb_SystemSet.Controls.Add(this.fl_SystemSet);
            this.tb_SystemSet.Name = "tb_SystemSet";
            // 
            // fl_SystemSet
            // 
            resources.ApplyResources(this.fl_SystemSet, "fl_SystemSet");
            this.fl_SystemSet.Controls.Add(this.groupBox4);
            this.fl_SystemSet.Controls.Add(this.gpChangeLockTime);
            this.fl_SystemSet.Name = "fl_SystemSet";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnCalDevTime);
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.txtLocalTime);
            this.groupBox4.Controls.Add(this.btnDiagnostic);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.txtNetD);
            this.groupBox4.Controls.Add(this.label42);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnCalDevTime
            // 
            resources.ApplyResources(this.btnCalDevTime, "btnCalDevTime");
            this.btnCalDevTime.Name = "btnCalDevTime";
            this.btnCalDevTime.UseVisualStyleBackColor = true;
            this.btnCalDevTime.Click += new System.EventHandler(this.btnCalDevTime_Click);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // txtLocalTime
            // 
            resources.ApplyResources(this.txtLocalTime, "txtLocalTime");
            this.txtLocalTime.Name = "txtLocalTime";
            this.txtLocalTime.ReadOnly = true;
            // 
            // btnDiagnostic
            // 
            resources.ApplyResources(this.btnDiagnostic, "btnDiagnostic");
            this.btnDiagnostic.Name = "btnDiagnostic";
            this.btnDiagnostic.UseVisualStyleBackColor = true;
            this.btnDiagnostic.Click += new System.EventHandler(this.btnDiagnostic_Click);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // txtNetD
            // 
            resources.ApplyResources(this.txtNetD, "txtNetD");
            this.txtNetD.Name = "txtNetD";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // gpChangeLockTime
            // 
            this.gpChangeLockTime.Controls.Add(this.label105);
            this.gpChangeLockTime.Controls.Add(this.combLockTime);
            this.gpChangeLockTime.Controls.Add(this.btnChangeLockTime);
            this.gpChangeLockTime.Controls.Add(this.lbLockTime);
            this.gpChangeLockTime.Controls.Add(this.btnChangePassword);
            this.gpChangeLockTime.Controls.Add(this.label104);
            resources.ApplyResources(this.gpChangeLockTime, "gpChangeLockTime");
            this.gpChangeLockTime.Name = "gpChangeLockTime";
            this.gpChangeLockTime.TabStop = false;
            // 
            // label105
            // 
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            // 
            // combLockTime
            // 
            this.combLockTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combLockTime.FormattingEnabled = true;
            resources.ApplyResources(this.combLockTime, "combLockTime");
            this.combLockTime.Name = "combLockTime";
            // 
            // btnChangeLockTime
            // 
            resources.ApplyResources(this.btnChangeLockTime, "btnChangeLockTime");
            this.btnChangeLockTime.Name = "btnChangeLockTime";
            this.btnChangeLockTime.UseVisualStyleBackColor = true;
            this.btnChangeLockTime.Click += new System.EventHandler(this.btnChangeLockTime_Click);
            // 
            // lbLockTime
            // 
            resources.ApplyResources(this.lbLockTime, "lbLockTime");
            this.lbLockTime.Name = "lbLockTime";
            // 
            // btnChangePassword
            // 
            resources.ApplyResources(this.btnChangePassword, "btnChangePassword");
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // label104
            // 
            resources.ApplyResources(this.label104, "label104");
            this.label104.Name = "label104";
            // 
            // tmrSendTimer
            // 
            this.tmrSendTimer.Interval = 6000;
            this.tmrSendTimer.Tick += new System.EventHandler(this.tmrSendTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // LG210PanelNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tabConn);
            this.Name = "LG210PanelNew";
            this.Load += new System.EventHandler(this.LG210PanelNew_Load);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EdgeDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EdgeDataGridView2)).EndInit();
            this.tabConn.ResumeLayout(false);
            this.tbInfoAll.ResumeLayout(false);
            this.tbInfoAll.PerformLayout();
            this.fl_InfoAll.ResumeLayout(false);
            this.gbGateWayInfo.ResumeLayout(false);
            this.gbGateWayInfo.PerformLayout();
            this.gbNodeInfo.ResumeLayout(false);
            this.gbNodeInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeList)).EndInit();
            this.tbBasicSet.ResumeLayout(false);
            this.fl_BasicSet.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.gbDataChannel.ResumeLayout(false);
            this.gbDataChannel.PerformLayout();
            this.pnl_ServerRch.ResumeLayout(false);
            this.pnl_ServerRch.PerformLayout();
            this.gbNetMode.ResumeLayout(false);
            this.gbNetMode.PerformLayout();
            this.gbZwModel.ResumeLayout(false);
            this.gbZwModel.PerformLayout();
            this.gbConnectParams.ResumeLayout(false);
            this.gbConnectParams.PerformLayout();
            this.tb_InterfaceSet.ResumeLayout(false);
            this.fl_InterfaceSet.ResumeLayout(false);
            this.gbLoraParams.ResumeLayout(false);
            this.gbLoraParams.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tb_ServerSet.ResumeLayout(false);
            this.fl_ServerSet.ResumeLayout(false);
            this.gbNetProtol.ResumeLayout(false);
            this.gbNetProtol.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbSocketParams.ResumeLayout(false);
            this.gbSocketParams.PerformLayout();
            this.gbMQTT.ResumeLayout(false);
            this.gbMQTT.PerformLayout();
            this.gbAliCloud.ResumeLayout(false);
            this.gbAliCloud.PerformLayout();
            this.tb_LocalEdge.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.tabSend.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.pnllocaledge.ResumeLayout(false);
            this.pnllocaledge.PerformLayout();
            this.tb_SystemSet.ResumeLayout(false);
            this.fl_SystemSet.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gpChangeLockTime.ResumeLayout(false);
            this.gpChangeLockTime.PerformLayout();
            this.ResumeLayout(false);
#endregion Component Designer generated code

        }
        #endregion
    }
}
