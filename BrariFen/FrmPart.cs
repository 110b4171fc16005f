/*
 * Lists departments and lets the user add, edit or delete one. Adding and editing happen in the
 * FrmPartAdd and FrmPartEdit modal dialogs. The grid is reloaded only when a dialog returns OK or
 * a delete succeeds. Edit and delete both read the hidden ID column of the selected row after
 * checkSelectedPart confirms that a row is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;

namespace BrariFen
{
    /// <summary>
    /// 部门管理：部门列表，新增、修改、删除
    /// </summary>
    public partial class FrmPart : Form
    {
        public FrmPart()
        {
            InitializeComponent();
        }

        private void FrmPart_Load(object sender, EventArgs e)
        {
            query();
        }

        //加载部门列表
        private void query()
        {
            string msg;
            DataTable dt = new PartBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The BLL table is bound as it is. The headers are renamed by the raw column names, so
            // those columns must exist in the result.
            dgvPart.DataSource = dt;
            dgvPart.Columns["ID"].Visible = false;
            dgvPart.Columns["part_num"].HeaderText = "部门编号";
            dgvPart.Columns["part_name"].HeaderText = "部门名称";
            dgvPart.Columns["part_name"].Width = 200;
        }

        private bool checkSelectedPart()
        {
            // Shows a warning and returns false when no row is selected, so edit and delete stop
            // before reading SelectedRows[0].
            if (dgvPart.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择部门进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes. Setting Owner ties the dialog to
            // this window.
            using (FrmPartAdd frm = new FrmPartAdd())
            {
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    query();
                }
            }
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (!checkSelectedPart())
            {
                return;
            }
            // The ID is read before the dialog opens, and FrmPartEdit receives only that key.
            int id = Convert.ToInt32(dgvPart.SelectedRows[0].Cells["ID"].Value);
            using (FrmPartEdit frm = new FrmPartEdit(id))
            {
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    query();
                }
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (!checkSelectedPart())
            {
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, "确定要删除该部门吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string msg;
            // The row is still selected after the confirmation box, so its ID is read here. On
            // failure the grid is not reloaded.
            new PartBLL().Delete(out msg, Convert.ToInt32(dgvPart.SelectedRows[0].Cells["ID"].Value));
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
