/*
 * Runs the person and card account window. Its grid is bound to a DataTable that showPersonHeader
 * builds, with thirteen columns, the last one a hidden database id. query fills that table from
 * PersonBLL using the current personQuery. Each toolbar button, and each context-menu item (these
 * reuse the same handlers), reads the selected row's card number (column 1) and status text
 * (column 5) to decide whether an action is allowed. It then opens a dialog, and afterwards either
 * reloads the whole grid or re-reads that one person and patches the row. showPersonHeader must
 * run before query, because query casts DataSource to a DataTable.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.Entity;
using BrariFen.Code.DAL;
using BrariFen.Code.BLL;
using BrariFen.Code.Query;
using System.Data;
using BrariFen.Utils;
using BrariFen.Protocol.Consume;

namespace BrariFen
{
    public partial class FrmPerson : Form
    {
        /// <summary>
        /// Highest person number seen by query so far. It is passed to FrmOpenCard and is only ever
        /// raised, never lowered, so it can exceed the numbers of the rows currently shown.
        /// </summary>
        private int maxPersonNum = 0;
        /// <summary>
        /// Column captions, in grid order. tsbExport also uses them to build its export columns,
        /// skipping "id".
        /// </summary>
        private string[] headers;
        /// <summary>
        /// Filter used by query. It stays null until FrmPerson_Load runs, and while it is null
        /// query does nothing.
        /// </summary>
        private PersonQuery personQuery;

        private PersonBLL personBLL = new PersonBLL();
        public FrmPerson()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the grid's data source with a new, empty table, which also resets the column
        /// widths. Column 12 ("id") is hidden, but the handlers read it as Columns.Count - 1 to get
        /// the person id.
        /// </summary>
        private void showPersonHeader()
        {
            // Column order matters: the code addresses cells by index. 1 is the card number, 5 is
            // the status text, 7 and 8 are the "是"/"否" refund flags, 10 is the destroy time and 12
            // is the id.
            headers = new string[] {"人员编号", "人员卡号", "人员姓名", "人员部门", "卡级别", "卡状态", "现金余额", "已退工本费","已退余额","开户时间", "销户时间", "卡号编码", "id" };

            DataTable table = new DataTable();
            foreach (String fieldName in headers)
            {
                DataColumn column = new DataColumn(fieldName);
                table.Columns.Add(column);
            }

            // Binding a fresh table discards any rows shown before, so callers must run query
            // afterwards to fill it again.
            dgvPerson.DataSource = table;
            dgvPerson.Columns[0].Width = 100;
            dgvPerson.Columns[1].Width = 80;

            dgvPerson.Columns[2].Width = 80;
            dgvPerson.Columns[3].Width = 80;
            dgvPerson.Columns[4].Width = 60;
            dgvPerson.Columns[5].Width = 60;

            dgvPerson.Columns[6].Width = 100;
            dgvPerson.Columns[7].Width = 100;
            dgvPerson.Columns[8].Width = 100;
            dgvPerson.Columns[9].Width = 180;
            dgvPerson.Columns[10].Width = 180;
            dgvPerson.Columns[11].Width = 100;
            dgvPerson.Columns[12].Width = 100;

            dgvPerson.Columns[12].Visible = false;

        }

        /// <summary>
        /// Builds the empty grid, then loads every person with a default PersonQuery.
        /// </summary>
        private void FrmPerson_Load(object sender, EventArgs e)
        {
            
            showPersonHeader();
            personQuery = new PersonQuery();
            query();

        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
         
        /// <summary>
        /// Shared guard for the handlers that read SelectedRows[0]. It warns and returns false when
        /// nothing is selected. MultiSelect is off, so at most one row can be selected.
        /// </summary>
        private bool checkSelectdPerson()
        {
            if (dgvPerson.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "请选择人员进行操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Imports people from an Excel sheet. Each row with a non-empty name (sheet column 2)
        /// becomes a new person with card number 0, and the grid is reloaded at the end.
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            string msg;
            DataTable table = (DataTable)dgvPerson.DataSource;
            // The next person number starts at the larger of the row count and the highest person
            // number in column 0. Example: 3 rows numbered 5, 7 and 12 give newRow 12, so the
            // first imported person gets 13.
            int newRow = table.Rows.Count;
            foreach (DataRow row in table.Rows)
            {
                int curRow = Convert.ToInt32(row[0]);
                if (curRow > newRow)
                {
                    newRow = curRow;
                }
            }
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xls|*.xls|*.xlsx|*.xlsx";
            if (DialogResult.OK!=openFileDialog.ShowDialog())
            {
                openFileDialog.Dispose();
                return;
            }
            openFileDialog.Dispose();
            string filePath = openFileDialog.FileName;
            if (filePath == null || filePath == "")
            {
                return;
            }
            // Part with id 1 supplies the department name for sheet rows whose department cell
            // (column 3) is blank.
            Part part = new Part();
            PartBLL partBLL = new PartBLL();
            part = partBLL.GetDataById(out msg, 1);

            // Import fails when the result is null or any message comes back, even if some rows
            // were read.
            DataTable dataTable = ReportUtils.ImportExcel(out msg, openFileDialog.FileName);
            if (dataTable == null || !string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A single Person object is filled again for each sheet row and passed to addPersion
            // each time.
            Person person = new Person();
            foreach (DataRow row in dataTable.Rows)
            {
                person.PersonName = Convert.ToString(row[2]).Trim();
                // Rows with a blank name are skipped and do not use up a person number.
                if (person.PersonName != "")
                {
                    newRow++;
                    person.PersonNum = Convert.ToString(newRow).Trim();
                    // Card number 0 is what the other handlers treat as "no card opened yet", so
                    // imported people must get a card later through tsbAdd or exchangeCard.
                    person.CardNum = 0;
                    person.Department = Convert.ToString(row[3]).Trim();
                    if (person.Department=="")
                        person.Department = part.PartName;
                    // Maps level text "1级别" through "10级别" to 1–10. Any other text, including a
                    // blank cell, becomes level 1.
                    switch (row[4].ToString().Trim())
                    {
                        case "1级别":
                            person.CardLevel = 1;
                            break;
                        case "2级别":
                            person.CardLevel = 2;
                            break;
                        case "3级别":
                            person.CardLevel = 3;
                            break;
                        case "4级别":
                            person.CardLevel = 4;
                            break;
                        case "5级别":
                            person.CardLevel = 5;
                            break;
                        case "6级别":
                            person.CardLevel = 6;
                            break;
                        case "7级别":
                            person.CardLevel = 7;
                            break;
                        case "8级别":
                            person.CardLevel = 8;
                            break;
                        case "9级别":
                            person.CardLevel = 9;
                            break;
                        case "10级别":
                            person.CardLevel = 10;
                            break;
                        default:
                            person.CardLevel = 1;
                            break;
                    }
                    person.Status = 9;
                    OperateCardBLL operateCardBLL = new OperateCardBLL();
                    operateCardBLL.addPersion(out msg, person);
                    // The first failing insert stops the import. People already added stay stored,
                    // but the grid is not reloaded on this path.
                    if (msg!="")
                    {
                        MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // Rebuilding the header before query gives the reload an empty table.
            showPersonHeader();
            personQuery = new PersonQuery();
            query();

        }

        /// <summary>
        /// Writes the grid rows to an Excel file chosen by the user. The hidden id column is left
        /// out.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            DataTable table = (DataTable)dgvPerson.DataSource;
            if (table.Rows.Count == 0)
            {
                MessageBox.Show(this, "无可用信息", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = "*.xls|*.xls|*.xlsx|*.xlsx";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string msg;
                DataTable exportTable = new DataTable();
                // The export table gets twelve columns: every caption except "id".
                foreach (String fieldName in this.headers)
                {
                    if (fieldName == "id")
                    {
                        continue;
                    }
                    DataColumn column = new DataColumn(fieldName);
                    exportTable.Columns.Add(column);
                }
                foreach (DataRow row in table.Rows)
                {
                    // Only grid values 0–9 are copied. The last two export columns (destroy time
                    // and card code) get their default, empty value.
                    exportTable.Rows.Add(new Object[]{
                    row[0],row[1],row[2],row[3],row[4],
                    row[5],row[6],row[7],row[8],row[9]
                    });
                }
                ReportUtils.ExportExcel(out msg, saveFileDialog.FileName, exportTable);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "导出成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            saveFileDialog.Dispose();

        }

        /// <summary>
        /// Reloads the grid in place: it clears the bound table's rows, then adds one row per
        /// database record, converting the codes to display text. If the BLL reports an error, the
        /// old rows are left untouched.
        /// </summary>
        private void query()
        {
            if (personQuery != null)
            {
                string msg = "";
                DataTable personTable = personBLL.GetDataByQuery(out msg, personQuery);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataTable table = (DataTable)dgvPerson.DataSource;
                // Clearing rather than rebinding keeps the current column layout.
                table.Rows.Clear();
                foreach (DataRow row in personTable.Rows)
                {
                    // Level and status are shown as text from Person. Later actions turn the
                    // status back into a number with statusStringToInt, so these two conversions
                    // must stay consistent. is_guaranty and is_balance show "是" only when the
                    // value is exactly "1".
                    table.Rows.Add(new Object[]{
                    row["person_num"],row["card_num"],row["person_name"],row["department"],
                    Person.CardLevelIntToString(Convert.ToInt32(row["card_level"])),
                    Person.statusIntToString(Convert.ToInt32(row["status"])),
                    row["less_amt"], 
                    row["is_guaranty"].ToString() == "1" ? "是" : "否", 
                    row["is_balance"].ToString() == "1" ? "是" : "否", 
                    row["create_time"], row["destroy_time"], row["card_code"], row["id"]
                    });
                    // Keeps the running maximum. Example: loads returning person numbers 9 and
                    // then 4 leave maxPersonNum at 9.
                    if (Convert.ToInt32(row["person_num"]) > maxPersonNum)
                    {
                        maxPersonNum = Convert.ToInt32(row["person_num"]);
                    }
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbQuery_Click(object sender, EventArgs e)
        {
            // The query dialog's result becomes the filter for this reload and for later plain
            // query calls, such as after an edit. Cancelling keeps the previous filter.
            FrmQueryAccount frmQueryAccount = new FrmQueryAccount();
            frmQueryAccount.Owner = this;
            if (frmQueryAccount.ShowDialog()==DialogResult.OK)
            {
                personQuery = frmQueryAccount.PersonQuery;
                query();
            }
            frmQueryAccount.Dispose();
        }
        
        /// <summary>
        /// 开户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // Opens the account dialog in one of two ways, then always reloads the grid with an
            // empty filter, whatever the dialog result.
            FrmOpenCard frmOpenCard = null;
            // When no row is selected, cardNum stays 1, which takes the new-person path below.
            int cardNum = 1;
            if (dgvPerson.SelectedRows.Count != 0)
             cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            // A selected person with card number 0 has an account but no card, so the dialog is
            // given that person's id and mode 0. Otherwise it is opened with only the next-number
            // hint.
            if (cardNum==0)
            {
                var curRow = dgvPerson.SelectedRows[0];
                var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
                frmOpenCard = new FrmOpenCard(maxPersonNum, personId, 0);
            }            
            else
            {
                frmOpenCard = new FrmOpenCard(maxPersonNum, 0);
            }
            frmOpenCard.Owner = this;
            if (frmOpenCard.ShowDialog() == DialogResult.OK)
            {

            }
            frmOpenCard.Dispose();

            showPersonHeader();
            personQuery = new PersonQuery();
            query();
        }

        /// <summary>
        /// 挂失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbLoss_Click(object sender, EventArgs e)
        {
            if (checkSelectdPerson()) lossCard();
        }

        /// <summary>
        /// 补卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExchange_Click(object sender, EventArgs e)
        {
            if (checkSelectdPerson()) exchangeCard();
        }

        /// <summary>
        /// 销户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDestroyPerson_Click(object sender, EventArgs e)
        {
            if (checkSelectdPerson()) destroyPerson();
        }

        /// <summary>
        /// 黑名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBackList_Click(object sender, EventArgs e)
        {
            // The blacklist dialog does not change the grid, so nothing is reloaded afterwards.
            FrmBackList frmBackList = new FrmBackList();
            frmBackList.Owner = this;
            frmBackList.ShowDialog();
            frmBackList.Dispose();
        }

        /// <summary>
        /// 挂失解锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRelieve_Click(object sender, EventArgs e)
        {
            if (checkSelectdPerson()) relieveCard();
        }

        /// <summary>
        /// 还原卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDestroyCard_Click(object sender, EventArgs e)
        {
            // Checks only that the selected person has a card. With no selection, cardNum stays 1
            // and the card reader dialog opens anyway in mode 2.
            var cardNum = 1;
            if (dgvPerson.SelectedRows.Count != 0)
                cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FrmReadCard frmReadCard = new FrmReadCard(2);
            frmReadCard.Owner = this;
            frmReadCard.ShowDialog();
            frmReadCard.Dispose();
        }

        /// <summary>
        /// 退卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRepealCard_Click(object sender, EventArgs e)
        {
            if (checkSelectdPerson()) repealCard();
        }

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRecharge_Click(object sender, EventArgs e)
        {
            // Recharge works from its own dialog, not the selected row. The grid is then reloaded
            // with an empty filter so the balances shown match the database.
            FrmAmountRecharge frmAmountRecharge = new FrmAmountRecharge();
            frmAmountRecharge.Owner = this;
            frmAmountRecharge.ShowDialog();
            frmAmountRecharge.Dispose();
            showPersonHeader();
            personQuery = new PersonQuery();
            query();
        }

        /// <summary>
        /// 取款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbWithdrawal_Click(object sender, EventArgs e)
        {
            // Same flow as recharge: open the dialog, then reload the grid with an empty filter.
            FrmAmountWithdrawal frmAmountWithdrawal = new FrmAmountWithdrawal();
            frmAmountWithdrawal.Owner = this;
            frmAmountWithdrawal.ShowDialog();
            frmAmountWithdrawal.Dispose();
            showPersonHeader();
            personQuery = new PersonQuery();
            query();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            // On OK, reloads using the current filter rather than resetting it. query clears the
            // existing table itself, so no header rebuild is needed here.
            FrmPersonInfo frmPersonInfo = new FrmPersonInfo();
            frmPersonInfo.Owner = this;
            if (DialogResult.OK == frmPersonInfo.ShowDialog())
            {
                query();
            }
            frmPersonInfo.Dispose();
            
        }

        /// <summary>
        /// 解锁
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUnlock_Click(object sender, EventArgs e)
        {
            // Like tsbDestroyCard_Click, this does not require a selection: with none, cardNum
            // stays 1 and the flow continues.
            var cardNum = 1;
            if (dgvPerson.SelectedRows.Count != 0)
                cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Offers to collect consumption records from machines first, as the prompt says the
            // card balance can otherwise be wrong. The card reader step below runs whether the
            // user answers Yes or No.
            if (DialogResult.Yes == MessageBox.Show(this, "请确保已回收所有消费记录，否则会导致卡片余额错误，\r\n是否立即回收消费记录？", "", MessageBoxButtons.YesNo,MessageBoxIcon.Question))
            {
                FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.SELL_OUT);
                frmMachineChoose.Owner = this;
                frmMachineChoose.ShowDialog();
                frmMachineChoose.Dispose();
            }
           
            FrmReadCard frmReadCard = new FrmReadCard(3);
            frmReadCard.Owner = this;
            frmReadCard.ShowDialog();
            frmReadCard.Dispose();
        }

        /// <summary>
        /// 挂失
        /// </summary>
        private void lossCard()
        {
            // Rows.Count is checked here, but the caller has already ensured a row is selected
            // through checkSelectdPerson.
            var cardNum = 1;
            if (dgvPerson.Rows.Count != 0)
                cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The status is read back from the displayed text. 2 means already reported lost, 3 or
            // 4 means the card was returned. Those cases are rejected; any other status continues.
            int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
            if (status == 2)
            {
                MessageBox.Show(this, "该IC卡已挂失，请勿重复操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (status == 3||status==4)
            {
                MessageBox.Show(this, "该IC卡已退卡，不能进行挂失操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Column 1 holds the card number, which is sent to the BLL and to the machine
            // blacklist push as the card id.
            UInt32 cardId = Convert.ToUInt32(dgvPerson.SelectedRows[0].Cells[1].Value);
            var confirmResult = MessageBox.Show(this, "确定需要挂失该IC卡吗？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (confirmResult == DialogResult.OK)
            {
                string msg;
                OperateCardBLL operateCardBLL = new OperateCardBLL();
                // Reporting the loss in the database comes first. On failure the method returns
                // before any blacklist push or grid change.
                operateCardBLL.lossCard(out msg, cardId);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // Yes sends this single card to chosen machines through Cmd.BACK_ONE_IN. No only
                // reminds the user to sync later from blacklist management.
                if (DialogResult.Yes == MessageBox.Show(this, "挂失成功，是否立即发送黑名单到机器？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.BACK_ONE_IN,cardId);
                    frmMachineChoose.Owner = this;
                    frmMachineChoose.ShowDialog();
                    frmMachineChoose.Dispose();
                }
                else
                {
                    MessageBox.Show(this, "请注意数据同步避免损失，可在黑名单管理进行数据同步", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Only the status cell is set to 2. The row is not re-read from the database.
                dgvPerson.SelectedRows[0].Cells[5].Value = Person.statusIntToString(2);
            }
        }

        /// <summary>
        /// 挂失解锁
        /// </summary>
        private void relieveCard()
        {
            var cardNum = 1;
            if (dgvPerson.Rows.Count != 0)
                cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only status 2 (reported lost) can be cleared.
            int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
            if (status != 2)
            {
                MessageBox.Show(this, "请选择已挂失的人员进行解挂操作", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var curRow = dgvPerson.SelectedRows[0];
            var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
            // The card reader dialog runs in mode 1 with the person's id. The row is set to status
            // 1 only when it returns OK.
            FrmReadCard frmReadCard = new FrmReadCard(1,personId);
            frmReadCard.Owner = this;
            if (frmReadCard.ShowDialog() == DialogResult.OK)
            {
                dgvPerson.SelectedRows[0].Cells[5].Value = Person.statusIntToString(1);
            }
            frmReadCard.Dispose();
        }

        /// <summary>
        /// 补卡
        /// </summary>
        private void exchangeCard()
        {
            // Serves both a person who has never had a card (card number 0) and one whose existing
            // card needs replacing.
            var cardNum=1;
            if (dgvPerson.Rows.Count != 0)
             cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            // The status checks and the offer to collect consumption records apply only when a
            // card number exists. Status 1 (already has a card) and 4 (account closed) are
            // rejected.
            if (cardNum != 0)
            {
                int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
                if (status == 1)
                {
                    MessageBox.Show(this, "该人员已有卡片", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (status == 4)
                {
                    MessageBox.Show(this, "该人员已销户", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (DialogResult.Yes == MessageBox.Show(this, "请确保已回收所有消费记录，否则会导致卡片余额错误，\r\n是否立即回收消费记录？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.SELL_OUT);
                    frmMachineChoose.Owner = this;
                    frmMachineChoose.ShowDialog();
                    frmMachineChoose.Dispose();
                }
            }
            var curRow = dgvPerson.SelectedRows[0];
            var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
            var curCardNum=Convert.ToInt32(curRow.Cells[1].Value);
            // Card number 0 goes to FrmOpenCard in mode 1. Any other number goes to FrmReopenCard.
            if (curCardNum == 0)
            {
                FrmOpenCard frmOpenCard = new FrmOpenCard(this.maxPersonNum, personId, 1);
                frmOpenCard.Owner = this;
                if (DialogResult.OK == frmOpenCard.ShowDialog())
                {
                    string msg;
                    // After OK, the person is re-read so the row shows the new card number,
                    // status, balance, flags, open time and card code.
                    Person person = personBLL.GetDataByID(out msg, personId);
                    if (msg != "")
                    {
                        MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    curRow.Cells[1].Value = person.CardNum;
                    curRow.Cells[5].Value = Person.statusIntToString(person.Status);
                    curRow.Cells[6].Value = person.LessAmt;
                    curRow.Cells[7].Value = person.IsGuaranty == 1 ? "是" : "否";
                    curRow.Cells[8].Value = person.IsBalance == 1 ? "是" : "否";
                    curRow.Cells[9].Value = person.CreateTime;
                    curRow.Cells[11].Value = person.CardCode;
                }
                frmOpenCard.Dispose();

            }
            else
            {
                FrmReopenCard frmReopenCard = new FrmReopenCard(personId);
                frmReopenCard.Owner = this;
                if (DialogResult.OK == frmReopenCard.ShowDialog())
                {
                    string msg;
                    Person person = personBLL.GetDataByID(out msg, personId);
                    if (msg != "")
                    {
                        MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    curRow.Cells[1].Value = person.CardNum;
                    curRow.Cells[5].Value = Person.statusIntToString(person.Status);
                    curRow.Cells[6].Value = person.LessAmt;
                    curRow.Cells[7].Value = person.IsGuaranty == 1 ? "是" : "否";
                    curRow.Cells[8].Value = person.IsBalance == 1 ? "是" : "否";
                    curRow.Cells[9].Value = person.CreateTime;
                    curRow.Cells[11].Value = person.CardCode;
                }
                frmReopenCard.Dispose();
            }
        }

        /// <summary>
        /// 退卡
        /// </summary>
        private void repealCard()
        {
            // Returning a card is refused when the card is reported lost (2), already returned (3)
            // or the account is closed (4).
            var cardNum = 1;
            if (dgvPerson.Rows.Count!=0)
                cardNum=Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
            if (status == 2)
            {
                MessageBox.Show(this, "该IC卡已挂失，不能退卡", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (status == 3)
            {
                MessageBox.Show(this, "该IC卡已退卡，请勿重复操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (status==4)
            {
                MessageBox.Show(this, "该卡已销户，只能销卡操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curRow = dgvPerson.SelectedRows[0];
            var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
            // FrmDestroyCard mode 2 is used here, and mode 1 in destroyPerson.
            FrmDestroyCard frmDestroyCard = new FrmDestroyCard(2, personId);
            frmDestroyCard.Owner = this;
            if (frmDestroyCard.ShowDialog() == DialogResult.OK)
            {
                string msg;
                // After OK, only status, balance and the two refund flags are refreshed from the
                // database. The card number stays as shown.
                Person person = personBLL.GetDataByID(out msg, personId);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    dgvPerson.SelectedRows[0].Cells[5].Value = Person.statusIntToString(person.Status);
                    dgvPerson.SelectedRows[0].Cells[6].Value = person.LessAmt;
                    dgvPerson.SelectedRows[0].Cells[7].Value = person.IsGuaranty == 1 ? "是" : "否";
                    dgvPerson.SelectedRows[0].Cells[8].Value = person.IsBalance == 1 ? "是" : "否";
                }
            }
            frmDestroyCard.Dispose();

        }

        /// <summary>
        /// 销户
        /// </summary>
        private void destroyPerson()
        {
            // Closing the account is allowed from any status except 4. That includes status 3,
            // where repealCard rejects the card.
            var cardNum = 1;
            if (dgvPerson.Rows.Count != 0)
                cardNum = Convert.ToInt32(dgvPerson.SelectedRows[0].Cells[1].Value.ToString());
            if (cardNum == 0)
            {
                MessageBox.Show(this, "该用户还未开卡，不能进行此操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
            if (status == 4)
            {
                MessageBox.Show(this, "该IC卡已销户，请勿重复操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curRow = dgvPerson.SelectedRows[0];
            var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
            FrmDestroyCard frmDestroyCard = new FrmDestroyCard(1, personId);
            frmDestroyCard.Owner = this;
            if (frmDestroyCard.ShowDialog() == DialogResult.OK)
            {
                string msg;
                // Refreshes status, balance and refund flags from the database.
                Person person = personBLL.GetDataByID(out msg, personId);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    dgvPerson.SelectedRows[0].Cells[5].Value = Person.statusIntToString(person.Status);
                    dgvPerson.SelectedRows[0].Cells[6].Value = person.LessAmt;
                    dgvPerson.SelectedRows[0].Cells[7].Value = person.IsGuaranty == 1 ? "是" : "否";
                    dgvPerson.SelectedRows[0].Cells[8].Value = person.IsBalance == 1 ? "是" : "否";
                    // The destroy time shown is this machine's current time, not a value read from
                    // the database.
                    dgvPerson.SelectedRows[0].Cells[10].Value = Convert.ToString(DateTime.Now);
                }
                frmDestroyCard.Dispose();
            }
            
        }

        /// <summary>
        /// 退余额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRefund_Click(object sender, EventArgs e)
        {
            // A balance refund needs a selected row whose status is 3 or 4 (returned or closed).
            if (!checkSelectdPerson()) return;

            int status = Person.statusStringToInt(dgvPerson.SelectedRows[0].Cells[5].Value.ToString());
            if (status != 3 && status != 4)
            {
                MessageBox.Show(this, "该卡未退卡或未销户，不能退余额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The refund counts as done only when both column 7 and column 8 show "是". If either
            // one is "否", the refund dialog can still open.
            if (dgvPerson.SelectedRows[0].Cells[7].Value.ToString() == "是" && dgvPerson.SelectedRows[0].Cells[8].Value.ToString() == "是")
            {
                MessageBox.Show(this, "该卡已完成退余额，不能重复操作", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var curRow = dgvPerson.SelectedRows[0];
            var personId = Convert.ToInt32(curRow.Cells[dgvPerson.Columns.Count - 1].Value);
            FrmPersonRefund frmPersonRefund = new FrmPersonRefund(personId);
            frmPersonRefund.Owner = this;
            if (frmPersonRefund.ShowDialog() == DialogResult.OK)
            {
                string msg;
                // After OK, only the balance and the two flags are refreshed. The status cell is
                // left as it was.
                Person person = personBLL.GetDataByID(out msg, personId);
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                dgvPerson.SelectedRows[0].Cells[6].Value = person.LessAmt;
                dgvPerson.SelectedRows[0].Cells[7].Value = person.IsGuaranty == 1 ? "是" : "否";
                dgvPerson.SelectedRows[0].Cells[8].Value = person.IsBalance == 1 ? "是" : "否";
            }
            frmPersonRefund.Dispose();
        }

        private void FrmPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
            string msg;
            // Runs on every close, including the one started by tsbBuTie_Click. The returned
            // message is ignored.
            Global.Dkq_setInfo(false, out msg);
        }

        private void tsbBuTie_Click(object sender, EventArgs e)
        {
            // This form is closed first, then the subsidy window opens maximized as an MDI child
            // of Global.frmMain.
            this.Close();
            FrmSubsidy frmSubsidy = new FrmSubsidy();
            frmSubsidy.MdiParent = Global.frmMain;
            frmSubsidy.WindowState = FormWindowState.Maximized;
            frmSubsidy.Show();
        }
    
    }
}
