/*
 * Runs the program's card-reader and consume-machine code against separately running devices.
 * CardRig supplies the reader and its state file, MachineStandIn a consume machine on a loopback
 * socket, and DatabaseFixture the database for collected records. The reader tests go through
 * Global's static functions, which share DKQ_CNT and bDkqStat. For that reason the class sits in
 * the "Global" collection and runs one test at a time with the others that touch Global.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Protocol.Consume;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The first commit's reader and machine code against the device stand-ins.
    /// </summary>
    [Collection("Global")]
    public class DeviceTests
    {
        /// <summary>
        /// The remaining-use count lives in the reader's state file, not in the process. Dkq_chkEn
        /// loads it into DKQ_CNT, opening an account spends one use, and Dkq_setInfo(false) writes
        /// the count back. A reader restarted from a copy of that file then reports the same 9999.
        /// </summary>
        [Fact]
        public void BlankReaderIsInitialisedWithTenThousandUsesThatGoDownPerCardWritten()
        {
            using (var rig = new CardRig())
            {
                string msg;
                Assert.True(Global.Dkq_chkEn(out msg));
                Assert.Equal(10000, Global.DKQ_CNT);

                Person person = rig.OpenAccount("1A2B3C4D", "A01", 50m);
                Assert.Equal(9999, Global.DKQ_CNT);
                // Without this write-back the decrement exists only in DKQ_CNT, and the copied
                // state file would still say 10000.
                Global.Dkq_setInfo(false, out msg);          // what FrmPerson does on closing

                // The state is copied before Stop so a new reader can be started on it afterwards.
                string state = Path.GetTempFileName();
                File.Copy(rig.Reader.StatePath, state, true);
                rig.Reader.Stop();
                Assert.False(Global.Dkq_chkEn(out msg));
                Assert.Equal("系统检测不到有效的读卡器!", msg);

                using (ReaderStandIn.Start(state))
                {
                    Assert.True(Global.Dkq_chkEn(out msg));
                    Assert.Equal(9999, Global.DKQ_CNT);
                }
                File.Delete(state);
            }
        }

        /// <summary>
        /// Drives the count from 1 to 0 and stores it. After that, both Dkq_chkEn and a ReadCard
        /// with a card present give the same refusal, so a zero count alone stops work.
        /// </summary>
        [Fact]
        public void ReaderWithNoUsesLeftRefusesWork()
        {
            using (var rig = new CardRig())
            {
                string msg;
                Assert.True(Global.Dkq_chkEn(out msg));
                Global.DKQ_CNT = 1;
                Global.Dkq_decCnt();
                Global.Dkq_setInfo(false, out msg);

                Global.bDkqStat = false;
                Assert.False(Global.Dkq_chkEn(out msg));
                Assert.Equal("读卡器剩余次数不足！", msg);

                rig.Reader.Put("0A0B0C0D");
                rig.Service().ReadCard(out msg);
                Assert.Equal("读卡器剩余次数不足！", msg);
            }
        }

        /// <summary>
        /// Authorisation belongs to the card held by the reader. Separate CardReaderService
        /// instances on the same port mark it valid or invalid, and cs sees each change on its next
        /// ReadCard.
        /// </summary>
        [Fact]
        public void CardReadIsRefusedUntilTheCardIsAuthorised()
        {
            using (var rig = new CardRig())
            {
                string msg;
                rig.Reader.Put("11223344");
                CardReaderService cs = rig.Service();
                cs.ReadCard(out msg);
                Assert.Equal("非有效授权卡，操作终止！", msg);

                new CardReaderService(ReaderStandIn.PortName, 9600).SetCardValid(out msg);
                Assert.True(cs.ReadCard(out msg, true).isBlankCard());
                Assert.Equal("", msg);

                new CardReaderService(ReaderStandIn.PortName, 9600).SetCardInvalid(out msg);
                Assert.False(new CardReaderService(ReaderStandIn.PortName, 9600).CheckCardValid(out msg));
                cs.ReadCard(out msg);
                Assert.Equal("非有效授权卡，操作终止！", msg);
            }
        }

        /// <summary>
        /// BackgroundWorker.ReportProgress throws InvalidOperationException unless
        /// WorkerReportsProgress is set, so the worker handed to ConsumeService has it on.
        /// </summary>
        private static BackgroundWorker Worker()
        {
            return new BackgroundWorker { WorkerReportsProgress = true };
        }

        private static ConsumeService Service(MachineStandIn machine, int password)
        {
            return new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, password, Worker());
        }

        /// <summary>
        /// Starting a machine and disposing it at once yields a port nothing listens on.
        /// TestConnect must then put an error in msg.
        /// </summary>
        [Fact]
        public void MachineTestConnectFailsWhenNoMachineAnswers()
        {
            string msg;
            MachineStandIn machine = MachineStandIn.Start(77, 1);
            int port = machine.Port;
            machine.Dispose();
            new ConsumeService(Global.ConnType.SOCKET, 77, "127.0.0.1", port, 1).TestConnect(out msg);
            Assert.NotEqual("", msg);
        }

        [Fact]
        public void ClockIsSyncedAndSystemInfoCountsRecords()
        {
            string record = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "|李四|5|1|3|1|1|2.5|2.5|0|0|0|7.5|7.5|0|0|0|0|1|1|";
            using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, new[] { record }))
            {
                var worker = Worker();
                Assert.True(new ConsumeService(Global.ConnType.SOCKET, 12, "127.0.0.1", machine.Port, 34, worker).SyncSysTime());
                // SyncSysTime sets the machine clock from the local one. Up to 3 s of difference
                // is allowed to cover the time between the calls.
                Assert.InRange(Math.Abs(machine.ClockOffsetSeconds), 0, 3);

                MachineSystemInfo info;
                Assert.True(Service(machine, 34).getSystemInfo(out info));
                // One record line was given, so DataTotal is 1.
                Assert.Equal(1, info.DataTotal);
                Assert.InRange((DateTime.Parse(info.SystemTime) - DateTime.Now).Duration().TotalSeconds, 0, 5);
            }
        }

        /// <summary>
        /// Restart keeps the state file, so the second collection receives the two records already
        /// saved plus one new one. The table must hold three rows, not five.
        /// </summary>
        [Fact]
        public void CollectedRecordsAreSavedOnce()
        {
            using (var db = new DatabaseFixture())
            {
                string[] records =
                {
                    "2024-06-01 12:00:00|李四|5|1|3|1|1|2.5|2.5|0|0|0|7.5|7.5|0|0|0|0|1|1|",
                    "2024-06-01 18:00:00|李四|5|1|4|1|1|3|3|0|0|0|4.5|4.5|0|0|0|0|1|1|",
                };
                using (var machine = MachineStandIn.Start(12, 34, MachineStandIn.Consume, records))
                {
                    Assert.True(Service(machine, 34).GetBatchOperateMachine());
                    // collected without clearing: the machine hands its two old records first, then a new sale
                    machine.Restart(new[] { "2024-06-02 12:00:00|李四|5|1|5|1|1|1|1|0|0|0|3.5|3.5|0|0|0|0|1|1|" });
                    Assert.True(Service(machine, 34).GetBatchOperateMachine());

                    string msg;
                    DataTable all = new OperateMachineBLL().GetAllData(out msg, new Code.Query.OperateMachineAllQuery { FromTime = "", ToTime = "", PersonNum = "", PersonName = "", Department = "", SellType = "所有", MoneyQuery = "" });
                    Assert.Equal("", msg);
                    Assert.Equal(3, all.Rows.Count);
                    // Card 5's newest record carries 3.5 in its 13th field, where the older two
                    // carry 7.5 and 4.5.
                    Assert.Equal(3.5m, new OperateMachineBLL().GetLastDataByCardNum(out msg, 5).LessAmt);
                }
            }
        }
    }
}
