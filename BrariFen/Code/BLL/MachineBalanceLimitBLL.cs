/*
 * Saves a machine's configuration together with its balance-limit rows in a single transaction,
 * and lists those rows by machine. A failed save rolls back both the config update and any limit
 * rows already written. The message of the caught exception is handed back in msg.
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
    class MachineBalanceLimitBLL
    {

        /// <summary>
        /// Updates the config in every case, then inserts limits with ID 0 and updates the others.
        /// The config change is committed even when the limit list is blank.
        /// </summary>
        public void Save(out String msg, MachineConfig machineConfig, List<MachineBalanceLimit> machineBalanceLimits)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                MachineConfigDAL machineConfigDAL = new MachineConfigDAL(transaction);
                machineConfigDAL.Update(machineConfig);

                if (BlankUtils.ListNotBlank(machineBalanceLimits))
                {
                    MachineBalanceLimitDAL machineBalanceLimitDAL = new MachineBalanceLimitDAL(transaction);
                    foreach (MachineBalanceLimit info in machineBalanceLimits)
                    {
                        if (info.ID == 0)
                        {
                            machineBalanceLimitDAL.Add(info);
                        }
                        else
                        {
                            machineBalanceLimitDAL.Update(info);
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

        public List<MachineBalanceLimit> GetListByMachineId(out String msg, int machineId)
        {
            msg = "";
            List<MachineBalanceLimit> resList = new List<MachineBalanceLimit>();
            try
            {
                // On error the empty list initialised above is returned, so an empty result is
                // only a real "no limits" answer when msg is blank.
                resList = new MachineBalanceLimitDAL().GetListByMachineId(machineId);                
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resList;
        }

    }
}
