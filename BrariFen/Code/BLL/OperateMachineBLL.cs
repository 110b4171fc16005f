/*
 * Keeps the card-transaction records of the operator machines in step with the physical card and
 * the person table. It saves batches of downloaded records and changes card balances for recharge,
 * withdrawal, subsidy adjustment, refund and error repair. Each writing method opens a connection
 * from AccessHelper, begins one OleDb transaction, hands it to the DAL objects it builds, commits
 * on success, and on an exception rolls back, returns the message through msg and closes the
 * connection in finally. Card balances are split into personal, month-subsidy, add-subsidy and
 * giving pockets, and a record's LessAmt is always their sum. Card-changing methods write the card
 * through CardReaderService.ResetBalance before inserting the record row, and the query methods
 * wrap one DAL call each, returning null with msg set on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrariFen.Code.Entity;
using BrariFen.Code.DAL;
using BrariFen.Code.DB;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using BrariFen.Utils;
using System.ComponentModel;
namespace BrariFen.Code.BLL
{
    /// <summary>
    /// 操作机买卖业务逻辑类
    /// </summary>
    class OperateMachineBLL
    {
        /// <summary>
        /// Static lock shared by every instance, so two BatchSave calls in the same process never
        /// save batches at the same time; the other methods do not take it.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// 批量保存操作机买卖数据
        /// </summary>
        public void BatchSave(out string msg, List<OperateMachine> operateMachineList,
            BackgroundWorker worker, ref int current)
        {
            // msg starts empty and stays empty on success, so callers treat a non-empty msg as
            // failure.
            msg = "";
            // When BlankUtils.ListNotBlank rejects the list, the method returns before taking the
            // lock or opening a connection, leaving current unchanged.
            if (!BlankUtils.ListNotBlank(operateMachineList))
            {
                return;
            }
            lock (lockObj)
            {
                OleDbConnection conn = AccessHelper.getOleDbConnection();
                OleDbTransaction tran = null;
                try
                {
                    // Card numbers already blacklisted during this batch, so a card with several
                    // error records causes only one blacklist call per batch.
                    List<UInt32> errorCardNumList = new List<UInt32>();
                    tran = conn.BeginTransaction();
                    // The person table is loaded once for the whole batch, which turns the
                    // per-record person lookup into an in-memory key search.
                    DataTable personDatatable = new PersonDAL().GetAllDataTable();
                    // Making card_num the primary key is what lets Rows.Find at the lookup below
                    // search by card number; without it Find throws.
                    personDatatable.PrimaryKey = new DataColumn[] { personDatatable.Columns["card_num"] };
                    
                    OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                    // Existing records are loaded once, before the loop, and serve as the snapshot
                    // that incoming records are checked against for duplicates.
                    DataTable dtOperateMachine = operateMachineDAL.GetAllDataTable();
                    // Counts only the records actually inserted; skipped duplicates do not raise
                    // it.
                    int count = 0;
                    foreach (OperateMachine operateMachine in operateMachineList)
                    {
                        DataRow dr = null;
                        // Linear scan of the snapshot: a stored row with the same operate_time,
                        // machine_num, card_num and use_count means this record was already
                        // received, for example when the same machine data is downloaded twice.
                        foreach (DataRow item in dtOperateMachine.Rows)
                        {
                            if (item["operate_time"].ToString() == operateMachine.OperateTime
                                && Convert.ToInt32(item["machine_num"]) == operateMachine.MachineNum
                                && Convert.ToInt32(item["card_num"]) == operateMachine.CardNum
                                && Convert.ToInt32(item["use_count"]) == operateMachine.UseCount)
                            {
                                dr = item;
                                break;
                            }
                        }
                        if (dr != null)
                        {
                            // Duplicates are skipped entirely: no insert, no blacklist or subsidy
                            // step, no progress report.
                            continue;
                        }
                        // Fills PersonNum from the card number; a card with no matching person
                        // gets an empty person number instead of failing the batch.
                        DataRow drPerson = personDatatable.Rows.Find(operateMachine.CardNum);
                        if (drPerson != null)
                        {
                            operateMachine.PersonNum = drPerson["person_num"].ToString();
                        }
                        else
                        {
                            operateMachine.PersonNum = "";
                        }
                        operateMachineDAL.Add(operateMachine);
                        // IsError 1 records go to the blacklist; others may update the subsidy
                        // table, so one record never does both.
                        if (operateMachine.IsError == 1)
                        {
                            if (!errorCardNumList.Contains(operateMachine.CardNum))
                            {
                                // saveBackList also checks the blacklist table itself, so a card
                                // already listed from an earlier batch is not added twice.
                                saveBackList(tran, operateMachine.CardNum);
                                errorCardNumList.Add(operateMachine.CardNum);
                            }
                        }
                        else
                        {
                            //执行购买牛奶 累计月补助次数
                            if (operateMachine.SellType == 5)
                            {
                                // The subsidy DAL shares the batch transaction, so a later failure
                                // in the batch rolls back these subsidy updates together with the
                                // inserted records.
                                SubsidyDAL subsidyDAL = new SubsidyDAL(tran);
                                subsidyDAL.Obtain(operateMachine.SubsidyDate,
                                    operateMachine.PersonNum,operateMachine.OperateTime);
                            }
                        }
                        count++;
                        // The message shows the running total across calls, e.g. current 40 and
                        // count 3 gives 43 received; the percent argument is the fixed value 3.
                        worker.ReportProgress(3, "已接收" + (current + count) + "条记录");
                    }
                    // All inserts of the batch commit together; a failure on any record rolls
                    // every one of them back.
                    tran.Commit();
                    // current advances only after a successful commit, so after a failed batch it
                    // still holds the count from previous calls.
                    current = current + count;
                }
                catch (Exception ex)
                {
                    msg = ex.Message;
                    // msg carries the exception text back to the caller, and current is left as it
                    // was.
                    tran.Rollback();
                }
                finally
                {
                    // The connection is closed on every path, success or failure.
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// 充值电子钱包金额
        /// </summary>
        public void RechargeAmount(out string msg, CardReaderService cs,string personNum,CardInfo cardInfo, decimal changeAmount, out decimal givingAmt)
        {
            msg = "";
            // The out value starts at zero so it is assigned even if an exception occurs before
            // the giving amount is computed.
            givingAmt = default(decimal);
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                 tran = conn.BeginTransaction();
                OperateMachine operateMachine = new OperateMachine();
                // A fresh CardInfo holds only the values to write back; the subsidy pockets and
                // dates are copied unchanged because a recharge touches only the personal and
                // giving pockets.
                CardInfo newCardInfo = new CardInfo();
                newCardInfo.CardId = cardInfo.CardId;
                newCardInfo.CardNum = cardInfo.CardNum;
                newCardInfo.Level = cardInfo.Level;
                newCardInfo.MonthSubsidyAmt = cardInfo.MonthSubsidyAmt;
                newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                newCardInfo.AddSubsidyAmt = cardInfo.AddSubsidyAmt;
                newCardInfo.SubsidyDate = cardInfo.SubsidyDate;


                // The record is built from the card read before the recharge plus the person
                // number supplied by the caller.
                operateMachine.CardNum = cardInfo.CardNum;
                operateMachine.CardLevel = cardInfo.Level;
                operateMachine.PersonNum = personNum;
                operateMachine.PersonName = cardInfo.PersonName;
                operateMachine.SellType = 17;
                // The giving amount depends on both the recharge amount and the card level, as
                // computed by Global.calc_givingAmt.
                givingAmt = Global.calc_givingAmt(changeAmount, cardInfo.Level);
                operateMachine.PersonalOperateAmt = changeAmount;
                // Balance after recharge: e.g. PersonalAmt 50 and changeAmount 100 give
                // PersonalLessAmt 150.
                operateMachine.PersonalLessAmt = cardInfo.PersonalAmt + changeAmount;
                operateMachine.MonthSubsidyLessAmt = cardInfo.MonthSubsidyAmt;
                operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt;
                operateMachine.GivingOperateAmt = givingAmt;
                // Giving balance after: e.g. GivingAmt 5 and a computed givingAmt of 10 give
                // GivingLessAmt 15, and with the 100 recharge OperateAmt becomes 110.
                operateMachine.GivingLessAmt = cardInfo.GivingAmt + givingAmt;
                operateMachine.DiscountGivingAmt = givingAmt;
                //充值金额=单次充值金额+单次赠送金额
                operateMachine.OperateAmt = changeAmount + givingAmt;
                // The card is written with exactly the balances stored in the record, so card and
                // record agree after commit.
                newCardInfo.PersonalAmt = operateMachine.PersonalLessAmt;
                newCardInfo.GivingAmt = operateMachine.GivingLessAmt;
                decimal LessAmt = operateMachine.PersonalLessAmt + operateMachine.MonthSubsidyLessAmt + operateMachine.AddSubsidyLessAmt + operateMachine.GivingLessAmt;
                //此次操作后余额=个人钱包余额+月补贴余额+追加补贴余额+赠送余额
                operateMachine.LessAmt = LessAmt;
                // The card and the new record share the incremented use count, e.g. 7 on the card
                // becomes 8 on both.
                newCardInfo.UseCount = cardInfo.UseCount + 1;
                operateMachine.UseCount = newCardInfo.UseCount;
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The card is written before any database insert; a non-empty msg is turned into
                // an exception so the catch rolls back and no record is inserted.
                cs.ResetBalance(out msg, newCardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                operateMachineDAL.Add(operateMachine);

                // Stores the new personal balance in the person table; msg now holds what
                // PersonBLL.Update reports, and that is what the caller sees after commit.
                new PersonBLL().Update(out msg, newCardInfo.CardNum, newCardInfo.PersonalAmt);

                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                // tran is assigned as the first step inside try.
                tran.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 批量提取未划款金额
        /// </summary>
        public void WithDrawLessAount(out string msg, Person person)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                // No card is read or written here; the record is built only from the Person
                // object.
                tran = conn.BeginTransaction();
                OperateMachine operateMachine = new OperateMachine();
                operateMachine.CardNum = person.CardNum;
                operateMachine.CardLevel = person.CardLevel;
                operateMachine.PersonNum = person.PersonNum;
                operateMachine.PersonName = person.PersonName;
                // Same sell type 18 as a card withdrawal, with every remaining pocket set to zero
                // and the person's LessAmt recorded as the withdrawn personal amount.
                operateMachine.SellType = 18;
                operateMachine.GivingLessAmt = 0;
                operateMachine.MonthSubsidyOperateAmt = 0;
                operateMachine.AddSubsidyOperateAmt = 0;
                operateMachine.MonthSubsidyLessAmt = 0;
                operateMachine.AddSubsidyLessAmt = 0;
                // The whole LessAmt is taken out: e.g. a LessAmt of 35 gives PersonalOperateAmt
                // 35, OperateAmt 35 and LessAmt 0 on the record.
                operateMachine.PersonalOperateAmt = person.LessAmt;
                operateMachine.PersonalLessAmt = 0;
                operateMachine.OperateAmt = person.LessAmt;
                operateMachine.LessAmt = 0;
                // A fixed use count is stored instead of one derived from a card, since this path
                // has no card to read a count from.
                operateMachine.UseCount = 99999999;
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Zeroing LessAmt before PersonBLL.Update makes the person row store a zero
                // balance, matching the record.
                person.LessAmt = 0;
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                operateMachineDAL.Add(operateMachine);

                new PersonBLL().Update(out msg, person);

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
        /// 提取电子钱包金额(退卡)
        /// </summary>
        public void WithdrawalAmount(out string msg, CardReaderService cs, string personNum, CardInfo cardInfo, decimal changeAmount)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                // The setting is read through a CardSettingDAL created without the transaction.
                tran = conn.BeginTransaction();
                CardSetting cardSetting = new CardSettingDAL().getModel();
                OperateMachine operateMachine = new OperateMachine();
                CardInfo newCardInfo = new CardInfo();
                newCardInfo.CardId = cardInfo.CardId;
                newCardInfo.CardNum = cardInfo.CardNum;
                newCardInfo.Level = cardInfo.Level;
                // Starts from the card's current use count; it is incremented once for each record
                // written, so one or two times in total.
                newCardInfo.UseCount = cardInfo.UseCount;

                operateMachine.CardNum = cardInfo.CardNum;
                operateMachine.CardLevel = cardInfo.Level;
                operateMachine.PersonNum = personNum;
                operateMachine.PersonName = cardInfo.PersonName;
                operateMachine.SellType = 18;
                decimal canWithdrawTotalAmt = 0;
                // With IsWithdrawalSubsidy 1 subsidy money may be withdrawn too, e.g. PersonalAmt
                // 80 and SubsidyAmt 40 allow up to 120; otherwise only the 80 personal amount.
                if (cardSetting.IsWithdrawalSubsidy == 1)
                {
                    canWithdrawTotalAmt = cardInfo.PersonalAmt + cardInfo.SubsidyAmt;
                }
                else
                {
                    canWithdrawTotalAmt = cardInfo.PersonalAmt;
                }
                if (canWithdrawTotalAmt < changeAmount)
                {
                    // Thrown with the insufficient-balance message before anything is written, so
                    // the rollback has nothing to undo.
                    throw new Exception("卡片余额不足");
                }
                // With IsClearGiving 1 the giving balance is cleared by a separate sell type 7
                // record inserted before the withdrawal record.
                if (cardSetting.IsClearGiving == 1)
                {
                    OperateMachine operateMachineClear = new OperateMachine();
                    operateMachineClear.CardNum = cardInfo.CardNum;
                    operateMachineClear.CardLevel = cardInfo.Level;
                    operateMachineClear.PersonNum = personNum;
                    operateMachineClear.PersonName = cardInfo.PersonName;
                    operateMachineClear.SellType = 7;
                    operateMachineClear.OperateAmt = cardInfo.GivingAmt;
                    operateMachineClear.GivingOperateAmt = cardInfo.GivingAmt;
                    // The clearing record's LessAmt omits giving, since giving is what it removes.
                    operateMachineClear.LessAmt = cardInfo.PersonalAmt + cardInfo.SubsidyAmt;
                    operateMachineClear.PersonalLessAmt = cardInfo.PersonalAmt;
                    operateMachineClear.MonthSubsidyLessAmt = cardInfo.MonthSubsidyAmt;
                    operateMachineClear.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt;
                    // The clearing record takes the first new use count, e.g. card count 10 gives
                    // 11 here and 12 for the withdrawal record.
                    newCardInfo.UseCount ++;
                    operateMachineClear.UseCount = newCardInfo.UseCount;
                    operateMachineClear.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    OperateMachineDAL operateMachineDALClear = new OperateMachineDAL(tran);
                    operateMachineDALClear.Add(operateMachineClear);
                }
                else
                {
                    // Without clearing, the giving balance passes through unchanged; in the
                    // clearing branch operateMachine.GivingLessAmt is not assigned here, and
                    // newCardInfo.GivingAmt is later copied from it.
                    operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                }
                decimal MonthSubsidyOperateAmt_ = 0;
                decimal AddSubsidyOperateAmt_ = 0;
                //补贴提取金额
                decimal withdrawalSubsidyAmount_ = 0;
                // When subsidy may not be withdrawn, the whole amount is taken from the personal
                // pocket; this variable is what ends up as PersonalOperateAmt.
                if (cardSetting.IsWithdrawalSubsidy != 1)
                {
                    //如果卡片设置不可提取补贴 则个人钱包提取金额等于提取金额
                    withdrawalSubsidyAmount_ = changeAmount;
                }
                else
                {

                    // Remaining amount still to be taken, reduced pocket by pocket in the order
                    // month subsidy, add subsidy, personal.
                    decimal withdrawalAmt_ = changeAmount;
                    //优先判断月补贴是否可以考虑
                    if (DateUtils.IsValidSubsidyDate(cardInfo.MonthSubsidyDate)
                        && cardInfo.MonthSubsidyAmt != 0
                        && withdrawalAmt_ != 0)
                    {
                        // Example: withdrawing 100 with a month subsidy of 30 takes all 30 and
                        // leaves 70 for the next pockets.
                        if (cardInfo.MonthSubsidyAmt < withdrawalAmt_)
                        {
                            MonthSubsidyOperateAmt_ = cardInfo.MonthSubsidyAmt;
                            withdrawalAmt_ = withdrawalAmt_ - MonthSubsidyOperateAmt_;
                        }
                        else
                        {
                            MonthSubsidyOperateAmt_ = withdrawalAmt_;
                            withdrawalAmt_ = 0;
                        }
                    }
                    //判断追加补贴
                    if ( cardInfo.AddSubsidyAmt != 0
                        && withdrawalAmt_ != 0)
                    {
                        // Continuing the example, an add subsidy of 50 takes 50 and leaves 20.
                        if (cardInfo.AddSubsidyAmt < withdrawalAmt_)
                        {
                            AddSubsidyOperateAmt_ = cardInfo.AddSubsidyAmt;
                            withdrawalAmt_ = withdrawalAmt_ - AddSubsidyOperateAmt_;
                        }
                        else
                        {
                            AddSubsidyOperateAmt_ = withdrawalAmt_;
                            withdrawalAmt_ = 0;
                        }
                    }
                    // The remainder, 20 in the example, becomes the personal withdrawal, but only
                    // when PersonalAmt is non-zero.
                    if (cardInfo.PersonalAmt != 0
                        && withdrawalAmt_ != 0)
                    {
                        withdrawalSubsidyAmount_ = withdrawalAmt_;
                    }
                }
                operateMachine.MonthSubsidyOperateAmt = MonthSubsidyOperateAmt_;
                operateMachine.AddSubsidyOperateAmt = AddSubsidyOperateAmt_;
                // Pocket balances after withdrawal: original minus what was taken, e.g. month 30
                // minus 30 is 0.
                decimal MonthSubsidyLessAmt_ = cardInfo.MonthSubsidyAmt - MonthSubsidyOperateAmt_;
                decimal AddSubsidyLessAmt_ = cardInfo.AddSubsidyAmt - AddSubsidyOperateAmt_;

                operateMachine.MonthSubsidyLessAmt = MonthSubsidyLessAmt_;
                operateMachine.AddSubsidyLessAmt = AddSubsidyLessAmt_;
                
                operateMachine.PersonalOperateAmt = withdrawalSubsidyAmount_;
                // Continuing the example, a personal balance of 200 becomes 180.
                operateMachine.PersonalLessAmt = cardInfo.PersonalAmt - withdrawalSubsidyAmount_;
                // OperateAmt is the full requested amount, not the sum of the pockets.
                operateMachine.OperateAmt = changeAmount;
                newCardInfo.PersonalAmt = operateMachine.PersonalLessAmt;
                newCardInfo.MonthSubsidyAmt = MonthSubsidyLessAmt_;
                newCardInfo.AddSubsidyAmt = AddSubsidyLessAmt_;
                newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                newCardInfo.SubsidyDate = cardInfo.SubsidyDate;
                
                newCardInfo.GivingAmt = operateMachine.GivingLessAmt;
                // LessAmt sums the four pockets after the withdrawal and clearing.
                decimal LessAmt = operateMachine.PersonalLessAmt + operateMachine.MonthSubsidyLessAmt + operateMachine.AddSubsidyLessAmt + operateMachine.GivingLessAmt;
                operateMachine.LessAmt = LessAmt;
                // Second increment: the withdrawal record follows the clearing record, or is the
                // only new count when no clearing happened.
                newCardInfo.UseCount ++;
                operateMachine.UseCount = newCardInfo.UseCount;
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // As in recharge, the card is written first and an error aborts before the records
                // are inserted.
                cs.ResetBalance(out msg, newCardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                operateMachineDAL.Add(operateMachine);

                // Stores the new personal balance on the person row.
                new PersonBLL().Update(out msg, newCardInfo.CardNum, newCardInfo.PersonalAmt);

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
        /// 扣补款(提款)
        /// </summary>
        public void WithdrawSubsidAmount(out string msg, CardReaderService cs, string personNum, CardInfo cardInfo,
            decimal changeAmount, int subsidyType, decimal srcAmount)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                OperateMachine operateMachine = new OperateMachine();
                CardInfo newCardInfo = new CardInfo();
                newCardInfo.CardId = cardInfo.CardId;
                newCardInfo.CardNum = cardInfo.CardNum;
                newCardInfo.Level = cardInfo.Level;
                newCardInfo.UseCount = cardInfo.UseCount;

                operateMachine.CardNum = cardInfo.CardNum;
                operateMachine.CardLevel = cardInfo.Level;
                operateMachine.PersonNum = personNum;
                operateMachine.PersonName = cardInfo.PersonName;
                // The giving balance is never changed by a subsidy adjustment.
                operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                // srcAmount is the old subsidy amount and changeAmount the new one: an increase
                // records sell type 37, otherwise 38.
                if (srcAmount < changeAmount) operateMachine.SellType = 37;
                else operateMachine.SellType = 38;
                // changeAmount becomes the difference, e.g. old 50 and new 80 give +30, and old 50
                // and new 20 give -30.
                changeAmount -= srcAmount;
                // A zero difference returns with msg empty and nothing written; the finally block
                // still closes the connection.
                if (changeAmount == 0) return;
                // srcAmount is reused as the total balance after the change, e.g. personal 10,
                // subsidy 20 and a difference of -40 give -10, which throws.
                srcAmount = cardInfo.PersonalAmt + cardInfo.SubsidyAmt + changeAmount;
                if (srcAmount < 0)
                {
                    throw new Exception("卡片余额不足");
                }

                
                //月补贴操作金额
                decimal MonthSubsidyOperateAmt_ = 0;
                //追加法定补贴操作金额
                decimal AddSubsidyOperateAmt_ = 0;
                //个人钱包操作金额
                decimal PersonalOperateAmt_ = 0;
                // A positive difference goes entirely to one subsidy pocket: month subsidy when
                // subsidyType is 1, otherwise add subsidy.
                if (changeAmount > 0)
                {
                    if (subsidyType == 1)
                    {
                        MonthSubsidyOperateAmt_ = changeAmount;
                    }
                    else
                    {
                        AddSubsidyOperateAmt_ = changeAmount;
                    }

                    operateMachine.MonthSubsidyOperateAmt = MonthSubsidyOperateAmt_;
                    operateMachine.AddSubsidyOperateAmt = AddSubsidyOperateAmt_;
                    // Raising a pocket adds to its current card value, e.g. month subsidy 15 plus
                    // 30 gives 45.
                    decimal tempMonthSubsidyLessAmt_ = cardInfo.MonthSubsidyAmt + MonthSubsidyOperateAmt_;
                    decimal tempAddSubsidyLessAmt_ = cardInfo.AddSubsidyAmt + AddSubsidyOperateAmt_;

                    operateMachine.MonthSubsidyLessAmt = tempMonthSubsidyLessAmt_;
                    operateMachine.AddSubsidyLessAmt = tempAddSubsidyLessAmt_;
                    
                    // PersonalOperateAmt_ is still zero here, so the personal balance is unchanged
                    // when subsidy is added.
                    operateMachine.PersonalOperateAmt = PersonalOperateAmt_;
                    operateMachine.PersonalLessAmt = cardInfo.PersonalAmt - PersonalOperateAmt_;
                    operateMachine.OperateAmt = changeAmount;
                    newCardInfo.PersonalAmt = operateMachine.PersonalLessAmt;
                    newCardInfo.MonthSubsidyAmt = tempMonthSubsidyLessAmt_;
                    newCardInfo.AddSubsidyAmt = tempAddSubsidyLessAmt_;
                    newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                    newCardInfo.SubsidyDate = cardInfo.SubsidyDate;

                    newCardInfo.GivingAmt = operateMachine.GivingLessAmt;
                }
                else
                {
                    // For a deduction the amount is made positive and srcAmount becomes the part
                    // still to deduct.
                    changeAmount = Math.Abs(changeAmount);
                    srcAmount = changeAmount;
                    // subsidyType 1 deducts from month subsidy first, then add subsidy; other
                    // types use the reverse order.
                    if (subsidyType == 1)
                    {
                        // Example: deducting 40 with month subsidy 15 takes 15 and leaves 25 for
                        // the add subsidy.
                        if (srcAmount > cardInfo.MonthSubsidyAmt)
                        {
                            MonthSubsidyOperateAmt_ = cardInfo.MonthSubsidyAmt;
                            srcAmount -= cardInfo.MonthSubsidyAmt;
                        }
                        else
                        {
                            MonthSubsidyOperateAmt_ = srcAmount;
                            srcAmount = 0;
                        }
                        // Continuing, an add subsidy of 10 takes 10 and leaves 15.
                        if (srcAmount > cardInfo.AddSubsidyAmt)
                        {
                            AddSubsidyOperateAmt_ = cardInfo.AddSubsidyAmt;
                            srcAmount -= cardInfo.AddSubsidyAmt;
                        }
                        else
                        {
                            AddSubsidyOperateAmt_ = srcAmount;
                            srcAmount = 0;
                        }
                    }
                    else
                    {
                        if (srcAmount > cardInfo.AddSubsidyAmt)
                        {
                            AddSubsidyOperateAmt_ = cardInfo.AddSubsidyAmt;
                            srcAmount -= cardInfo.AddSubsidyAmt;
                        }
                        else
                        {
                            AddSubsidyOperateAmt_ = srcAmount;
                            srcAmount = 0;
                        }
                        if (srcAmount > cardInfo.MonthSubsidyAmt)
                        {
                            MonthSubsidyOperateAmt_ = cardInfo.MonthSubsidyAmt;
                            srcAmount -= cardInfo.MonthSubsidyAmt;
                        }
                        else
                        {
                            MonthSubsidyOperateAmt_ = srcAmount;
                            srcAmount = 0;
                        }
                    }
                    // Whatever the two subsidy pockets could not cover, 15 in the example, is
                    // taken from the personal pocket.
                    if (srcAmount != 0)
                    {
                        PersonalOperateAmt_ = srcAmount;
                    }
                    operateMachine.MonthSubsidyOperateAmt = MonthSubsidyOperateAmt_;
                    operateMachine.AddSubsidyOperateAmt = AddSubsidyOperateAmt_;
                    decimal tempMonthSubsidyLessAmt_ = cardInfo.MonthSubsidyAmt - MonthSubsidyOperateAmt_;
                    decimal tempAddSubsidyLessAmt_ = cardInfo.AddSubsidyAmt - AddSubsidyOperateAmt_;

                    operateMachine.MonthSubsidyLessAmt = tempMonthSubsidyLessAmt_;
                    operateMachine.AddSubsidyLessAmt = tempAddSubsidyLessAmt_;
                    
                    operateMachine.PersonalOperateAmt = PersonalOperateAmt_;
                    operateMachine.PersonalLessAmt = cardInfo.PersonalAmt - PersonalOperateAmt_;
                    // OperateAmt holds the positive size of the deduction, 40 in the example,
                    // while the sell type records its direction.
                    operateMachine.OperateAmt = changeAmount;
                    newCardInfo.PersonalAmt = operateMachine.PersonalLessAmt;
                    newCardInfo.MonthSubsidyAmt = tempMonthSubsidyLessAmt_;
                    newCardInfo.AddSubsidyAmt = tempAddSubsidyLessAmt_;
                    newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                    newCardInfo.SubsidyDate = cardInfo.SubsidyDate;

                    newCardInfo.GivingAmt = operateMachine.GivingLessAmt;
                }
                // Both branches end in the same sum of the four pockets.
                decimal LessAmt = operateMachine.PersonalLessAmt + operateMachine.MonthSubsidyLessAmt + operateMachine.AddSubsidyLessAmt + operateMachine.GivingLessAmt;
                operateMachine.LessAmt = LessAmt;
                // The card and the record share the incremented use count.
                newCardInfo.UseCount ++;
                operateMachine.UseCount = newCardInfo.UseCount;
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The card is written before the record insert; a reported error aborts through
                // the catch.
                cs.ResetBalance(out msg, newCardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                // Only the adjustment record is inserted in this method.
                OperateMachineDAL operateMachineDAL_ = new OperateMachineDAL(tran);
                operateMachineDAL_.Add(operateMachine);
                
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
        /// 退款
        /// </summary>
        public void Refund(out string msg, CardReaderService cs,uint operateMachineId, CardInfo cardInfo,decimal refundAmt)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                #region 前置处理
                // The original record is read before any transaction is begun, through a DAL
                // created without one.
                OperateMachine prevOperateMachine = new OperateMachineDAL().GetModel(operateMachineId);

                // Only records with sell type 1 can be refunded; these checks return with a
                // message and nothing written.
                if (prevOperateMachine.SellType != 1)
                {
                    msg = "该记录不是消费记录不能退款";
                    return;
                }
                if (prevOperateMachine.IsRefund == 1)
                {
                    msg = "该消费记录已退款";
                    return;
                }
                if (prevOperateMachine.IsError == 1)
                {
                    msg = "该记录为错误记录不能退款";
                    return;
                }
                #endregion
                // The transaction begins only after the checks pass, which is why the catch tests
                // tran for null before rolling back.
                tran = conn.BeginTransaction();
                OperateMachine operateMachine = new OperateMachine();
                CardInfo newCardInfo = new CardInfo();
                newCardInfo.CardId = cardInfo.CardId;
                newCardInfo.CardNum = cardInfo.CardNum;
                newCardInfo.Level = cardInfo.Level;

                operateMachine.CardNum = prevOperateMachine.CardNum;
                operateMachine.PersonNum = prevOperateMachine.PersonNum;
                operateMachine.PersonName = prevOperateMachine.PersonName;
                operateMachine.CardLevel = prevOperateMachine.CardLevel;
                operateMachine.SellMode = prevOperateMachine.SellMode;
                // The refund record gets sell type 19 and copies card, person and sell mode from
                // the original record.
                operateMachine.SellType = 19;
                operateMachine.OperateAmt = refundAmt;
                // The refund is returned to the pockets in the order personal, add subsidy, month
                // subsidy, giving, each capped at what the original record took from that pocket.
                decimal leftRefundAmt = refundAmt;
                // Entered when the original used this pocket or refund is still left; if the
                // original took nothing here, the cap gives a refund of 0 and leaves the remainder
                // unchanged.
                if (prevOperateMachine.PersonalOperateAmt > 0 || leftRefundAmt > 0)
                {
                    //计算左差值
                    decimal tempLeftAmt = prevOperateMachine.PersonalOperateAmt - leftRefundAmt;
                    // Example: the original took personal 5, add subsidy 3, month 2, and refunding
                    // 8 gives 5 back here and leaves 3.
                    if (tempLeftAmt >= 0)
                    {
                        operateMachine.PersonalOperateAmt = leftRefundAmt;
                        leftRefundAmt = 0;
                    }
                    else
                    {
                        operateMachine.PersonalOperateAmt = prevOperateMachine.PersonalOperateAmt;
                        leftRefundAmt = leftRefundAmt - prevOperateMachine.PersonalOperateAmt;
                    }
                    // Refunded money is added to the card's current personal balance, not to the
                    // balance stored on the original record.
                    operateMachine.PersonalLessAmt = cardInfo.PersonalAmt + operateMachine.PersonalOperateAmt;
                    newCardInfo.PersonalAmt = operateMachine.PersonalLessAmt;
                }
                else
                {
                    operateMachine.PersonalLessAmt = cardInfo.PersonalAmt;
                    newCardInfo.PersonalAmt = cardInfo.PersonalAmt;
                }
                // Continuing the example, 3 minus 3 is not above zero, so the else branch returns
                // the full 3 and the remainder becomes 0.
                if (prevOperateMachine.AddSubsidyOperateAmt > 0 || leftRefundAmt > 0)
                {
                    decimal tempLeftAmt = prevOperateMachine.AddSubsidyOperateAmt - leftRefundAmt;
                    if (tempLeftAmt > 0)
                    {
                        operateMachine.AddSubsidyOperateAmt = leftRefundAmt;
                        leftRefundAmt = 0;
                    }
                    else
                    {
                        operateMachine.AddSubsidyOperateAmt = prevOperateMachine.AddSubsidyOperateAmt;
                        leftRefundAmt = leftRefundAmt - prevOperateMachine.AddSubsidyOperateAmt;
                    }
                    operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt + operateMachine.AddSubsidyOperateAmt;
                    newCardInfo.AddSubsidyAmt = operateMachine.AddSubsidyLessAmt;
                    newCardInfo.SubsidyDate = cardInfo.SubsidyDate;
                }
                else
                {
                    operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt;
                    newCardInfo.AddSubsidyAmt = cardInfo.AddSubsidyAmt;
                    newCardInfo.SubsidyDate = cardInfo.SubsidyDate;
                }
                // Continuing, the month branch is still entered because the original took 2, but
                // with nothing left its refund is 0.
                if (prevOperateMachine.MonthSubsidyOperateAmt > 0 || leftRefundAmt > 0)
                {
                    decimal tempLeftAmt = prevOperateMachine.MonthSubsidyOperateAmt - leftRefundAmt;
                    if (tempLeftAmt > 0)
                    {
                        operateMachine.MonthSubsidyOperateAmt = leftRefundAmt;
                        leftRefundAmt = 0;
                    }
                    else
                    {
                        operateMachine.MonthSubsidyOperateAmt = prevOperateMachine.MonthSubsidyOperateAmt;
                        leftRefundAmt = leftRefundAmt - prevOperateMachine.MonthSubsidyOperateAmt;
                    }
                    // If the card's month subsidy date is no longer valid, the month balance
                    // becomes only the refunded portion and both subsidy dates are set to today.
                    if (!DateUtils.IsValidSubsidyDate(cardInfo.MonthSubsidyDate))
                    {
                        newCardInfo.MonthSubsidyAmt = operateMachine.MonthSubsidyOperateAmt;
                        newCardInfo.MonthSubsidyDate = DateTime.Now.ToString("yyyy-MM-dd");
                        newCardInfo.SubsidyDate = newCardInfo.MonthSubsidyDate;
                    }
                    else
                    {
                        newCardInfo.MonthSubsidyAmt = cardInfo.MonthSubsidyAmt + operateMachine.MonthSubsidyOperateAmt;
                        newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                    }
                    operateMachine.MonthSubsidyLessAmt = newCardInfo.MonthSubsidyAmt;

                }
                else
                {
                    operateMachine.MonthSubsidyLessAmt = cardInfo.MonthSubsidyAmt;
                    newCardInfo.MonthSubsidyAmt = cardInfo.MonthSubsidyAmt;
                    newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                }
                // While any subsidy balance is positive, a blank subsidy date is replaced by the
                // card's own date.
                if (newCardInfo.MonthSubsidyAmt > 0 || newCardInfo.AddSubsidyAmt > 0)
                {
                    if (!BlankUtils.StringNotBlank(newCardInfo.MonthSubsidyDate))
                    {
                        newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                    }
                    if (!BlankUtils.StringNotBlank(newCardInfo.SubsidyDate))
                    {
                        newCardInfo.SubsidyDate = cardInfo.SubsidyDate;
                    }
                }
                if (prevOperateMachine.GivingOperateAmt > 0 || leftRefundAmt > 0)
                {
                    decimal tempLeftAmt = prevOperateMachine.GivingOperateAmt - leftRefundAmt;
                    if (tempLeftAmt > 0)
                    {
                        operateMachine.GivingOperateAmt = leftRefundAmt;
                        leftRefundAmt = 0;
                    }
                    else
                    {
                        operateMachine.GivingOperateAmt = prevOperateMachine.GivingOperateAmt;
                        leftRefundAmt = leftRefundAmt - prevOperateMachine.GivingOperateAmt;
                    }
                    // The giving balance is rebuilt from the original record's giving balance plus
                    // the refunded giving, not from the card's current giving.
                    operateMachine.GivingLessAmt = prevOperateMachine.GivingLessAmt + operateMachine.GivingOperateAmt;
                    newCardInfo.GivingAmt = operateMachine.GivingLessAmt;
                }
                else
                {
                    operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                    newCardInfo.GivingAmt = cardInfo.GivingAmt;
                }
                // LessAmt sums the four pockets after the refund.
                operateMachine.LessAmt = operateMachine.PersonalLessAmt + operateMachine.MonthSubsidyLessAmt + operateMachine.AddSubsidyLessAmt + operateMachine.GivingLessAmt;
                // The refund record itself is also marked as refunded, besides the original below.
                operateMachine.IsRefund = 1;
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Use count is the card's count plus one, shared by the card and the record.
                operateMachine.UseCount = cardInfo.UseCount + 1;
                newCardInfo.UseCount = operateMachine.UseCount;
                // The card is written before the database changes; a reported error aborts through
                // the catch.
                cs.ResetBalance(out msg, newCardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                // The original record is flagged as refunded in the same transaction as the
                // insert, so a failure undoes both.
                prevOperateMachine.IsRefund = 1;
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                operateMachineDAL.Refund(prevOperateMachine);
                operateMachineDAL.Add(operateMachine);

                // Stores the new personal balance on the person row.
                new PersonBLL().Update(out msg, newCardInfo.CardNum, newCardInfo.PersonalAmt);

                tran.Commit();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                if (tran != null) tran.Rollback();
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 处理消费记录异常(对系统当前记录和卡内记录运算并匹配使用户数正确)
        /// </summary>
        public void errorRecordSolve(out string msg, CardReaderService cs, CardInfo cardInfo)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL(tran);
                uint cardNum = cardInfo.CardNum;
                // Every error record of this card is handled in one pass, all inside this
                // transaction.
                List<OperateMachine> list = operateMachineDAL.GetErrorListByCardNum(cardNum);
                // useCount and the four running balances start from the card and are moved back or
                // forward as each error record is handled.
                uint useCount = cardInfo.UseCount;//获取卡片的使用次数
                //round 1 数据匹配校验
                decimal personalLessAmt = cardInfo.PersonalAmt;
                // A month subsidy whose date is no longer valid counts as zero.
                decimal monthSubsidyLessAmt = 0;
                if (DateUtils.IsValidSubsidyDate(cardInfo.MonthSubsidyDate))
                {
                    monthSubsidyLessAmt = cardInfo.MonthSubsidyAmt;
                }
                decimal addSubsidyLessAmt = cardInfo.AddSubsidyAmt;
                decimal givingLessAmt = cardInfo.GivingAmt;
                foreach (OperateMachine item in list)
                {
                    // Use count of a record later than this error record's operate time, or null
                    // when none exists.
                    uint? operateMachineUseCount = operateMachineDAL.GetUseCountLaterOperateTime(cardNum, item.OperateTime);
                    if (operateMachineUseCount == null)
                    {
                        // No later record: the running state is reset to the previous normal
                        // record before this use count, and the error record is marked solved and
                        // the card unblacklisted.
                        OperateMachine prevOperateMachine = operateMachineDAL.GetDataPreviousNormal(cardNum, item.UseCount);
                        operateMachineDAL.Solve(item);
                        deleteBackList(tran, item.CardNum);
                        useCount = prevOperateMachine.UseCount;
                        // A running balance is taken from the previous record only for pockets
                        // that record changed, e.g. a record that moved only personal money resets
                        // only the personal balance.
                        if (prevOperateMachine.PersonalOperateAmt != 0)
                        {
                            personalLessAmt = prevOperateMachine.PersonalLessAmt;
                        }
                        if (prevOperateMachine.MonthSubsidyOperateAmt != 0)
                        {
                            monthSubsidyLessAmt = prevOperateMachine.MonthSubsidyLessAmt;
                        }
                        if (prevOperateMachine.AddSubsidyOperateAmt != 0)
                        {
                            addSubsidyLessAmt = prevOperateMachine.AddSubsidyLessAmt;
                        }

                        if (prevOperateMachine.GivingOperateAmt != 0)
                        {
                            givingLessAmt = prevOperateMachine.GivingLessAmt;
                        }

                    }
                    else
                    {
                        // Same use count as the later record: the error is marked solved and the
                        // card unblacklisted, with no change to balances or use count.
                        if (item.UseCount == operateMachineUseCount.Value)
                        {
                            operateMachineDAL.Solve(item);
                            deleteBackList(tran, item.CardNum);
                        }
                        else if (item.UseCount < operateMachineUseCount.Value)
                        {
                            operateMachineDAL.Solve(item);
                            // itemCopy refers to the same object as item, so item.IsError is 0
                            // from here on; the record is re-added as a normal record after being
                            // marked solved.
                            OperateMachine itemCopy = item;
                            itemCopy.IsError = 0;
                            operateMachineDAL.Add(itemCopy);

                            OperateMachine newOperateMachine = new OperateMachine();
                            newOperateMachine.PersonNum = item.PersonNum;
                            newOperateMachine.PersonName = item.PersonName;
                            newOperateMachine.CardNum = item.CardNum;
                            newOperateMachine.CardLevel = item.CardLevel;
                            newOperateMachine.SellMode = item.SellMode;
                            newOperateMachine.OperateAmt = item.OperateAmt;
                            // The compensating record takes the next use count in the running
                            // sequence.
                            useCount = useCount + 1;
                            newOperateMachine.UseCount = useCount;
                            newOperateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // Sell types 1 and 3 add the item's amounts back to the running
                            // balances under sell type 33; types 2, 4 and 5 subtract them under
                            // sell type 34.
                            switch (item.SellType)
                            {
                                case 1:
                                case 3:
                                    newOperateMachine.SellType = 33;
                                    newOperateMachine.OperateAmt = item.OperateAmt;
                                    newOperateMachine.PersonalOperateAmt = item.PersonalOperateAmt;
                                    newOperateMachine.MonthSubsidyOperateAmt = item.MonthSubsidyOperateAmt;
                                    newOperateMachine.AddSubsidyOperateAmt = item.AddSubsidyOperateAmt;
                                    newOperateMachine.GivingOperateAmt = item.GivingOperateAmt;
                                    if (item.PersonalOperateAmt != 0)
                                    {
                                        // Example: a running personal balance of 100 and an item
                                        // PersonalOperateAmt of 20 give 120 here.
                                        personalLessAmt = personalLessAmt + item.PersonalOperateAmt;
                                    }
                                    newOperateMachine.PersonalLessAmt = personalLessAmt;

                                    if (item.MonthSubsidyOperateAmt != 0)
                                    {
                                        monthSubsidyLessAmt = monthSubsidyLessAmt + item.MonthSubsidyOperateAmt;
                                    }
                                    newOperateMachine.MonthSubsidyLessAmt = monthSubsidyLessAmt;
                                    if (item.AddSubsidyOperateAmt != 0)
                                    {
                                        addSubsidyLessAmt = addSubsidyLessAmt + item.AddSubsidyOperateAmt;
                                    }
                                    newOperateMachine.AddSubsidyLessAmt = addSubsidyLessAmt;
                                    if (item.GivingOperateAmt != 0)
                                    {
                                        givingLessAmt = givingLessAmt + item.GivingOperateAmt;
                                    }
                                    newOperateMachine.GivingLessAmt = givingLessAmt;
                                    newOperateMachine.LessAmt = newOperateMachine.PersonalLessAmt + newOperateMachine.MonthSubsidyLessAmt + newOperateMachine.AddSubsidyLessAmt + newOperateMachine.GivingLessAmt;
                                    break;
                                case 2:
                                case 4:
                                case 5:
                                    newOperateMachine.SellType = 34;
                                    newOperateMachine.OperateAmt = item.OperateAmt;
                                    newOperateMachine.PersonalOperateAmt = item.PersonalOperateAmt;
                                    newOperateMachine.MonthSubsidyOperateAmt = item.MonthSubsidyOperateAmt;
                                    newOperateMachine.AddSubsidyOperateAmt = item.AddSubsidyOperateAmt;
                                    newOperateMachine.GivingOperateAmt = item.GivingOperateAmt;

                                    if (item.PersonalOperateAmt != 0)
                                    {
                                        // Continuing the same numbers for a subtracting type, 100
                                        // minus 20 gives 80.
                                        personalLessAmt = personalLessAmt - item.PersonalOperateAmt;
                                    }
                                    // A negative personal balance aborts the whole repair and
                                    // rolls back, while the other pockets are clamped to zero
                                    // below.
                                    if (personalLessAmt < 0) throw new Exception("个人钱包余额不足");
                                    newOperateMachine.PersonalLessAmt = personalLessAmt;

                                    if (item.MonthSubsidyOperateAmt != 0)
                                    {
                                        monthSubsidyLessAmt = monthSubsidyLessAmt - item.MonthSubsidyOperateAmt;
                                    }
                                    if (monthSubsidyLessAmt < 0) monthSubsidyLessAmt = 0;
                                    newOperateMachine.MonthSubsidyLessAmt = monthSubsidyLessAmt;
                                    if (item.AddSubsidyOperateAmt != 0)
                                    {
                                        addSubsidyLessAmt = addSubsidyLessAmt - item.AddSubsidyOperateAmt;
                                    }
                                    if (addSubsidyLessAmt < 0) addSubsidyLessAmt = 0;
                                    newOperateMachine.AddSubsidyLessAmt = addSubsidyLessAmt;
                                    if (item.GivingOperateAmt != 0)
                                    {
                                        givingLessAmt = givingLessAmt - item.GivingOperateAmt;
                                    }
                                    if (givingLessAmt < 0) givingLessAmt = 0;
                                    newOperateMachine.GivingLessAmt = givingLessAmt;
                                    newOperateMachine.LessAmt = newOperateMachine.PersonalLessAmt + newOperateMachine.MonthSubsidyLessAmt + newOperateMachine.AddSubsidyLessAmt + newOperateMachine.GivingLessAmt;
                                    break;
                            }
                            // The compensating record is added and the card removed from the
                            // blacklist.
                            operateMachineDAL.Add(newOperateMachine);
                            deleteBackList(tran, item.CardNum);
                        }
                        else
                        {
                            // The error record's use count is above the later record's: handled
                            // the same way as when no later record exists.
                            OperateMachine prevOperateMachine = operateMachineDAL.GetDataPreviousNormal(cardNum, item.UseCount);
                            operateMachineDAL.Solve(item);
                            deleteBackList(tran, item.CardNum);
                            useCount = prevOperateMachine.UseCount;
                            if (prevOperateMachine.PersonalOperateAmt != 0)
                            {
                                personalLessAmt = prevOperateMachine.PersonalLessAmt;
                            }
                            if (prevOperateMachine.MonthSubsidyOperateAmt != 0)
                            {
                                monthSubsidyLessAmt = prevOperateMachine.MonthSubsidyLessAmt;
                            }
                            if (prevOperateMachine.AddSubsidyOperateAmt != 0)
                            {
                                addSubsidyLessAmt = prevOperateMachine.AddSubsidyLessAmt;
                            }

                            if (prevOperateMachine.GivingOperateAmt != 0)
                            {
                                givingLessAmt = prevOperateMachine.GivingLessAmt;
                            }
                        }
                    }

                }
                //重置卡片中的使用次数
                CardInfo newCardInfo = new CardInfo();
                newCardInfo.CardId = cardInfo.CardId;
                newCardInfo.CardNum = cardInfo.CardNum;
                newCardInfo.Level = cardInfo.Level;
                // The card receives the use count and balances left after the last error record
                // was handled.
                newCardInfo.UseCount = useCount;
                newCardInfo.PersonalAmt = personalLessAmt;
                newCardInfo.MonthSubsidyAmt = monthSubsidyLessAmt;
                newCardInfo.AddSubsidyAmt = addSubsidyLessAmt;
                // An invalid month subsidy date is replaced by today for both subsidy dates.
                if (!DateUtils.IsValidSubsidyDate(cardInfo.MonthSubsidyDate))
                {
                    newCardInfo.MonthSubsidyDate = DateTime.Now.ToString("yyyy-MM-dd");
                    newCardInfo.SubsidyDate = DateTime.Now.ToString("yyyy-MM-dd");
                }
                else
                {
                    newCardInfo.MonthSubsidyDate = cardInfo.MonthSubsidyDate;
                    newCardInfo.SubsidyDate = cardInfo.SubsidyDate;
                }

                newCardInfo.GivingAmt = givingLessAmt;
                // The card is written with an extra true argument, unlike the other card writes in
                // this class; a reported error aborts through the catch.
                cs.ResetBalance(out msg, newCardInfo, true);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                // Stores the repaired personal balance on the person row.
                new PersonBLL().Update(out msg, newCardInfo.CardNum, newCardInfo.PersonalAmt);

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
        /// 根据人员编号查询操作机最新的一条记录信息
        /// </summary>
        public OperateMachine GetLastDataByPersonNum(out string msg, string personNum)
        {
            // A null result comes with msg set when the lookup throws; a null with empty msg comes
            // from the DAL itself.
            msg = "";
            try
            {
                // Read-only lookup through a DAL created without a transaction.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.getLastDataByPersonNum(personNum);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 根据卡片号查询操作机最新的一条记录信息
        /// </summary>
        public OperateMachine GetLastDataByCardNum(out string msg, uint cardNum)
        {
            // Errors are reported through msg with a null result rather than thrown to the caller.
            msg = "";
            try
            {
                // Read-only lookup through a DAL created without a transaction.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetLastDataByCardNum(cardNum);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 根据卡片号查询操作机有效的历史消费记录
        /// </summary>
        public DataTable GetLateDataByCardNum(out string msg, uint cardNum)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query through a DAL created without a transaction.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetLateDataByCardNum(cardNum);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 根据卡片号查询操作机错误消费消费记录
        /// </summary>
        public DataTable GetErrorDataByCardNum(out string msg, uint cardNum)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query through a DAL created without a transaction.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetErrorDataByCardNum(cardNum);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 保存至黑名单记录表
        /// </summary>
        private void saveBackList(OleDbTransaction tran, uint cardNum)
        {
            // Uses the caller's transaction, so the blacklist entry commits or rolls back with the
            // records it belongs to.
            BackListDAL backListDAL = new BackListDAL(tran);
            // Adds the card only when no entry exists yet, so repeated calls for one card leave a
            // single entry.
            if (backListDAL.GetModel(cardNum) == null)
            {
                backListDAL.Add(cardNum);
            }
        }
        /// <summary>
        /// 从黑名单记录表中删除
        /// </summary>
        private void deleteBackList(OleDbTransaction tran, uint cardNum)
        {
            // Runs in the caller's transaction, so the removal is undone if the repair rolls back.
            BackListDAL backListDAL = new BackListDAL(tran);
            // Deletes without checking first whether the card is listed.
            backListDAL.Delete(cardNum);
        }
        /// <summary>
        /// 查询消费明细数据
        /// </summary>
        public DataTable GetSellData(out string msg, SellDetailQuery sellDetailQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by sellDetailQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetSellData(sellDetailQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 查询消费统计数据
        /// </summary>
        public DataTable GetSellStatistics(out string msg, SellStatisticsQuery sellStatisticsQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by sellStatisticsQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetSellStatistics(sellStatisticsQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 查询充值记录
        /// </summary>
        public DataTable GetRechargeRecord(out string msg, AmountDetailQuery amountDetailQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by amountDetailQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetRechargeRecord(amountDetailQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        /// 查询退卡记录
        /// </summary>
        public DataTable GetWithdrawalRecord(out string msg, AmountDetailQuery amountDetailQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Uses the same query type as the recharge record lookup, answered by a different
                // DAL method.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetWithdrawalRecord(amountDetailQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 查询充值统计数据
        /// </summary>
        public DataTable GetRechargeStatistics(out string msg, AmountStatisticsQuery amountStatisticsQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by amountStatisticsQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetRechargeStatistics(amountStatisticsQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 查询退卡统计数据
        /// </summary>
        public DataTable GetWithdrawalStatistics(out string msg, AmountStatisticsQuery amountStatisticsQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Uses the same query type as the recharge statistics lookup, answered by a
                // different DAL method.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetWithdrawalStatistics(amountStatisticsQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 查询全部交易记录数据
        /// </summary>
        public DataTable GetAllData(out string msg, OperateMachineAllQuery operateMachineAllQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by operateMachineAllQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetAllData(operateMachineAllQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        ///  查询全部交易记录统计数据
        /// </summary>
        public DataTable GetAllStatistics(out string msg, OperateMachineStatisticsQuery operateMachineStatisticsQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by operateMachineStatisticsQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetAllStatistics(operateMachineStatisticsQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
        /// <summary>
        ///  查询全部异常交易记录数据
        /// </summary>
        public DataTable GetErrorSellRecord(out string msg, ErrorRecordQuery errorRecordQuery)
        {
            // A null result means the query threw, and msg holds the message.
            msg = "";
            try
            {
                // Read-only query using the filters carried by errorRecordQuery.
                OperateMachineDAL operateMachineDAL = new OperateMachineDAL();
                return operateMachineDAL.GetErrorSellRecord(errorRecordQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
