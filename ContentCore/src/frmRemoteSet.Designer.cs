namespace ContentCore
{
    partial class frmRemoteSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteSet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.txtSCANWORD = new System.Windows.Forms.TextBox();
            this.cmbCH = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.cmbRate = new System.Windows.Forms.ComboBox();
            this.lblCh = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDevID = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.lblDevId = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTimeOutTime = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTimeOutTime = new System.Windows.Forms.Label();
            this.cmbSetType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbNodeInfo = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pnl210 = new System.Windows.Forms.Panel();
            this.cmbSPD1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCH1 = new System.Windows.Forms.TextBox();
            this.lblSPD1 = new System.Windows.Forms.Label();
            this.txtGWID = new System.Windows.Forms.TextBox();
            this.lblGWID = new System.Windows.Forms.Label();
            this.cmbSPD2 = new System.Windows.Forms.ComboBox();
            this.lblSPD2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCH2 = new System.Windows.Forms.TextBox();
            this.lblCH2 = new System.Windows.Forms.Label();
            this.lblCH1 = new System.Windows.Forms.Label();
            this.cmbPNUM = new System.Windows.Forms.ComboBox();
            this.cmbWMODE210 = new System.Windows.Forms.ComboBox();
            this.lblPNUM = new System.Windows.Forms.Label();
            this.lblWMODE = new System.Windows.Forms.Label();
            this.rbLG210 = new System.Windows.Forms.RadioButton();
            this.pnlp2p = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWTM = new System.Windows.Forms.TextBox();
            this.lblWTM = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtPPDesAddr = new System.Windows.Forms.TextBox();
            this.lblPPDesAddr = new System.Windows.Forms.Label();
            this.cmbPPRate = new System.Windows.Forms.ComboBox();
            this.lblPPRate = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txtPPRcbCH = new System.Windows.Forms.TextBox();
            this.lblPPRcvCh = new System.Windows.Forms.Label();
            this.cmbPMODE = new System.Windows.Forms.ComboBox();
            this.lblPPWorkMode = new System.Windows.Forms.Label();
            this.cmbTMODE = new System.Windows.Forms.ComboBox();
            this.cmbWMODEPP = new System.Windows.Forms.ComboBox();
            this.lblMasterSlave = new System.Windows.Forms.Label();
            this.lblWMODEPP = new System.Windows.Forms.Label();
            this.rbP2P = new System.Windows.Forms.RadioButton();
            this.pnl220 = new System.Windows.Forms.Panel();
            this.cmbSPD = new System.Windows.Forms.ComboBox();
            this.lblSPD = new System.Windows.Forms.Label();
            this.txtAID = new System.Windows.Forms.TextBox();
            this.lblAID = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbCH220 = new System.Windows.Forms.ComboBox();
            this.lblCH220 = new System.Windows.Forms.Label();
            this.rbLG220 = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.txtUARTFT = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cmbFlow = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cmbLBT = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbPPForCoError = new System.Windows.Forms.ComboBox();
            this.lblPPForCoError = new System.Windows.Forms.Label();
            this.cmbPPStop = new System.Windows.Forms.ComboBox();
            this.cmbPPDate = new System.Windows.Forms.ComboBox();
            this.cmbPPCheck = new System.Windows.Forms.ComboBox();
            this.lblPPCDS = new System.Windows.Forms.Label();
            this.cmbPPBaudRate = new System.Windows.Forms.ComboBox();
            this.lblPPBaudRate = new System.Windows.Forms.Label();
            this.lblPPLBT = new System.Windows.Forms.Label();
            this.dgvSCANList = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbNodeInfo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnl210.SuspendLayout();
            this.pnlp2p.SuspendLayout();
            this.pnl220.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSCANList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.label56);
            this.groupBox1.Controls.Add(this.label55);
            this.groupBox1.Controls.Add(this.txtSCANWORD);
            this.groupBox1.Controls.Add(this.cmbCH);
            this.groupBox1.Controls.Add(this.lblRate);
            this.groupBox1.Controls.Add(this.cmbRate);
            this.groupBox1.Controls.Add(this.lblCh);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // txtSCANWORD
            // 
            resources.ApplyResources(this.txtSCANWORD, "txtSCANWORD");
            this.txtSCANWORD.Name = "txtSCANWORD";
            // 
            // cmbCH
            // 
            this.cmbCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCH.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCH, "cmbCH");
            this.cmbCH.Name = "cmbCH";
            // 
            // lblRate
            // 
            resources.ApplyResources(this.lblRate, "lblRate");
            this.lblRate.Name = "lblRate";
            // 
            // cmbRate
            // 
            this.cmbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRate.FormattingEnabled = true;
            resources.ApplyResources(this.cmbRate, "cmbRate");
            this.cmbRate.Name = "cmbRate";
            // 
            // lblCh
            // 
            resources.ApplyResources(this.lblCh, "lblCh");
            this.lblCh.Name = "lblCh";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.cmbSetType);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDevID);
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Controls.Add(this.lblDevId);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtDevID
            // 
            resources.ApplyResources(this.txtDevID, "txtDevID");
            this.txtDevID.Name = "txtDevID";
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // lblDevId
            // 
            resources.ApplyResources(this.lblDevId, "lblDevId");
            this.lblDevId.Name = "lblDevId";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtTimeOutTime);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.lblTimeOutTime);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtTimeOutTime
            // 
            resources.ApplyResources(this.txtTimeOutTime, "txtTimeOutTime");
            this.txtTimeOutTime.Name = "txtTimeOutTime";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblTimeOutTime
            // 
            resources.ApplyResources(this.lblTimeOutTime, "lblTimeOutTime");
            this.lblTimeOutTime.Name = "lblTimeOutTime";
            // 
            // cmbSetType
            // 
            this.cmbSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetType.FormattingEnabled = true;
            this.cmbSetType.Items.AddRange(new object[] {
            resources.GetString("cmbSetType.Items"),
            resources.GetString("cmbSetType.Items1")});
            resources.ApplyResources(this.cmbSetType, "cmbSetType");
            this.cmbSetType.Name = "cmbSetType";
            this.cmbSetType.SelectedIndexChanged += new System.EventHandler(this.cmbSetType_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gbNodeInfo
            // 
            this.gbNodeInfo.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbNodeInfo.Controls.Add(this.groupBox3);
            this.gbNodeInfo.Controls.Add(this.dgvSCANList);
            resources.ApplyResources(this.gbNodeInfo, "gbNodeInfo");
            this.gbNodeInfo.Name = "gbNodeInfo";
            this.gbNodeInfo.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pnl210);
            this.groupBox3.Controls.Add(this.pnlp2p);
            this.groupBox3.Controls.Add(this.pnl220);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.txtUARTFT);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.cmbFlow);
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.cmbLBT);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.cmbPPForCoError);
            this.groupBox3.Controls.Add(this.lblPPForCoError);
            this.groupBox3.Controls.Add(this.cmbPPStop);
            this.groupBox3.Controls.Add(this.cmbPPDate);
            this.groupBox3.Controls.Add(this.cmbPPCheck);
            this.groupBox3.Controls.Add(this.lblPPCDS);
            this.groupBox3.Controls.Add(this.cmbPPBaudRate);
            this.groupBox3.Controls.Add(this.lblPPBaudRate);
            this.groupBox3.Controls.Add(this.lblPPLBT);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // pnl210
            // 
            this.pnl210.Controls.Add(this.cmbSPD1);
            this.pnl210.Controls.Add(this.label15);
            this.pnl210.Controls.Add(this.txtCH1);
            this.pnl210.Controls.Add(this.lblSPD1);
            this.pnl210.Controls.Add(this.txtGWID);
            this.pnl210.Controls.Add(this.lblGWID);
            this.pnl210.Controls.Add(this.cmbSPD2);
            this.pnl210.Controls.Add(this.lblSPD2);
            this.pnl210.Controls.Add(this.label10);
            this.pnl210.Controls.Add(this.txtCH2);
            this.pnl210.Controls.Add(this.lblCH2);
            this.pnl210.Controls.Add(this.lblCH1);
            this.pnl210.Controls.Add(this.cmbPNUM);
            this.pnl210.Controls.Add(this.cmbWMODE210);
            this.pnl210.Controls.Add(this.lblPNUM);
            this.pnl210.Controls.Add(this.lblWMODE);
            this.pnl210.Controls.Add(this.rbLG210);
            resources.ApplyResources(this.pnl210, "pnl210");
            this.pnl210.Name = "pnl210";
            // 
            // cmbSPD1
            // 
            this.cmbSPD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSPD1.FormattingEnabled = true;
            this.cmbSPD1.Items.AddRange(new object[] {
            resources.GetString("cmbSPD1.Items"),
            resources.GetString("cmbSPD1.Items1"),
            resources.GetString("cmbSPD1.Items2"),
            resources.GetString("cmbSPD1.Items3"),
            resources.GetString("cmbSPD1.Items4"),
            resources.GetString("cmbSPD1.Items5"),
            resources.GetString("cmbSPD1.Items6"),
            resources.GetString("cmbSPD1.Items7")});
            resources.ApplyResources(this.cmbSPD1, "cmbSPD1");
            this.cmbSPD1.Name = "cmbSPD1";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // txtCH1
            // 
            resources.ApplyResources(this.txtCH1, "txtCH1");
            this.txtCH1.Name = "txtCH1";
            // 
            // lblSPD1
            // 
            resources.ApplyResources(this.lblSPD1, "lblSPD1");
            this.lblSPD1.Name = "lblSPD1";
            // 
            // txtGWID
            // 
            resources.ApplyResources(this.txtGWID, "txtGWID");
            this.txtGWID.Name = "txtGWID";
            // 
            // lblGWID
            // 
            resources.ApplyResources(this.lblGWID, "lblGWID");
            this.lblGWID.Name = "lblGWID";
            // 
            // cmbSPD2
            // 
            this.cmbSPD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSPD2.FormattingEnabled = true;
            this.cmbSPD2.Items.AddRange(new object[] {
            resources.GetString("cmbSPD2.Items"),
            resources.GetString("cmbSPD2.Items1"),
            resources.GetString("cmbSPD2.Items2"),
            resources.GetString("cmbSPD2.Items3"),
            resources.GetString("cmbSPD2.Items4"),
            resources.GetString("cmbSPD2.Items5"),
            resources.GetString("cmbSPD2.Items6"),
            resources.GetString("cmbSPD2.Items7")});
            resources.ApplyResources(this.cmbSPD2, "cmbSPD2");
            this.cmbSPD2.Name = "cmbSPD2";
            // 
            // lblSPD2
            // 
            resources.ApplyResources(this.lblSPD2, "lblSPD2");
            this.lblSPD2.Name = "lblSPD2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtCH2
            // 
            resources.ApplyResources(this.txtCH2, "txtCH2");
            this.txtCH2.Name = "txtCH2";
            // 
            // lblCH2
            // 
            resources.ApplyResources(this.lblCH2, "lblCH2");
            this.lblCH2.Name = "lblCH2";
            // 
            // lblCH1
            // 
            resources.ApplyResources(this.lblCH1, "lblCH1");
            this.lblCH1.Name = "lblCH1";
            // 
            // cmbPNUM
            // 
            this.cmbPNUM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPNUM.FormattingEnabled = true;
            this.cmbPNUM.Items.AddRange(new object[] {
            resources.GetString("cmbPNUM.Items"),
            resources.GetString("cmbPNUM.Items1"),
            resources.GetString("cmbPNUM.Items2")});
            resources.ApplyResources(this.cmbPNUM, "cmbPNUM");
            this.cmbPNUM.Name = "cmbPNUM";
            // 
            // cmbWMODE210
            // 
            this.cmbWMODE210.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWMODE210.FormattingEnabled = true;
            this.cmbWMODE210.Items.AddRange(new object[] {
            resources.GetString("cmbWMODE210.Items"),
            resources.GetString("cmbWMODE210.Items1")});
            resources.ApplyResources(this.cmbWMODE210, "cmbWMODE210");
            this.cmbWMODE210.Name = "cmbWMODE210";
            // 
            // lblPNUM
            // 
            resources.ApplyResources(this.lblPNUM, "lblPNUM");
            this.lblPNUM.Name = "lblPNUM";
            // 
            // lblWMODE
            // 
            resources.ApplyResources(this.lblWMODE, "lblWMODE");
            this.lblWMODE.Name = "lblWMODE";
            // 
            // rbLG210
            // 
            resources.ApplyResources(this.rbLG210, "rbLG210");
            this.rbLG210.Name = "rbLG210";
            this.rbLG210.Tag = "3";
            this.rbLG210.UseVisualStyleBackColor = true;
            this.rbLG210.CheckedChanged += new System.EventHandler(this.rbP2P_CheckedChanged);
            // 
            // pnlp2p
            // 
            this.pnlp2p.Controls.Add(this.label3);
            this.pnlp2p.Controls.Add(this.txtWTM);
            this.pnlp2p.Controls.Add(this.lblWTM);
            this.pnlp2p.Controls.Add(this.label63);
            this.pnlp2p.Controls.Add(this.txtPPDesAddr);
            this.pnlp2p.Controls.Add(this.lblPPDesAddr);
            this.pnlp2p.Controls.Add(this.cmbPPRate);
            this.pnlp2p.Controls.Add(this.lblPPRate);
            this.pnlp2p.Controls.Add(this.label53);
            this.pnlp2p.Controls.Add(this.txtPPRcbCH);
            this.pnlp2p.Controls.Add(this.lblPPRcvCh);
            this.pnlp2p.Controls.Add(this.cmbPMODE);
            this.pnlp2p.Controls.Add(this.lblPPWorkMode);
            this.pnlp2p.Controls.Add(this.cmbTMODE);
            this.pnlp2p.Controls.Add(this.cmbWMODEPP);
            this.pnlp2p.Controls.Add(this.lblMasterSlave);
            this.pnlp2p.Controls.Add(this.lblWMODEPP);
            this.pnlp2p.Controls.Add(this.rbP2P);
            resources.ApplyResources(this.pnlp2p, "pnlp2p");
            this.pnlp2p.Name = "pnlp2p";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtWTM
            // 
            resources.ApplyResources(this.txtWTM, "txtWTM");
            this.txtWTM.Name = "txtWTM";
            // 
            // lblWTM
            // 
            resources.ApplyResources(this.lblWTM, "lblWTM");
            this.lblWTM.Name = "lblWTM";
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
            // cmbPPRate
            // 
            this.cmbPPRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPRate.FormattingEnabled = true;
            this.cmbPPRate.Items.AddRange(new object[] {
            resources.GetString("cmbPPRate.Items"),
            resources.GetString("cmbPPRate.Items1"),
            resources.GetString("cmbPPRate.Items2"),
            resources.GetString("cmbPPRate.Items3"),
            resources.GetString("cmbPPRate.Items4"),
            resources.GetString("cmbPPRate.Items5"),
            resources.GetString("cmbPPRate.Items6"),
            resources.GetString("cmbPPRate.Items7"),
            resources.GetString("cmbPPRate.Items8"),
            resources.GetString("cmbPPRate.Items9"),
            resources.GetString("cmbPPRate.Items10"),
            resources.GetString("cmbPPRate.Items11")});
            resources.ApplyResources(this.cmbPPRate, "cmbPPRate");
            this.cmbPPRate.Name = "cmbPPRate";
            // 
            // lblPPRate
            // 
            resources.ApplyResources(this.lblPPRate, "lblPPRate");
            this.lblPPRate.Name = "lblPPRate";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // txtPPRcbCH
            // 
            resources.ApplyResources(this.txtPPRcbCH, "txtPPRcbCH");
            this.txtPPRcbCH.Name = "txtPPRcbCH";
            // 
            // lblPPRcvCh
            // 
            resources.ApplyResources(this.lblPPRcvCh, "lblPPRcvCh");
            this.lblPPRcvCh.Name = "lblPPRcvCh";
            // 
            // cmbPMODE
            // 
            this.cmbPMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPMODE.FormattingEnabled = true;
            this.cmbPMODE.Items.AddRange(new object[] {
            resources.GetString("cmbPMODE.Items"),
            resources.GetString("cmbPMODE.Items1")});
            resources.ApplyResources(this.cmbPMODE, "cmbPMODE");
            this.cmbPMODE.Name = "cmbPMODE";
            // 
            // lblPPWorkMode
            // 
            resources.ApplyResources(this.lblPPWorkMode, "lblPPWorkMode");
            this.lblPPWorkMode.Name = "lblPPWorkMode";
            // 
            // cmbTMODE
            // 
            this.cmbTMODE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTMODE.FormattingEnabled = true;
            this.cmbTMODE.Items.AddRange(new object[] {
            resources.GetString("cmbTMODE.Items"),
            resources.GetString("cmbTMODE.Items1")});
            resources.ApplyResources(this.cmbTMODE, "cmbTMODE");
            this.cmbTMODE.Name = "cmbTMODE";
            // 
            // cmbWMODEPP
            // 
            this.cmbWMODEPP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWMODEPP.FormattingEnabled = true;
            this.cmbWMODEPP.Items.AddRange(new object[] {
            resources.GetString("cmbWMODEPP.Items"),
            resources.GetString("cmbWMODEPP.Items1"),
            resources.GetString("cmbWMODEPP.Items2")});
            resources.ApplyResources(this.cmbWMODEPP, "cmbWMODEPP");
            this.cmbWMODEPP.Name = "cmbWMODEPP";
            this.cmbWMODEPP.SelectedIndexChanged += new System.EventHandler(this.cmbWMODEPP_SelectedIndexChanged);
            // 
            // lblMasterSlave
            // 
            resources.ApplyResources(this.lblMasterSlave, "lblMasterSlave");
            this.lblMasterSlave.Name = "lblMasterSlave";
            // 
            // lblWMODEPP
            // 
            resources.ApplyResources(this.lblWMODEPP, "lblWMODEPP");
            this.lblWMODEPP.Name = "lblWMODEPP";
            // 
            // rbP2P
            // 
            resources.ApplyResources(this.rbP2P, "rbP2P");
            this.rbP2P.Name = "rbP2P";
            this.rbP2P.Tag = "3";
            this.rbP2P.UseVisualStyleBackColor = true;
            this.rbP2P.CheckedChanged += new System.EventHandler(this.rbP2P_CheckedChanged);
            // 
            // pnl220
            // 
            this.pnl220.Controls.Add(this.cmbSPD);
            this.pnl220.Controls.Add(this.lblSPD);
            this.pnl220.Controls.Add(this.txtAID);
            this.pnl220.Controls.Add(this.lblAID);
            this.pnl220.Controls.Add(this.comboBox10);
            this.pnl220.Controls.Add(this.label17);
            this.pnl220.Controls.Add(this.label18);
            this.pnl220.Controls.Add(this.textBox7);
            this.pnl220.Controls.Add(this.label19);
            this.pnl220.Controls.Add(this.cmbCH220);
            this.pnl220.Controls.Add(this.lblCH220);
            this.pnl220.Controls.Add(this.rbLG220);
            resources.ApplyResources(this.pnl220, "pnl220");
            this.pnl220.Name = "pnl220";
            // 
            // cmbSPD
            // 
            this.cmbSPD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSPD.FormattingEnabled = true;
            this.cmbSPD.Items.AddRange(new object[] {
            resources.GetString("cmbSPD.Items"),
            resources.GetString("cmbSPD.Items1"),
            resources.GetString("cmbSPD.Items2"),
            resources.GetString("cmbSPD.Items3"),
            resources.GetString("cmbSPD.Items4"),
            resources.GetString("cmbSPD.Items5"),
            resources.GetString("cmbSPD.Items6"),
            resources.GetString("cmbSPD.Items7"),
            resources.GetString("cmbSPD.Items8"),
            resources.GetString("cmbSPD.Items9")});
            resources.ApplyResources(this.cmbSPD, "cmbSPD");
            this.cmbSPD.Name = "cmbSPD";
            // 
            // lblSPD
            // 
            resources.ApplyResources(this.lblSPD, "lblSPD");
            this.lblSPD.Name = "lblSPD";
            // 
            // txtAID
            // 
            resources.ApplyResources(this.txtAID, "txtAID");
            this.txtAID.Name = "txtAID";
            // 
            // lblAID
            // 
            resources.ApplyResources(this.lblAID, "lblAID");
            this.lblAID.Name = "lblAID";
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            resources.GetString("comboBox10.Items"),
            resources.GetString("comboBox10.Items1"),
            resources.GetString("comboBox10.Items2"),
            resources.GetString("comboBox10.Items3"),
            resources.GetString("comboBox10.Items4"),
            resources.GetString("comboBox10.Items5"),
            resources.GetString("comboBox10.Items6"),
            resources.GetString("comboBox10.Items7")});
            resources.ApplyResources(this.comboBox10, "comboBox10");
            this.comboBox10.Name = "comboBox10";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // textBox7
            // 
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.Name = "textBox7";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbCH220
            // 
            this.cmbCH220.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCH220.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCH220, "cmbCH220");
            this.cmbCH220.Name = "cmbCH220";
            // 
            // lblCH220
            // 
            resources.ApplyResources(this.lblCH220, "lblCH220");
            this.lblCH220.Name = "lblCH220";
            // 
            // rbLG220
            // 
            resources.ApplyResources(this.rbLG220, "rbLG220");
            this.rbLG220.Name = "rbLG220";
            this.rbLG220.Tag = "3";
            this.rbLG220.UseVisualStyleBackColor = true;
            this.rbLG220.CheckedChanged += new System.EventHandler(this.rbP2P_CheckedChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // txtUARTFT
            // 
            resources.ApplyResources(this.txtUARTFT, "txtUARTFT");
            this.txtUARTFT.Name = "txtUARTFT";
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
            // cmbLBT
            // 
            this.cmbLBT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLBT.FormattingEnabled = true;
            this.cmbLBT.Items.AddRange(new object[] {
            resources.GetString("cmbLBT.Items"),
            resources.GetString("cmbLBT.Items1")});
            resources.ApplyResources(this.cmbLBT, "cmbLBT");
            this.cmbLBT.Name = "cmbLBT";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            // lblPPLBT
            // 
            resources.ApplyResources(this.lblPPLBT, "lblPPLBT");
            this.lblPPLBT.Name = "lblPPLBT";
            // 
            // dgvSCANList
            // 
            this.dgvSCANList.AllowUserToAddRows = false;
            this.dgvSCANList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSCANList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSCANList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSCANList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSCANList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colDevID,
            this.colChannal,
            this.colRate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSCANList.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvSCANList, "dgvSCANList");
            this.dgvSCANList.Name = "dgvSCANList";
            this.dgvSCANList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSCANList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSCANList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvSCANList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvSCANList.RowTemplate.Height = 23;
            this.dgvSCANList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSCANList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSCANList_CellClick);
            // 
            // colNo
            // 
            this.colNo.DataPropertyName = "No";
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.Name = "colNo";
            this.colNo.ReadOnly = true;
            // 
            // colDevID
            // 
            this.colDevID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDevID.DataPropertyName = "DevID";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDevID.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colDevID, "colDevID");
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            // 
            // colChannal
            // 
            this.colChannal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChannal.DataPropertyName = "Channal";
            resources.ApplyResources(this.colChannal, "colChannal");
            this.colChannal.Name = "colChannal";
            this.colChannal.ReadOnly = true;
            // 
            // colRate
            // 
            this.colRate.DataPropertyName = "Rate";
            resources.ApplyResources(this.colRate, "colRate");
            this.colRate.Name = "colRate";
            this.colRate.ReadOnly = true;
            // 
            // frmRemoteSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbNodeInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmRemoteSet";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbNodeInfo.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnl210.ResumeLayout(false);
            this.pnl210.PerformLayout();
            this.pnlp2p.ResumeLayout(false);
            this.pnlp2p.PerformLayout();
            this.pnl220.ResumeLayout(false);
            this.pnl220.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSCANList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbCH;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.ComboBox cmbRate;
        private System.Windows.Forms.Label lblCh;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbSetType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtDevID;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Label lblDevId;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtTimeOutTime;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblTimeOutTime;
        private System.Windows.Forms.GroupBox gbNodeInfo;
        private System.Windows.Forms.DataGridView dgvSCANList;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblPPLBT;
        private System.Windows.Forms.ComboBox cmbPPStop;
        private System.Windows.Forms.ComboBox cmbPPDate;
        private System.Windows.Forms.ComboBox cmbPPCheck;
        private System.Windows.Forms.Label lblPPCDS;
        private System.Windows.Forms.ComboBox cmbPPBaudRate;
        private System.Windows.Forms.Label lblPPBaudRate;
        private System.Windows.Forms.ComboBox cmbPPForCoError;
        private System.Windows.Forms.Label lblPPForCoError;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox txtSCANWORD;
        private System.Windows.Forms.ComboBox cmbLBT;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtUARTFT;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox cmbFlow;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel pnl210;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtCH1;
        private System.Windows.Forms.Label lblSPD1;
        private System.Windows.Forms.TextBox txtGWID;
        private System.Windows.Forms.Label lblGWID;
        private System.Windows.Forms.ComboBox cmbSPD2;
        private System.Windows.Forms.Label lblSPD2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCH2;
        private System.Windows.Forms.Label lblCH2;
        private System.Windows.Forms.Label lblCH1;
        private System.Windows.Forms.ComboBox cmbPNUM;
        private System.Windows.Forms.ComboBox cmbWMODE210;
        private System.Windows.Forms.Label lblPNUM;
        private System.Windows.Forms.Label lblWMODE;
        private System.Windows.Forms.RadioButton rbLG210;
        private System.Windows.Forms.Panel pnl220;
        private System.Windows.Forms.ComboBox cmbSPD;
        private System.Windows.Forms.Label lblSPD;
        private System.Windows.Forms.TextBox txtAID;
        private System.Windows.Forms.Label lblAID;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbCH220;
        private System.Windows.Forms.Label lblCH220;
        private System.Windows.Forms.RadioButton rbLG220;
        private System.Windows.Forms.ComboBox cmbSPD1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlp2p;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWTM;
        private System.Windows.Forms.Label lblWTM;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtPPDesAddr;
        private System.Windows.Forms.Label lblPPDesAddr;
        private System.Windows.Forms.ComboBox cmbPPRate;
        private System.Windows.Forms.Label lblPPRate;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtPPRcbCH;
        private System.Windows.Forms.Label lblPPRcvCh;
        private System.Windows.Forms.ComboBox cmbPMODE;
        private System.Windows.Forms.Label lblPPWorkMode;
        private System.Windows.Forms.ComboBox cmbTMODE;
        private System.Windows.Forms.ComboBox cmbWMODEPP;
        private System.Windows.Forms.Label lblMasterSlave;
        private System.Windows.Forms.Label lblWMODEPP;
        private System.Windows.Forms.RadioButton rbP2P;
    }
}
