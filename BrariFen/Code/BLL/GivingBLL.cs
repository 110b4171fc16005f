/*
 * Maintains the giving rows and the card-setting record they depend on. Save writes the setting
 * and the giving rows in one transaction, and treats a MaxAmt of zero as a request to remove or
 * skip a row. The read methods either return one level's list or group the rows by card level.
 * That grouping is chosen from the stored setting's IsGivingLevel flag. Each method catches
 * exceptions and returns their message in msg.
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
    class GivingBLL
    {

        public void Save(out String msg, CardSetting cardSetting, List<GivingInfo> givingList)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                CardSettingDAL cardSettingDAL = new CardSettingDAL(transaction);
                // The setting table is handled as a single record: if getModel finds none, the
                // passed setting is inserted, otherwise the stored one is updated with it.
                if (cardSettingDAL.getModel() == null)
                {
                    cardSettingDAL.Add(cardSetting);
                }
                else
                {
                    cardSettingDAL.Update(cardSetting);
                }

                GivingDAL givingDAL = new GivingDAL(transaction);

                // Rows are matched on ID: a new row (ID 0) is inserted only if MaxAmt is positive,
                // and an existing row with MaxAmt 0 is deleted. For example, ID 0 with MaxAmt 0 is
                // ignored, and ID 5 with MaxAmt 0 deletes row 5.
                foreach (GivingInfo info in givingList)
                {
                    if (info.ID == 0)
                    {
                        if (info.MaxAmt > 0)
                            givingDAL.Add(info);
                    }
                    else
                    {
                        if (info.MaxAmt == 0)
                            givingDAL.Delete(info.ID);
                        else
                            givingDAL.Update(info);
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

        public List<GivingInfo> GetList(out String msg, int cardLevel) 
        {
            msg = "";
            List<GivingInfo> resList = new List<GivingInfo>();
            try
            {
                resList = new GivingDAL().GetList(cardLevel);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return resList;
        }


        /// <summary>
        /// When IsGivingLevel is 1, returns the rows from GetLevelList keyed by card level. Any
        /// other value gives a single entry under key 0 holding the list from GetNoLevelList.
        /// </summary>
        public Dictionary<int, List<GivingInfo>> GetList(out String msg)
        {
            msg = "";
            Dictionary<int, List<GivingInfo>> resDic = new Dictionary<int, List<GivingInfo>>();
            try
            {
                CardSetting cardSetting = new CardSettingDAL().getModel();
                if (cardSetting.IsGivingLevel == 1)
                {
                    List<GivingInfo> list = new GivingDAL().GetLevelList();
                    foreach (GivingInfo info in list)
                    {
                        int cardLevel = info.CardLevel;
                        // A level seen for the first time gets a new bucket, so rows of the same
                        // level accumulate in read order; rows a, b, c with levels 1, 2, 1 give
                        // {1: [a, c], 2: [b]}.
                        if (!resDic.ContainsKey(cardLevel)) 
                        {
                            resDic[cardLevel] = new List<GivingInfo>();
                        }
                        List<GivingInfo> gList = resDic[cardLevel];
                        gList.Add(info);
                        resDic[cardLevel] = gList;
                    }
                }
                else 
                {
                    resDic[0] = new GivingDAL().GetNoLevelList();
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
