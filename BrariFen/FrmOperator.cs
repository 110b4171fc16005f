/*
 * Manages operator accounts in one window: a grid lists every operator, an edit group adds or
 * changes one, a password group changes the selected operator's password, and the toolbar deletes.
 * The grid is reloaded from OperatorBLL after each successful save or delete. The field editId
 * decides whether a save creates or updates: setEditing(false) always resets it to 0, and the Edit
 * button sets it only after loading the record. The edit group and the password group are never
 * enabled at the same time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 操作员管理：操作员列表，新增、修改、修改密码、删除
    /// </summary>
    public partial class FrmOperator : Form
    {
        // 编辑中的操作员ID，0为新增
        private int editId = 0;

        public FrmOperator()
        {
            InitializeComponent();
        }

        private void FrmOperator_Load(object sender, EventArgs e)
        {
            cbType.SelectedIndex = 1;
            // Loading the list before setEditing(false) means the grid is filled before the
            // toolbar buttons that read its selection are enabled.
            query();
            setEditing(false);
        }

        //加载操作员列表
        private void query()
        {
            // Copies the BLL rows into a new table with display headers, so the grid shows
            // readable type text rather than the stored number. On an error the old grid content
            // stays as it was.
            string msg;
            DataTable dt = new OperatorBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("操作员编号");
            table.Columns.Add("操作员姓名");
            table.Columns.Add("操作员类型");
            foreach (DataRow row in dt.Rows)
            {
                // The numeric operate_type is shown as text through Operator.typeIntToString. ID
                // is copied as well so that the selected row can still give back the record key.
                table.Rows.Add(row["ID"], row["operate_num"], row["operate_name"], Operator.typeIntToString(Convert.ToInt32(row["operate_type"])));
            }
            dgvOperator.DataSource = table;
            // The ID column is hidden but kept, because selectedId reads it through Cells["ID"].
            dgvOperator.Columns["ID"].Visible = false;
            dgvOperator.Columns["操作员姓名"].Width = 150;
        }

        //编辑区是否可用
        private void setEditing(bool editing)
        {
            // The edit and password groups are switched in opposite directions, so the password
            // group cannot act on the grid selection while an edit is in progress. Leaving edit
            // mode also clears editId, which sends the next save down the new-record path.
            gbEdit.Enabled = editing;
            gbPassword.Enabled = !editing;
            tsbAdd.Enabled = !editing;
            tsbEdit.Enabled = !editing;
            tsbDelete.Enabled = !editing;
            if (!editing)
            {
                editId = 0;
                txtNum.Text = "";
                txtName.Text = "";
                txtPassword.Text = "";
            }
        }

        private int selectedId()
        {
            // Returns 0 after a warning when no row is selected, and every caller stops on 0.
            if (dgvOperator.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择操作员进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return 0;
            }
            return Convert.ToInt32(dgvOperator.SelectedRows[0].Cells["ID"].Value);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            txtNum.Text = "";
            txtName.Text = "";
            txtPassword.Text = "";
            cbType.SelectedIndex = 1;
            // 新增时填写密码，修改密码另行处理
            txtPassword.Enabled = true;
            setEditing(true);
            txtNum.Focus();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            int id = selectedId();
            if (id == 0)
            {
                return;
            }
            string msg;
            Operator oper = new OperatorBLL().GetDataById(out msg, id);
            if (msg != "" || oper == null)
            {
                MessageBox.Show(this, msg != "" ? msg : "操作员不存在", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Concatenating with an empty string turns the numeric OperateNum into text for the
            // box.
            txtNum.Text = oper.OperateNum + "";
            txtName.Text = oper.OperateName;
            txtPassword.Text = "";
            txtPassword.Enabled = false;
            // Type 1 selects combo index 0 and any other type selects index 1. On save,
            // SelectedIndex + 1 gives back 1 or 2.
            cbType.SelectedIndex = oper.OperateType == 1 ? 0 : 1;
            setEditing(true);
            // editId is set after setEditing(true) because only setEditing(false) clears it, so
            // this value lasts until save or cancel.
            editId = id;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // 操作员编号和密码随机器参数下发(编号2字节，密码4字节数字)
            if (txtNum.Text.Trim() == "" || !RegexUtils.IsInt(txtNum.Text.Trim(), 1, 65535))
            {
                // Convert.ToInt32 further down depends on this check. For example, "70000" is
                // rejected here and never reaches the conversion.
                MessageBox.Show(this, "操作员编号请输入1到65535的整数", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNum.Focus();
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入操作员姓名", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtName.Focus();
                return;
            }
            string msg;
            Operator oper;
            if (editId == 0)
            {
                if (!isPassword(txtPassword.Text))
                {
                    MessageBox.Show(this, "密码请输入数字", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPassword.Focus();
                    return;
                }
                oper = new Operator();
                oper.Password = txtPassword.Text;
            }
            else
            {
                // An existing record is fetched again rather than built from scratch, so fields
                // the form does not show, such as Password, keep their stored values. Only the
                // number, name and type are overwritten.
                oper = new OperatorBLL().GetDataById(out msg, editId);
                if (msg != "" || oper == null)
                {
                    MessageBox.Show(this, msg != "" ? msg : "操作员不存在", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            oper.OperateNum = Convert.ToInt32(txtNum.Text.Trim());
            oper.OperateName = txtName.Text.Trim();
            oper.OperateType = cbType.SelectedIndex + 1;
            new OperatorBLL().Save(out msg, oper);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The editor is reset before the reload, so the list and the cleared form appear
            // together, with editId back at 0.
            setEditing(false);
            query();
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static bool isPassword(string password)
        {
            uint pwd;
            // The text must be non-empty, must pass RegexUtils.IsInt over 0 to int.MaxValue, and
            // must also parse as uint. All three must hold.
            return password != "" && RegexUtils.IsInt(password, 0, int.MaxValue) && uint.TryParse(password, out pwd);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            setEditing(false);
        }

        private void btnEditPassword_Click(object sender, EventArgs e)
        {
            int id = selectedId();
            if (id == 0)
            {
                return;
            }
            if (!isPassword(txtNewPassword.Text))
            {
                MessageBox.Show(this, "新密码请输入数字", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtNewPassword.Focus();
                return;
            }
            if (txtNewPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "两次输入的新密码不一致", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtConfirm.Text = "";
                txtConfirm.Focus();
                return;
            }
            string msg;
            // The selected grid row, not editId, chooses the operator. The old password is passed
            // unchecked, so the BLL decides whether it matches, and msg reports the result.
            new OperatorBLL().EditPassword(out msg, id, txtOldPassword.Text, txtNewPassword.Text);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The three password boxes are cleared only on success. When the two new passwords
            // differ, only the confirm box is cleared.
            txtOldPassword.Text = "";
            txtNewPassword.Text = "";
            txtConfirm.Text = "";
            MessageBox.Show(this, "密码修改成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            int id = selectedId();
            if (id == 0)
            {
                return;
            }
            // Nothing is deleted unless the user answers OK. Cancel or closing the dialog returns
            // here.
            if (DialogResult.OK != MessageBox.Show(this, "确定要删除该操作员吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            new OperatorBLL().Delete(out msg, id);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            query();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
