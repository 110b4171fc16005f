/*
 * Closes out one person's card, as an account closure in mode 1 or a card return otherwise, after
 * loading that person by ID into read-only fields. On submit, if the card is marked as present,
 * the form opens the card reader, reads the card, and checks that its card number matches the
 * person's. It then copies the card's personal balance into the person before passing the reader,
 * card ID and person to OperateCardBLL. If the card is absent, no reader is opened and the BLL
 * gets a null reader and an empty card ID. A failed load disables submit.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    /// <summary>
    /// 退卡(mode 2，repealCard)/销户(mode 1，destroyAccount)：有卡时读卡核对并清空卡片，
    /// 卡上个人余额记为人员余额(供退余额)；无卡时只修改人员状态并把卡号加入黑名单
    /// </summary>
    public partial class FrmDestroyCard : Form
    {
        /// <summary>
        /// 1 runs destroyAccount; any other value runs repealCard.
        /// </summary>
        private int mode;
        private int personId;
        /// <summary>
        /// Set once by the load handler. Submit changes its LessAmt before passing it to the BLL.
        /// </summary>
        private Person person;

        public FrmDestroyCard(int mode, int personId)
        {
            this.mode = mode;
            this.personId = personId;
            InitializeComponent();
        }

        private void FrmDestroyCard_Load(object sender, EventArgs e)
        {
            this.Text = mode == 1 ? "销户" : "退卡";
            btnSubmit.Text = this.Text;
            string msg;
            person = new PersonBLL().GetDataByID(out msg, personId);
            // A lookup that returns no error but also no person counts as a failure, with its own
            // message.
            if (msg != "" || person == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "无该人员信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSubmit.Enabled = false;
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtCardNum.Text = Convert.ToString(person.CardNum);
            txtStatus.Text = Person.statusIntToString(person.Status);
            txtLessAmt.Text = string.Format("{0:f2}", person.LessAmt);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Any answer other than OK, including closing the box, stops here.
            if (DialogResult.OK != MessageBox.Show(this, "确定要对该人员" + this.Text + "吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            bool isExistCard = chkExistCard.Checked;
            CardReaderService cs = null;
            string cardId = "";
            if (isExistCard)
            {
                bool isInit;
                cs = new CardReaderService(out msg, out isInit, this);
                // If the reader did not initialise but gave no message, submit ends without
                // showing anything.
                if (msg != "" || !isInit)
                {
                    if (msg != "")
                    {
                        MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                CardInfo cardInfo = cs.ReadCard(out msg);
                this.Cursor = Cursors.Default;
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Stops before any BLL call when a different card is on the reader.
                if (cardInfo.CardNum != person.CardNum)
                {
                    MessageBox.Show(this, "读卡器上的卡片不是该人员的卡片", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cardId = cardInfo.CardId;
                // 卡片将被清空，卡上个人余额记到人员余额
                person.LessAmt = cardInfo.PersonalAmt;
            }

            // When the card is absent, cs stays null and cardId stays empty; isExistCard tells the
            // BLL which case applies.
            this.Cursor = Cursors.WaitCursor;
            if (mode == 1)
            {
                new OperateCardBLL().destroyAccount(out msg, cs, cardId, isExistCard, person);
            }
            else
            {
                new OperateCardBLL().repealCard(out msg, cs, cardId, isExistCard, person);
            }
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, this.Text + "成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // OK tells the caller the operation succeeded. After any error above, the dialog stays
            // open.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
