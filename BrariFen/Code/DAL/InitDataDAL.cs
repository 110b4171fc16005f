/*
 * Handles TC_InitData rows that pair a client code with a section index. Add inserts through the
 * constructor's transaction, and GetModel reads the first row on its own connection. GetKeyModel
 * reads all rows on the transaction's connection and keeps only those whose section index equals
 * Global.SYS_USEC and whose client code differs from Global.SYS_UCOD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using System.Data.OleDb;
using System.Data;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class InitDataDAL
    {
        OleDbTransaction tran;
        public InitDataDAL()
        {

        }

        public InitDataDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        public int Add(InitData initData)
        {
            string cmdText = "insert into TC_InitData(client_code,section_index) values (@client_code,@section_index)";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@client_code",initData.ClientCode),
                                      new OleDbParameter("@section_index",initData.SectionIndex)
                                      };

            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public InitData GetModel()
        {
            string cmdText = "select client_code,section_index from TC_InitData";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText);
            if (BlankUtils.DataTableNotBlank(dt))
            {
                InitData initData = new InitData();
                DataRow row = dt.Rows[0];
                if (BlankUtils.StringNotBlank(row["client_code"]))
                {
                    initData.ClientCode = Convert.ToInt32(row["client_code"]);
                }
                if (BlankUtils.StringNotBlank(row["section_index"]))
                {
                    initData.SectionIndex = Convert.ToInt32(row["section_index"]);
                }
                return initData;
            }
            // null when the table is empty.
            return null;
        }

        public List<InitData> GetKeyModel()
        {
            List<InitData> list = new List<InitData>();
            string cmdText = "select client_code,section_index from TC_InitData";
            // Uses the transaction's connection, so tran must be set, and the read sees that
            // transaction's own uncommitted writes.
            DataTable dt = AccessHelper.ExecuteDataTableEx(tran, cmdText);
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Rows missing either value are skipped rather than half-filled.
                    if (BlankUtils.StringNotBlank(row["client_code"]) && BlankUtils.StringNotBlank(row["section_index"]))
                    {
                        InitData initData = new InitData();
                        initData.ClientCode = Convert.ToInt32(row["client_code"]);
                        initData.SectionIndex = Convert.ToInt32(row["section_index"]);
                        // Example: a row whose section index equals SYS_USEC and whose client code
                        // equals SYS_UCOD is dropped; a row with the same section index and any
                        // other client code is kept.
                        if (initData.SectionIndex == Global.SYS_USEC && initData.ClientCode != Global.SYS_UCOD)
                            list.Add(initData);
                    }
                }
            }
            // Callers get null, not an empty list, when nothing qualifies, so they must check for
            // null.
            if (list.Count == 0)
                return null;
            else
                return list;
        }

    }
}
