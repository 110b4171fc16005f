namespace BrariFen
{
    partial class FrmGivingRule
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkGiving = new System.Windows.Forms.CheckBox();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.cbGivingNum = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMinAmt1 = new System.Windows.Forms.TextBox();
            this.txtMaxAmt1 = new System.Windows.Forms.TextBox();
            this.cbType1 = new System.Windows.Forms.ComboBox();
            this.txtGivingAmt1 = new System.Windows.Forms.TextBox();
            this.txtGivingAmt2 = new System.Windows.Forms.TextBox();
            this.cbType2 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt2 = new System.Windows.Forms.TextBox();
            this.txtMinAmt2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGivingAmt3 = new System.Windows.Forms.TextBox();
            this.cbType3 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt3 = new System.Windows.Forms.TextBox();
            this.txtMinAmt3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtGivingAmt4 = new System.Windows.Forms.TextBox();
            this.cbType4 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt4 = new System.Windows.Forms.TextBox();
            this.txtMinAmt4 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtGivingAmt5 = new System.Windows.Forms.TextBox();
            this.cbType5 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt5 = new System.Windows.Forms.TextBox();
            this.txtMinAmt5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGivingAmt6 = new System.Windows.Forms.TextBox();
            this.cbType6 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt6 = new System.Windows.Forms.TextBox();
            this.txtMinAmt6 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtGivingAmt7 = new System.Windows.Forms.TextBox();
            this.cbType7 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt7 = new System.Windows.Forms.TextBox();
            this.txtMinAmt7 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtGivingAmt8 = new System.Windows.Forms.TextBox();
            this.cbType8 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt8 = new System.Windows.Forms.TextBox();
            this.txtMinAmt8 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtGivingAmt10 = new System.Windows.Forms.TextBox();
            this.cbType10 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt10 = new System.Windows.Forms.TextBox();
            this.txtMinAmt10 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtGivingAmt9 = new System.Windows.Forms.TextBox();
            this.cbType9 = new System.Windows.Forms.ComboBox();
            this.txtMaxAmt9 = new System.Windows.Forms.TextBox();
            this.txtMinAmt9 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.chkCardLevel = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkGiving
            // 
            this.chkGiving.AutoSize = true;
            this.chkGiving.Location = new System.Drawing.Point(20, 20);
            this.chkGiving.Name = "chkGiving";
            this.chkGiving.Size = new System.Drawing.Size(138, 18);
            this.chkGiving.TabIndex = 0;
            this.chkGiving.Text = "启用充值赠送规则";
            this.chkGiving.UseVisualStyleBackColor = true;
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new System.Drawing.Point(261, 19);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(70, 21);
            this.cbCardLevel.TabIndex = 2;
            this.cbCardLevel.SelectedIndexChanged += new System.EventHandler(this.cbCardLevel_SelectedIndexChanged);
            // 
            // cbGivingNum
            // 
            this.cbGivingNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGivingNum.FormattingEnabled = true;
            this.cbGivingNum.Location = new System.Drawing.Point(429, 19);
            this.cbGivingNum.Name = "cbGivingNum";
            this.cbGivingNum.Size = new System.Drawing.Size(40, 21);
            this.cbGivingNum.TabIndex = 4;
            this.cbGivingNum.SelectedIndexChanged += new System.EventHandler(this.cbGivingNum_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(346, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "金额段数量";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "金额段";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "最小金额";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "最大金额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 8;
            this.label6.Text = "赠送类型";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(375, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 14);
            this.label7.TabIndex = 9;
            this.label7.Text = "百分比/金额";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 10;
            this.label8.Text = "1";
            // 
            // txtMinAmt1
            // 
            this.txtMinAmt1.Location = new System.Drawing.Point(93, 89);
            this.txtMinAmt1.Name = "txtMinAmt1";
            this.txtMinAmt1.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt1.TabIndex = 11;
            this.txtMinAmt1.Text = "0";
            // 
            // txtMaxAmt1
            // 
            this.txtMaxAmt1.Location = new System.Drawing.Point(186, 89);
            this.txtMaxAmt1.Name = "txtMaxAmt1";
            this.txtMaxAmt1.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt1.TabIndex = 12;
            this.txtMaxAmt1.Text = "0";
            // 
            // cbType1
            // 
            this.cbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType1.FormattingEnabled = true;
            this.cbType1.Location = new System.Drawing.Point(275, 89);
            this.cbType1.Name = "cbType1";
            this.cbType1.Size = new System.Drawing.Size(80, 21);
            this.cbType1.TabIndex = 13;
            // 
            // txtGivingAmt1
            // 
            this.txtGivingAmt1.Location = new System.Drawing.Point(383, 89);
            this.txtGivingAmt1.Name = "txtGivingAmt1";
            this.txtGivingAmt1.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt1.TabIndex = 14;
            this.txtGivingAmt1.Text = "0";
            // 
            // txtGivingAmt2
            // 
            this.txtGivingAmt2.Location = new System.Drawing.Point(383, 123);
            this.txtGivingAmt2.Name = "txtGivingAmt2";
            this.txtGivingAmt2.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt2.TabIndex = 19;
            this.txtGivingAmt2.Text = "0";
            // 
            // cbType2
            // 
            this.cbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType2.FormattingEnabled = true;
            this.cbType2.Location = new System.Drawing.Point(275, 123);
            this.cbType2.Name = "cbType2";
            this.cbType2.Size = new System.Drawing.Size(80, 21);
            this.cbType2.TabIndex = 18;
            // 
            // txtMaxAmt2
            // 
            this.txtMaxAmt2.Location = new System.Drawing.Point(186, 123);
            this.txtMaxAmt2.Name = "txtMaxAmt2";
            this.txtMaxAmt2.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt2.TabIndex = 17;
            this.txtMaxAmt2.Text = "0";
            // 
            // txtMinAmt2
            // 
            this.txtMinAmt2.Location = new System.Drawing.Point(93, 123);
            this.txtMinAmt2.Name = "txtMinAmt2";
            this.txtMinAmt2.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt2.TabIndex = 16;
            this.txtMinAmt2.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 15;
            this.label9.Text = "2";
            // 
            // txtGivingAmt3
            // 
            this.txtGivingAmt3.Location = new System.Drawing.Point(383, 157);
            this.txtGivingAmt3.Name = "txtGivingAmt3";
            this.txtGivingAmt3.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt3.TabIndex = 24;
            this.txtGivingAmt3.Text = "0";
            // 
            // cbType3
            // 
            this.cbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType3.FormattingEnabled = true;
            this.cbType3.Location = new System.Drawing.Point(275, 157);
            this.cbType3.Name = "cbType3";
            this.cbType3.Size = new System.Drawing.Size(80, 21);
            this.cbType3.TabIndex = 23;
            // 
            // txtMaxAmt3
            // 
            this.txtMaxAmt3.Location = new System.Drawing.Point(186, 157);
            this.txtMaxAmt3.Name = "txtMaxAmt3";
            this.txtMaxAmt3.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt3.TabIndex = 22;
            this.txtMaxAmt3.Text = "0";
            // 
            // txtMinAmt3
            // 
            this.txtMinAmt3.Location = new System.Drawing.Point(93, 157);
            this.txtMinAmt3.Name = "txtMinAmt3";
            this.txtMinAmt3.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt3.TabIndex = 21;
            this.txtMinAmt3.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(35, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "3";
            // 
            // txtGivingAmt4
            // 
            this.txtGivingAmt4.Location = new System.Drawing.Point(383, 191);
            this.txtGivingAmt4.Name = "txtGivingAmt4";
            this.txtGivingAmt4.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt4.TabIndex = 29;
            this.txtGivingAmt4.Text = "0";
            // 
            // cbType4
            // 
            this.cbType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType4.FormattingEnabled = true;
            this.cbType4.Location = new System.Drawing.Point(275, 191);
            this.cbType4.Name = "cbType4";
            this.cbType4.Size = new System.Drawing.Size(80, 21);
            this.cbType4.TabIndex = 28;
            // 
            // txtMaxAmt4
            // 
            this.txtMaxAmt4.Location = new System.Drawing.Point(186, 191);
            this.txtMaxAmt4.Name = "txtMaxAmt4";
            this.txtMaxAmt4.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt4.TabIndex = 27;
            this.txtMaxAmt4.Text = "0";
            // 
            // txtMinAmt4
            // 
            this.txtMinAmt4.Location = new System.Drawing.Point(93, 191);
            this.txtMinAmt4.Name = "txtMinAmt4";
            this.txtMinAmt4.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt4.TabIndex = 26;
            this.txtMinAmt4.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(35, 194);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 25;
            this.label11.Text = "4";
            // 
            // txtGivingAmt5
            // 
            this.txtGivingAmt5.Location = new System.Drawing.Point(383, 225);
            this.txtGivingAmt5.Name = "txtGivingAmt5";
            this.txtGivingAmt5.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt5.TabIndex = 34;
            this.txtGivingAmt5.Text = "0";
            // 
            // cbType5
            // 
            this.cbType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType5.FormattingEnabled = true;
            this.cbType5.Location = new System.Drawing.Point(275, 225);
            this.cbType5.Name = "cbType5";
            this.cbType5.Size = new System.Drawing.Size(80, 21);
            this.cbType5.TabIndex = 33;
            // 
            // txtMaxAmt5
            // 
            this.txtMaxAmt5.Location = new System.Drawing.Point(186, 225);
            this.txtMaxAmt5.Name = "txtMaxAmt5";
            this.txtMaxAmt5.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt5.TabIndex = 32;
            this.txtMaxAmt5.Text = "0";
            // 
            // txtMinAmt5
            // 
            this.txtMinAmt5.Location = new System.Drawing.Point(93, 225);
            this.txtMinAmt5.Name = "txtMinAmt5";
            this.txtMinAmt5.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt5.TabIndex = 31;
            this.txtMinAmt5.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 228);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            this.label12.TabIndex = 30;
            this.label12.Text = "5";
            // 
            // txtGivingAmt6
            // 
            this.txtGivingAmt6.Location = new System.Drawing.Point(383, 259);
            this.txtGivingAmt6.Name = "txtGivingAmt6";
            this.txtGivingAmt6.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt6.TabIndex = 39;
            this.txtGivingAmt6.Text = "0";
            // 
            // cbType6
            // 
            this.cbType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType6.FormattingEnabled = true;
            this.cbType6.Location = new System.Drawing.Point(275, 259);
            this.cbType6.Name = "cbType6";
            this.cbType6.Size = new System.Drawing.Size(80, 21);
            this.cbType6.TabIndex = 38;
            // 
            // txtMaxAmt6
            // 
            this.txtMaxAmt6.Location = new System.Drawing.Point(186, 259);
            this.txtMaxAmt6.Name = "txtMaxAmt6";
            this.txtMaxAmt6.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt6.TabIndex = 37;
            this.txtMaxAmt6.Text = "0";
            // 
            // txtMinAmt6
            // 
            this.txtMinAmt6.Location = new System.Drawing.Point(93, 259);
            this.txtMinAmt6.Name = "txtMinAmt6";
            this.txtMinAmt6.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt6.TabIndex = 36;
            this.txtMinAmt6.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 14);
            this.label13.TabIndex = 35;
            this.label13.Text = "6";
            // 
            // txtGivingAmt7
            // 
            this.txtGivingAmt7.Location = new System.Drawing.Point(383, 293);
            this.txtGivingAmt7.Name = "txtGivingAmt7";
            this.txtGivingAmt7.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt7.TabIndex = 44;
            this.txtGivingAmt7.Text = "0";
            // 
            // cbType7
            // 
            this.cbType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType7.FormattingEnabled = true;
            this.cbType7.Location = new System.Drawing.Point(275, 293);
            this.cbType7.Name = "cbType7";
            this.cbType7.Size = new System.Drawing.Size(80, 21);
            this.cbType7.TabIndex = 43;
            // 
            // txtMaxAmt7
            // 
            this.txtMaxAmt7.Location = new System.Drawing.Point(186, 293);
            this.txtMaxAmt7.Name = "txtMaxAmt7";
            this.txtMaxAmt7.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt7.TabIndex = 42;
            this.txtMaxAmt7.Text = "0";
            // 
            // txtMinAmt7
            // 
            this.txtMinAmt7.Location = new System.Drawing.Point(93, 293);
            this.txtMinAmt7.Name = "txtMinAmt7";
            this.txtMinAmt7.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt7.TabIndex = 41;
            this.txtMinAmt7.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(35, 296);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 40;
            this.label14.Text = "7";
            // 
            // txtGivingAmt8
            // 
            this.txtGivingAmt8.Location = new System.Drawing.Point(383, 327);
            this.txtGivingAmt8.Name = "txtGivingAmt8";
            this.txtGivingAmt8.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt8.TabIndex = 49;
            this.txtGivingAmt8.Text = "0";
            // 
            // cbType8
            // 
            this.cbType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType8.FormattingEnabled = true;
            this.cbType8.Location = new System.Drawing.Point(275, 327);
            this.cbType8.Name = "cbType8";
            this.cbType8.Size = new System.Drawing.Size(80, 21);
            this.cbType8.TabIndex = 48;
            // 
            // txtMaxAmt8
            // 
            this.txtMaxAmt8.Location = new System.Drawing.Point(186, 327);
            this.txtMaxAmt8.Name = "txtMaxAmt8";
            this.txtMaxAmt8.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt8.TabIndex = 47;
            this.txtMaxAmt8.Text = "0";
            // 
            // txtMinAmt8
            // 
            this.txtMinAmt8.Location = new System.Drawing.Point(93, 327);
            this.txtMinAmt8.Name = "txtMinAmt8";
            this.txtMinAmt8.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt8.TabIndex = 46;
            this.txtMinAmt8.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(35, 330);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 14);
            this.label15.TabIndex = 45;
            this.label15.Text = "8";
            // 
            // txtGivingAmt10
            // 
            this.txtGivingAmt10.Location = new System.Drawing.Point(383, 395);
            this.txtGivingAmt10.Name = "txtGivingAmt10";
            this.txtGivingAmt10.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt10.TabIndex = 59;
            this.txtGivingAmt10.Text = "0";
            // 
            // cbType10
            // 
            this.cbType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType10.FormattingEnabled = true;
            this.cbType10.Location = new System.Drawing.Point(275, 395);
            this.cbType10.Name = "cbType10";
            this.cbType10.Size = new System.Drawing.Size(80, 21);
            this.cbType10.TabIndex = 58;
            // 
            // txtMaxAmt10
            // 
            this.txtMaxAmt10.Location = new System.Drawing.Point(186, 395);
            this.txtMaxAmt10.Name = "txtMaxAmt10";
            this.txtMaxAmt10.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt10.TabIndex = 57;
            this.txtMaxAmt10.Text = "0";
            // 
            // txtMinAmt10
            // 
            this.txtMinAmt10.Location = new System.Drawing.Point(93, 395);
            this.txtMinAmt10.Name = "txtMinAmt10";
            this.txtMinAmt10.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt10.TabIndex = 56;
            this.txtMinAmt10.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(35, 398);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 55;
            this.label16.Text = "10";
            // 
            // txtGivingAmt9
            // 
            this.txtGivingAmt9.Location = new System.Drawing.Point(383, 361);
            this.txtGivingAmt9.Name = "txtGivingAmt9";
            this.txtGivingAmt9.Size = new System.Drawing.Size(70, 23);
            this.txtGivingAmt9.TabIndex = 54;
            this.txtGivingAmt9.Text = "0";
            // 
            // cbType9
            // 
            this.cbType9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType9.FormattingEnabled = true;
            this.cbType9.Location = new System.Drawing.Point(275, 361);
            this.cbType9.Name = "cbType9";
            this.cbType9.Size = new System.Drawing.Size(80, 21);
            this.cbType9.TabIndex = 53;
            // 
            // txtMaxAmt9
            // 
            this.txtMaxAmt9.Location = new System.Drawing.Point(186, 361);
            this.txtMaxAmt9.Name = "txtMaxAmt9";
            this.txtMaxAmt9.Size = new System.Drawing.Size(70, 23);
            this.txtMaxAmt9.TabIndex = 52;
            this.txtMaxAmt9.Text = "0";
            // 
            // txtMinAmt9
            // 
            this.txtMinAmt9.Location = new System.Drawing.Point(93, 361);
            this.txtMinAmt9.Name = "txtMinAmt9";
            this.txtMinAmt9.Size = new System.Drawing.Size(70, 23);
            this.txtMinAmt9.TabIndex = 51;
            this.txtMinAmt9.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(35, 364);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 14);
            this.label17.TabIndex = 50;
            this.label17.Text = "9";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(100, 442);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 60;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(300, 442);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 61;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // chkCardLevel
            // 
            this.chkCardLevel.AutoSize = true;
            this.chkCardLevel.Location = new System.Drawing.Point(173, 20);
            this.chkCardLevel.Name = "chkCardLevel";
            this.chkCardLevel.Size = new System.Drawing.Size(82, 18);
            this.chkCardLevel.TabIndex = 62;
            this.chkCardLevel.Text = "按卡级别";
            this.chkCardLevel.UseVisualStyleBackColor = true;
            this.chkCardLevel.CheckedChanged += new System.EventHandler(this.chkCardLevel_CheckedChanged);
            // 
            // FrmGivingRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 487);
            this.Controls.Add(this.chkCardLevel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtGivingAmt10);
            this.Controls.Add(this.cbType10);
            this.Controls.Add(this.txtMaxAmt10);
            this.Controls.Add(this.txtMinAmt10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtGivingAmt9);
            this.Controls.Add(this.cbType9);
            this.Controls.Add(this.txtMaxAmt9);
            this.Controls.Add(this.txtMinAmt9);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtGivingAmt8);
            this.Controls.Add(this.cbType8);
            this.Controls.Add(this.txtMaxAmt8);
            this.Controls.Add(this.txtMinAmt8);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtGivingAmt7);
            this.Controls.Add(this.cbType7);
            this.Controls.Add(this.txtMaxAmt7);
            this.Controls.Add(this.txtMinAmt7);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtGivingAmt6);
            this.Controls.Add(this.cbType6);
            this.Controls.Add(this.txtMaxAmt6);
            this.Controls.Add(this.txtMinAmt6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtGivingAmt5);
            this.Controls.Add(this.cbType5);
            this.Controls.Add(this.txtMaxAmt5);
            this.Controls.Add(this.txtMinAmt5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtGivingAmt4);
            this.Controls.Add(this.cbType4);
            this.Controls.Add(this.txtMaxAmt4);
            this.Controls.Add(this.txtMinAmt4);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtGivingAmt3);
            this.Controls.Add(this.cbType3);
            this.Controls.Add(this.txtMaxAmt3);
            this.Controls.Add(this.txtMinAmt3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtGivingAmt2);
            this.Controls.Add(this.cbType2);
            this.Controls.Add(this.txtMaxAmt2);
            this.Controls.Add(this.txtMinAmt2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtGivingAmt1);
            this.Controls.Add(this.cbType1);
            this.Controls.Add(this.txtMaxAmt1);
            this.Controls.Add(this.txtMinAmt1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbGivingNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.chkGiving);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGivingRule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "充值赠送规则设置";
            this.Load += new System.EventHandler(this.FrmGivingRule_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkGiving;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.ComboBox cbGivingNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMinAmt1;
        private System.Windows.Forms.TextBox txtMaxAmt1;
        private System.Windows.Forms.ComboBox cbType1;
        private System.Windows.Forms.TextBox txtGivingAmt1;
        private System.Windows.Forms.TextBox txtGivingAmt2;
        private System.Windows.Forms.ComboBox cbType2;
        private System.Windows.Forms.TextBox txtMaxAmt2;
        private System.Windows.Forms.TextBox txtMinAmt2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtGivingAmt3;
        private System.Windows.Forms.ComboBox cbType3;
        private System.Windows.Forms.TextBox txtMaxAmt3;
        private System.Windows.Forms.TextBox txtMinAmt3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtGivingAmt4;
        private System.Windows.Forms.ComboBox cbType4;
        private System.Windows.Forms.TextBox txtMaxAmt4;
        private System.Windows.Forms.TextBox txtMinAmt4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtGivingAmt5;
        private System.Windows.Forms.ComboBox cbType5;
        private System.Windows.Forms.TextBox txtMaxAmt5;
        private System.Windows.Forms.TextBox txtMinAmt5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtGivingAmt6;
        private System.Windows.Forms.ComboBox cbType6;
        private System.Windows.Forms.TextBox txtMaxAmt6;
        private System.Windows.Forms.TextBox txtMinAmt6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtGivingAmt7;
        private System.Windows.Forms.ComboBox cbType7;
        private System.Windows.Forms.TextBox txtMaxAmt7;
        private System.Windows.Forms.TextBox txtMinAmt7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtGivingAmt8;
        private System.Windows.Forms.ComboBox cbType8;
        private System.Windows.Forms.TextBox txtMaxAmt8;
        private System.Windows.Forms.TextBox txtMinAmt8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtGivingAmt10;
        private System.Windows.Forms.ComboBox cbType10;
        private System.Windows.Forms.TextBox txtMaxAmt10;
        private System.Windows.Forms.TextBox txtMinAmt10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGivingAmt9;
        private System.Windows.Forms.ComboBox cbType9;
        private System.Windows.Forms.TextBox txtMaxAmt9;
        private System.Windows.Forms.TextBox txtMinAmt9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.CheckBox chkCardLevel;
    }
}
