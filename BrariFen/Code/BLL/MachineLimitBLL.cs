/*
 * Stores a machine's configuration with its limit rows and reads those rows grouped by card level.
 * Two queries supply the rows, GetTimeListByMachineId and GetDayListByMachineId. GetDicByMachineId
 * picks one of them from the machine's IsLimitTime flag, so callers need not know which mode is
 * active. Every reader builds the same level-keyed dictionary and returns it empty, with msg set,
 * when the query fails.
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
    class MachineLimitBLL
    {

        /// <summary>
        /// The config update and all limit inserts and updates share one transaction, so a failure
        /// in any limit row also discards the config change.
        /// </summary>
        public void Save(out String msg, MachineConfig machineConfig, List<MachineLimit> machineLimits)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                MachineConfigDAL machineConfigDAL = new MachineConfigDAL(transaction);
                machineConfigDAL.Update(machineConfig);

                if (BlankUtils.ListNotBlank(machineLimits))
                {
                    MachineLimitDAL machineLimitDAL = new MachineLimitDAL(transaction);
                    foreach (MachineLimit info in machineLimits)
                    {
                        if (info.ID == 0)
                        {
                            machineLimitDAL.Add(info);
                        }
                        else
                        {
                            machineLimitDAL.Update(info);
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

        /// <summary>
        /// Groups the limits from GetTimeListByMachineId by CardLevel and keeps the query's order
        /// inside each level. A blank result yields an empty dictionary.
        /// </summary>
        public Dictionary<int, List<MachineLimit>> GetTimeDicByMachineId(out String msg, int machineId)
        {
            msg = "";
            Dictionary<int, List<MachineLimit>> resDic = new Dictionary<int, List<MachineLimit>>();
            try
            {
                List<MachineLimit> limits = new MachineLimitDAL().GetTimeListByMachineId(machineId);
                if (BlankUtils.ListNotBlank(limits))
                {
                    foreach (MachineLimit info in limits)
                    {
                        int cardLevel = info.CardLevel;
                        // A level seen for the first time gets a new list; rows r1, r2, r3 with
                        // levels 2, 1, 2 give {2: [r1, r3], 1: [r2]}.
                        if (!resDic.ContainsKey(cardLevel))
                        {
                            resDic[cardLevel] = new List<MachineLimit>();
                        }
                        List<MachineLimit> gList = resDic[cardLevel];
                        gList.Add(info);
                        resDic[cardLevel] = gList;
                    }
                }

            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resDic;
        }

        /// <summary>
        /// Same grouping as GetTimeDicByMachineId, but over GetDayListByMachineId; the two methods
        /// differ only in the query they call.
        /// </summary>
        public Dictionary<int, List<MachineLimit>> GetDayDicByMachineId(out String msg, int machineId)
        {
            msg = "";
            Dictionary<int, List<MachineLimit>> resDic = new Dictionary<int, List<MachineLimit>>();
            try
            {
                List<MachineLimit> limits = new MachineLimitDAL().GetDayListByMachineId(machineId);
                if (BlankUtils.ListNotBlank(limits))
                {
                    foreach (MachineLimit info in limits)
                    {
                        int cardLevel = info.CardLevel;
                        if (!resDic.ContainsKey(cardLevel))
                        {
                            resDic[cardLevel] = new List<MachineLimit>();
                        }
                        List<MachineLimit> gList = resDic[cardLevel];
                        gList.Add(info);
                        resDic[cardLevel] = gList;
                    }
                }

            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resDic;
        }

        /// <summary>
        /// Reads the machine's config first to decide the query. IsLimitTime equal to 1 selects
        /// GetTimeListByMachineId, and any other value selects GetDayListByMachineId.
        /// </summary>
        public Dictionary<int, List<MachineLimit>> GetDicByMachineId(out String msg, int machineId) 
        {
            msg = "";
            Dictionary<int, List<MachineLimit>> resDic = new Dictionary<int, List<MachineLimit>>();
            try
            {
                List<MachineLimit> limits = null;
                MachineConfig machineConfig = new MachineConfigDAL().getModelByMachineId(machineId);
                if (machineConfig.IsLimitTime == 1)
                {
                    limits = new MachineLimitDAL().GetTimeListByMachineId(machineId);
                }
                else
                {
                    limits = new MachineLimitDAL().GetDayListByMachineId(machineId);
                }
                // The grouping matches the two methods above, so the caller receives the same
                // shape whichever mode is active.
                if (BlankUtils.ListNotBlank(limits))
                {
                    foreach (MachineLimit info in limits)
                    {
                        int cardLevel = info.CardLevel;
                        if (!resDic.ContainsKey(cardLevel))
                        {
                            resDic[cardLevel] = new List<MachineLimit>();
                        }
                        List<MachineLimit> gList = resDic[cardLevel];
                        gList.Add(info);
                        resDic[cardLevel] = gList;
                    }
                }
               
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resDic;
        }
    }
}
