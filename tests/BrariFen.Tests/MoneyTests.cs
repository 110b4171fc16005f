/*
 * Runs the card money jobs end to end. Each test opens a CardRig, and where a machine is involved
 * a MachineStandIn on a local port. It then makes a person and card with OpenAccount and calls the
 * BLL as the screens do. Results are checked twice: on the card, re-read through a fresh reader
 * service, and in the database through PersonBLL, OperateMachineBLL, BackListBLL or SubsidyBLL.
 * Read, GivingRules, Machine and Stored keep the setup short. The Global collection means xUnit
 * never runs these tests alongside other classes in that collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using BrariFen.Protocol.Consume;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// Money and card jobs (读卡, 写卡充值, 写卡取款, 解挂/还原卡/解锁, 黑名单, 补贴) through the
    /// first commit's BLL code, the reader stand-in and the machine stand-in.
    /// </summary>
    [Collection("Global")]
    public class MoneyTests
    {
        /// <summary>
        /// Reads through a fresh service and fails the test at once if the read reports any
        /// message, so later asserts only ever see real card data.
        /// </summary>
        private static CardInfo Read(CardRig rig)
        {
            string msg;
            CardInfo card = rig.Service().ReadCard(out msg);
            Assert.Equal("", msg);
            return card;
        }

        /// <summary>
        /// Loads the stored card setting, turns giving on and saves the rules with it. byLevel goes
        /// into IsGivingLevel: the recharge tests use 0 with a single level-0 rule, and 1 with
        /// per-level rules.
        /// </summary>
        private static void GivingRules(int byLevel, params GivingInfo[] rules)
        {
            string msg;
            CardSetting setting = new CardSettingBLL().GetData(out msg);
            setting.IsGivingRule = 1;
            setting.IsGivingLevel = byLevel;
            new GivingBLL().Save(out msg, setting, rules.ToList());
            Assert.Equal("", msg);
        }

        /// <summary>
        /// Connects over a socket with the machine's own serial and password. The worker has
        /// WorkerReportsProgress set, so a ReportProgress call the service makes through it doesn't
        /// throw InvalidOperationException.
        /// </summary>
        private static ConsumeService Machine(MachineStandIn machine)
        {
            return new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, machine.Password,
                new BackgroundWorker { WorkerReportsProgress = true });
        }

        /// <summary>The closing packet of a chunked send gets no reply: wait for the stand-in to store it.</summary>
        private static T Stored<T>(Func<T> read, Func<T, bool> done)
        {
            // Polls every 50 ms, up to 100 times (about 5 s), until done holds. On timeout the
            // last value is returned anyway, and the caller's assert then fails on it.
            T value = read();
            for (int i = 0; i < 100 && !done(value); i++)
            {
                System.Threading.Thread.Sleep(50);
                value = read();
            }
            return value;
        }

        [Fact]
        public void ReadCardShowsOwnerBalanceUseCountAndLevel()
        {
            using (var rig = new CardRig())
            {
                // Personal amount 50 and card level 2; a newly opened card is expected to read
                // back with use count 1 and unlocked.
                rig.OpenAccount("1A2B3C4D", "M01", 50m, 2);
                CardInfo card = Read(rig);
                string msg;
                Person owner = new PersonBLL().GetDataByCardNum(out msg, card.CardNum);
                Assert.Equal("M01", owner.PersonNum);
                Assert.Equal(50m, card.PersonalAmt);
                Assert.Equal(1u, card.UseCount);
                Assert.Equal(2, card.Level);
                Assert.False(card.IsLock);
            }
        }

        [Fact]
        public void RechargeAddsAmountAndGivingToCardAndWritesSoftwareRechargeRecord()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                // A single rule for level 0 covering 50 to 500, worth 10 on the 100 recharge
                // below.
                GivingRules(0, new GivingInfo { CardLevel = 0, MinAmt = 50, MaxAmt = 500, Type = 1, GivingAmt = 10 });
                string msg;
                decimal giving;
                // Worked through: the card's 50 plus the 100 recharge gives personal 150 and a
                // separate giving amount of 10, and the use count goes from 1 to 2. The record's
                // OperateAmt is 110 (100 + 10) and its LessAmt 160 (150 + 10), while the person's
                // LessAmt holds only the personal 150.
                new OperateMachineBLL().RechargeAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 100m, out giving);
                Assert.Equal("", msg);
                Assert.Equal(10m, giving);

                CardInfo card = Read(rig);
                Assert.Equal(150m, card.PersonalAmt);
                Assert.Equal(10m, card.GivingAmt);
                Assert.Equal(2u, card.UseCount);
                OperateMachine record = new OperateMachineBLL().GetLastDataByCardNum(out msg, card.CardNum);
                Assert.Equal("软件充值", OperateMachine.typeIntToString(record.SellType));
                Assert.Equal(110m, record.OperateAmt);
                Assert.Equal(160m, record.LessAmt);
                Assert.Equal(150m, new PersonBLL().GetDataByCardNum(out msg, card.CardNum).LessAmt);
            }
        }

        [Fact]
        public void RechargeGivingFollowsTheCardLevelRuleWhenRulesAreByLevel()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 0m, 2);
                // Rules are by level and the card is level 2, so its rule giving 8 is used over
                // the level-0 rule giving 10, though both cover the 100 recharge.
                GivingRules(1,
                    new GivingInfo { CardLevel = 0, MinAmt = 0, MaxAmt = 500, Type = 1, GivingAmt = 10 },
                    new GivingInfo { CardLevel = 2, MinAmt = 0, MaxAmt = 500, Type = 0, GivingAmt = 8 });
                string msg;
                decimal giving;
                new OperateMachineBLL().RechargeAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 100m, out giving);
                Assert.Equal("", msg);
                Assert.Equal(8m, Read(rig).GivingAmt);
            }
        }

        [Fact]
        public void WithdrawalOverTheBalanceIsRefusedAndASmallerOneIsTaken()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                // 80 exceeds the 50 balance: refused with the insufficient-balance message, and
                // the card keeps 50.
                new OperateMachineBLL().WithdrawalAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 80m);
                Assert.Equal("卡片余额不足", msg);
                Assert.Equal(50m, Read(rig).PersonalAmt);

                // 30 fits: the card and the person's LessAmt both drop to 20, and a
                // software-withdrawal record is written.
                new OperateMachineBLL().WithdrawalAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 30m);
                Assert.Equal("", msg);
                CardInfo card = Read(rig);
                Assert.Equal(20m, card.PersonalAmt);
                Assert.Equal("软件取款", OperateMachine.typeIntToString(new OperateMachineBLL().GetLastDataByCardNum(out msg, card.CardNum).SellType));
                Assert.Equal(20m, new PersonBLL().GetDataByCardNum(out msg, card.CardNum).LessAmt);
            }
        }

        [Fact]
        public void SubsidyOnTheCardIsCorrectedUpAndDown()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                // The last argument matches what the card's subsidy held before each call, 0 and
                // then 20. The amount given replaces it rather than adding to it.
                new OperateMachineBLL().WithdrawSubsidAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 20m, 2, 0m);
                Assert.Equal("", msg);
                Assert.Equal(20m, Read(rig).AddSubsidyAmt);
                // Lowering 20 to 5 leaves the personal 50 untouched and records the subsidy
                // correction-down type.
                new OperateMachineBLL().WithdrawSubsidAmount(out msg, rig.Service(), person.PersonNum, Read(rig), 5m, 2, 20m);
                CardInfo card = Read(rig);
                Assert.Equal(5m, card.AddSubsidyAmt);
                Assert.Equal(50m, card.PersonalAmt);
                Assert.Equal("补贴修减", OperateMachine.typeIntToString(new OperateMachineBLL().GetLastDataByCardNum(out msg, card.CardNum).SellType));
            }
        }

        [Fact]
        public void LostCardIsBlacklistedSentToMachineAndRelieved()
        {
            using (var rig = new CardRig())
            using (var machine = MachineStandIn.Start(21, 888))
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                // Loss puts this card's number, and only it, into the blacklist table.
                new OperateCardBLL().lossCard(out msg, person.CardNum);
                Assert.Equal("", msg);
                Assert.Equal(new List<uint> { person.CardNum }, new BackListBLL().GetBackCardNum(out msg));
                Assert.Equal(1, new BackListBLL().GetBackDataTable(out msg).Rows.Count);

                // The batch send ends on a packet the machine doesn't answer, so the list is read
                // through Stored until it is non-empty.
                Assert.True(Machine(machine).SetBatchBackList());
                Assert.Equal(new List<uint> { person.CardNum }, Stored(() => machine.Blacklist, l => l.Count > 0));

                // Relieving takes the number read from the card; the person returns to normal
                // status and the blacklist empties.
                new OperateCardBLL().relieveCard(out msg, person.ID, Read(rig).CardNum);
                Assert.Equal("", msg);
                Assert.Equal((int)Global.CardStatus.normal, new PersonBLL().GetDataByID(out msg, person.ID).Status);
                Assert.Empty(new BackListBLL().GetBackCardNum(out msg));
            }
        }

        [Fact]
        public void CardInUseIsNotRestoredAndALostOneIsClearedAndBlacklisted()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                CardInfo card = Read(rig);
                // A card still in normal use can't be cleared: refused with the in-use message.
                new OperateCardBLL().destroyCard(out msg, rig.Service(), card.CardId, card.CardNum);
                Assert.Equal("该卡正在使用中，不能销卡", msg);

                new OperateCardBLL().lossCard(out msg, person.CardNum);
                // After the loss the same call wipes the card, which then reads as blank, and its
                // number stays blacklisted.
                new OperateCardBLL().destroyCard(out msg, rig.Service(), card.CardId, card.CardNum);
                Assert.Equal("", msg);
                Assert.True(rig.Service().ReadCard(out msg, true).isBlankCard());
                Assert.Equal("", msg);
                Assert.Contains(person.CardNum, new BackListBLL().GetBackCardNum(out msg));
            }
        }

        [Fact]
        public void LockedCardIsUnlockedAgainstTheRecords()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                // a machine locks the card: the lock byte (sector 3, block 13) no longer holds 0x50
                string state = File.ReadAllText(rig.Reader.StatePath);
                // ${1} delimits the group number, so the following 00 is literal text rather than
                // part of it.
                File.WriteAllText(rig.Reader.StatePath, Regex.Replace(state, @"(block 13 )50", "${1}00"));
                CardInfo card = Read(rig);
                Assert.True(card.IsLock);
                string msg;
                // errorRecordSolve clears the lock against the stored records: the balance 50 and
                // use count 1 read back as they were.
                new OperateMachineBLL().errorRecordSolve(out msg, rig.Service(), card);
                Assert.Equal("", msg);
                card = Read(rig);
                Assert.False(card.IsLock);
                Assert.Equal(50m, card.PersonalAmt);
                Assert.Equal(1u, card.UseCount);
            }
        }

        [Fact]
        public void MonthlySubsidyIsListedSentToSubsidyMachineAndObtainedOnce()
        {
            using (var rig = new CardRig())
            using (var machine = MachineStandIn.Start(22, 888, MachineStandIn.Subsidy))
            {
                Person person = rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                string today = DateTime.Now.ToString("yyyy-MM-dd");
                // A type-1 subsidy of 30, dated today, for M01. The query with empty fields and
                // Status -1 then lists exactly that one row.
                new SubsidyBLL().Save(out msg, today, 1, 30m, new List<string> { "M01" });
                Assert.Equal("", msg);
                var query = new SubsidyDetailQuery { PersonNum = "", PersonName = "", Department = "", AmountQuery = "", PublishFrom = "", PublishTo = "", ObtainFrom = "", ObtainTo = "", Status = -1 };
                DataTable dt = new SubsidyBLL().GetDataByQuery(out msg, query);
                Assert.Equal("", msg);
                Assert.Equal("M01", dt.Rows.Cast<DataRow>().Single()["person_num"]);

                // The machine stores one entry per subsidy. Its first four bytes are the card
                // number in BitConverter's platform byte order.
                Assert.True(Machine(machine).SetSubsidyInfo());
                Assert.Equal(BitConverter.GetBytes(person.CardNum), Stored(() => machine.Subsidies, l => l.Count > 0).Single().Take(4).ToArray());

                decimal amt, clear;
                // Obtaining writes 30 to the card's monthly subsidy and stamps the subsidy with
                // today's date.
                new SubsidyBLL().ObtainSubsidy(out msg, rig.Service(), "M01", Read(rig), out amt, out clear);
                Assert.Equal("", msg);
                Assert.Equal(30m, amt);
                Assert.Equal(30m, Read(rig).MonthSubsidyAmt);
                Assert.Equal(today, new SubsidyBLL().GetValidSubsidyed(out msg, "M01").SubsidyDate);

                // A second try finds nothing left and the card keeps 30, so a subsidy is obtained
                // only once.
                new SubsidyBLL().ObtainSubsidy(out msg, rig.Service(), "M01", Read(rig), out amt, out clear);
                Assert.Equal("无可用补贴记录", msg);
                Assert.Equal(30m, Read(rig).MonthSubsidyAmt);

                // ClearSubsidy empties the machine's list, which is checked straight away without
                // Stored.
                Assert.True(Machine(machine).ClearSubsidy());
                Assert.Empty(machine.Subsidies);
            }
        }

        [Fact]
        public void ExpiredMonthlySubsidyIsNotObtained()
        {
            using (var rig = new CardRig())
            {
                rig.OpenAccount("1A2B3C4D", "M01", 50m);
                string msg;
                // Dated two months back, so nothing is obtained: the card's monthly subsidy stays
                // 0 and the no-available-record message comes back.
                new SubsidyBLL().Save(out msg, DateTime.Now.AddMonths(-2).ToString("yyyy-MM-dd"), 1, 30m, new List<string> { "M01" });
                Assert.Equal("", msg);
                decimal amt, clear;
                new SubsidyBLL().ObtainSubsidy(out msg, rig.Service(), "M01", Read(rig), out amt, out clear);
                Assert.Equal("无可用补贴记录", msg);
                Assert.Equal(0m, Read(rig).MonthSubsidyAmt);
            }
        }

        [Fact]
        public void SubsidyIsEditedTotalledAndDeleted()
        {
            using (var db = new DatabaseFixture())
            {
                string msg;
                // Two type-2 subsidies for M01, of 20 and 15. The smallest id is the first one,
                // dated 2024-05-01, which column 6 of getDataById shows.
                new SubsidyBLL().Save(out msg, "2024-05-01", 2, 20m, new List<string> { "M01" });
                new SubsidyBLL().Save(out msg, "2024-06-01", 2, 15m, new List<string> { "M01" });
                var query = new SubsidyDetailQuery { PersonNum = "", PersonName = "", Department = "", AmountQuery = "", PublishFrom = "", PublishTo = "", ObtainFrom = "", ObtainTo = "", Status = -1 };
                int id = new SubsidyBLL().GetDataByQuery(out msg, query).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).Min();
                Assert.Equal("2024-05-01", new SubsidyBLL().getDataById(out msg, id)[6]);
                Assert.Equal("0", new SubsidyBLL().getSubsidyStat(out msg, id)[0].ToString());

                // Raising the first from 20 to 25 makes totals column 5 read 25 + 15 = 40;
                // deleting it then leaves 15.
                new SubsidyBLL().Edit(out msg, new Subsidy { ID = id, SubsidyType = 2, SubsidyAmt = 25m, PublishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                Assert.Equal("", msg);
                var stat = new SubsidyStatisticsQuery { PersonNum = "", PersonName = "", Department = "", DateFrom = "", DateTo = "" };
                Assert.Equal(40m, Convert.ToDecimal(new SubsidyBLL().GetStatisticsByQuery(out msg, stat).Rows[0][5]));

                new SubsidyBLL().Delete(out msg, id);
                Assert.Equal(15m, Convert.ToDecimal(new SubsidyBLL().GetStatisticsByQuery(out msg, stat).Rows[0][5]));
            }
        }
    }
}
