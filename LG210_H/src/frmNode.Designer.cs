namespace LG210_H
{
    partial class frmNode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvNodeList = new System.Windows.Forms.DataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnlineStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCommTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReOrDiPack = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRssi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSNR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOnlineTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOffLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOfflineNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.chkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNode2Num = new System.Windows.Forms.TextBox();
            this.btnExportData = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNode1Num = new System.Windows.Forms.TextBox();
            this.btnBatchDelete = new System.Windows.Forms.Button();
            this.chbNodeListChannel2 = new System.Windows.Forms.CheckBox();
            this.chbNodeListChannel1 = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeList)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvNodeList);
            this.panel1.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dgvNodeList
            // 
            this.dgvNodeList.AllowUserToAddRows = false;
            this.dgvNodeList.AllowUserToResizeRows = false;
            this.dgvNodeList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 12F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNodeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNodeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNodeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colID,
            this.colRemarks,
            this.colChannel,
            this.colOnlineStatus,
            this.colCommTime,
            this.colReOrDiPack,
            this.colRssi,
            this.colSNR,
            this.colOnlineTime,
            this.colOffLine,
            this.colOfflineNum,
            this.colDelete,
            this.chkSelect});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNodeList.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvNodeList, "dgvNodeList");
            this.dgvNodeList.Name = "dgvNodeList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNodeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNodeList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvNodeList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvNodeList.RowTemplate.Height = 23;
            this.dgvNodeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colIndex.DataPropertyName = "NodeIndex";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIndex.FillWeight = 40F;
            resources.ApplyResources(this.colIndex, "colIndex");
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            // 
            // colID
            // 
            this.colID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colID.DataPropertyName = "NodeID";
            this.colID.FillWeight = 50F;
            resources.ApplyResources(this.colID, "colID");
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            // 
            // colRemarks
            // 
            this.colRemarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRemarks.DataPropertyName = "Remarks";
            resources.ApplyResources(this.colRemarks, "colRemarks");
            this.colRemarks.Name = "colRemarks";
            // 
            // colChannel
            // 
            this.colChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChannel.DataPropertyName = "Channel";
            this.colChannel.FillWeight = 40F;
            resources.ApplyResources(this.colChannel, "colChannel");
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            // 
            // colOnlineStatus
            // 
            this.colOnlineStatus.DataPropertyName = "OnlineStatus";
            resources.ApplyResources(this.colOnlineStatus, "colOnlineStatus");
            this.colOnlineStatus.Name = "colOnlineStatus";
            this.colOnlineStatus.ReadOnly = true;
            // 
            // colCommTime
            // 
            this.colCommTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCommTime.DataPropertyName = "CommuTime";
            resources.ApplyResources(this.colCommTime, "colCommTime");
            this.colCommTime.Name = "colCommTime";
            this.colCommTime.ReadOnly = true;
            // 
            // colReOrDiPack
            // 
            this.colReOrDiPack.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReOrDiPack.DataPropertyName = "RcvNum";
            this.colReOrDiPack.FillWeight = 50F;
            resources.ApplyResources(this.colReOrDiPack, "colReOrDiPack");
            this.colReOrDiPack.Name = "colReOrDiPack";
            this.colReOrDiPack.ReadOnly = true;
            // 
            // colRssi
            // 
            this.colRssi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRssi.DataPropertyName = "Rssi";
            this.colRssi.FillWeight = 80F;
            resources.ApplyResources(this.colRssi, "colRssi");
            this.colRssi.Name = "colRssi";
            this.colRssi.ReadOnly = true;
            // 
            // colSNR
            // 
            this.colSNR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSNR.DataPropertyName = "Snr";
            this.colSNR.FillWeight = 80F;
            resources.ApplyResources(this.colSNR, "colSNR");
            this.colSNR.Name = "colSNR";
            this.colSNR.ReadOnly = true;
            // 
            // colOnlineTime
            // 
            this.colOnlineTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOnlineTime.DataPropertyName = "OnlineTime";
            resources.ApplyResources(this.colOnlineTime, "colOnlineTime");
            this.colOnlineTime.Name = "colOnlineTime";
            this.colOnlineTime.ReadOnly = true;
            // 
            // colOffLine
            // 
            this.colOffLine.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOffLine.DataPropertyName = "OfflineTime";
            resources.ApplyResources(this.colOffLine, "colOffLine");
            this.colOffLine.Name = "colOffLine";
            this.colOffLine.ReadOnly = true;
            // 
            // colOfflineNum
            // 
            this.colOfflineNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOfflineNum.DataPropertyName = "OfflineNum";
            this.colOfflineNum.FillWeight = 50F;
            resources.ApplyResources(this.colOfflineNum, "colOfflineNum");
            this.colOfflineNum.Name = "colOfflineNum";
            this.colOfflineNum.ReadOnly = true;
            // 
            // colDelete
            // 
            resources.ApplyResources(this.colDelete, "colDelete");
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "Delete";
            this.colDelete.UseColumnTextForButtonValue = true;
            // 
            // chkSelect
            // 
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.MenuBar;
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.txtNode2Num);
            this.groupBox4.Controls.Add(this.btnExportData);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.txtNode1Num);
            this.groupBox4.Controls.Add(this.btnBatchDelete);
            this.groupBox4.Controls.Add(this.chbNodeListChannel2);
            this.groupBox4.Controls.Add(this.chbNodeListChannel1);
            this.groupBox4.Controls.Add(this.label66);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtNode2Num
            // 
            resources.ApplyResources(this.txtNode2Num, "txtNode2Num");
            this.txtNode2Num.Name = "txtNode2Num";
            // 
            // btnExportData
            // 
            resources.ApplyResources(this.btnExportData, "btnExportData");
            this.btnExportData.Name = "btnExportData";
            this.btnExportData.UseVisualStyleBackColor = true;
            this.btnExportData.Click += new System.EventHandler(this.btnExportData_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtNode1Num
            // 
            resources.ApplyResources(this.txtNode1Num, "txtNode1Num");
            this.txtNode1Num.Name = "txtNode1Num";
            // 
            // btnBatchDelete
            // 
            resources.ApplyResources(this.btnBatchDelete, "btnBatchDelete");
            this.btnBatchDelete.Name = "btnBatchDelete";
            this.btnBatchDelete.UseVisualStyleBackColor = true;
            this.btnBatchDelete.Click += new System.EventHandler(this.btnBatchDelete_Click);
            // 
            // chbNodeListChannel2
            // 
            resources.ApplyResources(this.chbNodeListChannel2, "chbNodeListChannel2");
            this.chbNodeListChannel2.Checked = true;
            this.chbNodeListChannel2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNodeListChannel2.Name = "chbNodeListChannel2";
            this.chbNodeListChannel2.UseVisualStyleBackColor = true;
            this.chbNodeListChannel2.CheckedChanged += new System.EventHandler(this.chbNodeListChannel1_CheckedChanged);
            // 
            // chbNodeListChannel1
            // 
            resources.ApplyResources(this.chbNodeListChannel1, "chbNodeListChannel1");
            this.chbNodeListChannel1.Checked = true;
            this.chbNodeListChannel1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNodeListChannel1.Name = "chbNodeListChannel1";
            this.chbNodeListChannel1.UseVisualStyleBackColor = true;
            this.chbNodeListChannel1.CheckedChanged += new System.EventHandler(this.chbNodeListChannel1_CheckedChanged);
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmNode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "frmNode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNode_FormClosing);
            this.Load += new System.EventHandler(this.frmNode_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNodeList)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnBatchDelete;
        private System.Windows.Forms.CheckBox chbNodeListChannel2;
        private System.Windows.Forms.CheckBox chbNodeListChannel1;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.DataGridView dgvNodeList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNode1Num;
        private System.Windows.Forms.Button btnExportData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNode2Num;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOnlineStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCommTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReOrDiPack;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRssi;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSNR;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOnlineTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOffLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOfflineNum;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelect;
        private System.Windows.Forms.Timer timer1;
    }
}
