using System;
using System.Collections.Generic;
using System.Data;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using LansaVel.BLL;
using LansaVel.Entity;
using LansaVel.Query;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The jobs that need only the database, through the first commit's BLL code.
    /// </summary>
    [Collection("Global")]
    public class DatabaseJobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so this field initializer gives
        /// every test its own empty data folder.
        /// </summary>
        private readonly DatabaseFixture db = new DatabaseFixture();

        public void Dispose()
        {
            // xUnit calls Dispose after each test. This puts the previous DataDirectory back and
            // deletes the temporary folder with its databases.
            db.Dispose();
        }

        [Fact]
        public void LoginAcceptsOnlyTheRightPassword()
        {
            string msg;
            // The test expects the schema script to seed a user named admin whose password is
            // admin.
            Assert.True(new UserBLL().CheckLogin(out msg, "admin", "admin"));
            Assert.False(new UserBLL().CheckLogin(out msg, "admin", "wrong"));
            // A wrong password only returns false. It is not expected to leave an error message.
            Assert.Equal("", msg);
        }

        [Fact]
        public void PasswordChangeRefusesWrongOldAndSamePassword()
        {
            string msg;
            // User ID 1 is expected to be the seeded admin. Each refusal leaves a different
            // message: first a wrong old password, then a new password equal to the old one.
            new UserBLL().EditPassword(out msg, 1, "bad", "new1");
            Assert.Equal("旧密码错误", msg);
            new UserBLL().EditPassword(out msg, 1, "admin", "admin");
            Assert.Equal("新密码不能与旧密码相同", msg);

            new UserBLL().EditPassword(out msg, 1, "admin", "new1");
            Assert.Equal("", msg);
            Assert.True(new UserBLL().CheckLogin(out msg, "admin", "new1"));
            Assert.False(new UserBLL().CheckLogin(out msg, "admin", "admin"));
        }

        [Fact]
        public void DepartmentIsAddedEditedAndDeleted()
        {
            string msg;
            new PartBLL().Save(out msg, new Part { PartNum = 2, PartName = "食堂" });
            Assert.Equal("", msg);
            DataTable dt = new PartBLL().GetData(out msg);
            // One department is expected from the schema, so the added one is the second row in
            // the order GetData returns.
            Assert.Equal(2, dt.Rows.Count);
            int id = Convert.ToInt32(dt.Rows[1]["ID"]);

            Part part = new PartBLL().GetDataById(out msg, id);
            part.PartName = "后勤";
            // Saving a Part that carries an existing ID is expected to update that row rather than
            // insert a new one.
            new PartBLL().Save(out msg, part);
            Assert.Equal("后勤", new PartBLL().GetDataById(out msg, id).PartName);

            new PartBLL().Delete(out msg, id);
            Assert.Equal("", msg);
            Assert.Equal(1, new PartBLL().GetData(out msg).Rows.Count);

            // With numbers 1 and 3 left, the add window proposes one that is free.
            new PartBLL().Save(out msg, new Part { PartNum = 3, PartName = "仓库" });
            // Numbers 1 and 3 remain, and the window proposes 4. So the gap at 2 is not reused;
            // the expected number is one above the highest.
            using (FrmPartAdd frm = new FrmPartAdd())
            {
                Assert.Equal("4", frm.Controls.Find("txtPartNum", true)[0].Text);
            }
        }

        [Fact]
        public void GivingRulesAreSavedAndChosenByAmountOrByLevel()
        {
            string msg;
            CardSetting setting = new CardSettingBLL().GetData(out msg);
            setting.IsGivingRule = 1;
            setting.IsGivingLevel = 0;
            // Two rules are for level 0, which are the amount rules, and one is for level 3.
            // GetList with level 0 therefore returns 2.
            new GivingBLL().Save(out msg, setting, new List<GivingInfo>
            {
                new GivingInfo { CardLevel = 0, MinAmt = 0, MaxAmt = 100, Type = 0, GivingAmt = 5 },
                new GivingInfo { CardLevel = 0, MinAmt = 100, MaxAmt = 500, Type = 1, GivingAmt = 10 },
                new GivingInfo { CardLevel = 3, MinAmt = 0, MaxAmt = 500, Type = 0, GivingAmt = 8 },
            });
            Assert.Equal("", msg);
            Assert.Equal(2, new GivingBLL().GetList(out msg, 0).Count);
            Assert.Equal(1, new CardSettingBLL().GetData(out msg).IsGivingRule);

            // With IsGivingLevel 0, the level-0 amount rules apply whatever the card level is. An
            // amount of 100 sits on the border of the first two rules and gets the first rule's
            // fixed 5. An amount of 200 falls in the second rule, whose Type 1 means a percentage:
            // 10% of 200 gives 20.
            Assert.Equal(5m, Global.calc_givingAmt(100m, 3));
            Assert.Equal(20m, Global.calc_givingAmt(200m, 3));   // 10 percent

            setting.IsGivingLevel = 1;
            new CardSettingBLL().Save(out msg, setting);
            // Giving by level is saved through CardSettingBLL, and calc_givingAmt is expected to
            // see the change. Level 3 then gets its fixed 8, and level 4, which has no rule, gets
            // 0.
            Assert.Equal(8m, Global.calc_givingAmt(200m, 3));
            Assert.Equal(0m, Global.calc_givingAmt(200m, 4));

            setting.IsGivingRule = 0;
            new CardSettingBLL().Save(out msg, setting);
            // With IsGivingRule 0, giving is off entirely and the rules are left in place.
            Assert.Equal(0m, Global.calc_givingAmt(200m, 3));
        }

        [Fact]
        public void SellRecordOfThe001PartIsSavedEditedListedAndDeleted()
        {
            string msg;
            SellInfo sell = new SellInfo { MachineNum = 3, PersonNum = "A01", PersonName = "张三", CardNum = 12, CardLevel = 1, SellMode = 1, SellType = 1, UseCount = 4, OperateAmt = 12.5m, PersonalOperateAmt = 12.5m, OperateTime = "2024-05-06 12:00:00" };
            new SellBLL().Save(out msg, sell);
            Assert.Equal("", msg);

            SellQuery query = new SellQuery { FromTime = "2024-05-06 00:00:00", ToTime = "2024-05-06 23:59:59", PersonNum = "A01", PersonName = "", SellType = "所有", MoneyQuery = "" };
            DataTable dt = new SellBLL().GetDataByQuery(out msg, query);
            Assert.Equal("", msg);
            Assert.Equal(1, dt.Rows.Count);
            uint id = Convert.ToUInt32(dt.Rows[0]["ID"]);

            SellInfo saved = new SellBLL().GetModel(out msg, id);
            Assert.Equal(12.5m, saved.OperateAmt);
            saved.OperateTime = "2024-05-08 09:30:00";     // an edit changes only the time
            new SellBLL().Save(out msg, saved);
            Assert.Equal("2024-05-08 09:30:00", new SellBLL().GetModel(out msg, id).OperateTime);
            // The record now falls outside the 2024-05-06 range, which confirms the edit changed
            // the stored time.
            Assert.Equal(0, new SellBLL().GetDataByQuery(out msg, query).Rows.Count);

            // Newest first: descending applies to the chosen time column.
            sell.OperateTime = "2024-05-07 12:00:00";
            // The unsaved sell object is saved again with the date 2024-05-07, which is expected
            // to add a second record.
            new SellBLL().Save(out msg, sell);
            query = new SellQuery { FromTime = "2024-05-01 00:00:00", ToTime = "2024-05-31 23:59:59", PersonNum = "A01", PersonName = "", SellType = "所有", MoneyQuery = "", Order = 1, IsAsc = false };
            // The edited record (2024-05-08) is newer than the new one (2024-05-07), so with IsAsc
            // false it must come first.
            Assert.Equal(id, Convert.ToUInt32(new SellBLL().GetDataByQuery(out msg, query).Rows[0]["ID"]));

            new SellBLL().Delete(out msg, id);
            Assert.Equal("", msg);
            // Once the record is deleted, GetModel is expected to return null rather than throw.
            Assert.Null(new SellBLL().GetModel(out msg, id));
        }
    }
}
