/*
 * Reads and writes rows of the TC_Machine table and maps them to MachineInfo objects through
 * AccessHelper. Writes (Add, Update, Delete and the batch loops over them) pass the optional
 * transaction held in tran, while every read calls an AccessHelper.ExecuteDataTable overload that
 * takes no transaction. Delete also clears the machine's rows in six dependent tables by creating
 * each related DAL with the same transaction, so all of them run inside that transaction when one
 * is supplied. Reads select the columns in base_column and turn rows into MachineInfo through
 * DataRowToModel, which fills blank text columns with empty strings.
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
    class MachineDAL
    {
        /// <summary>
        /// Null when the parameterless constructor is used; otherwise every write below, and every
        /// dependent DAL built in Delete, gets this same transaction.
        /// </summary>
        private OleDbTransaction tran;

        #region 基本

        public MachineDAL()
        {
        }

        /// <summary>
        /// The instance never commits or rolls back the transaction it is given; that stays with
        /// the caller.
        /// </summary>
        public MachineDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 增加机器
        /// </summary>
        /// <param name="machineInfo">机器信息</param>
        /// <returns>成功 返回1，失败返回0</returns>
        public int Add(MachineInfo machineInfo)
        {
            // OleDb binds the nine placeholders in order of appearance, not by name, so the
            // parameter list below must keep the same column order.
            string sqlInsert = "insert into TC_Machine(serial_no,ip,port,com_name,baud_rate,m_password,connect_mode,type,use_place) values (@serial_no,@ip,@port,@com_name,@baud_rate,@m_password,@connect_mode,@type,@use_place)";
            // The value AccessHelper.ExecuteInsert returns is unboxed with (int) and written into
            // machineInfo.ID, so the caller's object holds it after the call; a result that is not
            // a boxed int makes the cast throw.
            machineInfo.ID = (int)AccessHelper.ExecuteInsert(tran, sqlInsert, new OleDbParameter("@serial_no", machineInfo.SerialNo),
                                       new OleDbParameter("@ip", machineInfo.Ip),
                                       new OleDbParameter("@port", machineInfo.Port),
                                       new OleDbParameter("@com_name", machineInfo.ComName),
                                       new OleDbParameter("@baud_rate", machineInfo.Baudrate),
                                       new OleDbParameter("@m_password", machineInfo.Password),
                                       new OleDbParameter("@connect_mode", machineInfo.ConnectMode),
                                       new OleDbParameter("@type", machineInfo.Type),
                                       new OleDbParameter("@use_place", machineInfo.UsePlace));

            // Reached whenever the insert call returns, so this method itself never returns 0.
            return 1;


        }

        /// <summary>
        /// 批量增加机器
        /// </summary>
        /// <param name="machineInfos">机器集合</param>
        public int BatchAdd(List<MachineInfo> machineInfos)
        {
            // Because Add returns 1 on every completed call, a loop that finishes gives
            // machineInfos.Count and an empty list gives 0; an exception from Add leaves with no
            // count returned.
            int result = 0;
            foreach (var machine in machineInfos)
            {
                if (Add(machine) == 1)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 修改机器
        /// </summary>
        /// <param name="machineInfo">机器信息</param>
        /// <returns></returns>
        public int Update(MachineInfo machineInfo)
        {
            // Every column is overwritten from machineInfo, so a partly filled object writes its
            // empty or default values over the stored ones.
            string sqlUpdate = @"update TC_Machine set serial_no=@serial_no,ip=@ip,port=@port,com_name=@com_name,baud_rate=@baud_rate,
                                    m_password=@m_password,connect_mode=@connect_mode,type=@type,use_place=@use_place where ID=@ID";
            // @ID is added last because the WHERE placeholder comes last and OleDb binds by
            // position; the value AccessHelper.ExecuteNonQuery reports is returned unchanged.
            return AccessHelper.ExecuteNonQuery(tran, sqlUpdate, new OleDbParameter("@serial_no", machineInfo.SerialNo),
                                       new OleDbParameter("@ip", machineInfo.Ip),
                                       new OleDbParameter("@port", machineInfo.Port),
                                       new OleDbParameter("@com_name", machineInfo.ComName),
                                       new OleDbParameter("@baud_rate", machineInfo.Baudrate),
                                       new OleDbParameter("@m_password", machineInfo.Password),
                                       new OleDbParameter("@connect_mode", machineInfo.ConnectMode),
                                       new OleDbParameter("@type", machineInfo.Type),
                                       new OleDbParameter("@use_place", machineInfo.UsePlace),
                                       new OleDbParameter("@ID", machineInfo.ID));
        }

        /// <summary>
        /// 删除机器
        /// </summary>
        /// <param name="id">机器ID</param>
        /// <returns>成功 1 失败 0</returns>
        public int Delete(int id)
        {
            string sqlDelete = "delete from TC_Machine where ID=@ID";
            // ret holds only the result of this TC_Machine delete; the dependent deletes below do
            // not change the returned value.
            int ret = AccessHelper.ExecuteNonQuery(tran, sqlDelete, new OleDbParameter("@ID", id));
            // Each dependent table is cleared by machine id whatever ret is, so rows still tied to
            // an ID already missing from TC_Machine are removed too.
            DiscountDAL discountDAL = new DiscountDAL(tran);
            discountDAL.DeleteByMachineId(id);
            MachineLimitDAL machineLimitDAL = new MachineLimitDAL(tran);
            machineLimitDAL.DeleteByMachineId(id);
            MachineBalanceLimitDAL machineBalanceLimitDAL = new MachineBalanceLimitDAL(tran);
            machineBalanceLimitDAL.DeleteByMachineId(id);
            TimeSectionDAL timeSectionDAL = new TimeSectionDAL(tran);
            timeSectionDAL.DeleteByMachineId(id);
            OperatorDAL operatorDAL = new OperatorDAL(tran);
            operatorDAL.DeleteMachineOperatorByMachineId(id);
            MachineConfigDAL machineConfigDAL = new MachineConfigDAL(tran);
            machineConfigDAL.DeleteByMachineId(id);
            return ret;
        }

        /// <summary>
        /// 批量删除机器信息
        /// </summary>
        /// <param name="idList">等待删除的ID列表</param>
        /// <returns>成功删除的个数</returns>
        public int BatchDelete(List<int> idList)
        {
            // A Delete that does not return 1 is not counted; for example idList [5, 5] gives at
            // most 1, since after the first call removes ID 5 the second has no row to match.
            int result = 0;
            foreach (int id in idList)
            {
                if (Delete(id) == 1)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据表记录获得机器模型
        /// </summary>
        /// <param name="row">表中的记录</param>
        /// <returns></returns>
        private MachineInfo DataRowToModel(DataRow row)
        {
            // A null row yields a MachineInfo carrying only its constructor defaults.
            MachineInfo machine = new MachineInfo();
            if (row != null) {

                // Numeric columns (ID, serial_no, connect_mode, type) keep their defaults when
                // blank, while text columns fall back to "" in the else branches, so ip, port,
                // com_name, baud_rate, m_password and use_place come back as empty strings rather
                // than null.
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    machine.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["serial_no"]))
                {
                    machine.SerialNo = Convert.ToInt32(row["serial_no"]);
                }
                if (BlankUtils.StringNotBlank(row["ip"]))
                {
                    machine.Ip= row["ip"].ToString();
                }
                else{
                    machine.Ip = "";
                }
                if (BlankUtils.StringNotBlank(row["port"]))
                {
                    machine.Port = row["port"].ToString();
                }
                else
                {
                    machine.Port = "";
                }
                if (BlankUtils.StringNotBlank(row["com_name"]))
                {
                    machine.ComName=row["com_name"].ToString();
                }
                else{
                    machine.ComName = "";
                }
                if (BlankUtils.StringNotBlank(row["baud_rate"]))
                {
                    machine.Baudrate = row["baud_rate"].ToString();
                }
                else
                {
                    machine.Baudrate = "";
                }

                if (BlankUtils.StringNotBlank(row["m_password"]))
                {
                    machine.Password = row["m_password"].ToString();
                }
                else
                {
                    machine.Password = "";
                }
                if (BlankUtils.StringNotBlank(row["connect_mode"]))
                {
                    machine.ConnectMode = Convert.ToInt32(row["connect_mode"]);
                }
                if (BlankUtils.StringNotBlank(row["type"]))
                {
                    machine.Type = Convert.ToInt32(row["type"]);
                }
                if (BlankUtils.StringNotBlank(row["use_place"]))
                {
                    machine.UsePlace = row["use_place"].ToString();
                }
                else
                {
                    machine.UsePlace = "";
                }
            }
            return machine;
        }

        /// <summary>
        /// 根据ID获得机器模型
        /// </summary>
        /// <param name="id">机器ID</param>
        /// <returns></returns>
        public MachineInfo getModel(int id)
        {
            // Only the first row is mapped, and null is returned when BlankUtils.DataTableNotBlank
            // rejects the table, so callers must check for null.
            string sqlQuery = "select "+base_column+" from TC_Machine where ID=@ID";
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, new OleDbParameter("@ID", id));
            MachineInfo ret = null;
            if (BlankUtils.DataTableNotBlank(table))
            {
                ret = DataRowToModel(table.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// 根据查询条件获得机器列表
        /// </summary>
        /// <param name="connType">连接方式</param>
        /// <param name="machineType">机器类型</param>
        /// <returns></returns>
        public DataTable getDataTableByQuery(Global.ConnType? connType, Global.MachineType? machineType) {
            // The always-true "1=1" lets each optional filter be appended with " and " without
            // tracking whether it is the first condition.
            string sqlQuery = "select "+base_column+" from TC_Machine where 1=1";
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            // Clauses and parameters are appended in the same order so positional binding lines
            // up; with connType set and machineType null the query ends "where 1=1 and
            // connect_mode=@connectmode" with one parameter, and with both null every machine is
            // returned.
            if(connType!= null){
                sqlQuery += " and connect_mode=@connectmode";
                parameters.Add(new OleDbParameter("@connectmode", (int)connType.Value));
            }
            if(machineType!=null){
                sqlQuery += " and type=@type";
                parameters.Add(new OleDbParameter("@type", (int)machineType.Value));
            }
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, parameters.ToArray());
            return table;
        }

        /// <summary>
        /// 根据sn号查找机器
        /// </summary>
        /// <param name="serialno"></param>
        /// <returns></returns>
        public MachineInfo getMachineInfoByQuerySerialNo(int serialno)
        {
            // If several rows share serial_no, only the first returned row is mapped.
            string sqlQuery = "select "+base_column+" from TC_Machine where serial_no=@serial_no";
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, new OleDbParameter("@serial_no", serialno));
            MachineInfo ret = null;
            if (BlankUtils.DataTableNotBlank(table))
            {
                ret = DataRowToModel(table.Rows[0]);
            }
            return ret;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable getAllDateTable()
        {
            // Same columns as base_column; null is passed as the parameter array because the
            // statement has no placeholders.
            string sqlQuery = "select ID,serial_no,ip,port,com_name,baud_rate,m_password,connect_mode,type,use_place from TC_Machine";
            DataTable table = AccessHelper.ExecuteDataTable(sqlQuery, null);
            return table;
        }

        /// <summary>
        /// 获得机器列表
        /// </summary>
        /// <returns>所有机器信息列表</returns>
        public List<MachineInfo> getAllList() {
            DataTable table = this.getAllDateTable();
            List<MachineInfo> retList = new List<MachineInfo>();
            if (table.Rows.Count > 0)
            {
                foreach (DataRow row in table.Rows)
                {
                    retList.Add(this.DataRowToModel(row));
                } 
            }
            return retList;
        }

        /// <summary>
        /// As a static readonly field it is initialized before its first use, so its place at the
        /// end of the class does not matter; its names must match the columns DataRowToModel looks
        /// up.
        /// </summary>
        private static readonly string base_column = "ID,serial_no,ip,port,com_name,baud_rate,m_password,connect_mode,type,use_place";

        #endregion
    }
}
