/*
 * Reads and writes rows of the TC_OperateMachine table through AccessHelper, mapping a row to
 * SellInfo or returning matches as a DataTable. Add, Update and Delete run on the transaction
 * given to the constructor, so the caller opens the connection, begins the transaction and commits
 * it, as SellBLL does. GetModel and GetDataByQuery ignore that transaction and let AccessHelper
 * open a short-lived connection. Values go in through OleDbParameter objects, and the query method
 * builds its WHERE and ORDER BY text from whichever SellQuery fields are set.
 */
using System;
using System.Data;
using System.Data.OleDb;
using LansaVel.DB;
using LansaVel.Entity;
using LansaVel.Query;
using LansaVel.Utils;
using BrariFen.Utils;

namespace LansaVel.DAL
{
    class SellDAL
    {
        /// <summary>
        /// SellQuery.MoneyQuery is pasted into the SQL text, so GetDataByQuery uses it only when it
        /// is exactly one of these six operators.
        /// </summary>
        private static readonly string[] compareOperators = new string[] { "=", ">", "<", ">=", "<=", "<>" };

        /// <summary>
        /// Null when the parameterless constructor is used. AccessHelper.ExecuteNonQuery reads its
        /// Connection, so Add, Update and Delete need an instance made with a transaction.
        /// </summary>
        private OleDbTransaction tran;

        /// <summary>
        /// Enough for GetModel and GetDataByQuery, which never use tran.
        /// </summary>
        public SellDAL()
        {
        }
        public SellDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sell">要增加的实体</param>
        /// <returns></returns>
        public int Add(SellInfo sell)
        {
            // New rows always start with is_error, is_refund and is_solve set to 0. GetDataByQuery
            // only returns rows whose is_error is 0.
            String sql = "insert into TC_OperateMachine"
                +"(machine_num,operator_num,person_num,person_name,"
                + "card_num,card_level,sell_mode,sell_type,use_count,operate_amt,"
                +"less_amt,personal_operate_amt,personal_less_amt,"
                +"month_subsidy_operate_amt,add_subsidy_operate_amt,"
                +"month_subsidy_less_amt,add_subsidy_less_amt,"
                +"giving_operate_amt,giving_less_amt,discount_giving_amt,"
                +"is_error,is_refund,operate_time,is_solve)"
                + " values "
                +"(@machine_num,@operator_num,@person_num,@person_name,"
                + "@card_num,@card_level,@sell_mode,@sell_type,@use_count,@operate_amt,"
                 +"@less_amt,@personal_operate_amt,@personal_less_amt,"
                + "@month_subsidy_operate_amt,@add_subsidy_opetate_amt,"
                  +"@month_subsidy_less_amt,@add_subsidy_less_amt,"
                   +"@giving_operate_amt,@giving_less_amt,@discount_giving_amt,"
                + "0,0,@operate_time,0)";
            // SellInfo keeps the time as a string, so it is bound with an explicit DBTimeStamp
            // type. Text that cannot be converted to a date and time makes the command fail.
            OleDbParameter paraDateTime = new OleDbParameter("@operate_time", OleDbType.DBTimeStamp);
            paraDateTime.Value= sell.OperateTime;
            // OleDb with plain SQL text binds parameters by position, not by name. This array must
            // therefore list values in exactly the order of the placeholders in the VALUES list.
            // The three literal zeros take no parameter, which is why the time comes last.
            OleDbParameter[] ps = new OleDbParameter[] {
                new OleDbParameter("@machine_num", sell.MachineNum),
                new OleDbParameter("@operator_num", sell.OperatorNum),
                new OleDbParameter("@person_num", sell.PersonNum),
                new OleDbParameter("@person_name", sell.PersonName),
                new OleDbParameter("@card_num", sell.CardNum),
                new OleDbParameter("@card_level", sell.CardLevel),
                new OleDbParameter("@sell_mode", sell.SellMode),
                new OleDbParameter("@sell_type", sell.SellType),
                new OleDbParameter("@use_count", sell.UseCount),
                new OleDbParameter("@operate_amt", sell.OperateAmt),
                new OleDbParameter("@less_amt", sell.LessAmt),
                new OleDbParameter("@personal_operate_amt", sell.PersonalOperateAmt),
                new OleDbParameter("@personal_less_amt", sell.PersonalLessAmt),
                new OleDbParameter("@month_subsidy_operate_amt", sell.MonthSubsidyOperateAmt),
                new OleDbParameter("@add_subsidy_operate_amt", sell.AddSubsidyOperateAmt),
                new OleDbParameter("@month_subsidy_less_amt", sell.MonthSubsidyLessAmt),
                new OleDbParameter("@add_subsidy_less_amt", sell.AddSubsidyLessAmt),
                new OleDbParameter("@giving_operate_amt", sell.GivingOperateAmt),
                new OleDbParameter("@giving_less_amt", sell.GivingLessAmt),
                new OleDbParameter("@discount_giving_amt", sell.DiscountGivingAmt),
                paraDateTime 
            };
            // Returns the affected row count, 1 for a successful insert. The new ID is not read
            // back into sell.
            return AccessHelper.ExecuteNonQuery(tran, sql, ps );
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sell">要更新的实体</param>
        /// <returns></returns>
        public int Update(SellInfo sell)
        {
            // Only operate_time is written; every other field of sell except ID is ignored here.
            String sql = "update TC_OperateMachine"
                +" set "
                +"operate_time=@operate_time "
                + "where ID=@ID";
            OleDbParameter paraDateTime = new OleDbParameter("@operate_time", OleDbType.DBTimeStamp);
            paraDateTime.Value = sell.OperateTime;
            // Order follows the placeholders: the time first, then the ID for the WHERE clause.
            OleDbParameter[] ps = new OleDbParameter[] {
                paraDateTime, 
                new OleDbParameter("@ID", sell.ID)
            };
            return AccessHelper.ExecuteNonQuery(tran, sql, ps);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id">要删除的实体的Id</param>
        /// <returns></returns>
        public int Delete(uint id)
        {
            String sql = "delete from TC_OperateMachine where ID=@ID";
            // Returns the number of rows removed. This is 0 when no row has this ID, and that is
            // not treated as an error.
            return AccessHelper.ExecuteNonQuery(tran, sql, new OleDbParameter("@ID", id));
        }

        /// <summary>
        /// 根据ID获取实体
        /// </summary>
        /// <param name="id">查询ID</param>
        /// <returns></returns>
        public SellInfo GetModel(uint id)
        {
            // Access's format() turns operate_time into year-month-day hour:minute:second text,
            // which is what SellInfo.OperateTime then holds.
            string sql = "select ID,machine_num,operator_num,person_num,person_name,"
                +"card_num,card_level,sell_mode,sell_type,use_count,operate_amt,"
                +"less_amt,personal_operate_amt,personal_less_amt,"
                +"month_subsidy_operate_amt,add_subsidy_operate_amt,"
                +"month_subsidy_less_amt,add_subsidy_less_amt,"
                +"giving_operate_amt,giving_less_amt,discount_giving_amt,"
                +"format(operate_time,'yyyy-MM-dd HH:mm:ss') as operate_time "
                +"from TC_OperateMachine "
                +"where ID=@ID";
            SellInfo sell = null;
            OleDbParameter[] ps = new OleDbParameter[] {
                new OleDbParameter("@ID",id)
            };
            DataTable dt = AccessHelper.ExecuteDataTable(sql, ps);
            // No matching row gives an empty table, and the method then returns null.
            if (BlankUtils.DataTableNotBlank(dt))
            {
                // Only the first row is mapped.
                DataRow row = dt.Rows[0];
                if (row != null)
                {
                    sell = new SellInfo();
                    // Each column is copied only when its value is non-blank. A DBNull or blank
                    // numeric column leaves the SellInfo default of 0, while the string fields
                    // below are set to the empty string instead.
                    if (BlankUtils.StringNotBlank(row["ID"]))
                    {
                        // Convert throws on text that is not a number, or on a negative value for
                        // the uint fields. The exception reaches SellBLL.GetModel, which reports
                        // it in msg.
                        sell.ID = Convert.ToUInt32(row["ID"]);
                    }
                    if (BlankUtils.StringNotBlank(row["machine_num"]))
                    {
                        sell.MachineNum = Convert.ToInt32(row["machine_num"]);
                    }
                    if (BlankUtils.StringNotBlank(row["operator_num"]))
                    {
                        sell.OperatorNum = Convert.ToInt32(row["operator_num"]);
                    }
                    if (BlankUtils.StringNotBlank(row["person_num"]))
                    {
                        sell.PersonNum = row["person_num"].ToString();
                    }
                    else 
                    {
                        sell.PersonNum = "";
                    }
                    if (BlankUtils.StringNotBlank(row["person_name"]))
                    {
                        sell.PersonName = row["person_name"].ToString();
                    }
                    else
                    {
                        sell.PersonName = "";
                    }
                    if (BlankUtils.StringNotBlank(row["card_num"]))
                    {
                        sell.CardNum = Convert.ToUInt32(row["card_num"]);
                    }
                    if (BlankUtils.StringNotBlank(row["card_level"]))
                    {
                        sell.CardLevel = Convert.ToInt32(row["card_level"]);
                    }
                    if (BlankUtils.StringNotBlank(row["sell_mode"]))
                    {
                        sell.SellMode = Convert.ToInt32(row["sell_mode"]);
                    }
                    if (BlankUtils.StringNotBlank(row["sell_type"]))
                    {
                        sell.SellType = Convert.ToInt32(row["sell_type"]);
                    }
                    if (BlankUtils.StringNotBlank(row["use_count"]))
                    {
                        sell.UseCount = Convert.ToUInt32(row["use_count"]);
                    }
                    if (BlankUtils.StringNotBlank(row["operate_amt"]))
                    {
                        sell.OperateAmt = Convert.ToDecimal(row["operate_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["less_amt"]))
                    {
                        sell.LessAmt = Convert.ToDecimal(row["less_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["personal_operate_amt"]))
                    {
                        sell.PersonalOperateAmt = Convert.ToDecimal(row["personal_operate_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["personal_less_amt"]))
                    {
                        sell.PersonalLessAmt = Convert.ToDecimal(row["personal_less_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["month_subsidy_operate_amt"]))
                    {
                        sell.MonthSubsidyOperateAmt = Convert.ToDecimal(row["month_subsidy_operate_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["add_subsidy_operate_amt"]))
                    {
                        sell.AddSubsidyOperateAmt = Convert.ToDecimal(row["add_subsidy_operate_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["month_subsidy_less_amt"]))
                    {
                        sell.MonthSubsidyLessAmt = Convert.ToDecimal(row["month_subsidy_less_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["add_subsidy_less_amt"]))
                    {
                        sell.AddSubsidyLessAmt = Convert.ToDecimal(row["add_subsidy_less_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["giving_operate_amt"]))
                    {
                        sell.GivingOperateAmt = Convert.ToDecimal(row["giving_operate_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["giving_less_amt"]))
                    {
                        sell.GivingLessAmt = Convert.ToDecimal(row["giving_less_amt"]);
                    }
                    if (BlankUtils.StringNotBlank(row["discount_giving_amt"]))
                    {
                        sell.DiscountGivingAmt = Convert.ToDecimal(row["discount_giving_amt"]);
                    }

                    // The formatted time string is stored as read, so a later Save binds that same
                    // text back as a DBTimeStamp.
                    if (BlankUtils.StringNotBlank(row["operate_time"]))
                    {
                        sell.OperateTime = row["operate_time"].ToString();
                    }
                    else
                    {
                        sell.OperateTime = "";
                    }
                }
            }
            return sell;
        }

        /// <summary>
        /// 根据查询条件，返回数据集
        /// </summary>
        /// <param name="sellQuery">消费查询条件实体</param>
        /// <returns></returns>
        public DataTable GetDataByQuery(SellQuery sellQuery)
        {
            // Starts with is_error=0 so every later filter can be appended with " and ". With no
            // filters set, the query returns all rows not marked as errors.
            string sql = "select ID,machine_num,operator_num,person_num,person_name,"
                +"card_num,card_level,sell_mode,sell_type,use_count,operate_amt,"
                +"less_amt,personal_operate_amt,personal_less_amt,"
                +"month_subsidy_operate_amt,add_subsidy_operate_amt,"
                +"month_subsidy_less_amt,add_subsidy_less_amt,"
                +"giving_operate_amt,giving_less_amt,discount_giving_amt,"
                + "format(operate_time,'yyyy-MM-dd HH:mm:ss') as operate_time "
                + "from TC_OperateMachine where is_error=0";
            // Parameters are added in the same order their placeholders are appended to sql,
            // because OleDb binds them by position.
            System.Collections.Generic.List<OleDbParameter> listPara = new System.Collections.Generic.List<OleDbParameter>();
            //操作时间
            if (sellQuery.FromTime != "" && sellQuery.ToTime != "")
            {
                // Both bounds must be set, or the time filter is skipped. Between is inclusive, so
                // a record at exactly ToTime is included.
                sql +=" and operate_time between @form and @to";
                OleDbParameter formTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                formTime.Value = sellQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = sellQuery.ToTime;
                listPara.Add(formTime);
                listPara.Add(toTime);
            }
            if (sellQuery.PersonNum != "")
            {
                sql += " and person_num = @personnum";
                listPara.Add(new OleDbParameter("@personnum", sellQuery.PersonNum));
            }
            if (sellQuery.PersonName != "")
            {
                sql +=" and person_name = @personname";
                listPara.Add(new OleDbParameter("@personname", sellQuery.PersonName));
            }
            //卡号
            if (sellQuery.CardNum != 0)
            {
                // A card number of 0 means no card filter.
                sql += " and card_num = @cardnum";
                listPara.Add(new OleDbParameter("@cardnum", sellQuery.CardNum));
            }

            //卡级
            if (sellQuery.CardLevel > 0)
            {
                // Only positive card levels filter; 0 or a negative level matches every level.
                sql += " and card_level = @cardlevel";
                listPara.Add(new OleDbParameter("@cardlevel", sellQuery.CardLevel));
            }

            //机号       
            if (sellQuery.MachineNum != 0)
            {
                sql += " and machine_num = @machinenum";
                listPara.Add(new OleDbParameter("@machinenum", sellQuery.MachineNum));
            }

            // The amount filter needs a non-empty operator, a non-zero amount and an operator
            // found in compareOperators; otherwise it is dropped, so an amount of exactly 0 cannot
            // be searched for. For example, MoneyQuery ">=" with Money 50 appends " and
            // personal_operate_amt>=@PersonalOperateAmt" bound to 50.
            if (sellQuery.MoneyQuery != "" && sellQuery.Money != 0 && Array.IndexOf(compareOperators, sellQuery.MoneyQuery) >= 0)
            {
                sql += " and personal_operate_amt" + sellQuery.MoneyQuery + "@PersonalOperateAmt";
                listPara.Add(new OleDbParameter("@PersonalOperateAmt", sellQuery.Money));
            }

            //消费模式
            if (sellQuery.SellMode != 0)
            {
                // A SellMode of 0 means any mode.
                sql += " and sell_mode=@sellmode";
                listPara.Add(new OleDbParameter("@sellmode", sellQuery.SellMode));
            }
            
            //消费类型
            if (sellQuery.SellType != "所有")
            {
                // SellInfo.typeStringToInt turns the display name back into its numeric code. A
                // name it does not know gives 0, so only rows with sell_type 0 would match.
                sql += " and sell_type=@selltype";
                listPara.Add(new OleDbParameter("@selltype", SellInfo.typeStringToInt(sellQuery.SellType)));
            }

            //排序
            int order= sellQuery.Order;
            // Order 1 to 6 picks the sort column: 1 operate_time, 2 person_num, 3 card_num, 4
            // card_level, 5 machine_num, 6 operate_amt. use_count follows as second key in the
            // same direction. An Order of 0 or less adds no ORDER BY.
            string h = " order by ";
            if (order > 0)
            {
                if (order == 1)//操作时间排序
                {
                    h += "operate_time";
                }
                if (order == 2)//人员编号排序
                {
                    h += "person_num";
                }
                if (order == 3)//卡号排序
                {
                    h += "card_num";
                }
                if (order == 4)//卡级排序
                {
                    h += "card_level";
                }
                if (order == 5)//机号排序
                {
                    h += "machine_num";
                }
                if (order == 6)//操作金额排序
                {
                    h += "operate_amt";
                }
                // For example, Order 3 with IsAsc false gives " order by card_num desc,use_count
                // desc". With IsAsc true it gives " order by card_num,use_count", since ascending
                // is the SQL default.
                if (!sellQuery.IsAsc)
                {
                    h += " desc,use_count desc";
                }//否则升序排序
                else
                {
                    h += ",use_count";
                }
                sql += h;
            }
            // The date bounds are DBTimeStamp parameters, so FromTime and ToTime must be text that
            // converts to a date, or the query throws.
            return AccessHelper.ExecuteDataTable(sql, listPara.ToArray());
        }
    }
}
