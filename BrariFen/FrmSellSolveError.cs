/*
 * Lets an operator read a consumption card, look up its holder, list that card's recorded
 * consumption errors, and then resolve them. Load creates the card reader service and builds an
 * empty 20-column grid. Read Card and Submit each start a BackgroundWorker and then block on a
 * modal hint dialog, which the worker's completion handler disposes. Each worker reports through
 * e.Result as a message string, where empty means success. Submit reuses the cardReaderService and
 * cardInfo left by the last read, and it is enabled only after a read succeeds.
 */
namespace BrariFen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BrariFen.Code.BLL;
    using BrariFen.Code.Entity;
    using BrariFen.Protocol;
    using BrariFen.Protocol.Consume;
    using BrariFen.Protocol.CardReader;
    using System.Data;

    public class FrmSellSolveError : Form
    {
        /// <summary>
        /// The read worker sets person and cardInfo, the read completion handler displays them, and
        /// the submit worker passes cardInfo on; all three depend on the last read having
        /// succeeded.
        /// </summary>
        private Person person;
        private CardInfo cardInfo;
        private CardReaderService cardReaderService;
        /// <summary>
        /// The hint dialog shown by both click handlers; the matching completion handler disposes
        /// it to end the modal wait.
        /// </summary>
        private FrmReadCardHint frm;
        private GroupBox groupBox1;
        private TextBox txtUseCount;
        private Label label3;
        private Button btnReadCard;
        private TextBox txtCardLevel;
        private Label label5;
        private TextBox txtPersonName;
        private Label label4;
        private TextBox txtCardNum;
        private Label label2;
        private TextBox txtPersonNum;
        private Label label1;
        private Button btnSubmit;
        private Button btnExit;
        private IContainer components = null;
        private GroupBox groupBox2;
        private DataGridView dgvErrorRecord;
        private TextBox txtSubsidyBalance;
        private Label label6;
        private TextBox txtGivingBalance;
        private Label label7;
        private TextBox txtCurrentBalance;
        private Label label8;

        private TextBox txtDepartment;
        private Label label9;

        public FrmSellSolveError()
        {
            this.InitializeComponent();
        }

        private void FrmSolveErrorSell_Load(object sender, EventArgs e)
        {
            string str;
            bool flag;
            // The constructor reports problems through two out values. A non-empty message is
            // shown to the user, but a false flag alone disables reading silently. In either case
            // the service is dropped and Read Card is disabled.
            this.cardReaderService = new CardReaderService(out str, out flag, this);
            if ((str != "") || !flag)
            {
                if (str != "")
                {
                    MessageBox.Show(this, str, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.btnReadCard.Enabled = false;
                this.cardReaderService = null;
            }
            this.showDataHeader();
        }

        private void showDataHeader()
        {
            // These 20 headers fix the column order that the row array in the read completion
            // handler and the width assignments below must follow index for index.
            string[] strArray = new string[] {"消费时间", "人员编号", "人员姓名", "卡号", "卡级别", "机器序列号", "使用次数", "消费模式", "消费类型", "状态", "解决时间", "消费总金额", "剩余总金额",
                "个人钱包消费金额","个人钱包剩余金额", "补贴钱包消费金额","补贴钱包剩余金额","赠送钱包消费金额","赠送钱包剩余金额","赠送/折扣金额"};
            DataTable table = new DataTable();
            foreach (string str in strArray)
            {
                DataColumn column = new DataColumn(str);
                table.Columns.Add(column);
            }

            // The grid keeps this DataTable as its source; the read completion handler casts
            // DataSource back to DataTable to clear and refill its rows.
            this.dgvErrorRecord.DataSource = table;
            this.dgvErrorRecord.Columns[0].Width = 150;
            this.dgvErrorRecord.Columns[1].Width = 80;
            this.dgvErrorRecord.Columns[2].Width = 80;
            this.dgvErrorRecord.Columns[3].Width = 60;
            this.dgvErrorRecord.Columns[4].Width = 60;
            this.dgvErrorRecord.Columns[5].Width = 100;
            this.dgvErrorRecord.Columns[6].Width = 80;
            this.dgvErrorRecord.Columns[7].Width = 80;
            this.dgvErrorRecord.Columns[8].Width = 80;
            this.dgvErrorRecord.Columns[9].Width = 60;
            this.dgvErrorRecord.Columns[10].Width = 150;
            this.dgvErrorRecord.Columns[11].Width = 100;
            this.dgvErrorRecord.Columns[12].Width = 100;
            this.dgvErrorRecord.Columns[13].Width = 150;
            this.dgvErrorRecord.Columns[14].Width = 150;
            this.dgvErrorRecord.Columns[15].Width = 150;
            this.dgvErrorRecord.Columns[16].Width = 150;
            this.dgvErrorRecord.Columns[17].Width = 150;
            this.dgvErrorRecord.Columns[18].Width = 150;
            this.dgvErrorRecord.Columns[19].Width = 150;
            
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it, and the caller sees Cancel.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.ReadWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.ReadWorker_RunWorkerCompleted);
            // The worker starts before ShowDialog, because ShowDialog blocks here until the
            // completion handler disposes frm. RunWorkerCompleted is raised back on this UI
            // thread.
            worker.RunWorkerAsync();
            this.frm = new FrmReadCardHint(true);
            this.frm.Owner = this;
            this.frm.ShowDialog();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.SubmitWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.SubmitWorker_RunWorkerCompleted);
            worker.RunWorkerAsync();
            this.frm = new FrmReadCardHint(false);
            this.frm.Owner = this;
            this.frm.ShowDialog();
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every failure becomes an exception whose message ends up in e.Result: a reader
            // error, a blank card, a failed person lookup, or a person whose Status is not 1. The
            // finally block guarantees Result is set, to the empty string on success.
            string str = "";
            try
            {
                e.Result = str;
                string str2;
                this.cardInfo = this.cardReaderService.ReadCard(out str2);
                if (str2 != "")
                {
                    throw new Exception(str2);
                }
                if (this.cardInfo.isBlankCard())
                {
                    throw new Exception("无该卡片信息");
                }
                this.person = new PersonBLL().GetDataByCardNum(out str2, this.cardInfo.CardNum);
                if (str2 != "")
                {
                    throw new Exception(str2);
                }
                if (this.person.Status != 1)
                {
                    str2 = "该卡为【挂失】或【销户卡】，无法继续操作!";
                    throw new Exception(str2);
                }
            }
            catch (Exception exception)
            {
                str = exception.Message;
            }
            finally
            {
                e.Result = str;
            }
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string text = (string)e.Result;
            if (text == "")
            {
                this.txtPersonNum.Text = this.person.PersonNum ?? "";
                this.txtCardNum.Text = this.cardInfo.CardNum + "";
                this.txtPersonName.Text = this.person.PersonName;
                this.txtDepartment.Text = this.person.Department;
                this.txtCardLevel.Text = this.person.CardLevel + "";
                this.txtUseCount.Text = this.cardInfo.UseCount + "";
                this.txtCurrentBalance.Text = string.Format("{0:f2}", this.cardInfo.PersonalAmt);
                // The subsidy box shows the sum of the two subsidy amounts, e.g. 30 monthly plus
                // 5.5 added displays as "35.50".
                this.txtSubsidyBalance.Text = string.Format("{0:f2}", this.cardInfo.MonthSubsidyAmt + this.cardInfo.AddSubsidyAmt);
                this.txtGivingBalance.Text = string.Format("{0:f2}", this.cardInfo.GivingAmt);

                string str2;
                DataTable table = (DataTable)this.dgvErrorRecord.DataSource;
                table.Rows.Clear();
                // The grid is cleared first, so a card with no error rows, or a null table, leaves
                // it empty instead of showing the previous card's records.
                DataTable errorDataByCardNum = new OperateMachineBLL().GetErrorDataByCardNum(out str2, this.cardInfo.CardNum);
                if (errorDataByCardNum != null)
                {
                    foreach (DataRow row in errorDataByCardNum.Rows)
                    {
                        // Each row follows the header order. Codes are turned into labels, and
                        // is_solve "1" becomes the resolved label. Each monthly and added subsidy
                        // pair is summed as decimals, and amounts use {0:N}, e.g. 1234.5 shows as
                        // "1,234.50" under a culture with comma grouping.
                        table.Rows.Add(new object[] { row["operate_time"], row["person_num"], row["person_name"], row["card_num"], Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])), row["machine_num"], row["use_count"], OperateMachine.modeIntToString(Convert.ToInt32(row["sell_mode"])), OperateMachine.typeIntToString(Convert.ToInt32(row["sell_type"])), (row["is_solve"].ToString() == "1") ? "已解决" : "未解决", row["solveTime"], string.Format("{0:N}", row["operate_amt"]), string.Format("{0:N}", row["less_amt"]), 
                         string.Format("{0:N}", row["personal_operate_amt"]),string.Format("{0:N}", row["personal_less_amt"]),string.Format("{0:N}", Convert.ToDecimal(row["month_subsidy_operate_amt"]) + Convert.ToDecimal(row["add_subsidy_operate_amt"])),
                         string.Format("{0:N}",Convert.ToDecimal(row["month_subsidy_less_amt"]) + Convert.ToDecimal(row["add_subsidy_less_amt"])),string.Format("{0:N}", row["giving_operate_amt"]),string.Format("{0:N}", row["giving_less_amt"]),string.Format("{0:N}", row["discount_giving_amt"])});
                    }
                }
                // Submit is enabled only here and disabled on any failed read, so it always acts
                // on the card just read successfully.
                this.btnSubmit.Enabled = true;
                this.frm.Dispose();
                // Buzzing receives true on success and false on failure before the message box
                // appears.
                this.cardReaderService.Buzzing(true);
                MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.btnSubmit.Enabled = false;
                this.frm.Dispose();
                this.cardReaderService.Buzzing(false);
                MessageBox.Show(this, text.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string name = "";
            uint cardNum = Convert.ToUInt32(this.txtCardNum.Text.Trim());

            // errorRecordSolve receives the reader service and the card data from the last read,
            // and it reports failure through the out message, which becomes the worker result.
            new OperateMachineBLL().errorRecordSolve(out name, this.cardReaderService, this.cardInfo);
            e.Result = name;
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The hint dialog is disposed before any message box, so the blocked btnSubmit_Click
            // returns first.
            this.frm.Dispose();
            string text = e.Result.ToString();
            if (text != "")
            {
                MessageBox.Show(this, text, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // The card number is parsed from the read-only text box that the read completion
                // handler filled from cardInfo.CardNum.
                uint cardNum = Convert.ToUInt32(this.txtCardNum.Text.Trim());
                if (DialogResult.Yes == MessageBox.Show(this, "处理成功！是否立即发送解除黑名单到机器", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // The machine chooser receives the RELIEVE_BACK command and this card number,
                    // and it runs modally before this form closes.
                    using (FrmMachineChoose frm = new FrmMachineChoose(Protocol.Consume.Cmd.RELIEVE_BACK, cardNum))
                    {
                        frm.Owner = this;
                        frm.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(this, "可在黑名单管理进行数据同步", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After a successful solve the form closes with OK, whether or not the user sent
                // the release command.
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Disposes the designer components container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The upper group holds read-only card and person boxes plus the Read
        /// Card button. The lower group holds the read-only, full-row-select grid docked to fill
        /// it. Submit starts disabled, and the Load handler is wired last.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();

            this.txtSubsidyBalance = new TextBox();
            this.label6 = new Label();
            this.txtGivingBalance = new TextBox();
            this.label7 = new Label();
            this.txtCurrentBalance = new TextBox();
            this.label8 = new Label();

            this.txtUseCount = new TextBox();
            this.label3 = new Label();
            this.txtCardLevel = new TextBox();
            this.btnReadCard = new Button();
            this.label5 = new Label();
            this.txtPersonName = new TextBox();
            this.label4 = new Label();
            this.txtCardNum = new TextBox();
            this.label2 = new Label();
            this.txtPersonNum = new TextBox();
            this.label1 = new Label();
            this.btnSubmit = new Button();
            this.btnExit = new Button();
            this.groupBox2 = new GroupBox();
            this.dgvErrorRecord = new DataGridView();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dgvErrorRecord).BeginInit();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtDepartment);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtSubsidyBalance);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtGivingBalance);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtCurrentBalance);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtUseCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCardLevel);
            this.groupBox1.Controls.Add(this.btnReadCard);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPersonName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCardNum);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPersonNum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(0, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x3d7, 100);
            this.groupBox1.TabIndex = 0x31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "卡片信息";

            this.txtSubsidyBalance.Location = new System.Drawing.Point(467, 61);
            this.txtSubsidyBalance.Name = "txtSubsidyBalance";
            this.txtSubsidyBalance.ReadOnly = true;
            this.txtSubsidyBalance.Size = new System.Drawing.Size(100, 0x17);
            this.txtSubsidyBalance.TabIndex = 0x40;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(398, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x3f, 14);
            this.label6.TabIndex = 0x3f;
            this.label6.Text = "补贴余额";

            this.txtGivingBalance.Location = new System.Drawing.Point(656, 61);
            this.txtGivingBalance.Name = "txtGivingBalance";
            this.txtGivingBalance.ReadOnly = true;
            this.txtGivingBalance.Size = new System.Drawing.Size(100, 0x17);
            this.txtGivingBalance.TabIndex = 0x3e;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(587, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x3f, 14);
            this.label7.TabIndex = 0x3d;
            this.label7.Text = "赠送余额";

            this.txtCurrentBalance.Location = new System.Drawing.Point(278, 59);
            this.txtCurrentBalance.Name = "txtCurrentBalance";
            this.txtCurrentBalance.ReadOnly = true;
            this.txtCurrentBalance.Size = new System.Drawing.Size(100, 0x17);
            this.txtCurrentBalance.TabIndex = 60;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(209, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x3f, 14);
            this.label8.TabIndex = 0x3b;
            this.label8.Text = "个人余额";

            this.txtUseCount.Location = new System.Drawing.Point(89, 61);
            this.txtUseCount.Name = "txtUseCount";
            this.txtUseCount.ReadOnly = true;
            this.txtUseCount.Size = new System.Drawing.Size(100, 0x17);
            this.txtUseCount.TabIndex = 0x3a;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 0x40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x3f, 14);
            this.label3.TabIndex = 0x39;
            this.label3.Text = "使用次数";
            this.txtCardLevel.Location = new System.Drawing.Point(0x323, 0x19);
            this.txtCardLevel.Name = "txtCardLevel";
            this.txtCardLevel.ReadOnly = true;
            this.txtCardLevel.Size = new System.Drawing.Size(100, 0x17);
            this.txtCardLevel.TabIndex = 0x37;
            this.btnReadCard.Location = new System.Drawing.Point(0x38d, 0x19);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(50, 0x17);
            this.btnReadCard.TabIndex = 0x38;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new EventHandler(this.btnReadCard_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0x2ec, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0x31, 14);
            this.label5.TabIndex = 0x36;
            this.label5.Text = "卡级别";
            this.txtPersonName.Location = new System.Drawing.Point(278, 0x1b);
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.ReadOnly = true;
            this.txtPersonName.Size = new System.Drawing.Size(100, 0x17);
            this.txtPersonName.TabIndex = 0x35;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0xd1, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x3f, 14);
            this.label4.TabIndex = 0x34;
            this.label4.Text = "人员姓名";
            this.txtCardNum.Location = new System.Drawing.Point(0x274, 0x1b);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.ReadOnly = true;
            this.txtCardNum.Size = new System.Drawing.Size(100, 0x17);
            this.txtCardNum.TabIndex = 0x33;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x24b, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x23, 14);
            this.label2.TabIndex = 50;
            this.label2.Text = "卡号";
            this.txtPersonNum.Location = new System.Drawing.Point(89, 0x19);
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.ReadOnly = true;
            this.txtPersonNum.Size = new System.Drawing.Size(100, 0x17);
            this.txtPersonNum.TabIndex = 0x31;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x3f, 14);
            this.label1.TabIndex = 0x30;
            this.label1.Text = "人员编号";
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(300, 0x1a9);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(0x4b, 0x19);
            this.btnSubmit.TabIndex = 0x33;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            this.btnExit.Location = new System.Drawing.Point(600, 0x1a9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(0x4b, 0x19);
            this.btnExit.TabIndex = 0x34;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.groupBox2.Controls.Add(this.dgvErrorRecord);
            this.groupBox2.Location = new Point(0, 0x6f);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x3d7, 0x131);
            this.groupBox2.TabIndex = 0x39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "异常问题记录";
            this.dgvErrorRecord.AllowUserToAddRows = false;
            this.dgvErrorRecord.AllowUserToDeleteRows = false;
            this.dgvErrorRecord.AllowUserToResizeRows = false;
            this.dgvErrorRecord.BackgroundColor = Color.White;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Control;
            style.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.dgvErrorRecord.ColumnHeadersDefaultCellStyle = style;
            this.dgvErrorRecord.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.dgvErrorRecord.DefaultCellStyle = style2;
            this.dgvErrorRecord.Dock = DockStyle.Fill;
            this.dgvErrorRecord.Location = new Point(3, 0x13);
            this.dgvErrorRecord.Name = "dgvErrorRecord";
            this.dgvErrorRecord.ReadOnly = true;
            this.dgvErrorRecord.RowHeadersVisible = false;
            this.dgvErrorRecord.RowTemplate.Height = 0x17;
            this.dgvErrorRecord.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvErrorRecord.Size = new Size(0x3d1, 0x11b);
            this.dgvErrorRecord.TabIndex = 0;

            this.txtDepartment.Location = new System.Drawing.Point(467, 27);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.ReadOnly = true;
            this.txtDepartment.Size = new System.Drawing.Size(100, 0x17);
            this.txtDepartment.TabIndex = 0x42;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(398, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x3f, 14);
            this.label9.TabIndex = 0x41;
            this.label9.Text = "人员部门";
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3d8, 0x1ce);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.btnExit);
            base.Controls.Add(this.btnSubmit);
            base.Controls.Add(this.groupBox1);
            base.Font = new Font("宋体", 10f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmSellSolveError";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "问题记录处理";
            base.Load += new EventHandler(this.FrmSolveErrorSell_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.dgvErrorRecord).EndInit();
            base.ResumeLayout(false);
        }
    }
}
