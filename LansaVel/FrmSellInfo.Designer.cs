namespace LansaVel {
    using System;


    public partial class FrmSellInfo {
        // This class overrides Dispose to clean up the component list.
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMachineNum = new System.Windows.Forms.TextBox();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSellMode = new System.Windows.Forms.ComboBox();
            this.txtTotalLessAmt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTotalSellAmt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtUseCount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbSellType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPersonalLessAmt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPersonalSellAmt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMonthSubsidyLessAmt = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMonthSubsidySellAmt = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAddSubsidyLessAmt = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAddSubsidySellAmt = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtGivingLessAmt = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtGivingSellAmt = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpSellTime = new System.Windows.Forms.DateTimePicker();
            this.txtDiscountGivingAmt = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(104, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "消费时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(90, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "机器序列号";
            // 
            // txtMachineNum
            // 
            this.txtMachineNum.Location = new System.Drawing.Point(173, 61);
            this.txtMachineNum.MaxLength = 16;
            this.txtMachineNum.Name = "txtMachineNum";
            this.txtMachineNum.Size = new System.Drawing.Size(100, 23);
            this.txtMachineNum.TabIndex = 3;
            this.txtMachineNum.Leave += new System.EventHandler(this.txtMachineNum_Leave);
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(418, 61);
            this.txtCardNum.MaxLength = 16;
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(100, 23);
            this.txtCardNum.TabIndex = 5;
            this.txtCardNum.Leave += new System.EventHandler(this.txtCardNum_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(377, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "卡号";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(418, 105);
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(100, 23);
            this.txtPersonName.TabIndex = 9;
            this.txtPersonName.Leave += new System.EventHandler(this.txtPersonName_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(349, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "人员姓名";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(173, 105);
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(100, 23);
            this.txtPersonNum.TabIndex = 7;
            this.txtPersonNum.Leave += new System.EventHandler(this.txtPersonNum_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(104, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "人员编号";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(104, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "消费模式";
            // 
            // cbSellMode
            // 
            this.cbSellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellMode.FormattingEnabled = true;
            this.cbSellMode.Items.AddRange(new object[] {
            "记账",
            "扣款"});
            this.cbSellMode.Location = new System.Drawing.Point(176, 193);
            this.cbSellMode.Name = "cbSellMode";
            this.cbSellMode.Size = new System.Drawing.Size(100, 21);
            this.cbSellMode.TabIndex = 13;
            // 
            // txtTotalLessAmt
            // 
            this.txtTotalLessAmt.Location = new System.Drawing.Point(418, 237);
            this.txtTotalLessAmt.MaxLength = 10;
            this.txtTotalLessAmt.Name = "txtTotalLessAmt";
            this.txtTotalLessAmt.Size = new System.Drawing.Size(100, 23);
            this.txtTotalLessAmt.TabIndex = 18;
            this.txtTotalLessAmt.Leave += new System.EventHandler(this.txtTotalLessAmt_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(363, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 17;
            this.label8.Text = "总余额";
            // 
            // txtTotalSellAmt
            // 
            this.txtTotalSellAmt.Location = new System.Drawing.Point(173, 237);
            this.txtTotalSellAmt.MaxLength = 10;
            this.txtTotalSellAmt.Name = "txtTotalSellAmt";
            this.txtTotalSellAmt.Size = new System.Drawing.Size(100, 23);
            this.txtTotalSellAmt.TabIndex = 16;
            this.txtTotalSellAmt.Leave += new System.EventHandler(this.txtTotalSellAmt_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(104, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 15;
            this.label9.Text = "消费总额";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(100, 504);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(350, 504);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 20;
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtUseCount
            // 
            this.txtUseCount.Location = new System.Drawing.Point(418, 149);
            this.txtUseCount.MaxLength = 16;
            this.txtUseCount.Name = "txtUseCount";
            this.txtUseCount.Size = new System.Drawing.Size(100, 23);
            this.txtUseCount.TabIndex = 22;
            this.txtUseCount.Leave += new System.EventHandler(this.txtUseCount_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(349, 152);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 21;
            this.label10.Text = "使用次数";
            // 
            // cbSellType
            // 
            this.cbSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellType.Enabled = false;
            this.cbSellType.FormattingEnabled = true;
            this.cbSellType.Items.AddRange(new object[] {
            "机器消费",
            "机器充值",
            "机器退款",
            "机器取款",
            "机器补贴",
            "补贴清零",
            "软件充值",
            "软件取款",
            "软件退款",
            "软件补贴",
            "因错退款",
            "因错取款"});
            this.cbSellType.Location = new System.Drawing.Point(418, 193);
            this.cbSellType.Name = "cbSellType";
            this.cbSellType.Size = new System.Drawing.Size(100, 21);
            this.cbSellType.TabIndex = 84;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(349, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 83;
            this.label6.Text = "消费类型";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new System.Drawing.Point(176, 149);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(100, 21);
            this.cbCardLevel.TabIndex = 86;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(118, 152);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 14);
            this.label11.TabIndex = 85;
            this.label11.Text = "卡级别";
            // 
            // txtPersonalLessAmt
            // 
            this.txtPersonalLessAmt.Location = new System.Drawing.Point(418, 281);
            this.txtPersonalLessAmt.MaxLength = 10;
            this.txtPersonalLessAmt.Name = "txtPersonalLessAmt";
            this.txtPersonalLessAmt.Size = new System.Drawing.Size(100, 23);
            this.txtPersonalLessAmt.TabIndex = 90;
            this.txtPersonalLessAmt.Leave += new System.EventHandler(this.txtPersonalLessAmt_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(321, 284);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 14);
            this.label12.TabIndex = 89;
            this.label12.Text = "个人钱包余额";
            // 
            // txtPersonalSellAmt
            // 
            this.txtPersonalSellAmt.Location = new System.Drawing.Point(173, 281);
            this.txtPersonalSellAmt.MaxLength = 10;
            this.txtPersonalSellAmt.Name = "txtPersonalSellAmt";
            this.txtPersonalSellAmt.Size = new System.Drawing.Size(100, 23);
            this.txtPersonalSellAmt.TabIndex = 88;
            this.txtPersonalSellAmt.Leave += new System.EventHandler(this.txtPersonalSellAmt_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(48, 284);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(119, 14);
            this.label13.TabIndex = 87;
            this.label13.Text = "个人钱包消费金额";
            // 
            // txtMonthSubsidyLessAmt
            // 
            this.txtMonthSubsidyLessAmt.Location = new System.Drawing.Point(418, 325);
            this.txtMonthSubsidyLessAmt.MaxLength = 10;
            this.txtMonthSubsidyLessAmt.Name = "txtMonthSubsidyLessAmt";
            this.txtMonthSubsidyLessAmt.Size = new System.Drawing.Size(100, 23);
            this.txtMonthSubsidyLessAmt.TabIndex = 94;
            this.txtMonthSubsidyLessAmt.Leave += new System.EventHandler(this.txtMonthSubsidyLessAmt_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(293, 328);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(119, 14);
            this.label14.TabIndex = 93;
            this.label14.Text = "包月补贴钱包余额";
            // 
            // txtMonthSubsidySellAmt
            // 
            this.txtMonthSubsidySellAmt.Location = new System.Drawing.Point(173, 325);
            this.txtMonthSubsidySellAmt.MaxLength = 10;
            this.txtMonthSubsidySellAmt.Name = "txtMonthSubsidySellAmt";
            this.txtMonthSubsidySellAmt.Size = new System.Drawing.Size(100, 23);
            this.txtMonthSubsidySellAmt.TabIndex = 92;
            this.txtMonthSubsidySellAmt.Leave += new System.EventHandler(this.txtMonthSubsidySellAmt_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 328);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(147, 14);
            this.label15.TabIndex = 91;
            this.label15.Text = "包月补贴钱包消费金额";
            // 
            // txtAddSubsidyLessAmt
            // 
            this.txtAddSubsidyLessAmt.Location = new System.Drawing.Point(418, 369);
            this.txtAddSubsidyLessAmt.MaxLength = 10;
            this.txtAddSubsidyLessAmt.Name = "txtAddSubsidyLessAmt";
            this.txtAddSubsidyLessAmt.Size = new System.Drawing.Size(100, 23);
            this.txtAddSubsidyLessAmt.TabIndex = 98;
            this.txtAddSubsidyLessAmt.Leave += new System.EventHandler(this.txtAddSubsidyLessAmt_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(293, 372);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 14);
            this.label16.TabIndex = 97;
            this.label16.Text = "累加补贴钱包余额";
            // 
            // txtAddSubsidySellAmt
            // 
            this.txtAddSubsidySellAmt.Location = new System.Drawing.Point(173, 369);
            this.txtAddSubsidySellAmt.MaxLength = 10;
            this.txtAddSubsidySellAmt.Name = "txtAddSubsidySellAmt";
            this.txtAddSubsidySellAmt.Size = new System.Drawing.Size(100, 23);
            this.txtAddSubsidySellAmt.TabIndex = 96;
            this.txtAddSubsidySellAmt.Leave += new System.EventHandler(this.txtAddSubsidySellAmt_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 372);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(147, 14);
            this.label17.TabIndex = 95;
            this.label17.Text = "累加补贴钱包消费金额";
            // 
            // txtGivingLessAmt
            // 
            this.txtGivingLessAmt.Location = new System.Drawing.Point(418, 413);
            this.txtGivingLessAmt.MaxLength = 10;
            this.txtGivingLessAmt.Name = "txtGivingLessAmt";
            this.txtGivingLessAmt.Size = new System.Drawing.Size(100, 23);
            this.txtGivingLessAmt.TabIndex = 102;
            this.txtGivingLessAmt.Leave += new System.EventHandler(this.txtGivingLessAmt_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(321, 416);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 14);
            this.label18.TabIndex = 101;
            this.label18.Text = "赠送钱包余额";
            // 
            // txtGivingSellAmt
            // 
            this.txtGivingSellAmt.Location = new System.Drawing.Point(173, 413);
            this.txtGivingSellAmt.MaxLength = 10;
            this.txtGivingSellAmt.Name = "txtGivingSellAmt";
            this.txtGivingSellAmt.Size = new System.Drawing.Size(100, 23);
            this.txtGivingSellAmt.TabIndex = 100;
            this.txtGivingSellAmt.Leave += new System.EventHandler(this.txtGivingSellAmt_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(48, 416);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 14);
            this.label19.TabIndex = 99;
            this.label19.Text = "赠送钱包消费金额";
            // 
            // dtpSellTime
            // 
            this.dtpSellTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpSellTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSellTime.Location = new System.Drawing.Point(173, 17);
            this.dtpSellTime.Name = "dtpSellTime";
            this.dtpSellTime.Size = new System.Drawing.Size(200, 23);
            this.dtpSellTime.TabIndex = 1;
            // 
            // txtDiscountGivingAmt
            // 
            this.txtDiscountGivingAmt.Location = new System.Drawing.Point(173, 457);
            this.txtDiscountGivingAmt.MaxLength = 10;
            this.txtDiscountGivingAmt.Name = "txtDiscountGivingAmt";
            this.txtDiscountGivingAmt.Size = new System.Drawing.Size(100, 23);
            this.txtDiscountGivingAmt.TabIndex = 106;
            this.txtDiscountGivingAmt.Leave += new System.EventHandler(this.txtDiscountGivingAmt_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(69, 460);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(98, 14);
            this.label21.TabIndex = 105;
            this.label21.Text = "折扣/赠送金额";
            // 
            // FrmSellInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 537);
            this.Controls.Add(this.txtDiscountGivingAmt);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtGivingLessAmt);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtGivingSellAmt);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtAddSubsidyLessAmt);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtAddSubsidySellAmt);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtMonthSubsidyLessAmt);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtMonthSubsidySellAmt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtPersonalLessAmt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtPersonalSellAmt);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbSellType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtUseCount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtTotalLessAmt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtTotalSellAmt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbSellMode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMachineNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpSellTime);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSellInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改消费记录";
            this.Load += new System.EventHandler(this.FrmEditSell_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMachineNum;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbSellMode;
        private System.Windows.Forms.TextBox txtTotalLessAmt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTotalSellAmt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtUseCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbSellType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPersonalLessAmt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPersonalSellAmt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtMonthSubsidyLessAmt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtMonthSubsidySellAmt;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAddSubsidyLessAmt;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAddSubsidySellAmt;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtGivingLessAmt;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtGivingSellAmt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtpSellTime;
        private System.Windows.Forms.TextBox txtDiscountGivingAmt;
        private System.Windows.Forms.Label label21;
    }
}
