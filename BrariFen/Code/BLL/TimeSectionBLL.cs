/*
 * Keeps a machine's stored time sections in step with an edited list. Save loads the sections
 * stored for the machine, then in one transaction adds entries whose ID is 0 and updates the rest.
 * It then deletes every stored section whose ID no longer appears in the list. GetListByMachineId
 * reads them back.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace BrariFen.Code.BLL
{
    class TimeSectionBLL
    {
        public void Save(out string msg, List<TimeSection> timeSections, int MachineId)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try {
                tran = conn.BeginTransaction();
                TimeSectionDAL timeSectionDAL = new TimeSectionDAL(tran);
                // Read before any add, so sections inserted below are never in this list and
                // cannot be deleted by the loop that follows.
                List<TimeSection> oldTimeSections = timeSectionDAL.GetListByMachineId(MachineId);

                foreach (TimeSection timeSection in timeSections)
                {
                    // ID 0 marks a new section; any other ID is updated in place, whichever
                    // machine it belongs to.
                    if (timeSection.ID == 0)
                    {

                        timeSectionDAL.Add(timeSection);
                    }
                    else
                    {
                        timeSectionDAL.Update(timeSection);
                    }
                }

                // Example: stored IDs 1, 2 and 3 with an incoming list of IDs 0, 2 and 3 add one
                // section, update 2 and 3, and delete 1; an empty incoming list deletes every
                // stored section of the machine.
                foreach(TimeSection oldTimeSection in oldTimeSections){
                    bool isDelete = true;
                    foreach(TimeSection timeSection in timeSections){
                        if(oldTimeSection.ID == timeSection.ID){
                            isDelete = false;
                            break;
                        }
                    }
                    if(isDelete){
                        timeSectionDAL.Delete(oldTimeSection.ID);
                    }
                }
                tran.Commit();
            } catch (Exception ex) {
                msg = ex.Message;

                tran.Rollback();
            } finally {
                conn.Close();
            }
        }


        public List<TimeSection> GetListByMachineId(out string msg, int machineId)
        {
            msg = "";
            // Returns an empty list, not null, when the query throws.
            List<TimeSection> timeSections = new List<TimeSection>();
            try
            {
                timeSections = new TimeSectionDAL().GetListByMachineId(machineId);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            return timeSections;
        }
    }
}
