/*
 * Reads a card owner and balances, shows them, then either withdraws an amount from the card or
 * overwrites one subsidy balance with a corrected value. Both the read and the write are split
 * into a DoWork handler and a RunWorkerCompleted handler, which FrmReadCardHint.Run is given. The
 * fields person, cardInfo, amount and isSubsidy carry state between the click handlers, the work
 * handlers and the completion handlers. The required order is load, then a successful read, then
 * submit. A successful submit clears cardInfo, so the card must be read again before the next
 * operation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 写卡取款：读卡，从卡片取款并记录；卡片设置允许取补贴时可修正补贴余额
    /// </summary>
    public partial class FrmAmountWithdrawal : Form
    {
        /// <summary>
        /// person and cardInfo are filled by ReadWorker_DoWork through out parameters; a null
        /// cardInfo means there is no usable read, and both submit handlers return early on it.
        /// </summary>
        private Person person;
        private CardInfo cardInfo;
        private CardSetting cardSetting;
        private CardReaderService cardReaderService;
        /// <summary>
        /// Set by the click handler before the work starts and read by SubmitWorker_DoWork and the
        /// success message; isSubsidy decides which meaning applies.
        /// </summary>
        private decimal amount;         // 取款金额 / 补贴修正后金额
        private bool isSubsidy;         // 是否为补贴修正

        public FrmAmountWithdrawal()
        {
            InitializeComponent();
        }

        private void FrmAmountWithdrawal_Load(object sender, EventArgs e)
        {
            string msg;
            // Index 0 maps to subsidy type 1; this can raise SelectedIndexChanged while cardInfo
            // is still null, which showSubsidySrc tolerates.
            cbSubsidyType.SelectedIndex = 0;
            // An empty message means success; any other text disables reading and skips reader
            // setup, so cardReaderService stays null.
            cardSetting = new CardSettingBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnReadCard.Enabled = false;
                return;
            }
            // 卡片设置"取款时取补贴"才可操作补贴
            gbSubsidy.Enabled = cardSetting.IsWithdrawalSubsidy == 1;
            bool isInit;
            // If the reader is not initialised but no message is given, reading is disabled with
            // no error shown.
            cardReaderService = new CardReaderService(out msg, out isInit, this);
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnReadCard.Enabled = false;
                cardReaderService = null;
            }
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            foreach (Control control in gbCard.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            txtSubsidySrc.Text = "";
            // Submitting stays disabled until the next read succeeds, so balances shown from an
            // earlier card cannot be acted on.
            setSubmitEnabled(false);
            FrmReadCardHint.Run(this, true, ReadWorker_DoWork, ReadWorker_RunWorkerCompleted);
        }

        private void setSubmitEnabled(bool enabled)
        {
            btnSubmit.Enabled = enabled;
            btnSubsidy.Enabled = enabled;
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // ReadOwner returns an error text, or "" on success; it passes through e.Result to the
            // completion handler.
            e.Result = FrmReadCard.ReadOwner(cardReaderService, out cardInfo, out person);
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                // Clearing cardInfo makes both submit handlers return, and it also empties the
                // subsidy source the next time the subsidy type changes.
                cardInfo = null;
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtDepartment.Text = person.Department;
            txtCardNum.Text = cardInfo.CardNum + "";
            txtCardLevel.Text = Person.CardLevelIntToString(cardInfo.Level);
            txtUseCount.Text = cardInfo.UseCount + "";
            txtPersonalAmt.Text = string.Format("{0:f2}", cardInfo.PersonalAmt);
            txtMonthSubsidy.Text = string.Format("{0:f2}", cardInfo.MonthSubsidyAmt);
            txtAddSubsidy.Text = string.Format("{0:f2}", cardInfo.AddSubsidyAmt);
            txtGivingAmt.Text = string.Format("{0:f2}", cardInfo.GivingAmt);
            // 可取金额：允许取补贴时含有效补贴
            decimal canWithdraw = cardInfo.PersonalAmt;
            // For example, a personal balance of 50.00 and a subsidy of 20.00 show 70.00 when the
            // setting is 1, and 50.00 otherwise.
            if (cardSetting.IsWithdrawalSubsidy == 1)
            {
                canWithdraw += cardInfo.SubsidyAmt;
            }
            txtCanWithdraw.Text = string.Format("{0:f2}", canWithdraw);
            showSubsidySrc();
            setSubmitEnabled(true);
            cardReaderService.Buzzing(true);
            MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtAmount.Focus();
        }

        //补贴类型：1 月补贴  2 追加补贴
        private int subsidyType()
        {
            // Index 0 gives 1 (monthly) and index 1 gives 2 (additional).
            return cbSubsidyType.SelectedIndex + 1;
        }

        private decimal subsidySrc()
        {
            // Needs a non-null cardInfo; callers either check it first or run only after a
            // successful read.
            return subsidyType() == 1 ? cardInfo.MonthSubsidyAmt : cardInfo.AddSubsidyAmt;
        }

        private void showSubsidySrc()
        {
            txtSubsidySrc.Text = cardInfo == null ? "" : string.Format("{0:f2}", subsidySrc());
        }

        private void cbSubsidyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            showSubsidySrc();
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtAmount, "取款金额", this);
        }

        private void txtSubsidyAmt_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtSubsidyAmt, "补贴金额", this);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (cardInfo == null)
            {
                return;
            }
            // The amount must parse and be greater than zero, so 0 or a negative value is
            // rejected.
            if (!RegexUtils.SubNumber(txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show(this, "请输入取款金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, string.Format("确定从该卡取款{0:f2}元吗？", amount), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            submit(false);
        }

        private void btnSubsidy_Click(object sender, EventArgs e)
        {
            if (cardInfo == null)
            {
                return;
            }
            // Only parsing is checked here, so 0.00 is accepted as the corrected subsidy value.
            if (!RegexUtils.SubNumber(txtSubsidyAmt.Text.Trim(), out amount))
            {
                MessageBox.Show(this, "请输入修正后的补贴金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSubsidyAmt.Focus();
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, string.Format("确定将{0}由{1:f2}元修正为{2:f2}元吗？", cbSubsidyType.Text, subsidySrc(), amount), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            submit(true);
        }

        private void submit(bool subsidy)
        {
            // Kept in a field because SubmitWorker_DoWork and SubmitWorker_RunWorkerCompleted both
            // read it after this method returns.
            isSubsidy = subsidy;
            FrmReadCardHint.Run(this, false, SubmitWorker_DoWork, SubmitWorker_RunWorkerCompleted);
        }

        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            if (isSubsidy)
            {
                // Passes the type, the new value (amount) and the current balance (subsidySrc), so
                // the business layer receives both the old and the new subsidy.
                new OperateMachineBLL().WithdrawSubsidAmount(out msg, cardReaderService, person.PersonNum, cardInfo, amount, subsidyType(), subsidySrc());
            }
            else
            {
                new OperateMachineBLL().WithdrawalAmount(out msg, cardReaderService, person.PersonNum, cardInfo, amount);
            }
            e.Result = msg;
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                // On failure cardInfo is kept and the buttons stay enabled, so the user can retry
                // without reading the card again.
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 卡片已改写，再次操作须重新读卡
            cardInfo = null;
            setSubmitEnabled(false);
            MessageBox.Show(this, isSubsidy ? "补贴修正成功，请重新读卡查看余额" : string.Format("取款成功！取款金额{0:f2}元，请重新读卡查看余额", amount), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
