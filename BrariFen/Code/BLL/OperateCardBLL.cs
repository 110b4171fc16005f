/*
 * Carries out card lifecycle operations: opening accounts and cards, reissuing, reporting and
 * lifting loss, clearing cards and closing accounts. It combines PersonDAL updates, a physical
 * card write through CardReaderService, blacklist changes and operation log rows. Each write
 * operation opens one transaction on a connection from AccessHelper and passes it to every DAL it
 * uses. It commits only after the card call left msg empty and all records were written; any
 * exception rolls back and its text ends up in msg. The private helpers write through the caller's
 * transaction, so they must be called between BeginTransaction and Commit.
 */
using System;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;
using BrariFen.Utils;
using BrariFen.Code.Query;

using BrariFen.Protocol.CardReader;

namespace BrariFen.Code.BLL
{
    class OperateCardBLL
    {
        /**
         * description: 开户
         */
        public void openAccount(out string msg, out uint newCardNum, CardReaderService cs, Person person, CardInfo cardInfo)
        {
            msg = "";
            // Starts at 1 here while the other open methods start at 0; newCardNum is reassigned
            // once getNewCardNo runs, so the caller sees the allocated number even if a later step
            // fails and rolls back.
            newCardNum = 1;
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                // Person numbers must be unique: finding a row by PersonNum aborts before any card
                // number is allocated.
                if (personDAL.GetModel(person.PersonNum) != null)
                {
                    throw new Exception("人员编号已存在");
                }

                newCardNum = personDAL.getNewCardNo();
                // newCardNum is a uint, so this fires only when getNewCardNo returns exactly
                // 0xFFFFFFFF; that number is never issued.
                if (newCardNum >= 0xffffffff)
                {
                    throw new Exception("卡号已满，不能开卡");
                }

                person.CardNum = newCardNum;
                // Keeps the last eight decimal digits of the hex chip ID: for CardId "1A2B3C4D",
                // 0x1A2B3C4D is 439041101, and 439041101 % 100000000 is 39041101. The remainder is
                // below 100000000, so the int cast cannot overflow; an ID that is not hex or does
                // not fit in 32 bits throws from Convert.ToUInt32 and aborts the operation.
                person.CardCode = (int)(Convert.ToUInt32(cardInfo.CardId, 16) % 100000000);
                cardInfo.CardNum = newCardNum;
                // The bonus comes from Global.calc_givingAmt on the personal amount and card level
                // and is stored in cardInfo, so the card write and rechargeAmount see the same
                // value.
                cardInfo.GivingAmt = Global.calc_givingAmt(cardInfo.PersonalAmt, cardInfo.Level);
                // UseCount is raised before the card is written, so the card and the log row from
                // rechargeAmount both carry the new count.
                cardInfo.UseCount++;

                // The person row is inserted before the card write; if CreateCard fails, the
                // rollback removes it again.
                personDAL.Add(person);

                // CreateCard reports failure through msg instead of throwing; a non-empty msg is
                // rethrown so the catch rolls back and puts the same text back into msg.
                cs.CreateCard(out msg, cardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, person.CardNum, Global.CardOperateType.account);

                // Writes an opening balance record only when PersonalAmt is above 0.
                rechargeAmount(tran, person.PersonNum, cardInfo);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }


        /**
         * description: 先添加卡
         */
        public void addPersion(out string msg, Person person)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                if (personDAL.GetModel(person.PersonNum) != null)
                {
                    throw new Exception("人员编号已存在");
                }

                // Only the uniqueness check and a partial insert through AddPart happen here: no
                // card number is allocated, no card is written and no operation record is logged.
                personDAL.AddPart(person);

                if (msg != "")
                {
                    throw new Exception(msg);
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 挂失
        /// </summary> 
        /// <param name="msg"></param>
        /// <param name="cardNum"></param>
        public void lossCard(out string msg, uint cardNum)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                // Looks the person up by card number through the uint overload, not by person
                // number or ID.
                Person person = personDAL.GetModel(cardNum);

                // Only a card in normal status can be reported lost; a missing person or any other
                // status gets the same message, so reporting the same card lost twice fails.
                if (person == null || person.Status != (int)Global.CardStatus.normal)
                {
                    throw new Exception("无该IC卡信息");
                }

                person.Status = (int)Global.CardStatus.loss;
                personDAL.Update(person);

                // saveBackList skips the insert when the number is already listed, so the
                // blacklist keeps one row per card.
                saveBackList(tran, cardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, person.CardNum, Global.CardOperateType.loss);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /**
       * description: 解挂
       */
        public void relieveCard(out string msg, int personId, uint cardNum)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                // Looks the person up by ID, then compares card numbers, so a replaced card gets
                // its own message apart from a missing loss record.
                Person person = personDAL.GetModel(personId);

                // A different current card number means the lost card was already replaced and
                // cannot be restored; this check runs before the status check so that case gets
                // its own message.
                if (person != null && person.CardNum != cardNum)
                {
                    throw new Exception("该人员已换新卡无法解挂，请进行销卡操作");
                }

                // Only status loss can be lifted; normal, destroyed or any other state is refused.
                if (person == null || person.Status != (int)Global.CardStatus.loss)
                {
                    throw new Exception("该人员无挂失信息");
                }

                person.Status = (int)Global.CardStatus.normal;
                personDAL.Update(person);

                // Removes the number from the blacklist without first checking that it is listed.
                deleteBackList(tran, cardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, cardNum, Global.CardOperateType.relieve_loss);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 开创卡
        /// </summary> 
        /// <param name="msg"></param>
        /// <param name="person"></param>
        public void openPersonCard(out string msg, out uint newCardNum, CardReaderService cs, Person person, CardInfo cardInfo)
        {
            msg = "";
            newCardNum = 0;

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                // The stored row is read by ID only to check existence and status and to get the
                // previous card number; the later update writes the caller's person object, not
                // dbPerson.
                Person dbPerson = personDAL.GetModel(person.ID);

                if (dbPerson == null)
                {
                    throw new Exception("无该人员信息");
                }

                // Only destroyed persons are refused; a person with a lost or normal card can
                // still get a new one, and the old non-zero card number is then blacklisted.
                if (dbPerson.Status == (int)Global.CardStatus.destroy)
                {
                    throw new Exception("该人员已销户");
                }

                // Same 0xFFFFFFFF ceiling as openAccount: the check can only trip on that exact
                // value.
                newCardNum = personDAL.getNewCardNo();
                if (newCardNum >= 0xffffffff)
                {
                    throw new Exception("卡号已满，不能开卡");
                }

                person.CardNum = newCardNum;
                cardInfo.CardNum = newCardNum;
                cardInfo.GivingAmt = Global.calc_givingAmt(cardInfo.PersonalAmt, cardInfo.Level);
                cardInfo.UseCount++;

                // Status is set on the caller's person object, and that object is what Update
                // writes.
                person.Status = 1; /* 将用户状态修改为正常 */
                personDAL.Update(person);

                // The card is written only after the person update; a non-empty msg rolls that
                // update back, and the old card is blacklisted only once the write succeeded.
                cs.CreateCard(out msg, cardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                /* 将原有卡号添加到黑名单 */
                if (dbPerson.CardNum != 0) saveBackList(tran, dbPerson.CardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, newCardNum, Global.CardOperateType.open);

                rechargeAmount(tran, person.PersonNum, cardInfo);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /**
         * description: 开卡
         * */
        public void openCard(out string msg, out uint newCardNum, CardReaderService cs, Person person, CardInfo cardInfo)
        {
            msg = "";
            newCardNum = 0;
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                // Runs the same steps, in the same order, as openPersonCard.
                Person dbPerson = personDAL.GetModel(person.ID);

                if (dbPerson == null)
                {
                    throw new Exception("无该人员信息");
                }

                if (dbPerson.Status == (int)Global.CardStatus.destroy)
                {
                    throw new Exception("该人员已销户");
                }

                // Allocates the new number before anything is written, so a full number range
                // stops the operation with nothing changed.
                newCardNum = personDAL.getNewCardNo();
                if (newCardNum >= 0xffffffff)
                {
                    throw new Exception("卡号已满，不能开卡");
                }

                person.CardNum = newCardNum;
                cardInfo.CardNum = newCardNum;
                cardInfo.GivingAmt = Global.calc_givingAmt(cardInfo.PersonalAmt, cardInfo.Level);
                cardInfo.UseCount++;

                person.Status = 1; /* 将用户状态修改为正常 */
                personDAL.Update(person);


                cs.CreateCard(out msg, cardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                /* 将原有卡号添加到黑名单 */
                if(dbPerson.CardNum != 0) saveBackList(tran, dbPerson.CardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, newCardNum, Global.CardOperateType.open);

                // Logs the opening balance only when PersonalAmt is positive, using the count
                // already raised above.
                rechargeAmount(tran, person.PersonNum, cardInfo);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /** 补卡 */
        public void reopenCard(out string msg, out uint newCardNum, CardReaderService cs, Person person, CardInfo cardInfo)
        {
            msg = "";
            newCardNum = 0;
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);
                Person dbPerson = personDAL.GetModel(person.ID);

                if (dbPerson == null)
                {
                    throw new Exception("无该人员信息");
                }

                if (dbPerson.Status == (int)Global.CardStatus.destroy)
                {
                    throw new Exception("该人员已销户");
                }

                newCardNum = personDAL.getNewCardNo();
                if (newCardNum >= 0xffffffff)
                {
                    throw new Exception("卡号已满，不能开卡");
                }

                // Unlike openCard, GivingAmt is not recomputed and UseCount is not raised before
                // the card write, so the card gets the amounts already in cardInfo.
                person.CardNum = newCardNum;
                cardInfo.CardNum = newCardNum;
                person.Status = 1; /* 将用户状态修改为正常 */
                personDAL.Update(person);

                // Uses CopyCard instead of CreateCard, passing cardInfo with the new card number;
                // a non-empty msg aborts and rolls back the person update.
                cs.CopyCard(out msg, cardInfo);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                /* 将原有卡号添加到黑名单 */
                if (dbPerson.CardNum != 0) saveBackList(tran, dbPerson.CardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, newCardNum, Global.CardOperateType.open);

                // reOpenCardAmount raises cardInfo.UseCount after the copy, so the log row carries
                // one more than the count given to CopyCard, and it writes a record even when
                // every amount is 0.
                reOpenCardAmount(tran, person.PersonNum, cardInfo);

                // Sets the stored remaining amount for the new card number to PersonalAmt.
                personDAL.UpdateLessAmt(cardInfo.CardNum, cardInfo.PersonalAmt);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public void destroyCard(out string msg, CardReaderService cs, string cardId, uint cardNum)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                Person person = new PersonDAL(tran).GetModel(cardNum);
                // Refuses only a card whose holder is in normal status; a card with no person row,
                // or one that is lost or destroyed, is cleared.
                if(person != null && person.Status == (int)Global.CardStatus.normal){
                    throw new Exception("该卡正在使用中，不能销卡");
                }
                // Clearing comes before blacklisting, so a failed clear writes nothing.
                cs.ClearCard(out msg, cardId);
                if (msg != "")
                {
                    throw new Exception(msg);
                }

                /* 添加黑名单 */
                saveBackList(tran, cardNum);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        //销卡前置
        public void destoryCardBefor(out string msg, CardReaderService cs, string cardId)
        {
            msg = "";
            // Uses the key store connection; no DAL runs on this transaction, so the method only
            // clears the card and reports the result through msg.
            OleDbConnection conn = AccessHelper.getOleKeyConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                cs.ClearCard(out msg, cardId);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 销户
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="cs"></param>
        /// <param name="cardId"></param>
        /// <param name="isExistCard">是否存在卡（true: 存在卡 false: 卡丢失）</param>
        /// <param name="person"></param>
        public void repealCard(out string msg, CardReaderService cs, string cardId, bool isExistCard, Person person)
        {
            // Same steps as destroyAccount except for the literal status 3 and the retreat
            // operation type in the log.
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();

                /* 修改人员状态 */
                person.Status = 3;
                // The status update happens before the card is cleared, so a clearing failure
                // rolls it back.
                new PersonDAL(tran).Update(person);

                // With isExistCard false or no reader service, the card is not touched, but the
                // account is still updated, blacklisted and logged.
                if (isExistCard && cs != null)
                {
                    cs.ClearCard(out msg, cardId);
                    if (msg != "")
                    {
                        throw new Exception(msg);
                    }
                }

                /* 添加黑名单 */
                saveBackList(tran, person.CardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, person.CardNum, Global.CardOperateType.retreat);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 退户
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="cs"></param>
        /// <param name="cardId"></param>
        /// <param name="isExistCard">是否存在卡（true: 存在卡 false: 卡丢失）</param>
        /// <param name="person"></param>
        public void destroyAccount(out string msg, CardReaderService cs, string cardId, bool isExistCard, Person person)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();

                /* 修改人员状态 */
                person.Status = (int)Global.CardStatus.destroy;
                // CardStatus.destroy makes later openCard, openPersonCard and reopenCard calls for
                // this person fail their destroyed check.
                new PersonDAL(tran).Update(person);

                // A lost card or a missing reader only skips the clear; the closing, blacklist
                // entry and log still go through.
                if (isExistCard && cs != null)
                {
                    cs.ClearCard(out msg, cardId);
                    if (msg != "")
                    {
                        throw new Exception(msg);
                    }
                }

                /* 添加黑名单 */
                saveBackList(tran, person.CardNum);

                /* 添加消费机操作记录 */
                saveOperateCard(tran, person.PersonNum, person.CardNum, Global.CardOperateType.destroy);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                msg = ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        private void rechargeAmount(OleDbTransaction tran, string personNum, CardInfo cardInfo)
        {
            // Zero or negative personal amounts write no record, even when a bonus amount was
            // computed.
            if (cardInfo.PersonalAmt > 0)
            {
                OperateMachine operateMachine = new OperateMachine();
                operateMachine.CardNum = cardInfo.CardNum;
                operateMachine.CardLevel = cardInfo.Level;
                operateMachine.PersonNum = personNum;
                operateMachine.PersonName = cardInfo.PersonName;
                operateMachine.SellMode = 0;
                operateMachine.SellType = (int)Attribute.consumptionType.InitAmt;
                operateMachine.PersonalOperateAmt = cardInfo.PersonalAmt;
                operateMachine.PersonalLessAmt = cardInfo.PersonalAmt;
                operateMachine.MonthSubsidyLessAmt = 0;
                operateMachine.AddSubsidyLessAmt = 0;
                operateMachine.GivingOperateAmt = cardInfo.GivingAmt;
                operateMachine.GivingLessAmt = cardInfo.GivingAmt;
                operateMachine.DiscountGivingAmt = cardInfo.GivingAmt;
                // Personal and bonus money are combined: PersonalAmt 100 with GivingAmt 10 gives
                // OperateAmt 110, and LessAmt, the sum of both remaining parts, is also 110.
                operateMachine.OperateAmt = cardInfo.PersonalAmt + cardInfo.GivingAmt;
                operateMachine.LessAmt = operateMachine.PersonalLessAmt + operateMachine.GivingLessAmt;
                // Copies the count the caller already raised; nothing is incremented here.
                operateMachine.UseCount = cardInfo.UseCount;
                // Time is stored as a formatted local-time string.
                operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                new OperateMachineDAL(tran).Add(operateMachine);
            }
        }
        private void reOpenCardAmount(OleDbTransaction tran, string personNum, CardInfo cardInfo)
        {
            CardSetting cardSetting = new CardSettingDAL().getModel();
            OperateMachine operateMachine = new OperateMachine();
            operateMachine.CardNum = cardInfo.CardNum;
            operateMachine.CardLevel = cardInfo.Level;
            operateMachine.PersonNum = personNum;
            operateMachine.PersonName = cardInfo.PersonName;
            operateMachine.SellMode = 0;
            operateMachine.SellType = (int)Attribute.consumptionType.OpenCard;
            operateMachine.PersonalOperateAmt = cardInfo.PersonalAmt;
            operateMachine.PersonalLessAmt = cardInfo.PersonalAmt;
            operateMachine.MonthSubsidyLessAmt = cardInfo.MonthSubsidyAmt;
            operateMachine.AddSubsidyLessAmt = cardInfo.AddSubsidyAmt;
            // No bonus is recorded on reissue, so all three bonus fields are 0.
            operateMachine.GivingOperateAmt = 0;
            operateMachine.GivingLessAmt = 0;
            operateMachine.DiscountGivingAmt = 0;
            // OperateAmt adds both subsidies but LessAmt keeps only the personal part: PersonalAmt
            // 50, MonthSubsidyAmt 20 and AddSubsidyAmt 10 give OperateAmt 80 and LessAmt 50.
            operateMachine.OperateAmt = cardInfo.PersonalAmt + cardInfo.MonthSubsidyAmt + cardInfo.AddSubsidyAmt;
            operateMachine.LessAmt = operateMachine.PersonalLessAmt;
            // Raises the count on the caller's cardInfo as well, not just on this record.
            cardInfo.UseCount++;
            operateMachine.UseCount = cardInfo.UseCount;
            operateMachine.OperateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            new OperateMachineDAL(tran).Add(operateMachine);
        }

        /* description: 记录操作记录 */
        private void saveOperateCard(OleDbTransaction tran, string personNum, uint cardNum, Global.CardOperateType operateType)
        {
            // Records only the person number, card number and operation type; no time or amounts
            // are set here.
            OperateCard operateCard = new OperateCard();
            operateCard.PersonNum = personNum;
            operateCard.CardNum = cardNum;
            operateCard.Type = (int)operateType;
            new OperateCardDAL(tran).Add(operateCard);
        }

        /**
         * description: 将卡号添加到黑名单
         */
        private void saveBackList(OleDbTransaction tran, uint cardNum)
        {
            BackListDAL backListDAL = new BackListDAL(tran);
            // Checking first keeps one blacklist row per card number, so blacklisting an already
            // listed card during reissue or closing adds no second row.
            if (backListDAL.GetModel(cardNum) == null)
            {
                backListDAL.Add(cardNum);
            }
        }

        private void deleteBackList(OleDbTransaction tran, uint cardNum)
        {
            BackListDAL backListDAL = new BackListDAL(tran);
            // Deletes without a prior lookup; the outcome for an unlisted number depends on
            // BackListDAL.Delete.
            backListDAL.Delete(cardNum);
        }

        public DataTable getOperateRecord(out string msg, OperateCardQuery operateCardQuery)
        {
            msg = "";
            try
            {
                // Read-only query with no transaction; returns null with msg set on error.
                return new OperateCardDAL().getDataByQuery(operateCardQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
