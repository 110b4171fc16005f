/*
 * Stores card settings and card initialization data. The data goes either to the main database
 * through getOleDbConnection or to a separate store through getOleKeyConnection. Each write opens
 * a transaction and hands it to the DAL so its commands join it. It commits on success and rolls
 * back on exception, returning the exception text in msg. Card settings act as one record that is
 * inserted the first time and updated afterwards, while initialization data in the main database
 * can be written only once.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;

using BrariFen.Protocol.CardReader;
using BrariFen.Code.Query;

namespace BrariFen.Code.BLL
{
    class CardSettingBLL
    {
        public void Save(out string msg, CardSetting cardSetting)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try {
                tran = conn.BeginTransaction();
                CardSettingDAL cardSettingDAL = new CardSettingDAL(tran);
                // getModel returning null means no settings row exists yet, so the first save
                // inserts and every later save updates that record.
                if (cardSettingDAL.getModel() == null) {
                    cardSettingDAL.Add(cardSetting);
                } else {
                    cardSettingDAL.Update(cardSetting);
                }
                tran.Commit();
            } catch (Exception ex) {
                msg = ex.Message;

                tran.Rollback();
            } finally {
                conn.Close();
            }
        }

        public void Save(out string msg, InitData initData)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                InitDataDAL initDataDAL = new InitDataDAL(tran);
                // Initialization data is write-once here: if a record already exists, the thrown
                // message becomes msg and the transaction is rolled back, so stored data is never
                // changed by this method.
                if (initDataDAL.GetModel() == null)
                {
                    initDataDAL.Add(initData);
                }
                else
                {
                    throw new Exception("卡片初始化数据不能修改");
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


        /// <summary>
        /// Reads without a transaction and returns null with msg set when the DAL throws.
        /// </summary>
        public CardSetting GetData(out string msg)
        {
            msg = "";
            try
            {
                return new CardSettingDAL().getModel();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        public void SaveKey(out string msg, InitData initData)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleKeyConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                InitDataDAL initDataDAL = new InitDataDAL(tran);
                // Unlike Save(InitData), no existence check is made, so every call adds another
                // row to the key store; GetKey reads them back as a list.
                initDataDAL.Add(initData);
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

                conn = AccessHelper.getOleKeyConnection();
                tran = conn.BeginTransaction();
                InitDataDAL key = new InitDataDAL(tran);
                tran.Commit();
                conn.Close();
            }
        }

        public List<InitData> GetKey(out string msg)
        {
            msg = "";
            // Starts as an empty list, so when GetKeyModel throws the caller gets an empty list
            // plus msg rather than null.
            List<InitData> initDatas = new List<InitData>();
            OleDbConnection conn = AccessHelper.getOleKeyConnection();
            OleDbTransaction tran = null; ;

            try
            {
                tran = conn.BeginTransaction();

                InitDataDAL initDataDAL = new InitDataDAL(tran);
                initDatas = initDataDAL.GetKeyModel();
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
                conn = AccessHelper.getOleKeyConnection();
                tran = conn.BeginTransaction();
                InitDataDAL key = new InitDataDAL(tran);
                tran.Commit();
                conn.Close();
            }
            return initDatas;
        }
    }
}
