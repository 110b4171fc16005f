/*
 * Saves a machine's configuration together with its discount rows in one database transaction, and
 * reads the discount rows for a machine. Both methods report failure through the out message
 * instead of throwing, so an empty message means success. On a failed save nothing from the batch
 * is kept, because the transaction is rolled back before the connection is closed.
 */
using System;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DAL;
using BrariFen.Code.Query;
using BrariFen.Code.DB;
using BrariFen.Utils;
using System.Collections.Generic;
using BrariFen.Protocol.CardReader;
namespace BrariFen.Code.BLL
{
    class DiscountBLL
    {        

        /// <summary>
        /// Updates the config first, then inserts each discount whose ID is 0 and updates the
        /// others. Any exception also rolls back the config update made earlier in the same
        /// transaction.
        /// </summary>
        public void Save(out String msg, MachineConfig machineConfig, List<DiscountInfo> discountList)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();                

                MachineConfigDAL machineConfigDAL = new MachineConfigDAL(transaction);
                machineConfigDAL.Update(machineConfig);

                // When ListNotBlank reports the list as blank, only the config update is
                // committed.
                if (BlankUtils.ListNotBlank(discountList))
                {
                    DiscountDAL discountDAL = new DiscountDAL(transaction);
                    foreach (DiscountInfo info in discountList)
                    {
                        if (info.ID == 0)
                        {
                            discountDAL.Add(info);
                        }
                        else
                        {
                            discountDAL.Update(info);
                        }
                    }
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

        public List<DiscountInfo> GetDataByMachineId(out String msg, int machineId)
        {
            msg = "";            
            List<DiscountInfo> resList = new List<DiscountInfo>();
            try
            {                
                // On failure the caller gets the empty list created above, so callers must check
                // msg to tell an error from a machine with no rows.
                resList = new DiscountDAL().getModelByMachineId(machineId);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resList;
        }
    }
}
