/*
 * Dialog that writes a blank card for a person and saves the person through OperateCardBLL. With
 * personId 0 it creates a new person and proposes maxPersonNum + 1 as the number. Otherwise it
 * loads the existing person, locks the number and chooses openPersonCard or openCard by mode. On
 * submit it checks the fields, reads a card through CardReaderService and rejects cards that are
 * not blank. It then copies name, level, amount and password onto the card, derives CardCode from
 * the card ID and passes reader, person and card to the chosen BLL call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 开户：personId为0时新建人员并发新卡(openAccount)；
    /// 否则为已有人员(未开卡)发卡：mode 0 由"开户"打开(openPersonCard)，mode 1 由"补卡"打开(openCard)
    /// </summary>
    public partial class FrmOpenCard : Form
    {
        /// <summary>
        /// Read only when personId is 0, to propose the next person number.
        /// </summary>
        private int maxPersonNum;
        private int personId;
        /// <summary>
        /// Matters only for an existing person: 0 calls openPersonCard, any other value calls
        /// openCard.
        /// </summary>
        private int mode;
        /// <summary>
        /// Loaded in FrmOpenCard_Load for an existing person, or created in btnSubmit_Click for a
        /// new one.
        /// </summary>
        private Person person;

        public FrmOpenCard(int maxPersonNum, int personId)
            : this(maxPersonNum, personId, 0)
        {
        }

        public FrmOpenCard(int maxPersonNum, int personId, int mode)
        {
            this.maxPersonNum = maxPersonNum;
            this.personId = personId;
            this.mode = mode;
            InitializeComponent();
        }

        private void FrmOpenCard_Load(object sender, EventArgs e)
        {
            string msg;
            DataTable parts = new PartBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Submit stays disabled, so no card is written without the department list.
                btnSubmit.Enabled = false;
                return;
            }
            foreach (DataRow row in parts.Rows)
            {
                cbDepartment.Items.Add(row["part_name"].ToString());
            }
            // With no departments the box stays empty, and submit then stops at 请选择人员部门.
            if (cbDepartment.Items.Count > 0)
            {
                cbDepartment.SelectedIndex = 0;
            }

            // 卡级别个数取卡片设置，未设置时为最高级别数
            CardSetting cardSetting = new CardSettingBLL().GetData(out msg);
            int levelCount = Global.MAX_CARD_LEVEL;
            // Example: CardLevel 3 gives items for levels 1 to 3; a failed read, or a value of 0
            // or above MAX_CARD_LEVEL, falls back to MAX_CARD_LEVEL items.
            if (msg == "" && cardSetting != null && cardSetting.CardLevel >= 1 && cardSetting.CardLevel <= Global.MAX_CARD_LEVEL)
            {
                levelCount = cardSetting.CardLevel;
            }
            for (int i = 1; i <= levelCount; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            // Item index i stands for level i + 1, the same mapping that btnSubmit_Click uses.
            cbCardLevel.SelectedIndex = 0;

            if (personId == 0)
            {
                // Example: maxPersonNum 120 proposes 121.
                txtPersonNum.Text = Convert.ToString(maxPersonNum + 1);
                return;
            }

            // 已有人员：编号不可修改，其余信息带出
            this.Text = "开卡";
            btnSubmit.Text = "开卡";
            person = new PersonBLL().GetDataByID(out msg, personId);
            if (msg != "" || person == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "无该人员信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSubmit.Enabled = false;
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonNum.ReadOnly = true;
            txtPersonName.Text = person.PersonName;
            if (person.Department != "")
            {
                // A department that is missing from the current list is added so that the person's
                // value can still be selected.
                if (!cbDepartment.Items.Contains(person.Department))
                {
                    cbDepartment.Items.Add(person.Department);
                }
                cbDepartment.SelectedItem = person.Department;
            }
            // 人员的级别超出当前设置的级别个数时仍可显示
            for (int i = cbCardLevel.Items.Count + 1; i <= person.CardLevel && i <= Global.MAX_CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            // A level outside the list leaves the default selection at index 0.
            if (person.CardLevel >= 1 && person.CardLevel <= cbCardLevel.Items.Count)
            {
                cbCardLevel.SelectedIndex = person.CardLevel - 1;
            }
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            // 人员列表按数字编号排序和续号
            RegexUtils.IsInt(txtPersonNum, 9, "人员编号", this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtPassword, 6, "卡密码", this);
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtAmount, "充值金额", this);
        }

        private void txtGuaranty_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtGuaranty, "押金", this);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            string msg;
            if (txtPersonNum.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入人员编号", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPersonNum.Focus();
                return;
            }
            if (txtPersonName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入人员姓名", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPersonName.Focus();
                return;
            }
            if (cbDepartment.Text == "")
            {
                MessageBox.Show(this, "请选择人员部门", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal amount = 0;
            // A blank field counts as 0; only non-blank text must pass SubNumber.
            if (txtAmount.Text.Trim() != "" && !RegexUtils.SubNumber(txtAmount.Text.Trim(), out amount))
            {
                MessageBox.Show(this, "充值金额请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal guaranty = 0;
            if (txtGuaranty.Text.Trim() != "" && !RegexUtils.SubNumber(txtGuaranty.Text.Trim(), out guaranty))
            {
                MessageBox.Show(this, "押金请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool isInit;
            CardReaderService cs = new CardReaderService(out msg, out isInit, this);
            // When the reader is not initialised and msg is empty, the method returns without
            // showing a message.
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // 新卡用新卡密码读取
            CardInfo cardInfo = cs.ReadCard(out msg, true);
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!cardInfo.isBlankCard())
            {
                MessageBox.Show(this, "该卡已被使用，请放一张新卡", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lblCardId.Text = "卡片ID：" + cardInfo.CardId;

            string personName = txtPersonName.Text.Trim();
            cardInfo.PersonName = personName;
            // SelectedIndex 0 becomes level 1, matching how the items were built.
            cardInfo.Level = (byte)(cbCardLevel.SelectedIndex + 1);
            cardInfo.PersonalAmt = amount;
            // The card password is replaced only when one is entered; otherwise it keeps what
            // ReadCard returned.
            if (txtPassword.Text.Trim() != "")
            {
                cardInfo.Password = txtPassword.Text.Trim();
            }

            if (personId == 0)
            {
                // An existing person reuses the object loaded in FrmOpenCard_Load, which is
                // non-null here because a failed load disables the button.
                person = new Person();
                person.PersonNum = txtPersonNum.Text.Trim();
            }
            person.PersonName = personName;
            person.Department = cbDepartment.Text;
            person.CardLevel = cardInfo.Level;
            person.Guaranty = guaranty;
            person.LessAmt = amount;
            // 卡号编码：卡片ID的后8位十进制数(与openAccount相同)
            person.CardCode = (int)(Convert.ToUInt32(cardInfo.CardId, 16) % 100000000);

            uint newCardNum;
            this.Cursor = Cursors.WaitCursor;
            OperateCardBLL operateCardBLL = new OperateCardBLL();
            if (personId == 0)
            {
                // For personId 0 openAccount is called; for an existing person mode picks the
                // call.
                operateCardBLL.openAccount(out msg, out newCardNum, cs, person, cardInfo);
            }
            else if (mode == 0)
            {
                operateCardBLL.openPersonCard(out msg, out newCardNum, cs, person, cardInfo);
            }
            else
            {
                operateCardBLL.openCard(out msg, out newCardNum, cs, person, cardInfo);
            }
            this.Cursor = Cursors.Default;
            // On failure the dialog stays open so the user can retry.
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, (personId == 0 ? "开户成功" : "开卡成功") + "，卡号：" + newCardNum, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
