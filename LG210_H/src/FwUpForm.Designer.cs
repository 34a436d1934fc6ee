namespace LG210_H
{
    partial class FwUpForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FwUpForm));
            this.label1 = new System.Windows.Forms.Label();
            this.progressFwUp = new System.Windows.Forms.ProgressBar();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFwUp = new System.Windows.Forms.Button();
            this.grpFwChoice = new System.Windows.Forms.GroupBox();
            this.btnFwFileSelect = new System.Windows.Forms.Button();
            this.txtFw = new System.Windows.Forms.TextBox();
            this.gpGoalChoice = new System.Windows.Forms.GroupBox();
            this.cmbLocalIPAddr = new System.Windows.Forms.ComboBox();
            this.lblLocalIPAddr = new System.Windows.Forms.Label();
            this.txtDesMACAddr = new System.Windows.Forms.TextBox();
            this.lblDesMACAddr = new System.Windows.Forms.Label();
            this.txtDesIPAddr = new System.Windows.Forms.TextBox();
            this.lblDesIPAddr = new System.Windows.Forms.Label();
            this.tmr_TmrOut = new System.Windows.Forms.Timer(this.components);
            this.lblFwDescript = new System.Windows.Forms.Label();
            this.grpFwChoice.SuspendLayout();
            this.gpGoalChoice.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // progressFwUp
            // 
            resources.ApplyResources(this.progressFwUp, "progressFwUp");
            this.progressFwUp.Name = "progressFwUp";
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFwUp
            // 
            resources.ApplyResources(this.btnFwUp, "btnFwUp");
            this.btnFwUp.Name = "btnFwUp";
            this.btnFwUp.UseVisualStyleBackColor = true;
            this.btnFwUp.Click += new System.EventHandler(this.btnFwUp_Click);
            // 
            // grpFwChoice
            // 
            resources.ApplyResources(this.grpFwChoice, "grpFwChoice");
            this.grpFwChoice.Controls.Add(this.btnFwFileSelect);
            this.grpFwChoice.Controls.Add(this.txtFw);
            this.grpFwChoice.Name = "grpFwChoice";
            this.grpFwChoice.TabStop = false;
            // 
            // btnFwFileSelect
            // 
            resources.ApplyResources(this.btnFwFileSelect, "btnFwFileSelect");
            this.btnFwFileSelect.Name = "btnFwFileSelect";
            this.btnFwFileSelect.UseVisualStyleBackColor = true;
            this.btnFwFileSelect.Click += new System.EventHandler(this.btnFw_Click);
            // 
            // txtFw
            // 
            resources.ApplyResources(this.txtFw, "txtFw");
            this.txtFw.Name = "txtFw";
            // 
            // gpGoalChoice
            // 
            resources.ApplyResources(this.gpGoalChoice, "gpGoalChoice");
            this.gpGoalChoice.Controls.Add(this.cmbLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblLocalIPAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesMACAddr);
            this.gpGoalChoice.Controls.Add(this.txtDesIPAddr);
            this.gpGoalChoice.Controls.Add(this.lblDesIPAddr);
            this.gpGoalChoice.Name = "gpGoalChoice";
            this.gpGoalChoice.TabStop = false;
            // 
            // cmbLocalIPAddr
            // 
            resources.ApplyResources(this.cmbLocalIPAddr, "cmbLocalIPAddr");
            this.cmbLocalIPAddr.FormattingEnabled = true;
            this.cmbLocalIPAddr.Name = "cmbLocalIPAddr";
            this.cmbLocalIPAddr.DropDown += new System.EventHandler(this.cmbLocalIPAddr_DropDown);
            // 
            // lblLocalIPAddr
            // 
            resources.ApplyResources(this.lblLocalIPAddr, "lblLocalIPAddr");
            this.lblLocalIPAddr.Name = "lblLocalIPAddr";
            // 
            // txtDesMACAddr
            // 
            resources.ApplyResources(this.txtDesMACAddr, "txtDesMACAddr");
            this.txtDesMACAddr.Name = "txtDesMACAddr";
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
            // lblFwDescript
            // 
            resources.ApplyResources(this.lblFwDescript, "lblFwDescript");
            this.lblFwDescript.Name = "lblFwDescript";
            // 
            // FwUpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblFwDescript);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressFwUp);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnFwUp);
            this.Controls.Add(this.grpFwChoice);
            this.Controls.Add(this.gpGoalChoice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FwUpForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FwUpForm_FormClosed);
            this.Load += new System.EventHandler(this.FwUpForm_Load);
            this.grpFwChoice.ResumeLayout(false);
            this.grpFwChoice.PerformLayout();
            this.gpGoalChoice.ResumeLayout(false);
            this.gpGoalChoice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressFwUp;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFwUp;
        private System.Windows.Forms.GroupBox grpFwChoice;
        private System.Windows.Forms.Button btnFwFileSelect;
        private System.Windows.Forms.TextBox txtFw;
        private System.Windows.Forms.GroupBox gpGoalChoice;
        private System.Windows.Forms.ComboBox cmbLocalIPAddr;
        private System.Windows.Forms.Label lblLocalIPAddr;
        private System.Windows.Forms.TextBox txtDesMACAddr;
        private System.Windows.Forms.Label lblDesMACAddr;
        private System.Windows.Forms.TextBox txtDesIPAddr;
        private System.Windows.Forms.Label lblDesIPAddr;
        private System.Windows.Forms.Timer tmr_TmrOut;
        private System.Windows.Forms.Label lblFwDescript;
    }
}
