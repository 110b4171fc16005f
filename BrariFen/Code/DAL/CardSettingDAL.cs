/*
 * Stores and loads the card usage settings in TC_CardSetting: card level, the giving and subsidy
 * flags, and the amount section count. Add inserts a row, Update overwrites the same columns in
 * every row, and getModel maps the first row back into a CardSetting, so the table serves as one
 * settings record. Writes need the transaction constructor; the read opens its own connection.
 */
using System;
using System.Linq;
using BrariFen.Code.DB;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class CardSettingDAL
    {
        OleDbTransaction tran;
        public CardSettingDAL()
        {

        }

        public CardSettingDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        // 用卡设置
        public int Add(CardSetting cardSetting)
        {
            // The flags are passed as the model's integers, not as booleans, and getModel reads
            // them back with Convert.ToInt32. The parameter order must follow the column order
            // here, because OleDb matches parameters by position.
            string cmdText = "insert into TC_CardSetting(card_level,is_clear_giving,is_withdrawal_subsidy,is_giving_rule,is_giving_level,amt_section_count) values (@card_level,@is_clear_giving,@is_withdrawal_subsidy,@is_giving_rule,@is_giving_level,@amt_section_count)";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@card_level",cardSetting.CardLevel),
                                      new OleDbParameter("@is_clear_giving",cardSetting.IsClearGiving),
                                      new OleDbParameter("@is_withdrawal_subsidy",cardSetting.IsWithdrawalSubsidy),
                                      new OleDbParameter("@is_giving_rule",cardSetting.IsGivingRule),
                                      new OleDbParameter("@is_giving_level",cardSetting.IsGivingLevel),
                                      new OleDbParameter("@amt_section_count",cardSetting.AmtSectionCount)
                                      };

            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public int Update(CardSetting cardSetting)
        {
            // Without a WHERE clause this rewrites all rows. On an empty table it changes nothing
            // and returns 0, so Add must create the record before Update has any effect.
            string cmdText = "update TC_CardSetting set card_level=@card_level,is_clear_giving=@is_clear_giving,is_withdrawal_subsidy=@is_withdrawal_subsidy,is_giving_rule=@is_giving_rule,is_giving_level=@is_giving_level,amt_section_count=@amt_section_count";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@card_level",cardSetting.CardLevel),
                                      new OleDbParameter("@is_clear_giving",cardSetting.IsClearGiving),
                                      new OleDbParameter("@is_withdrawal_subsidy",cardSetting.IsWithdrawalSubsidy),
                                      new OleDbParameter("@is_giving_rule",cardSetting.IsGivingRule),
                                      new OleDbParameter("@is_giving_level",cardSetting.IsGivingLevel),
                                      new OleDbParameter("@amt_section_count",cardSetting.AmtSectionCount)
                                      };

            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public CardSetting getModel()
        {
            // Columns are read by name below, so the select order (is_giving_level before
            // is_giving_rule) does not matter.
            string cmdText = "select card_level,is_clear_giving,is_withdrawal_subsidy,is_giving_level,is_giving_rule,amt_section_count from TC_CardSetting";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText);
            if (BlankUtils.DataTableNotBlank(dt))
            {
                CardSetting cardSetting = new CardSetting();
                DataRow row = dt.Rows[0];
                // Each column is copied only when it is not blank. A null cell therefore leaves
                // that property at the CardSetting default instead of making Convert.ToInt32 throw
                // on DBNull.
                if (BlankUtils.StringNotBlank(row["card_level"]))
                {
                    cardSetting.CardLevel = Convert.ToInt32(row["card_level"]);
                }
                if (BlankUtils.StringNotBlank(row["is_clear_giving"]))
                {
                    cardSetting.IsClearGiving = Convert.ToInt32(row["is_clear_giving"]);
                }
                if (BlankUtils.StringNotBlank(row["is_withdrawal_subsidy"]))
                {
                    cardSetting.IsWithdrawalSubsidy = Convert.ToInt32(row["is_withdrawal_subsidy"]);
                }
                if (BlankUtils.StringNotBlank(row["is_giving_rule"]))
                {
                    cardSetting.IsGivingRule = Convert.ToInt32(row["is_giving_rule"]);
                }
                if (BlankUtils.StringNotBlank(row["is_giving_level"]))
                {
                    cardSetting.IsGivingLevel = Convert.ToInt32(row["is_giving_level"]);
                }
                if (BlankUtils.StringNotBlank(row["amt_section_count"]))
                {
                    cardSetting.AmtSectionCount = Convert.ToInt32(row["amt_section_count"]);
                }
                return cardSetting;
            }
            // null when no settings row exists yet.
            return null;
        }
    }
}
