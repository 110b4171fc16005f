/*
 * Reads and writes operator records in TC_Operator, and the machine-to-operator links in
 * TC_Machine_Operator, through AccessHelper. A DAL built with a transaction passes it to every
 * insert, update and delete, so several writes can commit or roll back together. The reads do not
 * pass it. GetModel and getListByMachineId both turn rows into Operator objects with the shared
 * DataRowToModel. Every value travels as an OleDbParameter, whose position must match its
 * placeholder in the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Utils;
using BrariFen.Code.Entity;

namespace BrariFen.Code.DAL
{
    class OperatorDAL
    {
        /// <summary>
        /// Transaction handed to each write method of this instance. It stays null when the
        /// parameterless constructor is used, and AccessHelper then receives null.
        /// </summary>
        private OleDbTransaction tran;

        public OperatorDAL()
        {
        }

        public OperatorDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 增加一条操作员
        /// </summary>
        /// <param name="oper"></param>
        /// <returns></returns>
        public int Add(Operator oper)
        {
            String sql = "insert into TC_Operator(operate_num,operate_name,o_password,operate_type) values (@operate_num,@operate_name,@o_password,@operate_type)";
            // OleDb binds parameters by position, not by name, so this array must list the values
            // in the same order as the columns of the insert.
            OleDbParameter[] parameters = {
                                new OleDbParameter("@operate_num",oper.OperateNum),
                                new OleDbParameter("@operate_name",oper.OperateName),
                                new OleDbParameter("@o_password",oper.Password),
                                new OleDbParameter("@operate_type",oper.OperateType)
                            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 更新一条操作员
        /// </summary>
        /// <param name="oper"></param>
        /// <returns></returns>
        public int Update(Operator oper)
        {
            String sql = "update TC_Operator set operate_num=@operate_num,operate_name=@operate_name,o_password=@o_password,operate_type=@operate_type where ID=@ID";
            // @ID comes last because the where clause follows the set list. Moving it would bind
            // the values to the wrong columns.
            OleDbParameter[] parameters = {
                                new OleDbParameter("@operate_num",oper.OperateNum),
                                new OleDbParameter("@operate_name",oper.OperateName),
                                new OleDbParameter("@o_password",oper.Password),
                                new OleDbParameter("@operate_type",oper.OperateType),
                                new OleDbParameter("@ID",oper.ID)
                            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 根据id删除一个操作员
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(int id)
        {
            // This statement touches only TC_Operator. Link rows in TC_Machine_Operator that refer
            // to the same ID are not deleted by it.
            String sql = "delete from TC_Operator where ID=@ID";
            return AccessHelper.ExecuteNonQuery(tran, sql, new OleDbParameter("@ID", id));
        }

        /// <summary>
        /// 添加机床与操作者的关系
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public int AddMachineOperator(int machineId, int operatorId)
        {
            // Each call adds one link row. Nothing here checks for an existing pair, so calling
            // twice with the same IDs inserts two rows unless the table itself refuses the second.
            String sql = "insert into TC_Machine_Operator(machine_id,operator_id) values (@machine_id,@operator_id)";
            return AccessHelper.ExecuteNonQuery(tran, sql, 
                new OleDbParameter("@machine_id", machineId),
                new OleDbParameter("@operator_id", operatorId));
        }

        /// <summary>
        /// 删除机床与操作者的关系
        /// </summary>
        /// <param name="machineId"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public int DeleteMachineOperator(int machineId, int operatorId)
        {
            // Removes every link row with exactly this machine and operator pair, so repeated
            // pairs added by AddMachineOperator all go in one call.
            String sql = "delete from TC_Machine_Operator where machine_id=@machine_id and operator_id=@operator_id";
            return AccessHelper.ExecuteNonQuery(tran, sql, 
                new OleDbParameter("@machine_id", machineId),
                new OleDbParameter("@operator_id", operatorId));
        }

        /// <summary>
        /// 根据机床id删除所有与该机床相关的操作者关系
        /// </summary>
        /// <param name="machineId"></param>
        /// <returns></returns>
        public int DeleteMachineOperatorByMachineId(int machineId)
        {
            // Clears all operator links of one machine at once. A machine's set of operators can
            // then be rewritten by calling AddMachineOperator for each one.
            String sql = "delete from TC_Machine_Operator where machine_id=@machine_id";
            return AccessHelper.ExecuteNonQuery(tran, sql, 
                new OleDbParameter("@machine_id", machineId));
        }

        /// <summary>
        /// 根据table获取操作者实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Operator DataRowToModel(DataRow row)
        {
            // A null row yields an Operator with nothing assigned, rather than null. For a given
            // row, ID, number and type are converted only when BlankUtils.StringNotBlank accepts
            // them; otherwise those properties are not assigned. Name and password fall back to an
            // empty string.
            Operator oper = new Operator();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    oper.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["operate_num"]))
                {
                    oper.OperateNum = Convert.ToInt32(row["operate_num"]);
                }
                if (BlankUtils.StringNotBlank(row["operate_name"]))
                {
                    oper.OperateName = row["operate_name"].ToString();
                }
                else
                {
                    oper.OperateName = "";
                }
                if (BlankUtils.StringNotBlank(row["o_password"]))
                {
                    oper.Password = row["o_password"].ToString();
                }
                else
                {
                    oper.Password = "";
                }
                if (BlankUtils.StringNotBlank(row["operate_type"]))
                {
                    oper.OperateType = Convert.ToInt32(row["operate_type"]);
                }
            }
            return oper;
        }

        /// <summary>
        /// 获取一条操作者记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Operator GetModel(int id)
        {
            // Stays null when no row has this ID, so callers must check for null. If more than one
            // row matched, only the first would be converted.
            Operator oper = null;
            string sql = "select ID,operate_num,operate_name,o_password,operate_type from TC_Operator where ID=@ID";
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@ID", id));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                oper = DataRowToModel(dt.Rows[0]);
            }
            return oper;
        }

        /// <summary>
        /// 获取所有操作者记录
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDataTable()
        {
            // Returns the unconverted rows, including the o_password column, with the same columns
            // DataRowToModel reads.
            string sql = "select ID,operate_num,operate_name,o_password,operate_type from TC_Operator";
            return AccessHelper.ExecuteDataTable(sql);
        }

        public List<Operator> getListByMachineId(int machineId) 
        {
            // An empty list, not null, is returned when the machine has no linked operators.
            List<Operator> operList = new List<Operator>();

            // 获取机床关联的操作者的sql
            string sql = @"select o.ID,o.operate_num,o.operate_name,o.o_password,o.operate_type from 
                          TC_Operator o left join TC_Machine_Operator mo on o.ID=mo.operator_id 
                          where mo.machine_id=@machineid";
            // The condition on mo.machine_id keeps only operators linked to the given machine. An
            // operator linked twice to the same machine appears twice in the list.
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@machineid", machineId));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                foreach(DataRow row in dt.Rows)
                {
                    operList.Add(DataRowToModel(row));
                }
            }

            return operList;
        }
    }
}
