/*
 * Logs operate-card actions in TC_OperateCard and searches them with the holder's name and card
 * level joined from TC_Person. Add stamps each record with the database's now() instead of a value
 * from the entity. getDataByQuery builds its SQL from an OperateCardQuery: each filled criterion
 * appends one " and" clause plus its parameter in matching order, a date range applies only when
 * both ends are given, and Order picks a sort column with IsAsc choosing the direction.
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
    class OperateCardDAL
    {
        private OleDbTransaction tran;

        #region 基本

        public OperateCardDAL()
        {
        }

        public OperateCardDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 操作卡-增加记录
        /// </summary>
        /// <param name="operateCard">操作卡信息</param>
        /// <returns>成功 返回1，失败返回0</returns>
        public int Add(OperateCard operateCard)
        {
            // operate_time comes from the SQL now() function, so only three parameters are bound,
            // in the order of the three placeholders.
            string sqlInsert = "insert into TC_OperateCard(person_num,card_num,type,operate_time) values (@person_num,@card_num,@type,now())";
            return AccessHelper.ExecuteNonQuery(tran, sqlInsert, new OleDbParameter("@person_num", operateCard.PersonNum),
                                       new OleDbParameter("@card_num", operateCard.CardNum),
                                       new OleDbParameter("@type", operateCard.Type)
                                       );
        }

        /// <summary>
        /// 根据条件来搜索操作卡信息
        /// </summary>
        /// <param name="operateCardQuery">查询条件（包括：姓名，人员编号，卡号，部门，卡等级，操作类型，操作时间段，排序类型）</param>
        /// <returns></returns>
        public DataTable getDataByQuery(OperateCardQuery operateCardQuery) {
            // format() returns operate_time as text in the result. The left join keeps records
            // whose person_num has no TC_Person row, with null name and level, but any filter on a
            // TC_Person column below drops those records.
            string sqlQuery = @"select TC_OperateCard.person_num,TC_Person.person_name,TC_OperateCard.card_num,TC_Person.card_level,TC_OperateCard.type,
                                        format(operate_time,'yyyy-MM-dd HH:mm:ss') as operate_time
                                        from TC_OperateCard left join TC_Person on TC_OperateCard.person_num=TC_Person.person_num 
                                        where 1=1";
            List<OleDbParameter> parameters = new List<OleDbParameter> { };
            // Only an exact empty string skips this filter; a null PersonNum is not equal to ""
            // and still adds the clause.
            if (operateCardQuery.PersonNum != "")
            {
                sqlQuery += " and TC_OperateCard.person_num=@personnum";
                parameters.Add(new OleDbParameter("@personnum", operateCardQuery.PersonNum));
            }
            // CardNum 0 means any card; for CardLevel and Type below, any value of 0 or less
            // leaves the filter off.
            if (operateCardQuery.CardNum != 0)
            {
                sqlQuery += " and TC_OperateCard.card_num=@cardnum";
                parameters.Add(new OleDbParameter("@cardnum", operateCardQuery.CardNum));
            }
            if (operateCardQuery.PersonName != "")
            {
                sqlQuery += " and TC_Person.person_name=@personname";
                parameters.Add(new OleDbParameter("@personname", operateCardQuery.PersonName));
            }
            if (operateCardQuery.Department != "")
            {
                sqlQuery += " and TC_Person.department=@department";
                parameters.Add(new OleDbParameter("@department", operateCardQuery.Department));
            }
            if (operateCardQuery.CardLevel > 0)
            {
                sqlQuery += " and TC_Person.card_level=@cardlevel";
                parameters.Add(new OleDbParameter("@cardlevel", operateCardQuery.CardLevel));
            }
            if (operateCardQuery.Type > 0)
            {
                sqlQuery += " and TC_OperateCard.type=@type";
                parameters.Add(new OleDbParameter("@type", operateCardQuery.Type));
            }
            // Both ends must be non-blank, so a single end is ignored; Convert.ToDateTime throws
            // FormatException on a string it cannot parse, and between includes both boundary
            // values.
            if (operateCardQuery.DateFrom.Trim() != "" && operateCardQuery.DateTo.Trim() != "")
            {
                sqlQuery += " and operate_time between @dateform and @dateto";
                OleDbParameter DateFrom = new OleDbParameter("@dateform", OleDbType.DBTimeStamp);
                OleDbParameter DateTo = new OleDbParameter("@dateto", OleDbType.DBTimeStamp);
                DateFrom.Value = Convert.ToDateTime(operateCardQuery.DateFrom.Trim());
                DateTo.Value = Convert.ToDateTime(operateCardQuery.DateTo.Trim());
                parameters.Add(DateFrom);
                parameters.Add(DateTo);
            }
            // Values 1 to 5 pick person_num, card_num, card_level, type or operate_time; 0 or less
            // adds no ORDER BY.
            int order = operateCardQuery.Order;
            if (order > 0)
            {
                string orderby = " order by ";
                if (order == 1) {
                    orderby += "TC_OperateCard.person_num";
                }
                if (order == 2) {
                    orderby += "TC_OperateCard.card_num";
                }
                
                if (order == 3) {
                    orderby += "TC_Person.card_level";
                }
                if (order == 4) {
                    orderby += "TC_OperateCard.type";
                }
                if (order == 5) {
                    orderby += "operate_time";
                }
                // For example Order 2 with IsAsc false ends the query with " order by
                // TC_OperateCard.card_num desc".
                if (!operateCardQuery.IsAsc) {
                    orderby += " desc";
                }
                sqlQuery += orderby;
            }
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery,parameters.ToArray());
            return table;

        }

        #endregion 
    }
}
