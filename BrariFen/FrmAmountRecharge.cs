/*
 * Recharges a card: the operator reads the card, types an amount, sees the bonus for the card
 * level, and confirms the write. Both the card read and the recharge run as background work
 * through FrmReadCardHint.Run, and their completed handlers update the form. The person and
 * cardInfo fields carry the last successful read into the submit path. The submit button is
 * enabled only after a read succeeds. cardInfo is cleared after a failed read or a finished
 * recharge, which stops further submits until the card is read again.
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
    /// 写卡充值：读卡，按赠送规则计算赠送金额，充值写卡并记录
    /// </summary>
    public partial class FrmAmountRecharge : Form
    {
        private Person person;
        /// <summary>
        /// btnSubmit_Click and showGiving both test this for null.
        /// </summary>
        private CardInfo cardInfo;
        private CardReaderService cardReaderService;
        private decimal amount;         // 本次充值金额

        public FrmAmountRecharge()
        {
            InitializeComponent();
        }

        private void FrmAmountRecharge_Load(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            // A non-empty msg or a failed init disables reading and drops the service, so no read
            // or submit can reach the reader.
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
            // Clears every text box in the card group so data from the previous card is not shown
            // during a new read.
            foreach (Control control in gbCard.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            txtGivingAmt.Text = "";
            btnSubmit.Enabled = false;
            FrmReadCardHint.Run(this, true, ReadWorker_DoWork, ReadWorker_RunWorkerCompleted);
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Fills cardInfo and person on the worker thread. The result is an error message, and
            // an empty message means success.
            e.Result = FrmReadCard.ReadOwner(cardReaderService, out cardInfo, out person);
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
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
            showBalance(cardInfo.PersonalAmt, cardInfo.SubsidyAmt, cardInfo.GivingAmt);
            // Shows the bonus for any amount typed before the read.
            showGiving();
            btnSubmit.Enabled = true;
            cardReaderService.Buzzing(true);
            MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtAmount.Focus();
        }

        private void showBalance(decimal personalAmt, decimal subsidyAmt, decimal givingAmt)
        {
            txtPersonalAmt.Text = string.Format("{0:f2}", personalAmt);
            txtSubsidyAmt.Text = string.Format("{0:f2}", subsidyAmt);
            txtCardGiving.Text = string.Format("{0:f2}", givingAmt);
            // The total is the sum of the three balances, e.g. 10 + 5 + 2.5 shows 17.50.
            txtTotalAmt.Text = string.Format("{0:f2}", personalAmt + subsidyAmt + givingAmt);
        }

        //按赠送规则显示赠送金额
        private void showGiving()
        {
            decimal amt;
            // The preview stays blank until a card is read and RegexUtils.SubNumber accepts the
            // text, because the bonus depends on cardInfo.Level.
            if (cardInfo == null || !RegexUtils.SubNumber(txtAmount.Text.Trim(), out amt))
            {
                txtGivingAmt.Text = "";
                return;
            }
            txtGivingAmt.Text = string.Format("{0:f2}", Global.calc_givingAmt(amt, cardInfo.Level));
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            // The bonus preview refreshes on every keystroke.
            showGiving();
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtAmount, "充值金额", this);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (cardInfo == null)
            {
                return;
            }
            // Parses into the amount field, which the worker and its completed handler read later.
            // Zero or negative amounts are refused.
            if (!RegexUtils.SubNumber(txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show(this, "请输入充值金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, string.Format("确定为该卡充值{0:f2}元吗？", amount), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            FrmReadCardHint.Run(this, false, SubmitWorker_DoWork, SubmitWorker_RunWorkerCompleted);
        }

        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            decimal givingAmt;
            new OperateMachineBLL().RechargeAmount(out msg, cardReaderService, person.PersonNum, cardInfo, amount, out givingAmt);
            // The message and the bonus travel back in this order inside an object array.
            e.Result = new object[] { msg, givingAmt };
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result = (object[])e.Result;
            string msg = (string)result[0];
            decimal givingAmt = (decimal)result[1];
            if (msg != "")
            {
                // On failure cardInfo and the submit button stay as they were, so the operator can
                // retry without reading the card again.
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 卡片已改写，再次操作须重新读卡
            showBalance(cardInfo.PersonalAmt + amount, cardInfo.SubsidyAmt, cardInfo.GivingAmt + givingAmt);
            // The balances and use count shown are computed from the values read before the write,
            // not read back from the card. For example, personal 10.00 plus amount 50 shows 60.00,
            // and use count 3 shows 4.
            txtUseCount.Text = (cardInfo.UseCount + 1) + "";
            txtGivingAmt.Text = string.Format("{0:f2}", givingAmt);
            cardInfo = null;
            btnSubmit.Enabled = false;
            MessageBox.Show(this, string.Format("充值成功！充值金额{0:f2}元，赠送金额{1:f2}元", amount, givingAmt), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
