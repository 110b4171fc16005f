/*
 * Runs the program's DAL and BLL SQL and reads the results back, so a mistranslated query shows up
 * as a wrong value and not only as an exception. xUnit builds a new instance per test, so each
 * test gets a fresh DatabaseFixture from the field initializer, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariFen.Code.BLL;
using BrariFen.Code.DAL;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The program's own DAL/BLL SQL (Jet dialect) run through the OleDb stand-in on SQLite.
    /// </summary>
    [Collection("Global")]
    public class OleDbStandInTests : IDisposable
    {
        private readonly DatabaseFixture db = new DatabaseFixture();

        public void Dispose()
        {
            db.Dispose();
        }

        [Fact]
        public void TopOneAndFormattedTimeOfOperateRecords()
        {
            var conn = AccessHelper.getOleDbConnection();
            var tran = conn.BeginTransaction();
            // Three records for card 7 with use counts 1, 3 and 2, each with the time's seconds
            // equal to its count. Count 3 is therefore the latest by time, though it is inserted
            // second.
            foreach (uint count in new uint[] { 1, 3, 2 })
                new OperateMachineDAL(tran).Add(new OperateMachine { CardNum = 7, UseCount = count, OperateTime = new DateTime(2024, 3, 5, 7, 8, (int)count).ToString() });
            tran.Commit();
            conn.Close();

            // The top-one query picks the 07:08:03 record, and its time comes back formatted as
            // yyyy-MM-dd HH:mm:ss.
            OperateMachine last = new OperateMachineDAL().GetLastDataByCardNum(7);
            Assert.Equal(3u, last.UseCount);
            Assert.Equal("2024-03-05 07:08:03", last.OperateTime);
            // With 07:08:01 as the boundary, the records at :02 and :03 lie later, and 2 is
            // expected.
            Assert.Equal(2u, new OperateMachineDAL().GetUseCountLaterOperateTime(7, "2024-03-05 07:08:01"));
        }

        [Fact]
        public void NumberGluedToKeywordIsSplit()
        {
            // Passes when the DAL's SQL runs at all and yields an empty list for machine 1.
            Assert.Empty(new MachineLimitDAL().GetTimeListByMachineId(1));
        }

        [Fact]
        public void ParameterNamedDifferentlyFromItsPlaceholderIsBoundByPosition()
        {
            string msg;
            // Buzzer on and 19200 baud must read back unchanged, which holds only if each value
            // reaches its own placeholder.
            new CardReaderBLL().Save(out msg, new CardReader { MachineName = "r", ComName = "/dev/ttyUSB0", Baudrate = 19200, IsBuzzing = true });
            Assert.Equal("", msg);

            CardReader reader = new CardReaderBLL().GetData(out msg);
            Assert.True(reader.IsBuzzing);
            Assert.Equal(19200, reader.Baudrate);
        }

        [Fact]
        public void MonthlySubsidyStaysValidForOneMonth()
        {
            string msg;
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            new SubsidyBLL().Save(out msg, today, 1, 50m, new List<string> { "P1" });
            Assert.Equal("", msg);
            new SubsidyBLL().Save(out msg, DateTime.Today.AddMonths(-3).ToString("yyyy-MM-dd"), 1, 50m, new List<string> { "P2" });
            Assert.Equal("", msg);

            List<Subsidy> valid = new SubsidyBLL().GetValidList(out msg);
            Assert.Equal("", msg);
            Assert.Equal(new[] { "P1" }, valid.Select(s => s.PersonNum));
            Assert.Equal(today, valid[0].SubsidyDate);
        }

        [Fact]
        public void IdentityGivesTheNewKey()
        {
            string msg;
            MachineInfo first = new MachineInfo { SerialNo = 1, ConnectMode = 1, Ip = "127.0.0.1", Port = "9000" };
            MachineInfo second = new MachineInfo { SerialNo = 2, ConnectMode = 1, Ip = "127.0.0.1", Port = "9001" };
            new MachineBLL().Save(out msg, first);
            new MachineBLL().Save(out msg, second);

            Assert.Equal("", msg);
            // Save writes the generated key back into each object, so two consecutive saves differ
            // by 1.
            Assert.Equal(first.ID + 1, second.ID);
            Assert.Equal(second.SerialNo, new MachineBLL().GetData(out msg, second.ID).SerialNo);
        }
    }
}
