/*
 * Reads and writes subsidy records in the TC_Subsidy table through AccessHelper. Inserts and
 * updates pass the optional transaction given to the constructor, while every query runs without
 * it. Queries that return entities select base_column, which formats dates as text, so
 * DataRowToModel reads dates as strings. The query and statistics methods join TC_Person on
 * person_num and add one SQL condition and one OleDb parameter for each filled-in filter. The
 * parameters are bound by position, so each one is added in the same order as its placeholder in
 * the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class SubsidyDAL
    {
        /// <summary>
        /// Column list shared by the entity queries. Dates and times come back as formatted
        /// strings, for example a subsidy_date of 'yyyy-MM-dd' form.
        /// </summary>
        static readonly string base_column = "ID,person_num,format(subsidy_date,'yyyy-MM-dd') as subsidy_date,subsidy_type,subsidy_amt,is_obtain,format(obtain_time,'yyyy-MM-dd HH:mm:ss') as obtain_time,format(publish_time,'yyyy-MM-dd HH:mm:ss') as publish_time";
        /// <summary>
        /// The only comparison operators that GetDataByQuery will splice into its SQL text for the
        /// amount filter.
        /// </summary>
        static readonly string[] amount_operators = { "=", "<>", ">", ">=", "<", "<=" };
        /// <summary>
        /// Transaction passed to every write. The no-argument constructor leaves it null, and it is
        /// handed on to AccessHelper as it is.
        /// </summary>
        private OleDbTransaction tran;

        public SubsidyDAL()
        {
        }
        public SubsidyDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }
        /// <summary>
        /// Inserts a new subsidy with is_obtain set to 0 and publish_time set to the database's
        /// now(), so the caller supplies only four values. The parameter order must match the order
        /// of the placeholders in the SQL.
        /// </summary>
        public int Add(Subsidy subsidy)
        {
            string sql = "insert into TC_Subsidy(person_num,subsidy_date,subsidy_type,subsidy_amt,is_obtain,publish_time) values (@person_num,@subsidy_date,@subsidy_type,@subsidy_amt,0,now())";
            // The date is bound with an explicit DBDate type because SubsidyDate is held as a
            // string.
            OleDbParameter oleSubsideDate = new OleDbParameter("@subsidy_date", OleDbType.DBDate);
            oleSubsideDate.Value = subsidy.SubsidyDate;
            return AccessHelper.ExecuteNonQuery(this.tran,sql,
                new OleDbParameter("@person_num",subsidy.PersonNum),
                oleSubsideDate,
                new OleDbParameter("@subsidy_type",subsidy.SubsidyType),
                new OleDbParameter("@subsidy_amt",subsidy.SubsidyAmt)
                );
        }
        /// <summary>
        /// Changes only the type, amount and publish time of the row with the given ID. Person,
        /// date and obtain state stay as they are.
        /// </summary>
        public int Update(Subsidy subsidy)
        {
            string sql = "update TC_Subsidy set subsidy_type=@subsidy_type,subsidy_amt=@subsidy_amt,publish_time=@publish_time where ID=@ID";
            OleDbParameter oleDate = new OleDbParameter("@publish_time", OleDbType.DBTimeStamp);
            oleDate.Value = subsidy.PublishTime;

            return AccessHelper.ExecuteNonQuery(this.tran, sql,
                new OleDbParameter("@subsidy_type", subsidy.SubsidyType),
                new OleDbParameter("@subsidy_amt", subsidy.SubsidyAmt),
                oleDate,
                new OleDbParameter("@ID", subsidy.ID)
                );
        }
        /// <summary>
        /// 领取补贴
        /// </summary>
        /// <param name="subsidyDate"></param>
        /// <param name="personNum"></param>
        /// <param name="obtainTime"></param>
        /// <returns></returns>
        public int Obtain(string subsidyDate,string personNum,string obtainTime)
        {
            // Marks as obtained every row of that person on that exact date, not a single ID, and
            // returns how many rows were changed.
            string sql = "update TC_Subsidy set is_obtain=1,obtain_time=@obtain_time where subsidy_date=@subsidy_date and person_num=@person_num";
            OleDbParameter oleSubsideDate = new OleDbParameter("@subsidy_date", OleDbType.DBDate);
            oleSubsideDate.Value = subsidyDate;
            OleDbParameter oleObtainTime = new OleDbParameter("@obtain_time", OleDbType.DBTimeStamp);
            oleObtainTime.Value = obtainTime;
            // The obtain time is added first because @obtain_time comes before the WHERE
            // placeholders in the SQL.
            return AccessHelper.ExecuteNonQuery(this.tran, sql,
                oleObtainTime,
                oleSubsideDate,
                new OleDbParameter("@person_num",personNum)
                );
        }
        public int Delete(int id)
        {
            string sql = "delete from TC_Subsidy where ID=@ID";
            return AccessHelper.ExecuteNonQuery(this.tran,sql,
                new OleDbParameter("@ID",id)
                );
        }
        /// <summary>
        /// 转换成补助模型
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Subsidy DataRowToModel(DataRow row)
        {
            // With a null row this returns a Subsidy left at its defaults. For string fields a
            // blank column becomes "", while blank numeric columns keep their default values.
            Subsidy subsidy = new Subsidy();
            if(row!=null)
            {
                if(BlankUtils.StringNotBlank(row["ID"]))
                {
                    subsidy.ID = Convert.ToInt32(row["ID"]);
                }
                if(BlankUtils.StringNotBlank(row["person_num"]))
                {
                    subsidy.PersonNum = row["person_num"].ToString();
                }
                else
                {
                    subsidy.PersonNum = "";
                }
                if (BlankUtils.StringNotBlank(row["subsidy_date"]))
                {
                    subsidy.SubsidyDate = row["subsidy_date"].ToString();
                }
                if (BlankUtils.StringNotBlank(row["subsidy_type"]))
                {
                    subsidy.SubsidyType= Convert.ToInt32(row["subsidy_type"]);
                }
                if (BlankUtils.StringNotBlank(row["subsidy_amt"]))
                {
                    subsidy.SubsidyAmt = Convert.ToDecimal(row["subsidy_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["is_obtain"]))
                {
                    subsidy.IsObtain= Convert.ToInt32(row["is_obtain"]);
                }
                if (BlankUtils.StringNotBlank(row["obtain_time"]))
                {
                    subsidy.ObtainTime = row["obtain_time"].ToString();
                }
                else
                {
                    subsidy.ObtainTime = "";
                }
                if (BlankUtils.StringNotBlank(row["publish_time"]))
                {
                    subsidy.PublishTime = row["publish_time"].ToString();
                }
                else
                {
                    subsidy.PublishTime = "";
                }

            }
            return subsidy;
        }
        /// <summary>
        /// 获取补助详情
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public object[] GetModel(int id)
        {
            // Returns the joined person and subsidy values of the first matching row as a raw
            // array, in SELECT column order, or null when no row matches.
            object[] objs = null;
            string sql = "select p.person_num,p.person_name,p.department,p.card_num,p.card_level,p.status,format(s.subsidy_date,'yyyy-Mm-dd') as subsidy_date,s.subsidy_type,s.subsidy_amt,format(s.publish_time,'yyyy-MM-dd HH:mm:ss') as publish_time from TC_Subsidy s left join TC_Person p on s.person_num=p.person_num where s.ID=@ID";
            DataTable dt=AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@ID",id)
                );
            if(BlankUtils.DataTableNotBlank(dt))
            {
                objs = dt.Rows[0].ItemArray;
            }
            return objs;
        }
        /// <summary>
        /// 获取补助状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public object[] GetSubsideStat(int id)
        {
            // The array holds a single element, the is_obtain value, or the method returns null
            // when the ID is not found.
            object[] objs = null;
            string sql = "select is_obtain from TC_Subsidy where ID=@ID";
            DataTable dt = AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@ID", id)
                );
            if (BlankUtils.DataTableNotBlank(dt))
            {
                objs = dt.Rows[0].ItemArray;
            }
            return objs;
        }

        /// <summary>
        /// 根据补助日期获取补助
        /// </summary>
        /// <param name="subsidyDate"></param>
        /// <returns></returns>
        public DataTable GetDataBySubsidyDate(string subsidyDate, List<string> personNumList)
        {
            // Builds one numbered placeholder for each person number. For example, two numbers
            // give "@personnum0,@personnum1" after the trailing comma is trimmed.
            string temp = "";
            List<OleDbParameter> ols = new List<OleDbParameter>();
            OleDbParameter oleSubsidyDate = new OleDbParameter("@subsidy_date", OleDbType.DBDate);
            oleSubsidyDate.Value = subsidyDate;
            ols.Add(oleSubsidyDate);
            int index = 0;
            foreach (string personNum in personNumList)
            {
                temp = temp + "@personnum" + index + ",";
                ols.Add(new OleDbParameter("@personnum" + index, personNum));
                index++;
            }
            temp = temp.Trim(new char[] { ',' });
            // Rows dated on or after subsidyDate are included, for the listed people only.
            string sql = "select " + base_column + " from TC_Subsidy where subsidy_date>=@subsidy_date and person_num in (" + temp + ")";
            return AccessHelper.ExecuteDataTable(sql, ols.ToArray());
        }

        /// <summary>
        /// 补助详情查询
        /// </summary>
        /// <param name="subsidyDetailQuery"></param>
        /// <returns></returns>
        public DataTable GetDataByQuery(SubsidyDetailQuery subsidyDetailQuery)
        {
            // "where 1=1" lets every optional filter below be appended with a plain " and ...".
            string sql = "select p.person_num,p.person_name,p.card_num,p.card_level,p.status,format(s.subsidy_date,'yyyy-MM-dd') as subsidy_date,s.subsidy_type,s.subsidy_amt,s.is_obtain,format(s.publish_time,'yyyy-MM-dd HH:mm:ss') as publish_time,format(s.obtain_time,'yyyy-MM-dd HH:mm:ss') as obtain_time,s.id from TC_Subsidy s left join TC_Person p on s.person_num=p.person_num where 1=1";
            List<OleDbParameter> ols=new List<OleDbParameter>();
            //日期范围
            if(subsidyDetailQuery.PublishFrom!=""&&subsidyDetailQuery.PublishTo!="")
            {
                sql = sql + " and s.publish_time between @form and @to";
                OleDbParameter olformTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                olformTime.Value = subsidyDetailQuery.PublishFrom;
                OleDbParameter oltoTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                oltoTime.Value = subsidyDetailQuery.PublishTo;
                ols.Add(olformTime);
                ols.Add(oltoTime);
            }
            // When both the publish range and the obtain range are filled in, each adds its own
            // pair of positional parameters in the order the conditions appear.
            if (subsidyDetailQuery.ObtainFrom != "" && subsidyDetailQuery.ObtainTo != "")
            {
                sql = sql + " and s.obtain_time between @form and @to";
                OleDbParameter olformTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                olformTime.Value = subsidyDetailQuery.ObtainFrom;
                OleDbParameter oltoTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                oltoTime.Value = subsidyDetailQuery.ObtainTo;
                ols.Add(olformTime);
                ols.Add(oltoTime);
            }
            //工编
            if (subsidyDetailQuery.PersonNum!="")
            {
                sql = sql + " and p.person_num = @personnum";
                ols.Add(new OleDbParameter("@personnum",subsidyDetailQuery.PersonNum));
            }
            //姓名
            if (subsidyDetailQuery.PersonName != "")
            {
                sql = sql + " and p.person_name = @personname";
                ols.Add(new OleDbParameter("@personname", subsidyDetailQuery.PersonName));
            }
            if(subsidyDetailQuery.Department!="")
            {
                sql = sql + " and p.department=@department";
                ols.Add(new OleDbParameter("@department",subsidyDetailQuery.Department));
            }
            //卡号
            if (subsidyDetailQuery.CardNum!=0)
            {
                sql = sql + " and p.card_num = @cardnum";
                ols.Add(new OleDbParameter("@cardnum", subsidyDetailQuery.CardNum));
            }
            //卡级别
            if (subsidyDetailQuery.CardLevel>0)
            {
                sql = sql + " and p.card_level = @cardlevel";
                ols.Add(new OleDbParameter("@cardlevel", subsidyDetailQuery.CardLevel));
            }
            //补助状态
            if (subsidyDetailQuery.Status>=0)
            {
                sql = sql + " and s.is_obtain = @isobtain";
                ols.Add(new OleDbParameter("@isobtain", subsidyDetailQuery.Status));
            }
            //补助类型
            if (subsidyDetailQuery.Type > 0)
            {
                sql = sql + " and s.subsidy_type = @subsidytype";
                ols.Add(new OleDbParameter("@subsidytype", subsidyDetailQuery.Type));
            }
            //金额
            if (subsidyDetailQuery.AmountQuery!=""&&subsidyDetailQuery.Amount!=0&&amount_operators.Contains((subsidyDetailQuery.AmountQuery ?? "").Trim()))
            {
                sql = sql + " and s.subsidy_amt"+subsidyDetailQuery.AmountQuery+"@subsidyamt";
                ols.Add(new OleDbParameter("@subsidyamt", subsidyDetailQuery.Amount));
            }

            // Order values 1 to 5 pick the sort column: person number, card number, card level,
            // publish time or obtain time. IsAsc false adds " desc".
            int order = subsidyDetailQuery.Order;
            if (order > 0)
            {
                string orderSql = " order by ";
                if (order == 1)
                {
                    orderSql = orderSql + "p.person_num";
                }
                if (order == 2)
                {
                    orderSql = orderSql + "p.card_num";
                }
                if (order == 3)
                {
                    orderSql = orderSql + "p.card_level";
                }
                if (order == 4)
                {
                    orderSql = orderSql + "s.publish_time";
                }
                if (order == 5)
                {
                    orderSql = orderSql + "s.obtain_time";
                }
                if (!subsidyDetailQuery.IsAsc)
                {
                    orderSql = orderSql + " desc";
                }
                sql = sql + orderSql;
            }
            return AccessHelper.ExecuteDataTable(sql, ols.ToArray());
        }

        /// <summary>
        /// 补助统计查询
        /// </summary>
        /// <param name="subsidyStatisticsQuery"></param>
        /// <returns></returns>
        public DataTable GetStatisticsByQuery(SubsidyStatisticsQuery subsidyStatisticsQuery)
        {
            //表头
            DataTable dtResult = new DataTable();
            // The result has nine unnamed columns, filled in this order: person number, name, card
            // number, card level, status, total amount, unobtained amount, obtained amount and
            // usable amount.
            for(int i =0;i<9;i++)
            {
                DataColumn column = new DataColumn();
                dtResult.Columns.Add(column);
            }
            //补助信息
            string sql = "select p.person_num,p.person_name,p.card_num,p.card_level,p.status,s.subsidy_amt,s.subsidy_type,s.is_obtain,format(s.subsidy_date,'yyyy-MM-dd') as subsidy_date from TC_Subsidy s left join TC_Person p on s.person_num=p.person_num where 1=1";
            List<OleDbParameter> ols = new List<OleDbParameter>();
            //日期范围
            if (subsidyStatisticsQuery.DateFrom != "" && subsidyStatisticsQuery.DateTo != "")
            {
                sql = sql + " and s.publish_time between @form and @to";
                OleDbParameter olformTime = new OleDbParameter("@from", OleDbType.DBTimeStamp);
                olformTime.Value = subsidyStatisticsQuery.DateFrom;
                OleDbParameter oltoTime = new OleDbParameter("@to", OleDbType.DBTimeStamp);
                oltoTime.Value = subsidyStatisticsQuery.DateTo;
                ols.Add(olformTime);
                ols.Add(oltoTime);
            }
            //工编
            if (subsidyStatisticsQuery.PersonNum != "")
            {
                sql = sql + " and p.person_num = @personnum";
                ols.Add(new OleDbParameter("@personnum", subsidyStatisticsQuery.PersonNum));
            }
            //姓名
            if (subsidyStatisticsQuery.PersonName != "")
            {
                sql = sql + " and p.person_name = @personname";
                ols.Add(new OleDbParameter("@personname", subsidyStatisticsQuery.PersonName));
            }
            //部门
            if (subsidyStatisticsQuery.Department != "")
            {
                sql = sql + " and p.department=@department";
                ols.Add(new OleDbParameter("@department", subsidyStatisticsQuery.Department));
            }
            //卡号
            if (subsidyStatisticsQuery.CardNum != 0)
            {
                sql = sql + " and p.card_num = @cardnum";
                ols.Add(new OleDbParameter("@cardnum", subsidyStatisticsQuery.CardNum));
            }
            //卡级别
            if (subsidyStatisticsQuery.CardLevel > 0)
            {
                sql = sql + " and p.card_level = @cardlevel";
                ols.Add(new OleDbParameter("@cardlevel", subsidyStatisticsQuery.CardLevel));
            }
            // Only orders 1 to 3 are mapped here: person number, card number and card level.
            int order = subsidyStatisticsQuery.Order;
            if (order > 0)
            {
                string orderSql = " order by ";
                if (order == 1)
                {
                    orderSql = orderSql + "p.person_num";
                }
                if (order == 2)
                {
                    orderSql = orderSql + "p.card_num";
                }
                if (order == 3)
                {
                    orderSql = orderSql + "p.card_level";
                }
                if (!subsidyStatisticsQuery.IsAsc)
                {
                    orderSql = orderSql + " desc";
                }
                sql = sql + orderSql;
            }
            DataTable dt = AccessHelper.ExecuteDataTable(sql, ols.ToArray());

            //洗消信息
            Dictionary<string, decimal> dic = new OperateMachineDAL().GetUseSubsidyAmt(subsidyStatisticsQuery);

            if (BlankUtils.DataTableNotBlank(dt))
            {
                Dictionary<string, decimal[]> temp = new Dictionary<string, decimal[]>();
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows are grouped by the person's five identifying fields joined with '_'.
                    // The key is split again later to fill the first five result columns.
                    string key = dr["person_num"].ToString() + "_" + dr["person_name"].ToString() + "_" + dr["card_num"].ToString() + "_" + dr["card_level"].ToString() + "_" + dr["status"].ToString();
                    decimal[] values = new decimal[4];
                    if (!temp.ContainsKey(key))
                    {
                        temp[key] = values;
                    }

                    // values is re-read from the dictionary so that the sums build up in the array
                    // stored for this key.
                    values = temp[key];
                    int isobtain = Convert.ToInt32(dr["is_obtain"]);
                    decimal amt = Convert.ToDecimal(dr["subsidy_amt"]);
                    // Slots: [0] total, [1] not obtained, [2] obtained, [3] obtained and still
                    // usable. Because && binds tighter than ||, a row counts as usable when it is
                    // type 2, or when it is type 1 and DateUtils.IsValidSubsidyDate accepts its
                    // date.
                    values[0] += amt;
                    if (isobtain == 1)
                    {
                        values[2] += amt;
                        if (Convert.ToInt32(dr["subsidy_type"]) == 2 || (Convert.ToInt32(dr["subsidy_type"]) == 1) && DateUtils.IsValidSubsidyDate(dr["subsidy_date"].ToString()))
                        {
                            values[3] += amt;
                        }
                    }
                    else
                    {
                        values[1] += amt;
                    }
                }

                foreach (string key in temp.Keys)
                {
                    string[] keys = key.Split(new char[] { '_' });
                    // Usable balance = usable obtained amount minus amount used. For example, 50
                    // obtained as type 2 plus 30 obtained as valid type 1, with 20 used, gives 80
                    // - 20 = 60. A person with no usage entry subtracts 0.
                    decimal useamt = (dic.ContainsKey(keys[0])) ? dic[keys[0]] : 0;
                    decimal useablesub = temp[key][3] - useamt;
                    dtResult.Rows.Add(keys[0], keys[1], keys[2], keys[3], keys[4], temp[key][0], temp[key][1], temp[key][2], useablesub);

                }
            }
            return dtResult;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="personNum"></param>
        /// <returns></returns>
        public Subsidy GetValidSub(string personNum)
        {
            // Returns the obtained subsidy with the latest subsidy_date. When there is none it
            // returns an empty Subsidy, not null.
            Subsidy subsidy = new Subsidy();
            string sql = "select " + base_column + " from TC_Subsidy where person_num=@personnum and is_obtain=1 order by subsidy_date desc";

            DataTable dt = AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@personnum",personNum)
                );

            if(BlankUtils.DataTableNotBlank(dt))
            {
                subsidy = DataRowToModel(dt.Rows[0]);
            }
            return subsidy;
        }

        /// <summary>
        /// 获取有效补助，可领取未领取的补助
        /// </summary>
        /// <returns></returns>
        public List<Subsidy> GetValidList()
        {
            List<Subsidy> result = new List<Subsidy>();
            // Unobtained subsidies of type 2 at any date, or of type 1 for one month after
            // subsidy_date. For example, a type 1 subsidy dated the 10th stays in the list until
            // the 10th of the next month.
            string sql = "select " + base_column + " from TC_Subsidy where is_obtain=0 and (subsidy_type=2 or (subsidy_type=1 and DateAdd('m',1,subsidy_date)>=now()))";

            DataTable dt = AccessHelper.ExecuteDataTable(sql, null);

            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    Subsidy subsidy = DataRowToModel(row);
                    // Each row does a separate person lookup to copy the card number. When no
                    // person is found, CardNum keeps its default.
                    PersonDAL personDAL = new PersonDAL();
                    Person person = personDAL.GetModel(subsidy.PersonNum);
                    if(person!=null)
                    {
                        subsidy.CardNum = person.CardNum;
                    }
                    result.Add(subsidy);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取可用补助列表
        /// </summary>
        /// <param name="personNum">工编</param>
        /// <param name="subsidyDate">补助日期</param>
        /// <returns></returns>
        public List<Subsidy> GetValidList(string personNum,string subsidyDate)
        {
            List<Subsidy> result = new List<Subsidy>();
            // Same validity rule as the parameterless overload, limited to one person and to dates
            // strictly after subsidyDate, oldest first.
            string sql = "select " + base_column + " from TC_Subsidy where person_num=@personnum and is_obtain=0 and subsidy_date>@subsidydate and (subsidy_type=2 or (subsidy_type=1 and DateAdd('m',1,subsidy_date)>=now())) order by subsidy_date";
            OleDbParameter oleSubsidyDate = new OleDbParameter("@subsidydate", OleDbType.DBDate);
            // A blank date is replaced with DateTime.MinValue ("0001-01-01"), so the date
            // condition then lets every row through.
            oleSubsidyDate.Value = BlankUtils.StringNotBlank(subsidyDate) ? subsidyDate : DateTime.MinValue.ToString("yyyy-MM-dd");

            DataTable dt = AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@personnum", personNum),
                oleSubsidyDate
                );

            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    result.Add(DataRowToModel(row));
                }
            }
            return result;
        }
    }
}
