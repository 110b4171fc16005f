/*
 * Manages machine records and the rows that depend on them. Creating a machine through Save or
 * BatchAdd also writes a default MachineConfig built by GetDefaultConfig. Save additionally calls
 * AddMachineOperator with the new ID and 1. All of these run in one transaction, so a failure
 * rolls every one of them back. Updates and batch deletes go straight to MachineDAL, and the read
 * methods wrap MachineDAL queries, returning null with msg set when they throw.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using BrariFen.Code.Entity;
using BrariFen.Code.DB;
using BrariFen.Code.DAL;
using System.Windows.Forms;
using BrariFen.Utils;

namespace BrariFen.Code.BLL
{
    class MachineBLL
    {
        public void Save(out string msg, MachineInfo machineInfo)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try {
                tran = conn.BeginTransaction();
                MachineDAL machineDAL = new MachineDAL(tran);
                // An ID of 0 marks a machine not yet stored; any other ID is treated as existing
                // and only updated, with no config or operator rows touched.
                if (machineInfo.ID == 0) {
                    machineDAL.Add(machineInfo);

                    /* 添加默认配置信息 */
                    MachineConfig machineConfig = GetDefaultConfig(machineInfo.ID);
                    // machineInfo.ID is read after machineDAL.Add, so the config and the operator
                    // link carry whatever ID Add leaves on the object.
                    new MachineConfigDAL(tran).Add(machineConfig);

                    /* 添加默认操作员 */
                    new OperatorDAL(tran).AddMachineOperator(machineInfo.ID, 1);
                } else {
                    machineDAL.Update(machineInfo);
                }
                tran.Commit();
            } catch (Exception ex) {
                msg = ex.Message;

                tran.Rollback();
            } finally {
                conn.Close();
            }
        }

        /* 设置默认设置信息 */
        private MachineConfig GetDefaultConfig(int machineId)
        {
            // Builds fresh defaults for one machine: only MachineId varies per call, and every
            // other field is a fixed value.
            MachineConfig machineConfig = new MachineConfig();
            machineConfig.MachineId = machineId;
            machineConfig.CardLevel = 1;
            machineConfig.IsContinue = 1;
            machineConfig.IsLanguage = 1;
            machineConfig.IsOpenLogin = 1;
            machineConfig.SellMode = 2;
            machineConfig.SellType = 2;
            // WellerValid packs three set flags through BytesUtils.BitsToU32 and is then cast to
            // byte, so only the low eight bits of that result are kept.
            machineConfig.WellerValid = (byte)BytesUtils.BitsToU32(new int[3] { 1, 1, 1 });

            return machineConfig;
        }

        public void BatchAdd(out string msg, List<MachineInfo> machineInfos)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                // Configs are built after BatchAdd and read each machineInfo.ID then, so they take
                // whatever IDs BatchAdd leaves on the objects; unlike Save, no operator link is
                // added here.
                new MachineDAL(tran).BatchAdd(machineInfos);

                MachineConfigDAL machineConfigDAL = new MachineConfigDAL(tran);
                foreach(MachineInfo machineInfo in machineInfos){
                    /* 添加默认配置信息 */
                    MachineConfig machineConfig = GetDefaultConfig(machineInfo.ID);
                    machineConfigDAL.Add(machineConfig);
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

        public void BatchDelete(out string msg, List<int> idList)
        {
            msg = "";
            OleDbConnection conn = AccessHelper.getOleDbConnection();
            OleDbTransaction tran = null;
            try
            {
                tran = conn.BeginTransaction();
                // Only MachineDAL.BatchDelete is called; no config or operator rows are removed by
                // this method.
                new MachineDAL(tran).BatchDelete(idList);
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

        public MachineInfo GetData(out string msg, int id)
        {
            msg = "";
            try
            {
                return new MachineDAL().getModel(id);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        public MachineInfo getMachineInfoByQuery(out string msg, int serialno){
            msg = "";
            try{
                // Looks a machine up by serial number rather than ID; a null with msg set comes
                // from an exception, a null with empty msg comes from the DAL itself.
                return new MachineDAL().getMachineInfoByQuerySerialNo(serialno);
            }catch (Exception ex){
                msg = ex.Message;
                return null;
            }
        }

        public DataTable GetDataByQuery(out string msg, Global.ConnType? connType, Global.MachineType? machineType)
        {
            msg = "";
            try
            {
                // Either filter may be null; how a null filter is applied is decided inside
                // getDataTableByQuery.
                return new MachineDAL().getDataTableByQuery(connType, machineType);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        public DataTable GetAllData(out string msg)
        {
            msg = "";
            try
            {
                return new MachineDAL().getAllDateTable();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }

        public List<MachineInfo> GetAllList(out string msg)
        {
            msg = "";
            try
            {
                return new MachineDAL().getAllList();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
        }
    }
}
