namespace BrariFen
{
    partial class FrmQueryAccount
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDepartment = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCardCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.chkOpenTime = new System.Windows.Forms.CheckBox();
            this.dtpOpenFrom = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpOpenTo = new System.Windows.Forms.DateTimePicker();
            this.chkDestroyTime = new System.Windows.Forms.CheckBox();
            this.dtpDestroyFrom = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpDestroyTo = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.chkAsc = new System.Windows.Forms.CheckBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 人员编号 / 人员姓名
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "人员编号";
            this.txtPersonNum.Location = new System.Drawing.Point(90, 20);
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(140, 21);
            this.txtPersonNum.TabIndex = 0;
            this.txtPersonNum.Leave += new System.EventHandler(this.txtPersonNum_Leave);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 23);
            this.label2.Name = "label2";
            this.label2.Text = "人员姓名";
            this.txtPersonName.Location = new System.Drawing.Point(330, 20);
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(140, 21);
            this.txtPersonName.TabIndex = 1;
            this.txtPersonName.Leave += new System.EventHandler(this.txtPersonName_Leave);
            // 
            // 人员部门 / 人员卡号
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 58);
            this.label3.Name = "label3";
            this.label3.Text = "人员部门";
            this.cbDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartment.Location = new System.Drawing.Point(90, 55);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Size = new System.Drawing.Size(140, 20);
            this.cbDepartment.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 58);
            this.label4.Name = "label4";
            this.label4.Text = "人员卡号";
            this.txtCardNum.Location = new System.Drawing.Point(330, 55);
            this.txtCardNum.MaxLength = 10;
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(140, 21);
            this.txtCardNum.TabIndex = 3;
            // 
            // 卡号编码 / 卡级别
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 93);
            this.label5.Name = "label5";
            this.label5.Text = "卡号编码";
            this.txtCardCode.Location = new System.Drawing.Point(90, 90);
            this.txtCardCode.MaxLength = 10;
            this.txtCardCode.Name = "txtCardCode";
            this.txtCardCode.Size = new System.Drawing.Size(140, 21);
            this.txtCardCode.TabIndex = 4;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 93);
            this.label6.Name = "label6";
            this.label6.Text = "卡级别";
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.Location = new System.Drawing.Point(330, 90);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(140, 20);
            this.cbCardLevel.TabIndex = 5;
            // 
            // 卡状态
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 128);
            this.label7.Name = "label7";
            this.label7.Text = "卡状态";
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Location = new System.Drawing.Point(90, 125);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(140, 20);
            this.cbStatus.TabIndex = 6;
            // 
            // 开户时间
            // 
            this.chkOpenTime.AutoSize = true;
            this.chkOpenTime.Location = new System.Drawing.Point(20, 162);
            this.chkOpenTime.Name = "chkOpenTime";
            this.chkOpenTime.TabIndex = 7;
            this.chkOpenTime.Text = "开户时间";
            this.chkOpenTime.UseVisualStyleBackColor = true;
            this.chkOpenTime.CheckedChanged += new System.EventHandler(this.chkOpenTime_CheckedChanged);
            this.dtpOpenFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOpenFrom.Location = new System.Drawing.Point(110, 160);
            this.dtpOpenFrom.Name = "dtpOpenFrom";
            this.dtpOpenFrom.Size = new System.Drawing.Size(150, 21);
            this.dtpOpenFrom.TabIndex = 8;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(280, 164);
            this.label8.Name = "label8";
            this.label8.Text = "至";
            this.dtpOpenTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOpenTo.Location = new System.Drawing.Point(320, 160);
            this.dtpOpenTo.Name = "dtpOpenTo";
            this.dtpOpenTo.Size = new System.Drawing.Size(150, 21);
            this.dtpOpenTo.TabIndex = 9;
            // 
            // 销户时间
            // 
            this.chkDestroyTime.AutoSize = true;
            this.chkDestroyTime.Location = new System.Drawing.Point(20, 197);
            this.chkDestroyTime.Name = "chkDestroyTime";
            this.chkDestroyTime.TabIndex = 10;
            this.chkDestroyTime.Text = "销户时间";
            this.chkDestroyTime.UseVisualStyleBackColor = true;
            this.chkDestroyTime.CheckedChanged += new System.EventHandler(this.chkDestroyTime_CheckedChanged);
            this.dtpDestroyFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDestroyFrom.Location = new System.Drawing.Point(110, 195);
            this.dtpDestroyFrom.Name = "dtpDestroyFrom";
            this.dtpDestroyFrom.Size = new System.Drawing.Size(150, 21);
            this.dtpDestroyFrom.TabIndex = 11;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(280, 199);
            this.label9.Name = "label9";
            this.label9.Text = "至";
            this.dtpDestroyTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDestroyTo.Location = new System.Drawing.Point(320, 195);
            this.dtpDestroyTo.Name = "dtpDestroyTo";
            this.dtpDestroyTo.Size = new System.Drawing.Size(150, 21);
            this.dtpDestroyTo.TabIndex = 12;
            // 
            // 排序
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 233);
            this.label10.Name = "label10";
            this.label10.Text = "排序方式";
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.Items.AddRange(new object[] {
            "不排序",
            "人员编号",
            "人员卡号",
            "卡级别",
            "卡状态",
            "开户时间",
            "销户时间"});
            this.cbOrder.Location = new System.Drawing.Point(90, 230);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(140, 20);
            this.cbOrder.TabIndex = 13;
            this.chkAsc.AutoSize = true;
            this.chkAsc.Checked = true;
            this.chkAsc.Location = new System.Drawing.Point(260, 232);
            this.chkAsc.Name = "chkAsc";
            this.chkAsc.TabIndex = 14;
            this.chkAsc.Text = "升序";
            this.chkAsc.UseVisualStyleBackColor = true;
            // 
            // btnSubmit / btnCancel
            // 
            this.btnSubmit.Location = new System.Drawing.Point(140, 275);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.TabIndex = 15;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.btnCancel.Location = new System.Drawing.Point(270, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmQueryAccount
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(495, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDepartment);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCardCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.chkOpenTime);
            this.Controls.Add(this.dtpOpenFrom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dtpOpenTo);
            this.Controls.Add(this.chkDestroyTime);
            this.Controls.Add(this.dtpDestroyFrom);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dtpDestroyTo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbOrder);
            this.Controls.Add(this.chkAsc);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQueryAccount";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "人员查找";
            this.Load += new System.EventHandler(this.FrmQueryAccount_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDepartment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCardCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.CheckBox chkOpenTime;
        private System.Windows.Forms.DateTimePicker dtpOpenFrom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpOpenTo;
        private System.Windows.Forms.CheckBox chkDestroyTime;
        private System.Windows.Forms.DateTimePicker dtpDestroyFrom;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpDestroyTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.CheckBox chkAsc;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
