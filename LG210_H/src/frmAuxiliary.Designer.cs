namespace LG210_H
{
    partial class frmAuxiliary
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
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuxiliary));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbtnInitiativeReport = new System.Windows.Forms.RadioButton();
            this.rdbtnBroadTran = new System.Windows.Forms.RadioButton();
            this.rdbtnSpecNode = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtReportInterval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWakeUP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbChannel1Fec = new System.Windows.Forms.CheckBox();
            this.rdBtnZw = new System.Windows.Forms.RadioButton();
            this.rdBtnNoZW = new System.Windows.Forms.RadioButton();
            this.lbl_ZW_Mode = new System.Windows.Forms.Label();
            this.btnFill = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtReport = new System.Windows.Forms.TextBox();
            this.lblReport = new System.Windows.Forms.Label();
            this.txtOfflineCheck = new System.Windows.Forms.TextBox();
            this.lblOfflineCheck = new System.Windows.Forms.Label();
            this.txtCollectionCycle = new System.Windows.Forms.TextBox();
            this.lblCollectionCycle = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCal = new System.Windows.Forms.Button();
            this.cmbChannel1Speed = new System.Windows.Forms.ComboBox();
            this.lblChannel1Speed = new System.Windows.Forms.Label();
            this.txtDataLen = new System.Windows.Forms.TextBox();
            this.lblDataLen = new System.Windows.Forms.Label();
            this.txtNodeNum = new System.Windows.Forms.TextBox();
            this.lblNodeNum = new System.Windows.Forms.Label();
            this.chbHearted = new System.Windows.Forms.CheckBox();
            this.chbResend = new System.Windows.Forms.CheckBox();
            this.chbNodeLowPower = new System.Windows.Forms.CheckBox();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtReportInterval);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtWakeUP);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chbChannel1Fec);
            this.groupBox1.Controls.Add(this.rdBtnZw);
            this.groupBox1.Controls.Add(this.rdBtnNoZW);
            this.groupBox1.Controls.Add(this.lbl_ZW_Mode);
            this.groupBox1.Controls.Add(this.btnFill);
            this.groupBox1.Controls.Add(this.label52);
            this.groupBox1.Controls.Add(this.label51);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.txtReport);
            this.groupBox1.Controls.Add(this.lblReport);
            this.groupBox1.Controls.Add(this.txtOfflineCheck);
            this.groupBox1.Controls.Add(this.lblOfflineCheck);
            this.groupBox1.Controls.Add(this.txtCollectionCycle);
            this.groupBox1.Controls.Add(this.lblCollectionCycle);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.btnCal);
            this.groupBox1.Controls.Add(this.cmbChannel1Speed);
            this.groupBox1.Controls.Add(this.lblChannel1Speed);
            this.groupBox1.Controls.Add(this.txtDataLen);
            this.groupBox1.Controls.Add(this.lblDataLen);
            this.groupBox1.Controls.Add(this.txtNodeNum);
            this.groupBox1.Controls.Add(this.lblNodeNum);
            this.groupBox1.Controls.Add(this.chbHearted);
            this.groupBox1.Controls.Add(this.chbResend);
            this.groupBox1.Controls.Add(this.chbNodeLowPower);
            this.groupBox1.Controls.Add(this.lblWorkMode);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbtnInitiativeReport);
            this.panel1.Controls.Add(this.rdbtnBroadTran);
            this.panel1.Controls.Add(this.rdbtnSpecNode);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rdbtnInitiativeReport
            // 
            resources.ApplyResources(this.rdbtnInitiativeReport, "rdbtnInitiativeReport");
            this.rdbtnInitiativeReport.Name = "rdbtnInitiativeReport";
            this.rdbtnInitiativeReport.UseVisualStyleBackColor = true;
            this.rdbtnInitiativeReport.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // rdbtnBroadTran
            // 
            resources.ApplyResources(this.rdbtnBroadTran, "rdbtnBroadTran");
            this.rdbtnBroadTran.Name = "rdbtnBroadTran";
            this.rdbtnBroadTran.UseVisualStyleBackColor = true;
            this.rdbtnBroadTran.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // rdbtnSpecNode
            // 
            resources.ApplyResources(this.rdbtnSpecNode, "rdbtnSpecNode");
            this.rdbtnSpecNode.Name = "rdbtnSpecNode";
            this.rdbtnSpecNode.UseVisualStyleBackColor = true;
            this.rdbtnSpecNode.CheckedChanged += new System.EventHandler(this.rdBtn_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtReportInterval
            // 
            resources.ApplyResources(this.txtReportInterval, "txtReportInterval");
            this.txtReportInterval.Name = "txtReportInterval";
            this.txtReportInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeNum_KeyPress);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtWakeUP
            // 
            resources.ApplyResources(this.txtWakeUP, "txtWakeUP");
            this.txtWakeUP.Name = "txtWakeUP";
            this.txtWakeUP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeNum_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // chbChannel1Fec
            // 
            resources.ApplyResources(this.chbChannel1Fec, "chbChannel1Fec");
            this.chbChannel1Fec.Name = "chbChannel1Fec";
            this.chbChannel1Fec.UseVisualStyleBackColor = true;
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
            // btnFill
            // 
            resources.ApplyResources(this.btnFill, "btnFill");
            this.btnFill.Name = "btnFill";
            this.btnFill.UseVisualStyleBackColor = true;
            this.btnFill.Click += new System.EventHandler(this.btnFill_Click);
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
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtReport
            // 
            resources.ApplyResources(this.txtReport, "txtReport");
            this.txtReport.Name = "txtReport";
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
            // 
            // lblOfflineCheck
            // 
            resources.ApplyResources(this.lblOfflineCheck, "lblOfflineCheck");
            this.lblOfflineCheck.Name = "lblOfflineCheck";
            // 
            // txtCollectionCycle
            // 
            resources.ApplyResources(this.txtCollectionCycle, "txtCollectionCycle");
            this.txtCollectionCycle.Name = "txtCollectionCycle";
            // 
            // lblCollectionCycle
            // 
            resources.ApplyResources(this.lblCollectionCycle, "lblCollectionCycle");
            this.lblCollectionCycle.Name = "lblCollectionCycle";
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // btnCal
            // 
            resources.ApplyResources(this.btnCal, "btnCal");
            this.btnCal.Name = "btnCal";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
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
            // lblChannel1Speed
            // 
            resources.ApplyResources(this.lblChannel1Speed, "lblChannel1Speed");
            this.lblChannel1Speed.Name = "lblChannel1Speed";
            // 
            // txtDataLen
            // 
            resources.ApplyResources(this.txtDataLen, "txtDataLen");
            this.txtDataLen.Name = "txtDataLen";
            this.txtDataLen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeNum_KeyPress);
            // 
            // lblDataLen
            // 
            resources.ApplyResources(this.lblDataLen, "lblDataLen");
            this.lblDataLen.Name = "lblDataLen";
            // 
            // txtNodeNum
            // 
            resources.ApplyResources(this.txtNodeNum, "txtNodeNum");
            this.txtNodeNum.Name = "txtNodeNum";
            this.txtNodeNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNodeNum_KeyPress);
            // 
            // lblNodeNum
            // 
            resources.ApplyResources(this.lblNodeNum, "lblNodeNum");
            this.lblNodeNum.Name = "lblNodeNum";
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
            // chbNodeLowPower
            // 
            resources.ApplyResources(this.chbNodeLowPower, "chbNodeLowPower");
            this.chbNodeLowPower.Name = "chbNodeLowPower";
            this.chbNodeLowPower.UseVisualStyleBackColor = true;
            // 
            // lblWorkMode
            // 
            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";
            // 
            // frmAuxiliary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuxiliary";
            this.Load += new System.EventHandler(this.frmAuxiliary_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblWorkMode;
        private System.Windows.Forms.RadioButton rdbtnInitiativeReport;
        private System.Windows.Forms.RadioButton rdbtnSpecNode;
        private System.Windows.Forms.RadioButton rdbtnBroadTran;
        private System.Windows.Forms.CheckBox chbHearted;
        private System.Windows.Forms.CheckBox chbResend;
        private System.Windows.Forms.CheckBox chbNodeLowPower;
        private System.Windows.Forms.Label lblNodeNum;
        private System.Windows.Forms.TextBox txtNodeNum;
        private System.Windows.Forms.TextBox txtDataLen;
        private System.Windows.Forms.Label lblDataLen;
        private System.Windows.Forms.ComboBox cmbChannel1Speed;
        private System.Windows.Forms.Label lblChannel1Speed;
        private System.Windows.Forms.Button btnCal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtReport;
        private System.Windows.Forms.Label lblReport;
        private System.Windows.Forms.TextBox txtOfflineCheck;
        private System.Windows.Forms.Label lblOfflineCheck;
        private System.Windows.Forms.TextBox txtCollectionCycle;
        private System.Windows.Forms.Label lblCollectionCycle;
        private System.Windows.Forms.Button btnFill;
        private System.Windows.Forms.RadioButton rdBtnZw;
        private System.Windows.Forms.RadioButton rdBtnNoZW;
        private System.Windows.Forms.Label lbl_ZW_Mode;
        private System.Windows.Forms.CheckBox chbChannel1Fec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWakeUP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtReportInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
    }
}
