/*
 * Inserts or updates a single machine configuration inside its own transaction and fetches one by
 * machine id, reporting errors through the out message.
 */
using System;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DAL;
using BrariFen.Code.DB;
using BrariFen.Utils;
using BrariFen.Protocol.CardReader;
namespace BrariFen.Code.BLL
{
    class MachineConfigBLL
    {

        /// <summary>
        /// An ID of 0 marks a configuration not yet stored, so it is added; any other ID updates
        /// the existing row. The transaction is rolled back on an exception, and the connection is
        /// closed in the finally block.
        /// </summary>
        public void Save(out String msg, MachineConfig machineConfig)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();
                
                MachineConfigDAL machineConfigDAL = new MachineConfigDAL(transaction);

                if (machineConfig.ID == 0)
                {
                    machineConfigDAL.Add(machineConfig);
                }
                else
                {
                    machineConfigDAL.Update(machineConfig);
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

        public MachineConfig GetDataByMachineId(out String msg, int machineId)
        {
            msg = "";
            try
            {
                // A null return can come from the catch below, so callers must check msg to tell
                // an error from a missing row.
                return new MachineConfigDAL().getModelByMachineId(machineId);
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }       
    }
}
