namespace BrariFen
{
    partial class FrmReadCard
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
            this.lblPersonNum = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.lblPersonName = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.lblCardLevel = new System.Windows.Forms.Label();
            this.txtCardLevel = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblUseCount = new System.Windows.Forms.Label();
            this.txtUseCount = new System.Windows.Forms.TextBox();
            this.lblLock = new System.Windows.Forms.Label();
            this.txtLock = new System.Windows.Forms.TextBox();
            this.lblPersonalAmt = new System.Windows.Forms.Label();
            this.txtPersonalAmt = new System.Windows.Forms.TextBox();
            this.lblMonthSubsidy = new System.Windows.Forms.Label();
            this.txtMonthSubsidy = new System.Windows.Forms.TextBox();
            this.lblAddSubsidy = new System.Windows.Forms.Label();
            this.txtAddSubsidy = new System.Windows.Forms.TextBox();
            this.lblGivingAmt = new System.Windows.Forms.Label();
            this.txtGivingAmt = new System.Windows.Forms.TextBox();
            this.lblSubsidyDate = new System.Windows.Forms.Label();
            this.txtSubsidyDate = new System.Windows.Forms.TextBox();
            this.lblTotalAmt = new System.Windows.Forms.Label();
            this.txtTotalAmt = new System.Windows.Forms.TextBox();
            this.gbCard = new System.Windows.Forms.GroupBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPersonNum
            // 
            this.lblPersonNum.AutoSize = true;
            this.lblPersonNum.Location = new System.Drawing.Point(15, 26);
            this.lblPersonNum.Name = "lblPersonNum";
            this.lblPersonNum.Text = "人员编号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(100, 22);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.ReadOnly = true;
            this.txtPersonNum.Size = new System.Drawing.Size(105, 21);
            // 
            // lblPersonName
            // 
            this.lblPersonName.AutoSize = true;
            this.lblPersonName.Location = new System.Drawing.Point(220, 26);
            this.lblPersonName.Name = "lblPersonName";
            this.lblPersonName.Text = "人员姓名";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(305, 22);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.ReadOnly = true;
            this.txtPersonName.Size = new System.Drawing.Size(105, 21);
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(425, 26);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Text = "人员部门";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(510, 22);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(105, 21);
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(15, 58);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Text = "卡号";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(100, 54);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.ReadOnly = true;
            this.txtCardNum.Size = new System.Drawing.Size(105, 21);
            // 
            // lblCardLevel
            // 
            this.lblCardLevel.AutoSize = true;
            this.lblCardLevel.Location = new System.Drawing.Point(220, 58);
            this.lblCardLevel.Name = "lblCardLevel";
            this.lblCardLevel.Text = "卡级别";
            // 
            // txtCardLevel
            // 
            this.txtCardLevel.Location = new System.Drawing.Point(305, 54);
            this.txtCardLevel.Name = "txtCardLevel";
            this.txtCardLevel.ReadOnly = true;
            this.txtCardLevel.Size = new System.Drawing.Size(105, 21);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(425, 58);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "人员状态";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(510, 54);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(105, 21);
            // 
            // lblUseCount
            // 
            this.lblUseCount.AutoSize = true;
            this.lblUseCount.Location = new System.Drawing.Point(15, 90);
            this.lblUseCount.Name = "lblUseCount";
            this.lblUseCount.Text = "使用次数";
            // 
            // txtUseCount
            // 
            this.txtUseCount.Location = new System.Drawing.Point(100, 86);
            this.txtUseCount.Name = "txtUseCount";
            this.txtUseCount.ReadOnly = true;
            this.txtUseCount.Size = new System.Drawing.Size(105, 21);
            // 
            // lblLock
            // 
            this.lblLock.AutoSize = true;
            this.lblLock.Location = new System.Drawing.Point(220, 90);
            this.lblLock.Name = "lblLock";
            this.lblLock.Text = "卡片状态";
            // 
            // txtLock
            // 
            this.txtLock.Location = new System.Drawing.Point(305, 86);
            this.txtLock.Name = "txtLock";
            this.txtLock.ReadOnly = true;
            this.txtLock.Size = new System.Drawing.Size(105, 21);
            // 
            // lblPersonalAmt
            // 
            this.lblPersonalAmt.AutoSize = true;
            this.lblPersonalAmt.Location = new System.Drawing.Point(425, 90);
            this.lblPersonalAmt.Name = "lblPersonalAmt";
            this.lblPersonalAmt.Text = "个人余额";
            // 
            // txtPersonalAmt
            // 
            this.txtPersonalAmt.Location = new System.Drawing.Point(510, 86);
            this.txtPersonalAmt.Name = "txtPersonalAmt";
            this.txtPersonalAmt.ReadOnly = true;
            this.txtPersonalAmt.Size = new System.Drawing.Size(105, 21);
            // 
            // lblMonthSubsidy
            // 
            this.lblMonthSubsidy.AutoSize = true;
            this.lblMonthSubsidy.Location = new System.Drawing.Point(15, 122);
            this.lblMonthSubsidy.Name = "lblMonthSubsidy";
            this.lblMonthSubsidy.Text = "月补贴余额";
            // 
            // txtMonthSubsidy
            // 
            this.txtMonthSubsidy.Location = new System.Drawing.Point(100, 118);
            this.txtMonthSubsidy.Name = "txtMonthSubsidy";
            this.txtMonthSubsidy.ReadOnly = true;
            this.txtMonthSubsidy.Size = new System.Drawing.Size(105, 21);
            // 
            // lblAddSubsidy
            // 
            this.lblAddSubsidy.AutoSize = true;
            this.lblAddSubsidy.Location = new System.Drawing.Point(220, 122);
            this.lblAddSubsidy.Name = "lblAddSubsidy";
            this.lblAddSubsidy.Text = "追加补贴余额";
            // 
            // txtAddSubsidy
            // 
            this.txtAddSubsidy.Location = new System.Drawing.Point(305, 118);
            this.txtAddSubsidy.Name = "txtAddSubsidy";
            this.txtAddSubsidy.ReadOnly = true;
            this.txtAddSubsidy.Size = new System.Drawing.Size(105, 21);
            // 
            // lblGivingAmt
            // 
            this.lblGivingAmt.AutoSize = true;
            this.lblGivingAmt.Location = new System.Drawing.Point(425, 122);
            this.lblGivingAmt.Name = "lblGivingAmt";
            this.lblGivingAmt.Text = "赠送余额";
            // 
            // txtGivingAmt
            // 
            this.txtGivingAmt.Location = new System.Drawing.Point(510, 118);
            this.txtGivingAmt.Name = "txtGivingAmt";
            this.txtGivingAmt.ReadOnly = true;
            this.txtGivingAmt.Size = new System.Drawing.Size(105, 21);
            // 
            // lblSubsidyDate
            // 
            this.lblSubsidyDate.AutoSize = true;
            this.lblSubsidyDate.Location = new System.Drawing.Point(15, 154);
            this.lblSubsidyDate.Name = "lblSubsidyDate";
            this.lblSubsidyDate.Text = "月补贴日期";
            // 
            // txtSubsidyDate
            // 
            this.txtSubsidyDate.Location = new System.Drawing.Point(100, 150);
            this.txtSubsidyDate.Name = "txtSubsidyDate";
            this.txtSubsidyDate.ReadOnly = true;
            this.txtSubsidyDate.Size = new System.Drawing.Size(105, 21);
            // 
            // lblTotalAmt
            // 
            this.lblTotalAmt.AutoSize = true;
            this.lblTotalAmt.Location = new System.Drawing.Point(220, 154);
            this.lblTotalAmt.Name = "lblTotalAmt";
            this.lblTotalAmt.Text = "总余额";
            // 
            // txtTotalAmt
            // 
            this.txtTotalAmt.Location = new System.Drawing.Point(305, 150);
            this.txtTotalAmt.Name = "txtTotalAmt";
            this.txtTotalAmt.ReadOnly = true;
            this.txtTotalAmt.Size = new System.Drawing.Size(105, 21);
            // 
            // gbCard
            // 
            this.gbCard.Controls.Add(this.lblPersonNum);
            this.gbCard.Controls.Add(this.txtPersonNum);
            this.gbCard.Controls.Add(this.lblPersonName);
            this.gbCard.Controls.Add(this.txtPersonName);
            this.gbCard.Controls.Add(this.lblDepartment);
            this.gbCard.Controls.Add(this.txtDepartment);
            this.gbCard.Controls.Add(this.lblCardNum);
            this.gbCard.Controls.Add(this.txtCardNum);
            this.gbCard.Controls.Add(this.lblCardLevel);
            this.gbCard.Controls.Add(this.txtCardLevel);
            this.gbCard.Controls.Add(this.lblStatus);
            this.gbCard.Controls.Add(this.txtStatus);
            this.gbCard.Controls.Add(this.lblUseCount);
            this.gbCard.Controls.Add(this.txtUseCount);
            this.gbCard.Controls.Add(this.lblLock);
            this.gbCard.Controls.Add(this.txtLock);
            this.gbCard.Controls.Add(this.lblPersonalAmt);
            this.gbCard.Controls.Add(this.txtPersonalAmt);
            this.gbCard.Controls.Add(this.lblMonthSubsidy);
            this.gbCard.Controls.Add(this.txtMonthSubsidy);
            this.gbCard.Controls.Add(this.lblAddSubsidy);
            this.gbCard.Controls.Add(this.txtAddSubsidy);
            this.gbCard.Controls.Add(this.lblGivingAmt);
            this.gbCard.Controls.Add(this.txtGivingAmt);
            this.gbCard.Controls.Add(this.lblSubsidyDate);
            this.gbCard.Controls.Add(this.txtSubsidyDate);
            this.gbCard.Controls.Add(this.lblTotalAmt);
            this.gbCard.Controls.Add(this.txtTotalAmt);
            this.gbCard.Location = new System.Drawing.Point(12, 8);
            this.gbCard.Name = "gbCard";
            this.gbCard.Size = new System.Drawing.Size(626, 190);
            this.gbCard.TabStop = false;
            this.gbCard.Text = "卡片信息";
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(190, 210);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(75, 25);
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(285, 210);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(380, 210);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmReadCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 250);
            this.Controls.Add(this.gbCard);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmReadCard";
            this.Text = "读卡";
            this.Load += new System.EventHandler(this.FrmReadCard_Load);
            this.gbCard.ResumeLayout(false);
            this.gbCard.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblPersonNum;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label lblPersonName;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label lblCardLevel;
        private System.Windows.Forms.TextBox txtCardLevel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Label lblUseCount;
        private System.Windows.Forms.TextBox txtUseCount;
        private System.Windows.Forms.Label lblLock;
        private System.Windows.Forms.TextBox txtLock;
        private System.Windows.Forms.Label lblPersonalAmt;
        private System.Windows.Forms.TextBox txtPersonalAmt;
        private System.Windows.Forms.Label lblMonthSubsidy;
        private System.Windows.Forms.TextBox txtMonthSubsidy;
        private System.Windows.Forms.Label lblAddSubsidy;
        private System.Windows.Forms.TextBox txtAddSubsidy;
        private System.Windows.Forms.Label lblGivingAmt;
        private System.Windows.Forms.TextBox txtGivingAmt;
        private System.Windows.Forms.Label lblSubsidyDate;
        private System.Windows.Forms.TextBox txtSubsidyDate;
        private System.Windows.Forms.Label lblTotalAmt;
        private System.Windows.Forms.TextBox txtTotalAmt;
        private System.Windows.Forms.GroupBox gbCard;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnExit;
    }
}
