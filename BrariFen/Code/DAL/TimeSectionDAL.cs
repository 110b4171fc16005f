/*
 * Reads and writes TC_TimeSection rows, the named time periods that belong to a machine. Each
 * period has a start and end hour and minute, next-day flags and a fixed amount. Writes pass the
 * optional constructor transaction to AccessHelper, and reads run without it. GetListByMachineId
 * reuses GetDataByMachineId and turns each row into an entity with DataRowToModel.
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
    class TimeSectionDAL
    {
        /// <summary>
        /// Column list used by both read queries, so DataRowToModel can read every field by name.
        /// </summary>
        static readonly string base_column = "ID,machine_id,time_name,start_hour,start_minute,start_next_day,end_hour,end_minute,end_next_day,fixed_amount";
        private OleDbTransaction tran;

        public TimeSectionDAL()
        {
        }
        public TimeSectionDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }
        /// <summary>
        /// The parameters are bound by position, so they follow the order of the column list in the
        /// INSERT.
        /// </summary>
        public int Add(TimeSection timeSection)
        {
            string sql = "insert into TC_TimeSection(machine_id,time_name,start_hour,start_minute,start_next_day,end_hour,end_minute,end_next_day,fixed_amount) values (@machine_id,@time_name,@start_hour,@start_minute,@start_next_day,@end_hour,@end_minute,@end_next_day,@fixed_amount)";
            return AccessHelper.ExecuteNonQuery(this.tran, sql,
                new OleDbParameter("@machine_id", timeSection.MachineId),
                new OleDbParameter("@time_name", timeSection.TimeName),
                new OleDbParameter("@start_hour", timeSection.StartHour),
                new OleDbParameter("@start_minute", timeSection.StartMinute),
                new OleDbParameter("@start_next_day", timeSection.StartNextDay),
                new OleDbParameter("@end_hour", timeSection.EndHour),
                new OleDbParameter("@end_minute", timeSection.EndMinute),
                new OleDbParameter("@end_next_day",timeSection.EndNextDay),
                new OleDbParameter("@fixed_amount", timeSection.FixedAmount)
                );
        }
        public int Update(TimeSection timeSection)
        {
            string sql = "update TC_TimeSection set time_name=@time_name,start_hour=@start_hour,start_minute=@start_minute,start_next_day=@start_next_day,end_hour=@end_hour,end_minute=@end_minute,end_next_day=@end_next_day,fixed_amount=@fixed_amount where ID=@ID";
            OleDbParameter[] parameters =
            {
                new OleDbParameter("@time_name", timeSection.TimeName),
                new OleDbParameter("@start_hour", timeSection.StartHour),
                new OleDbParameter("@start_minute", timeSection.StartMinute),
                new OleDbParameter("@start_next_day",timeSection.StartNextDay),
                new OleDbParameter("@end_hour", timeSection.EndHour),
                new OleDbParameter("@end_minute", timeSection.EndMinute),
                new OleDbParameter("@end_next_day", timeSection.EndNextDay),
                new OleDbParameter("@fixed_amount", timeSection.FixedAmount),
                new OleDbParameter("@ID", timeSection.ID)
            };
            return AccessHelper.ExecuteNonQuery(this.tran, sql, parameters);
        }
        public int Delete(int id)
        {
            string sql = "delete from TC_TimeSection where ID=@ID";
            return AccessHelper.ExecuteNonQuery(this.tran, sql,
                new OleDbParameter("@ID", id)
                );
        }
        /// <summary>
        /// 根据机台ID删除
        /// </summary>
        /// <param name="machineId"></param>
        /// <returns></returns>
        public int DeleteByMachineId(int machineId)
        {
            string sql = "delete from TC_TimeSection where machine_id=@machine_id";
            return AccessHelper.ExecuteNonQuery(this.tran, sql,
                new OleDbParameter("@machine_id", machineId)
                );
        }
        /// <summary>
        /// 数据转换为时段对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private TimeSection DataRowToModel(DataRow row)
        {
            // A null row or blank column leaves the default values in place. A blank time_name
            // becomes "".
            TimeSection ts = new TimeSection();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    ts.ID = Convert.ToInt32(row["ID"]);
                }
                if(BlankUtils.StringNotBlank(row["machine_id"]))
                {
                    ts.MachineId = Convert.ToInt32(row["machine_id"]);
                }
                if(BlankUtils.StringNotBlank(row["time_name"]))
                {
                    ts.TimeName = row["time_name"].ToString();
                }
                else
                {
                    ts.TimeName="";
                }
                if(BlankUtils.StringNotBlank(row["start_hour"]))
                {
                    ts.StartHour = Convert.ToInt32(row["start_hour"]);
                }
                if(BlankUtils.StringNotBlank(row["start_minute"]))
                {
                    ts.StartMinute = Convert.ToInt32(row["start_minute"]);
                }
                if(BlankUtils.StringNotBlank(row["start_next_day"]))
                {
                    ts.StartNextDay = Convert.ToInt32(row["start_next_day"]);
                }
                if (BlankUtils.StringNotBlank(row["end_hour"]))
                {
                    ts.EndHour = Convert.ToInt32(row["end_hour"]);
                }
                if (BlankUtils.StringNotBlank(row["end_minute"]))
                {
                    ts.EndMinute = Convert.ToInt32(row["end_minute"]);
                }
                if (BlankUtils.StringNotBlank(row["end_next_day"]))
                {
                    ts.EndNextDay = Convert.ToInt32(row["end_next_day"]);
                }
                if (BlankUtils.StringNotBlank(row["fixed_amount"]))
                {
                    ts.FixedAmount = Convert.ToDecimal(row["fixed_amount"]);
                }
            }
            return ts;
        }
        /// <summary>
        /// 获取模型
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TimeSection GetModel(int id)
        {
            // Returns null when no row has this ID, unlike DataRowToModel, which never returns
            // null.
            TimeSection ts = null;
            string sql = "select " + base_column + " from TC_TimeSection where ID=@ID";
            DataTable dt=AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@ID", id)
                );
            if(BlankUtils.DataTableNotBlank(dt))
            {
                ts = DataRowToModel(dt.Rows[0]);
            }
            return ts;
        }
        /// <summary>
        /// 根据洗衣机ID获取
        /// </summary>
        /// <param name="machineId"></param>
        /// <returns></returns>
        public DataTable GetDataByMachineId(int machineId)
        {
            // The placeholder name differs from the column name, which does not matter because
            // OleDb binds parameters by position.
            string sql = "select " + base_column + " from TC_TimeSection where machine_id=@maineid";
            return AccessHelper.ExecuteDataTable(sql,
                new OleDbParameter("@maineid", machineId)
                );
        }
        public List<TimeSection> GetListByMachineId(int machineId)
        {
            // Returns an empty list, not null, when the machine has no time sections.
            List<TimeSection> result = new List<TimeSection>();
            DataTable dt = this.GetDataByMachineId(machineId);
            if(BlankUtils.DataTableNotBlank(dt))
            {
                foreach(DataRow row in dt.Rows)
                {
                    result.Add(DataRowToModel(row));
                }
            }
            return result;
        }
    }
}
