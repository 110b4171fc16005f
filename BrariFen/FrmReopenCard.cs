/*
 * Reissues a card. On load it fetches the person by id and that person's last operate-machine
 * record, and shows the remaining personal, monthly-subsidy and accumulated-subsidy amounts
 * read-only. On submit it opens the card reader and accepts only a blank card. It then fills the
 * card image from the person and that record, and passes both to OperateCardBLL.reopenCard, which
 * returns the new card number. person and lastData are set only by the Load handler, and Submit is
 * disabled whenever loading reports an error.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    /// <summary>
    /// 补卡：把挂失或退卡人员的余额(最近一条操作记录中的余额)写到一张新卡上，原卡号加入黑名单
    /// </summary>
    public partial class FrmReopenCard : Form
    {
        private int personId;
        private Person person;
        private OperateMachine lastData;

        public FrmReopenCard(int personId)
        {
            this.personId = personId;
            InitializeComponent();
        }

        private void FrmReopenCard_Load(object sender, EventArgs e)
        {
            string msg;
            person = new PersonBLL().GetDataByID(out msg, personId);
            // A lookup that finds nobody but reports no error is turned into an error here, so the
            // next step never dereferences a null person.
            if (msg == "" && person == null)
            {
                msg = "无该人员信息";
            }
            // The record lookup runs only after the person lookup succeeds, so the single msg
            // carries whichever step failed first.
            if (msg == "")
            {
                lastData = new OperateMachineBLL().GetLastDataByPersonNum(out msg, person.PersonNum);
            }
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSubmit.Enabled = false;
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtCardNum.Text = Convert.ToString(person.CardNum);
            // f2 always shows two decimals, e.g. 12.5 becomes "12.50".
            txtPersonalAmt.Text = string.Format("{0:f2}", lastData.PersonalLessAmt);
            txtMonthSubsidyAmt.Text = string.Format("{0:f2}", lastData.MonthSubsidyLessAmt);
            txtAddSubsidyAmt.Text = string.Format("{0:f2}", lastData.AddSubsidyLessAmt);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            CardReaderService cs = new CardReaderService(out msg, out isInit, this);
            // When isInit is false and msg is empty, the click ends with no message.
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            CardInfo cardInfo = cs.ReadCard(out msg, true);
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only a blank card may receive the old balances; a card already in use is refused
            // before anything is written.
            if (!cardInfo.isBlankCard())
            {
                MessageBox.Show(this, "该卡已被使用，请放一张新卡", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 新卡写入原卡的余额、补贴和使用次数
            cardInfo.PersonName = person.PersonName;
            cardInfo.Level = (byte)person.CardLevel;
            cardInfo.PersonalAmt = lastData.PersonalLessAmt;
            cardInfo.MonthSubsidyAmt = lastData.MonthSubsidyLessAmt;
            cardInfo.AddSubsidyAmt = lastData.AddSubsidyLessAmt;
            // Both subsidy dates on the card take the same SubsidyDate from the last record.
            cardInfo.MonthSubsidyDate = lastData.SubsidyDate;
            cardInfo.SubsidyDate = lastData.SubsidyDate;
            cardInfo.UseCount = lastData.UseCount;

            // CardId is parsed as hexadecimal into a uint and reduced to at most eight decimal
            // digits so it fits an int, e.g. "A1B2C3D4" gives 2712847316, and % 100000000 leaves
            // 12847316.
            person.CardCode = (int)(Convert.ToUInt32(cardInfo.CardId, 16) % 100000000);
            // Only the personal amount is stored as the person's balance; the subsidy amounts live
            // on the card image alone.
            person.LessAmt = cardInfo.PersonalAmt;

            uint newCardNum;
            this.Cursor = Cursors.WaitCursor;
            // Receives the open reader, the updated person and the filled card image; msg and
            // newCardNum report the outcome.
            new OperateCardBLL().reopenCard(out msg, out newCardNum, cs, person, cardInfo);
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "补卡成功，新卡号：" + newCardNum, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form without touching any card.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
