namespace LG210_H
{
    partial class frmLogDownLoad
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogDownLoad));
            this.txtDesMACAddr = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressLog = new System.Windows.Forms.ProgressBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLogExport = new System.Windows.Forms.Button();
            this.grpLogChoice = new System.Windows.Forms.GroupBox();
            this.btnLogFileSelect = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.gpGoalChoice = new System.Windows.Forms.GroupBox();
            this.cmbLocalIPAddr = new System.Windows.Forms.ComboBox();
            this.lblLocalIPAddr = new System.Windows.Forms.Label();
            this.lblDesMACAddr = new System.Windows.Forms.Label();
            this.txtDesIPAddr = new System.Windows.Forms.TextBox();
            this.lblDesIPAddr = new System.Windows.Forms.Label();
            this.tmr_TmrOut = new System.Windows.Forms.Timer(this.components);
            this.lblLogDescript = new System.Windows.Forms.Label();
            this.grpLogChoice.SuspendLayout();
            this.gpGoalChoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDesMACAddr
            // 
            resources.ApplyResources(this.txtDesMACAddr, "txtDesMACAddr");
            this.txtDesMACAddr.Name = "txtDesMACAddr";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // progressLog
            // 
            resources.ApplyResources(this.progressLog, "progressLog");
            this.progressLog.Name = "progressLog";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLogExport
            // 
            resources.ApplyResources(this.btnLogExport, "btnLogExport");
            this.btnLogExport.Name = "btnLogExport";
            this.btnLogExport.UseVisualStyleBackColor = true;
            this.btnLogExport.Click += new System.EventHandler(this.btnLogExport_Click);
            // 
            // grpLogChoice
            // 
            this.grpLogChoice.Controls.Add(this.btnLogFileSelect);
            this.grpLogChoice.Controls.Add(this.txtLog);
            resources.ApplyResources(this.grpLogChoice, "grpLogChoice");
            this.grpLogChoice.Name = "grpLogChoice";
            this.grpLogChoice.TabStop = false;
            // 
            // btnLogFileSelect
            // 
            resources.ApplyResources(this.btnLogFileSelect, "btnLogFileSelect");
            this.btnLogFileSelect.Name = "btnLogFileSelect";
            this.btnLogFileSelect.UseVisualStyleBackColor = true;
            this.btnLogFileSelect.Click += new System.EventHandler(this.btnLogFileSelect_Click);
            // 
            // txtLog
            // 
            resources.ApplyResources(this.txtLog, "txtLog");
            this.txtLog.Name = "txtLog";
            // 
            // gpGoalChoice
            // 
            this.gpGoalChoice.Controls.Add(this.cmbLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesIPAddr);
            resources.ApplyResources(this.gpGoalChoice, "gpGoalChoice");
            this.gpGoalChoice.Name = "gpGoalChoice";
            this.gpGoalChoice.TabStop = false;
            // 
            // cmbLocalIPAddr
            // 
            this.cmbLocalIPAddr.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLocalIPAddr, "cmbLocalIPAddr");
            this.cmbLocalIPAddr.Name = "cmbLocalIPAddr";
            this.cmbLocalIPAddr.DropDown += new System.EventHandler(this.cmbLocalIPAddr_DropDown);
            // 
            // lblLocalIPAddr
            // 
            resources.ApplyResources(this.lblLocalIPAddr, "lblLocalIPAddr");
            this.lblLocalIPAddr.Name = "lblLocalIPAddr";
            // 
            // lblDesMACAddr
            // 
            resources.ApplyResources(this.lblDesMACAddr, "lblDesMACAddr");
            this.lblDesMACAddr.Name = "lblDesMACAddr";
            // 
            // txtDesIPAddr
            // 
            resources.ApplyResources(this.txtDesIPAddr, "txtDesIPAddr");
            this.txtDesIPAddr.Name = "txtDesIPAddr";
            // 
            // lblDesIPAddr
            // 
            resources.ApplyResources(this.lblDesIPAddr, "lblDesIPAddr");
            this.lblDesIPAddr.Name = "lblDesIPAddr";
            // 
            // tmr_TmrOut
            // 
            this.tmr_TmrOut.Interval = 10000;
            this.tmr_TmrOut.Tick += new System.EventHandler(this.tmr_TmrOut_Tick);
            // 
            // lblLogDescript
            // 
            resources.ApplyResources(this.lblLogDescript, "lblLogDescript");
            this.lblLogDescript.Name = "lblLogDescript";
            // 
            // frmLogDownLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressLog);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnLogExport);
            this.Controls.Add(this.grpLogChoice);
            this.Controls.Add(this.gpGoalChoice);
            this.Controls.Add(this.lblLogDescript);
            this.Name = "frmLogDownLoad";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLogDownLoad_FormClosed);
            this.Load += new System.EventHandler(this.frmLogDownLoad_Load);
            this.grpLogChoice.ResumeLayout(false);
            this.grpLogChoice.PerformLayout();
            this.gpGoalChoice.ResumeLayout(false);
            this.gpGoalChoice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtDesMACAddr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressLog;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnLogExport;
        private System.Windows.Forms.GroupBox grpLogChoice;
        private System.Windows.Forms.Button btnLogFileSelect;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.GroupBox gpGoalChoice;
        private System.Windows.Forms.ComboBox cmbLocalIPAddr;
        private System.Windows.Forms.Label lblLocalIPAddr;
        private System.Windows.Forms.Label lblDesMACAddr;
        private System.Windows.Forms.TextBox txtDesIPAddr;
        private System.Windows.Forms.Label lblDesIPAddr;
        private System.Windows.Forms.Timer tmr_TmrOut;
        private System.Windows.Forms.Label lblLogDescript;
    }
}
