namespace BrariFen
{
    partial class FrmSellErrorRecord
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
            this.tsbQuery = new System.Windows.Forms.ToolStripButton();
            this.tsbSolve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMachineNum = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSellMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbSellType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbMoneyQuery = new System.Windows.Forms.ComboBox();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.chkOrderDesc = new System.Windows.Forms.CheckBox();
            this.dgvErrorRecord = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorRecord)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbQuery,
            this.tsbSolve,
            this.toolStripSeparator1,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 27);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbQuery
            // 
            this.tsbQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQuery.Name = "tsbQuery";
            this.tsbQuery.Text = "查询";
            this.tsbQuery.Click += new System.EventHandler(this.tsbQuery_Click);
            // 
            // tsbSolve
            // 
            this.tsbSolve.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSolve.Name = "tsbSolve";
            this.tsbSolve.Text = "读卡处理";
            this.tsbSolve.Click += new System.EventHandler(this.tsbSolve_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Text = "退出";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTime);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPersonNum);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPersonName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCardNum);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbCardLevel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtMachineNum);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbStatus);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbSellMode);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbSellType);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbMoneyQuery);
            this.groupBox1.Controls.Add(this.txtMoney);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cbOrder);
            this.groupBox1.Controls.Add(this.chkOrderDesc);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1000, 118);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Location = new System.Drawing.Point(15, 24);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(80, 16);
            this.chkTime.TabIndex = 0;
            this.chkTime.Text = "消费时间";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(100, 21);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 21);
            this.dtpFrom.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(215, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "至";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(235, 21);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 21);
            this.dtpTo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(370, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "人员编号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(430, 21);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(100, 21);
            this.txtPersonNum.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(550, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "人员姓名";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(610, 21);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(100, 21);
            this.txtPersonName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(730, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "卡号";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(790, 21);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(100, 21);
            this.txtCardNum.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "卡级别";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.Location = new System.Drawing.Point(100, 53);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(110, 21);
            this.cbCardLevel.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(235, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "机器序列号";
            // 
            // txtMachineNum
            // 
            this.txtMachineNum.Location = new System.Drawing.Point(305, 53);
            this.txtMachineNum.Name = "txtMachineNum";
            this.txtMachineNum.Size = new System.Drawing.Size(60, 21);
            this.txtMachineNum.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(370, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "状态";
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Items.AddRange(new object[] {
            "所有",
            "已解决"});
            this.cbStatus.Location = new System.Drawing.Point(430, 53);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(100, 21);
            this.cbStatus.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(550, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "消费模式";
            // 
            // cbSellMode
            // 
            this.cbSellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellMode.Items.AddRange(new object[] {
            "所有",
            "记账",
            "扣款"});
            this.cbSellMode.Location = new System.Drawing.Point(610, 53);
            this.cbSellMode.Name = "cbSellMode";
            this.cbSellMode.Size = new System.Drawing.Size(100, 21);
            this.cbSellMode.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(730, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "消费类型";
            // 
            // cbSellType
            // 
            this.cbSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellType.Items.AddRange(new object[] {
            "所有",
            "机器消费",
            "机器充值",
            "机器取款",
            "机器退款",
            "机器补贴"});
            this.cbSellType.Location = new System.Drawing.Point(790, 53);
            this.cbSellType.Name = "cbSellType";
            this.cbSellType.Size = new System.Drawing.Size(100, 21);
            this.cbSellType.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 89);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "消费金额";
            // 
            // cbMoneyQuery
            // 
            this.cbMoneyQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMoneyQuery.Items.AddRange(new object[] {
            "=",
            "<",
            ">",
            "<=",
            ">=",
            "<>"});
            this.cbMoneyQuery.Location = new System.Drawing.Point(100, 85);
            this.cbMoneyQuery.Name = "cbMoneyQuery";
            this.cbMoneyQuery.Size = new System.Drawing.Size(50, 21);
            this.cbMoneyQuery.TabIndex = 21;
            // 
            // txtMoney
            // 
            this.txtMoney.Location = new System.Drawing.Point(155, 85);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(90, 21);
            this.txtMoney.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(370, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 12);
            this.label11.TabIndex = 23;
            this.label11.Text = "排序";
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.Items.AddRange(new object[] {
            "不排序",
            "消费时间",
            "人员编号",
            "卡号",
            "卡级别",
            "机器序列号",
            "消费金额"});
            this.cbOrder.Location = new System.Drawing.Point(430, 85);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(100, 21);
            this.cbOrder.TabIndex = 24;
            // 
            // chkOrderDesc
            // 
            this.chkOrderDesc.AutoSize = true;
            this.chkOrderDesc.Location = new System.Drawing.Point(550, 87);
            this.chkOrderDesc.Name = "chkOrderDesc";
            this.chkOrderDesc.Size = new System.Drawing.Size(60, 16);
            this.chkOrderDesc.TabIndex = 25;
            this.chkOrderDesc.Text = "降序";

            // 
            // dgvErrorRecord
            // 
            this.dgvErrorRecord.AllowUserToAddRows = false;
            this.dgvErrorRecord.AllowUserToDeleteRows = false;
            this.dgvErrorRecord.AllowUserToResizeRows = false;
            this.dgvErrorRecord.BackgroundColor = System.Drawing.Color.White;
            this.dgvErrorRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvErrorRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvErrorRecord.Name = "dgvErrorRecord";
            this.dgvErrorRecord.ReadOnly = true;
            this.dgvErrorRecord.RowHeadersVisible = false;
            this.dgvErrorRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvErrorRecord.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslCount});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // tsslCount
            // 
            this.tsslCount.Name = "tsslCount";
            this.tsslCount.Text = "";
            // 
            // FrmSellErrorRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.dgvErrorRecord);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmSellErrorRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "异常消费记录处理";
            this.Load += new System.EventHandler(this.FrmSellErrorRecord_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvErrorRecord)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbQuery;
        private System.Windows.Forms.ToolStripButton tsbSolve;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMachineNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSellMode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbSellType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbMoneyQuery;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.CheckBox chkOrderDesc;
        private System.Windows.Forms.DataGridView dgvErrorRecord;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslCount;
    }
}
