namespace BrariFen
{
    partial class FrmTimeSection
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
            this.dgvTime = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartNext = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndNext = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTime)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvTime
            // 
            this.dgvTime.AllowUserToAddRows = false;
            this.dgvTime.AllowUserToDeleteRows = false;
            this.dgvTime.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colStart,
            this.colStartNext,
            this.colEnd,
            this.colEndNext,
            this.colAmount,
            this.colId});
            this.dgvTime.Location = new System.Drawing.Point(12, 12);
            this.dgvTime.MultiSelect = false;
            this.dgvTime.Name = "dgvTime";
            this.dgvTime.RowHeadersVisible = false;
            this.dgvTime.Size = new System.Drawing.Size(536, 290);
            this.dgvTime.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "时段名称";
            this.colName.MaxInputLength = 20;
            this.colName.Name = "colName";
            this.colName.Width = 110;
            // 
            // colStart
            // 
            this.colStart.HeaderText = "开始时间";
            this.colStart.MaxInputLength = 5;
            this.colStart.Name = "colStart";
            this.colStart.Width = 80;
            // 
            // colStartNext
            // 
            this.colStartNext.HeaderText = "开始隔天";
            this.colStartNext.Name = "colStartNext";
            this.colStartNext.Width = 70;
            // 
            // colEnd
            // 
            this.colEnd.HeaderText = "结束时间";
            this.colEnd.MaxInputLength = 5;
            this.colEnd.Name = "colEnd";
            this.colEnd.Width = 80;
            // 
            // colEndNext
            // 
            this.colEndNext.HeaderText = "结束隔天";
            this.colEndNext.Name = "colEndNext";
            this.colEndNext.Width = 70;
            // 
            // colAmount
            // 
            this.colAmount.HeaderText = "固定金额(元)";
            this.colAmount.MaxInputLength = 9;
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 100;
            // 
            // colId
            // 
            this.colId.Name = "colId";
            this.colId.Visible = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(60, 315);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(175, 315);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 28);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(310, 315);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(425, 315);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 28);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmTimeSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(560, 355);
            this.Controls.Add(this.dgvTime);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeSection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "时间段设置";
            this.Load += new System.EventHandler(this.FrmTimeSection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTime)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStart;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStartNext;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEndNext;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
