/*
 * A modal dialog that gathers filters and sort options for a subsidy overview query and hands them
 * to its caller. Load fills the card-level and department lists. Clicking the query button checks
 * the card number, builds a SubsidyStatisticsQuery from the controls and closes with OK, and the
 * caller reads the result through the SubsidyStatisticsQuery property. The read-card button
 * creates a reader service and runs the read on a BackgroundWorker while a hint dialog blocks.
 * When the worker finishes, the completion handler closes the hint, sounds the buzzer and fills in
 * the card number, using the cardReaderService and frm fields set by the click handler.
 */
using System;
using System.Windows.Forms;

namespace BrariFen
{
    /// <summary>
	/// 补贴总览查询窗口
    /// </summary>
	public class FrmQuerySubsidyStatistics : Form
    {
        //查询范围条件
        private BrariFen.Code.Query.SubsidyStatisticsQuery subsidyStatisticsQuery;
        /// <summary>
        /// This is null until the query button is first clicked. The object is assigned before the
        /// card number is checked, so a rejected card number leaves a partly filled query here.
        /// </summary>
        public BrariFen.Code.Query.SubsidyStatisticsQuery SubsidyStatisticsQuery
        {
            get
            {
                return subsidyStatisticsQuery;
            }
        }
        private FrmReadCardHint frm;

        private BrariFen.Protocol.CardReader.CardReaderService cardReaderService;

        private System.ComponentModel.IContainer components = null;

        public FrmQuerySubsidyStatistics()
        {
            InitializeComponent();
        }

        private void FrmQuerySubsidyStatistics_Load(object sender, EventArgs e)
        {
            //main info
            cbOrder.SelectedIndex = 2;
            //card info
            cbCardLevel.Items.Add("所有");
            // Levels are numbered from 1, so list index i is level i and index 0 means all levels.
            // This lets CardLevel take SelectedIndex directly.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(BrariFen.Code.Entity.Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;

            //bus info
            // The department is matched by name, as the combo box text is what gets sent in
            // the query.
            BrariFen.Utils.ReportFormUtils.FillPart(cbbPart, this);


        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the caller sees Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnQuuery_Click(object sender, EventArgs e)
        {
            subsidyStatisticsQuery = new BrariFen.Code.Query.SubsidyStatisticsQuery();
            //main info
            subsidyStatisticsQuery.PersonNum = txtPersonNum.Text.Trim();
            subsidyStatisticsQuery.PersonName = txtPersonName.Text.Trim();
            subsidyStatisticsQuery.Department = cbbPart.Text.Trim();


            //card info
            if (txtCardNum.Text.Trim() != "")
            {
                uint cardNum;
                // TryParse rejects signs, letters and values above 4294967295. Returning here
                // keeps the dialog open without setting DialogResult.
                if (!uint.TryParse(txtCardNum.Text.Trim(), out cardNum))
                {
                    MessageBox.Show(this, "卡号请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                subsidyStatisticsQuery.CardNum = cardNum;
            }
            subsidyStatisticsQuery.CardLevel = cbCardLevel.SelectedIndex;
            //publish range
            string dateFrom = "";
            string dateTo = "";
            if (chkPublishDate.Checked)
            {
                DateTime tempDate = dtpPublishFrom.Value;
                // The start is moved to 00:00:00 and the end to 23:59:59, so both whole days are
                // included. For example, picking the 1st to the 3rd covers the first second of the
                // 1st through the last second of the 3rd. When the box is unchecked, both strings
                // stay empty.
                tempDate = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 00, 00, 00);
                dateFrom = tempDate.ToString();
                tempDate = dtpPublishTo.Value;
                tempDate = new DateTime(tempDate.Year, tempDate.Month, tempDate.Day, 23, 59, 59);
                dateTo = tempDate.ToString();
            }
            subsidyStatisticsQuery.DateFrom = dateFrom;
            subsidyStatisticsQuery.DateTo = dateTo;
            // This is an index into cbOrder's items: 0 is blank, 1 person number, 2 card number, 3
            // card level. Load preselects 2.
            subsidyStatisticsQuery.Order = cbOrder.SelectedIndex;
            // Ascending is the inverse of the 降序 (descending) box.
            subsidyStatisticsQuery.IsAsc = !chkOrderDesc.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void chkPublishDate_CheckedChanged(object sender, EventArgs e)
        {
            dtpPublishFrom.Enabled = chkPublishDate.Checked;
            dtpPublishTo.Enabled = chkPublishDate.Checked;

        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            string log;
            bool init;
            // The constructor reports problems through log and init. A non-empty log or a false
            // init abandons the read, but the log is shown only if it has text.
            cardReaderService = new BrariFen.Protocol.CardReader.CardReaderService(out log, out init, this);
            if (log != "" || !init)
            {
                if (log != "")
                {
                    MessageBox.Show(this, log, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cardReaderService = null;
                return;
            }
            // The box is cleared first so an old number does not remain after a failed read.
            txtCardNum.Text = "";
            System.ComponentModel.BackgroundWorker worker
                = new  System.ComponentModel.BackgroundWorker();

            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted +=
                new System.ComponentModel.RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
            // The completion event is raised on the UI thread through its message loop, which only
            // runs inside ShowDialog, so frm is assigned before the completion handler disposes it
            // and ends the modal wait.
            frm = new FrmReadCardHint(true);
            frm.Owner = this;
            frm.ShowDialog();

        }

        /// <summary>
        /// This runs off the UI thread and touches no controls. The result's type carries the
        /// outcome: a string is an error message, and anything else is the card number.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            //读卡

            object reObj = "";

            //初始化
            string log;
            //如果读卡失败
            BrariFen.Protocol.CardReader.CardInfo cardInfo = cardReaderService.ReadCard(out log);
            if (log != "")
            {
                reObj = log;
            }
            //如果该卡未发放补贴
            else if (cardInfo.isBlankCard())
            {
                reObj = "无该卡片信息";
            }
            else
            {
                reObj = cardInfo.CardNum;
            }

            e.Result = reObj;

        }
        private void Worker_RunWorkerCompleted(
            object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            frm.Dispose();
            object reObj = e.Result;
            // The check matches the exact type string, so any other result counts as a successful
            // read.
            if (reObj.GetType() == typeof(string))
            {
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, reObj.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                cardReaderService.Buzzing(true);
                txtCardNum.Text = reObj.ToString();
                MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        //人员编号输入检查
        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            BrariFen.Utils.RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            BrariFen.Utils.RegexUtils.IsInt(txtCardNum, "卡号", this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // The text box is rewritten with RegexUtils.SubString of the trimmed name and a limit
            // of 8, the same as the box's MaxLength.
            txtPersonName.Text = BrariFen.Utils.RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }


        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here before the base Form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPersonNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPersonName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpPublishFrom = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpPublishTo = new System.Windows.Forms.DateTimePicker();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.chkOrderDesc = new System.Windows.Forms.CheckBox();
            this.chkPublishDate = new System.Windows.Forms.CheckBox();
            this.btnQuuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbbPart = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 62;
            this.label1.Text = "人员编号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new System.Drawing.Point(89, 17);
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new System.Drawing.Size(100, 23);
            this.txtPersonNum.TabIndex = 63;
            this.txtPersonNum.Leave += new System.EventHandler(this.txtPersonNum_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(209, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 64;
            this.label2.Text = "卡    号";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new System.Drawing.Point(278, 17);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new System.Drawing.Size(100, 23);
            this.txtCardNum.TabIndex = 65;
            this.txtCardNum.Leave += new System.EventHandler(this.txtCardNum_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 14);
            this.label4.TabIndex = 66;
            this.label4.Text = "人员姓名";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new System.Drawing.Point(89, 61);
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new System.Drawing.Size(100, 23);
            this.txtPersonName.TabIndex = 67;
            this.txtPersonName.Leave += new System.EventHandler(this.txtPersonName_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 68;
            this.label6.Text = "发放时间";
            // 
            // dtpPublishFrom
            // 
            this.dtpPublishFrom.Enabled = false;
            this.dtpPublishFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPublishFrom.Location = new System.Drawing.Point(89, 149);
            this.dtpPublishFrom.Name = "dtpPublishFrom";
            this.dtpPublishFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpPublishFrom.TabIndex = 69;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(195, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 14);
            this.label7.TabIndex = 70;
            this.label7.Text = "至";
            // 
            // dtpPublishTo
            // 
            this.dtpPublishTo.Enabled = false;
            this.dtpPublishTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPublishTo.Location = new System.Drawing.Point(221, 149);
            this.dtpPublishTo.Name = "dtpPublishTo";
            this.dtpPublishTo.Size = new System.Drawing.Size(100, 23);
            this.dtpPublishTo.TabIndex = 71;
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new System.Drawing.Point(383, 14);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(50, 25);
            this.btnReadCard.TabIndex = 76;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 196);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 14);
            this.label12.TabIndex = 77;
            this.label12.Text = "排    序";
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Items.AddRange(new object[] {
            "",
            "人员编号",
            "人员卡号",
            "卡级别"});
            this.cbOrder.Location = new System.Drawing.Point(89, 193);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(100, 21);
            this.cbOrder.TabIndex = 78;
            // 
            // chkOrderDesc
            // 
            this.chkOrderDesc.AutoSize = true;
            this.chkOrderDesc.Location = new System.Drawing.Point(195, 196);
            this.chkOrderDesc.Name = "chkOrderDesc";
            this.chkOrderDesc.Size = new System.Drawing.Size(54, 18);
            this.chkOrderDesc.TabIndex = 79;
            this.chkOrderDesc.Text = "降序";
            this.chkOrderDesc.UseVisualStyleBackColor = true;
            // 
            // chkPublishDate
            // 
            this.chkPublishDate.AutoSize = true;
            this.chkPublishDate.Location = new System.Drawing.Point(326, 152);
            this.chkPublishDate.Name = "chkPublishDate";
            this.chkPublishDate.Size = new System.Drawing.Size(54, 18);
            this.chkPublishDate.TabIndex = 80;
            this.chkPublishDate.Text = "启用";
            this.chkPublishDate.UseVisualStyleBackColor = true;
            this.chkPublishDate.CheckedChanged += new System.EventHandler(this.chkPublishDate_CheckedChanged);
            // 
            // btnQuuery
            // 
            this.btnQuuery.Location = new System.Drawing.Point(100, 240);
            this.btnQuuery.Name = "btnQuuery";
            this.btnQuuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuuery.TabIndex = 89;
            this.btnQuuery.Text = "查找";
            this.btnQuuery.UseVisualStyleBackColor = true;
            this.btnQuuery.Click += new System.EventHandler(this.btnQuuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(300, 240);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 90;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new System.Drawing.Point(89, 105);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(100, 21);
            this.cbCardLevel.TabIndex = 92;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 91;
            this.label3.Text = "卡 级 别";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(209, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 14);
            this.label5.TabIndex = 93;
            this.label5.Text = "人员部门";
            // 
            // cbbPart
            // 
            this.cbbPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPart.FormattingEnabled = true;
            this.cbbPart.Location = new System.Drawing.Point(278, 57);
            this.cbbPart.Name = "cbbPart";
            this.cbbPart.Size = new System.Drawing.Size(100, 21);
            this.cbbPart.TabIndex = 94;
            // 
            // FrmQuerySubsidyStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 287);
            this.Controls.Add(this.cbbPart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnQuuery);
            this.Controls.Add(this.chkPublishDate);
            this.Controls.Add(this.chkOrderDesc);
            this.Controls.Add(this.cbOrder);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnReadCard);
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
            this.Name = "FrmQuerySubsidyStatistics";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "补贴总览查询";
            this.Load += new System.EventHandler(this.FrmQuerySubsidyStatistics_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPersonNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCardNum;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPersonName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpPublishFrom;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpPublishTo;
        private System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.CheckBox chkOrderDesc;
        private System.Windows.Forms.CheckBox chkPublishDate;
        private System.Windows.Forms.Button btnQuuery;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbbPart;
    }
}
