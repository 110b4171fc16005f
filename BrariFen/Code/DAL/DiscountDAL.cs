/*
 * Reads and writes per-machine discount rows in the TC_Discount table of an Access database
 * through AccessHelper. Writes pass the optional transaction given to the constructor, so several
 * DAL objects built on the same transaction can commit or roll back together. The query maps each
 * returned row into a DiscountInfo with DataRowToModel. Parameters are bound by position, so each
 * parameter array must follow the order of the placeholders in its SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class DiscountDAL
    {
        /// <summary>
        /// Transaction handed to AccessHelper by Add, Update and DeleteByMachineId; the
        /// parameterless constructor leaves it null, and the query never passes it.
        /// </summary>
        private OleDbTransaction tran;

        /// <summary>
        /// Select list shared by the query; DataRowToModel reads every one of these columns by
        /// name, so a column added there must also be added here.
        /// </summary>
        private static readonly string base_column = "ID,machine_id,card_level,discount";

        public DiscountDAL()
        {
        }

        public DiscountDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 新增设备折扣配置
        /// </summary>
        public int Add(DiscountInfo discount)
        {
            // ID is not inserted, so the database supplies it.
            String sql = "insert into TC_Discount(machine_id,card_level,discount) " +
                "values (@machine_id,@card_level,@discount)";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@machine_id",  discount.MachineId),
                    new OleDbParameter("@card_level", discount.CardLevel),
                    new OleDbParameter("@discount", discount.Discount)};

            return AccessHelper.ExecuteNonQuery(tran,sql, parameters);
        }

        /// <summary>
        /// 编辑设备折扣配置
        /// </summary>
        public int Update(DiscountInfo discount)
        {
            // Only card_level and discount change; machine_id stays as stored, and the row is
            // found by ID, which is bound last to match its place in the SQL.
            String sql = "update TC_Discount set card_level=@card_level,discount=@discount where ID=@ID";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@card_level", discount.CardLevel),
                    new OleDbParameter("@discount", discount.Discount),
            new OleDbParameter("@ID", discount.ID)
            };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 根据设备ID删除对应配置
        /// </summary>
        public int DeleteByMachineId(int machineId)
        {
            String sql = "delete from TC_Discount where machine_id=@machineid";
            // The SQL placeholder is @machineid and the parameter is labelled @machine_id; OleDb
            // binds by position, so the single value still fills the single placeholder.
            OleDbParameter[] parameters ={
                    new OleDbParameter("@machine_id",  machineId)
        };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        ///<summary>
        /// DataRow 转 模型
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        private DiscountInfo DataRowToModel(DataRow row)
        {
            // Columns that fail BlankUtils.StringNotBlank are skipped and keep DiscountInfo's
            // defaults; discount is read as an integer.
            DiscountInfo model = new DiscountInfo();

            if (row != null)
            {
                //这里列出所有需要的列,和数据库列名对应 
                if (BlankUtils.StringNotBlank(row["ID"]))
                    model.ID = Convert.ToInt32(row["ID"]);
                if (BlankUtils.StringNotBlank(row["machine_id"]))
                    model.MachineId = Convert.ToInt32(row["machine_id"]);
                if (BlankUtils.StringNotBlank(row["card_level"]))
                    model.CardLevel = Convert.ToInt32(row["card_level"]);
                if (BlankUtils.StringNotBlank(row["discount"]))
                    model.Discount = Convert.ToInt32(row["discount"]);
            }

            return model;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<DiscountInfo> getModelByMachineId(int machineId)
        {
            // Returns rows for the machine whose level does not exceed Global.CARD_LEVEL, in
            // ascending level order; for example, with CARD_LEVEL 3 and stored levels 1, 2, 3 and
            // 4, it returns levels 1, 2 and 3.
            String sql = "select " + base_column + " from TC_Discount where machine_id=@machineid and card_level<=@cardLevel order by card_level";

            OleDbParameter[] control =
            {
                    new OleDbParameter("@machineid",  machineId),
                    new OleDbParameter("@cardLevel",  Global.CARD_LEVEL)
            };

            DataTable dataTable = AccessHelper.ExecuteDataTable(sql, control);

            List<DiscountInfo> discountList = new List<DiscountInfo>();
            // An empty or blank table yields an empty list, not null.
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    discountList.Add(DataRowToModel(row));
                }
            }
            return discountList;
        }
    }
}
