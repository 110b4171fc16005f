namespace BrariFen
{
    partial class FrmPersonRefund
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
            this.txtLessAmt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGuaranty = new System.Windows.Forms.TextBox();
            this.chkBalance = new System.Windows.Forms.CheckBox();
            this.chkGuaranty = new System.Windows.Forms.CheckBox();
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
            // 人员卡号
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 93);
            this.label3.Name = "label3";
            this.label3.Text = "人员卡号";
            this.txtCardNum.Location = new System.Drawing.Point(105, 90);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(180, 21);
            this.txtCardNum.TabIndex = 2;
            this.txtCardNum.ReadOnly = true;
            // 
            // 现金余额
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 128);
            this.label4.Name = "label4";
            this.label4.Text = "现金余额";
            this.txtLessAmt.Location = new System.Drawing.Point(105, 125);
            this.txtLessAmt.Name = "txtLessAmt";
            this.txtLessAmt.Size = new System.Drawing.Size(180, 21);
            this.txtLessAmt.TabIndex = 3;
            this.txtLessAmt.ReadOnly = true;
            // 
            // 押金
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 163);
            this.label5.Name = "label5";
            this.label5.Text = "押金";
            this.txtGuaranty.Location = new System.Drawing.Point(105, 160);
            this.txtGuaranty.Name = "txtGuaranty";
            this.txtGuaranty.Size = new System.Drawing.Size(180, 21);
            this.txtGuaranty.TabIndex = 4;
            this.txtGuaranty.ReadOnly = true;
            // 
            // chkBalance
            // 
            this.chkBalance.AutoSize = true;
            this.chkBalance.Checked = true;
            this.chkBalance.Location = new System.Drawing.Point(25, 195);
            this.chkBalance.Name = "chkBalance";
            this.chkBalance.TabIndex = 5;
            this.chkBalance.Text = "退还余额";
            this.chkBalance.UseVisualStyleBackColor = true;
            // 
            // chkGuaranty
            // 
            this.chkGuaranty.AutoSize = true;
            this.chkGuaranty.Checked = true;
            this.chkGuaranty.Location = new System.Drawing.Point(25, 225);
            this.chkGuaranty.Name = "chkGuaranty";
            this.chkGuaranty.TabIndex = 6;
            this.chkGuaranty.Text = "退还押金(工本费)";
            this.chkGuaranty.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(75, 265);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "退还";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(180, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmPersonRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 310);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLessAmt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtGuaranty);
            this.Controls.Add(this.chkBalance);
            this.Controls.Add(this.chkGuaranty);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPersonRefund";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "退余额";
            this.Load += new System.EventHandler(this.FrmPersonRefund_Load);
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
        private System.Windows.Forms.TextBox txtLessAmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtGuaranty;
        private System.Windows.Forms.CheckBox chkBalance;
        private System.Windows.Forms.CheckBox chkGuaranty;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
    }
}
