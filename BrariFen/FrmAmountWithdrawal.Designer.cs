namespace BrariFen
{
    partial class FrmAmountWithdrawal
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
            this.lblUseCount = new System.Windows.Forms.Label();
            this.txtUseCount = new System.Windows.Forms.TextBox();
            this.lblPersonalAmt = new System.Windows.Forms.Label();
            this.txtPersonalAmt = new System.Windows.Forms.TextBox();
            this.lblMonthSubsidy = new System.Windows.Forms.Label();
            this.txtMonthSubsidy = new System.Windows.Forms.TextBox();
            this.lblAddSubsidy = new System.Windows.Forms.Label();
            this.txtAddSubsidy = new System.Windows.Forms.TextBox();
            this.lblGivingAmt = new System.Windows.Forms.Label();
            this.txtGivingAmt = new System.Windows.Forms.TextBox();
            this.lblCanWithdraw = new System.Windows.Forms.Label();
            this.txtCanWithdraw = new System.Windows.Forms.TextBox();
            this.gbCard = new System.Windows.Forms.GroupBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.gbAmount = new System.Windows.Forms.GroupBox();
            this.lblSubsidyType = new System.Windows.Forms.Label();
            this.cbSubsidyType = new System.Windows.Forms.ComboBox();
            this.lblSubsidySrc = new System.Windows.Forms.Label();
            this.txtSubsidySrc = new System.Windows.Forms.TextBox();
            this.lblSubsidyAmt = new System.Windows.Forms.Label();
            this.txtSubsidyAmt = new System.Windows.Forms.TextBox();
            this.btnSubsidy = new System.Windows.Forms.Button();
            this.gbSubsidy = new System.Windows.Forms.GroupBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbCard.SuspendLayout();
            this.gbAmount.SuspendLayout();
            this.gbSubsidy.SuspendLayout();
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
            // lblUseCount
            // 
            this.lblUseCount.AutoSize = true;
            this.lblUseCount.Location = new System.Drawing.Point(425, 58);
            this.lblUseCount.Name = "lblUseCount";
            this.lblUseCount.Text = "使用次数";
            // 
            // txtUseCount
            // 
            this.txtUseCount.Location = new System.Drawing.Point(510, 54);
            this.txtUseCount.Name = "txtUseCount";
            this.txtUseCount.ReadOnly = true;
            this.txtUseCount.Size = new System.Drawing.Size(105, 21);
            // 
            // lblPersonalAmt
            // 
            this.lblPersonalAmt.AutoSize = true;
            this.lblPersonalAmt.Location = new System.Drawing.Point(15, 90);
            this.lblPersonalAmt.Name = "lblPersonalAmt";
            this.lblPersonalAmt.Text = "个人余额";
            // 
            // txtPersonalAmt
            // 
            this.txtPersonalAmt.Location = new System.Drawing.Point(100, 86);
            this.txtPersonalAmt.Name = "txtPersonalAmt";
            this.txtPersonalAmt.ReadOnly = true;
            this.txtPersonalAmt.Size = new System.Drawing.Size(105, 21);
            // 
            // lblMonthSubsidy
            // 
            this.lblMonthSubsidy.AutoSize = true;
            this.lblMonthSubsidy.Location = new System.Drawing.Point(220, 90);
            this.lblMonthSubsidy.Name = "lblMonthSubsidy";
            this.lblMonthSubsidy.Text = "月补贴余额";
            // 
            // txtMonthSubsidy
            // 
            this.txtMonthSubsidy.Location = new System.Drawing.Point(305, 86);
            this.txtMonthSubsidy.Name = "txtMonthSubsidy";
            this.txtMonthSubsidy.ReadOnly = true;
            this.txtMonthSubsidy.Size = new System.Drawing.Size(105, 21);
            // 
            // lblAddSubsidy
            // 
            this.lblAddSubsidy.AutoSize = true;
            this.lblAddSubsidy.Location = new System.Drawing.Point(425, 90);
            this.lblAddSubsidy.Name = "lblAddSubsidy";
            this.lblAddSubsidy.Text = "追加补贴余额";
            // 
            // txtAddSubsidy
            // 
            this.txtAddSubsidy.Location = new System.Drawing.Point(510, 86);
            this.txtAddSubsidy.Name = "txtAddSubsidy";
            this.txtAddSubsidy.ReadOnly = true;
            this.txtAddSubsidy.Size = new System.Drawing.Size(105, 21);
            // 
            // lblGivingAmt
            // 
            this.lblGivingAmt.AutoSize = true;
            this.lblGivingAmt.Location = new System.Drawing.Point(15, 122);
            this.lblGivingAmt.Name = "lblGivingAmt";
            this.lblGivingAmt.Text = "赠送余额";
            // 
            // txtGivingAmt
            // 
            this.txtGivingAmt.Location = new System.Drawing.Point(100, 118);
            this.txtGivingAmt.Name = "txtGivingAmt";
            this.txtGivingAmt.ReadOnly = true;
            this.txtGivingAmt.Size = new System.Drawing.Size(105, 21);
            // 
            // lblCanWithdraw
            // 
            this.lblCanWithdraw.AutoSize = true;
            this.lblCanWithdraw.Location = new System.Drawing.Point(220, 122);
            this.lblCanWithdraw.Name = "lblCanWithdraw";
            this.lblCanWithdraw.Text = "可取金额";
            // 
            // txtCanWithdraw
            // 
            this.txtCanWithdraw.Location = new System.Drawing.Point(305, 118);
            this.txtCanWithdraw.Name = "txtCanWithdraw";
            this.txtCanWithdraw.ReadOnly = true;
            this.txtCanWithdraw.Size = new System.Drawing.Size(105, 21);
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
            this.gbCard.Controls.Add(this.lblUseCount);
            this.gbCard.Controls.Add(this.txtUseCount);
            this.gbCard.Controls.Add(this.lblPersonalAmt);
            this.gbCard.Controls.Add(this.txtPersonalAmt);
            this.gbCard.Controls.Add(this.lblMonthSubsidy);
            this.gbCard.Controls.Add(this.txtMonthSubsidy);
            this.gbCard.Controls.Add(this.lblAddSubsidy);
            this.gbCard.Controls.Add(this.txtAddSubsidy);
            this.gbCard.Controls.Add(this.lblGivingAmt);
            this.gbCard.Controls.Add(this.txtGivingAmt);
            this.gbCard.Controls.Add(this.lblCanWithdraw);
            this.gbCard.Controls.Add(this.txtCanWithdraw);
            this.gbCard.Location = new System.Drawing.Point(12, 8);
            this.gbCard.Name = "gbCard";
            this.gbCard.Size = new System.Drawing.Size(626, 158);
            this.gbCard.TabStop = false;
            this.gbCard.Text = "卡片信息";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(15, 26);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "取款金额";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(100, 22);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(105, 21);
            this.txtAmount.MaxLength = 9;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(220, 20);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.Text = "取款";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // gbAmount
            // 
            this.gbAmount.Controls.Add(this.lblAmount);
            this.gbAmount.Controls.Add(this.txtAmount);
            this.gbAmount.Controls.Add(this.btnSubmit);
            this.gbAmount.Location = new System.Drawing.Point(12, 172);
            this.gbAmount.Name = "gbAmount";
            this.gbAmount.Size = new System.Drawing.Size(626, 60);
            this.gbAmount.TabStop = false;
            this.gbAmount.Text = "取款";
            // 
            // lblSubsidyType
            // 
            this.lblSubsidyType.AutoSize = true;
            this.lblSubsidyType.Location = new System.Drawing.Point(15, 26);
            this.lblSubsidyType.Name = "lblSubsidyType";
            this.lblSubsidyType.Text = "补贴类型";
            // 
            // cbSubsidyType
            // 
            this.cbSubsidyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubsidyType.Items.AddRange(new object[] {
            "月补贴",
            "追加补贴"});
            this.cbSubsidyType.Location = new System.Drawing.Point(100, 22);
            this.cbSubsidyType.Name = "cbSubsidyType";
            this.cbSubsidyType.Size = new System.Drawing.Size(105, 20);
            this.cbSubsidyType.SelectedIndexChanged += new System.EventHandler(this.cbSubsidyType_SelectedIndexChanged);
            // 
            // lblSubsidySrc
            // 
            this.lblSubsidySrc.AutoSize = true;
            this.lblSubsidySrc.Location = new System.Drawing.Point(220, 26);
            this.lblSubsidySrc.Name = "lblSubsidySrc";
            this.lblSubsidySrc.Text = "补贴余额";
            // 
            // txtSubsidySrc
            // 
            this.txtSubsidySrc.Location = new System.Drawing.Point(305, 22);
            this.txtSubsidySrc.Name = "txtSubsidySrc";
            this.txtSubsidySrc.ReadOnly = true;
            this.txtSubsidySrc.Size = new System.Drawing.Size(105, 21);
            // 
            // lblSubsidyAmt
            // 
            this.lblSubsidyAmt.AutoSize = true;
            this.lblSubsidyAmt.Location = new System.Drawing.Point(15, 58);
            this.lblSubsidyAmt.Name = "lblSubsidyAmt";
            this.lblSubsidyAmt.Text = "修正后金额";
            // 
            // txtSubsidyAmt
            // 
            this.txtSubsidyAmt.Location = new System.Drawing.Point(100, 54);
            this.txtSubsidyAmt.Name = "txtSubsidyAmt";
            this.txtSubsidyAmt.Size = new System.Drawing.Size(105, 21);
            this.txtSubsidyAmt.MaxLength = 9;
            this.txtSubsidyAmt.Leave += new System.EventHandler(this.txtSubsidyAmt_Leave);
            // 
            // btnSubsidy
            // 
            this.btnSubsidy.Enabled = false;
            this.btnSubsidy.Location = new System.Drawing.Point(220, 52);
            this.btnSubsidy.Name = "btnSubsidy";
            this.btnSubsidy.Size = new System.Drawing.Size(75, 25);
            this.btnSubsidy.Text = "修正补贴";
            this.btnSubsidy.UseVisualStyleBackColor = true;
            this.btnSubsidy.Click += new System.EventHandler(this.btnSubsidy_Click);
            // 
            // gbSubsidy
            // 
            this.gbSubsidy.Controls.Add(this.lblSubsidyType);
            this.gbSubsidy.Controls.Add(this.cbSubsidyType);
            this.gbSubsidy.Controls.Add(this.lblSubsidySrc);
            this.gbSubsidy.Controls.Add(this.txtSubsidySrc);
            this.gbSubsidy.Controls.Add(this.lblSubsidyAmt);
            this.gbSubsidy.Controls.Add(this.txtSubsidyAmt);
            this.gbSubsidy.Controls.Add(this.btnSubsidy);
            this.gbSubsidy.Location = new System.Drawing.Point(12, 238);
            this.gbSubsidy.Name = "gbSubsidy";
            this.gbSubsidy.Size = new System.Drawing.Size(626, 88);
            this.gbSubsidy.TabStop = false;
            this.gbSubsidy.Text = "补贴修正";
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(230, 336);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(75, 25);
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(340, 336);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmAmountWithdrawal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 372);
            this.Controls.Add(this.gbCard);
            this.Controls.Add(this.gbAmount);
            this.Controls.Add(this.gbSubsidy);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "FrmAmountWithdrawal";
            this.Text = "写卡取款";
            this.Load += new System.EventHandler(this.FrmAmountWithdrawal_Load);
            this.gbCard.ResumeLayout(false);
            this.gbCard.PerformLayout();
            this.gbAmount.ResumeLayout(false);
            this.gbAmount.PerformLayout();
            this.gbSubsidy.ResumeLayout(false);
            this.gbSubsidy.PerformLayout();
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
        private System.Windows.Forms.Label lblUseCount;
        private System.Windows.Forms.TextBox txtUseCount;
        private System.Windows.Forms.Label lblPersonalAmt;
        private System.Windows.Forms.TextBox txtPersonalAmt;
        private System.Windows.Forms.Label lblMonthSubsidy;
        private System.Windows.Forms.TextBox txtMonthSubsidy;
        private System.Windows.Forms.Label lblAddSubsidy;
        private System.Windows.Forms.TextBox txtAddSubsidy;
        private System.Windows.Forms.Label lblGivingAmt;
        private System.Windows.Forms.TextBox txtGivingAmt;
        private System.Windows.Forms.Label lblCanWithdraw;
        private System.Windows.Forms.TextBox txtCanWithdraw;
        private System.Windows.Forms.GroupBox gbCard;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox gbAmount;
        private System.Windows.Forms.Label lblSubsidyType;
        private System.Windows.Forms.ComboBox cbSubsidyType;
        private System.Windows.Forms.Label lblSubsidySrc;
        private System.Windows.Forms.TextBox txtSubsidySrc;
        private System.Windows.Forms.Label lblSubsidyAmt;
        private System.Windows.Forms.TextBox txtSubsidyAmt;
        private System.Windows.Forms.Button btnSubsidy;
        private System.Windows.Forms.GroupBox gbSubsidy;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Button btnExit;
    }
}
