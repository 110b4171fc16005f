/*
 * Checks the entered credentials through UserBLL; on success it stores the trimmed user name in
 * Global, calls Global.iniFile_write and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;

namespace BrariFen
{
    /// <summary>
    /// 登录窗体：用户名取自配置文件，登录成功后保存回配置文件
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            txtUserName.Text = Global.userName;
        }

        private void FrmLogin_Shown(object sender, EventArgs e)
        {
            // The user name box is prefilled from Global.userName, so focus starts in the password
            // box.
            txtPassword.Focus();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string msg;
            string userName = txtUserName.Text.Trim();
            if (!new UserBLL().CheckLogin(out msg, userName, txtPassword.Text))
            {
                // A failed check with an empty msg means bad credentials; the password is cleared
                // so the user can retry.
                MessageBox.Show(this, msg != "" ? msg : "用户名或密码错误", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            Global.userName = userName;
            Global.iniFile_write();
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
