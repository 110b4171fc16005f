/*
 * Lets the user tick which operators are linked to one machine and saves that set. On load, all
 * operators come from OperatorBLL and are ticked when they are already linked to machineId. Save
 * gathers the IDs of ticked rows and hands the whole list to SaveMachineOperator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen
{
    /// <summary>
    /// 操作员选择：勾选机器允许登录的操作员
    /// </summary>
    public partial class FrmOperatorChoose : Form
    {
        /// <summary>
        /// Stored before InitializeComponent and used by both the load and the save, so the dialog
        /// always works on the machine it was opened for.
        /// </summary>
        private int machineId;

        public FrmOperatorChoose(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmOperatorChoose_Load(object sender, EventArgs e)
        {
            string msg;
            DataTable dt = new OperatorBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Save is disabled when either load fails. Otherwise an incomplete grid could be
                // saved as the machine's full operator list.
                btnSave.Enabled = false;
                return;
            }
            List<Operator> machineOperators = new OperatorBLL().GetListByMachineId(out msg, machineId);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSave.Enabled = false;
                return;
            }

            foreach (DataRow row in dt.Rows)
            {
                int id = Convert.ToInt32(row["ID"]);
                // 已关联本机器的操作员默认勾选
                bool isChecked = machineOperators.Exists(delegate(Operator o) { return o.ID == id; });
                // Values follow the designer column order: tick, number, name, type text, hidden
                // ID.
                dgvOperator.Rows.Add(isChecked, row["operate_num"], row["operate_name"],
                    Operator.typeIntToString(Convert.ToInt32(row["operate_type"])), id);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a checkbox the user is still editing, so its new state is in Value before
            // the rows are read.
            dgvOperator.EndEdit();
            List<int> operatorIds = new List<int>();
            foreach (DataGridViewRow row in dgvOperator.Rows)
            {
                // Convert.ToBoolean treats a null cell as false, so an unset tick counts as not
                // chosen. If nothing is ticked, an empty list is sent.
                if (Convert.ToBoolean(row.Cells["colChoose"].Value))
                {
                    operatorIds.Add(Convert.ToInt32(row.Cells["colId"].Value));
                }
            }

            string msg;
            new OperatorBLL().SaveMachineOperator(out msg, machineId, operatorIds);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
