/*
 * Business layer for the sale records. Each method calls the matching SellDAL method and turns any
 * exception into the out msg text, which stays empty on success. Save and Delete get an open
 * connection from AccessHelper and run one SellDAL call inside a transaction, which they commit or
 * roll back, then close the connection in finally. GetModel and GetDataByQuery call SellDAL
 * without a transaction and return null when an exception occurs.
 */
using System;
using System.Data;
using LansaVel.DAL;
using LansaVel.DB;
using LansaVel.Entity;
using LansaVel.Query;
using System.Data.OleDb;

namespace LansaVel.BLL
{
    class SellBLL
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="msg">输出消息</param>
        /// <param name="sell">消费记录实体</param>
        public void Save(out string msg, SellInfo sell)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction trans = null;
            try
            {
                trans = conn.BeginTransaction();
                //插入操作
                if (sell.ID == 0)
                {
                    new SellDAL(trans).Add(sell);
                }
                else
                {
                    //更新操作
                    new SellDAL(trans).Update(sell);
                }
                trans.Commit();//提交事务
            }
            catch (Exception ex)
            {
                // The exception text goes back through msg. Save returns nothing, so callers
                // detect failure by a non-empty msg.
                msg = ex.Message;
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 删除消费记录
        /// </summary>
        /// <param name="msg">输出消息</param>
        /// <param name="id">实体ID</param>
        public void Delete(out string msg, uint id)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction trans = null;
            try
            {
                trans = conn.BeginTransaction();
                new SellDAL(trans).Delete(id);
                trans.Commit();//提交事务
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                trans.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 根据ID获取消费记录
        /// </summary>
        /// <param name="msg">输出消息</param>
        /// <param name="id">查询的记录ID</param>
        /// <returns>SellInfo</returns>
        public SellInfo GetModel(out string msg, uint id)
        {
            msg = "";
            try
            {
                // Returns null with msg still empty when no row has this ID, so a null result
                // alone does not mean an error.
                return new SellDAL().GetModel(id);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 根据查询条件，返回数据集
        /// </summary>
        /// <param name="msg">输出消息</param>
        /// <param name="sellQuery"></param>
        /// <returns>DataTable</returns>
        public DataTable GetDataByQuery(out string msg, SellQuery sellQuery)
        {
            msg = "";
            try
            {
                return new SellDAL().GetDataByQuery(sellQuery );
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
