/*
 * Saves and loads the card reader settings through CardReaderDAL. Save runs the update inside a
 * transaction on a connection from AccessHelper, rolls back on any exception and reports it
 * through msg. GetData returns null with msg set on failure.
 */
using System;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;

namespace BrariFen.Code.BLL
{
    class CardReaderBLL
    {
        public void Save(out string msg, CardReader cardReader)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try {
                tran = conn.BeginTransaction();
                // Save only calls Update and never inserts, so the reader row must already exist
                // for a save to store anything.
                new CardReaderDAL(tran).Update(cardReader);

                tran.Commit();
            } catch (Exception ex) {
                msg = ex.Message;

                tran.Rollback();
            } finally {
                conn.Close();
            }
        }


        public CardReader GetData(out string msg)
        {
            msg = "";
            try
            {
                return new CardReaderDAL().GetModel();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
