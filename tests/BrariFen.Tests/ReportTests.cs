using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.DAL;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;
using NPOI.SS.UserModel;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The record and statistics screens, loaded like the program does, on known rows written
    /// through the first commit's DALs/BLLs.
    /// </summary>
    [Collection("Global")]
    public class ReportTests : IDisposable
    {
        private readonly DatabaseFixture db = new DatabaseFixture();
        private Form open;

        public ReportTests()
        {
            var conn = AccessHelper.getOleDbConnection();
            var tran = conn.BeginTransaction();
            new PersonDAL(tran).AddPart(new Person { PersonNum = "A01", PersonName = "张三", Department = "默认部门", CardNum = 101, CardLevel = 1, Status = 1 });
            var dal = new OperateMachineDAL(tran);
            new PersonDAL(tran).AddPart(new Person { PersonNum = "A02", PersonName = "李四", Department = "默认部门", CardNum = 102, CardLevel = 2, Status = 1 });
            // 充值 17/2，消费 1（扣款），取款 18/3，以及一条异常记录
            Add(dal, "A01", 17, 0, "2024-05-06 09:00:00", 110, 100, 0, 10);
            Add(dal, "A01", 2, 0, "2024-05-07 09:00:00", 50, 50, 0, 0);
            Add(dal, "A02", 17, 0, "2024-05-06 10:00:00", 33, 30, 0, 3);
            Add(dal, "A01", 1, 2, "2024-05-06 12:00:00", 12, 12, 0, 0);
            Add(dal, "A01", 1, 2, "2024-05-07 12:00:00", 8, 5, 3, 0);
            Add(dal, "A02", 1, 2, "2024-05-06 12:30:00", 6, 6, 0, 0);
            Add(dal, "A01", 18, 0, "2024-05-07 18:00:00", 40, 30, 10, 0);
            Add(dal, "A02", 3, 0, "2024-05-06 18:00:00", 5, 5, 0, 0);
            new OperateMachineDAL(tran).Add(new OperateMachine { PersonNum = "A01", PersonName = "张三", CardNum = 101, CardLevel = 1, SellType = 1, OperateAmt = 99, IsError = 1, OperateTime = "2024-05-06 13:00:00" });
            tran.Commit();
            conn.Close();
        }

        private static void Add(OperateMachineDAL dal, string personNum, int type, int mode, string time, decimal amt, decimal personal, decimal subsidy, decimal giving)
        {
            dal.Add(new OperateMachine
            {
                PersonNum = personNum, PersonName = personNum == "A01" ? "张三" : "李四", CardNum = personNum == "A01" ? 101u : 102u,
                CardLevel = personNum == "A01" ? 1 : 2, MachineNum = 3, SellMode = mode, SellType = type, UseCount = 1, OperateAmt = amt,
                PersonalOperateAmt = personal, MonthSubsidyOperateAmt = subsidy, GivingOperateAmt = giving, OperateTime = time
            });
        }

        public void Dispose()
        {
            if (open != null)
                open.Dispose();
            db.Dispose();
        }

        private Form Show(Form frm)
        {
            if (open != null)
                open.Dispose();
            open = frm;
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static T Get<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>Sets the date range (or none) and the person, clicks 查询, returns the grid's rows.</summary>
        private static DataTable Query(Form frm, string from, string to, string personNum = "")
        {
            Get<CheckBox>(frm, "chkDate").Checked = from != null;
            if (from != null)
            {
                Get<DateTimePicker>(frm, "dtpFrom").Value = DateTime.Parse(from);
                Get<DateTimePicker>(frm, "dtpTo").Value = DateTime.Parse(to);
            }
            Get<TextBox>(frm, "txtPersonNum").Text = personNum;
            Get<Button>(frm, "btnQuery").PerformClick();
            return (DataTable)Get<DataGridView>(frm, "dgvRecord").DataSource;
        }

        private static string[] Col(DataTable dt, string column)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
        }

        private static decimal Sum(DataTable dt, string column)
        {
            return dt.Rows.Cast<DataRow>().Sum(r => decimal.Parse(r[column].ToString()));
        }

        [Fact]
        public void RechargeAndWithdrawalDetailsByDateAndPerson()
        {
            Form frm = Show(new FrmChangeAmtRecord(0));
            Assert.Equal("充值记录明细", frm.Text);
            DataTable dt = Query(frm, "2024-05-06", "2024-05-06");
            Assert.Equal(new[] { "A01", "A02" }, Col(dt, "人员编号"));
            dt = Query(frm, "2024-05-06", "2024-05-07", "A01");
            Assert.Equal(new[] { "100.00", "50.00" }, Col(dt, "充值金额"));
            Assert.Equal(new[] { "10.00", "0.00" }, Col(dt, "赠送金额"));
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);

            frm = Show(new FrmChangeAmtRecord(1));
            Assert.Equal("取款记录明细", frm.Text);
            dt = Query(frm, "2024-05-06", "2024-05-07");
            Assert.Equal(new[] { "A02", "A01" }, Col(dt, "人员编号"));
            Assert.Equal(new[] { "5.00", "40.00" }, Col(dt, "取款金额"));
        }

        [Fact]
        public void RechargeAndWithdrawalStatisticsAddUpTheDetails()
        {
            Form detail = Show(new FrmChangeAmtRecord(0));
            decimal recharged = Sum(Query(detail, "2024-05-06", "2024-05-07"), "充值金额");

            Form frm = Show(new FrmChangeAmtStatistics(0));
            Assert.Equal("充值记录统计", frm.Text);
            DataTable dt = Query(frm, "2024-05-06", "2024-05-07");
            Assert.Equal(new[] { "A01", "A02" }, Col(dt, "人员编号"));
            Assert.Equal(new[] { "2", "1" }, Col(dt, "充值次数"));
            Assert.Equal(new[] { "10.00", "3.00" }, Col(dt, "赠送金额"));
            Assert.Equal(new[] { "150.00", "30.00" }, Col(dt, "充值总额"));
            Assert.Equal(recharged, Sum(dt, "充值总额"));
            Assert.Single(Query(frm, "2024-05-06", "2024-05-07", "A02").Rows);
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);

            frm = Show(new FrmChangeAmtStatistics(1));
            Assert.Equal("取款记录统计", frm.Text);
            dt = Query(frm, "2024-05-06", "2024-05-07");
            Assert.Equal(new[] { "40.00", "5.00" }, Col(dt, "取款金额"));   // 个人钱包 30 + 补贴 10
        }

        [Fact]
        public void SellDetailsByDateAndPerson()
        {
            Form frm = Show(new FrmSellRecord());
            Assert.Equal("消费记录明细", frm.Text);
            DataTable dt = Query(frm, "2024-05-06", "2024-05-07");
            Assert.Equal(new[] { "12.00", "6.00", "8.00" }, Col(dt, "消费金额"));   // the error row is left out
            Assert.Equal(new[] { "扣款", "扣款", "扣款" }, Col(dt, "消费模式"));
            dt = Query(frm, "2024-05-07", "2024-05-07", "A01");
            Assert.Equal(new[] { "机器消费" }, Col(dt, "消费类型"));
            Assert.Equal(new[] { "3.00" }, Col(dt, "补贴消费金额"));
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);
        }

        [Fact]
        public void SellStatisticsNetTheConsumptionsPerPerson()
        {
            Form frm = Show(new FrmSellStatistics());
            Assert.Equal("消费记录统计", frm.Text);
            DataTable dt = Query(frm, "2024-05-06", "2024-05-07");
            Assert.Equal(new[] { "A01", "A02" }, Col(dt, "人员编号"));
            Assert.Equal(new[] { "2", "1" }, Col(dt, "消费次数"));
            // consumptions are subtracted by OperateMachineDAL.AmountStatistics
            Assert.Equal(new[] { "-20.00", "-6.00" }, Col(dt, "消费总额"));
            Assert.Equal(new[] { "-17.00", "-6.00" }, Col(dt, "钱包消费总额"));
            Assert.Equal(new[] { "-3.00", "0.00" }, Col(dt, "补贴消费总额"));
            Assert.Single(Query(frm, "2024-05-07", "2024-05-07", "A01").Rows);
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);
        }

        [Fact]
        public void AllRecordDetailsByDatePersonAndType()
        {
            Form frm = Show(new FrmOperateAllRecord());
            Assert.Equal("所有记录明细", frm.Text);
            Assert.Equal(8, Query(frm, "2024-05-06", "2024-05-07").Rows.Count);
            DataTable dt = Query(frm, "2024-05-06", "2024-05-07", "A02");
            Assert.Equal(new[] { "软件充值", "机器消费", "机器取款" }, Col(dt, "消费类型"));
            Get<ComboBox>(frm, "cbSellType").Text = "软件充值";
            Assert.Equal(2, Query(frm, null, null).Rows.Count);
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);
        }

        [Fact]
        public void AllStatisticsNetEveryTypePerPersonAndMode()
        {
            Form frm = Show(new FrmOperateAllStatistics());
            Assert.Equal("所有记录统计", frm.Text);
            DataTable dt = new DataView(Query(frm, "2024-05-06", "2024-05-07", "A01"), "", "消费模式", DataViewRowState.CurrentRows).ToTable();
            Assert.Equal(new[] { "", "扣款" }, Col(dt, "消费模式"));
            Assert.Equal(new[] { "3", "2" }, Col(dt, "消费次数"));
            Assert.Equal(new[] { "120.00", "-20.00" }, Col(dt, "消费总额"));   // 110 + 50 - 40, -12 - 8
            Assert.Equal(new[] { "10.00", "0.00" }, Col(dt, "赠送消费总额"));
            Assert.Equal(4, Query(frm, "2024-05-06", "2024-05-07").Rows.Count);
            Assert.Empty(Query(frm, "2024-01-01", "2024-01-02").Rows);
        }

        [Fact]
        public void CardOperationsListedAndQueriedAsFrmQueryCardOperateHandsBack()
        {
            string msg;
            new OperateCardBLL().lossCard(out msg, 101);
            Assert.Equal("", msg);
            Person a01 = new PersonDAL().GetModel("A01");
            new OperateCardBLL().relieveCard(out msg, a01.ID, 101);
            Assert.Equal("", msg);
            new OperateCardBLL().lossCard(out msg, 102);

            Form frm = Show(new FrmOperateCardRecord());
            Assert.Equal("卡操作明细", frm.Text);
            DataTable dt = (DataTable)Get<DataGridView>(frm, "dgvRecord").DataSource;
            Assert.Equal(new[] { "挂失", "挂失", "解挂" }, Col(dt, "操作类型").OrderBy(t => t, StringComparer.Ordinal));

            FrmQueryCardOperate query = new FrmQueryCardOperate();
            query.Show();
            Get<TextBox>(query, "txtPersonNum").Text = "A01";
            Get<CheckBox>(query, "chkDate").Checked = true;
            Get<Button>(query, "btnQuuery").PerformClick();
            Assert.Equal(DialogResult.OK, query.DialogResult);
            Assert.Equal(2, new OperateCardBLL().getOperateRecord(out msg, query.OperateCardQuery).Rows.Count);

            Get<DateTimePicker>(query, "dtpFrom").Value = new DateTime(2024, 1, 1);
            Get<DateTimePicker>(query, "dtpTo").Value = new DateTime(2024, 1, 2);
            Get<Button>(query, "btnQuuery").PerformClick();
            Assert.Empty(new OperateCardBLL().getOperateRecord(out msg, query.OperateCardQuery).Rows);
            query.Dispose();
        }

        [Fact]
        public void ColumnsSwitchedOffInReportSetAreHiddenAndNotExported()
        {
            int saved = Global.sallBillFlag;
            // 报表项设置 consumption detail: bit 1 人员编号, bit 6 使用次数, bit 10 剩余金额 off
            Global.sallBillFlag = 0xfffff & ~((1 << 1) | (1 << 6) | (1 << 10));
            try
            {
                Form frm = Show(new FrmSellRecord());
                Query(frm, "2024-05-06", "2024-05-07");
                DataGridView dgv = Get<DataGridView>(frm, "dgvRecord");
                for (int i = 0; i < 18; i++)
                    Assert.Equal((Global.sallBillFlag & (1 << i)) != 0, dgv.Columns[i].Visible);
                Assert.False(dgv.Columns["ID"].Visible);

                foreach (string ext in new[] { ".xls", ".xlsx" })
                {
                    string file = Path.Combine(db.Dir, "sell" + ext);
                    string msg;
                    ReportUtils.ExportExcel(out msg, file, ReportFormUtils.VisibleTable(dgv));
                    Assert.Equal("", msg);
                    using (FileStream fs = File.OpenRead(file))
                    {
                        ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                        IRow header = sheet.GetRow(0);
                        Assert.Equal(15, header.LastCellNum);
                        Assert.Equal("姓名", header.GetCell(1).StringCellValue);
                        Assert.DoesNotContain(header.Cells, c => c.StringCellValue == "使用次数" || c.StringCellValue == "ID");
                        Assert.Equal(3, sheet.LastRowNum);
                        Assert.Equal("12.00", sheet.GetRow(1).GetCell(7).StringCellValue);   // 消费金额
                    }
                }
            }
            finally
            {
                Global.sallBillFlag = saved;
            }
        }
    }
}
