/*
 * Loads the blacklist table from the business layer into a read-only grid, relabels its columns
 * and shows the row count. Refresh reloads the table. Send opens a machine chooser with the
 * blacklist command.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Protocol.Consume;

namespace BrariFen
{
    /// <summary>
    /// 黑名单列表：显示黑名单卡号，批量发送黑名单到机器
    /// </summary>
    public partial class FrmBackList : Form
    {
        public FrmBackList()
        {
            InitializeComponent();
        }

        private void FrmBackList_Load(object sender, EventArgs e)
        {
            query();
        }

        //加载黑名单
        private void query()
        {
            string msg;
            // On error the grid and the count keep their previous contents.
            DataTable dt = new BackListBLL().GetBackDataTable(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgvBackList.DataSource = dt;
            // The table must contain card_num and create_time columns; if either is missing, the
            // indexer returns null and this line throws.
            dgvBackList.Columns["card_num"].HeaderText = "卡号";
            dgvBackList.Columns["card_num"].Width = 120;
            dgvBackList.Columns["create_time"].HeaderText = "加入时间";
            dgvBackList.Columns["create_time"].Width = 180;
            tsslCount.Text = "黑名单数量：" + dt.Rows.Count;
        }

        private void tsbSend_Click(object sender, EventArgs e)
        {
            // 整个黑名单发送到所选机器
            using (FrmMachineChoose frm = new FrmMachineChoose(Cmd.BACK_LIST_IN))
            {
                // The using block disposes the modal chooser once ShowDialog returns.
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            query();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
