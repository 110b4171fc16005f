/*
 * Issues subsidy records to people and pays pending subsidies onto a card. Save creates or
 * refreshes one record per person for a given date, but leaves a person alone when an obtained
 * record exists on or after that date. ObtainSubsidy reads the person's valid records, marks them
 * obtained and writes one or two OperateMachine log rows. It then rewrites the card's balances
 * through the card reader service, all inside one transaction, so a card write failure rolls back
 * the database changes. The remaining methods wrap single SubsidyDAL calls and return their error
 * in msg.
 */
using System;
using System.Data;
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
    class SubsidyBLL
    {
        /// <summary>
        /// Does nothing when the person list is blank. Existing rows are fetched once through
        /// GetDataBySubsidyDate and scanned per person to decide between skipping, updating and
        /// inserting.
        /// </summary>
        public void Save(out String msg, String subsidyDate, int subsidyType, decimal subsidyAmt, List<String> personNumList) 
        {
            msg = "";
            if (!BlankUtils.ListNotBlank(personNumList))
            {
                return;
            }
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();
               
                SubsidyDAL subsidyDAL = new SubsidyDAL(transaction);
                DataTable dt = subsidyDAL.GetDataBySubsidyDate(subsidyDate, personNumList);

                // Parsed once so each row's subsidy_date can be compared as a date rather than as
                // text. A string Convert cannot parse throws inside the try, so the transaction is
                // rolled back.
                DateTime subsidyTime = Convert.ToDateTime(subsidyDate);


                foreach (String personNum in personNumList)
                {                   
                    bool flag = true;
                    Subsidy subsidy = new Subsidy();
                    // Scans rows in table order and stops at the first match that decides the
                    // case. A row dated on or after subsidyDate with is_obtain "1" skips the
                    // person. A row dated exactly subsidyDate that is not obtained supplies its id
                    // for an update. Earlier rows, and later rows not yet obtained, are passed
                    // over.
                    foreach(DataRow dr in dt.Rows)
                    {
                        if (dr["person_num"].ToString() == personNum)
                        {
                            DateTime drSubsidyDate = Convert.ToDateTime(dr["subsidy_date"]);
                            if (drSubsidyDate.CompareTo(subsidyTime) >= 0
                                && dr["is_obtain"].ToString() == "1")
                            {
                                flag = false;
                                break;
                            }
                            else if (drSubsidyDate.CompareTo(subsidyTime) == 0)
                            {
                                subsidy.ID = Convert.ToInt32(dr["id"]);
                                break;
                            }                            
                        }
                    }
                    if (!flag) 
                    {
                        continue;
                    }
                    subsidy.SubsidyDate = subsidyDate;
                    subsidy.SubsidyType = subsidyType;
                    subsidy.SubsidyAmt = subsidyAmt;
                    subsidy.PersonNum = personNum;
                    
                    // An ID still at 0 means no same-date row was found, so a new record is
                    // inserted. An update also stamps PublishTime with the current time.
                    if (subsidy.ID == 0)
                    {
                        subsidyDAL.Add(subsidy);
                    }
                    else
                    {
                        subsidy.PublishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        subsidyDAL.Update(subsidy);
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
        /// Credits the valid subsidies for personNum to the card described by cardInfo. subsidyAmt
        /// returns the total credited, and subsidyClear returns the old monthly amount that was
        /// cleared. Both out values start at 0, so they stay 0 when the method fails early.
        /// </summary>
        public void ObtainSubsidy(out String msg, CardReaderService cs, 
            String personNum, CardInfo cardInfo, out decimal subsidyAmt, out decimal subsidyClear)
        {
            msg = "";
            subsidyAmt = 0;
            subsidyClear = 0;
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                // Read without the transaction, filtered by the card's SubsidyDate. An empty
                // result throws, so nothing is written and msg carries the exception text.
                List<Subsidy> subsidyList = new SubsidyDAL().GetValidList(personNum,cardInfo.SubsidyDate);

                if(!BlankUtils.ListNotBlank(subsidyList)) 
                { 
                    throw new Exception("无可用补贴记录");
                }
                // A new CardInfo is filled field by field from the card, so the steps below can
                // advance its dates and UseCount without changing the caller's object.
                CardInfo info = new CardInfo();
                info.CardId = cardInfo.CardId;
                info.CardNum = cardInfo.CardNum;
                info.Level = cardInfo.Level;
                info.UseCount = cardInfo.UseCount;
                info.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                info.SubsidyDate = cardInfo.SubsidyDate;

                //月补贴金额
                decimal monthSubsidyAmt = 0;
                //月补贴抵扣
                decimal monthSubsidyClear = 0;
                //增补金额
                decimal addSubsidyAmt = 0;                
                //最后一条月补贴记录
                Subsidy lastMonthSubsidy = null;

                // Type 1 records replace each other, so only the last monthly amount in list order
                // counts, and only that record is marked obtained after the loop. Type 2 amounts
                // add up, and each one is marked at once. For example, types and amounts [1:100,
                // 2:20, 1:150, 2:30] give monthSubsidyAmt 150, addSubsidyAmt 50 and subsidyAmt
                // 200.
                foreach (Subsidy subsidy in subsidyList) 
                {                    
                    if (subsidy.SubsidyType == 1) 
                    {
                        monthSubsidyAmt = subsidy.SubsidyAmt;
                        monthSubsidyClear = subsidy.SubsidyAmt;

                        info.MonthSubsidyDate = subsidy.SubsidyDate;
                        lastMonthSubsidy = subsidy;
                    }
                    else if(subsidy.SubsidyType == 2)
                    {                        
                        addSubsidyAmt += subsidy.SubsidyAmt;
                        new SubsidyDAL(transaction).Obtain(subsidy.SubsidyDate,personNum,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                    // After the loop, the card copy's SubsidyDate is the date of the last record
                    // of either type.
                    info.SubsidyDate = subsidy.SubsidyDate;
                }
                subsidyAmt = monthSubsidyAmt + addSubsidyAmt;
                if (lastMonthSubsidy != null) 
                {
                    new SubsidyDAL(transaction).Obtain(lastMonthSubsidy.SubsidyDate,personNum,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }

                //清除上月补贴利用
                if ((BlankUtils.StringNotBlank(cardInfo.MonthSubsidyDate) && cardInfo.MonthSubsidyAmt > 0 && monthSubsidyAmt > 0)
                    || !DateUtils.IsValidSubsidyDate(cardInfo.MonthSubsidyDate)) 
                {
                    subsidyClear = cardInfo.MonthSubsidyAmt;

                    OperateMachine operateMachine = new OperateMachine();
                    operateMachine.PersonNum = personNum;
                    operateMachine.PersonName = cardInfo.PersonName;
                    operateMachine.CardNum = cardInfo.CardNum;
                    operateMachine.CardLevel = cardInfo.Level;
                    operateMachine.SellType = 6;
                    operateMachine.OperateAmt = cardInfo.MonthSubsidyAmt;
                    operateMachine.MonthSubsidyLessAmt = 0;
                    operateMachine.MonthSubsidyOperateAmt = cardInfo.MonthSubsidyAmt;
                    operateMachine.PersonalLessAmt = cardInfo.PersonalAmt;
                    operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt;
                    operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                    operateMachine.LessAmt = operateMachine.PersonalLessAmt + operateMachine.AddSubsidyLessAmt + operateMachine.GivingLessAmt;

                    operateMachine.UseCount = ++info.UseCount;
                    operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    new OperateMachineDAL(transaction).Add(operateMachine);
                }
                else if (monthSubsidyClear == 0) 
                {
                    monthSubsidyClear = cardInfo.MonthSubsidyAmt;
                }

                
                //修改卡上信息
                OperateMachine ul_operateMachine = new OperateMachine();
                ul_operateMachine.PersonNum = personNum;
                ul_operateMachine.PersonName = cardInfo.PersonName;
                ul_operateMachine.CardNum = cardInfo.CardNum;
                ul_operateMachine.CardLevel = cardInfo.Level;
                ul_operateMachine.SellType = 20;
                ul_operateMachine.OperateAmt = monthSubsidyAmt + addSubsidyAmt;
                ul_operateMachine.MonthSubsidyOperateAmt = monthSubsidyAmt;
                ul_operateMachine.AddSubsidyOperateAmt = addSubsidyAmt;
                ul_operateMachine.PersonalOperateAmt = 0;
                ul_operateMachine.GivingOperateAmt =0;
                ul_operateMachine.PersonalLessAmt = cardInfo.PersonalAmt;
                ul_operateMachine.MonthSubsidyLessAmt = monthSubsidyClear;
                ul_operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt + addSubsidyAmt;
                ul_operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                ul_operateMachine.LessAmt = ul_operateMachine.PersonalLessAmt + ul_operateMachine.MonthSubsidyLessAmt 
                    + ul_operateMachine.AddSubsidyLessAmt + ul_operateMachine.GivingLessAmt;

                // UseCount is pre-incremented again, so a clearing row and this row take
                // consecutive counts. info leaves with the last count for the card write.
                ul_operateMachine.UseCount = ++info.UseCount;
                ul_operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                new OperateMachineDAL(transaction).Add(ul_operateMachine);

                info.PersonalAmt = cardInfo.PersonalAmt;
                info.MonthSubsidyAmt = monthSubsidyClear;
                info.AddSubsidyAmt = ul_operateMachine.AddSubsidyLessAmt;
                info.GivingAmt = cardInfo.GivingAmt;
                // The card is written only after all log rows are added. A non-empty msg from
                // ResetBalance is turned into an exception, so the obtained flags and log rows are
                // rolled back.
                cs.ResetBalance(out msg,info);
                if (msg != "") 
                {
                    throw new Exception(msg);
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
        /// Writes the record through SubsidyDAL.Update in its own transaction; unlike Save, it does
        /// not consult existing rows for the same date.
        /// </summary>
        public void Edit(out String msg, Subsidy subsidy)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                SubsidyDAL subsidyDAL = new SubsidyDAL(transaction);
                subsidyDAL.Update(subsidy);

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

        public void Delete(out String msg, int id)
        {
            msg = "";
            OleDbConnection connection = AccessHelper.getOleDbConnection();
            OleDbTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                SubsidyDAL subsidyDAL = new SubsidyDAL(transaction);
                subsidyDAL.Delete(id);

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
        /// Returns the DAL's record as an object array, or null with msg set on error.
        /// </summary>
        public Object[] getDataById(out String msg, int id)
        {
            msg = "";
            try
            {
                return new SubsidyDAL().GetModel(id);                
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Returns the DAL's statistics for the id as an object array, or null with msg set on
        /// error.
        /// </summary>
        public Object[] getSubsidyStat(out String msg, int id)
        {
            msg = "";
            try
            {
                return new SubsidyDAL().GetSubsideStat(id);
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }

        public List<Subsidy> GetValidList(out String msg)
        {
            msg = "";
            List<Subsidy> list = new List<Subsidy>();
            try
            {
                // On failure the empty list created above is returned and msg is set.
                list = new SubsidyDAL().GetValidList();
            }
            catch (Exception e)
            {
                msg = e.Message;                
            }
            return list;
        }

        /// <summary>
        /// 最后一个有效补贴单
        /// </summary>
        /// <returns></returns>
        public Subsidy GetValidSubsidyed(out String msg,String personNum)
        {
            msg = "";
            // On error the blank Subsidy created here is returned instead of null, so callers must
            // check msg.
            Subsidy subsidy = new Subsidy();
            try
            {
                subsidy = new SubsidyDAL().GetValidSub(personNum);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return subsidy;
        }

        public DataTable GetDataByQuery(out String msg,SubsidyDetailQuery subsidyDetailQuery)
        {
            msg = "";
            try
            {
                // Returns null with msg set when the query throws; the same holds for
                // GetStatisticsByQuery below.
                return new SubsidyDAL().GetDataByQuery(subsidyDetailQuery);
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }

        public DataTable GetStatisticsByQuery(out String msg, SubsidyStatisticsQuery subsidyStatisticsQuery)
        {
            msg = "";
            try
            {
                return new SubsidyDAL().GetStatisticsByQuery(subsidyStatisticsQuery);
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }
    }
}
