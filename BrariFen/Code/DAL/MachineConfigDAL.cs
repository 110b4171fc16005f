/*
 * Stores one settings row per machine in TC_MachineConfig, covering sell mode, limits, discount
 * window, subsidy days and withdrawal cap. Add and Update write the full set of columns through
 * the optional transaction passed to the constructor, and DeleteByMachineId clears a machine's
 * row. getModelByMachineId loads the row and maps it with DataRowToModel, which turns blank text
 * columns into empty strings and leaves other blank columns at their defaults. OleDb binds
 * parameters by position, so each parameter array must keep the same order as the placeholders in
 * its SQL text; moving a column in one without the other would put values into the wrong fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BrariFen.Code.DB;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen.Code.DAL
{
    class MachineConfigDAL
    {
        /// <summary>
        /// Used only by the write methods; left null by the parameterless constructor.
        /// </summary>
        private OleDbTransaction tran;

        public MachineConfigDAL()
        {
        }

        public MachineConfigDAL(OleDbTransaction tran)
        {
            this.tran = tran;
        }

        /// <summary>
        /// 新增设备配置
        /// </summary>
        public int Add(MachineConfig machineConfig)
        {
            // Inserts 24 columns starting with machine_id; ID is not listed, so the database
            // assigns it.
            String sql = "insert into TC_MachineConfig(machine_id,sell_mode,sell_type,is_continue,is_language,sell_max_amount,card_level,title," +
                "is_open_login,is_use_password,weller_valid,is_chang_amt,is_limit_amt_count,is_limit_time,is_limit_day,is_min_limit_amt," +
                "is_discount,discount_type,discount_start_time,discount_end_time,is_subsidy,subsidy_start_day,subsidy_end_day,withdrawal_max_amt) " +
                "values (@machine_id,@sell_mode,@sell_type,@is_continue,@is_language,@sell_max_amount,@card_level,@title,@is_open_login,@is_use_password,@weller_valid," +
                "@is_chang_amt,@is_limit_amt_count,@is_limit_time,@is_limit_day,@is_min_limit_amt,@is_discount,@discount_type,@discount_start_time,@discount_end_time,@is_subsidy,@subsidy_start_day,@subsidy_end_day,@withdrawal_max_amt)";
            // Order here mirrors the VALUES list one for one; the discount start and end times are
            // passed as the model's string values.
            OleDbParameter[] parameters ={
            new OleDbParameter("@machine_id",  machineConfig.MachineId),
                    new OleDbParameter("@sell_mode",  machineConfig.SellMode),
                    new OleDbParameter("@sell_type", machineConfig.SellType),
                    new OleDbParameter("@is_continue", machineConfig.IsContinue),
                    new OleDbParameter("@is_language", machineConfig.IsLanguage),
                    new OleDbParameter("@sell_max_amount", machineConfig.SellMaxAmount),
                    new OleDbParameter("@card_level", machineConfig.CardLevel),
                    new OleDbParameter("@title", machineConfig.Title),
                    new OleDbParameter("@is_open_login", machineConfig.IsOpenLogin),
                    new OleDbParameter("@is_use_password", machineConfig.IsUsePassword),
                    new OleDbParameter("@weller_valid", machineConfig.WellerValid),
                    new OleDbParameter("@is_chang_amt", machineConfig.IsChangAmt),
                    new OleDbParameter("@is_limit_amt_count", machineConfig.IsLimitAmtCount),
                    new OleDbParameter("@is_limit_time", machineConfig.IsLimitTime),
                    new OleDbParameter("@is_limit_day", machineConfig.IsLimitDay),
                    new OleDbParameter("@is_min_limit_amt", machineConfig.IsMinLimitAmt),
                    new OleDbParameter("@is_discount", machineConfig.IsDiscount),
                    new OleDbParameter("@discount_type", machineConfig.Discount_type),
                    new OleDbParameter("@discount_start_time", machineConfig.Discount_start_time),
                    new OleDbParameter("@discount_end_time", machineConfig.Discount_end_time),
                    new OleDbParameter("@is_subsidy", machineConfig.IsSubsidy),
                    new OleDbParameter("@subsidy_start_day", machineConfig.SubsidyStartDay),
                    new OleDbParameter("@subsidy_end_day", machineConfig.SubsidyEndDay),
                    new OleDbParameter("@withdrawal_max_amt", machineConfig.WithdrawalMaxAmt)
            };
            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 编辑设备配置
        /// </summary>
        public int Update(MachineConfig machineConfig)
        {
            // Rewrites every setting except machine_id, so a row can't be moved to another machine
            // this way; the caller must supply all fields, since each one is overwritten.
            String sql = "update TC_MachineConfig set sell_mode=@sell_mode,sell_type=@sell_type,is_continue=@is_continue,is_language=@is_language,sell_max_amount=@sell_max_amount,card_level=@card_level,title=@title," +
                "is_open_login=@is_open_login,is_use_password=@is_use_password,weller_valid=@weller_valid,is_chang_amt=@is_chang_amt,is_limit_amt_count=@is_limit_amt_count,is_limit_time=@is_limit_time,is_limit_day=@is_limit_day,is_min_limit_amt=@is_min_limit_amt,is_discount=@is_discount,discount_type=@discount_type,discount_start_time=@discount_start_time,discount_end_time=@discount_end_time,is_subsidy=@is_subsidy,subsidy_start_day=@subsidy_start_day,subsidy_end_day=@subsidy_end_day,withdrawal_max_amt=@withdrawal_max_amt where ID=@ID";
            // Same order as the SET list, with @ID appended last for the WHERE clause; 23 setting
            // values plus the ID.
            OleDbParameter[] parameters ={
                    new OleDbParameter("@sell_mode",  machineConfig.SellMode),
                    new OleDbParameter("@sell_type", machineConfig.SellType),
                    new OleDbParameter("@is_continue", machineConfig.IsContinue),
                    new OleDbParameter("@is_language", machineConfig.IsLanguage),
                    new OleDbParameter("@sell_max_amount", machineConfig.SellMaxAmount),
                    new OleDbParameter("@card_level", machineConfig.CardLevel),
                    new OleDbParameter("@title", machineConfig.Title),
                    new OleDbParameter("@is_open_login", machineConfig.IsOpenLogin),
                    new OleDbParameter("@is_use_password", machineConfig.IsUsePassword),
                    new OleDbParameter("@weller_valid", machineConfig.WellerValid),
                    new OleDbParameter("@is_chang_amt", machineConfig.IsChangAmt),
                    new OleDbParameter("@is_limit_amt_count", machineConfig.IsLimitAmtCount),
                    new OleDbParameter("@is_limit_time", machineConfig.IsLimitTime),
                    new OleDbParameter("@is_limit_day", machineConfig.IsLimitDay),
                    new OleDbParameter("@is_min_limit_amt", machineConfig.IsMinLimitAmt),
                    new OleDbParameter("@is_discount", machineConfig.IsDiscount),
                    new OleDbParameter("@discount_type", machineConfig.Discount_type),
                    new OleDbParameter("@discount_start_time", machineConfig.Discount_start_time),
                    new OleDbParameter("@discount_end_time", machineConfig.Discount_end_time),
                    new OleDbParameter("@is_subsidy", machineConfig.IsSubsidy),
                    new OleDbParameter("@subsidy_start_day", machineConfig.SubsidyStartDay),
                    new OleDbParameter("@subsidy_end_day", machineConfig.SubsidyEndDay),
                     new OleDbParameter("@withdrawal_max_amt", machineConfig.WithdrawalMaxAmt),
            new OleDbParameter("@ID", machineConfig.ID)
            };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        /// <summary>
        /// 根据设备ID删除对应配置
        /// </summary>
        public int DeleteByMachineId(int machineId)
        {
            // Deletes by machine rather than by ID, removing every config row for that machine.
            String sql = "delete from TC_MachineConfig where machine_id=@machineid";
            OleDbParameter[] parameters ={
                    new OleDbParameter("@machineid",  machineId)
            };

            return AccessHelper.ExecuteNonQuery(tran, sql, parameters);
        }

        ///<summary>
        /// DataRow 转 模型
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns></returns>
        private MachineConfig DataRowToModel(DataRow row)
        {
            // Each column is checked with BlankUtils.StringNotBlank before conversion, so a null
            // or blank value does not reach Convert and the model field keeps its default.
            MachineConfig model = new MachineConfig();

            if (row != null)
            {
                //这里列出所有需要的列,和数据库列名对应 
                if (BlankUtils.StringNotBlank(row["ID"]))
                    model.ID = Convert.ToInt32(row["ID"]);
                if (BlankUtils.StringNotBlank(row["machine_id"]))
                    model.MachineId = Convert.ToInt32(row["machine_id"]);
                if (BlankUtils.StringNotBlank(row["sell_mode"]))
                    model.SellMode = Convert.ToInt32(row["sell_mode"]);
                if (BlankUtils.StringNotBlank(row["sell_type"]))
                    model.SellType = Convert.ToInt32(row["sell_type"]);
                if (BlankUtils.StringNotBlank(row["is_continue"]))
                    model.IsContinue = Convert.ToInt32(row["is_continue"]);
                if (BlankUtils.StringNotBlank(row["is_language"]))
                    model.IsLanguage = Convert.ToInt32(row["is_language"]);
                // Money columns such as sell_max_amount are read as decimal; the flag and mode
                // columns are read as integers.
                if (BlankUtils.StringNotBlank(row["sell_max_amount"]))
                    model.SellMaxAmount = Convert.ToDecimal(row["sell_max_amount"]);
                if (BlankUtils.StringNotBlank(row["card_level"]))
                    model.CardLevel = Convert.ToInt32(row["card_level"]);
                // Title is set to an empty string when blank, so callers get "" rather than null
                // for this text field.
                if (BlankUtils.StringNotBlank(row["title"]))
                    model.Title =row["title"].ToString();
                else
                    model.Title = "";
                if (BlankUtils.StringNotBlank(row["is_open_login"]))
                    model.IsOpenLogin = Convert.ToInt32(row["is_open_login"]);
                if (BlankUtils.StringNotBlank(row["is_use_password"]))
                    model.IsUsePassword = Convert.ToInt32(row["is_use_password"]);
                if (BlankUtils.StringNotBlank(row["weller_valid"]))
                    model.WellerValid = Convert.ToInt32(row["weller_valid"]);
                if (BlankUtils.StringNotBlank(row["is_chang_amt"]))
                    model.IsChangAmt = Convert.ToInt32(row["is_chang_amt"]);
                if (BlankUtils.StringNotBlank(row["is_limit_amt_count"]))
                    model.IsLimitAmtCount = Convert.ToInt32(row["is_limit_amt_count"]);
                if (BlankUtils.StringNotBlank(row["is_limit_time"]))
                    model.IsLimitTime = Convert.ToInt32(row["is_limit_time"]);
                if (BlankUtils.StringNotBlank(row["is_limit_day"]))
                    model.IsLimitDay = Convert.ToInt32(row["is_limit_day"]);
                if (BlankUtils.StringNotBlank(row["is_min_limit_amt"]))
                    model.IsMinLimitAmt = Convert.ToInt32(row["is_min_limit_amt"]);
                if (BlankUtils.StringNotBlank(row["is_discount"]))
                    model.IsDiscount = Convert.ToInt32(row["is_discount"]);
                if (BlankUtils.StringNotBlank(row["discount_type"]))
                    model.Discount_type = Convert.ToInt32(row["discount_type"]);
                // The discount window is kept as text; like title, it becomes "" when blank
                // instead of staying unset.
                if (BlankUtils.StringNotBlank(row["discount_start_time"]))
                    model.Discount_start_time = row["discount_start_time"].ToString();
                else
                    model.Discount_start_time = "";

                if (BlankUtils.StringNotBlank(row["discount_end_time"]))
                    model.Discount_end_time = row["discount_end_time"].ToString();
                else
                    model.Discount_end_time = "";
                if (BlankUtils.StringNotBlank(row["is_subsidy"]))
                    model.IsSubsidy = Convert.ToInt32(row["is_subsidy"]);
                if (BlankUtils.StringNotBlank(row["subsidy_start_day"]))
                    model.SubsidyStartDay = Convert.ToInt32(row["subsidy_start_day"]);
                if (BlankUtils.StringNotBlank(row["subsidy_end_day"]))
                    model.SubsidyEndDay = Convert.ToInt32(row["subsidy_end_day"]);
                // withdrawal_max_amt is read as decimal and left at its default when blank.
                if (BlankUtils.StringNotBlank(row["withdrawal_max_amt"]))
                    model.WithdrawalMaxAmt = Convert.ToDecimal(row["withdrawal_max_amt"]);
            }

            return model;
        }

        /// <summary>
        /// Loads the settings of one machine by its machine_id.
        /// </summary>
        public MachineConfig getModelByMachineId(int machineId)
        {
            // This select list must name every column DataRowToModel reads, because DataRow's
            // indexer throws for a column absent from the result.
            String sql = "select ID,machine_id,sell_mode,sell_type,is_continue,is_language,sell_max_amount,card_level,title,is_open_login,is_use_password,weller_valid,is_chang_amt,is_limit_amt_count,is_limit_time,is_limit_day,is_min_limit_amt,is_discount,discount_type,discount_start_time,discount_end_time,is_subsidy,subsidy_start_day,subsidy_end_day,withdrawal_max_amt from TC_MachineConfig where machine_id=@machine_id";

            OleDbParameter[] control =
            {
                    new OleDbParameter("@machine_id", machineId),
            };

            DataTable dataTable = AccessHelper.ExecuteDataTable(sql, control);
            // Null tells the caller the machine has no stored configuration.
            MachineConfig machineConfig = null;
            if (BlankUtils.DataTableNotBlank(dataTable))
            {
                // Only the first row is used; any further rows for the same machine are ignored.
                machineConfig = DataRowToModel(dataTable.Rows[0]);
            }
            return machineConfig;
        }
    }
}
