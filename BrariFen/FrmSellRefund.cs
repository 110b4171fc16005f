/*
 * Handles a corrective refund against one card. Clicking read runs the card read on a
 * BackgroundWorker behind a modal hint dialog, then fills the holder's details and recent sell
 * records into the text boxes and the grid. Selecting a row fills in a default refund amount.
 * Submitting checks that amount, stores the record ID and amount in fields, and runs the refund on
 * a second worker behind the same kind of dialog. The person and card fields written by the read
 * worker are used later by the refund, so a successful read must come before submit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 纠错退款：读卡，列出该卡近一个月的有效消费记录，选择一条并输入退款金额，退款写入卡片并记录
    /// </summary>
    public partial class FrmSellRefund : Form
    {
        /// <summary>
        /// Written by the read worker off the UI thread, then read on the UI thread by its
        /// completed handler and passed to the refund worker.
        /// </summary>
        private Person person;
        private CardInfo cardInfo;
        private CardReaderService cardReaderService;
        /// <summary>
        /// Modal hint shown while a worker runs; each completed handler disposes it, which closes
        /// it and lets ShowDialog return.
        /// </summary>
        private FrmReadCardHint frm;

        // 提交时选中的消费记录和退款金额
        private uint operateMachineId;
        private decimal refundAmt;

        public FrmSellRefund()
        {
            InitializeComponent();
        }

        private void FrmSellRefund_Load(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            // The constructor reports problems through msg and isInit rather than throwing; either
            // an error text or a false init disables reading and drops the service, so no card
            // read can start.
            cardReaderService = new CardReaderService(out msg, out isInit, this);
            if (msg != "" || !isInit)
            {
                // A failed init with an empty message disables reading without showing anything.
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnReadCard.Enabled = false;
                cardReaderService = null;
            }
            showDataHeader();
        }

        //显示表头
        private void showDataHeader()
        {
            // Captions double as column names, and the selection and submit handlers look cells up
            // by "ID" and "消费金额", so renaming a caption breaks those lookups.
            string[] header = new string[] { "ID", "消费时间", "机器序列号", "使用次数", "消费模式", "消费金额", "个人钱包消费金额",
                "补贴钱包消费金额", "赠送钱包消费金额", "剩余总金额" };
            DataTable table = new DataTable();
            foreach (string str in header)
            {
                table.Columns.Add(new DataColumn(str));
            }
            dgvRecord.DataSource = table;
            // Column 0 holds the record ID needed for the refund; it stays in the table but is
            // hidden.
            dgvRecord.Columns[0].Visible = false;
            dgvRecord.Columns[1].Width = 150;
            for (int i = 2; i < header.Length; i++)
            {
                dgvRecord.Columns[i].Width = 120;
            }
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // Clears the holder fields first so stale data does not stay on screen if the new read
            // fails.
            foreach (Control control in groupBox1.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            txtRefundAmt.Text = "";
            // Submit stays disabled until the new read and the record query both succeed.
            btnSubmit.Enabled = false;
            ((DataTable)dgvRecord.DataSource).Rows.Clear();

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(ReadWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadWorker_RunWorkerCompleted);
            // The worker starts before ShowDialog because ShowDialog blocks; the modal loop keeps
            // pumping messages, so RunWorkerCompleted still arrives on the UI thread and disposes
            // the dialog.
            worker.RunWorkerAsync();
            frm = new FrmReadCardHint(true);
            frm.Owner = this;
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls; every failure becomes a message in
        /// e.Result, and an empty string means success.
        /// </summary>
        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string str = "";
            try
            {
                string msg;
                cardInfo = cardReaderService.ReadCard(out msg);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                if (cardInfo.isBlankCard())
                {
                    throw new Exception("无该卡片信息");
                }
                person = new PersonBLL().GetDataByCardNum(out msg, cardInfo.CardNum);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                if (person == null)
                {
                    throw new Exception("无该卡片信息");
                }
                // Only status 1 may continue; any other status is refused.
                if (person.Status != 1)
                {
                    throw new Exception("该卡为【挂失】或【销户卡】，无法继续操作!");
                }
            }
            catch (Exception ex)
            {
                str = ex.Message;
            }
            e.Result = str;
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string text = (string)e.Result;
            // The hint is disposed before any message box so the error is not hidden behind it.
            frm.Dispose();
            if (text != "")
            {
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtDepartment.Text = person.Department;
            txtCardNum.Text = cardInfo.CardNum + "";
            txtCardLevel.Text = person.CardLevel + "";
            txtUseCount.Text = cardInfo.UseCount + "";
            txtCurrentBalance.Text = string.Format("{0:f2}", cardInfo.PersonalAmt);
            // The subsidy balance is the sum of both subsidy wallets, e.g. 30.00 month plus 5.50
            // added shows 35.50.
            txtSubsidyBalance.Text = string.Format("{0:f2}", cardInfo.MonthSubsidyAmt + cardInfo.AddSubsidyAmt);
            txtGivingBalance.Text = string.Format("{0:f2}", cardInfo.GivingAmt);

            string msg;
            // If this query fails, the holder fields stay filled but the grid stays empty and
            // submit stays disabled.
            DataTable dt = new OperateMachineBLL().GetLateDataByCardNum(out msg, cardInfo.CardNum);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable table = (DataTable)dgvRecord.DataSource;
            foreach (DataRow row in dt.Rows)
            {
                // Values follow header order; the two subsidy amounts are summed as above, and
                // amounts become two-decimal strings that the submit handler parses back with
                // Convert.ToDecimal.
                table.Rows.Add(new object[] { row["ID"], row["operate_time"], row["machine_num"], row["use_count"],
                    OperateMachine.modeIntToString(Convert.ToInt32(row["sell_mode"])),
                    string.Format("{0:f2}", row["operate_amt"]), string.Format("{0:f2}", row["personal_operate_amt"]),
                    string.Format("{0:f2}", Convert.ToDecimal(row["month_subsidy_operate_amt"]) + Convert.ToDecimal(row["add_subsidy_operate_amt"])),
                    string.Format("{0:f2}", row["giving_operate_amt"]), string.Format("{0:f2}", row["less_amt"]) });
            }
            // Submit is enabled even with no rows; its handler still refuses when no row is
            // selected.
            btnSubmit.Enabled = true;
            cardReaderService.Buzzing(true);
            if (table.Rows.Count == 0)
            {
                MessageBox.Show(this, "该卡近一个月没有可退款的消费记录", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dgvRecord_SelectionChanged(object sender, EventArgs e)
        {
            // 选中记录时默认退还该笔消费金额
            if (dgvRecord.SelectedRows.Count > 0)
            {
                // Copies the formatted amount text, e.g. "12.50", so the default refund is the
                // full amount of the record.
                txtRefundAmt.Text = dgvRecord.SelectedRows[0].Cells["消费金额"].Value.ToString();
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (dgvRecord.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择需要退款的消费记录", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal amt;
            // RegexUtils.SubNumber parses the trimmed text into amt; a parse failure, zero or a
            // negative amount is refused.
            if (!RegexUtils.SubNumber(txtRefundAmt.Text.Trim(), out amt) || amt <= 0)
            {
                MessageBox.Show(this, "退款金额请输入大于0的数字", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRefundAmt.Focus();
                return;
            }
            DataGridViewRow row = dgvRecord.SelectedRows[0];
            // The sell amount is the upper bound, so for a 12.50 record 12.50 passes and 12.51 is
            // refused.
            if (amt > Convert.ToDecimal(row.Cells["消费金额"].Value))
            {
                MessageBox.Show(this, "退款金额不能大于消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRefundAmt.Focus();
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, "确定退款" + string.Format("{0:f2}", amt) + "元到卡片吗？", "",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            // The ID and amount are copied into fields on the UI thread so that the worker reads
            // no controls.
            operateMachineId = Convert.ToUInt32(row.Cells["ID"].Value);
            refundAmt = amt;

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(SubmitWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SubmitWorker_RunWorkerCompleted);
            worker.RunWorkerAsync();
            frm = new FrmReadCardHint(false);
            frm.Owner = this;
            frm.ShowDialog();
        }

        /// <summary>
        /// Sends the service, the chosen record ID, the card data from the last read and the amount
        /// to OperateMachineBLL.Refund; an empty msg means success.
        /// </summary>
        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            new OperateMachineBLL().Refund(out msg, cardReaderService, operateMachineId, cardInfo, refundAmt);
            e.Result = msg;
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            frm.Dispose();
            string text = e.Result.ToString();
            if (text != "")
            {
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cardReaderService.Buzzing(true);
            MessageBox.Show(this, "退款成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the form when it was opened with ShowDialog, and the
            // caller receives OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Returns Cancel to the caller of ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
