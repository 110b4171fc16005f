/*
 * Reads and writes the card reader's settings in TC_CardReader, treated as a single row. Update
 * rewrites every row with the given values, and GetModel reads back only the first row. The buzzer
 * flag is stored as 1 or 0 in the table and held as a bool in the CardReader model.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class CardReaderDAL
    {
        OleDbTransaction tran;
        public CardReaderDAL()
        {

        }

        public CardReaderDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        public int Update(CardReader cardReader)
        {
            // There is no WHERE clause, so every row receives these values. OleDb binds parameters
            // by position, so the array order must match the placeholder order, whatever the names
            // are.
            string cmdText = "update TC_CardReader set machine_name=@machine_name,com_name=@com_name,baud_rate=@baud_rate,is_buzzing=@isbuzzing";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@machine_name",cardReader.MachineName),
                                      new OleDbParameter("@com_name",cardReader.ComName),
                                      new OleDbParameter("@baud_rate",cardReader.Baudrate),
                                      new OleDbParameter("@is_buzzing",cardReader.IsBuzzing?1:0)
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public CardReader GetModel()
        {
            string cmdText = "select machine_name,com_name,baud_rate,is_buzzing from TC_CardReader";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText);
            if (BlankUtils.DataTableNotBlank(dt))
            {
                CardReader model = new CardReader();
                DataRow row = dt.Rows[0];
                if (BlankUtils.StringNotBlank(row["machine_name"]))
                {
                    model.MachineName = row["machine_name"].ToString();
                }
                else
                {
                    model.MachineName = "";
                }
                if (BlankUtils.StringNotBlank(row["com_name"]))
                {
                    model.ComName = row["com_name"].ToString();
                }
                else
                {
                    model.ComName = "";
                }
                // A blank baud rate leaves the model's default in place instead of failing in
                // Convert.ToInt32.
                if (BlankUtils.StringNotBlank(row["baud_rate"]))
                {
                    model.Baudrate = Convert.ToInt32(row["baud_rate"]);
                }
                if (BlankUtils.StringNotBlank(row["is_buzzing"]))
                {
                    // Only the stored value 1 counts as buzzing; 0 or any other number reads as
                    // false.
                    model.IsBuzzing = Convert.ToInt32(row["is_buzzing"])==1?true:false;
                }
                return model;
            }
            // null when the table has no rows.
            return null;
        }
    }
}
