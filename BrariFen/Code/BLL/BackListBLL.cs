/*
 * Passes blacklist reads through to BackListDAL. Each method creates a BackListDAL, returns its
 * result, and turns any exception into the msg out parameter. msg stays empty on success and holds
 * the exception text on failure.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;

namespace BrariFen.Code.BLL
{
    class BackListBLL
    {
        public DataTable GetBackDataTable(out String msg)
        {
            msg = "";
            try
            {
                return new BackListDAL().getAllDataTable();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        public List<UInt32> GetBackCardNum(out string msg)
        {
            msg = "";
            List<UInt32> cardNums = null;
            try
            {
                cardNums = new BackListDAL().getBackCardNum();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            // Stays null when the DAL throws, so callers must check msg or null before using the
            // list.
            return cardNums;
        }
    }
}
