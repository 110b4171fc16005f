/*
 * Provides create-or-update, delete and lookup operations for parts. Each write opens a
 * connection, runs one data-layer call inside a transaction and closes the connection in a finally
 * block. Reads go through a PartDAL made without a transaction. Failures come back as the
 * exception message in msg, and the readers return null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DAL;
using BrariFen.Code.Query;
using BrariFen.Code.DB;
using BrariFen.Utils;
using BrariFen.Protocol.CardReader;
namespace BrariFen.Code.BLL
{
    class PartBLL
    {

        /// <summary>
        /// ID 0 inserts a new part; any other ID updates the stored one.
        /// </summary>
        public void Save(out String msg, Part pt)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                PartDAL partDAL = new PartDAL(transaction);
                if (pt.ID == 0)
                {
                    partDAL.Add(pt);
                }
                else
                {
                    partDAL.Update(pt);
                }


                transaction.Commit();
            }
            catch (Exception e)
            {
                msg = e.Message;
                transaction.Rollback();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// The DAL delete runs inside a transaction, so it is rolled back if the call throws.
        /// </summary>
        public void Delete(out String msg, int id)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                PartDAL partDAL = new PartDAL(transaction);
                partDAL.Delete(id);
                transaction.Commit();
            }
            catch (Exception e)
            {
                msg = e.Message;
                transaction.Rollback();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns null with msg set when the lookup throws.
        /// </summary>
        public Part GetDataById(out String msg, int id)
        {
            msg = "";
            try
            {
                return new PartDAL().GetModel(id);
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Returns the part table from GetAllDataTable, or null with msg set when the query fails.
        /// </summary>
        public DataTable GetData(out String msg)
        {
            msg = "";
            try
            {
                return new PartDAL().GetAllDataTable();
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }
    }
}
