namespace BrariFen
{
    partial class FrmMachineConfig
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvMachine = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.btnCardLevel = new System.Windows.Forms.Button();
            this.btnMinBalance = new System.Windows.Forms.Button();
            this.btnSellLimit = new System.Windows.Forms.Button();
            this.btnOperator = new System.Windows.Forms.Button();
            this.btnTimeSection = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkPassword = new System.Windows.Forms.CheckBox();
            this.chkOpenLogin = new System.Windows.Forms.CheckBox();
            this.chkLanguage = new System.Windows.Forms.CheckBox();
            this.chkChangeAmt = new System.Windows.Forms.CheckBox();
            this.chkContinueSell = new System.Windows.Forms.CheckBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRechargeMaxAmt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSellMaxAmt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbSubsidyTo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSubsidyFrom = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkSubsidy = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkValidGiving = new System.Windows.Forms.CheckBox();
            this.chkValidSubsidy = new System.Windows.Forms.CheckBox();
            this.chkValidRecharge = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSellType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSellMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnConfigSend = new System.Windows.Forms.Button();
            this.btnConfigSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvMachine);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 552);
            this.panel1.TabIndex = 0;
            // 
            // dgvMachine
            // 
            this.dgvMachine.AllowUserToAddRows = false;
            this.dgvMachine.AllowUserToDeleteRows = false;
            this.dgvMachine.AllowUserToResizeRows = false;
            this.dgvMachine.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMachine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMachine.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMachine.Location = new System.Drawing.Point(0, 0);
            this.dgvMachine.MultiSelect = false;
            this.dgvMachine.Name = "dgvMachine";
            this.dgvMachine.ReadOnly = true;
            this.dgvMachine.RowHeadersVisible = false;
            this.dgvMachine.RowTemplate.Height = 23;
            this.dgvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMachine.Size = new System.Drawing.Size(150, 552);
            this.dgvMachine.TabIndex = 0;
            this.dgvMachine.SelectionChanged += new System.EventHandler(this.dgvMachine_SelectionChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(150, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(494, 552);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox5);
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(494, 502);
            this.panel4.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnDiscount);
            this.groupBox5.Controls.Add(this.btnCardLevel);
            this.groupBox5.Controls.Add(this.btnMinBalance);
            this.groupBox5.Controls.Add(this.btnSellLimit);
            this.groupBox5.Controls.Add(this.btnOperator);
            this.groupBox5.Controls.Add(this.btnTimeSection);
            this.groupBox5.Location = new System.Drawing.Point(362, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(130, 496);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "高级参数";
            // 
            // btnDiscount
            // 
            this.btnDiscount.Location = new System.Drawing.Point(15, 275);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(100, 30);
            this.btnDiscount.TabIndex = 5;
            this.btnDiscount.Text = "消费折扣";
            this.btnDiscount.UseVisualStyleBackColor = true;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // btnCardLevel
            // 
            this.btnCardLevel.Location = new System.Drawing.Point(15, 225);
            this.btnCardLevel.Name = "btnCardLevel";
            this.btnCardLevel.Size = new System.Drawing.Size(100, 30);
            this.btnCardLevel.TabIndex = 4;
            this.btnCardLevel.Text = "卡片级别";
            this.btnCardLevel.UseVisualStyleBackColor = true;
            this.btnCardLevel.Click += new System.EventHandler(this.btnCardLevel_Click);
            // 
            // btnMinBalance
            // 
            this.btnMinBalance.Location = new System.Drawing.Point(15, 175);
            this.btnMinBalance.Name = "btnMinBalance";
            this.btnMinBalance.Size = new System.Drawing.Size(100, 30);
            this.btnMinBalance.TabIndex = 3;
            this.btnMinBalance.Text = "最低余额";
            this.btnMinBalance.UseVisualStyleBackColor = true;
            this.btnMinBalance.Click += new System.EventHandler(this.btnMinBalance_Click);
            // 
            // btnSellLimit
            // 
            this.btnSellLimit.Location = new System.Drawing.Point(15, 125);
            this.btnSellLimit.Name = "btnSellLimit";
            this.btnSellLimit.Size = new System.Drawing.Size(100, 30);
            this.btnSellLimit.TabIndex = 2;
            this.btnSellLimit.Text = "限额限次";
            this.btnSellLimit.UseVisualStyleBackColor = true;
            this.btnSellLimit.Click += new System.EventHandler(this.btnSellLimit_Click);
            // 
            // btnOperator
            // 
            this.btnOperator.Location = new System.Drawing.Point(15, 75);
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.Size = new System.Drawing.Size(100, 30);
            this.btnOperator.TabIndex = 1;
            this.btnOperator.Text = "操作员选择";
            this.btnOperator.UseVisualStyleBackColor = true;
            this.btnOperator.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // btnTimeSection
            // 
            this.btnTimeSection.Location = new System.Drawing.Point(15, 25);
            this.btnTimeSection.Name = "btnTimeSection";
            this.btnTimeSection.Size = new System.Drawing.Size(100, 30);
            this.btnTimeSection.TabIndex = 0;
            this.btnTimeSection.Text = "时间段设置";
            this.btnTimeSection.UseVisualStyleBackColor = true;
            this.btnTimeSection.Click += new System.EventHandler(this.btnTimeSection_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkPassword);
            this.groupBox4.Controls.Add(this.chkOpenLogin);
            this.groupBox4.Controls.Add(this.chkLanguage);
            this.groupBox4.Controls.Add(this.chkChangeAmt);
            this.groupBox4.Controls.Add(this.chkContinueSell);
            this.groupBox4.Controls.Add(this.txtTitle);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtRechargeMaxAmt);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtSellMaxAmt);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(9, 201);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(347, 298);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "缺省参数";
            // 
            // chkPassword
            // 
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new System.Drawing.Point(20, 269);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new System.Drawing.Size(138, 18);
            this.chkPassword.TabIndex = 12;
            this.chkPassword.Text = "是否启用消费密码";
            this.chkPassword.UseVisualStyleBackColor = true;
            // 
            // chkOpenLogin
            // 
            this.chkOpenLogin.AutoSize = true;
            this.chkOpenLogin.Location = new System.Drawing.Point(20, 236);
            this.chkOpenLogin.Name = "chkOpenLogin";
            this.chkOpenLogin.Size = new System.Drawing.Size(110, 18);
            this.chkOpenLogin.TabIndex = 11;
            this.chkOpenLogin.Text = "是否开机登录";
            this.chkOpenLogin.UseVisualStyleBackColor = true;
            // 
            // chkLanguage
            // 
            this.chkLanguage.AutoSize = true;
            this.chkLanguage.Location = new System.Drawing.Point(20, 203);
            this.chkLanguage.Name = "chkLanguage";
            this.chkLanguage.Size = new System.Drawing.Size(110, 18);
            this.chkLanguage.TabIndex = 10;
            this.chkLanguage.Text = "是否语言播报";
            this.chkLanguage.UseVisualStyleBackColor = true;
            // 
            // chkChangeAmt
            // 
            this.chkChangeAmt.AutoSize = true;
            this.chkChangeAmt.Location = new System.Drawing.Point(20, 170);
            this.chkChangeAmt.Name = "chkChangeAmt";
            this.chkChangeAmt.Size = new System.Drawing.Size(222, 18);
            this.chkChangeAmt.TabIndex = 9;
            this.chkChangeAmt.Text = "是否在定值模式下允许变更金额";
            this.chkChangeAmt.UseVisualStyleBackColor = true;
            // 
            // chkContinueSell
            // 
            this.chkContinueSell.AutoSize = true;
            this.chkContinueSell.Location = new System.Drawing.Point(20, 137);
            this.chkContinueSell.Name = "chkContinueSell";
            this.chkContinueSell.Size = new System.Drawing.Size(138, 18);
            this.chkContinueSell.TabIndex = 8;
            this.chkContinueSell.Text = "是否允许连续消费";
            this.chkContinueSell.UseVisualStyleBackColor = true;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(159, 95);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(175, 23);
            this.txtTitle.TabIndex = 7;
            this.txtTitle.Leave += new System.EventHandler(this.txtTitle_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "机器标题";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "0不限制";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "0不限制";
            // 
            // txtRechargeMaxAmt
            // 
            this.txtRechargeMaxAmt.Location = new System.Drawing.Point(159, 61);
            this.txtRechargeMaxAmt.Name = "txtRechargeMaxAmt";
            this.txtRechargeMaxAmt.Size = new System.Drawing.Size(100, 23);
            this.txtRechargeMaxAmt.TabIndex = 3;
            this.txtRechargeMaxAmt.Text = "0.00";
            this.txtRechargeMaxAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRechargeMaxAmt.Leave += new System.EventHandler(this.txtRechargeMaxAmt_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "单次最大充值金额";
            // 
            // txtSellMaxAmt
            // 
            this.txtSellMaxAmt.Location = new System.Drawing.Point(159, 27);
            this.txtSellMaxAmt.Name = "txtSellMaxAmt";
            this.txtSellMaxAmt.Size = new System.Drawing.Size(100, 23);
            this.txtSellMaxAmt.TabIndex = 1;
            this.txtSellMaxAmt.Text = "0.00";
            this.txtSellMaxAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSellMaxAmt.Leave += new System.EventHandler(this.txtSellMaxAmt_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "单次最大消费金额";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSubsidyTo);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cbSubsidyFrom);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.chkSubsidy);
            this.groupBox3.Location = new System.Drawing.Point(6, 135);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(350, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "补贴参数";
            // 
            // cbSubsidyTo
            // 
            this.cbSubsidyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubsidyTo.Enabled = false;
            this.cbSubsidyTo.FormattingEnabled = true;
            this.cbSubsidyTo.Location = new System.Drawing.Point(287, 29);
            this.cbSubsidyTo.Name = "cbSubsidyTo";
            this.cbSubsidyTo.Size = new System.Drawing.Size(50, 21);
            this.cbSubsidyTo.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(260, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "到";
            // 
            // cbSubsidyFrom
            // 
            this.cbSubsidyFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubsidyFrom.Enabled = false;
            this.cbSubsidyFrom.FormattingEnabled = true;
            this.cbSubsidyFrom.Location = new System.Drawing.Point(204, 29);
            this.cbSubsidyFrom.Name = "cbSubsidyFrom";
            this.cbSubsidyFrom.Size = new System.Drawing.Size(50, 21);
            this.cbSubsidyFrom.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "从";
            // 
            // chkSubsidy
            // 
            this.chkSubsidy.AutoSize = true;
            this.chkSubsidy.Location = new System.Drawing.Point(20, 30);
            this.chkSubsidy.Name = "chkSubsidy";
            this.chkSubsidy.Size = new System.Drawing.Size(152, 18);
            this.chkSubsidy.TabIndex = 0;
            this.chkSubsidy.Text = "启用补贴领取有效期";
            this.chkSubsidy.UseVisualStyleBackColor = true;
            this.chkSubsidy.CheckedChanged += new System.EventHandler(this.chkSubsidy_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkValidGiving);
            this.groupBox2.Controls.Add(this.chkValidSubsidy);
            this.groupBox2.Controls.Add(this.chkValidRecharge);
            this.groupBox2.Location = new System.Drawing.Point(6, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选择有效钱包";
            // 
            // chkValidGiving
            // 
            this.chkValidGiving.AutoSize = true;
            this.chkValidGiving.Location = new System.Drawing.Point(234, 30);
            this.chkValidGiving.Name = "chkValidGiving";
            this.chkValidGiving.Size = new System.Drawing.Size(82, 18);
            this.chkValidGiving.TabIndex = 2;
            this.chkValidGiving.Text = "赠送钱包";
            this.chkValidGiving.UseVisualStyleBackColor = true;
            // 
            // chkValidSubsidy
            // 
            this.chkValidSubsidy.AutoSize = true;
            this.chkValidSubsidy.Location = new System.Drawing.Point(132, 30);
            this.chkValidSubsidy.Name = "chkValidSubsidy";
            this.chkValidSubsidy.Size = new System.Drawing.Size(82, 18);
            this.chkValidSubsidy.TabIndex = 1;
            this.chkValidSubsidy.Text = "补贴钱包";
            this.chkValidSubsidy.UseVisualStyleBackColor = true;
            // 
            // chkValidRecharge
            // 
            this.chkValidRecharge.AutoSize = true;
            this.chkValidRecharge.Location = new System.Drawing.Point(30, 30);
            this.chkValidRecharge.Name = "chkValidRecharge";
            this.chkValidRecharge.Size = new System.Drawing.Size(82, 18);
            this.chkValidRecharge.TabIndex = 0;
            this.chkValidRecharge.Text = "个人钱包";
            this.chkValidRecharge.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbSellType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbSellMode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "消费参数";
            // 
            // cbSellType
            // 
            this.cbSellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellType.FormattingEnabled = true;
            this.cbSellType.Items.AddRange(new object[] {
            "不指定",
            "定值",
            "任意值"});
            this.cbSellType.Location = new System.Drawing.Point(258, 27);
            this.cbSellType.Name = "cbSellType";
            this.cbSellType.Size = new System.Drawing.Size(80, 21);
            this.cbSellType.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(189, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "消费类型";
            // 
            // cbSellMode
            // 
            this.cbSellMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellMode.FormattingEnabled = true;
            this.cbSellMode.Items.AddRange(new object[] {
            "不指定",
            "记账",
            "扣款"});
            this.cbSellMode.Location = new System.Drawing.Point(89, 27);
            this.cbSellMode.Name = "cbSellMode";
            this.cbSellMode.Size = new System.Drawing.Size(80, 21);
            this.cbSellMode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "消费模式";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.btnConfigSend);
            this.panel3.Controls.Add(this.btnConfigSave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 502);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(494, 50);
            this.panel3.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(402, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "关闭";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnConfigSend
            // 
            this.btnConfigSend.Location = new System.Drawing.Point(118, 12);
            this.btnConfigSend.Name = "btnConfigSend";
            this.btnConfigSend.Size = new System.Drawing.Size(75, 25);
            this.btnConfigSend.TabIndex = 1;
            this.btnConfigSend.Text = "下载参数";
            this.btnConfigSend.UseVisualStyleBackColor = true;
            this.btnConfigSend.Click += new System.EventHandler(this.btnConfigSend_Click);
            // 
            // btnConfigSave
            // 
            this.btnConfigSave.Location = new System.Drawing.Point(20, 12);
            this.btnConfigSave.Name = "btnConfigSave";
            this.btnConfigSave.Size = new System.Drawing.Size(75, 25);
            this.btnConfigSave.TabIndex = 0;
            this.btnConfigSave.Text = "保存参数";
            this.btnConfigSave.UseVisualStyleBackColor = true;
            this.btnConfigSave.Click += new System.EventHandler(this.btnConfigSave_Click);
            // 
            // FrmMachineConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 552);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMachineConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备参数";
            this.Load += new System.EventHandler(this.FrmMachineConfig_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dgvMachine;
        private System.Windows.Forms.Button btnConfigSend;
        private System.Windows.Forms.Button btnConfigSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbSellType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSellMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkValidGiving;
        private System.Windows.Forms.CheckBox chkValidSubsidy;
        private System.Windows.Forms.CheckBox chkValidRecharge;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbSubsidyTo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSubsidyFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkSubsidy;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRechargeMaxAmt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSellMaxAmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkContinueSell;
        private System.Windows.Forms.CheckBox chkChangeAmt;
        private System.Windows.Forms.CheckBox chkLanguage;
        private System.Windows.Forms.CheckBox chkOpenLogin;
        private System.Windows.Forms.CheckBox chkPassword;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnTimeSection;
        private System.Windows.Forms.Button btnOperator;
        private System.Windows.Forms.Button btnMinBalance;
        private System.Windows.Forms.Button btnSellLimit;
        private System.Windows.Forms.Button btnDiscount;
        private System.Windows.Forms.Button btnCardLevel;
    }
}
