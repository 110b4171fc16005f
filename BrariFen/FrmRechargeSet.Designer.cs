namespace BrariFen
{
    partial class FrmRechargeSet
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
            this.txtMachineName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbComName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBaudrate = new System.Windows.Forms.ComboBox();
            this.chkBuzzing = new System.Windows.Forms.CheckBox();
            this.lblDkqCount = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Text = "读卡器名称";
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(110, 25);
            this.txtMachineName.MaxLength = 20;
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(150, 21);
            this.txtMachineName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 63);
            this.label2.Name = "label2";
            this.label2.Text = "串口";
            // 
            // cbComName
            // 
            this.cbComName.Location = new System.Drawing.Point(110, 60);
            this.cbComName.Name = "cbComName";
            this.cbComName.Size = new System.Drawing.Size(150, 20);
            this.cbComName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 98);
            this.label3.Name = "label3";
            this.label3.Text = "波特率";
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudrate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbBaudrate.Location = new System.Drawing.Point(110, 95);
            this.cbBaudrate.Name = "cbBaudrate";
            this.cbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.cbBaudrate.TabIndex = 2;
            // 
            // chkBuzzing
            // 
            this.chkBuzzing.AutoSize = true;
            this.chkBuzzing.Location = new System.Drawing.Point(110, 130);
            this.chkBuzzing.Name = "chkBuzzing";
            this.chkBuzzing.TabIndex = 3;
            this.chkBuzzing.Text = "读卡时蜂鸣";
            this.chkBuzzing.UseVisualStyleBackColor = true;
            // 
            // lblDkqCount
            // 
            this.lblDkqCount.AutoSize = true;
            this.lblDkqCount.ForeColor = System.Drawing.Color.Blue;
            this.lblDkqCount.Location = new System.Drawing.Point(30, 162);
            this.lblDkqCount.Name = "lblDkqCount";
            this.lblDkqCount.Text = "读卡器剩余次数：";
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(20, 195);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 195);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(200, 195);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmRechargeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(300, 235);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblDkqCount);
            this.Controls.Add(this.chkBuzzing);
            this.Controls.Add(this.cbBaudrate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbComName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRechargeSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读卡器通讯设置";
            this.Load += new System.EventHandler(this.FrmRechargeSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMachineName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbComName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbBaudrate;
        private System.Windows.Forms.CheckBox chkBuzzing;
        private System.Windows.Forms.Label lblDkqCount;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
