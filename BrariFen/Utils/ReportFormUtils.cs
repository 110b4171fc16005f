/*
 * Shared helpers for the record detail and statistics forms. They fill query combo boxes and turn
 * text boxes and date pickers into query values, where blank or 0 means no filter. They also map
 * result rows to grid values in the order of SellHeaders and StatHeaders. NewTable builds a string
 * table for those headers. Export rebuilds only the visible grid columns through VisibleTable and
 * hands them to ReportUtils.ExportExcel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen.Utils
{
    /// <summary>
    /// 记录明细、统计窗体共用：查询条件下拉框、日期范围、表头与导出Excel
    /// </summary>
    class ReportFormUtils
    {
        //金额比较运算符（与DAL允许的一致），第一项为空表示不按金额查询
        public static readonly string[] MoneyQueryItems = new string[] { "", "=", ">", "<", ">=", "<=", "<>" };

        //部门下拉：第一项为空字符串（不按部门查询）
        public static void FillPart(ComboBox cbbPart, IWin32Window form)
        {
            string msg;
            DataTable dt = new PartBLL().GetData(out msg);
            cbbPart.Items.Clear();
            // The blank item is added before the error check. The list therefore always has at
            // least one item, and SelectedIndex 0 below is valid even when loading departments
            // fails.
            cbbPart.Items.Add("");
            if (msg != "")
            {
                MessageBox.Show(form, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each item holds the part_name value itself.
                    cbbPart.Items.Add(row["part_name"]);
                }
            }
            cbbPart.SelectedIndex = 0;
        }

        //卡级别下拉：0为所有，其余为具体级别
        public static void FillCardLevel(ComboBox cbCardLevel)
        {
            cbCardLevel.Items.Clear();
            cbCardLevel.Items.Add("所有");
            // The item index equals the level number: with Global.CARD_LEVEL 3 there are four
            // items, and index 2 is level 2.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;
        }

        //日期范围：整天，未勾选时为空字符串（不按日期查询）
        public static void GetDateRange(CheckBox chkDate, DateTimePicker dtpFrom, DateTimePicker dtpTo, out string dateFrom, out string dateTo)
        {
            dateFrom = "";
            dateTo = "";
            if (chkDate.Checked)
            {
                // Covers the whole first and last days. Picking the same day in both pickers gives
                // that day from 00:00:00 to 23:59:59.
                dateFrom = dtpFrom.Value.ToString("yyyy-MM-dd") + " 00:00:00";
                dateTo = dtpTo.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            }
        }

        //卡号、机器号：空或非数字为0（不按此项查询）
        public static uint ToUInt(TextBox txt)
        {
            uint num;
            // Negative, non-numeric, too large or empty input all give 0.
            return uint.TryParse(txt.Text.Trim(), out num) ? num : 0;
        }

        public static decimal ToMoney(TextBox txt)
        {
            decimal amt;
            // The success flag from SubNumber is ignored; the result is whatever SubNumber writes
            // to amt.
            RegexUtils.SubNumber(txt.Text.Trim(), out amt);
            return amt;
        }

        public static string Money(object value)
        {
            // Example: a value rejected by BlankUtils.StringNotBlank gives "0.00", and 12.5 gives
            // "12.50".
            if (!BlankUtils.StringNotBlank(value))
            {
                return "0.00";
            }
            return string.Format("{0:f2}", Convert.ToDecimal(value));
        }

        //消费、所有记录明细的表头（顺序与报表项设置的位顺序一致）
        public static readonly string[] SellHeaders = new string[] { "消费时间", "人员编号", "姓名", "卡号", "卡级别", "机器序号", "使用次数", "消费模式", "消费类型", "消费金额", "剩余金额", "钱包消费金额", "钱包剩余金额", "补贴消费金额", "补贴剩余金额", "赠送消费金额", "赠送剩余金额", "赠送/折扣金额" };

        //消费、所有记录明细的一行，补贴为包月补贴与累加补贴之和
        public static object[] SellRow(DataRow row)
        {
            // Returns eighteen values in SellHeaders order. Each subsidy column adds the monthly
            // and the accumulated amounts, so 3 and 2 give "5.00". Both source columns must
            // convert to decimal.
            return new object[] {
                row["operate_time"], row["person_num"], row["person_name"], row["card_num"],
                Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])),
                row["machine_num"], row["use_count"],
                OperateMachine.modeIntToString(Convert.ToInt32(row["sell_mode"])),
                OperateMachine.typeIntToString(Convert.ToInt32(row["sell_type"])),
                Money(row["operate_amt"]), Money(row["less_amt"]),
                Money(row["personal_operate_amt"]), Money(row["personal_less_amt"]),
                Money(Convert.ToDecimal(row["month_subsidy_operate_amt"]) + Convert.ToDecimal(row["add_subsidy_operate_amt"])),
                Money(Convert.ToDecimal(row["month_subsidy_less_amt"]) + Convert.ToDecimal(row["add_subsidy_less_amt"])),
                Money(row["giving_operate_amt"]), Money(row["giving_less_amt"]),
                Money(row["discount_giving_amt"])
            };
        }

        //消费、所有记录统计的表头（顺序与报表项设置的位顺序一致）
        public static readonly string[] StatHeaders = new string[] { "人员编号", "姓名", "卡号", "卡级别", "消费次数", "消费模式", "消费总额", "钱包消费总额", "补贴消费总额", "赠送消费总额", "赠送/折扣总额" };

        //统计结果按位置读取：0人员编号 1姓名 2卡号 3卡级别 4次数 5消费模式 6-10各项合计
        public static object[] StatRow(DataRow row)
        {
            // Returns eleven values in StatHeaders order, read by position. The statistics query
            // must return its columns in exactly this order. Only card level and mode are
            // converted to text.
            return new object[] {
                row[0], row[1], row[2],
                Person.CardLevelIntToString(Convert.ToInt32(row[3])),
                row[4],
                OperateMachine.modeIntToString(Convert.ToInt32(row[5])),
                row[6], row[7], row[8], row[9], row[10]
            };
        }

        //按表头生成表格数据源
        public static DataTable NewTable(string[] headers)
        {
            DataTable table = new DataTable();
            foreach (string header in headers)
            {
                // Columns are created with only a name, so they hold strings.
                table.Columns.Add(new DataColumn(header));
            }
            return table;
        }

        //取表格中显示的列和行（被报表项设置隐藏的列不导出）
        public static DataTable VisibleTable(DataGridView dgv)
        {
            DataTable table = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                // Columns are taken in collection order, not display order, and hidden ones are
                // skipped.
                if (column.Visible)
                {
                    table.Columns.Add(new DataColumn(column.HeaderText));
                }
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataRow dr = table.NewRow();
                int j = 0;
                foreach (DataGridViewColumn column in dgv.Columns)
                {
                    if (column.Visible)
                    {
                        // j counts only visible columns, which keeps each cell under the header
                        // added above for its column.
                        dr[j++] = row.Cells[column.Index].Value;
                    }
                }
                table.Rows.Add(dr);
            }
            return table;
        }

        //导出表格中显示的内容到Excel
        public static void Export(Form form, DataGridView dgv)
        {
            // An empty grid shows a warning and no file dialog opens.
            if (dgv.Rows.Count == 0)
            {
                MessageBox.Show(form, "无可用信息", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.AddExtension = true;
                saveFileDialog.Filter = "*.xls|*.xls|*.xlsx|*.xlsx";
                // The form title is suggested as the file name.
                saveFileDialog.FileName = form.Text;
                if (saveFileDialog.ShowDialog(form) != DialogResult.OK)
                {
                    return;
                }
                string msg;
                // Exports the visible columns of the grid. An empty msg means the file was
                // written.
                ReportUtils.ExportExcel(out msg, saveFileDialog.FileName, VisibleTable(dgv));
                if (msg != "")
                {
                    MessageBox.Show(form, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(form, "导出成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
