using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 卡操作明细：开户、挂失、解挂、开卡、退卡、销户记录，查询条件由FrmQueryCardOperate给出
    /// </summary>
    public partial class FrmOperateCardRecord : Form
    {
        private OperateCardQuery operateCardQuery;

        public FrmOperateCardRecord()
        {
            InitializeComponent();
        }

        private void FrmOperateCardRecord_Load(object sender, EventArgs e)
        {
            dgvRecord.DataSource = ReportFormUtils.NewTable(new string[] { "人员编号", "姓名", "卡号", "卡级别", "操作类型", "操作时间" });
            dgvRecord.Columns[5].Width = 140;

            // 打开时显示所有记录，按操作时间升序
            operateCardQuery = new OperateCardQuery();
            operateCardQuery.PersonNum = "";
            operateCardQuery.PersonName = "";
            operateCardQuery.Department = "";
            operateCardQuery.DateFrom = "";
            operateCardQuery.DateTo = "";
            operateCardQuery.Order = 5;
            operateCardQuery.IsAsc = true;
            query();
        }

        private void query()
        {
            string msg;
            DataTable dt = new OperateCardBLL().getOperateRecord(out msg, operateCardQuery);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable table = (DataTable)dgvRecord.DataSource;
            table.Rows.Clear();
            foreach (DataRow row in dt.Rows)
            {
                // 人员已不存在时姓名、卡级别为空
                table.Rows.Add(new object[] {
                    row["person_num"], row["person_name"], row["card_num"],
                    BlankUtils.StringNotBlank(row["card_level"]) ? Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])) : "",
                    OperateCard.typeIntToString(Convert.ToInt32(row["type"])),
                    row["operate_time"]
                });
            }
        }

        private void tsbQuery_Click(object sender, EventArgs e)
        {
            using (FrmQueryCardOperate frm = new FrmQueryCardOperate())
            {
                frm.Owner = this;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    operateCardQuery = frm.OperateCardQuery;
                    query();
                }
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            ReportFormUtils.Export(this, dgvRecord);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
