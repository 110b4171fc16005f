namespace BrariFen
{
    partial class FrmChangeAmtStatistics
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
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblPersonNum = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.lblPart = new System.Windows.Forms.Label();
            this.cbbPart = new System.Windows.Forms.ComboBox();
            this.lblCardLevel = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvRecord = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExport,
            this.toolStripSeparator1,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 27);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbExport
            // 
            this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Text = "导出";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chkDate,
            this.dtpFrom,
            this.lblTo,
            this.dtpTo,
            this.lblPersonNum,
            this.txtPersonNum,
            this.lblPersonName,
            this.txtPersonName,
            this.lblCardNum,
            this.txtCardNum,
            this.lblPart,
            this.cbbPart,
            this.lblCardLevel,
            this.cbCardLevel,
            this.btnQuery});
            this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlQuery.Location = new System.Drawing.Point(0, 27);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(900, 68);
            this.pnlQuery.TabIndex = 1;
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(10, 12);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(48, 21);
            this.chkDate.TabIndex = 0;
            this.chkDate.Text = "日期";
            this.chkDate.Checked = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(62, 9);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 21);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(178, 14);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "至";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(197, 9);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 21);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // lblPersonNum
            // 
            this.lblPersonNum.AutoSize = true;
            this.lblPersonNum.Location = new System.Drawing.Point(320, 14);
            this.lblPersonNum.Name = "lblPersonNum";
            this.lblPersonNum.TabIndex = 4;
            this.lblPersonNum.Text = "人员编号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(380, 10);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(90, 21);
            this.txtPersonNum.TabIndex = 5;
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Leave += new System.EventHandler(this.txtPersonNum_Leave);
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Location = new System.Drawing.Point(480, 14);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.TabIndex = 6;
            this.lblPersonName.Text = "姓名";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(515, 10);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(80, 21);
            this.txtPersonName.TabIndex = 7;
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Leave += new System.EventHandler(this.txtPersonName_Leave);
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(605, 14);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.TabIndex = 8;
            this.lblCardNum.Text = "卡号";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(640, 10);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(90, 21);
            this.txtCardNum.TabIndex = 9;
            this.txtCardNum.Leave += new System.EventHandler(this.txtCardNum_Leave);
            // 
            // lblPart
            // 
            this.lblPart.AutoSize = true;
            this.lblPart.Location = new System.Drawing.Point(740, 14);
            this.lblPart.Name = "lblPart";
            this.lblPart.TabIndex = 10;
            this.lblPart.Text = "部门";
            // 
            // cbbPart
            // 
            this.cbbPart.Location = new System.Drawing.Point(775, 10);
            this.cbbPart.Name = "cbbPart";
            this.cbbPart.Size = new System.Drawing.Size(110, 21);
            this.cbbPart.TabIndex = 11;
            this.cbbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblCardLevel
            // 
            this.lblCardLevel.AutoSize = true;
            this.lblCardLevel.Location = new System.Drawing.Point(10, 42);
            this.lblCardLevel.Name = "lblCardLevel";
            this.lblCardLevel.TabIndex = 12;
            this.lblCardLevel.Text = "卡级别";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.Location = new System.Drawing.Point(62, 38);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(80, 21);
            this.cbCardLevel.TabIndex = 13;
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(775, 37);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(110, 25);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgvRecord
            // 
            this.dgvRecord.AllowUserToAddRows = false;
            this.dgvRecord.AllowUserToDeleteRows = false;
            this.dgvRecord.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRecord.MultiSelect = false;
            this.dgvRecord.Name = "dgvRecord";
            this.dgvRecord.ReadOnly = true;
            this.dgvRecord.RowHeadersVisible = false;
            this.dgvRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecord.TabIndex = 2;
            // 
            // FrmChangeAmtStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnQuery;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvRecord);
            this.Controls.Add(this.pnlQuery);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmChangeAmtStatistics";
            this.Load += new System.EventHandler(this.FrmChangeAmtStatistics_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblPersonNum;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label lblPersonName;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label lblPart;
        private System.Windows.Forms.ComboBox cbbPart;
        private System.Windows.Forms.Label lblCardLevel;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvRecord;
    }
}
