/*
 * Reads a card through CardReaderService, shows its balances and its holder, and in modes 1–3 runs
 * the matching card operation from the submit button. Load sets the button text for the mode and
 * creates the reader service; if setup fails, reading is disabled. The read button clears the
 * fields and runs ReadWorker through FrmReadCardHint. That worker fills the person and cardInfo
 * fields and passes an error string in e.Result, which the completed handler shows or uses to fill
 * the text boxes. Submit asks for confirmation, then runs SubmitWorker, which calls the business
 * layer for the mode and closes the dialog with OK on success.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    /// <summary>
    /// 读卡：0 读卡查看  1 挂失解挂  2 还原卡  3 解锁
    /// </summary>
    public partial class FrmReadCard : Form
    {
        private int mode;               // 操作模式
        /// <summary>
        /// Set only by the two-argument constructor and otherwise 0. Mode 1 uses it instead of the
        /// holder read from the card.
        /// </summary>
        private int personId;           // 解挂人员ID(模式1)
        private Person person;
        /// <summary>
        /// Set by the read worker and reset to null after a failed read; btnSubmit_Click returns
        /// early while it is null.
        /// </summary>
        private CardInfo cardInfo;
        /// <summary>
        /// Null when setup failed; the read button is disabled at the same moment, so the workers
        /// never run without it.
        /// </summary>
        private CardReaderService cardReaderService;

        public FrmReadCard(int mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        /// <summary>
        /// Chaining to this(mode) ensures InitializeComponent and the mode are set before personId.
        /// </summary>
        public FrmReadCard(int mode, int personId)
            : this(mode)
        {
            this.personId = personId;
        }

        private void FrmReadCard_Load(object sender, EventArgs e)
        {
            // 模式0只读卡，其余模式读卡后提交
            switch (mode)
            {
                case 1: btnSubmit.Text = "解挂"; break;
                case 2: btnSubmit.Text = "还原卡"; break;
                case 3: btnSubmit.Text = "解锁"; break;
                // Mode 0, or any other unlisted value, hides the submit button, so the dialog can
                // only read.
                default: btnSubmit.Visible = false; break;
            }
            string msg;
            bool isInit;
            cardReaderService = new CardReaderService(out msg, out isInit, this);
            // If setup reports no message but isInit is false, reading is disabled without showing
            // any error.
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

        /// <summary>
        /// 读卡并查找持卡人；空白卡、无该人员或非正常卡时返回错误信息，成功返回空串
        /// </summary>
        internal static string ReadOwner(CardReaderService cs, out CardInfo cardInfo, out Person person)
        {
            // Each failed check throws, and the catch turns the exception text into the return
            // value, so only the first failure is reported.
            string msg = "";
            cardInfo = null;
            person = null;
            try
            {
                cardInfo = cs.ReadCard(out msg);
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
                    throw new Exception("无该人员信息");
                }
                // Status 1 is "normal"; a card with status 2 (lost), for example, returns this
                // message. person and cardInfo keep their values even on this failure.
                if (person.Status != 1)
                {
                    throw new Exception("该卡为【挂失】或【销户卡】，无法继续操作!");
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return msg;
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            // Clears every text box so values from the previous card do not remain, for example
            // when the new card has no holder record.
            foreach (Control control in gbCard.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            // Stays disabled until a read succeeds.
            btnSubmit.Enabled = false;
            // The result that ReadWorker_DoWork puts in e.Result is what
            // ReadWorker_RunWorkerCompleted reads.
            FrmReadCardHint.Run(this, true, ReadWorker_DoWork, ReadWorker_RunWorkerCompleted);
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            // Cleared first so a holder found by an earlier read is not shown for this card.
            person = null;
            cardInfo = cardReaderService.ReadCard(out msg);
            // 还原卡时空白数据的卡也可清除
            if (msg == "" && cardInfo.isBlankCard() && mode != 2)
            {
                msg = "无该卡片信息";
            }
            // Blank cards, which get past the check above only in mode 2, skip the lookup, so
            // their owner fields stay empty.
            if (msg == "" && !cardInfo.isBlankCard())
            {
                person = new PersonBLL().GetDataByCardNum(out msg, cardInfo.CardNum);
            }
            e.Result = msg;
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                cardInfo = null;
                // Buzzing gets false on failure and true after a successful read.
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (person != null)
            {
                txtPersonNum.Text = person.PersonNum;
                txtPersonName.Text = person.PersonName;
                txtDepartment.Text = person.Department;
                txtStatus.Text = Person.statusIntToString(person.Status);
            }
            // Appending "" turns the number into a string.
            txtCardNum.Text = cardInfo.CardNum + "";
            txtCardLevel.Text = Person.CardLevelIntToString(cardInfo.Level);
            txtUseCount.Text = cardInfo.UseCount + "";
            txtLock.Text = cardInfo.IsLock ? "锁定" : "正常";
            txtPersonalAmt.Text = string.Format("{0:f2}", cardInfo.PersonalAmt);
            txtMonthSubsidy.Text = string.Format("{0:f2}", cardInfo.MonthSubsidyAmt);
            txtAddSubsidy.Text = string.Format("{0:f2}", cardInfo.AddSubsidyAmt);
            txtGivingAmt.Text = string.Format("{0:f2}", cardInfo.GivingAmt);
            txtSubsidyDate.Text = cardInfo.MonthSubsidyDate;
            // 总余额=个人钱包+有效补贴+赠送
            txtTotalAmt.Text = string.Format("{0:f2}", cardInfo.PersonalAmt + cardInfo.SubsidyAmt + cardInfo.GivingAmt);
            btnSubmit.Enabled = true;
            cardReaderService.Buzzing(true);
            MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (cardInfo == null)
            {
                return;
            }
            // The question is built from the button text, for example "确定要解锁吗？".
            if (DialogResult.OK != MessageBox.Show(this, "确定要" + btnSubmit.Text + "吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            // After a successful operation, SubmitWorker_RunWorkerCompleted closes the dialog.
            FrmReadCardHint.Run(this, false, SubmitWorker_DoWork, SubmitWorker_RunWorkerCompleted);
        }

        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg = "";
            if (mode == 1)
            {
                new OperateCardBLL().relieveCard(out msg, personId, cardInfo.CardNum);
            }
            else if (mode == 2)
            {
                // 无卡号的卡只清除卡片，有卡号的卡清除后加入黑名单
                if (cardInfo.isBlankCard())
                {
                    new OperateCardBLL().destoryCardBefor(out msg, cardReaderService, cardInfo.CardId);
                }
                else
                {
                    new OperateCardBLL().destroyCard(out msg, cardReaderService, cardInfo.CardId, cardInfo.CardNum);
                }
            }
            else if (mode == 3)
            {
                // 按系统记录核对卡内余额与使用次数，并解除卡片锁定
                new OperateMachineBLL().errorRecordSolve(out msg, cardReaderService, cardInfo);
            }
            e.Result = msg;
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, btnSubmit.Text + "成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog and reports success to whoever opened
            // it.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel.
            this.Close();
        }
    }
}
