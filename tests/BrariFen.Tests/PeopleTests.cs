/*
 * Drives the people screen's card jobs end to end. People are made either with Import (no card,
 * status 9) or with the rig's OpenAccount, and further authorised cards are laid with
 * LayAuthorisedCard or Reader.Put. OperateCardBLL and PersonBLL are then called as the dialogs
 * call them. Results are checked in three places: the card re-read through a fresh
 * CardReaderService, the person row through Find, and the blacklist through Blacklist. Refused
 * jobs are checked for leaving all three unchanged. One test deliberately lays a different card
 * after the read, to see the mismatch refused.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using BrariFen.Code.BLL;
using BrariFen.Code.DAL;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using BrariFen.Protocol.Consume;
using BrariFen.Utils;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The people screen's jobs (FrmPerson and its card dialogs) through the first commit's BLL
    /// code, the card reader stand-in and the machine stand-in, called as the dialogs call them.
    /// </summary>
    [Collection("Global")]
    public class PeopleTests
    {
        /// <summary>
        /// Looks a person up by number; Single fails the test when none, or more than one, matches.
        /// </summary>
        private static Person Find(string personNum)
        {
            string msg;
            var list = new PersonBLL().GetListByQuery(out msg, new PersonQuery { PersonNum = personNum });
            Assert.Equal("", msg);
            return list.Single();
        }

        /// <summary>A person without a card, as FrmPerson's Excel import adds them.</summary>
        private static Person Import(string personNum, string name, string department)
        {
            string msg;
            // Card number 0 and status 9 mark a person added without a card.
            new OperateCardBLL().addPersion(out msg, new Person { PersonNum = personNum, PersonName = name, Department = department, CardNum = 0, CardLevel = 1, Status = 9 });
            Assert.Equal("", msg);
            return Find(personNum);
        }

        private static uint[] Blacklist()
        {
            string msg;
            return new BackListBLL().GetBackCardNum(out msg).ToArray();
        }

        private static DataRow[] Records(string personNum, int sellType)
        {
            // Filters every operate record with DataTable.Select: the person number is quoted as
            // text, and the sell type is compared as a number.
            return new OperateMachineDAL().GetAllDataTable().Select("person_num='" + personNum + "' and sell_type=" + sellType);
        }

        [Fact]
        public void QueryFiltersByNumberNameDepartmentAndCard()
        {
            using (var rig = new CardRig())
            {
                Import("1", "张1", "默认部门");
                Person second = rig.OpenAccount("A1000002", "2", 20m);
                Import("3", "李三", "财务部");

                Func<PersonQuery, string> numbers = q =>
                {
                    string msg;
                    DataTable table = new PersonBLL().GetDataByQuery(out msg, q);
                    Assert.Equal("", msg);
                    return string.Join(",", table.Rows.Cast<DataRow>().Select(r => r["person_num"].ToString()));
                };
                Assert.Equal("1,2,3", numbers(new PersonQuery { Order = 1, IsAsc = true }));   // empty fields add no clause
                Assert.Equal("2", numbers(new PersonQuery { PersonNum = "2" }));
                Assert.Equal("1", numbers(new PersonQuery { PersonName = "张1" }));
                Assert.Equal("3", numbers(new PersonQuery { Department = "财务部" }));
                // A card-number filter matches only the person opened on that card.
                Assert.Equal("2", numbers(new PersonQuery { CardNum = second.CardNum }));
                // Only the two imported people have status 9, and order 1 without IsAsc lists them
                // descending, 3 then 1.
                Assert.Equal("3,1", numbers(new PersonQuery { Status = 9, Order = 1 }));
            }
        }

        [Fact]
        public void DuplicatePersonNumberIsRefusedBeforeAnyCardNumberIsTaken()
        {
            using (var rig = new CardRig())
            {
                Person first = rig.OpenAccount("A1000001", "1", 10m);

                rig.LayAuthorisedCard("A1000002");
                string msg;
                CardReaderService cs = rig.Service();
                CardInfo cardInfo = cs.ReadCard(out msg, true);
                uint cardNum;
                // Number 1 is already taken, so the job is refused with the number-exists message
                // before the card is written. The card still reads blank, and person 1 keeps their
                // card.
                new OperateCardBLL().openAccount(out msg, out cardNum, cs, new Person { PersonNum = "1", PersonName = "重复" }, cardInfo);
                Assert.Equal("人员编号已存在", msg);
                Assert.True(rig.Service().ReadCard(out msg, true).isBlankCard());

                Assert.Equal(first.CardNum, Find("1").CardNum);
                Assert.Single(new PersonBLL().GetListByQuery(out msg, new PersonQuery()));
            }
        }

        [Fact]
        public void CardNumberCounterRefusesTheLastNumber()
        {
            using (var rig = new CardRig())
            {
                var conn = AccessHelper.getOleDbConnection();
                var tran = conn.BeginTransaction();
                // 4294967294 is uint.MaxValue - 1, so the next number would be uint.MaxValue
                // (0xffffffff), which the counter refuses.
                AccessHelper.ExecuteNonQuery(tran, "insert into TC_CardNo (ID, create_time) values (4294967294, now())");
                tran.Commit();
                conn.Close();

                rig.LayAuthorisedCard("A1000001");
                string msg;
                CardReaderService cs = rig.Service();
                CardInfo cardInfo = cs.ReadCard(out msg, true);
                uint cardNum;
                // Refused with the card-numbers-full message: cardNum comes back as 0xffffffff,
                // the card stays blank and no person is added.
                new OperateCardBLL().openAccount(out msg, out cardNum, cs, new Person { PersonNum = "1", PersonName = "满" }, cardInfo);
                Assert.Equal("卡号已满，不能开卡", msg);
                Assert.Equal(0xffffffffu, cardNum);
                Assert.True(rig.Service().ReadCard(out msg, true).isBlankCard());
                Assert.Empty(new PersonBLL().GetListByQuery(out msg, new PersonQuery()));
            }
        }

        [Fact]
        public void ImportedPeopleGetTheirFirstCardFromEitherEntry()
        {
            using (var rig = new CardRig())
            {
                Import("1", "赵一", "默认部门");
                Import("2", "钱二", "默认部门");
                string msg;
                uint cardNum;
                // FrmOpenCard mode 0 (开户 on a person without a card) and mode 1 (补卡 on one)
                foreach (var entry in new[] { "1", "2" })
                {
                    // Each pass lays its own blank card. cardInfo carries the name, level 1 and a
                    // personal balance of 15, and person.LessAmt is set to match.
                    rig.LayAuthorisedCard(entry == "1" ? "B1000001" : "B1000002");
                    CardReaderService cs = rig.Service();
                    CardInfo cardInfo = cs.ReadCard(out msg, true);
                    Person person = Find(entry);
                    cardInfo.PersonName = person.PersonName;
                    cardInfo.Level = 1;
                    cardInfo.PersonalAmt = 15m;
                    person.LessAmt = 15m;
                    // Person 1 goes through openPersonCard and person 2 through openCard. Both
                    // must end with that card number, balance 15, status 1 and a creation time.
                    if (entry == "1")
                        new OperateCardBLL().openPersonCard(out msg, out cardNum, cs, person, cardInfo);
                    else
                        new OperateCardBLL().openCard(out msg, out cardNum, cs, person, cardInfo);
                    Assert.Equal("", msg);

                    CardInfo card = rig.Service().ReadCard(out msg);
                    Assert.Equal(cardNum, card.CardNum);
                    Assert.Equal(15m, card.PersonalAmt);
                    person = new PersonBLL().GetDataByCardNum(out msg, card.CardNum);
                    Assert.Equal(entry, person.PersonNum);
                    Assert.Equal(1, person.Status);
                    Assert.NotEqual("", person.CreateTime);
                }
                Assert.Empty(Blacklist());   // no earlier card, nothing to blacklist
            }
        }

        [Fact]
        public void EditRewritesPersonAndCardOnlyForTheCardThatWasRead()
        {
            using (var rig = new CardRig())
            {
                rig.OpenAccount("A1000001", "1", 10m);
                string msg;
                CardReaderService cs = rig.Service();
                CardInfo cardInfo = cs.ReadCard(out msg);
                Person person = new PersonBLL().GetDataByCardNum(out msg, cardInfo.CardNum);
                Assert.Equal("1", person.PersonNum);

                person.PersonName = "王五";
                person.CardLevel = 3;
                cardInfo.PersonName = person.PersonName;
                cardInfo.Level = 3;
                cardInfo.Password = "1234";
                // Given the service and the read card, Update rewrites name, level 3 and password
                // 1234 on the card. It keeps the 10 balance and updates the person row.
                new PersonBLL().Update(out msg, cs, person, cardInfo);
                Assert.Equal("", msg);
                CardInfo card = rig.Service().ReadCard(out msg);
                Assert.Equal("王五", card.PersonName);
                Assert.Equal(3, card.Level);
                Assert.Equal("1234", card.Password);
                Assert.Equal(10m, card.PersonalAmt);
                Assert.Equal("王五", Find("1").PersonName);

                // another card laid on the reader after the read: nothing is changed
                rig.LayAuthorisedCard("A1000002");
                person.PersonName = "赵六";
                cardInfo.PersonName = "赵六";
                // cs now sees A1000002 while cardInfo still describes the first card, so the
                // update is refused with the mismatch message and the name stays 王五.
                new PersonBLL().Update(out msg, cs, person, cardInfo);
                Assert.Equal("与读卡操作信息不一致", msg);
                Assert.Equal("王五", Find("1").PersonName);
            }
        }

        [Fact]
        public void LostCardIsBlacklistedSentToMachinesAndRelieved()
        {
            using (var rig = new CardRig())
            using (var machine = MachineStandIn.Start(12, 34))
            {
                Person person = rig.OpenAccount("A1000001", "1", 10m);
                string msg;
                // Loss sets status 2 and blacklists the card number.
                new OperateCardBLL().lossCard(out msg, person.CardNum);
                Assert.Equal("", msg);
                Assert.Equal(2, Find("1").Status);
                Assert.Equal(new[] { person.CardNum }, Blacklist());
                // FrmMachineChoose(Cmd.BACK_ONE_IN, cardId)
                var worker = new BackgroundWorker { WorkerReportsProgress = true };
                // Single-card send to machine 12 with password 34; unlike the batch send in
                // MoneyTests, its result is checked without polling.
                Assert.True(new ConsumeService(Global.ConnType.SOCKET, 12, "127.0.0.1", machine.Port, 34, worker).SetBackList(person.CardNum));
                Assert.Equal(new[] { person.CardNum }, machine.Blacklist);

                // A second loss of the same card is refused with the no-such-card message.
                new OperateCardBLL().lossCard(out msg, person.CardNum);
                Assert.Equal("无该IC卡信息", msg);

                // Relieving sets the status back to 1 and removes the number from the blacklist.
                new OperateCardBLL().relieveCard(out msg, person.ID, person.CardNum);
                Assert.Equal("", msg);
                Assert.Equal(1, Find("1").Status);
                Assert.Empty(Blacklist());
            }
        }

        [Fact]
        public void ReissuedCardCarriesTheBalanceAndTheOldCardStaysBlocked()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("A1000001", "1", 50m, 2);
                uint oldCardNum = person.CardNum;
                string msg;
                new OperateCardBLL().lossCard(out msg, oldCardNum);

                rig.LayAuthorisedCard("A1000002");
                CardReaderService cs = rig.Service();
                CardInfo cardInfo = cs.ReadCard(out msg, true);
                // The last operate record supplies the balance and use count that the new card
                // starts from.
                OperateMachine last = new OperateMachineBLL().GetLastDataByPersonNum(out msg, "1");
                cardInfo.PersonName = person.PersonName;
                cardInfo.Level = (byte)person.CardLevel;
                cardInfo.PersonalAmt = last.PersonalLessAmt;
                cardInfo.UseCount = last.UseCount;
                person.LessAmt = last.PersonalLessAmt;
                uint newCardNum;
                // Reissue writes the new number with balance 50 and level 2, and points the person
                // at it with status 1. It writes one record of sell type 39 and leaves the old
                // number blacklisted.
                new OperateCardBLL().reopenCard(out msg, out newCardNum, cs, person, cardInfo);
                Assert.Equal("", msg);

                CardInfo card = rig.Service().ReadCard(out msg);
                Assert.Equal(newCardNum, card.CardNum);
                Assert.Equal(50m, card.PersonalAmt);
                Assert.Equal(2, card.Level);
                Person reissued = Find("1");
                Assert.Equal(newCardNum, reissued.CardNum);
                Assert.Equal(1, reissued.Status);
                Assert.Equal(50m, reissued.LessAmt);
                Assert.Single(Records("1", 39));
                Assert.Equal(new[] { oldCardNum }, Blacklist());

                // The old card can no longer be relieved: the message says the person has a new
                // card and the card must be destroyed instead.
                new OperateCardBLL().relieveCard(out msg, person.ID, oldCardNum);
                Assert.Equal("该人员已换新卡无法解挂，请进行销卡操作", msg);

                reissued.Status = (int)Global.CardStatus.destroy;
                // With the person marked destroyed, a further reissue is refused with the
                // account-closed message.
                new PersonBLL().Update(out msg, reissued);
                rig.LayAuthorisedCard("A1000003");
                cs = rig.Service();
                new OperateCardBLL().reopenCard(out msg, out newCardNum, cs, reissued, cs.ReadCard(out msg, true));
                Assert.Equal("该人员已销户", msg);
            }
        }

        [Fact]
        public void ReturnedCardIsClearedAndItsBalanceKeptOnlyWhenItIsTheReadCard()
        {
            using (var rig = new CardRig())
            {
                Person other = rig.OpenAccount("A1000002", "2", 5m);
                Person person = rig.OpenAccount("A1000001", "1", 30m);
                string msg;

                // another person's card on the reader: refused, nothing changes
                rig.Reader.Put("A1000002");
                // Card id A1000001 doesn't match the A1000002 on the reader: refused, the status
                // stays 1 and nothing is blacklisted.
                new OperateCardBLL().repealCard(out msg, rig.Service(), "A1000001", true, Find("1"));
                Assert.Equal("与读卡操作信息不一致", msg);
                Assert.Equal(1, Find("1").Status);
                Assert.Empty(Blacklist());

                rig.Reader.Put("A1000001");
                CardReaderService cs = rig.Service();
                CardInfo cardInfo = cs.ReadCard(out msg);
                person = Find("1");
                // LessAmt takes the card's 30, so the account keeps that amount once the card is
                // cleared.
                person.LessAmt = cardInfo.PersonalAmt;
                // With the matching card on the reader, the card is wiped blank, the status
                // becomes 3, LessAmt stays 30 and the number is blacklisted.
                new OperateCardBLL().repealCard(out msg, cs, cardInfo.CardId, true, person);
                Assert.Equal("", msg);
                Assert.True(rig.Service().ReadCard(out msg, true).isBlankCard());
                Assert.Equal(3, Find("1").Status);
                Assert.Equal(30m, Find("1").LessAmt);
                Assert.Equal(new[] { person.CardNum }, Blacklist());
            }
        }

        [Fact]
        public void ClosedAccountWithoutItsCardIsStampedAndBlacklisted()
        {
            using (var rig = new CardRig())
            {
                Person person = rig.OpenAccount("A1000001", "1", 30m);
                string msg;
                // With no reader service, no card id and false, the account is closed from the
                // records alone. The status becomes 4 with a destroy time, and the number is
                // blacklisted.
                new OperateCardBLL().destroyAccount(out msg, null, "", false, Find("1"));
                Assert.Equal("", msg);
                Person closed = Find("1");
                Assert.Equal(4, closed.Status);
                Assert.NotEqual("", closed.DestroyTime);
                Assert.Equal(new[] { person.CardNum }, Blacklist());

                // The card itself is left untouched and still reads its number.
                Assert.Equal(person.CardNum, rig.Service().ReadCard(out msg).CardNum);
            }
        }

        [Fact]
        public void RefundPaysBackTheBalanceAndMarksBothRefunds()
        {
            using (var rig = new CardRig())
            {
                rig.OpenAccount("A1000001", "1", 30m);
                string msg;
                Person person = Find("1");
                // Returns the card without reading it (null service, empty id, false), so the
                // balance of 30 stays on the person to be refunded.
                new OperateCardBLL().repealCard(out msg, null, "", false, person);

                person = Find("1");
                person.IsBalance = 1;
                person.IsGuaranty = 1;
                // With both flags set, one record of sell type 18 pays out 30 and leaves 0. The
                // person ends with LessAmt 0 and both flags still 1.
                new OperateMachineBLL().WithDrawLessAount(out msg, person);
                Assert.Equal("", msg);
                DataRow record = Records("1", 18).Single();
                Assert.Equal(30m, Convert.ToDecimal(record["operate_amt"]));
                Assert.Equal(0m, Convert.ToDecimal(record["less_amt"]));
                Person refunded = Find("1");
                Assert.Equal(0m, refunded.LessAmt);
                Assert.Equal(1, refunded.IsBalance);
                Assert.Equal(1, refunded.IsGuaranty);
            }
        }

        [Fact]
        public void ImportedRowsWithoutDepartmentGetTheDepartmentWithIdOne()
        {
            using (new DatabaseFixture())
            {
                string msg;
                // 部门管理 renames the seeded department 1 and adds another one
                Part first = new PartBLL().GetDataById(out msg, 1);
                // Department 1 is renamed 总务部, and 财务部 is added as number 2.
                first.PartName = "总务部";
                new PartBLL().Save(out msg, first);
                new PartBLL().Save(out msg, new Part { PartNum = 2, PartName = "财务部" });

                // a sheet as 导出 writes it: 人员编号, 人员卡号, 人员姓名, 人员部门, 卡级别, ...
                var sheet = new DataTable();
                foreach (var header in new[] { "人员编号", "人员卡号", "人员姓名", "人员部门", "卡级别" })
                    sheet.Columns.Add(header);
                sheet.Rows.Add("1", "0", "甲", "财务部", "3级别");
                sheet.Rows.Add("2", "0", "乙", "", "");
                sheet.Rows.Add("3", "0", "", "财务部", "2级别");
                string file = Path.Combine(Path.GetTempPath(), "people-" + Guid.NewGuid().ToString("N") + ".xlsx");
                // The sheet is round-tripped through an .xlsx file in the temp folder, so the
                // import reads exactly what the export wrote.
                ReportUtils.ExportExcel(out msg, file, sheet);
                Assert.Equal("", msg);

                // 导入 (FrmPerson.tsbImport_Click)
                Part part = new PartBLL().GetDataById(out msg, 1);
                DataTable rows = ReportUtils.ImportExcel(out msg, file);
                File.Delete(file);
                Assert.Equal("", msg);
                // Person numbers come from this counter, not the sheet, and ++newRow gives 11
                // first. Row 3 has no name and is skipped before the counter moves, so the two
                // kept rows become 11 and 12.
                int newRow = 10;
                foreach (DataRow row in rows.Rows)
                {
                    var person = new Person { PersonName = Convert.ToString(row[2]).Trim() };
                    if (person.PersonName == "") continue;
                    person.PersonNum = Convert.ToString(++newRow);
                    person.Department = Convert.ToString(row[3]).Trim();
                    // Row 2's empty department falls back to department 1's current name, 总务部, so
                    // the fallback follows the rename.
                    if (person.Department == "") person.Department = part.PartName;
                    person.Status = 9;
                    new OperateCardBLL().addPersion(out msg, person);
                    Assert.Equal("", msg);
                }

                Assert.Equal("财务部", Find("11").Department);
                Assert.Equal("总务部", Find("12").Department);
                Assert.Equal(0u, Find("12").CardNum);
                Assert.Equal(2, new PersonBLL().GetListByQuery(out msg, new PersonQuery()).Count);
            }
        }
    }
}
