namespace BrariFen
{
    partial class FrmQuerySubsidyRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkObtainDate = new System.Windows.Forms.CheckBox();
            this.chkPublishDate = new System.Windows.Forms.CheckBox();
            this.chkOrderDesc = new System.Windows.Forms.CheckBox();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.dtpObtainTo = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpObtainFrom = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpPublishTo = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpPublishFrom = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMoneyValue = new System.Windows.Forms.TextBox();
            this.cbMoneyQuery = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnQuuery = new System.Windows.Forms.Button();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbbPart = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chkObtainDate
            // 
            this.chkObtainDate.AutoSize = true;
            this.chkObtainDate.Location = new System.Drawing.Point(326, 240);
            this.chkObtainDate.Name = "chkObtainDate";
            this.chkObtainDate.Size = new System.Drawing.Size(54, 18);
            this.chkObtainDate.TabIndex = 52;
            this.chkObtainDate.Text = "启用";
            this.chkObtainDate.UseVisualStyleBackColor = true;
            this.chkObtainDate.CheckedChanged += new System.EventHandler(this.chkObtainDate_CheckedChanged);
            // 
            // chkPublishDate
            // 
            this.chkPublishDate.AutoSize = true;
            this.chkPublishDate.Location = new System.Drawing.Point(326, 196);
            this.chkPublishDate.Name = "chkPublishDate";
            this.chkPublishDate.Size = new System.Drawing.Size(54, 18);
            this.chkPublishDate.TabIndex = 51;
            this.chkPublishDate.Text = "启用";
            this.chkPublishDate.UseVisualStyleBackColor = true;
            this.chkPublishDate.CheckedChanged += new System.EventHandler(this.chkPublishDate_CheckedChanged);
            // 
            // chkOrderDesc
            // 
            this.chkOrderDesc.AutoSize = true;
            this.chkOrderDesc.Location = new System.Drawing.Point(195, 328);
            this.chkOrderDesc.Name = "chkOrderDesc";
            this.chkOrderDesc.Size = new System.Drawing.Size(54, 18);
            this.chkOrderDesc.TabIndex = 50;
            this.chkOrderDesc.Text = "降序";
            this.chkOrderDesc.UseVisualStyleBackColor = true;
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Items.AddRange(new object[] {
            "",
            "人员编号",
            "人员卡号",
            "卡级别",
            "发布时间",
            "领取时间"});
            this.cbOrder.Location = new System.Drawing.Point(89, 325);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(100, 21);
            this.cbOrder.TabIndex = 49;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 328);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 14);
            this.label12.TabIndex = 48;
            this.label12.Text = "排    序";
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(383, 14);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(50, 25);
            this.btnReadCard.TabIndex = 47;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // dtpObtainTo
            // 
            this.dtpObtainTo.Enabled = false;
            this.dtpObtainTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpObtainTo.Location = new System.Drawing.Point(221, 237);
            this.dtpObtainTo.Name = "dtpObtainTo";
            this.dtpObtainTo.Size = new System.Drawing.Size(100, 23);
            this.dtpObtainTo.TabIndex = 46;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(195, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 14);
            this.label10.TabIndex = 45;
            this.label10.Text = "至";
            // 
            // dtpObtainFrom
            // 
            this.dtpObtainFrom.Enabled = false;
            this.dtpObtainFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpObtainFrom.Location = new System.Drawing.Point(89, 237);
            this.dtpObtainFrom.Name = "dtpObtainFrom";
            this.dtpObtainFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpObtainFrom.TabIndex = 44;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 240);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 43;
            this.label11.Text = "领取时间";
            // 
            // dtpPublishTo
            // 
            this.dtpPublishTo.Enabled = false;
            this.dtpPublishTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPublishTo.Location = new System.Drawing.Point(221, 193);
            this.dtpPublishTo.Name = "dtpPublishTo";
            this.dtpPublishTo.Size = new System.Drawing.Size(100, 23);
            this.dtpPublishTo.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(195, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 14);
            this.label7.TabIndex = 41;
            this.label7.Text = "至";
            // 
            // dtpPublishFrom
            // 
            this.dtpPublishFrom.Enabled = false;
            this.dtpPublishFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPublishFrom.Location = new System.Drawing.Point(89, 193);
            this.dtpPublishFrom.Name = "dtpPublishFrom";
            this.dtpPublishFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpPublishFrom.TabIndex = 40;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 39;
            this.label6.Text = "发放时间";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(89, 61);
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(100, 23);
            this.txtPersonName.TabIndex = 36;
            this.txtPersonName.Leave += new System.EventHandler(this.txtPersonName_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 35;
            this.label4.Text = "人员姓名";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(278, 17);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(100, 23);
            this.txtCardNum.TabIndex = 34;
            this.txtCardNum.Leave += new System.EventHandler(this.txtCardNum_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 33;
            this.label2.Text = "卡    号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(89, 17);
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(100, 23);
            this.txtPersonNum.TabIndex = 32;
            this.txtPersonNum.Leave += new System.EventHandler(this.txtPersonNum_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 31;
            this.label1.Text = "人员编号";
            // 
            // txtMoneyValue
            // 
            this.txtMoneyValue.Location = new System.Drawing.Point(199, 281);
            this.txtMoneyValue.MaxLength = 10;
            this.txtMoneyValue.Name = "txtMoneyValue";
            this.txtMoneyValue.Size = new System.Drawing.Size(50, 23);
            this.txtMoneyValue.TabIndex = 55;
            this.txtMoneyValue.Leave += new System.EventHandler(this.txtMoneyValue_Leave);
            // 
            // cbMoneyQuery
            // 
            this.cbMoneyQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMoneyQuery.FormattingEnabled = true;
            this.cbMoneyQuery.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            ">=",
            "<=",
            "<>"});
            this.cbMoneyQuery.Location = new System.Drawing.Point(89, 281);
            this.cbMoneyQuery.Name = "cbMoneyQuery";
            this.cbMoneyQuery.Size = new System.Drawing.Size(100, 21);
            this.cbMoneyQuery.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 284);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 53;
            this.label3.Text = "补贴金额";
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "所有",
            "未领取",
            "已领取"});
            this.cbStatus.Location = new System.Drawing.Point(278, 149);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(100, 21);
            this.cbStatus.TabIndex = 59;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "所有",
            "包月",
            "累加"});
            this.cbType.Location = new System.Drawing.Point(89, 149);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(100, 21);
            this.cbType.TabIndex = 58;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(209, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 57;
            this.label9.Text = "领取状态";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 14);
            this.label8.TabIndex = 56;
            this.label8.Text = "补贴类型";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(300, 372);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 61;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnQuuery
            // 
            this.btnQuuery.Location = new System.Drawing.Point(100, 372);
            this.btnQuuery.Name = "btnQuuery";
            this.btnQuuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuuery.TabIndex = 60;
            this.btnQuuery.Text = "查找";
            this.btnQuuery.UseVisualStyleBackColor = true;
            this.btnQuuery.Click += new System.EventHandler(this.btnQuuery_Click);
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new System.Drawing.Point(89, 105);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(100, 21);
            this.cbCardLevel.TabIndex = 63;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 62;
            this.label5.Text = "卡 级 别";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(209, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 14);
            this.label13.TabIndex = 64;
            this.label13.Text = "人员部门";
            // 
            // cbbPart
            // 
            this.cbbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPart.FormattingEnabled = true;
            this.cbbPart.Location = new System.Drawing.Point(275, 63);
            this.cbbPart.Name = "cbbPart";
            this.cbbPart.Size = new System.Drawing.Size(100, 21);
            this.cbbPart.TabIndex = 66;
            // 
            // FrmQuerySubsidyRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 412);
            this.Controls.Add(this.cbbPart);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnQuuery);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMoneyValue);
            this.Controls.Add(this.cbMoneyQuery);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkObtainDate);
            this.Controls.Add(this.chkPublishDate);
            this.Controls.Add(this.chkOrderDesc);
            this.Controls.Add(this.cbOrder);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.dtpObtainTo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.dtpObtainFrom);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtpPublishTo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpPublishFrom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQuerySubsidyRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补贴明细查询";
            this.Load += new System.EventHandler(this.FrmQuerySubsidyRecord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox chkObtainDate;
        private System.Windows.Forms.CheckBox chkPublishDate;
        private System.Windows.Forms.CheckBox chkOrderDesc;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.DateTimePicker dtpObtainTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpObtainFrom;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtpPublishTo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpPublishFrom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMoneyValue;
        private System.Windows.Forms.ComboBox cbMoneyQuery;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnQuuery;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbbPart;
    }
}
