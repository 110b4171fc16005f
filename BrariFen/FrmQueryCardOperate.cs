/*
 * A modal dialog that gathers filter and sort choices for searching card operation records. The
 * search button packs them into an OperateCardQuery and closes with OK, and the caller then reads
 * that object through the property. The read-card button creates a CardReaderService and reads the
 * card on a BackgroundWorker while a hint dialog is shown modally. The completion handler closes
 * that hint, sounds the buzzer and fills the card number box. The worker handlers rely on the
 * cardReaderService and frm fields that the click handler sets first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Code.Query;
using BrariFen.Utils;

namespace BrariFen
{
    public class FrmQueryCardOperate : Form
    {
        /// <summary>
        /// Built by the search handler and read by the caller once the dialog has returned OK.
        /// </summary>
        private OperateCardQuery operateCardQuery;
        /// <summary>
        /// The hint dialog shown while a read runs. The completion handler disposes it, which ends
        /// its modal loop.
        /// </summary>
        private FrmReadCardHint frm;

        /// <summary>
        /// A new service is created on each read-card click, and both worker handlers use it.
        /// </summary>
        private CardReaderService cardReaderService;

        private CheckBox chkDate;
        private Button btnExit;
        private Button btnQuuery;
        private CheckBox chkOrderDesc;
        private ComboBox cbOrder;
        private Label label12;
        private Button btnReadCard;
        private DateTimePicker dtpTo;
        private Label label7;
        private DateTimePicker dtpFrom;
        private Label label6;
        private ComboBox cbType;
        private Label label5;
        private TextBox txtPersonName;
        private Label label4;
        private TextBox txtCardNum;
        private Label label2;
        private TextBox txtPersonNum;
        private Label label1;
        private ComboBox cbCardLevel;
        private Label label3;
        private Label label8;
        private ComboBox cbbPart;

        private IContainer components = null;

        public OperateCardQuery OperateCardQuery
        {
            get { return operateCardQuery; }
        }

        public FrmQueryCardOperate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index 5 of cbOrder is the last of the six entries added in InitializeComponent.
        /// </summary>
        private void FrmQueryOperateCard_Load(object sender, EventArgs e)
        {
            // 读卡操作类型，初始化时赋默认值
            cbType.SelectedIndex = 0;

            // 排序字段，初始化时赋固定默认值
            cbOrder.SelectedIndex = 5;
            
            // 绑卡卡级别，动态加载
            cbCardLevel.Items.Add("所有");
            // "所有" takes index 0, so every later index equals its level. For example, with
            // CARD_LEVEL 3 the indexes are 0 for all and 1 to 3 for the levels.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;

            // 加载"部门"下拉下拉
            // 下拉开头第一项设置为空字符串，查询时的空字符串权限更大，会查询更多的数据
            ReportFormUtils.FillPart(cbbPart, this);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 根据输入条件生成查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuuery_Click(object sender, EventArgs e)
        {
            // A fresh query object is built on every click, so nothing carries over from an
            // earlier search.
            operateCardQuery = new OperateCardQuery();
            operateCardQuery.PersonNum = txtPersonNum.Text.Trim();
            uint cardNum = 0;
            if (txtCardNum.Text.Trim() != "")
            {

                // An empty box maps to 0, which the query takes as no card number filter. Text
                // that is not a whole number within the uint range is reported here and the dialog
                // stays open, because the Leave check only runs when focus moves off the box.
                if (!uint.TryParse(txtCardNum.Text.Trim(), out cardNum))
                {
                    MessageBox.Show(this, "卡号请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            operateCardQuery.CardNum = cardNum;
            operateCardQuery.PersonName = txtPersonName.Text.Trim();
            operateCardQuery.Department = cbbPart.Text.Trim();

            // 0表示所有级别，>0表示具体级别
            operateCardQuery.CardLevel = cbCardLevel.SelectedIndex;

            // 0表示所有类型
            operateCardQuery.Type = cbType.SelectedIndex;

            String dateFrom = "";
            String dateTo = "";
            // When the date box is unchecked, both bounds stay empty strings and the pickers are
            // ignored.
            if (chkDate.Checked)
            {
                DateTime dt;

                dt = dtpFrom.Value;
                // The range is widened to whole days. A start of 14:30 becomes 00:00:00 of that
                // day, and the end becomes 23:59:59, so records made on the last day are included.
                dt = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                // DateTime.ToString() uses the current culture's format, so the text depends on
                // the machine's settings.
                dateFrom = dt.ToString();

                dt = dtpTo.Value;
                dt = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                dateTo = dt.ToString();
            }
            operateCardQuery.DateFrom = dateFrom;
            operateCardQuery.DateTo = dateTo;

            // The sort field is passed as the list index, and the descending box is inverted to
            // give the ascending flag.
            operateCardQuery.Order = cbOrder.SelectedIndex;
            operateCardQuery.IsAsc = !chkOrderDesc.Checked;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The pickers are editable only while the box is checked, which matches the search handler
        /// reading them only in that case.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                dtpFrom.Enabled = true;
                dtpTo.Enabled = true;
            }
            else
            {
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
            }
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            String strError;
            bool isReady;

            // The service reports failure through its out parameters rather than by throwing.
            this.cardReaderService = new CardReaderService(out strError, out isReady, this);

            // 如果服务初始化不成功，则提示消息
            if (strError != "" || !isReady)
            {
                // When the service is not ready but the error text is empty, the click ends
                // without any message.
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cardReaderService = null;
            }
            else
            {
                // The box is cleared first so that a failed read leaves no stale number behind.
                txtCardNum.Text = "";

                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
                // The worker starts before ShowDialog. Its completion event is dispatched on the
                // UI thread through the hint's modal loop, so frm is already set when the handler
                // uses it.
                worker.RunWorkerAsync();// 开始执行

                frm = new FrmReadCardHint(true);
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 卡号失去焦点时，校验卡号是否为整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtCardNum, "卡号", this);
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsPersonNo(txtPersonNum, this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // The limit of 8 matches the box's MaxLength.
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        /// <summary>
        /// This runs on a worker thread and must not touch controls. It passes back either a string
        /// message or the card number through e.Result.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            object strResult = "";

            String strError;
            CardInfo cardInfo = this.cardReaderService.ReadCard(out strError);
            if (strError != "")
            {
                strResult = strError;
            }
            else if (cardInfo.isBlankCard())
            {
                strResult = "无该卡片信息";
            }
            else
            {
                strResult = cardInfo.CardNum;
            }

            e.Result = strResult;// 将结果赋值给参数e。将输出结果传递给Worker_RunWorkerCompleted。
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.frm.Dispose();

            object strResult = e.Result;
            // Success and failure are told apart only by type. A card number is recognised as
            // success only if CardNum's type is not String.
            if (strResult.GetType() == typeof(String))
            {
                // The buzzer is given false on failure and true on success.
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, strResult.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                cardReaderService.Buzzing(true);
                this.txtCardNum.Text = strResult.ToString();
                MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both date pickers start disabled, which matches chkDate starting unchecked. The event
        /// handlers are wired up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkDate = new CheckBox();
            this.btnExit = new Button();
            this.btnQuuery = new Button();
            this.chkOrderDesc = new CheckBox();
            this.cbOrder = new ComboBox();
            this.label12 = new Label();
            this.btnReadCard = new Button();
            this.dtpTo = new DateTimePicker();
            this.label7 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.label6 = new Label();
            this.cbType = new ComboBox();
            this.label5 = new Label();
            this.txtPersonName = new TextBox();
            this.label4 = new Label();
            this.txtCardNum = new TextBox();
            this.label2 = new Label();
            this.txtPersonNum = new TextBox();
            this.label1 = new Label();
            this.cbCardLevel = new ComboBox();
            this.label3 = new Label();
            this.label8 = new Label();
            this.cbbPart = new ComboBox();
            this.SuspendLayout();
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new Point(325, 152);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new Size(54, 18);
            this.chkDate.TabIndex = 53;
            this.chkDate.Text = "启用";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new EventHandler(this.chkDate_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(275, 242);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 52;
            this.btnExit.Text = "取消";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // btnQuuery
            // 
            this.btnQuuery.Location = new Point(75, 242);
            this.btnQuuery.Name = "btnQuuery";
            this.btnQuuery.Size = new Size(75, 23);
            this.btnQuuery.TabIndex = 51;
            this.btnQuuery.Text = "查找";
            this.btnQuuery.UseVisualStyleBackColor = true;
            this.btnQuuery.Click += new EventHandler(this.btnQuuery_Click);
            // 
            // chkOrderDesc
            // 
            this.chkOrderDesc.AutoSize = true;
            this.chkOrderDesc.Location = new Point(194, 198);
            this.chkOrderDesc.Name = "chkOrderDesc";
            this.chkOrderDesc.Size = new Size(54, 18);
            this.chkOrderDesc.TabIndex = 50;
            this.chkOrderDesc.Text = "降序";
            this.chkOrderDesc.UseVisualStyleBackColor = true;
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrder.FormattingEnabled = true;
            this.cbOrder.Items.AddRange(new object[] {
            "",
            "人员编号",
            "人员卡号",
            "卡级别",
            "操作类型",
            "操作时间"});
            this.cbOrder.Location = new Point(89, 195);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new Size(100, 21);
            this.cbOrder.TabIndex = 49;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(20, 198);
            this.label12.Name = "label12";
            this.label12.Size = new Size(63, 14);
            this.label12.TabIndex = 48;
            this.label12.Text = "排    序";
            // 
            // btnReadCard
            // 
            this.btnReadCard.Location = new Point(383, 14);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new Size(50, 25);
            this.btnReadCard.TabIndex = 47;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = true;
            this.btnReadCard.Click += new EventHandler(this.btnReadCard_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.Enabled = false;
            this.dtpTo.CustomFormat = "yyyy-MM-dd";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(220, 149);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(100, 23);
            this.dtpTo.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(194, 152);
            this.label7.Name = "label7";
            this.label7.Size = new Size(21, 14);
            this.label7.TabIndex = 41;
            this.label7.Text = "至";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Enabled = false;
            this.dtpFrom.CustomFormat = "yyyy-MM-dd";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(89, 149);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(100, 23);
            this.dtpFrom.TabIndex = 40;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 152);
            this.label6.Name = "label6";
            this.label6.Size = new Size(63, 14);
            this.label6.TabIndex = 39;
            this.label6.Text = "操作时间";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "所有",
            "开户",
            "挂失",
            "解挂",
            "开卡",
            "退卡",
            "销户"});
            this.cbType.Location = new Point(278, 105);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(100, 21);
            this.cbType.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(209, 108);
            this.label5.Name = "label5";
            this.label5.Size = new Size(63, 14);
            this.label5.TabIndex = 37;
            this.label5.Text = "操作类型";
            // 
            // txtPersonName
            // 
            this.txtPersonName.Location = new Point(89, 61);
            this.txtPersonName.MaxLength = 8;
            this.txtPersonName.Name = "txtPersonName";
            this.txtPersonName.Size = new Size(100, 23);
            this.txtPersonName.TabIndex = 36;
            this.txtPersonName.Leave += new EventHandler(this.txtPersonName_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 64);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 14);
            this.label4.TabIndex = 35;
            this.label4.Text = "人员姓名";
            // 
            // txtCardNum
            // 
            this.txtCardNum.Location = new Point(278, 17);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.Size = new Size(100, 23);
            this.txtCardNum.TabIndex = 34;
            this.txtCardNum.Leave += new EventHandler(this.txtCardNum_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(209, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 14);
            this.label2.TabIndex = 33;
            this.label2.Text = "卡    号";
            // 
            // txtPersonNum
            // 
            this.txtPersonNum.Location = new Point(89, 17);
            this.txtPersonNum.MaxLength = 16;
            this.txtPersonNum.Name = "txtPersonNum";
            this.txtPersonNum.Size = new Size(100, 23);
            this.txtPersonNum.TabIndex = 32;
            this.txtPersonNum.Leave += new EventHandler(this.txtPersonNum_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 14);
            this.label1.TabIndex = 31;
            this.label1.Text = "人员编号";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new Point(89, 105);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new Size(100, 21);
            this.cbCardLevel.TabIndex = 55;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 108);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 14);
            this.label3.TabIndex = 54;
            this.label3.Text = "卡 级 别";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(209, 64);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 14);
            this.label8.TabIndex = 56;
            this.label8.Text = "人员部门";
            // 
            // cbbPart
            // 
            this.cbbPart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbPart.FormattingEnabled = true;
            this.cbbPart.Location = new Point(278, 61);
            this.cbbPart.Name = "cbbPart";
            this.cbbPart.Size = new Size(100, 21);
            this.cbbPart.TabIndex = 67;
            // 
            // FrmQueryCardOperate
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(459, 287);
            this.Controls.Add(this.cbbPart);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnQuuery);
            this.Controls.Add(this.chkOrderDesc);
            this.Controls.Add(this.cbOrder);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnReadCard);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPersonName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCardNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPersonNum);
            this.Controls.Add(this.label1);
            this.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQueryCardOperate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查找";
            this.Load += new EventHandler(this.FrmQueryOperateCard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
