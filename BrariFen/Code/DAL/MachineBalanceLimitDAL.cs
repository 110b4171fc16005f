/*
 * Manages per-machine minimum card balances in TC_MachineBalanceLimit, stored per machine and card
 * level. Add and Update write single rows, and DeleteByMachineId clears all of a machine's rows.
 * GetListByMachineId reads them back through DataRowToModel. Writes use the constructor's
 * transaction; the read opens its own connection and limits levels to Global.CARD_LEVEL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariFen.Code.DB;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class MachineBalanceLimitDAL
    {
        OleDbTransaction tran;
        public MachineBalanceLimitDAL()
        {

        }

        public MachineBalanceLimitDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        public int Add(MachineBalanceLimit machineBalanceLimit)
        {
            string cmdText = "insert into TC_MachineBalanceLimit(machine_id,card_level,card_min_balance) values (@machine_id,@card_level,@card_min_balance)";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@machine_id",machineBalanceLimit.MachineId),
                                      new OleDbParameter("@card_level",machineBalanceLimit.CardLevel),
                                      new OleDbParameter("@card_min_balance",machineBalanceLimit.CardMinBalance)
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public int Update(MachineBalanceLimit machineBalanceLimit)
        {
            // Only the minimum balance changes. The row is found by ID, so the model must carry
            // the ID that GetListByMachineId loaded; an ID that matches no row updates nothing and
            // returns 0.
            string cmdText = "update TC_MachineBalanceLimit set card_min_balance=@card_min_balance where ID=@ID";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@card_min_balance",machineBalanceLimit.CardMinBalance),
                                      new OleDbParameter("@ID",machineBalanceLimit.ID),
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        public int DeleteByMachineId(int machineId)
        {
            // Removes all limits for the machine at once and returns the number of rows removed,
            // which is 0 if the machine had none.
            string cmdText = "delete from TC_MachineBalanceLimit where machine_id=@machine_id";
            OleDbParameter[] parameters = {
                                      new OleDbParameter("@machine_id",machineId)
                                      };
            return AccessHelper.ExecuteNonQuery(tran, cmdText, parameters);
        }

        /// <summary>
        /// Shared mapper for GetListByMachineId. Blank cells keep the model defaults, which avoids
        /// Convert.ToInt32 on DBNull.
        /// </summary>
        private MachineBalanceLimit DataRowToModel(DataRow row)
        {
            MachineBalanceLimit machineBalanceLimit = new MachineBalanceLimit();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    machineBalanceLimit.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["machine_id"]))
                {
                    machineBalanceLimit.MachineId = Convert.ToInt32(row["machine_id"]);
                }
                if (BlankUtils.StringNotBlank(row["card_level"]))
                {
                    machineBalanceLimit.CardLevel = Convert.ToInt32(row["card_level"]);
                }
                if (BlankUtils.StringNotBlank(row["card_min_balance"]))
                {
                    machineBalanceLimit.CardMinBalance = Convert.ToInt32(row["card_min_balance"]);
                }
            }
            return machineBalanceLimit;
        }

        // 根据机器id获取余额限制
        public List<MachineBalanceLimit> GetListByMachineId(int machineId)
        {
            List<MachineBalanceLimit> machineBalanceLimitList = new List<MachineBalanceLimit>();
            // Rows for levels above Global.CARD_LEVEL are left out, and the rest come sorted by
            // level. Example: with CARD_LEVEL 3 and rows for levels 1, 2 and 4, only levels 1 and
            // 2 are returned, in that order. OleDb binds by position, so the machine id parameter
            // must come first.
            string cmdText = "select ID,machine_id,card_level,card_min_balance from TC_MachineBalanceLimit where machine_id=@machine_id and card_level<=@card_level order by card_level";
            DataTable dt = AccessHelper.ExecuteDataTable(cmdText, new OleDbParameter("@machine_id", machineId), new OleDbParameter("card_level",Global.CARD_LEVEL));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach (DataRow row in dt.Rows)
                {
                    machineBalanceLimitList.Add(DataRowToModel(row));
                }
            }
            // The result is always a list, empty when the machine has no limits, unlike
            // InitDataDAL.GetKeyModel, which returns null.
            return machineBalanceLimitList;
        }

    }
}
