/*
 * Saves machine settings through the BLLs into a fresh database, reloads them and checks the rules
 * for replacement, ordering and flags. Configure fills one machine with sections, limits and
 * discounts, and Blob turns the stored rows into configuration bytes with
 * MachineConfigData.ConsumeEntityToBytes. The last test sends the same settings with SetConfigInfo
 * to a MachineStandIn and compares what the machine stored with Blob. Global.CARD_LEVEL is set to
 * 3 for each test and restored in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.Consume;
using BrariFen.Protocol.Consume.Data;
using BrariFen.Worker;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// 设备参数: what the six dialogs of FrmMachineConfig save and reload through their BLLs, the
    /// consume machine's configuration blob, and its sending (CONFIG_IN) to the machine stand-in.
    /// </summary>
    [Collection("Global")]
    public class MachineConfigTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test has its own database and its own
        /// saved CARD_LEVEL.
        /// </summary>
        private readonly DatabaseFixture db = new DatabaseFixture();
        private readonly int oldCardLevel = Global.CARD_LEVEL;
        private string msg;

        public MachineConfigTests()
        {
            // Three levels are in use, which fixes how many per-level entries the limits and the
            // blob carry.
            Global.CARD_LEVEL = 3;
        }

        public void Dispose()
        {
            Global.CARD_LEVEL = oldCardLevel;
            db.Dispose();
        }

        // A machine as the machine screen adds it: MachineBLL.Save also adds its default config and links operator 1.
        private int AddMachine(int port, ushort serial)
        {
            // Save fills m.ID, which is returned. The port goes in as text.
            MachineInfo m = new MachineInfo { SerialNo = serial, Ip = "127.0.0.1", Port = port.ToString(), ComName = "", Baudrate = "", Password = "888", ConnectMode = 1, Type = 0, UsePlace = "" };
            new MachineBLL().Save(out msg, m);
            Assert.Equal("", msg);
            return m.ID;
        }

        private MachineConfig Config(int machineId)
        {
            return new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
        }

        private static TimeSection Section(int machineId, string name, int from, int to, decimal amt)
        {
            return new TimeSection { MachineId = machineId, TimeName = name, StartHour = from, EndHour = to, FixedAmount = amt };
        }

        /// <summary>
        /// Save treats the list as the machine's full set of sections. 午餐, missing from the second
        /// list, is deleted; the reloaded 早餐 keeps its ID and is updated; 晚餐 is added.
        /// </summary>
        [Fact]
        public void TimeSectionsOfAMachineAreReplacedAsAWhole()
        {
            int id = AddMachine(9100, 1);
            new TimeSectionBLL().Save(out msg, new List<TimeSection> { Section(id, "早餐", 7, 9, 3m), Section(id, "午餐", 11, 13, 8m) }, id);
            List<TimeSection> saved = new TimeSectionBLL().GetListByMachineId(out msg, id);
            Assert.Equal(new[] { "早餐", "午餐" }, saved.Select(t => t.TimeName));

            saved[0].EndMinute = 30;
            new TimeSectionBLL().Save(out msg, new List<TimeSection> { saved[0], Section(id, "晚餐", 17, 19, 6m) }, id);
            Assert.Equal("", msg);
            saved = new TimeSectionBLL().GetListByMachineId(out msg, id);
            Assert.Equal(new[] { "早餐", "晚餐" }, saved.Select(t => t.TimeName));
            // Built from EndHour 9 and the new EndMinute 30.
            Assert.Equal("09:30", saved[0].EndTime);
            Assert.Equal(6m, saved[1].FixedAmount);
        }

        /// <summary>
        /// SaveMachineOperator replaces the machine's links with the given IDs, so operator 1 drops
        /// out. Both operators stay in the operator table, as the two rows show.
        /// </summary>
        [Fact]
        public void OperatorsOfAMachineAreLinkedAndUnlinked()
        {
            int id = AddMachine(9100, 1);
            new OperatorBLL().Save(out msg, new Operator { OperateNum = 2, OperateName = "收银", Password = "123", OperateType = 2 });
            Assert.Equal(new[] { 1 }, new OperatorBLL().GetListByMachineId(out msg, id).Select(o => o.ID));

            new OperatorBLL().SaveMachineOperator(out msg, id, new List<int> { 2 });
            Assert.Equal("", msg);
            Assert.Equal(new[] { 2 }, new OperatorBLL().GetListByMachineId(out msg, id).Select(o => o.ID));
            Assert.Equal(2, new OperatorBLL().GetData(out msg).Rows.Count);
        }

        /// <summary>
        /// Level n is bit n-1, so 1 = 0b001 is level 1 only and 5 = 0b101 is levels 1 and 3.
        /// </summary>
        [Fact]
        public void CardLevelsAreABitmaskInTheMachineConfig()
        {
            int id = AddMachine(9100, 1);
            MachineConfig config = Config(id);
            Assert.Equal(1, config.CardLevel);        // the default accepts level 1 only
            config.CardLevel = 5;                     // levels 1 and 3
            new MachineConfigBLL().Save(out msg, config);
            Assert.Equal("", msg);
            Assert.Equal(5, Config(id).CardLevel);
        }

        /// <summary>
        /// Per-section limits carry a section ID and whole-day limits carry TimeId 0. Both kinds
        /// are saved together with the config's IsLimitAmtCount and IsLimitTime flags.
        /// </summary>
        [Fact]
        public void LimitsPerTimeSectionOrDayAreSavedWithTheirFlags()
        {
            int id = AddMachine(9100, 1);
            new TimeSectionBLL().Save(out msg, new List<TimeSection> { Section(id, "午餐", 11, 13, 8m), Section(id, "早餐", 7, 9, 3m) }, id);
            List<TimeSection> sections = new TimeSectionBLL().GetListByMachineId(out msg, id);
            MachineConfig config = Config(id);
            config.IsLimitAmtCount = 1;
            config.IsLimitTime = 1;
            List<MachineLimit> limits = new List<MachineLimit>
            {
                new MachineLimit { MachineId = id, TimeId = sections[0].ID, CardLevel = 1, LimitAmt = 20m, LimitCount = 1 },
                new MachineLimit { MachineId = id, TimeId = sections[1].ID, CardLevel = 1, LimitAmt = 10m, LimitCount = 2 },
                new MachineLimit { MachineId = id, TimeId = sections[1].ID, CardLevel = 4, LimitAmt = 9m, LimitCount = 9 },
                new MachineLimit { MachineId = id, TimeId = 0, CardLevel = 2, LimitAmt = 50m, LimitCount = 5 },
            };
            new MachineLimitBLL().Save(out msg, config, limits);
            Assert.Equal("", msg);

            // Keyed by card level, this dictionary holds only per-section rows, so level 2's
            // TimeId 0 row shows up in the day dictionary instead.
            Dictionary<int, List<MachineLimit>> time = new MachineLimitBLL().GetTimeDicByMachineId(out msg, id);
            Assert.Equal(new[] { 1 }, time.Keys);                                     // level 4 is above Global.CARD_LEVEL
            Assert.Equal(new[] { 10m, 20m }, time[1].Select(l => l.LimitAmt));        // ordered by section start
            Dictionary<int, List<MachineLimit>> day = new MachineLimitBLL().GetDayDicByMachineId(out msg, id);
            Assert.Equal(5, day[2][0].LimitCount);
            Assert.Equal(1, Config(id).IsLimitTime);

            day[2][0].LimitCount = 6;                 // a reloaded limit is updated, not added again
            new MachineLimitBLL().Save(out msg, Config(id), day[2]);
            // Single() fails if Save had inserted a second row for level 2.
            Assert.Equal(6, new MachineLimitBLL().GetDayDicByMachineId(out msg, id)[2].Single().LimitCount);
        }

        [Fact]
        public void BalanceLimitsAndDiscountsAreSavedPerLevelWithTheirFlags()
        {
            int id = AddMachine(9100, 1);
            MachineConfig config = Config(id);
            config.IsMinLimitAmt = 1;
            new MachineBalanceLimitBLL().Save(out msg, config, new List<MachineBalanceLimit>
            {
                new MachineBalanceLimit { MachineId = id, CardLevel = 2, CardMinBalance = 5 },
                new MachineBalanceLimit { MachineId = id, CardLevel = 1, CardMinBalance = 3 },
            });
            Assert.Equal("", msg);
            List<MachineBalanceLimit> balances = new MachineBalanceLimitBLL().GetListByMachineId(out msg, id);
            // They were saved as level 2 then level 1 and come back with level 1's 3 first.
            Assert.Equal(new[] { 3, 5 }, balances.Select(b => b.CardMinBalance));
            balances[0].CardMinBalance = 4;
            new MachineBalanceLimitBLL().Save(out msg, Config(id), balances);
            Assert.Equal(new[] { 4, 5 }, new MachineBalanceLimitBLL().GetListByMachineId(out msg, id).Select(b => b.CardMinBalance));

            // Reloaded so the discount save starts from the stored IsMinLimitAmt 1, which the last
            // assertion shows survives it.
            config = Config(id);
            Assert.Equal(1, config.IsMinLimitAmt);
            config.IsDiscount = 1;
            config.Discount_start_time = "2024-05-01";
            new DiscountBLL().Save(out msg, config, new List<DiscountInfo> { new DiscountInfo { MachineId = id, CardLevel = 1, Discount = 90 } });
            Assert.Equal("", msg);
            Assert.Equal(90, new DiscountBLL().GetDataByMachineId(out msg, id).Single().Discount);
            Assert.Equal("2024-05-01", Config(id).Discount_start_time);
            Assert.Equal(1, Config(id).IsMinLimitAmt);
        }

        // A consume machine with two time sections, per-section limits for all three levels and discounts.
        private void Configure(int id)
        {
            new CardSettingBLL().Save(out msg, new InitData { ClientCode = 0x1234, SectionIndex = 3 });
            new TimeSectionBLL().Save(out msg, new List<TimeSection> { Section(id, "早餐", 7, 9, 3m), Section(id, "午餐", 11, 13, 8.5m) }, id);
            List<TimeSection> sections = new TimeSectionBLL().GetListByMachineId(out msg, id);
            MachineConfig config = Config(id);
            config.CardLevel = 3;
            config.Title = "一食堂";
            config.SellMaxAmount = 50m;
            config.IsLimitAmtCount = 1;
            config.IsLimitTime = 1;
            List<MachineLimit> limits = new List<MachineLimit>();
            for (int level = 1; level <= 3; level++)
            {
                foreach (TimeSection ts in sections)
                {
                    // LimitAmt is level × 10 + the section's start hour, so every entry is
                    // distinct: level 1 breakfast is 17, level 3 lunch is 41.
                    limits.Add(new MachineLimit { MachineId = id, TimeId = ts.ID, CardLevel = level, LimitAmt = level * 10 + ts.StartHour, LimitCount = level });
                }
            }
            new MachineLimitBLL().Save(out msg, config, limits);
            // Reloaded so the discount save works from the config as the limit save stored it.
            config = Config(id);
            config.IsDiscount = 1;
            config.Discount_type = 1;
            config.Discount_start_time = "2024-05-01";
            config.Discount_end_time = "2024-06-30";
            new DiscountBLL().Save(out msg, config, new List<DiscountInfo>
            {
                new DiscountInfo { MachineId = id, CardLevel = 1, Discount = 90 },
                new DiscountInfo { MachineId = id, CardLevel = 2, Discount = 80 },
                new DiscountInfo { MachineId = id, CardLevel = 3, Discount = 100 },
            });
            Assert.Equal("", msg);
        }

        // The blob as ConsumeService.getMachineConfigBytes builds it for a consume machine.
        private byte[] Blob(int id)
        {
            MachineConfig config = Config(id);
            // Discounts are passed only when IsDiscount is 1, otherwise null.
            return MachineConfigData.ConsumeEntityToBytes(new InitDataBLL().GetInitData(out msg), config,
                new OperatorBLL().GetListByMachineId(out msg, id), new TimeSectionBLL().GetListByMachineId(out msg, id),
                new MachineLimitBLL().GetDicByMachineId(out msg, id), null,
                config.IsDiscount == 1 ? new DiscountBLL().GetDataByMachineId(out msg, id) : null);
        }

        /// <summary>
        /// Offsets traced from Configure. With 3 levels and 2 sections, the per-section limit block
        /// runs from 39 to 70: 2 header bytes plus 6 entries of 5 bytes. Entries are ordered by
        /// level, then section, each a 4-byte amount in hundredths and a count byte. Discounts
        /// start at 71, and the 10-byte sections start at 83.
        /// </summary>
        [Fact]
        public void ConsumeConfigBlobCarriesLevelsLimitsDiscountsAndTimeSections()
        {
            int id = AddMachine(9100, 1);
            Configure(id);
            byte[] b = Blob(id);

            // 0x1234 is written 34 12, and the level mask 3 = 0b011 admits levels 1 and 2.
            Assert.Equal(new byte[] { 0x34, 0x12, 3, 3, 3, 0 }, b.Take(6));          // client code, sector, CARD_LEVEL, level mask
            // The title field runs from 6 up to the operator count at 26, which makes it 20 bytes.
            Assert.Equal(new byte[] { 0xD2, 0xBB, 0xCA, 0xB3, 0xCC, 0xC3, 0 }, b.Skip(6).Take(7));   // "一食堂" in GBK, zero padded
            Assert.Equal(new byte[] { 1, 0, 3 }, b.Skip(26).Take(3));                // one operator; voice and login on
            // 50 becomes 5000 hundredths = 0x1388, written 88 13 00 00.
            Assert.Equal(new byte[] { 1, 2, 2, 7, 2, 1, 0x88, 0x13, 0, 0 }, b.Skip(29).Take(10));   // kind, mode, type, wallets, 2 sections, continue, 50.00
            // 17.00 becomes 1700 = 0x06A4, written A4 06 00 00, followed by LimitCount 1.
            Assert.Equal(new byte[] { 1, 1, 0xA4, 6, 0, 0, 1 }, b.Skip(39).Take(7)); // limits per section: level 1 breakfast 17.00, once
            // Level 3 lunch: 3 × 10 + 11 = 41, so 4100 = 0x1004, written 04 10 00 00, count 3.
            Assert.Equal(new byte[] { 0x04, 0x10, 0, 0, 3 }, b.Skip(66).Take(5));    // level 3 lunch 41.00, 3 times
            // The discount flag and Discount_type 1 come first, then start and end as year within
            // the century, month and day. Then 90, 80 and 100 follow for levels 1 to 3, and a zero
            // balance-limit flag ends the block.
            Assert.Equal(new byte[] { 1, 1, 24, 5, 1, 24, 6, 30, 90, 80, 100, 0 }, b.Skip(71).Take(12));   // discount dates and levels, no balance limit
            // 8.50 becomes 850 = 0x0352, written 52 03 00 00.
            Assert.Equal(new byte[] { 11, 0, 0, 13, 0, 0, 0x52, 3, 0, 0 }, b.Skip(93).Take(10));  // lunch 11:00-13:00, 8.50
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 1 }, b.Skip(103));           // operator 1, password 0, system operator

            MachineConfig config = Config(id);                                       // whole-day limits, no discount
            config.IsLimitTime = 0;
            config.IsLimitDay = 1;
            config.IsDiscount = 0;
            new MachineConfigBLL().Save(out msg, config);
            b = Blob(id);
            // The limit block's second byte turns from 1 to 2 and is followed by 3 levels × 5 zero
            // bytes of day limits, ending at 55. The discount block shrinks to its single 0 flag
            // at 56, the balance flag is at 57, and breakfast 7 to 9 starts at 58.
            Assert.Equal(new byte[] { 1, 2, 0, 0, 0, 0, 0 }, b.Skip(39).Take(7));
            Assert.Equal(new byte[] { 0, 0, 7, 0, 0, 9 }, b.Skip(56).Take(6));       // no discount, no balance limit, breakfast
        }

        /// <summary>
        /// SetConfigInfo reads the settings from the database and sends them to the machine. What
        /// the machine stored must match, byte for byte, the blob Blob builds from the same rows.
        /// </summary>
        [Fact]
        public void ConfigIsSentToTheMachine()
        {
            using (MachineStandIn machine = MachineStandIn.Start(4321, 888, MachineStandIn.Consume))
            {
                int id = AddMachine(machine.Port, machine.Serial);
                Configure(id);
                DataGridViewBackgroundWorker worker = new DataGridViewBackgroundWorker { WorkerReportsProgress = true };
                List<string> progress = new List<string>();
                // Each report carries its message as UserState, and the last one must be the
                // success message.
                worker.ProgressChanged += (s, e) => progress.Add((string)e.UserState);

                bool ok = new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, 888, worker).SetConfigInfo(id);

                // On failure the assertion message shows every progress line and the machine's own
                // output.
                Assert.True(ok, string.Join("\n", progress) + "\n" + machine.Output);
                Assert.Equal("下发系统参数成功", progress.Last());
                Assert.Equal(Blob(id), machine.Config);
            }
        }
    }
}
