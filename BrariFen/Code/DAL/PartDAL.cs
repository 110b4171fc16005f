/*
 * Adds, edits, deletes and loads parts in TC_Part through AccessHelper. Writes run under the
 * transaction given to the constructor, if any; reads do not take it. GetModel turns the first
 * matching row into a Part with DataRowToModel, while GetAllDataTable returns the rows
 * unconverted.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Utils;
using BrariFen.Code.Entity;

namespace BrariFen.Code.DAL
{
    class PartDAL
    {
        /// <summary>
        /// Shared by Add, Update and Delete. It is null when the parameterless constructor is used.
        /// </summary>
        private OleDbTransaction tran;

        public PartDAL()
        {
        }

        public PartDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 新增一条零件记录
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public int Add(Part pt)
        {
            String sql = "insert into TC_Part(part_num,part_name) values (@part_num,@part_name)";
            // Values are bound by position, part_num first and then part_name, in the order of the
            // placeholders.
            OleDbParameter[] parameters = {
                                new OleDbParameter("@part_num",pt.PartNum),
                                new OleDbParameter("@part_name",pt.PartName)
                            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 更新一条零件记录
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public int Update(Part pt)
        {
            String sql = "update TC_Part set part_num=@part_num,part_name=@part_name where ID=@ID";
            // OleDb binds these by position, so the three values must stay in the order of the
            // placeholders in the statement. That order is part number, then part name, then the
            // ID for the where clause.
            OleDbParameter[] parameters = {
                                new OleDbParameter("@operate_num",pt.PartNum),
                                new OleDbParameter("@operate_name",pt.PartName),
                                new OleDbParameter("@ID",pt.ID)
                            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 根据id删除一条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(int id)
        {
            // Deletes by primary key. When no row has the ID, the statement simply affects no
            // rows.
            String sql = "delete from TC_Part where ID=@ID";
            return AccessHelper.ExecuteNonQuery(tran, sql, new OleDbParameter("@ID", id));
        }

        /// <summary>
        /// 根据datatable获取零件实体
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Part DataRowToModel(DataRow row)
        {
            // A null row gives an empty Part rather than null. A blank ID or part_num leaves that
            // property unassigned, and a blank name becomes an empty string.
            Part part = new Part();
            if (row != null)
            {
                if (BlankUtils.StringNotBlank(row["ID"]))
                {
                    part.ID = Convert.ToInt32(row["ID"]);
                }
                if (BlankUtils.StringNotBlank(row["part_num"]))
                {
                    part.PartNum = Convert.ToInt32(row["part_num"]);
                }
                if (BlankUtils.StringNotBlank(row["part_name"]))
                {
                    part.PartName = row["part_name"].ToString();
                }
                else
                {
                    part.PartName = "";
                }
            }
            return part;
        }

        /// <summary>
        /// 根据id获取零件实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Part GetModel(int id)
        {
            // Null means no part has this ID. Only the first row of the result is read.
            Part part = null;
            string sql = "select ID,part_num,part_name from TC_Part where ID=@ID";
            DataTable dt = AccessHelper.ExecuteDataTable(sql, new OleDbParameter("@ID", id));
            if (BlankUtils.DataTableNotBlank(dt))
            {
                part = DataRowToModel(dt.Rows[0]);
            }
            return part;
        }

        /// <summary>
        /// 获取全部零件
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDataTable()
        {
            // Selects the same three columns that DataRowToModel reads.
            string sql = "select ID,part_num,part_name from TC_Part";
            return AccessHelper.ExecuteDataTable(sql);
        }
    }
}
