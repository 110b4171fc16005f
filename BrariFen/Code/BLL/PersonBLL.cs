/*
 * Business layer for person records: it updates a person row, or the remaining amount found by
 * card number, and reads persons by ID, card number or a PersonQuery. Each update runs in its own
 * transaction handed to a PersonDAL. It commits on success, and on any exception rolls back and
 * puts the message into the out msg, so an empty msg means success. One update also resets a card
 * through a CardReaderService and ties the database change to the outcome of that reset. Reads use
 * a PersonDAL without a transaction and return null with msg set when they throw.
 */
using System;
using System.Collections.Generic;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using BrariFen.Code.Entity;
using BrariFen.Code.Query;
using BrariFen.Protocol.CardReader;
using System.Data;
using System.Data.OleDb;

namespace BrariFen.Code.BLL
{
    class PersonBLL
    {
        public void Update(out string msg, Person person)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);

                personDAL.Update(person);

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
        /// Same flow as the two-value card overload below, except that it calls UpdateLessAmtEx
        /// instead of UpdateLessAmt.
        /// </summary>
        public void Update(out string msg, uint card_num, decimal less_amt, bool bVal)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);

                personDAL.UpdateLessAmtEx(card_num, less_amt);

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
        /// Changes the remaining amount of the person found by card_num, inside its own
        /// transaction.
        /// </summary>
        public void Update(out string msg, uint card_num, decimal less_amt)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);

                personDAL.UpdateLessAmt(card_num, less_amt);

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
        /// The person row is updated first, then the card is reset. ResetCard reports failure
        /// through msg, and a non-empty msg is rethrown so the catch rolls the row back. The person
        /// change is therefore committed only when the card reset reports no error.
        /// </summary>
        public void Update(out string msg, CardReaderService cs, Person person, CardInfo cardInfo)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                PersonDAL personDAL = new PersonDAL(tran);

                personDAL.Update(person);
                // ResetCard writes into the same out msg, replacing the empty value set above.
                cs.ResetCard(out msg, cardInfo);

                if (msg != "")
                {
                    throw new Exception(msg);
                }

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

        public Person GetDataByID(out string msg, int id)
        {
            msg = "";

            try
            {
                PersonDAL personDAL = new PersonDAL();
                return personDAL.GetModel(id);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        /// <summary>
        /// cardNum is a uint, which selects the card-number GetModel overload rather than the int
        /// ID one used by GetDataByID.
        /// </summary>
        public Person GetDataByCardNum(out string msg, uint cardNum)
        {
            msg = "";

            try
            {
                PersonDAL personDAL = new PersonDAL();
                return personDAL.GetModel(cardNum);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Runs the same query as GetListByQuery but returns the rows as a DataTable instead of a
        /// list.
        /// </summary>
        public DataTable GetDataByQuery(out string msg, PersonQuery personQuery)
        {
            msg = "";

            try
            {
                return new PersonDAL().GetDataByQuery(personQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        public List<Person> GetListByQuery(out string msg, PersonQuery personQuery)
        {
            msg = "";

            try
            {
                return new PersonDAL().GetListByQuery(personQuery);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

    }
}
