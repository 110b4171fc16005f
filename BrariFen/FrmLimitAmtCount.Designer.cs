namespace BrariFen
{
    partial class FrmLimitAmtCount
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
            this.chkLimit = new System.Windows.Forms.CheckBox();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.dgvLimit = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLimit
            // 
            this.chkLimit.AutoSize = true;
            this.chkLimit.Location = new System.Drawing.Point(15, 12);
            this.chkLimit.Name = "chkLimit";
            this.chkLimit.TabIndex = 0;
            this.chkLimit.Text = "启用限额限次";
            // 
            // rbTime
            // 
            this.rbTime.AutoSize = true;
            this.rbTime.Location = new System.Drawing.Point(15, 42);
            this.rbTime.Name = "rbTime";
            this.rbTime.TabIndex = 1;
            this.rbTime.Text = "按时间段限制";
            // 
            // rbDay
            // 
            this.rbDay.AutoSize = true;
            this.rbDay.Location = new System.Drawing.Point(150, 42);
            this.rbDay.Name = "rbDay";
            this.rbDay.TabIndex = 2;
            this.rbDay.Text = "按全天限制";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 76);
            this.label1.Name = "label1";
            this.label1.Text = "卡片级别";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.Location = new System.Drawing.Point(85, 72);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(120, 20);
            this.cbCardLevel.TabIndex = 3;
            this.cbCardLevel.SelectedIndexChanged += new System.EventHandler(this.cbCardLevel_SelectedIndexChanged);
            // 
            // dgvLimit
            // 
            this.dgvLimit.AllowUserToAddRows = false;
            this.dgvLimit.AllowUserToDeleteRows = false;
            this.dgvLimit.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvLimit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colTime,
            this.colAmt,
            this.colCount});
            this.dgvLimit.Location = new System.Drawing.Point(15, 105);
            this.dgvLimit.MultiSelect = false;
            this.dgvLimit.Name = "dgvLimit";
            this.dgvLimit.RowHeadersVisible = false;
            this.dgvLimit.Size = new System.Drawing.Size(400, 270);
            this.dgvLimit.TabIndex = 4;
            this.dgvLimit.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLimit_CellEndEdit);
            // 
            // colName
            // 
            this.colName.HeaderText = "时间段";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 100;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 100;
            // 
            // colAmt
            // 
            this.colAmt.HeaderText = "限额(元)";
            this.colAmt.MaxInputLength = 9;
            this.colAmt.Name = "colAmt";
            this.colAmt.Width = 100;
            // 
            // colCount
            // 
            this.colCount.HeaderText = "限次";
            this.colCount.MaxInputLength = 3;
            this.colCount.Name = "colCount";
            this.colCount.Width = 80;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(100, 387);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(255, 387);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 28);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmLimitAmtCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(430, 427);
            this.Controls.Add(this.chkLimit);
            this.Controls.Add(this.rbTime);
            this.Controls.Add(this.rbDay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.dgvLimit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLimitAmtCount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "限额限次";
            this.Load += new System.EventHandler(this.FrmLimitAmtCount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkLimit;
        private System.Windows.Forms.RadioButton rbTime;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.DataGridView dgvLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
    }
}
