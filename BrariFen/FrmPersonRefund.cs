/*
 * Refunds a person's remaining balance and deposit. The person is loaded by the id given to the
 * constructor. Load shows the amounts and enables only the items whose refunded flag is not
 * already 1. Submit adds up the chosen amounts and sets their flags, then asks for confirmation.
 * If the balance is chosen, it saves through OperateMachineBLL.WithDrawLessAount; otherwise it
 * saves through PersonBLL.Update.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen
{
    /// <summary>
    /// 退余额：退卡或销户后退还人员余额(WithDrawLessAount记一条取款记录并清零余额)和押金，
    /// 并记下已退余额、已退押金(工本费)标志
    /// </summary>
    public partial class FrmPersonRefund : Form
    {
        private int personId;
        private Person person;

        public FrmPersonRefund(int personId)
        {
            this.personId = personId;
            InitializeComponent();
        }

        private void FrmPersonRefund_Load(object sender, EventArgs e)
        {
            string msg;
            person = new PersonBLL().GetDataByID(out msg, personId);
            if (msg != "" || person == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "无该人员信息", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Keeps submit off so its handler never runs with a null person.
                btnSubmit.Enabled = false;
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtCardNum.Text = Convert.ToString(person.CardNum);
            txtLessAmt.Text = string.Format("{0:f2}", person.LessAmt);
            txtGuaranty.Text = string.Format("{0:f2}", person.Guaranty);
            // 已退的项目不能再退
            chkBalance.Checked = chkBalance.Enabled = person.IsBalance != 1;
            // For example, IsGuaranty = 1 leaves the deposit box unchecked and disabled.
            chkGuaranty.Checked = chkGuaranty.Enabled = person.IsGuaranty != 1;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!chkBalance.Checked && !chkGuaranty.Checked)
            {
                MessageBox.Show(this, "请选择要退还的项目", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For example, a balance of 12.50 and a deposit of 20.00, both checked, give a total
            // of 32.50.
            decimal total = 0;
            if (chkBalance.Checked)
            {
                total += person.LessAmt;
                person.IsBalance = 1;
            }
            if (chkGuaranty.Checked)
            {
                total += person.Guaranty;
                person.IsGuaranty = 1;
            }
            if (DialogResult.OK != MessageBox.Show(this, "应退还金额：" + string.Format("{0:f2}", total) + "，确定退还吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                // Undoes the flags set above. An enabled box means the flag was not 1 at load, so
                // it is reset to 0. A disabled box means it was already 1.
                person.IsBalance = chkBalance.Enabled ? 0 : 1;
                person.IsGuaranty = chkGuaranty.Enabled ? 0 : 1;
                return;
            }

            string msg;
            if (chkBalance.Checked)
            {
                // 记一条取款记录，余额清零，同时保存退还标志
                new OperateMachineBLL().WithDrawLessAount(out msg, person);
            }
            else
            {
                // Deposit only: the flag change is saved through the plain person update.
                new PersonBLL().Update(out msg, person);
            }
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The amount shown is the total computed before saving.
            MessageBox.Show(this, "退还成功，退还金额：" + string.Format("{0:f2}", total), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
