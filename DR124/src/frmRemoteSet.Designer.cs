namespace DR124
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
            this.txtTimeOutTime = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblTimeOutTime = new System.Windows.Forms.Label();
            this.cmbSetType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbNodeInfo = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblFun = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rdbtnPPSlave = new System.Windows.Forms.RadioButton();
            this.rdbtnPPMaster = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtPPDesAddr = new System.Windows.Forms.TextBox();
            this.lblPPDesAddr = new System.Windows.Forms.Label();
            this.lblMasterSlave = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.rdbtnbroadcast = new System.Windows.Forms.RadioButton();
            this.rdbtnPPMasterSlave = new System.Windows.Forms.RadioButton();
            this.rdbtnPPTran = new System.Windows.Forms.RadioButton();
            this.rdbtnPPFixPoint = new System.Windows.Forms.RadioButton();
            this.cmbPPPower = new System.Windows.Forms.ComboBox();
            this.lblPPPower = new System.Windows.Forms.Label();
            this.cmbPPRcbCH = new System.Windows.Forms.TextBox();
            this.lblPPRcvCh = new System.Windows.Forms.Label();
            this.cmbPPForCoError = new System.Windows.Forms.ComboBox();
            this.lblPPForCoError = new System.Windows.Forms.Label();
            this.cmbPPRate = new System.Windows.Forms.ComboBox();
            this.lblPPRate = new System.Windows.Forms.Label();
            this.rdbtnPPWU = new System.Windows.Forms.RadioButton();
            this.rdbtnPPRUN = new System.Windows.Forms.RadioButton();
            this.lblPPWorkMode = new System.Windows.Forms.Label();
            this.cmbPPStop = new System.Windows.Forms.ComboBox();
            this.cmbPPDate = new System.Windows.Forms.ComboBox();
            this.cmbPPCheck = new System.Windows.Forms.ComboBox();
            this.lblPPCDS = new System.Windows.Forms.Label();
            this.cmbPPBaudRate = new System.Windows.Forms.ComboBox();
            this.lblPPBaudRate = new System.Windows.Forms.Label();
            this.lblPPLBT = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.rdbtnPPLBTOpen = new System.Windows.Forms.RadioButton();
            this.rdbtnPPLBTClose = new System.Windows.Forms.RadioButton();
            this.txtFwVer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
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
            this.panel3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSCANList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox1.Controls.Add(this.cmbCH);
            this.groupBox1.Controls.Add(this.lblRate);
            this.groupBox1.Controls.Add(this.cmbRate);
            this.groupBox1.Controls.Add(this.lblCh);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbCH
            // 
            resources.ApplyResources(this.cmbCH, "cmbCH");
            this.cmbCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCH.FormattingEnabled = true;
            this.cmbCH.Name = "cmbCH";
            // 
            // lblRate
            // 
            resources.ApplyResources(this.lblRate, "lblRate");
            this.lblRate.Name = "lblRate";
            // 
            // cmbRate
            // 
            resources.ApplyResources(this.cmbRate, "cmbRate");
            this.cmbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRate.FormattingEnabled = true;
            this.cmbRate.Name = "cmbRate";
            // 
            // lblCh
            // 
            resources.ApplyResources(this.lblCh, "lblCh");
            this.lblCh.Name = "lblCh";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.cmbSetType);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.txtDevID);
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Controls.Add(this.lblDevId);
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
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.txtTimeOutTime);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.lblTimeOutTime);
            this.panel2.Name = "panel2";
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
            resources.ApplyResources(this.cmbSetType, "cmbSetType");
            this.cmbSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSetType.FormattingEnabled = true;
            this.cmbSetType.Items.AddRange(new object[] {
            resources.GetString("cmbSetType.Items"),
            resources.GetString("cmbSetType.Items1")});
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
            resources.ApplyResources(this.gbNodeInfo, "gbNodeInfo");
            this.gbNodeInfo.BackColor = System.Drawing.SystemColors.MenuBar;
            this.gbNodeInfo.Controls.Add(this.groupBox3);
            this.gbNodeInfo.Controls.Add(this.dgvSCANList);
            this.gbNodeInfo.Name = "gbNodeInfo";
            this.gbNodeInfo.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lblFun);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.label53);
            this.groupBox3.Controls.Add(this.label63);
            this.groupBox3.Controls.Add(this.txtPPDesAddr);
            this.groupBox3.Controls.Add(this.lblPPDesAddr);
            this.groupBox3.Controls.Add(this.lblMasterSlave);
            this.groupBox3.Controls.Add(this.panel9);
            this.groupBox3.Controls.Add(this.cmbPPPower);
            this.groupBox3.Controls.Add(this.lblPPPower);
            this.groupBox3.Controls.Add(this.cmbPPRcbCH);
            this.groupBox3.Controls.Add(this.lblPPRcvCh);
            this.groupBox3.Controls.Add(this.cmbPPForCoError);
            this.groupBox3.Controls.Add(this.lblPPForCoError);
            this.groupBox3.Controls.Add(this.cmbPPRate);
            this.groupBox3.Controls.Add(this.lblPPRate);
            this.groupBox3.Controls.Add(this.rdbtnPPWU);
            this.groupBox3.Controls.Add(this.rdbtnPPRUN);
            this.groupBox3.Controls.Add(this.lblPPWorkMode);
            this.groupBox3.Controls.Add(this.cmbPPStop);
            this.groupBox3.Controls.Add(this.cmbPPDate);
            this.groupBox3.Controls.Add(this.cmbPPCheck);
            this.groupBox3.Controls.Add(this.lblPPCDS);
            this.groupBox3.Controls.Add(this.cmbPPBaudRate);
            this.groupBox3.Controls.Add(this.lblPPBaudRate);
            this.groupBox3.Controls.Add(this.lblPPLBT);
            this.groupBox3.Controls.Add(this.panel11);
            this.groupBox3.Controls.Add(this.txtFwVer);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblFun
            // 
            resources.ApplyResources(this.lblFun, "lblFun");
            this.lblFun.Name = "lblFun";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.rdbtnPPSlave);
            this.panel3.Controls.Add(this.rdbtnPPMaster);
            this.panel3.Name = "panel3";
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
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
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
            // lblMasterSlave
            // 
            resources.ApplyResources(this.lblMasterSlave, "lblMasterSlave");
            this.lblMasterSlave.Name = "lblMasterSlave";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.rdbtnbroadcast);
            this.panel9.Controls.Add(this.rdbtnPPMasterSlave);
            this.panel9.Controls.Add(this.rdbtnPPTran);
            this.panel9.Controls.Add(this.rdbtnPPFixPoint);
            this.panel9.Name = "panel9";
            // 
            // rdbtnbroadcast
            // 
            resources.ApplyResources(this.rdbtnbroadcast, "rdbtnbroadcast");
            this.rdbtnbroadcast.Name = "rdbtnbroadcast";
            this.rdbtnbroadcast.UseVisualStyleBackColor = true;
            this.rdbtnbroadcast.CheckedChanged += new System.EventHandler(this.rdbtnPPFixPoint_CheckedChanged);
            // 
            // rdbtnPPMasterSlave
            // 
            resources.ApplyResources(this.rdbtnPPMasterSlave, "rdbtnPPMasterSlave");
            this.rdbtnPPMasterSlave.Name = "rdbtnPPMasterSlave";
            this.rdbtnPPMasterSlave.UseVisualStyleBackColor = true;
            this.rdbtnPPMasterSlave.CheckedChanged += new System.EventHandler(this.rdbtnPPFixPoint_CheckedChanged);
            // 
            // rdbtnPPTran
            // 
            resources.ApplyResources(this.rdbtnPPTran, "rdbtnPPTran");
            this.rdbtnPPTran.Name = "rdbtnPPTran";
            this.rdbtnPPTran.UseVisualStyleBackColor = true;
            this.rdbtnPPTran.CheckedChanged += new System.EventHandler(this.rdbtnPPFixPoint_CheckedChanged);
            // 
            // rdbtnPPFixPoint
            // 
            resources.ApplyResources(this.rdbtnPPFixPoint, "rdbtnPPFixPoint");
            this.rdbtnPPFixPoint.Name = "rdbtnPPFixPoint";
            this.rdbtnPPFixPoint.UseVisualStyleBackColor = true;
            this.rdbtnPPFixPoint.CheckedChanged += new System.EventHandler(this.rdbtnPPFixPoint_CheckedChanged);
            // 
            // cmbPPPower
            // 
            resources.ApplyResources(this.cmbPPPower, "cmbPPPower");
            this.cmbPPPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPPower.FormattingEnabled = true;
            this.cmbPPPower.Name = "cmbPPPower";
            // 
            // lblPPPower
            // 
            resources.ApplyResources(this.lblPPPower, "lblPPPower");
            this.lblPPPower.Name = "lblPPPower";
            // 
            // cmbPPRcbCH
            // 
            resources.ApplyResources(this.cmbPPRcbCH, "cmbPPRcbCH");
            this.cmbPPRcbCH.Name = "cmbPPRcbCH";
            // 
            // lblPPRcvCh
            // 
            resources.ApplyResources(this.lblPPRcvCh, "lblPPRcvCh");
            this.lblPPRcvCh.Name = "lblPPRcvCh";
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
            // 
            // lblPPForCoError
            // 
            resources.ApplyResources(this.lblPPForCoError, "lblPPForCoError");
            this.lblPPForCoError.Name = "lblPPForCoError";
            // 
            // cmbPPRate
            // 
            resources.ApplyResources(this.cmbPPRate, "cmbPPRate");
            this.cmbPPRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPRate.FormattingEnabled = true;
            this.cmbPPRate.Name = "cmbPPRate";
            // 
            // lblPPRate
            // 
            resources.ApplyResources(this.lblPPRate, "lblPPRate");
            this.lblPPRate.Name = "lblPPRate";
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
            // cmbPPStop
            // 
            resources.ApplyResources(this.cmbPPStop, "cmbPPStop");
            this.cmbPPStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPPStop.FormattingEnabled = true;
            this.cmbPPStop.Items.AddRange(new object[] {
            resources.GetString("cmbPPStop.Items"),
            resources.GetString("cmbPPStop.Items1")});
            this.cmbPPStop.Name = "cmbPPStop";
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
            // 
            // lblPPCDS
            // 
            resources.ApplyResources(this.lblPPCDS, "lblPPCDS");
            this.lblPPCDS.Name = "lblPPCDS";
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
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.rdbtnPPLBTOpen);
            this.panel11.Controls.Add(this.rdbtnPPLBTClose);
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
            // txtFwVer
            // 
            resources.ApplyResources(this.txtFwVer, "txtFwVer");
            this.txtFwVer.Name = "txtFwVer";
            this.txtFwVer.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dgvSCANList
            // 
            resources.ApplyResources(this.dgvSCANList, "dgvSCANList");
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
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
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
        private System.Windows.Forms.TextBox txtFwVer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPPLBT;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton rdbtnPPLBTOpen;
        private System.Windows.Forms.RadioButton rdbtnPPLBTClose;
        private System.Windows.Forms.ComboBox cmbPPStop;
        private System.Windows.Forms.ComboBox cmbPPDate;
        private System.Windows.Forms.ComboBox cmbPPCheck;
        private System.Windows.Forms.Label lblPPCDS;
        private System.Windows.Forms.ComboBox cmbPPBaudRate;
        private System.Windows.Forms.Label lblPPBaudRate;
        private System.Windows.Forms.ComboBox cmbPPForCoError;
        private System.Windows.Forms.Label lblPPForCoError;
        private System.Windows.Forms.ComboBox cmbPPRate;
        private System.Windows.Forms.Label lblPPRate;
        private System.Windows.Forms.RadioButton rdbtnPPWU;
        private System.Windows.Forms.RadioButton rdbtnPPRUN;
        private System.Windows.Forms.Label lblPPWorkMode;
        private System.Windows.Forms.TextBox cmbPPRcbCH;
        private System.Windows.Forms.Label lblPPRcvCh;
        private System.Windows.Forms.ComboBox cmbPPPower;
        private System.Windows.Forms.Label lblPPPower;
        private System.Windows.Forms.Label lblFun;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton rdbtnbroadcast;
        private System.Windows.Forms.RadioButton rdbtnPPMasterSlave;
        private System.Windows.Forms.RadioButton rdbtnPPTran;
        private System.Windows.Forms.RadioButton rdbtnPPFixPoint;
        private System.Windows.Forms.Label lblMasterSlave;
        private System.Windows.Forms.RadioButton rdbtnPPSlave;
        private System.Windows.Forms.RadioButton rdbtnPPMaster;
        private System.Windows.Forms.TextBox txtPPDesAddr;
        private System.Windows.Forms.Label lblPPDesAddr;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRate;
    }
}
