/*
 * Manages person card records in TC_Person through AccessHelper and issues new card numbers from
 * TC_CardNo. Writes run under the transaction passed to the constructor, if any, while every read
 * calls AccessHelper.ExecuteDataTable without it. Reads select base_column, which returns the two
 * time columns as formatted text; DataRowToModel then turns each row into a Person. The GetModel
 * overloads find one person by ID, person number or card number, and GetListByQuery builds on
 * GetDataByQuery, which turns a PersonQuery into a filtered, optionally sorted select. Each method
 * adds its parameters in the order their placeholders appear, since OleDb binds them by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Utils;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;

namespace BrariFen.Code.DAL
{
    class PersonDAL
    {

        /// <summary>
        /// Transaction used by the write methods. It is null with the parameterless constructor.
        /// </summary>
        private OleDbTransaction tran;

        public PersonDAL()
        {
        }

        public PersonDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        public uint getNewCardNo()
        {
            // Each call inserts one TC_CardNo row stamped with Access's now(). The value
            // AccessHelper.ExecuteInsert returns for that insert is handed back as the new card
            // number, so card numbers come from TC_CardNo rather than from TC_Person.
            String sql = "insert into TC_CardNo (create_time) values (now())";
            return AccessHelper.ExecuteInsert(tran, sql);
        }


        /// <summary>
        /// 新增一个零件人员
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public int AddPart(Person person)
        {
            // Unlike Add, this insert takes status from the Person. It leaves guaranty,
            // is_guaranty, is_balance, create_time, card_code and less_amt to the table's
            // defaults.
            String sql = @"insert into TC_Person(person_num,person_name,department,card_num,card_level, status) 
                         values (@person_num,@person_name,@department,@card_num,@card_level,@status)";
            return AccessHelper.ExecuteNonQuery(tran, sql,
                new OleDbParameter("@person_num", person.PersonNum),
                new OleDbParameter("@person_name", person.PersonName),
                new OleDbParameter("@department", person.Department),
                new OleDbParameter("@card_num", person.CardNum),
                new OleDbParameter("@card_level", person.CardLevel),
                new OleDbParameter("@status", person.Status));
         }

        /// <summary>
        /// 新增一个工人
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public int Add(Person person)
        {
            // Status is written as the literal 1, and is_guaranty and is_balance as 0, whatever
            // the Person holds. create_time is stamped with now(). Only the remaining fields come
            // from the Person.
            String sql = "insert into TC_Person(person_num,person_name,department,card_num,card_level,guaranty,status,is_guaranty,is_balance,create_time,card_code, less_amt) values (@person_num,@person_name,@department,@card_num,@card_level,@guaranty," +
                1 +
                ",0,0,now(),@card_code,@less_amt)";
            return AccessHelper.ExecuteNonQuery(tran, sql,
                new OleDbParameter("@person_num", person.PersonNum),
                new OleDbParameter("@person_name", person.PersonName),
                new OleDbParameter("@department", person.Department),
                new OleDbParameter("@card_num", person.CardNum),
                new OleDbParameter("@card_level", person.CardLevel),
                new OleDbParameter("@guaranty", person.Guaranty),
                new OleDbParameter("@card_code", person.CardCode),
                new OleDbParameter("@less_amt", person.LessAmt)
                );
        }
        
        public int UpdateLessAmt(uint card_num, decimal less_amt)
        {
                        // Changes only the balance. Every row holding this card number is updated,
                        // so the count can exceed 1 if the number is shared.
                        String sql = "update TC_Person set less_amt=@less_amt where card_num=@card_num";
                        return AccessHelper.ExecuteNonQuery(tran, sql,
                            new OleDbParameter("@less_amt", less_amt),
                            new OleDbParameter("@card_num", card_num)
                            );
        }
        public int UpdateLessAmtEx(uint card_num, decimal less_amt)
        {
                        // Works like UpdateLessAmt but leaves rows whose status is 4 untouched.
                        // The returned count is 0 when the card's only row has that status.
                        String sql = "update TC_Person set less_amt=@less_amt where card_num=@card_num and status<>4";
                        return AccessHelper.ExecuteNonQuery(tran, sql,
                            new OleDbParameter("@less_amt", less_amt),
                            new OleDbParameter("@card_num", card_num)
                            );
        }

        /// <summary>
        /// 更新一个工人
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public int Update(Person person)
        {

            String sql = null;
            // The text of CreateTime picks the statement. Empty stamps create_time with now();
            // otherwise status 4 stamps destroy_time with now(); any other case keeps both times.
            // The empty check comes first, so a record with no creation time gets only create_time
            // stamped even at status 4. A Person read from a row whose create_time is null carries
            // "" here, so saving it records the current time.
            if (person.CreateTime.ToString() == "")
            {
                sql = @"update TC_Person set person_num=@person_num,person_name=@person_name,department=@department
                   ,card_num=@card_num,card_level=@card_level,guaranty=@guaranty
                   ,status=@status,is_guaranty=@is_guaranty,is_balance=@is_balance, create_time=now(), card_code=@card_code, less_amt=@less_amt where ID=@ID";
            }
            else if (person.Status == 4)
            {
                sql = @"update TC_Person set person_num=@person_num,person_name=@person_name,department=@department
                   ,card_num=@card_num,card_level=@card_level,guaranty=@guaranty
                   ,status=@status,is_guaranty=@is_guaranty,is_balance=@is_balance, destroy_time=now(), card_code=@card_code, less_amt=@less_amt where ID=@ID";
            }
            else
            {
                sql = @"update TC_Person set person_num=@person_num,person_name=@person_name,department=@department
                   ,card_num=@card_num,card_level=@card_level,guaranty=@guaranty
                   ,status=@status,is_guaranty=@is_guaranty,is_balance=@is_balance , card_code=@card_code, less_amt=@less_amt where ID=@ID";
            }

            // The twelve values follow the placeholder order shared by all three statements. These
            // differ only in the now() column, so one parameter list serves every branch.
            return AccessHelper.ExecuteNonQuery(tran, sql,
                new OleDbParameter("@person_num", person.PersonNum),
                new OleDbParameter("@person_name", person.PersonName),
                new OleDbParameter("@department", person.Department),
                new OleDbParameter("@card_num", person.CardNum),
                new OleDbParameter("@card_level", person.CardLevel),
                new OleDbParameter("@guaranty", person.Guaranty),
                new OleDbParameter("@status", person.Status),
                new OleDbParameter("@is_guaranty", person.IsGuaranty),
                new OleDbParameter("@is_balance", person.IsBalance),
                new OleDbParameter("@card_code", person.CardCode),
                new OleDbParameter("@less_amt", person.LessAmt),
                new OleDbParameter("@ID", person.ID)
                );

            
        }

        /// <summary>
        /// 根据工人的table对象获取人员实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Person DataRowToModel(DataRow row)
        {
            // A null row yields an empty Person, not null. Text columns, including the two time
            // columns, fall back to an empty string when blank. Numeric columns are converted only
            // when present and otherwise left unassigned.
            Person person = new Person();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    person.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["person_num"]))
                {
                    person.PersonNum = row["person_num"].ToString();
                }
                else
                {
                    person.PersonNum = "";
                }
                if (BlankUtils.StringNotBlank(row["person_name"]))
                {
                    person.PersonName = row["person_name"].ToString();
                }
                else
                {
                    person.PersonName = "";
                }
                if (BlankUtils.StringNotBlank(row["department"]))
                {
                    person.Department = row["department"].ToString();
                }
                else
                {
                    person.Department = "";
                }
                if (BlankUtils.StringNotBlank(row["card_num"]))
                {
                    // Convert.ToUInt32 throws OverflowException for a stored value that is
                    // negative or larger than uint allows.
                    person.CardNum = Convert.ToUInt32(row["card_num"]);
                }
                if (BlankUtils.StringNotBlank(row["card_code"]))
                {
                    // Keeps the last eight decimal digits of the stored code. For example,
                    // 1234567890 % 100000000 gives 34567890, which fits in an int.
                    person.CardCode = (int)(Convert.ToUInt32(row["card_code"]) % 100000000);//our new card only 8 numbers
                }
                if (BlankUtils.StringNotBlank(row["less_amt"]))
                {
                    person.LessAmt = Convert.ToDecimal(row["less_amt"]);
                }
                if (BlankUtils.StringNotBlank(row["card_level"]))
                {
                    person.CardLevel = Convert.ToInt32(row["card_level"]);
                }
                if (BlankUtils.StringNotBlank(row["guaranty"]))
                {
                    person.Guaranty = Convert.ToDecimal(row["guaranty"]);
                }
                if (BlankUtils.StringNotBlank(row["status"]))
                {
                    person.Status = Convert.ToInt32(row["status"]);
                }
                if (BlankUtils.StringNotBlank(row["is_guaranty"]))
                {
                    person.IsGuaranty = Convert.ToInt32(row["is_guaranty"]);
                }
                if (BlankUtils.StringNotBlank(row["is_balance"]))
                {
                    person.IsBalance = Convert.ToInt32(row["is_balance"]);
                }

                if (BlankUtils.StringNotBlank(row["create_time"]))
                {
                    // Arrives as yyyy-MM-dd HH:mm:ss text because base_column formats it in the
                    // query. Update checks for the empty-string fallback below.
                    person.CreateTime = row["create_time"].ToString();
                }
                else
                {
                    person.CreateTime = "";
                }

                if (BlankUtils.StringNotBlank(row["destroy_time"]))
                {
                    person.DestroyTime = row["destroy_time"].ToString();
                }
                else
                {
                    person.DestroyTime = "";
                }
               

            }

            return person;
        }

        /// <summary>
        /// 根据工人的id查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Person GetModel(int id)
        {
            // Null when no row has this ID; otherwise the first row is converted.
            Person person = null;
            string sql =  "select " +  base_column + " from TC_Person where ID=@ID";
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@ID", id));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                person = DataRowToModel(dt.Rows[0]);
            }
            return person;
        }

        /// <summary>
        /// 根据工人或零件人员的编号查询工人
        /// </summary>
        /// <param name="personNum"></param>
        /// <returns></returns>
        public Person GetModel(string personNum)
        {
            Person person = null;
            // Compares person_num exactly. If several records share the number, only the first row
            // returned is converted.
            string sql = "select " + base_column + " from TC_Person where person_num=@person_num";
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@person_num", personNum));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                person = DataRowToModel(dt.Rows[0]);
            }
            return person;
        }

        /// <summary>
        /// 根据工人的card num查询工人
        /// </summary>
        /// <param name="cardNum"></param>
        /// <returns></returns>
        public Person GetModel(uint cardNum)
        {
            Person person = null;
            // Finds the person by card number. When several rows share the number, only the first
            // is returned.
            string sql = "select " + base_column + " from TC_Person where card_num=@card_num";
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@card_num", cardNum));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                person = DataRowToModel(dt.Rows[0]);
            }
            return person;
        }

        /// <summary>
        /// 查询工人信息
        /// </summary>
        /// <param name="personQuery"></param>
        /// <returns></returns>
        public DataTable GetDataByQuery(PersonQuery personQuery)
        {
            // Each branch appends its placeholder and its parameter together, so this list stays
            // in the positional order OleDb needs.
            List<OleDbParameter> parms = new List<OleDbParameter>();
            

            // The 1=1 lets every optional filter start with " and ", whether or not another filter
            // came before it. With no filters set, all persons are returned.
            String sql = "select " + base_column + " from TC_Person where 1=1";

            // A filter is skipped when its field holds its unset value. That value is an empty
            // string for text fields, 0 for CardNum, and 0 or less for CardCode, CardLevel and
            // Status.
            if (personQuery.PersonNum != "")
            {
                sql += " and person_num=@personnum";
                parms.Add(new OleDbParameter("@personnum", personQuery.PersonNum));
            }
            if (personQuery.CardNum != 0)
            {
                sql += " and card_num = @cardnum";
                parms.Add(new OleDbParameter("@cardnum", personQuery.CardNum));
            }
            if (personQuery.CardCode > 0)
            {
                sql += " and card_code = @cardcode";
                parms.Add(new OleDbParameter("@cardcode", personQuery.CardCode));
            }
            if (personQuery.PersonName != "")
            {
                sql += " and person_name = @name";
                // Name and department are trimmed before binding but compared for equality, so no
                // partial match is made.
                parms.Add(new OleDbParameter("@name", personQuery.PersonName.Trim()));
            }
            if (personQuery.Department != "")
            {
                sql += " and department=@department";
                parms.Add(new OleDbParameter("@department", personQuery.Department.Trim()));
            }
            if (personQuery.CardLevel > 0)
            {
                sql += " and card_level = @cardlevel";
                parms.Add(new OleDbParameter("@cardlevel", personQuery.CardLevel));
            }
            if (personQuery.Status > 0)
            {
                sql += " and status = @status";
                parms.Add(new OleDbParameter("@status", personQuery.Status));
            }

            // The open-date range applies only when both ends are given; a single end is ignored.
            // between includes both ends. Convert.ToDateTime throws FormatException if either text
            // cannot be read as a date.
            if (personQuery.OpenFrom.Trim() != "" && personQuery.OpenTo.Trim() != "")
            {
                sql += " and create_time between @openform and @opento";
                OleDbParameter openFrom = new OleDbParameter("@openform", OleDbType.DBTimeStamp);
                openFrom.Value = Convert.ToDateTime(personQuery.OpenFrom.Trim());
                OleDbParameter openTo = new OleDbParameter("@opento", OleDbType.DBTimeStamp);
                openTo.Value = Convert.ToDateTime(personQuery.OpenTo.Trim());
                
                parms.Add(openFrom);
                parms.Add(openTo);
            }

            // The same rules as the open range, applied to destroy_time.
            if (personQuery.DestroyFrom.Trim() != "" && personQuery.DestroyTo.Trim() != "")
            {
                sql += " and destroy_time between @destroyfrom and @destroyto";
                OleDbParameter from = new OleDbParameter("@destroyfrom", OleDbType.DBTimeStamp);
                from.Value = Convert.ToDateTime(personQuery.DestroyFrom.Trim());
                OleDbParameter to = new OleDbParameter("@destroyto", OleDbType.DBTimeStamp);
                to.Value = Convert.ToDateTime(personQuery.DestroyTo.Trim());

                parms.Add(from);
                parms.Add(to);
            }

            //排序
            int order = personQuery.Order;
            // Order values 1 to 6 choose person_num, card_num, card_level, status, create_time or
            // destroy_time, and 0 or less adds no order by. For example, order 2 with IsAsc false
            // appends " order by card_num desc".
            if (order > 0)
            {
                string orderStr = " order by ";
                if (order == 1)
                {
                    orderStr += "person_num";
                }
                if (order == 2)
                {
                    orderStr += "card_num";
                }
                if (order == 3)
                {
                    orderStr += "card_level";
                }
                if (order == 4)
                {
                    orderStr += "status";
                }
                if (order == 5)
                {
                    orderStr += "create_time";
                }
                if (order == 6)
                {
                    orderStr += "destroy_time";
                }

                if (!personQuery.IsAsc)
                {
                    orderStr += " desc";
                }

                sql += orderStr;
            }

            // 执行查询sql
            return AccessHelper.ExecuteDataTable(sql, parms.ToArray());
        }

        /// <summary>
        /// 根据查询条件获取工人列表
        /// </summary>
        /// <param name="personQuery"></param>
        /// <returns></returns>
        public List<Person> GetListByQuery(PersonQuery personQuery)
        {
            // Runs the same filtered query and converts each row. It returns an empty list, not
            // null, when nothing matches.
            DataTable dt = this.GetDataByQuery(personQuery);
            List<Person> personList = new List<Person>();
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    personList.Add(DataRowToModel(dr));
                }
            }

            return personList;
        }

        /// <summary>
        /// 读取所有记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDataTable()
        {
            // Rows whose card_num is 0 are left out, and all statuses are included.
            string sql = "select " + base_column + " from TC_Person where card_num <> 0";
            return AccessHelper.ExecuteDataTable(sql);
        }

        /// <summary>
        /// Column list shared by every select here. Access's format function turns the two times
        /// into text, aliased back to their column names, so DataRowToModel reads them as strings
        /// under the same names.
        /// </summary>
        private static readonly string base_column = @"ID,person_num,person_name,department,card_num,card_level,guaranty,status,is_guaranty,is_balance,
format(create_time,'yyyy-MM-dd HH:mm:ss') as create_time,format(destroy_time,'yyyy-MM-dd HH:mm:ss') as destroy_time,card_code, less_amt";
    }
}
