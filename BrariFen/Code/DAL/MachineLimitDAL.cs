/*
 * Stores per-machine limits on amount (limit_amt) and count (limit_count) in TC_MachineLimit, each
 * tied to a card level and either to a time section through time_id or, when time_id is 0, to the
 * whole day. Writes go through the optional transaction in tran, which MachineDAL.Delete supplies
 * when it calls DeleteByMachineId, while the two list reads use no transaction.
 * GetTimeListByMachineId returns rows with a nonzero time_id and GetDayListByMachineId those with
 * time_id 0, both kept to card levels at or below Global.CARD_LEVEL and mapped through
 * DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class MachineLimitDAL
    {
        private OleDbTransaction tran;

        /// <summary>
        /// Used only by GetDayListByMachineId; the time-section query names the same columns under
        /// the alias l so DataRowToModel finds them by the same names.
        /// </summary>
        private static readonly string base_column = "ID,machine_id,time_id,card_level,limit_amt,limit_count";

        #region 基本

        public MachineLimitDAL()
        {
        }

        public MachineLimitDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 新增机器限制
        /// </summary>
        /// <param name="machineLimit">机器限制信息</param>
        /// <returns>成功 返回1，失败返回0</returns>
        public int Add(MachineLimit machineLimit)
        {
            string sqlInsert = "insert into TC_MachineLimit(machine_id,time_id,card_level,limit_amt,limit_count) values (@machine_id,@time_id,@card_level,@limit_amt,@limit_count)";
            // OleDb binds these by position, so the second parameter supplies TimeId to the
            // time_id placeholder whatever name it carries; reordering the list would shift values
            // between columns.
            return AccessHelper.ExecuteNonQuery(tran, sqlInsert, new OleDbParameter("@machine_id", machineLimit.MachineId),
                                       new OleDbParameter("@config_id", machineLimit.TimeId),
                                       new OleDbParameter("@card_level", machineLimit.CardLevel),
                                       new OleDbParameter("@limit_amt", machineLimit.LimitAmt),
                                       new OleDbParameter("@limit_count", machineLimit.LimitCount));
        }

        /// <summary>
        /// 修改机器限制
        /// </summary>
        /// <param name="machineLimit">机器限制信息</param>
        /// <returns>成功 返回1，失败返回0</returns>
        public int Update(MachineLimit machineLimit)
        {
            string sqlUpdate = @"update TC_MachineLimit set machine_id=@machine_id,time_id=@time_id,card_level=@card_level,limit_amt=@limit_amt,limit_count=@limit_count where ID=@ID";
            // The same positional rule holds here, with ID last to match the WHERE clause.
            return AccessHelper.ExecuteNonQuery(tran, sqlUpdate, new OleDbParameter("@machine_id", machineLimit.MachineId),
                                       new OleDbParameter("@config_id", machineLimit.TimeId),
                                       new OleDbParameter("@card_level", machineLimit.CardLevel),
                                       new OleDbParameter("@limit_amt", machineLimit.LimitAmt),
                                       new OleDbParameter("@limit_count", machineLimit.LimitCount),
                                       new OleDbParameter("@ID", machineLimit.ID)
                                       );
        }

        /// <summary>
        /// 根据机器ID删除机器时间限制
        /// </summary>
        /// <param name="machineId">机器ID</param>
        /// <returns>成功 1 失败 0</returns>
        public int DeleteByMachineId(int machineId)
        {
            // Removes every limit row of the machine, time-section and whole-day rows alike.
            string sqlDelete = "delete from TC_MachineLimit where machine_id=@machineid";
            return AccessHelper.ExecuteNonQuery(tran, sqlDelete, new OleDbParameter("@machineid", machineId));
        }

        private MachineLimit DataRowToModel(DataRow row) {
            // Each value goes through ToString before conversion; limit_amt becomes a decimal
            // through Convert.ToDecimal, which parses with the current culture, and blank columns
            // keep the MachineLimit defaults.
            MachineLimit result = new MachineLimit();
            if (row != null) {
                if (BlankUtils.StringNotBlank(row["ID"])) {
                    result.ID = Convert.ToInt32(row["ID"].ToString());
                }
                if (BlankUtils.StringNotBlank(row["machine_id"]))
                {
                    result.MachineId = Convert.ToInt32(row["machine_id"].ToString());
                }
                if (BlankUtils.StringNotBlank(row["time_id"]))
                {
                    result.TimeId = Convert.ToInt32(row["time_id"].ToString());
                }
                if (BlankUtils.StringNotBlank(row["card_level"]))
                {
                    result.CardLevel = Convert.ToInt32(row["card_level"].ToString());
                }
                if (BlankUtils.StringNotBlank(row["limit_amt"]))
                {
                    result.LimitAmt = Convert.ToDecimal(row["limit_amt"].ToString());
                }
                if (BlankUtils.StringNotBlank(row["limit_count"]))
                {
                    result.LimitCount = Convert.ToInt32(row["limit_count"].ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 根据机器获得时间限制方法列表
        /// </summary>
        /// <param name="machineId">机器ID</param>
        /// <returns>以时间分段与最低卡等级筛选的结果</returns>
        public List<MachineLimit> GetTimeListByMachineId(int machineId) {
            List<MachineLimit> ret = new List<MachineLimit>();
            // The left join with TC_TimeSection supplies only sort keys: rows order by card_level,
            // then by the section's start hour and minute, so within each level the limits come in
            // time order.
            string sqlQuery = @"select l.ID,l.machine_id,l.time_id,l.card_level,l.limit_amt,l.limit_count 
                                from TC_MachineLimit l left join TC_TimeSection s on l.time_id=s.id where l.machine_id=@machine_id 
                                and l.time_id<>0and l.card_level<=@card_level order by l.card_level,s.start_hour,s.start_minute ";
            // Parameters follow the order of @machine_id and card_level in the statement; with
            // Global.CARD_LEVEL at 2, for example, rows of level 2 and below are kept and level 3
            // is dropped.
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, new OleDbParameter("@machine_id", machineId),
                                       new OleDbParameter("card_level",Global.CARD_LEVEL));
            // An empty list, never null, comes back when no row matches.
            if (BlankUtils.DataTableNotBlank(table))
            {
                foreach (DataRow row in table.Rows)
                {
                    ret.Add(this.DataRowToModel(row));
                }
            }
            return ret;
        }

        /// <summary>
        /// 根据机器获得全天消费中的金额限制列表
        /// </summary>
        /// <param name="machineId">机器ID</param>
        /// <returns>全天中消费金额限制的列表</returns>
        public List<MachineLimit> GetDayListByMachineId(int machineId) {
            List<MachineLimit> ret = new List<MachineLimit>();
            // time_id=0 marks a whole-day limit, so these rows never appear in
            // GetTimeListByMachineId's result; they are ordered by card_level only.
            string sqlQuery = "select " + base_column + " from TC_MachineLimit where machine_id=@machine_id and time_id=0 and card_level<=@card_level order by card_level";
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, new OleDbParameter("@machine_id", machineId),
                                       new OleDbParameter("card_level", Global.CARD_LEVEL));
            if (BlankUtils.DataTableNotBlank(table))
            {
                foreach (DataRow row in table.Rows)
                {
                    ret.Add(this.DataRowToModel(row));
                }
            }
            return ret;
        }

        #endregion

    }
}
