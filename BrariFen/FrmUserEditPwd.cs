/*
 * Changes one user's password. Load shows the user name read through UserBLL. Submit checks the
 * new password locally, then passes the old and new passwords to UserBLL.EditPassword. Submit is
 * disabled when the user cannot be read.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen
{
    /// <summary>
    /// 修改用户密码
    /// </summary>
    public partial class FrmUserEditPwd : Form
    {
        private int userId;

        public FrmUserEditPwd(int userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        private void FrmUserEditPwd_Load(object sender, EventArgs e)
        {
            string msg;
            User user = new UserBLL().GetUser(out msg, userId);
            // A null user with an empty msg is treated as a missing user.
            if (msg != "" || user == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "用户不存在", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSubmit.Enabled = false;
                return;
            }
            txtUserName.Text = user.Name;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Only the new password must be non-empty; the old one is passed exactly as typed.
            if (txtNewPassword.Text == "")
            {
                MessageBox.Show(this, "请输入新密码", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "两次输入的新密码不一致", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clears only the confirmation box, so the user retypes just that field.
                txtConfirm.Text = "";
                txtConfirm.Focus();
                return;
            }
            string msg;
            // An empty msg means the change was accepted.
            new UserBLL().EditPassword(out msg, userId, txtOldPassword.Text, txtNewPassword.Text);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "密码修改成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog with Cancel. Esc does the same through CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
