/*
 * Edits the person who holds a card, starting from a read of that card. Load fills the department
 * and card-level lists. A read opens the reader, reads the card, finds the person by card number,
 * fills the fields and enables submit. Submit copies the edited values into both the person and
 * the card info, then passes them with the same reader service to PersonBLL.Update. Submit is
 * enabled only at the end of a read that passes every check, so it can rely on the cs, cardInfo
 * and person fields that read set.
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
    /// 修改人员信息：读卡找到持卡人员，修改姓名、部门、卡级别、卡密码，同时改写卡片
    /// </summary>
    public partial class FrmPersonInfo : Form
    {
        private CardReaderService cs;
        private CardInfo cardInfo;
        private Person person;

        public FrmPersonInfo()
        {
            InitializeComponent();
        }

        private void FrmPersonInfo_Load(object sender, EventArgs e)
        {
            string msg;
            DataTable parts = new PartBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (DataRow row in parts.Rows)
                {
                    cbDepartment.Items.Add(row["part_name"].ToString());
                }
            }
            // 卡级别个数取卡片设置，未设置时为最高级别数
            CardSetting cardSetting = new CardSettingBLL().GetData(out msg);
            // For example, a saved CardLevel of 3 gives three entries (levels 1 to 3). A value of
            // 0, a value above MAX_CARD_LEVEL, a null setting or a load error falls back to
            // MAX_CARD_LEVEL entries.
            int levelCount = Global.MAX_CARD_LEVEL;
            if (msg == "" && cardSetting != null && cardSetting.CardLevel >= 1 && cardSetting.CardLevel <= Global.MAX_CARD_LEVEL)
            {
                levelCount = cardSetting.CardLevel;
            }
            for (int i = 1; i <= levelCount; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            // Submit stays off until a card has been read and matched to a person.
            btnSubmit.Enabled = false;
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // Trims the name, then cuts it with RegexUtils.SubString to a length of 8.
            txtPersonName.Text = RegexUtils.SubString(txtPersonName.Text.Trim(), 8);
        }

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(txtPassword, 6, "卡密码", this);
        }

        //读卡
        private void btnRead_Click(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            // Disabled first, so a read that fails part way never leaves submit usable with the
            // fields from an earlier card.
            btnSubmit.Enabled = false;
            cs = new CardReaderService(out msg, out isInit, this);
            // When isInit is false and msg is empty, the method returns without showing anything.
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            cardInfo = cs.ReadCard(out msg);
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A blank card is rejected before the database is looked up.
            if (cardInfo.isBlankCard())
            {
                MessageBox.Show(this, "无该卡片信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            person = new PersonBLL().GetDataByCardNum(out msg, cardInfo.CardNum);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (person == null)
            {
                MessageBox.Show(this, "无该卡人员信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            txtCardNum.Text = Convert.ToString(cardInfo.CardNum);
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            // A department missing from the list is added so that SelectedItem can select it.
            // Items added here stay for later reads.
            if (person.Department != "" && !cbDepartment.Items.Contains(person.Department))
            {
                cbDepartment.Items.Add(person.Department);
            }
            cbDepartment.SelectedItem = person.Department;
            // 人员的级别超出当前设置的级别个数时仍可显示
            for (int i = cbCardLevel.Items.Count + 1; i <= person.CardLevel && i <= Global.MAX_CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            // For example, with 3 items and a person at level 5, the loop adds levels 4 and 5, and
            // index 4 is selected. A level below 1 leaves the selection unchanged.
            if (person.CardLevel >= 1 && person.CardLevel <= cbCardLevel.Items.Count)
            {
                cbCardLevel.SelectedIndex = person.CardLevel - 1;
            }
            // A stored password of "0" is shown as empty. Submit turns an empty box back into "0".
            txtPassword.Text = cardInfo.Password == "0" ? "" : cardInfo.Password;
            btnSubmit.Enabled = true;
        }

        //保存：修改人员并改写卡片
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (txtPersonName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入人员姓名", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPersonName.Focus();
                return;
            }
            person.PersonName = txtPersonName.Text.Trim();
            person.Department = cbDepartment.Text;
            // Index 0 maps to level 1, matching the order in which Load added the items.
            person.CardLevel = cbCardLevel.SelectedIndex + 1;
            cardInfo.PersonName = person.PersonName;
            // The level is narrowed to a byte for the card record.
            cardInfo.Level = (byte)person.CardLevel;
            cardInfo.Password = txtPassword.Text.Trim() == "" ? "0" : txtPassword.Text.Trim();

            string msg;
            this.Cursor = Cursors.WaitCursor;
            // Uses the reader service opened by the last read, so the card that was read is the
            // one passed with the update.
            new PersonBLL().Update(out msg, cs, person, cardInfo);
            this.Cursor = Cursors.Default;
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "修改成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
