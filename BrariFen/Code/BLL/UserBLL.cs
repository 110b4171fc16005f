/*
 * Business layer for login users: it checks credentials, reads users, adds, edits and deletes
 * them, and changes a password. Writes share one pattern: open a connection, start a transaction,
 * give it to a UserDAL, then commit. On any exception they put its message into the out msg and
 * roll back, so an empty msg means success. Adding and editing refuse a name that IsExist reports
 * as taken. The password change also accepts, in place of the stored old password, a six-digit
 * code built from the current date and time.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using BrariFen.Code.Entity;

namespace BrariFen.Code.BLL
{
    class UserBLL
    {
        /// <summary>
        /// Returns whatever UserDAL.GetUser reports. An exception gives false with msg set, so
        /// false with an empty msg comes from GetUser itself.
        /// </summary>
        public bool CheckLogin(out string msg, string username, string password)
        {
            msg = "";
            try
            {
                UserDAL userDAL = new UserDAL();
                return userDAL.GetUser(username, password);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        public User GetUser(out string msg, int id)
        {
            msg = "";

            try
            {
                UserDAL userDAL = new UserDAL();

                return userDAL.getModel(id);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        public DataTable getAllUser(out string msg)
        {
            msg = "";

            try
            {
                UserDAL userDAL = new UserDAL();

                return userDAL.GetAllDateTable();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            return null;
        }

        public void SaveUser(out string msg, User user)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                UserDAL userDAL = new UserDAL(tran);

                // The name check and the insert share the transaction, so a rejected name leaves
                // nothing written.
                if( userDAL.IsExist(user.Name) )
                {
                    throw new Exception("用户名重复，不能添加");
                }
                userDAL.Add(user);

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

        public void EditUser(out string msg, User user)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                UserDAL userDAL = new UserDAL(tran);

                // The user's own ID is passed along with the name; the rejection message is the
                // same one used when adding.
                if( userDAL.IsExist(user.Name, user.ID) )
                {
                    throw new Exception("用户名重复，不能添加");
                }
                userDAL.Update(user);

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
        /// oldPassword is accepted if it equals the stored password or, failing that, a current
        /// dynamic code. The new password must still differ from the typed oldPassword, not from
        /// the stored one.
        /// </summary>
        public void EditPassword(out string msg, int id, string oldPassword, string newPassword)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                UserDAL userDAL = new UserDAL(tran);

                User user = userDAL.getModel(id);
                if (user.Password != oldPassword)
                {
                    if (!chkDynamicPassword(oldPassword))
                    {
                        throw new Exception("旧密码错误");
                    }
                }
                if (oldPassword == newPassword)
                {
                    throw new Exception("新密码不能与旧密码相同");
                }

                user.Password = newPassword;
                userDAL.Update(user);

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
        /// Packs (year + c), (month + c) and (day + c) into one int at bit offsets 16, 8 and 0,
        /// then ANDs it with 999999. The AND keeps only bits set in 999999, so the value never
        /// exceeds 999999, and it is left-padded with zeros to six digits.
        /// </summary>
        string getDynamicPassword(int year, int month, int day, int c)
        {
            string f = "";

            int a = (year + c) << 16 | (month + c) << 8 | (day + c);
            a = (a & 999999);
            f = a.ToString();

            return f.PadLeft(6, '0');
        }

        /// <summary>
        /// First tries the code with c equal to the current hour, then c equal to minute + 1,
        /// minute, minute - 1 and minute - 2, each wrapped into 0..59 (at minute 59 that gives 0,
        /// 59, 58, 57). All codes use today's year, month and day. A match on any minute-based code
        /// sets Global.bRstCnt; a match on the hour-based code does not.
        /// </summary>
        bool chkDynamicPassword(string pass)
        {
            string f = "";

            DateTime sysTime = System.DateTime.Now;
            int a = sysTime.Hour;
            f = getDynamicPassword(sysTime.Year, sysTime.Month, sysTime.Day, a);
            // The input is trimmed before each comparison, so surrounding spaces are ignored.
            if (pass.Trim() == f) return true;

            a = sysTime.Minute + 1;
            // minute + 1 can reach 60, which wraps to 0.
            if (a > 59) a = 0;
            f = getDynamicPassword(sysTime.Year, sysTime.Month, sysTime.Day, a);
            if (pass.Trim() == f)
            {
                Global.bRstCnt = true;
                return true;
            }

            // Each step moves one minute back, wrapping 0 to 59.
            if (a != 0) a--; else a = 59;
            f = getDynamicPassword(sysTime.Year, sysTime.Month, sysTime.Day, a);
            if (pass.Trim() == f)
            {
                Global.bRstCnt = true;
                return true;
            }

            if (a != 0) a--; else a = 59;
            f = getDynamicPassword(sysTime.Year, sysTime.Month, sysTime.Day, a);
            if (pass.Trim() == f)
            {
                Global.bRstCnt = true;
                return true;
            }

            if (a != 0) a--; else a = 59;
            f = getDynamicPassword(sysTime.Year, sysTime.Month, sysTime.Day, a);
            if (pass.Trim() == f)
            {
                Global.bRstCnt = true;
                return true;
            }

            return false;
        }



        public void DeleteUser(out string msg, int id)
        {
            msg = "";

            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                UserDAL userDAL = new UserDAL(tran);

                userDAL.Delete(id);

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
    }
}
