/*
 * Returns the initialization data from InitDataDAL, or null with the exception text in msg when
 * the read throws.
 */
using System;
using System.Data.OleDb;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;

namespace BrariFen.Code.BLL
{
    class InitDataBLL
    {

        public InitData GetInitData(out string msg)
        {
            msg = "";
            try
            {
                return new InitDataDAL().GetModel();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
