/*
 * Each test drives a machine served by MachineStandIn over a local socket through ConsumeService,
 * then checks what the BLL classes stored and what the machine or card holds afterwards. Tests
 * that need stored data open a DatabaseFixture or a CardRig in a using block so that data lives
 * only for that test. Machine-only commands run without either. MachineStandIn.Start takes a
 * serial number, a password and, optionally, a mode and preloaded record lines. In xUnit, tests in
 * the shared "Global" collection do not run in parallel with one another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using BrariFen.Protocol.Consume;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The machine screens' jobs (设备操作, 机器自动搜索, 消费记录回收, 设备初始化, 升级, 操作员管理,
    /// 纠错退款, 异常消费记录处理) through the first commit's BLL and ConsumeService, against the stand-ins.
    /// </summary>
    [Collection("Global")]
    public class MachineTests
    {
        /// <summary>
        /// Builds a socket ConsumeService from the machine's serial and port. A password other than
        /// the one given to MachineStandIn.Start makes the machine refuse every call. Each call
        /// makes a new service and a new BackgroundWorker, so no state carries over between calls.
        /// </summary>
        private static ConsumeService Service(MachineStandIn machine, int password)
        {
            // BackgroundWorker.ReportProgress throws when WorkerReportsProgress is false, so the
            // flag is set before the service receives the worker.
            return new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, password,
                new BackgroundWorker { WorkerReportsProgress = true });
        }

        /// <summary>A record line for the machine stand-in: a consumption of amt from the personal wallet.</summary>
        private static string Record(uint card, int useCount, decimal amt, decimal less, bool error = false)
        {
            // Invariant culture keeps the decimal point as "." on any system culture, so 2.5m is
            // written as "2.5". amt fills two adjacent fields and less fills two more. For
            // example, Record(5, 3, 2.5m, 7.5m) gives "...|5|1|3|1|2|2.5|2.5|0|0|0|7.5|7.5|...",
            // and error changes the 2 to 10.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{0:yyyy-MM-dd HH:mm:ss}|张三|{1}|1|{2}|1|{3}|{4}|{4}|0|0|0|{5}|{5}|0|0|0|0|12|1|",
                DateTime.Now, card, useCount, error ? 10 : 2, amt, less);
        }

        private static DataTable AllRecords()
        {
            string msg;
            // Every filter is blank and the sell type is 所有, so the query returns every stored
            // consumption record; an empty msg is how the BLL reports success.
            DataTable all = new OperateMachineBLL().GetAllData(out msg, new OperateMachineAllQuery { FromTime = "", ToTime = "", PersonNum = "", PersonName = "", Department = "", SellType = "所有", MoneyQuery = "" });
            Assert.Equal("", msg);
            return all;
        }

        [Fact]
        public void FreshDatabaseHasAnEmptyMachineList()
        {
            using (new DatabaseFixture())
            {
                string msg;
                // A new DatabaseFixture holds no machines, so the table read, the list read and
                // the typed query with a null query object all come back empty.
                Assert.Equal(0, new MachineBLL().GetAllData(out msg).Rows.Count);
                Assert.Equal("", msg);
                Assert.Empty(new MachineBLL().GetAllList(out msg));
                Assert.Equal(0, new MachineBLL().GetDataByQuery(out msg, null, Global.MachineType.SUBSIDY).Rows.Count);
            }
        }

        [Fact]
        public void SearchedMachineIsAddedOnce()
        {
            using (new DatabaseFixture())
            using (var machine = MachineStandIn.Start(2345, 66))
            {
                string msg = "";
                // The search runs twice against one machine. The second pass finds serial 2345
                // already stored and skips BatchAdd, which is why exactly one row is expected.
                for (int i = 0; i < 2; i++)
                {
                    ushort serial;
                    // This constructor takes no serial; SearchMachine reports the serial the
                    // machine was started with.
                    Assert.True(new ConsumeService(Global.ConnType.SOCKET, "127.0.0.1", machine.Port, 66).SearchMachine(out serial));
                    if (new MachineBLL().getMachineInfoByQuery(out msg, serial) == null)
                    {
                        // The port is stored as text, so the int is turned into a string.
                        new MachineBLL().BatchAdd(out msg, new List<MachineInfo> { new MachineInfo { SerialNo = serial, Ip = "127.0.0.1", Port = machine.Port + "", Password = "66", ConnectMode = 1 } });
                    }
                    Assert.Equal("", msg);
                }
                DataTable all = new MachineBLL().GetAllData(out msg);
                Assert.Equal(1, all.Rows.Count);
                Assert.Equal("2345", all.Rows[0]["serial_no"].ToString());
                // The search window's baud rate check refuses a number too long for an int.
                Assert.False(BrariFen.Utils.RegexUtils.IsInt("99999999999", 1, int.MaxValue));
            }
        }

        [Fact]
        public void CollectedRecordsAreClearedFromTheMachineAfterwards()
        {
            using (new DatabaseFixture())
            using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { Record(5, 3, 2.5m, 7.5m), Record(5, 4, 3m, 4.5m) }))
            {
                // Records must be collected before ClearRecord runs; clearing first would leave
                // nothing to store, and the count of 2 below would fail.
                Assert.True(Service(machine, 34).GetBatchOperateMachine());
                Assert.True(Service(machine, 34).ClearRecord(false));
                Assert.Empty(machine.Records);
                Assert.Equal(2, AllRecords().Rows.Count);
            }
        }

        [Fact]
        public void MachineClearEmptiesTheMachine()
        {
            // No database is opened here, because SetBackList and Clear act only on the machine.
            using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { Record(5, 3, 2.5m, 7.5m) }))
            {
                Assert.True(Service(machine, 34).SetBackList(5));
                // Clear empties both the records and the blacklist; ClearRecord, by contrast,
                // touches only the records.
                Assert.True(Service(machine, 34).Clear());
                Assert.Empty(machine.Records);
                Assert.Empty(machine.Blacklist);
            }
        }

        [Fact]
        public void UpgradeFileReachesTheMachine()
        {
            byte[] patch = new byte[2500];
            // A fixed seed makes the 2500 random bytes the same on every run.
            new Random(7).NextBytes(patch);
            using (var machine = MachineStandIn.Start(12, 34))
            {
                Assert.True(Service(machine, 34).SendUpgradePatch(patch));
                Assert.Equal("2500", machine.Get("upgrade_length"));
                // 2500 bytes arrive as 3 packets, so the file is sent in pieces. The length and
                // SHA-256 checks below show the pieces rebuild the file unchanged.
                Assert.Equal("3", machine.Get("upgrade_packets"));
                // The digest is compared as lowercase hex, two characters per byte.
                Assert.Equal(string.Concat(SHA256.Create().ComputeHash(patch).Select(b => b.ToString("x2"))), machine.Get("upgrade_sha256"));
            }
        }

        [Fact]
        public void WrongMachinePasswordChangesNothing()
        {
            byte[] patch = new byte[10];
            using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { Record(5, 3, 2.5m, 7.5m) }))
            {
                ushort serial;
                // The machine expects password 34, so each call with 35 must fail, and the next
                // asserts check that the record and the upgrade length are untouched.
                Assert.False(new ConsumeService(Global.ConnType.SOCKET, "127.0.0.1", machine.Port, 35).SearchMachine(out serial));
                Assert.False(Service(machine, 35).ClearRecord(false));
                Assert.False(Service(machine, 35).Clear());
                Assert.False(Service(machine, 35).SendUpgradePatch(patch));
                Assert.Single(machine.Records);
                Assert.Equal("0", machine.Get("upgrade_length"));
            }
        }

        [Fact]
        public void OperatorIsAddedRenamedRepasswordedAndDeleted()
        {
            using (new DatabaseFixture())
            {
                string msg;
                OperatorBLL bll = new OperatorBLL();
                bll.Save(out msg, new Operator { OperateNum = 7, OperateName = "王五", Password = "1234", OperateType = 2 });
                Assert.Equal("", msg);
                // Save does not hand back the new ID, so the row is found again by operate_num 7.
                int id = Convert.ToInt32(bll.GetData(out msg).Select("operate_num=7")[0]["ID"]);

                Operator oper = bll.GetDataById(out msg, id);
                oper.OperateName = "王六";
                // Saving an Operator read back by ID updates that row instead of adding another.
                bll.Save(out msg, oper);
                // EditPassword needs the current password, "1234", as its old value.
                bll.EditPassword(out msg, id, "1234", "5678");
                Assert.Equal("", msg);
                oper = bll.GetDataById(out msg, id);
                Assert.Equal("王六", oper.OperateName);
                Assert.Equal("5678", oper.Password);

                bll.Delete(out msg, id);
                Assert.Null(bll.GetDataById(out msg, id));
                // After the delete, one operator is left: the one a fresh database already holds
                // with ID 1.
                Assert.Equal(1, bll.GetData(out msg).Rows.Count);
            }
        }

        [Fact]
        public void OperatorPasswordChangeNeedsTheOldPasswordAndANewOne()
        {
            using (new DatabaseFixture())
            {
                string msg;
                // Operator 1 starts with password "0". Old password "9" is rejected as wrong, and
                // the pair "0","0" is rejected because the new password equals the old one.
                new OperatorBLL().EditPassword(out msg, 1, "9", "5678");
                Assert.Equal("旧密码错误", msg);
                new OperatorBLL().EditPassword(out msg, 1, "0", "0");
                Assert.Equal("新密码不能与旧密码相同", msg);
                // Neither rejected change reached the stored password.
                Assert.Equal("0", new OperatorBLL().GetDataById(out msg, 1).Password);
            }
        }

        [Fact]
        public void ConsumptionIsRefundedToTheCardWithItsRecord()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "A01", 50m);
                using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { Record(person.CardNum, 2, 10m, 40m) }))
                {
                    Assert.True(Service(machine, 34).GetBatchOperateMachine());
                }
                string msg;
                CardReaderService cs = rig.Service();
                CardInfo before = cs.ReadCard(out msg);
                // The record collected from the machine is the only late record for this card; its
                // ID is what Refund works on.
                DataTable late = new OperateMachineBLL().GetLateDataByCardNum(out msg, person.CardNum);
                Assert.Equal(1, late.Rows.Count);
                uint id = Convert.ToUInt32(late.Rows[0]["ID"]);

                // Refunding 6 adds 6 to the personal balance, raises UseCount by 1 and stores a
                // sell_type 19 record for 6. Afterwards the card has no late record left.
                new OperateMachineBLL().Refund(out msg, cs, id, before, 6m);
                Assert.Equal("", msg);
                CardInfo after = cs.ReadCard(out msg);
                Assert.Equal(before.PersonalAmt + 6m, after.PersonalAmt);
                Assert.Equal(before.UseCount + 1u, after.UseCount);
                DataRow[] refund = AllRecords().Select("sell_type=19");
                Assert.Single(refund);
                Assert.Equal(6m, Convert.ToDecimal(refund[0]["operate_amt"]));
                Assert.Equal(0, new OperateMachineBLL().GetLateDataByCardNum(out msg, person.CardNum).Rows.Count);

                // A second refund of the same record is turned away with an already-refunded
                // message.
                new OperateMachineBLL().Refund(out msg, cs, id, after, 1m);
                Assert.Equal("该消费记录已退款", msg);

                // a record that is no longer there is reported, not thrown
                new OperateMachineBLL().Refund(out msg, cs, 999999, after, 1m);
                Assert.NotEqual("", msg);
            }
        }

        [Fact]
        public void RefundIntoAnExpiredMonthSubsidyRenewsItsDate()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("2B3C4D5E", "A03", 50m);
                string msg;
                CardReaderService cs = rig.Service();
                CardInfo card = cs.ReadCard(out msg);
                card.MonthSubsidyAmt = 8m;
                // The month subsidy date is set three months back, so it has lapsed when the
                // refund arrives.
                card.MonthSubsidyDate = DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd");
                cs.ResetBalance(out msg, card);
                Assert.Equal("", msg);
                // The line is written out here because Record cannot set these fields. Its use
                // count is one past the card's, matching the next consumption.
                string record = string.Format("{0:yyyy-MM-dd HH:mm:ss}|张三|{1}|1|{2}|1|1|5|0|5|0|0|53|50|3|0|0|0|12|1|", DateTime.Now, person.CardNum, card.UseCount + 1);
                using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { record }))
                {
                    Assert.True(Service(machine, 34).GetBatchOperateMachine());
                }
                CardInfo before = cs.ReadCard(out msg);
                uint id = Convert.ToUInt32(new OperateMachineBLL().GetLateDataByCardNum(out msg, person.CardNum).Rows[0]["ID"]);

                new OperateMachineBLL().Refund(out msg, cs, id, before, 5m);
                Assert.Equal("", msg);
                CardInfo after = cs.ReadCard(out msg);
                // Refunding into the lapsed month subsidy moves its date to today, and the subsidy
                // amount equals the 5 refunded.
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), after.MonthSubsidyDate);
                Assert.Equal(5m, after.SubsidyAmt);
            }
        }

        [Fact]
        public void ErrorRecordIsListedAndSolved()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("5E6F7A8B", "A02", 50m);
                using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume,
                    new[] { Record(person.CardNum, 2, 5m, 45m), Record(person.CardNum, 3, 5m, 40m, true) }))
                {
                    Assert.True(Service(machine, 34).GetBatchOperateMachine());
                }
                string msg;
                ErrorRecordQuery query = new ErrorRecordQuery { FromTime = "", ToTime = "", PersonNum = "", PersonName = "", Department = "", SellType = "所有", MoneyQuery = "" };
                DataTable errors = new OperateMachineBLL().GetErrorSellRecord(out msg, query);
                // Only the error line shows up as an error record; it starts unsolved, and
                // collecting it puts the card on the blacklist.
                Assert.Equal(1, errors.Rows.Count);
                Assert.Equal("0", errors.Rows[0]["is_solve"].ToString());
                Assert.Contains(person.CardNum, new BackListBLL().GetBackCardNum(out msg));

                CardReaderService cs = rig.Service();
                // errorRecordSolve is given the card as read now, marks the record solved and
                // removes the card from the blacklist.
                new OperateMachineBLL().errorRecordSolve(out msg, cs, cs.ReadCard(out msg));
                Assert.Equal("", msg);
                Assert.Equal("1", new OperateMachineBLL().GetErrorSellRecord(out msg, query).Rows[0]["is_solve"].ToString());
                Assert.DoesNotContain(person.CardNum, new BackListBLL().GetBackCardNum(out msg));
                CardInfo card = cs.ReadCard(out msg);
                // The card ends at the last good record's values, 45 and use count 2, not the
                // error line's 40 and 3.
                Assert.Equal(45m, card.PersonalAmt);
                Assert.Equal(2u, card.UseCount);
            }
        }
    }
}
