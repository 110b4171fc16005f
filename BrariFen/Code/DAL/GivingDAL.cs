/*
 * Manages bonus rules in the TC_Giving table, where each row gives an amount for a deposit that
 * falls in a min_amt to max_amt band at a given card level. Add, Update and Delete write through
 * the optional transaction set by the constructor. The queries fetch either one band that holds a
 * given amount or lists of bands, with level 0 rows kept apart from member-level rows. Every read
 * turns rows into GivingInfo objects with DataRowToModel. Because OleDb binds parameters by
 * position, a placeholder used twice in the SQL needs its value supplied twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class GivingDAL
    {
        /// <summary>
        /// Select list shared by all queries, and the full set of columns DataRowToModel reads by
        /// name.
        /// </summary>
        private static readonly string base_column = "ID,card_level,min_amt,max_amt,type,giving_amt";
        /// <summary>
        /// Transaction passed only by the write methods; null when the parameterless constructor is
        /// used.
        /// </summary>
        private OleDbTransaction tran;

        public GivingDAL()
        {
        }

        public GivingDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 新增赠送记录
        /// </summary>
        public int Add(GivingInfo givingInfo)
        {
            // ID is left to the database; the parameter order matches the column list.
            String sql = "insert into TC_Giving(card_level,min_amt,max_amt,type,giving_amt) " +
                "values (@card_level,@min_amt,@max_amt,@type,@giving_amt)";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@card_level",  givingInfo.CardLevel),
                    new OleDbParameter("@min_amt", givingInfo.MinAmt),
                    new OleDbParameter("@max_amt", givingInfo.MaxAmt),
                    new OleDbParameter("@type", givingInfo.Type),
                    new OleDbParameter("@giving_amt", givingInfo.GivingAmt)
            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 编辑赠送记录
        /// </summary>
        public int Update(GivingInfo givingInfo)
        {
            String sql = "update TC_Giving set card_level=@card_level,min_amt=@min_amt,max_amt=@max_amt,type=@type,giving_amt=@giving_amt where ID=@ID";
            // Every editable column is rewritten from givingInfo, so unchanged fields must be
            // filled in by the caller; @ID comes last to line up with the WHERE clause.
            OleDbParameter[] parameters ={
                    new OleDbParameter("@card_level",  givingInfo.CardLevel),
                    new OleDbParameter("@min_amt", givingInfo.MinAmt),
                    new OleDbParameter("@max_amt", givingInfo.MaxAmt),
                    new OleDbParameter("@type", givingInfo.Type),
                    new OleDbParameter("@giving_amt", givingInfo.GivingAmt),
            new OleDbParameter("@ID", givingInfo.ID)
            };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 删除赠送记录
        /// </summary>
        public int Delete(int id)
        {
            // Removes one rule by its ID.
            String sql = "delete from TC_Giving where ID=@ID";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@ID",  id)
            };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        ///<summary>
        /// DataRow 转 模型
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        private GivingInfo DataRowToModel(DataRow row)
        {
            // min_amt, max_amt and giving_amt are read as decimals, while type and card_level are
            // read as integers; blank columns keep GivingInfo's defaults.
            GivingInfo model = new GivingInfo();

            if (row != null)
            {
                //这里列出所有需要的列,和数据库列名对应 
                if (BlankUtils.StringNotBlank(row["ID"]))
                    model.ID = Convert.ToInt32(row["ID"]);
                if (BlankUtils.StringNotBlank(row["card_level"]))
                    model.CardLevel = Convert.ToInt32(row["card_level"]);
                if (BlankUtils.StringNotBlank(row["min_amt"]))
                    model.MinAmt = Convert.ToDecimal(row["min_amt"]);
                if (BlankUtils.StringNotBlank(row["max_amt"]))
                    model.MaxAmt = Convert.ToDecimal(row["max_amt"]);
                if (BlankUtils.StringNotBlank(row["type"]))
                    model.Type = Convert.ToInt32(row["type"]);
                if (BlankUtils.StringNotBlank(row["giving_amt"]))
                    model.GivingAmt = Convert.ToDecimal(row["giving_amt"]);
            }

            return model;
        }


        /// <summary>
        /// 查询列表
        /// </summary>
        public List<GivingInfo> GetList(int cardLevel)
        {
            List<GivingInfo> giveList = new List<GivingInfo>();

            // Bands for one level, sorted by lower bound; empty list when none exist.
            String sql = "select " + base_column + " from TC_Giving where card_level=@card_level order by min_amt";

            OleDbParameter[] control =
            {
                    new OleDbParameter("@card_level",  cardLevel)
            };

            DataTable dataTable = AccessHelper.ExecuteDataTable(sql, control);

            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    giveList.Add(DataRowToModel(row));
                }
            }

            return giveList;
        }

        /// <summary>
        /// 查询订单实际充值金额
        /// </summary>
        public GivingInfo GetModelByAmt(decimal amt)
        {
            // Finds the level 0 band where min_amt < amt <= max_amt; with bands 0 to 100 and 100
            // to 500, an amount of 100 falls in the first and 100.01 in the second.
            string sql = "select " + base_column + " from TC_Giving where card_level=0 and min_amt<@amt and max_amt>=@amt";
            // @amt appears twice in the SQL and positional binding fills one value per
            // placeholder, so the same amount is added twice.
            OleDbParameter[] parameters ={
            new OleDbParameter("@amt",amt),
            new OleDbParameter("@amt",amt)
                                        };
            DataTable dt = AccessHelper.ExecuteDataTable(sql, parameters);
            GivingInfo model = null;
            if (BlankUtils.DataTableNotBlank(dt))
            {
                // If several bands overlap, the first row returned is used; the query has no ORDER
                // BY, so which one that is is not fixed by the SQL.
                model = DataRowToModel(dt.Rows[0]);
            }
            // Null when no band holds the amount.
            return model;
        }

        /// <summary>
        /// 查询订单实际充值金额
        /// </summary>
        public GivingInfo GetModelByLevelAndAmt(int cardLevel, decimal amt)
        {
            // Same half-open band match as GetModelByAmt, but for the given level; @card_level is
            // first because it comes first in the WHERE clause.
            string sql = "select " + base_column + " from TC_Giving where card_level=@card_level and min_amt<@amt and max_amt>=@amt";
            OleDbParameter[] parameters ={
            new OleDbParameter("@card_level",cardLevel),
            new OleDbParameter("@amt",amt),
            new OleDbParameter("@amt",amt)
                                        };
            DataTable dt = AccessHelper.ExecuteDataTable(sql, parameters);
            GivingInfo model = null;
            if (BlankUtils.DataTableNotBlank(dt))
            {
                model = DataRowToModel(dt.Rows[0]);
            }
            return model;
        }


        /// <summary>
        /// 查询会员赠送配置
        /// </summary>
        /// <returns></returns>
        public List<GivingInfo> GetLevelList()
        {
            List<GivingInfo> giveList = new List<GivingInfo>();

            // Member-level bands up to Global.CARD_LEVEL, leaving out level 0; with CARD_LEVEL 2
            // it returns levels 1 and 2, grouped by level and then by min_amt.
            String sql = "select " + base_column + " from TC_Giving where card_level<=@cardLevel and card_level<>0 order by card_level,min_amt";

            OleDbParameter[] control =
            {
                    new OleDbParameter("@cardLevel",  Global.CARD_LEVEL)
            };

            DataTable dataTable = AccessHelper.ExecuteDataTable(sql, control);

            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    giveList.Add(DataRowToModel(row));
                }
            }

            return giveList;
        }

        /// <summary>
        /// 查询众筹产品赠送配置
        /// </summary>
        /// <returns></returns>
        public List<GivingInfo> GetNoLevelList()
        {
            List<GivingInfo> giveList = new List<GivingInfo>();

            // Level 0 bands only, the same rows GetModelByAmt searches, sorted by lower bound; no
            // parameters are needed.
            String sql = "select " + base_column + " from TC_Giving where card_level=0 order by min_amt";



            DataTable dataTable = AccessHelper.ExecuteDataTable(sql);

            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    giveList.Add(DataRowToModel(row));
                }
            }

            return giveList;
        }
    }
}
