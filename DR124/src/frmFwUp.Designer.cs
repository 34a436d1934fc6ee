namespace DR124
{
    partial class frmFwUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFwUp));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnStartFwUp = new System.Windows.Forms.Button();
            this.btnBinSelet = new System.Windows.Forms.Button();
            this.txtBinPath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Port = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTxtLog = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toStatusLblFu = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnStartFwUp);
            this.groupBox1.Controls.Add(this.btnBinSelet);
            this.groupBox1.Controls.Add(this.txtBinPath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_Port);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnStartFwUp
            // 
            resources.ApplyResources(this.btnStartFwUp, "btnStartFwUp");
            this.btnStartFwUp.Name = "btnStartFwUp";
            this.btnStartFwUp.UseVisualStyleBackColor = true;
            this.btnStartFwUp.Click += new System.EventHandler(this.btnStartFwUp_Click);
            // 
            // btnBinSelet
            // 
            resources.ApplyResources(this.btnBinSelet, "btnBinSelet");
            this.btnBinSelet.Name = "btnBinSelet";
            this.btnBinSelet.UseVisualStyleBackColor = true;
            this.btnBinSelet.Click += new System.EventHandler(this.btnBinSelet_Click);
            // 
            // txtBinPath
            // 
            resources.ApplyResources(this.txtBinPath, "txtBinPath");
            this.txtBinPath.Name = "txtBinPath";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmb_Port
            // 
            this.cmb_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmb_Port, "cmb_Port");
            this.cmb_Port.FormattingEnabled = true;
            this.cmb_Port.Name = "cmb_Port";
            this.cmb_Port.DropDown += new System.EventHandler(this.cmb_Port_DropDown);
            this.cmb_Port.SelectedIndexChanged += new System.EventHandler(this.cmb_Port_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // richTxtLog
            // 
            resources.ApplyResources(this.richTxtLog, "richTxtLog");
            this.richTxtLog.Name = "richTxtLog";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toStatusLblFu});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toStatusLblFu
            // 
            resources.ApplyResources(this.toStatusLblFu, "toStatusLblFu");
            this.toStatusLblFu.Name = "toStatusLblFu";
            // 
            // frmFwUp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.richTxtLog);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFwUp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFwUp_FormClosing);
            this.Load += new System.EventHandler(this.frmFwUp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox richTxtLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Port;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBinPath;
        private System.Windows.Forms.Button btnBinSelet;
        private System.Windows.Forms.Button btnStartFwUp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toStatusLblFu;
    }
}
