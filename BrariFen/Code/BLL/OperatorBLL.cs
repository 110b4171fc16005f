/*
 * Business layer for operators: it saves, deletes and reads operator records, and keeps the set of
 * operators linked to a machine matching a given list. Each write method opens a connection and
 * begins one transaction. It hands that transaction to an OperatorDAL so every statement runs
 * inside it, then commits, or rolls back on any exception. Exceptions are caught and their message
 * is put into the out msg. An empty msg means success, so callers must check it. Read methods use
 * an OperatorDAL built without a transaction and return null when the call throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using BrariFen.Code.Entity;

namespace BrariFen.Code.BLL
{
    class OperatorBLL
    {
        /// <summary>
        /// Inserts when oper.ID is 0 and updates the row with that ID otherwise, so a new operator
        /// must arrive with ID 0.
        /// </summary>
        public void Save(out string msg, Operator oper)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                // BeginTransaction needs an open connection; passing tran into the DAL is what
                // puts its statements inside this transaction.
                tran = conn.BeginTransaction();
                OperatorDAL operDAL = new OperatorDAL(tran);

                if (oper.ID == 0)
                {
                    operDAL.Add(oper);
                }
                else
                {
                    operDAL.Update(oper);
                }

                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                // Rolling back discards every statement run since BeginTransaction, so a failed
                // save leaves no partial change.
                tran.Rollback();
            }
            finally
            {
                // Closing in finally releases the connection on both success and failure.
                conn.Close();
            }
        }

        /// <summary>
        /// The checks run in order: the operator must exist, oldPassword must equal the stored one
        /// (String.Equals is ordinal and case-sensitive), and newPassword must differ from
        /// oldPassword. The first check that fails throws, and its message ends up in msg.
        /// </summary>
        public void EditPassword(out string msg, int id, string oldPassword, string newPassword)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                OperatorDAL operDAL = new OperatorDAL(tran);

                // Reading through the transactional DAL keeps this read and the update below on
                // the same transaction.
                Operator oper = operDAL.GetModel(id);
                if (oper == null)
                {
                    throw new Exception("操作员不存在");
                }

                if (!oper.Password.Equals(oldPassword))
                {
                    throw new Exception("旧密码错误");
                }

                if (oldPassword.Equals(newPassword))
                {
                    throw new Exception("新密码不能与旧密码相同");
                }

                oper.Password = newPassword;
                operDAL.Update(oper);

                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                tran.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        public void Delete(out string msg, int id)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                OperatorDAL operDAL = new OperatorDAL(tran);

                operDAL.Delete(id);

                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                tran.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// A null result with an empty msg comes from GetModel itself; a null with a non-empty msg
        /// means the lookup threw.
        /// </summary>
        public Operator GetDataById(out string msg, int id)
        {
            msg = "";
            try
            {
                OperatorDAL operDAL = new OperatorDAL();

                return operDAL.GetModel(id);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        public DataTable GetData(out string msg)
        {
            msg = "";
            try
            {
                OperatorDAL operDAL = new OperatorDAL();

                return operDAL.GetAllDataTable();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }


        public List<Operator> GetListByMachineId(out string msg, int machineId)
        {
            msg = "";
            try
            {
                OperatorDAL operDAL = new OperatorDAL();

                return operDAL.getListByMachineId(machineId);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }


        /// <summary>
        /// Brings the machine's operator links to exactly operatorIds. IDs not yet linked are
        /// added, current links not in operatorIds are deleted, and shared ones are left alone.
        /// Example: current {1, 2} and new {2, 3} adds 3 and deletes 1. A null list returns at once
        /// with an empty msg and changes nothing, while an empty list removes every link.
        /// </summary>
        public void SaveMachineOperator(out string msg, int machineId, List<int> operatorIds)
        {
            msg = "";

            if( operatorIds == null )
            {
                return;
            }

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                OperatorDAL operDAL = new OperatorDAL(tran);

                // The current links are read once, before any change, inside the same transaction,
                // and both loops compare against this snapshot. An unlinked ID repeated in
                // operatorIds is therefore passed to AddMachineOperator once per repeat.
                List<Operator> oldOperatorIds = operDAL.getListByMachineId(machineId);

                foreach( int operId in operatorIds )
                {
                    bool bFind = false;
                    foreach( Operator toloOperId in oldOperatorIds )
                    {
                        if( operId == toloOperId.ID )
                        {
                            bFind = true;
                            break;
                        }
                    }

                    if( bFind == false )
                    {
                        operDAL.AddMachineOperator(machineId, operId);
                    }
                }

                foreach (Operator operId in oldOperatorIds)
                {
                    bool bFind = false;
                    foreach (int newOperId in operatorIds)
                    {
                        if (newOperId == operId.ID)
                        {
                            bFind = true;
                            break;
                        }
                    }

                    if (bFind == false)
                    {
                        operDAL.DeleteMachineOperator(machineId, operId.ID);
                    }
                }

                // Adds and deletes commit together, so the link set is never left half updated.
                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                tran.Rollback();
            }
            finally
            {
                conn.Close();
            }

        }

    }
}
