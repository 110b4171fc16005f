/*
 * Reads and writes rows of the Access table TC_OperateMachine through OleDb. Each row is one card
 * transaction recorded by a machine, flagged by is_error, is_solve and is_refund. Add, Solve and
 * Refund go through AccessHelper with the transaction given to the constructor, while every read
 * calls AccessHelper without it. Filter reads start from a fixed WHERE clause and append one ' and
 * ...' clause plus a matching OleDbParameter for each filled query field, so list order always
 * follows placeholder order, which OleDb needs because it binds parameters by position. Rows
 * become OperateMachine entities through DataRowToModel or DataRowToErrorModel, and two statistics
 * reads fold detail rows per person and sell mode in AmountStatistics, joining names from
 * PersonDAL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using BrariFen.Utils;
using BrariFen.Code.DB;
using BrariFen.Code.Query;
using BrariFen.Code.Entity;

namespace BrariFen.Code.DAL
{
    /// <summary>
    /// 操作机记录数据访问类:TC_OperateMachine
    /// </summary>
    class OperateMachineDAL
    {
        //基础列
        private static readonly string base_column = "ID,machine_num,operator_num,person_num,person_name,card_num,card_level,sell_mode,sell_type,use_count,operate_amt,less_amt,personal_operate_amt,personal_less_amt,month_subsidy_operate_amt,add_subsidy_operate_amt,month_subsidy_less_amt,add_subsidy_less_amt,giving_operate_amt,giving_less_amt,discount_giving_amt,is_refund,format(operate_time,'yyyy-MM-dd HH:mm:ss') as operate_time";
        /// <summary>
        /// Same column list as base_column plus is_error, is_solve and solve_time, with solve_time
        /// formatted to text and aliased solveTime; DataRowToErrorModel reads that alias, so the
        /// alias and that lookup must change together. Both lists pass operate_time through Access
        /// format(), so it comes back as 'yyyy-MM-dd HH:mm:ss' text, not as a date value.
        /// </summary>
        private static readonly string error_record_column = "ID,machine_num,operator_num,person_num,person_name,card_num,card_level,sell_mode,sell_type,use_count,operate_amt,less_amt,personal_operate_amt,personal_less_amt,month_subsidy_operate_amt,add_subsidy_operate_amt,month_subsidy_less_amt,add_subsidy_less_amt,giving_operate_amt,giving_less_amt,discount_giving_amt,is_error,is_refund,format(operate_time,'yyyy-MM-dd HH:mm:ss') as operate_time,is_solve,format(solve_time,'yyyy-MM-dd HH:mm:ss') as solveTime";

        //允许的比较运算符
        private static readonly string[] compare_operators = new string[] { "=", "<", ">", "<=", ">=", "<>" };

        //事务
        OleDbTransaction tran;

        #region Construct

        /// <summary>
        /// 无参构造器
        /// </summary>
        public OperateMachineDAL()
        {

        }

        /// <summary>
        /// 带事务构造器
        /// </summary>
        /// <param name="tran"></param>
        public OperateMachineDAL(OleDbTransaction tran)
        {
            // Only Add, Solve and Refund pass this transaction to AccessHelper; with the
            // parameterless constructor it stays null and those calls pass null. None of the read
            // methods use it.
            this.tran = tran;
        }

        #endregion

        /// <summary>
        /// 判断是否为允许的比较运算符
        /// </summary>
        /// <param name="op">运算符</param>
        /// <returns>是否允许</returns>
        private static bool IsCompareOperator(string op)
        {
            // Whitelist check for the operator text that filter methods splice into SQL, since an
            // operator can't be bound as a parameter. Null fails. The value is trimmed only for
            // the check, so ' >= ' passes and is appended with its spaces, which SQL ignores.
            // Example: '>=' passes, while 'like' or '==' fail and the caller then drops its amount
            // filter entirely.
            return op != null && compare_operators.Contains(op.Trim());
        }

        //写交易
        #region 添加操作记录
        /// <summary>
        /// 添加操作记录
        /// </summary>
        /// <param name="operateMachine">操作记录实体</param>
        /// <returns>受影响行数</returns>
        public int Add(OperateMachine operateMachine)
        {
            // Inserts one row with every stored column except ID and solve_time. OleDb binds
            // parameters by position, not by the @ names, so the array below must list values in
            // exactly the order of this column list; the placeholder names are only labels.
            string sql = "insert into TC_OperateMachine"
                        + "(machine_num,operator_num,person_num,person_name,card_num,card_level,sell_mode,sell_type,use_count,"
                        + "operate_amt,less_amt,personal_operate_amt,personal_less_amt,month_subsidy_operate_amt,add_subsidy_operate_amt,month_subsidy_less_amt,add_subsidy_less_amt,giving_operate_amt,giving_less_amt,discount_giving_amt,is_error,is_refund,operate_time,is_solve)"
                        + " values "
                        + "(@machine_num,@operator_num,@person_num,@person_name,@card_num,@card_level,@sell_mode,@sell_type,@use_count,"
                        + "@operate_amt,@less_amt,@personal_operate_amt,@personal_less_amt,@month_subsidy_operate_amt,@add_subsidy_opetate_amt,@month_subsidy_less_amt,@add_subsidy_less_amt,@giving_operate_amt,@giving_less_amt,@discount_giving_amt,@is_error,@is_refund,@operate_time,@is_solve)";
            // operate_time gets an explicit DBTimeStamp type because OperateTime holds text
            // (DataRowToModel assigns a string to it), so the provider converts the text to a
            // date/time instead of sending it as a string.
            OleDbParameter tmpOperateTime = new OleDbParameter("@operate_time", OleDbType.DBTimeStamp);
            tmpOperateTime.Value = operateMachine.OperateTime;
            // Order here mirrors the column list above one for one: the timestamp parameter sits
            // between is_refund and is_solve, just as operate_time does in the insert.
            OleDbParameter[] parameters = new OleDbParameter[]    
            {
                new OleDbParameter("@machine_num", operateMachine.MachineNum),
                new OleDbParameter("@operator_num", operateMachine.OperatorNum),
                new OleDbParameter("@person_num", operateMachine.PersonNum),
                new OleDbParameter("@person_name", operateMachine.PersonName),
                new OleDbParameter("@card_num", operateMachine.CardNum),
                new OleDbParameter("@card_level", operateMachine.CardLevel),
                new OleDbParameter("@sell_mode", operateMachine.SellMode),
                new OleDbParameter("@sell_type", operateMachine.SellType),
                new OleDbParameter("@use_count", operateMachine.UseCount),
                new OleDbParameter("@operate_amt", operateMachine.OperateAmt),
                new OleDbParameter("@less_amt", operateMachine.LessAmt),
                new OleDbParameter("@personal_operate_amt", operateMachine.PersonalOperateAmt),
                new OleDbParameter("@personal_less_amt", operateMachine.PersonalLessAmt),
                new OleDbParameter("@month_subsidy_operate_amt", operateMachine.MonthSubsidyOperateAmt),
                new OleDbParameter("@add_subsidy_operate_amt", operateMachine.AddSubsidyOperateAmt),
                new OleDbParameter("@month_subsidy_less_amt", operateMachine.MonthSubsidyLessAmt),
                new OleDbParameter("@add_subsidy_less_amt", operateMachine.AddSubsidyLessAmt),
                new OleDbParameter("@giving_operate_amt", operateMachine.GivingOperateAmt),
                new OleDbParameter("@giving_less_amt", operateMachine.GivingLessAmt),
                new OleDbParameter("@discount_giving_amt",operateMachine.DiscountGivingAmt),
                new OleDbParameter("@is_error", operateMachine.IsError),
                new OleDbParameter("@is_refund", operateMachine.IsRefund),
                tmpOperateTime,
                new OleDbParameter("@is_solve", operateMachine.IsSolve)
            };
            // Returns the affected-row count reported by AccessHelper. This method doesn't commit;
            // committing or rolling back is left to whoever owns tran.
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }
        #endregion

        #region 处理异常记录
        /// <summary>
        /// Marks one record resolved by ID, setting is_solve to 1 and solve_time to the Access
        /// Now(), so the timestamp comes from the database engine's clock rather than the caller's.
        /// Only operateMachine.ID is read; the return is rows affected, 0 when no row has that ID.
        /// </summary>
        public int Solve(OperateMachine operateMachine)
        {
            string strSql = "update TC_OperateMachine set is_solve=1,solve_time=now() where ID=@ID";
            return AccessHelper.ExecuteNonQuery(tran, strSql, new OleDbParameter("@ID", operateMachine.ID));
        }
        #endregion

        #region 退款修改
        /// <summary>
        /// Sets is_refund to 1 for the record with this ID, through the stored transaction.
        /// GetLateDataByCardNum filters on is_refund=0, so a refunded row drops out of that result
        /// afterwards. Only ID is read from the entity; 0 rows affected means no match.
        /// </summary>
        public int Refund(OperateMachine operateMachine)
        {
            string strSql = "update TC_OperateMachine set is_refund=1 where ID=@ID";
            return AccessHelper.ExecuteNonQuery(tran, strSql, new OleDbParameter("@ID", operateMachine.ID));
        }
        #endregion

        #region 转实体
        /// <summary>
        /// 数据行转化为操作记录实体
        /// </summary>
        /// <param name="row">数据行</param>
        /// <returns>操作记录实体</returns>
        private OperateMachine DataRowToModel(DataRow row)
        {
            // Always returns a new entity; for a null row it stays at its defaults. Each cell is
            // converted only when BlankUtils.StringNotBlank accepts it, so a blank cell leaves the
            // property at its default instead of reaching Convert. The row must come from a query
            // that selected base_column or error_record_column, because every column below is
            // looked up by name and a missing name throws.
            OperateMachine operateMachine = new OperateMachine();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    // ID, card_num and use_count are read as UInt32, so a negative stored value
                    // raises OverflowException at conversion.
                    operateMachine.ID = Convert.ToUInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["machine_num"]))
                {
                    operateMachine.MachineNum = Convert.ToInt32(row["machine_num"]);
                }
                if (BlankUtils.StringNotBlank(row["operator_num"]))
                {
                    operateMachine.OperatorNum = Convert.ToInt32(row["operator_num"]);
                }
                if (BlankUtils.StringNotBlank(row["person_num"]))
                {
                    // person_num and person_name are forced to an empty string when blank; the
                    // other properties are simply left untouched in that case.
                    operateMachine.PersonNum = row["person_num"].ToString();
                }
                else
                {
                    operateMachine.PersonNum = "";
                }
                if (BlankUtils.StringNotBlank(row["person_name"]))
                {

                    operateMachine.PersonName = row["person_name"].ToString();

                }
                else
                {
                    operateMachine.PersonName = "";
                }
                if (BlankUtils.StringNotBlank(row["card_num"]))
                {
                    // card_num is the key the card-based lookups below filter on, so it is read
                    // with the same unsigned type they take as a parameter.
                    operateMachine.CardNum = Convert.ToUInt32(row["card_num"]);
                }
                if (BlankUtils.StringNotBlank(row["card_level"]))
                {
                    operateMachine.CardLevel = Convert.ToInt32(row["card_level"]);
                }
                if (BlankUtils.StringNotBlank(row["sell_mode"]))
                {
                    // sell_mode and sell_type stay as raw integers; sell_type holds the
                    // OperateMachine.EOperateType code used throughout the filters.
                    operateMachine.SellMode = Convert.ToInt32(row["sell_mode"]);
                }
                if (BlankUtils.StringNotBlank(row["sell_type"]))
                {
                    operateMachine.SellType = Convert.ToInt32(row["sell_type"]);
                }
                if (BlankUtils.StringNotBlank(row["use_count"]))
                {
                    // use_count is the per-card usage counter that GetLastDataByCardNum and
                    // GetDataPreviousNormal sort and compare on.
                    operateMachine.UseCount = Convert.ToUInt32(row["use_count"]);
                }

                if (BlankUtils.StringNotBlank(row["operate_amt"]))
                {
                    // Each amount pair (operate/less) is copied as decimal; nothing is derived or
                    // cross-checked here, the values are taken exactly as stored.
                    operateMachine.OperateAmt = Convert.ToDecimal(row["operate_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["less_amt"]))
                {
                    operateMachine.LessAmt = Convert.ToDecimal(row["less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["personal_operate_amt"]))
                {
                    operateMachine.PersonalOperateAmt = Convert.ToDecimal(row["personal_operate_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["personal_less_amt"]))
                {
                    operateMachine.PersonalLessAmt = Convert.ToDecimal(row["personal_less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["month_subsidy_operate_amt"]))
                {
                    operateMachine.MonthSubsidyOperateAmt = Convert.ToDecimal(row["month_subsidy_operate_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["add_subsidy_operate_amt"]))
                {
                    operateMachine.AddSubsidyOperateAmt = Convert.ToDecimal(row["add_subsidy_operate_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["month_subsidy_less_amt"]))
                {
                    operateMachine.MonthSubsidyLessAmt = Convert.ToDecimal(row["month_subsidy_less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["add_subsidy_less_amt"]))
                {
                    operateMachine.AddSubsidyLessAmt = Convert.ToDecimal(row["add_subsidy_less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["giving_operate_amt"]))
                {
                    operateMachine.GivingOperateAmt = Convert.ToDecimal(row["giving_operate_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["giving_less_amt"]))
                {
                    operateMachine.GivingLessAmt = Convert.ToDecimal(row["giving_less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["discount_giving_amt"]))
                {
                    operateMachine.DiscountGivingAmt = Convert.ToDecimal(row["discount_giving_amt"]);
                }
                // is_error and is_solve are stored but not read here; DataRowToErrorModel adds
                // them, so an entity built only by this method carries default values for both.
                if (BlankUtils.StringNotBlank(row["is_refund"]))
                {
                    operateMachine.IsRefund = Convert.ToInt32(row["is_refund"]);
                }
                if (BlankUtils.StringNotBlank(row["operate_time"]))
                {
                    // operate_time already arrives as text from format() in the select list, so it
                    // is copied with ToString instead of being parsed.
                    operateMachine.OperateTime = row["operate_time"].ToString();
                }
            }

            return operateMachine;
        }

        /// <summary>
        /// 将带有异常标识的数据行转化为操作记录实体
        /// </summary>
        /// <param name="row">数据行</param>
        /// <returns>操作记录实体</returns>
        private OperateMachine DataRowToErrorModel(DataRow row)
        {
            // Builds the shared fields first, then adds the error-only ones, so the row must come
            // from an error_record_column query or the is_error, is_solve and solveTime lookups
            // below throw.
            OperateMachine operateMachine = DataRowToModel(row);
            if (operateMachine != null)
            {

                // is_error and is_solve are read as integer flags, as the queries compare them
                // with 0 and 1.
                if (BlankUtils.StringNotBlank(row["is_error"]))
                {
                    operateMachine.IsError = Convert.ToInt32(row["is_error"]);
                }
                if (BlankUtils.StringNotBlank(row["is_solve"]))
                {
                    operateMachine.IsSolve = Convert.ToInt32(row["is_solve"]);
                }
                if (BlankUtils.StringNotBlank(row["solveTime"]))
                {
                    operateMachine.SolveTime = row["solveTime"].ToString();
                }
                else
                {
                    // An unresolved record has a blank solve_time, and gets an empty SolveTime
                    // rather than keeping its default.
                    operateMachine.SolveTime = "";
                }
            }
            return operateMachine;
        }

        #endregion

        #region 取得一条操作记录信息
        /// <summary>
        /// 取得一条操作记录信息
        /// </summary>
        /// <param name="id">操作记录ID</param>
        /// <returns>操作记录实体</returns>
        public OperateMachine GetModel(UInt32 id)
        {
            // Looks up one record by primary key with no is_error filter, so error records are
            // returned as well. Returns null when no row matches; only the first row is converted.
            string strSql = "select " + base_column + " from TC_OperateMachine where ID=@ID";
            OperateMachine operateMachine = null;
            DataTable dataTable = AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@ID", id));
            // The DataRowToModel path leaves IsError and IsSolve unset, even if this ID is an
            // error record.
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                operateMachine = DataRowToModel(dataTable.Rows[0]);
            }
            return operateMachine;
        }
        #endregion

        #region 通过卡号获取异常记录
        /// <summary>
        /// 通过卡号获取异常记录
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <returns>操作记录数据表</returns>
        public DataTable GetErrorDataByCardNum(UInt32 cardNum)
        {
            // Unresolved error records for one card: is_error=1 and is_solve=0, selecting the
            // error columns. Returned as a raw DataTable; GetErrorListByCardNum runs this same
            // query and wraps the rows into entities.
            string strSql = "select " + error_record_column + " from TC_OperateMachine where is_error=1 and is_solve=0 and card_num=@cardnum";

            return AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@cardnum", cardNum));
        }
        #endregion

        #region 通过卡号获取异常记录集合
        /// <summary>
        /// 通过卡号获取异常记录集合
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <returns>操作记录实体集合</returns>
        public List<OperateMachine> GetErrorListByCardNum(UInt32 cardNum)
        {
            // An empty list, not null, comes back when the card has no unresolved error records.
            List<OperateMachine> operateMachineList = new List<OperateMachine>();

            DataTable dataTable = this.GetErrorDataByCardNum(cardNum);
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // DataRowToErrorModel is needed here because the rows carry is_error, is_solve
                    // and solveTime, which the plain model conversion skips.
                    operateMachineList.Add(this.DataRowToErrorModel(row));
                }
            }
            return operateMachineList;
        }
        #endregion

        #region 通过卡号查询最近一个月的记录
        /// <summary>
        /// 通过卡号查询最近一个月的记录
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <returns>操作记录数据表</returns>
        public DataTable GetLateDataByCardNum(UInt32 cardNum)
        {
            // DateCharge records only, skipping refunded and error rows, from one month back up to
            // now, newest first. Access DateAdd('m',-1,Now()) steps back one calendar month on the
            // database clock, so the window starts at the same day and time of the previous month.
            // The enum value is cast to int and written into the SQL text because it is a
            // constant, not user input.
            string strSql = "select " + base_column + " from TC_OperateMachine where sell_type=" + (int)OperateMachine.EOperateType.DateCharge +
                " and is_refund=0 and is_error=0 and card_num=@cardnum and operate_time between DateAdd('m',-1,Now()) and Now() order by operate_time desc";

            return AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@cardnum", cardNum));
        }
        #endregion

        #region 通过卡号获取最后使用次数
        /// <summary>
        /// 通过卡号获取最后使用次数
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <returns>操作记录实体</returns>
        public OperateMachine GetLastDataByCardNum(UInt32 cardNum)
        {
            OperateMachine operateMachine = new OperateMachine();
            // Picks the non-error record with the highest use_count for the card, so the latest by
            // usage counter rather than by time.
            string strSql = "select top 1 " + base_column + " from TC_OperateMachine where card_num=@card_num and is_error=0 order by use_count desc";
            DataTable dataTable = AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@card_num", cardNum));
            // Unlike GetModel, this returns the fresh entity created above instead of null when
            // the card has no records, so callers get default property values, not null.
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                operateMachine = DataRowToModel(dataTable.Rows[0]);
            }
            return operateMachine;
        }
        #endregion

        #region 获取操作时间之后的记录的第一次使用次数
        /// <summary>
        /// 获取操作时间之后的记录的第一次使用次数
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <param name="time">操作时间</param>
        /// <returns>使用次数</returns>
        public UInt32? GetUseCountLaterOperateTime(UInt32 cardNum, string time)
        {
            // Gets use_count of the earliest non-error record of the card strictly after the given
            // time (operate_time greater than it, ascending, top 1). The placeholders appear as
            // @operatetime then @cardnum, and the arguments are passed to ExecuteScalar in that
            // same order.
            string strSql = "select top 1 use_count from TC_OperateMachine where operate_time > @operatetime and card_num=@cardnum and is_error=0 order by operate_time";
            OleDbParameter tmpOper = new OleDbParameter("@operatetime", OleDbType.DBTimeStamp);
            // The time string is bound as a DBTimeStamp, so it must be text the provider can
            // convert to a date/time.
            tmpOper.Value = time;
            object useCount = AccessHelper.ExecuteScalar(strSql, tmpOper, new OleDbParameter("@cardnum", cardNum));
            // Null means no later record was found or its use_count was blank; otherwise the
            // scalar is converted to UInt32.
            UInt32? result = null;
            if (BlankUtils.StringNotBlank(useCount))
            {
                result = Convert.ToUInt32(useCount);
            }
            return result;
        }
        #endregion

        #region 卡号和使用次数获取上一条正常记录
        /// <summary>
        /// 通过卡号查询小于当前使用次数的记录
        /// </summary>
        /// <param name="cardNum">卡号</param>
        /// <param name="currentUseCount">当前使用次数</param>
        /// <returns>操作记录实体</returns>
        public OperateMachine GetDataPreviousNormal(UInt32 cardNum, UInt32 currentUseCount)
        {
            OperateMachine operateMachine = null;
            // Finds the nearest earlier normal record: the non-error row of the card with the
            // largest use_count below currentUseCount. Example: with stored counts 3, 5 and 8 and
            // currentUseCount 8, the row with 5 is returned; with currentUseCount 3 nothing
            // qualifies and the method returns null.
            string strSql = "select top 1 " + base_column
                            + " from TC_OperateMachine where card_num=@cardnum and use_count<@usecount and is_error=0 order by use_count desc";

            // @cardnum is passed before @usecount because it appears first in the WHERE clause.
            DataTable dataTable = AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@cardnum", cardNum), new OleDbParameter("@usecount", currentUseCount));
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                operateMachine = DataRowToModel(dataTable.Rows[0]);
            }
            return operateMachine;

        }
        #endregion

        #region 通过人员编号查询最近一条记录
        /// <summary>
        /// 通过人员编号查询最近一条记录
        /// </summary>
        /// <param name="personNum">人员编码</param>
        /// <returns>操作记录实体</returns>
        public OperateMachine getLastDataByPersonNum(string personNum)
        {
            OperateMachine operateMachine = new OperateMachine();
            // Latest non-error record for a person by operate_time, across every card with that
            // person_num. Like GetLastDataByCardNum it returns an empty entity, not null, when
            // nothing matches.
            string strSql = "select top 1 " + base_column + " from TC_OperateMachine where person_num=@personnum and is_error=0 order by operate_time desc";
            DataTable dataTable = AccessHelper.ExecuteDataTable(strSql, new OleDbParameter("@personnum", personNum));
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                operateMachine = DataRowToModel(dataTable.Rows[0]);
            }
            return operateMachine;
        }
        #endregion

        //读交易
        #region 取得消费记录
        /// <summary>
        /// 取得消费记录
        /// </summary>
        /// <param name="sellDetailQuery">消费记录查询条件</param>
        /// <returns>消费记录数据表</returns>
        public DataTable GetSellData(SellDetailQuery sellDetailQuery)
        {
            // Starts from non-error records and ANDs one clause per filled field; an empty string,
            // a zero number or a CardLevel of 0 or below leaves that field unfiltered. Each clause
            // is appended together with its parameter so SQL placeholder order and list order stay
            // identical, which positional binding relies on; moving a block means moving both
            // parts together.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error=0";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // The date range applies only when both ends are non-empty; with one end empty no time
            // filter is added at all. BETWEEN includes both bounds, and the strings go straight
            // into DBTimeStamp parameters, so converting them is left to the provider.
            if (sellDetailQuery.FromTime != "" && sellDetailQuery.ToTime != "")
            {
                strSql += " and operate_time between @form and @to";
                OleDbParameter fromTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                fromTime.Value = sellDetailQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = sellDetailQuery.ToTime;
                oleDbParameterList.Add(fromTime);
                oleDbParameterList.Add(toTime);
            }

            // Person number and name are matched exactly with =, so partial names don't match.
            if (sellDetailQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", sellDetailQuery.PersonNum));
            }

            if (sellDetailQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", sellDetailQuery.PersonName));
            }
            //部门参数
            if (sellDetailQuery.Department != "")
            {
                // department is used only as a filter; base_column doesn't select it, so it isn't
                // part of the returned rows.
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", sellDetailQuery.Department));
            }
            if (sellDetailQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", sellDetailQuery.CardNum));
            }

            // CardLevel uses > 0 while CardNum and MachineNum use != 0, so a negative level is
            // treated like no level filter.
            if (sellDetailQuery.CardLevel > 0)
            {
                strSql += " and card_level = @cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", sellDetailQuery.CardLevel));
            }

            if (sellDetailQuery.MachineNum != 0)
            {
                strSql += " and machine_num = @machinenum";
                oleDbParameterList.Add(new OleDbParameter("@machinenum", sellDetailQuery.MachineNum));
            }

            // The amount filter needs both a whitelisted operator and a non-zero Money, so an
            // amount of exactly 0 can't be searched for. Example: MoneyQuery '>=' and Money 20
            // append ' and operate_amt>=@operateamt' bound to 20.
            if (IsCompareOperator(sellDetailQuery.MoneyQuery) && sellDetailQuery.Money != 0)
            {
                strSql += " and operate_amt" + sellDetailQuery.MoneyQuery + "@operateamt";
                oleDbParameterList.Add(new OleDbParameter("@operateamt", sellDetailQuery.Money));
            }

            if (sellDetailQuery.SellMode != 0)
            {
                strSql += " and sell_mode=@sellmode";
                oleDbParameterList.Add(new OleDbParameter("@sellmode", sellDetailQuery.SellMode));
            }

            // Any SellType other than the literal 所有 is turned into its integer code by
            // OperateMachine.typeStringToInt and filtered by equality.
            if (sellDetailQuery.SellType != "所有")
            {
                strSql += " and sell_type=@selltype";
                oleDbParameterList.Add(new OleDbParameter("@selltype", OperateMachine.typeStringToInt(sellDetailQuery.SellType)));
            }
            else //取所有消费记录
            {
                // With 所有 the result is still limited to five consumption types written inline as
                // integer constants: DateCharge, DinnerCharge, FillCharge, FillChargeW and
                // FillChargeA, so CardCharge, CashBack and the other types don't appear here.
                strSql += " and sell_type in (" + (int)OperateMachine.EOperateType.DateCharge + "," + (int)OperateMachine.EOperateType.DinnerCharge + "," + (int)OperateMachine.EOperateType.FillCharge + "," + (int)OperateMachine.EOperateType.FillChargeW + "," + (int)OperateMachine.EOperateType.FillChargeA + ")";
            }

            // Order picks the sort column: 1 operate_time, 2 person_num, 3 card_num, 4 card_level,
            // 5 machine_num, 6 operate_amt; 0 or below adds no ORDER BY. IsAsc false appends '
            // desc'.
            int order = sellDetailQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "operate_time";
                }
                if (order == 2)
                {
                    tmp += "person_num";
                }
                if (order == 3)
                {
                    tmp += "card_num";
                }
                if (order == 4)
                {
                    tmp += "card_level";
                }
                if (order == 5)
                {
                    tmp += "machine_num";
                }
                if (order == 6)
                {
                    tmp += "operate_amt";
                }
                if (!sellDetailQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            // The list is handed over as an array in the order the clauses were appended.
            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
        }
        #endregion

        #region 取得消费统计数据
        /// <summary>
        /// 取得消费统计数据
        /// </summary>
        /// <param name="sellStatisticsQuery">消费统计查询条件</param>
        /// <returns>消费统计数据表</returns>
        public DataTable GetSellStatistics(SellStatisticsQuery sellStatisticsQuery)
        {
            // Selects detail rows for the same five consumption types as GetSellData, then folds
            // them per person and sell mode in AmountStatistics instead of grouping in SQL.
            // Machine and amount filters don't exist here.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error=0 and sell_type in (" + (int)OperateMachine.EOperateType.DateCharge + "," + (int)OperateMachine.EOperateType.DinnerCharge + "," + (int)OperateMachine.EOperateType.FillCharge + "," + (int)OperateMachine.EOperateType.FillChargeW + "," + (int)OperateMachine.EOperateType.FillChargeA + ")";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // Same two-ended date rule as GetSellData: both strings must be non-empty for the
            // range to apply.
            if (sellStatisticsQuery.FromTime != "" && sellStatisticsQuery.ToTime != "")
            {
                strSql += " and operate_time between @form and @to";
                OleDbParameter fromTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                fromTime.Value = sellStatisticsQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = sellStatisticsQuery.ToTime;
                oleDbParameterList.Add(fromTime);
                oleDbParameterList.Add(toTime);
            }

            if (sellStatisticsQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", sellStatisticsQuery.PersonNum));
            }

            if (sellStatisticsQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", sellStatisticsQuery.PersonName));
            }

            //部门参数
            if (sellStatisticsQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", sellStatisticsQuery.Department));
            }

            if (sellStatisticsQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", sellStatisticsQuery.CardNum));
            }

            if (sellStatisticsQuery.CardLevel > 0)
            {
                strSql += " and card_level = @cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", sellStatisticsQuery.CardLevel));
            }

            // SellMode narrows the detail rows, so the summary then holds only keys with that sell
            // mode.
            if (sellStatisticsQuery.SellMode != 0)
            {
                strSql += " and sell_mode=@sellmode";
                oleDbParameterList.Add(new OleDbParameter("@sellmode", sellStatisticsQuery.SellMode));
            }

            // Order codes differ from GetSellData: 1 person_num, 2 card_num, 3 card_level, 4
            // operate_amt. The SQL sort only decides the order in which detail rows reach
            // AmountStatistics; the output order follows the enumeration of its key dictionary,
            // not this sort.
            int order = sellStatisticsQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "operate_amt";
                }

                if (!sellStatisticsQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            DataTable dt = AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
            DataTable result;
            // result is the aggregated table of unnamed string columns built by AmountStatistics;
            // dt isn't used after this.
            this.AmountStatistics(dt, out result);

            // Only order 3 is re-sorted after aggregation, on the fourth column (card_level) by
            // its generated name. The aggregated columns are string-typed, so the sort compares
            // text, e.g. '10' before '2'.
            if (order == 3)
            {
                DataView dv = result.DefaultView;
                dv.Sort = result.Columns[3].ColumnName + (sellStatisticsQuery.IsAsc ? "" : " desc");
                result = dv.ToTable();
            }

            return result;
        }
        #endregion

        #region 取得充值记录
        /// <summary>
        /// 取得充值记录
        /// </summary>
        /// <param name="amountDetailQuery">充值记录查询条件</param>
        /// <returns>充值记录数据表</returns>
        public DataTable GetRechargeRecord(AmountDetailQuery amountDetailQuery)
        {
            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // Card charges and back charges only (CardCharge and BackCharge), non-error. Filters
            // follow the sell-query pattern, but here the date range comes from DateFrom and
            // DateTo and is parsed before binding.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error=0 and sell_type in (" + (int)OperateMachine.EOperateType.CardCharge
                            + "," + (int)OperateMachine.EOperateType.BackCharge + ")";

            if (amountDetailQuery.PersonNum != "")
            {
                strSql += " and person_num=@personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", amountDetailQuery.PersonNum));
            }

            if (amountDetailQuery.PersonName != "")
            {
                strSql += " and person_name=@personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", amountDetailQuery.PersonName));
            }
            //部门参数
            if (amountDetailQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", amountDetailQuery.Department));
            }

            if (amountDetailQuery.CardNum != 0)
            {
                strSql += " and card_num=@cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", amountDetailQuery.CardNum));
            }

            if (amountDetailQuery.CardLevel > 0)
            {
                strSql += " and card_level=@cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", amountDetailQuery.CardLevel));
            }

            // The amount compares personal_operate_amt, not operate_amt, with the same whitelist
            // and non-zero rule as the other amount filters.
            if (IsCompareOperator(amountDetailQuery.AmountQuery) && amountDetailQuery.Amount != 0)
            {
                strSql += " and personal_operate_amt " + amountDetailQuery.AmountQuery + " @PersonalOperateAmt";
                oleDbParameterList.Add(new OleDbParameter("@PersonalOperateAmt", amountDetailQuery.Amount));
            }

            // DateFrom and DateTo must be non-null since Trim is called on them. They are parsed
            // with Convert.ToDateTime under the current culture, so text it can't parse throws
            // FormatException here before any query runs.
            if (amountDetailQuery.DateFrom.Trim() != "" && amountDetailQuery.DateTo.Trim() != "")
            {
                strSql += " and operate_time between @dateform and @dateto";
                OleDbParameter dateFrom = new OleDbParameter("@dateform", OleDbType.DBTimeStamp);
                dateFrom.Value = Convert.ToDateTime(amountDetailQuery.DateFrom.Trim());
                OleDbParameter dateTo = new OleDbParameter("@dateto", OleDbType.DBTimeStamp);
                dateTo.Value = Convert.ToDateTime(amountDetailQuery.DateTo.Trim());
                oleDbParameterList.Add(dateFrom);
                oleDbParameterList.Add(dateTo);
            }

            // Order codes: 1 person_num, 2 card_num, 3 card_level, 4 personal_operate_amt, 5
            // operate_time; GetWithdrawalRecord uses the same codes.
            int order = amountDetailQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "personal_operate_amt";
                }
                if (order == 5)
                {
                    tmp += "operate_time";
                }
                if (!amountDetailQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            // The date parameters are last in the list because the date clause is appended after
            // all other filters.
            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
        }
        #endregion

        #region 取得取款记录
        /// <summary>
        /// 取得取款记录
        /// </summary>
        /// <param name="amountDetailQuery">取款记录条件</param>
        /// <returns>取款记录数据表</returns>
        public DataTable GetWithdrawalRecord(AmountDetailQuery amountDetailQuery)
        {
            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // Same filters and order codes as GetRechargeRecord, but for CardCancellation and
            // CashBack rows, so a change to one filter usually belongs in both. The concatenated 0
            // just renders as 'is_error = 0'.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error = " + 0 + " and sell_type in (" + (int)OperateMachine.EOperateType.CardCancellation + "," + (int)OperateMachine.EOperateType.CashBack + ")";

            if (amountDetailQuery.PersonNum != "")
            {
                strSql += " and person_num=@personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", amountDetailQuery.PersonNum));
            }

            if (amountDetailQuery.PersonName != "")
            {
                strSql += " and person_name=@personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", amountDetailQuery.PersonName));
            }
            //部门参数
            if (amountDetailQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", amountDetailQuery.Department));
            }

            if (amountDetailQuery.CardNum != 0)
            {
                strSql += " and card_num=@cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", amountDetailQuery.CardNum));
            }

            if (amountDetailQuery.CardLevel > 0)
            {
                strSql += " and card_level=@cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", amountDetailQuery.CardLevel));
            }

            // Same personal_operate_amt comparison as in GetRechargeRecord.
            if (IsCompareOperator(amountDetailQuery.AmountQuery) && amountDetailQuery.Amount != 0)
            {
                strSql += " and personal_operate_amt " + amountDetailQuery.AmountQuery + " @PersonalOperateAmt";
                oleDbParameterList.Add(new OleDbParameter("@PersonalOperateAmt", amountDetailQuery.Amount));
            }

            // Parsed with Convert.ToDateTime exactly as in GetRechargeRecord, so the same
            // FormatException rule applies.
            if (amountDetailQuery.DateFrom.Trim() != "" && amountDetailQuery.DateTo.Trim() != "")
            {
                strSql += " and operate_time between @dateform and @dateto";
                OleDbParameter dateFrom = new OleDbParameter("@dateform", OleDbType.DBTimeStamp);
                dateFrom.Value = Convert.ToDateTime(amountDetailQuery.DateFrom.Trim());
                OleDbParameter dateTo = new OleDbParameter("@dateto", OleDbType.DBTimeStamp);
                dateTo.Value = Convert.ToDateTime(amountDetailQuery.DateTo.Trim());
                oleDbParameterList.Add(dateFrom);
                oleDbParameterList.Add(dateTo);
            }

            int order = amountDetailQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "personal_operate_amt";
                }
                if (order == 5)
                {
                    tmp += "operate_time";
                }
                if (!amountDetailQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
        }
        #endregion

        #region 取得充值统计
        /// <summary>
        /// 取得充值统计
        /// </summary>
        /// <param name="amountStatisticsQuery">充值统计查询条件</param>
        /// <returns>充值统计数据表</returns>
        public DataTable GetRechargeStatistics(AmountStatisticsQuery amountStatisticsQuery)
        {
            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // Aggregates in SQL: one row per person_num, person_name, card_num and card_level,
            // with the count of charge records and the sums of personal_operate_amt and
            // giving_operate_amt. Name and level are group keys, so a person whose name or level
            // differs between records appears on separate rows.
            string strSql = "select person_num,person_name,card_num,card_level,count(*),sum(personal_operate_amt),sum(giving_operate_amt) from TC_OperateMachine where is_error=0 and sell_type in (" + (int)OperateMachine.EOperateType.CardCharge + "," + (int)OperateMachine.EOperateType.BackCharge + ")";

            if (amountStatisticsQuery.PersonNum != "")
            {
                strSql += " and person_num=@personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", amountStatisticsQuery.PersonNum));
            }

            if (amountStatisticsQuery.PersonName != "")
            {
                strSql += " and person_name=@personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", amountStatisticsQuery.PersonName));
            }
            //部门参数
            if (amountStatisticsQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", amountStatisticsQuery.Department));
            }

            if (amountStatisticsQuery.CardNum != 0)
            {
                strSql += " and card_num=@cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", amountStatisticsQuery.CardNum));
            }

            if (amountStatisticsQuery.CardLevel > 0)
            {
                strSql += " and card_level=@cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", amountStatisticsQuery.CardLevel));
            }

            // The date clause is appended before the GROUP BY below, which is required because
            // WHERE must precede GROUP BY.
            if (amountStatisticsQuery.DateFrom.Trim() != "" && amountStatisticsQuery.DateTo.Trim() != "")
            {
                strSql += " and operate_time between @dateform and @dateto";
                OleDbParameter dateFrom = new OleDbParameter("@dateform", OleDbType.DBTimeStamp);
                dateFrom.Value = Convert.ToDateTime(amountStatisticsQuery.DateFrom.Trim());
                OleDbParameter dateTo = new OleDbParameter("@dateto", OleDbType.DBTimeStamp);
                dateTo.Value = Convert.ToDateTime(amountStatisticsQuery.DateTo.Trim());
                oleDbParameterList.Add(dateFrom);
                oleDbParameterList.Add(dateTo);
            }

            // GROUP BY has to follow every WHERE clause and precede ORDER BY, so any new filter
            // must be appended above this line.
            strSql += " group by person_num,person_name,card_num,card_level";

            // Codes 4 and 5 sort by the aggregate expressions count(*) and
            // sum(personal_operate_amt), repeated in ORDER BY because the select list gives them
            // no aliases.
            int order = amountStatisticsQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "count(*)";
                }
                if (order == 5)
                {
                    tmp += "sum(personal_operate_amt)";
                }
                if (!amountStatisticsQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            // The aggregate columns come back without aliases, so their position in the select
            // list is what tells them apart.
            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
        }
        #endregion

        #region 取得取款统计
        /// <summary>
        /// 取得取款统计
        /// </summary>
        /// <param name="amountStatisticsQuery">取款统计条件</param>
        /// <returns>取款统计数据表</returns>
        public DataTable GetWithdrawalStatistics(AmountStatisticsQuery amountStatisticsQuery)
        {
            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            // Same grouping as GetRechargeStatistics, for CardCancellation and CashBack rows, with
            // the month and additional subsidy sums placed between the personal and giving sums;
            // since none of the aggregates are aliased, the column positions here define the
            // result layout.
            string strSql = "select person_num,person_name,card_num,card_level,count(*),sum(personal_operate_amt),sum(month_subsidy_operate_amt),sum(add_subsidy_operate_amt),sum(giving_operate_amt) from TC_OperateMachine where is_error=0 and sell_type in (" + (int)OperateMachine.EOperateType.CardCancellation + "," + (int)OperateMachine.EOperateType.CashBack + ")";

            if (amountStatisticsQuery.PersonNum != "")
            {
                strSql += " and person_num=@personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", amountStatisticsQuery.PersonNum));
            }

            if (amountStatisticsQuery.PersonName != "")
            {
                strSql += " and person_name=@personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", amountStatisticsQuery.PersonName));
            }
            //部门参数
            if (amountStatisticsQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", amountStatisticsQuery.Department));
            }

            if (amountStatisticsQuery.CardNum != 0)
            {
                strSql += " and card_num=@cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", amountStatisticsQuery.CardNum));
            }

            if (amountStatisticsQuery.CardLevel > 0)
            {
                strSql += " and card_level=@cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", amountStatisticsQuery.CardLevel));
            }

            if (amountStatisticsQuery.DateFrom.Trim() != "" && amountStatisticsQuery.DateTo.Trim() != "")
            {
                strSql += " and operate_time between @dateform and @dateto";
                OleDbParameter dateFrom = new OleDbParameter("@dateform", OleDbType.DBTimeStamp);
                dateFrom.Value = Convert.ToDateTime(amountStatisticsQuery.DateFrom.Trim());
                OleDbParameter dateTo = new OleDbParameter("@dateto", OleDbType.DBTimeStamp);
                dateTo.Value = Convert.ToDateTime(amountStatisticsQuery.DateTo.Trim());
                oleDbParameterList.Add(dateFrom);
                oleDbParameterList.Add(dateTo);
            }

            // Same GROUP BY placement rule as in GetRechargeStatistics.
            strSql += " group by person_num,person_name,card_num,card_level";

            // Order codes match GetRechargeStatistics; the subsidy and giving sums can't be chosen
            // as sort keys.
            int order = amountStatisticsQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "count(*)";
                }
                if (order == 5)
                {
                    tmp += "sum(personal_operate_amt)";
                }
                if (!amountStatisticsQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());

        }
        #endregion

        #region 取得所有消费记录（记录查询）
        /// <summary>
        /// 取得所有消费记录（记录查询）
        /// </summary>
        /// <param name="operateMachineAllQuery">操作记录查询条件</param>
        /// <returns>操作记录数据表</returns>
        public DataTable GetAllData(OperateMachineAllQuery operateMachineAllQuery)
        {
            // Record search over all non-error records; unlike GetSellData, SellType 所有 adds no
            // sell_type list, so every transaction type is returned.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error=0";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            if (operateMachineAllQuery.FromTime != "" && operateMachineAllQuery.ToTime != "")
            {
                strSql += " and operate_time between @form and @to";
                OleDbParameter fromTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                fromTime.Value = operateMachineAllQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = operateMachineAllQuery.ToTime;
                oleDbParameterList.Add(fromTime);
                oleDbParameterList.Add(toTime);
            }

            if (operateMachineAllQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", operateMachineAllQuery.PersonNum));
            }

            if (operateMachineAllQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", operateMachineAllQuery.PersonName));
            }
            //部门参数
            if (operateMachineAllQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", operateMachineAllQuery.Department));
            }
            if (operateMachineAllQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", operateMachineAllQuery.CardNum));
            }

            if (operateMachineAllQuery.CardLevel > 0)
            {
                strSql += " and card_level = @cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", operateMachineAllQuery.CardLevel));
            }

            // MachineNum uses != 0 here, matching GetSellData.
            if (operateMachineAllQuery.MachineNum != 0)
            {
                strSql += " and machine_num = @machinenum";
                oleDbParameterList.Add(new OleDbParameter("@machinenum", operateMachineAllQuery.MachineNum));
            }

            // Compares personal_operate_amt, while GetSellData compares operate_amt against the
            // same kind of Money field.
            if (IsCompareOperator(operateMachineAllQuery.MoneyQuery) && operateMachineAllQuery.Money != 0)
            {
                strSql += " and personal_operate_amt" + operateMachineAllQuery.MoneyQuery + "@PersonalOperateAmt";
                oleDbParameterList.Add(new OleDbParameter("@PersonalOperateAmt", operateMachineAllQuery.Money));
            }

            if (operateMachineAllQuery.SellMode != 0)
            {
                strSql += " and sell_mode=@sellmode";
                oleDbParameterList.Add(new OleDbParameter("@sellmode", operateMachineAllQuery.SellMode));
            }

            if (operateMachineAllQuery.SellType != "所有")
            {
                strSql += " and sell_type=@selltype";
                oleDbParameterList.Add(new OleDbParameter("@selltype", OperateMachine.typeStringToInt(operateMachineAllQuery.SellType)));
            }

            // Order codes are the same as GetSellData: 1 operate_time through 6 operate_amt.
            int order = operateMachineAllQuery.Order;
            // The use_count tiebreak is added only when an order is chosen. " desc" then applies
            // to both the main column and use_count.
            string tmp = " order by ";
            if (order > 0)
            {
                if (order == 1)
                {
                    tmp += "operate_time";
                }
                if (order == 2)
                {
                    tmp += "person_num";
                }
                if (order == 3)
                {
                    tmp += "card_num";
                }
                if (order == 4)
                {
                    tmp += "card_level";
                }
                if (order == 5)
                {
                    tmp += "machine_num";
                }
                if (order == 6)
                {
                    tmp += "operate_amt";
                }
                // Example: order 1 with IsAsc false yields ' order by operate_time desc,use_count
                // desc'; with IsAsc true it yields ' order by operate_time,use_count'.
                tmp += (operateMachineAllQuery.IsAsc ? "" : " desc") + ",use_count";
                if (!operateMachineAllQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }
            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());

        }
        #endregion

        #region 取得所有消费统计
        /// <summary>
        /// 取得所有消费统计
        /// </summary>
        /// <param name="operateMachineStatisticsQuery">操作记录统计查询条件</param>
        /// <returns>操作记录统计数据表</returns>
        public DataTable GetAllStatistics(OperateMachineStatisticsQuery operateMachineStatisticsQuery)
        {
            // Same flow as GetSellStatistics but with no sell_type restriction, so every non-error
            // record reaches AmountStatistics; types in neither of its lists are counted but add
            // nothing to the sums.
            string strSql = "select " + base_column + " from TC_OperateMachine where is_error=0";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            if (operateMachineStatisticsQuery.FromTime != "" && operateMachineStatisticsQuery.ToTime != "")
            {
                strSql += " and operate_time between @form and @to";
                OleDbParameter fromTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                fromTime.Value = operateMachineStatisticsQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = operateMachineStatisticsQuery.ToTime;
                oleDbParameterList.Add(fromTime);
                oleDbParameterList.Add(toTime);
            }

            if (operateMachineStatisticsQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", operateMachineStatisticsQuery.PersonNum));
            }

            if (operateMachineStatisticsQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", operateMachineStatisticsQuery.PersonName));
            }
            //部门参数
            if (operateMachineStatisticsQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", operateMachineStatisticsQuery.Department));
            }

            if (operateMachineStatisticsQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", operateMachineStatisticsQuery.CardNum));
            }

            if (operateMachineStatisticsQuery.CardLevel > 0)
            {
                strSql += " and card_level = @cardlevel";
                oleDbParameterList.Add(new OleDbParameter("@cardlevel", operateMachineStatisticsQuery.CardLevel));
            }

            if (operateMachineStatisticsQuery.SellMode != 0)
            {
                strSql += " and sell_mode=@sellmode";
                oleDbParameterList.Add(new OleDbParameter("@sellmode", operateMachineStatisticsQuery.SellMode));
            }

            // Order codes match GetSellStatistics: 1 person_num, 2 card_num, 3 card_level, 4
            // operate_amt.
            int order = operateMachineStatisticsQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "person_num";
                }
                if (order == 2)
                {
                    tmp += "card_num";
                }
                if (order == 3)
                {
                    tmp += "card_level";
                }
                if (order == 4)
                {
                    tmp += "operate_amt";
                }
                if (!operateMachineStatisticsQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            DataTable dt = AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
            DataTable result;
            this.AmountStatistics(dt, out result);

            // Same text re-sort of the card_level column as in GetSellStatistics.
            if (order == 3)
            {
                DataView dv = result.DefaultView;
                dv.Sort = result.Columns[3].ColumnName + (operateMachineStatisticsQuery.IsAsc ? "" : " desc");
                result = dv.ToTable();
            }
            return result;
        }
        #endregion

        #region 查找已使用的补助额
        /// <summary>
        /// 查找已使用的补助额
        /// </summary>
        /// <param name="subsidyStatisticsQuery">补助统计查询条件</param>
        /// <returns>补助数据字典</returns>
        public Dictionary<string, decimal> GetUseSubsidyAmt(SubsidyStatisticsQuery subsidyStatisticsQuery)
        {
            Dictionary<string, decimal> dic = new Dictionary<string, decimal>();
            // Pulls every non-error record whose month plus additional subsidy amount is positive,
            // limited to the listed types, one row per record, and nets the amounts per person in
            // C# below.
            string strSql = "select person_num,sell_type,month_subsidy_operate_amt+add_subsidy_operate_amt as subsidy_operate_amt from TC_OperateMachine where is_error=0" +
                " and month_subsidy_operate_amt+add_subsidy_operate_amt >0 and sell_type in(" +
                 (int)OperateMachine.EOperateType.DateCharge + "," +
                 (int)OperateMachine.EOperateType.SubsidyRevision + "," +
                 (int)OperateMachine.EOperateType.DinnerCharge + "," +
                 (int)OperateMachine.EOperateType.FillCharge + "," +
                 (int)OperateMachine.EOperateType.FillChargeW + "," +
                 (int)OperateMachine.EOperateType.FillChargeA +
                ")";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            if (subsidyStatisticsQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", subsidyStatisticsQuery.PersonNum));
            }

            if (subsidyStatisticsQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", subsidyStatisticsQuery.PersonName));
            }
            //部门参数
            if (subsidyStatisticsQuery.Department != "")
            {
                strSql += " and department=@department";
                oleDbParameterList.Add(new OleDbParameter("@department", subsidyStatisticsQuery.Department));
            }

            if (subsidyStatisticsQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", subsidyStatisticsQuery.CardNum));
            }
            // No date or card-level filter exists here, so the totals cover every matching record
            // in the table.
            DataTable dt = AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    // row[0] is person_num, the first selected column; the first time a person is
                    // seen, their total starts at 0.
                    string personNum = row[0].ToString();
                    if (!dic.ContainsKey(personNum))
	                {
                        dic[personNum] = 0;
	                }
                    decimal tmp = dic[personNum];
                    
                    int sellType =Convert.ToInt32(row["sell_type"]);
                    decimal tmpSub = Convert.ToDecimal(row["subsidy_operate_amt"]);
                    // DateCharge, SubsidyRevision and FillChargeA add to the total, while
                    // DinnerCharge, FillCharge and FillChargeW subtract. Example: a DateCharge
                    // with 5.00 subsidy and a DinnerCharge with 3.00 subsidy leave 2.00 for that
                    // person.
                    if (sellType == (int)OperateMachine.EOperateType.DateCharge || sellType == (int)OperateMachine.EOperateType.SubsidyRevision || sellType == (int)OperateMachine.EOperateType.FillChargeA)
                    {
                        tmp += tmpSub;
                    }
                    else
                    {
                        tmp -= tmpSub;
                    }
                    dic[personNum] = tmp;
                }
            }

            // People with no qualifying rows are absent from the dictionary rather than mapped to
            // 0, so lookups need ContainsKey or TryGetValue.
            return dic;
        }
        #endregion

        #region 取得异常消费查询结果
        /// <summary>
        /// 取得异常消费查询结果
        /// </summary>
        /// <param name="errorRecordQuery">异常记录查询条件</param>
        /// <returns>异常记录数据表</returns>
        public DataTable GetErrorSellRecord(ErrorRecordQuery errorRecordQuery)
        {
            // Error records only (is_error=1), with the error columns, so is_solve and solveTime
            // are in the result.
            string strSql = "select " + error_record_column + " from TC_OperateMachine where is_error=1";

            List<OleDbParameter> oleDbParameterList = new List<OleDbParameter>();

            if (errorRecordQuery.FromTime != "" && errorRecordQuery.ToTime != "")
            {
                strSql += " and operate_time between @form and @to";
                OleDbParameter fromTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                fromTime.Value = errorRecordQuery.FromTime;
                OleDbParameter toTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                toTime.Value = errorRecordQuery.ToTime;
                oleDbParameterList.Add(fromTime);
                oleDbParameterList.Add(toTime);
            }

            if (errorRecordQuery.PersonNum != "")
            {
                strSql += " and person_num = @personnum";
                oleDbParameterList.Add(new OleDbParameter("@personnum", errorRecordQuery.PersonNum));
            }

            if (errorRecordQuery.PersonName != "")
            {
                strSql += " and person_name = @personname";
                oleDbParameterList.Add(new OleDbParameter("@personname", errorRecordQuery.PersonName));
            }

            if (errorRecordQuery.CardNum != 0)
            {
                strSql += " and card_num = @cardnum";
                oleDbParameterList.Add(new OleDbParameter("@cardnum", errorRecordQuery.CardNum));
            }

            if (errorRecordQuery.CardLevel > 0)
            {
                strSql += " and card_level = @cardleve";
                oleDbParameterList.Add(new OleDbParameter("@cardleve", errorRecordQuery.CardLevel));
            }

            // MachineNum and SellMode use > 0 here, while the sell queries use != 0, so a negative
            // value adds no filter.
            if (errorRecordQuery.MachineNum > 0)
            {
                strSql += " and machine_num = @machinenum";
                oleDbParameterList.Add(new OleDbParameter("@machinenum", errorRecordQuery.MachineNum));
            }

            // Status filters is_solve by equality only when above 0, so Status 0 returns both
            // solved and unsolved records.
            if (errorRecordQuery.Status > 0)
            {
                strSql += " and is_solve = @issolve";
                oleDbParameterList.Add(new OleDbParameter("@issolve", errorRecordQuery.Status));
            }
            // Compares operate_amt, as GetSellData does.
            if (IsCompareOperator(errorRecordQuery.MoneyQuery) && errorRecordQuery.Money != 0)
            {
                strSql += " and operate_amt" + errorRecordQuery.MoneyQuery + "@operateamt";
                oleDbParameterList.Add(new OleDbParameter("@operateamt", errorRecordQuery.Money));
            }

            if (errorRecordQuery.SellMode > 0)
            {
                strSql += " and sell_mode=@sellmode";
                oleDbParameterList.Add(new OleDbParameter("@sellmode", errorRecordQuery.SellMode));
            }

            if (errorRecordQuery.SellType != "所有")
            {
                strSql += " and sell_type=@selltype";
                oleDbParameterList.Add(new OleDbParameter("@selltype", OperateMachine.typeStringToInt(errorRecordQuery.SellType)));
            }
            else
            {
                // With 所有 the default type list differs from the sell queries: DateCharge,
                // DinnerCharge, BackCharge, CashBack and ODinnerCharge.
                strSql += " and sell_type in (" + (int)OperateMachine.EOperateType.DateCharge + "," + (int)OperateMachine.EOperateType.DinnerCharge + "," + (int)OperateMachine.EOperateType.BackCharge + "," + (int)OperateMachine.EOperateType.CashBack + "," + (int)OperateMachine.EOperateType.ODinnerCharge + ")";
            }

            // Order codes are the same as GetSellData: 1 operate_time through 6 operate_amt.
            int order = errorRecordQuery.Order;
            if (order > 0)
            {
                string tmp = " order by ";
                if (order == 1)
                {
                    tmp += "operate_time";
                }
                if (order == 2)
                {
                    tmp += "person_num";
                }
                if (order == 3)
                {
                    tmp += "card_num";
                }
                if (order == 4)
                {
                    tmp += "card_level";
                }
                if (order == 5)
                {
                    tmp += "machine_num";
                }
                if (order == 6)
                {
                    tmp += "operate_amt";
                }
                if (!errorRecordQuery.IsAsc)
                {
                    tmp += " desc";
                }
                strSql += tmp;
            }

            return AccessHelper.ExecuteDataTable(strSql, oleDbParameterList.ToArray());
        }
        #endregion

        #region 统计消费记录
        /// <summary>
        /// 统计消费记录
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="dbt">统计结果</param>
        private void AmountStatistics(DataTable dt, out DataTable dbt)
        {
            // Builds the summary from detail rows: one output row per distinct person_num and
            // sell_mode pair, with a record count and six running amount totals. Columns are
            // created with generated names and no data type set, so they are string columns, and
            // each row is filled in this order: person_num, person_name, card_num, card_level,
            // count, sell_mode, operate_amt, personal_operate_amt, combined subsidy,
            // giving_operate_amt, discount_giving_amt.
            dbt = new DataTable();

            for (int i = 0; i < 12; i++)
            {
                DataColumn dataColumn = new DataColumn();
                dbt.Columns.Add(dataColumn);
            }

            Dictionary<string, int> countDic = new Dictionary<string, int>();
            Dictionary<string, decimal[]> amtDic = new Dictionary<string, decimal[]>();
            // The whole person table is loaded on every call and keyed by person_num so Rows.Find
            // below can look up each key.
            PersonDAL personDAL = new PersonDAL();
            DataTable personDT = personDAL.GetAllDataTable();
            personDT.PrimaryKey = new DataColumn[] { personDT.Columns["person_num"] };
            // With an empty detail table the output keeps its columns and has no rows.
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    // The key is person_num + '_' + sell_mode, with a blank sell_mode written as
                    // '0'. Example: person P01 with sell_mode 2 gives 'P01_2'; the key is split on
                    // '_' again below to recover both parts.
                    string key = row["person_num"].ToString() + "_" + (BlankUtils.StringNotBlank(row["sell_mode"]) ? row["sell_mode"].ToString() : "0");
                    if (!countDic.ContainsKey(key))
                    {
                        countDic.Add(key, 0);
                    }

                    if (!amtDic.ContainsKey(key))
                    {
                        // Slots: 0 operate_amt, 1 personal_operate_amt, 2 month subsidy, 3
                        // additional subsidy, 4 giving, 5 discount giving.
                        amtDic.Add(key, new decimal[6]);
                    }

                    int count = countDic[key];
                    decimal[] amt = amtDic[key];

                    int sellType = Convert.ToInt32(row["sell_type"].ToString());
                    // Types in this list subtract their amounts and types in the second list add
                    // them. The amount cells must hold values, since Convert.ToDecimal on DBNull
                    // throws InvalidCastException.
                    if (sellType == (int)OperateMachine.EOperateType.DateCharge || sellType == (int)OperateMachine.EOperateType.CardCancellation || sellType == (int)OperateMachine.EOperateType.SubsidyRevision || sellType == (int)OperateMachine.EOperateType.CashBack || sellType == (int)OperateMachine.EOperateType.Refund || sellType == (int)OperateMachine.EOperateType.FillChargeA)
                    {
                        amt[0] -= Convert.ToDecimal(row["operate_amt"]);
                        amt[1] -= Convert.ToDecimal(row["personal_operate_amt"]);
                        amt[2] -= Convert.ToDecimal(row["month_subsidy_operate_amt"]);
                        amt[3] -= Convert.ToDecimal(row["add_subsidy_operate_amt"]);
                        amt[4] -= Convert.ToDecimal(row["giving_operate_amt"]);
                        amt[5] -= Convert.ToDecimal(row["discount_giving_amt"]);
                    }
                    else
                    {
                        if (sellType == (int)OperateMachine.EOperateType.ODinnerCharge || sellType == (int)OperateMachine.EOperateType.CardCharge || sellType == (int)OperateMachine.EOperateType.BackCharge || sellType == (int)OperateMachine.EOperateType.GivingCharge || sellType == (int)OperateMachine.EOperateType.FillCharge || sellType == (int)OperateMachine.EOperateType.FillChargeW)
                        {
                            // Example for one key: a CardCharge of 100.00 followed by a DateCharge
                            // of 12.50 leaves amt[0] at 87.50 and the count at 2.
                            amt[0] += Convert.ToDecimal(row["operate_amt"]);
                            amt[1] += Convert.ToDecimal(row["personal_operate_amt"]);
                            amt[2] += Convert.ToDecimal(row["month_subsidy_operate_amt"]);
                            amt[3] += Convert.ToDecimal(row["add_subsidy_operate_amt"]);
                            amt[4] += Convert.ToDecimal(row["giving_operate_amt"]);
                            amt[5] += Convert.ToDecimal(row["discount_giving_amt"]);
                        }
                    }
                    // The count rises for every row, even for sell types in neither list above.
                    countDic[key] = count + 1;
                    amtDic[key] = amt;
                }

                foreach (string key in countDic.Keys)
                {
                    string[] s = key.Split('_');
                    // Keys whose person_num has no row in the person table are skipped, so their
                    // records don't appear in the statistics. Name, card number and card level are
                    // taken from the person table, not from the transaction records.
                    DataRow dr = personDT.Rows.Find(s[0]);
                    if (dr == null)
	                {
                        continue;
	                }

                    decimal[] amt = amtDic[key];
                    // Amounts are formatted with {0:N}, two decimals with group separators in the
                    // current culture, e.g. 1234.5 becomes '1,234.50' under an en-US culture;
                    // month and additional subsidy are added into one column.
                    dbt.Rows.Add(dr["person_num"], dr["person_name"], dr["card_num"], dr["card_level"], countDic[key], s[1], string.Format("{0:N}", amt[0]), string.Format("{0:N}", amt[1]), string.Format("{0:N}", Convert.ToDecimal(amt[2]) + Convert.ToDecimal(amt[3])), string.Format("{0:N}", amt[4]), string.Format("{0:N}", amt[5]));
                }
            }
        }
        #endregion

        #region 取得完整的操作记录
        /// <summary>
        /// 取得完整的操作记录
        /// </summary>
        /// <returns>操作记录数据表</returns>
        public DataTable GetAllDataTable()
        {
            // Returns every row in the table, error and refunded records included, with no ORDER
            // BY; null is passed as the parameter argument.
            string strSql = "select " + base_column + " from TC_OperateMachine";
            return AccessHelper.ExecuteDataTable(strSql, null);
        }
        #endregion

    }
}
