namespace BrariFen
{
    partial class FrmSubsidy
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbQuery = new System.Windows.Forms.ToolStripButton();
            this.tsbStatistics = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbObtain = new System.Windows.Forms.ToolStripButton();
            this.tsbSend = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbPublish = new System.Windows.Forms.GroupBox();
            this.dgvPerson = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPersonNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepartment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPublish = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblEdit = new System.Windows.Forms.Label();
            this.btnPublish = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.gbSubsidy = new System.Windows.Forms.GroupBox();
            this.dgvSubsidy = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbPublish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.pnlPublish.SuspendLayout();
            this.gbSubsidy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubsidy)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEdit,
            this.tsbDelete,
            this.toolStripSeparator1,
            this.tsbQuery,
            this.tsbStatistics,
            this.toolStripSeparator2,
            this.tsbObtain,
            this.tsbSend,
            this.tsbClear,
            this.toolStripSeparator3,
            this.tsbRefresh,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 27);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbEdit
            // 
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "删除";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbQuery
            // 
            this.tsbQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQuery.Name = "tsbQuery";
            this.tsbQuery.Text = "补贴明细";
            this.tsbQuery.Click += new System.EventHandler(this.tsbQuery_Click);
            // 
            // tsbStatistics
            // 
            this.tsbStatistics.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStatistics.Name = "tsbStatistics";
            this.tsbStatistics.Text = "补贴统计";
            this.tsbStatistics.Click += new System.EventHandler(this.tsbStatistics_Click);
            // 
            // tsbObtain
            // 
            this.tsbObtain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbObtain.Name = "tsbObtain";
            this.tsbObtain.Text = "领取补贴";
            this.tsbObtain.Click += new System.EventHandler(this.tsbObtain_Click);
            // 
            // tsbSend
            // 
            this.tsbSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSend.Name = "tsbSend";
            this.tsbSend.Text = "发送补贴";
            this.tsbSend.Click += new System.EventHandler(this.tsbSend_Click);
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Text = "清除补贴";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Text = "刷新";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.gbPublish);
            this.splitContainer1.Panel2.Controls.Add(this.gbSubsidy);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 551);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.TabIndex = 1;
            // 
            // gbPublish
            // 
            this.gbPublish.Controls.Add(this.dgvPerson);
            this.gbPublish.Controls.Add(this.pnlPublish);
            this.gbPublish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPublish.Name = "gbPublish";
            this.gbPublish.TabStop = false;
            this.gbPublish.Text = "补贴发布";
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToAddRows = false;
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvPerson.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colPersonNum,
            this.colPersonName,
            this.colDepartment,
            this.colCardNum});
            this.dgvPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPerson.TabIndex = 1;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 40;
            // 
            // colPersonNum
            // 
            this.colPersonNum.HeaderText = "人员编号";
            this.colPersonNum.Name = "colPersonNum";
            this.colPersonNum.ReadOnly = true;
            this.colPersonNum.Width = 80;
            // 
            // colPersonName
            // 
            this.colPersonName.HeaderText = "人员姓名";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.ReadOnly = true;
            this.colPersonName.Width = 80;
            // 
            // colDepartment
            // 
            this.colDepartment.HeaderText = "部门";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.ReadOnly = true;
            this.colDepartment.Width = 80;
            // 
            // colCardNum
            // 
            this.colCardNum.HeaderText = "卡号";
            this.colCardNum.Name = "colCardNum";
            this.colCardNum.ReadOnly = true;
            this.colCardNum.Width = 70;
            // 
            // pnlPublish
            // 
            this.pnlPublish.Controls.Add(this.lblDate);
            this.pnlPublish.Controls.Add(this.dtpDate);
            this.pnlPublish.Controls.Add(this.lblType);
            this.pnlPublish.Controls.Add(this.cbType);
            this.pnlPublish.Controls.Add(this.lblAmount);
            this.pnlPublish.Controls.Add(this.txtAmount);
            this.pnlPublish.Controls.Add(this.lblEdit);
            this.pnlPublish.Controls.Add(this.btnPublish);
            this.pnlPublish.Controls.Add(this.btnSave);
            this.pnlPublish.Controls.Add(this.btnCancel);
            this.pnlPublish.Controls.Add(this.chkAll);
            this.pnlPublish.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublish.Name = "pnlPublish";
            this.pnlPublish.Size = new System.Drawing.Size(374, 150);
            this.pnlPublish.TabIndex = 0;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(10, 12);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "补贴日期";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.CustomFormat = "yyyy-MM-dd";
            this.dtpDate.Location = new System.Drawing.Point(80, 8);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 21);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(10, 42);
            this.lblType.Name = "lblType";
            this.lblType.Text = "补贴类型";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "包月",
            "累加"});
            this.cbType.Location = new System.Drawing.Point(80, 38);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(120, 20);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(10, 72);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "补贴金额";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(80, 68);
            this.txtAmount.MaxLength = 9;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(120, 21);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.ForeColor = System.Drawing.Color.Blue;
            this.lblEdit.Location = new System.Drawing.Point(10, 100);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Visible = false;
            // 
            // btnPublish
            // 
            this.btnPublish.Location = new System.Drawing.Point(220, 6);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Size = new System.Drawing.Size(80, 25);
            this.btnPublish.Text = "发布补贴";
            this.btnPublish.UseVisualStyleBackColor = true;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(220, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 25);
            this.btnSave.Text = "保存修改";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Enabled = false;
            this.btnCancel.Location = new System.Drawing.Point(220, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消修改";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(10, 126);
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "全选";
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // gbSubsidy
            // 
            this.gbSubsidy.Controls.Add(this.dgvSubsidy);
            this.gbSubsidy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSubsidy.Name = "gbSubsidy";
            this.gbSubsidy.TabStop = false;
            this.gbSubsidy.Text = "补贴明细";
            // 
            // dgvSubsidy
            // 
            this.dgvSubsidy.AllowUserToAddRows = false;
            this.dgvSubsidy.AllowUserToDeleteRows = false;
            this.dgvSubsidy.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvSubsidy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSubsidy.MultiSelect = false;
            this.dgvSubsidy.Name = "dgvSubsidy";
            this.dgvSubsidy.ReadOnly = true;
            this.dgvSubsidy.RowHeadersVisible = false;
            this.dgvSubsidy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSubsidy.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTotal});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 2;
            // 
            // tsslTotal
            // 
            this.tsslTotal.Name = "tsslTotal";
            // 
            // FrmSubsidy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmSubsidy";
            this.Text = "补贴管理";
            this.Load += new System.EventHandler(this.FrmSubsidy_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gbPublish.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.pnlPublish.ResumeLayout(false);
            this.pnlPublish.PerformLayout();
            this.gbSubsidy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSubsidy)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbQuery;
        private System.Windows.Forms.ToolStripButton tsbStatistics;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbObtain;
        private System.Windows.Forms.ToolStripButton tsbSend;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gbPublish;
        private System.Windows.Forms.DataGridView dgvPerson;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPersonName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDepartment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNum;
        private System.Windows.Forms.Panel pnlPublish;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Button btnPublish;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.GroupBox gbSubsidy;
        private System.Windows.Forms.DataGridView dgvSubsidy;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslTotal;
    }
}
