/*
 * Data access for the TC_BackList table of card numbers. It adds and deletes entries by card
 * number, fetches one entry as a BackList model, and lists all entries newest first, either as a
 * table or as plain card numbers. Writes go through the transaction passed to the constructor.
 * Reads open their own connection through AccessHelper.ExecuteDataTable, so they run outside that
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class BackListDAL
    {
        /// <summary>
        /// Transaction used by Add and Delete. With the parameterless constructor it stays null,
        /// and AccessHelper.ExecuteNonQuery then fails when it reads tran.Connection, so code that
        /// writes must use the other constructor.
        /// </summary>
        OleDbTransaction tran;
        public BackListDAL()
        {

        }

        public BackListDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        public int Add(uint cardNum)
        {
            // The database's now() fills create_time, not the caller's clock.
            string cmdText = "insert into TC_BackList(card_num,create_time) values (@card_num,now())";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@card_num",cardNum)
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public int Delete(uint cardNum)
        {
            // Removes every row with this card number, so duplicates go together. Returns the
            // number of rows removed, which is 0 when the card was not listed.
            string cmdText = "delete from TC_BackList where card_num=@card_num";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@card_num",cardNum)
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public BackList GetModel(uint cardNum)
        {
            // create_time comes back already formatted as text, so the model keeps it as a string.
            // Only the first matching row is used, and null means the card is not listed.
            string cmdText = "select id,card_num,format(create_time, 'yyyy-MM-dd HH:mm:ss') as create_time from TC_BackList where card_num=@card_num";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText, new OleDbParameter("@card_num",cardNum));
            BackList backList = null;
            if (BlankUtils.DataTableNotBlank(dt))
            {
                backList = DataRowToModel(dt.Rows[0]);
            }
            return backList;
        }

        public DataTable getAllDataTable()
        {
            string cmdText = "select card_num,format(create_time, 'yyyy-MM-dd HH:mm:ss') as create_time from TC_BackList order by create_time desc";
            return AccessHelper.ExecuteDataTable(cmdText);
        }

        public List<uint> getBackCardNum()
        {
            // Newest first. Rows with a blank card_num are skipped rather than converted.
            string cmdText = "select card_num from TC_BackList order by create_time desc";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText);
            List<uint> list = new List<uint>();
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (BlankUtils.StringNotBlank(row[0]))
                    {
                        list.Add(Convert.ToUInt32(row[0]));
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Blank cells keep the model's defaults, except CreateTime, which becomes an empty string.
        /// </summary>
        private BackList DataRowToModel(DataRow row)
        {
            BackList model = new BackList();
            if (row != null)
            {
                // The query returns the column as lowercase id. DataRow lookup by name falls back
                // to a case-insensitive match when there is no exact one, so "ID" still finds it.
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    model.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["card_num"]))
                {
                    model.CardNum = Convert.ToInt32(row["card_num"]);
                }
                if (BlankUtils.StringNotBlank(row["create_time"]))
                {
                    model.CreateTime = row["create_time"].ToString();
                }
                else
                {
                    model.CreateTime = "";
                }
            }
            return model;
        }

    }
}
