namespace BrariFen
{
    partial class FrmReopenCard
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
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPersonalAmt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMonthSubsidyAmt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddSubsidyAmt = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 人员编号
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 23);
            this.label1.Name = "label1";
            this.label1.Text = "人员编号";
            this.txtPersonNum.Location = new System.Drawing.Point(105, 20);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(180, 21);
            this.txtPersonNum.TabIndex = 0;
            this.txtPersonNum.ReadOnly = true;
            // 
            // 人员姓名
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 58);
            this.label2.Name = "label2";
            this.label2.Text = "人员姓名";
            this.txtPersonName.Location = new System.Drawing.Point(105, 55);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(180, 21);
            this.txtPersonName.TabIndex = 1;
            this.txtPersonName.ReadOnly = true;
            // 
            // 原卡号
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 93);
            this.label3.Name = "label3";
            this.label3.Text = "原卡号";
            this.txtCardNum.Location = new System.Drawing.Point(105, 90);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(180, 21);
            this.txtCardNum.TabIndex = 2;
            this.txtCardNum.ReadOnly = true;
            // 
            // 个人余额
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 128);
            this.label4.Name = "label4";
            this.label4.Text = "个人余额";
            this.txtPersonalAmt.Location = new System.Drawing.Point(105, 125);
            this.txtPersonalAmt.Name = "txtPersonalAmt";
            this.txtPersonalAmt.Size = new System.Drawing.Size(180, 21);
            this.txtPersonalAmt.TabIndex = 3;
            this.txtPersonalAmt.ReadOnly = true;
            // 
            // 月补贴余额
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 163);
            this.label5.Name = "label5";
            this.label5.Text = "月补贴余额";
            this.txtMonthSubsidyAmt.Location = new System.Drawing.Point(105, 160);
            this.txtMonthSubsidyAmt.Name = "txtMonthSubsidyAmt";
            this.txtMonthSubsidyAmt.Size = new System.Drawing.Size(180, 21);
            this.txtMonthSubsidyAmt.TabIndex = 4;
            this.txtMonthSubsidyAmt.ReadOnly = true;
            // 
            // 累计补贴余额
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 198);
            this.label6.Name = "label6";
            this.label6.Text = "累计补贴余额";
            this.txtAddSubsidyAmt.Location = new System.Drawing.Point(105, 195);
            this.txtAddSubsidyAmt.Name = "txtAddSubsidyAmt";
            this.txtAddSubsidyAmt.Size = new System.Drawing.Size(180, 21);
            this.txtAddSubsidyAmt.TabIndex = 5;
            this.txtAddSubsidyAmt.ReadOnly = true;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.Color.Blue;
            this.lblHint.Location = new System.Drawing.Point(25, 230);
            this.lblHint.Name = "lblHint";
            this.lblHint.Text = "请将新卡放在读卡器上，余额将写入新卡";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(75, 270);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "补卡";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmReopenCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 315);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPersonalAmt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMonthSubsidyAmt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAddSubsidyAmt);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReopenCard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "补卡";
            this.Load += new System.EventHandler(this.FrmReopenCard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPersonalAmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMonthSubsidyAmt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAddSubsidyAmt;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
