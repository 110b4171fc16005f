/*
 * Edits the settings of one card machine at a time. On load the form builds a hidden-id grid of
 * machines, fills the fixed combo items, loads every machine, and then selects the first row. Each
 * selection change reads that machine's `MachineConfig`, enables only the inputs that suit its
 * type, and copies the values into the controls. Saving reads the stored record again and
 * overwrites it from the controls. The remaining buttons open modal dialogs that are keyed by
 * `currentMachineId`, or send settings to a device that is picked in `FrmMachineChoose`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrariFen.Start;
using BrariFen.Code.Entity;
using BrariFen.Code.BLL;
using BrariFen.Utils;
using BrariFen.Protocol.Consume;

namespace BrariFen
{
    public partial class FrmMachineConfig : Form
    {
        /// <summary>
        /// Id of the machine whose settings are in the controls; 0 means none. `SelectionChanged`
        /// compares against it so that it does not reload, and every dialog button passes it on.
        /// </summary>
        private int currentMachineId = 0;               // 当前机器ID
        /// <summary>
        /// Setting `DataSource` and adding rows during load raise `SelectionChanged` before the day
        /// combos are filled. This flag makes the handler ignore those events; without it,
        /// `SelectedIndex` 30 on an empty combo would throw.
        /// </summary>
        private bool isLoaded = false;                  // 窗体是否被加载              
        /// <summary>
        /// Last config read in `SelectionChanged`, used only to fill the controls; the save path
        /// reads its own copy again.
        /// </summary>
        private MachineConfig machineConfig;            // 机器参数设置实体 

        // 构造函数
        public FrmMachineConfig()
        {
            InitializeComponent();
        }

        // 加载初始数据
        private void ShowInitData()
        {
            // Index 0 is the "不指定" item in both combos, and the saved `SellMode`/`SellType` are
            // these same indexes.
            cbSellMode.SelectedIndex = 0;
            cbSellType.SelectedIndex = 0;

            // Adds 31 day items, so index i-1 stands for day i; for example, day 15 is index 14.
            // Save and load both rely on this offset.
            for (int i = 1; i <= 31; i++)
            {
                cbSubsidyFrom.Items.Add(i + "号");
                cbSubsidyTo.Items.Add(i + "号");
            }

            cbSubsidyFrom.SelectedIndex = 0;
            // Index 30 is day 31, so the default range covers the whole month.
            cbSubsidyTo.SelectedIndex = 30;
        }

        // 展示机器标题
        private void ShowMachineHeader()
        {
            // The hidden third column holds the machine id. `SelectionChanged` reads the id from
            // `Cells[2]` and the type text from `Cells[1]`, so the column order matters.
            string[] header = new string[] { "序列号", "机器类型", "id" };
            DataTable data = new DataTable();

            foreach (string strheader in header)
            {
                DataColumn col = new DataColumn(strheader);
                data.Columns.Add(col);
            }

            // `ShowMachineData` casts `DataSource` back to a `DataTable` and appends to it, so
            // this must run before that method.
            dgvMachine.DataSource = data;
            dgvMachine.Columns[0].Width = 60;
            dgvMachine.Columns[1].Width = 80;
            dgvMachine.Columns[2].Visible = false;
        }

        //  展示机器数据
        private void ShowMachineData()
        {
            string errDesc;

            // Any error text is not shown here; a blank or failed result just leaves the grid
            // empty.
            DataTable data = new MachineBLL().GetAllData(out errDesc);

            if (BlankUtils.DataTableNotBlank(data))
            {
                DataTable allData = (DataTable)dgvMachine.DataSource;

                foreach (DataRow row in data.Rows)
                {
                    // The type is stored as display text. `SelectionChanged` turns it back with
                    // `typeStringToInt`, so the two conversions must agree.
                    allData.Rows.Add(new object[]
                                    { 
                                        row["serial_no"],
                                        MachineInfo.typeIntToString(Convert.ToInt32(row["type"])),
                                        row["id"]
                                    });
                }
                // 设置选中的行为空
                dgvMachine.Rows[0].Selected = false;
            }
        }

        // 窗体加载
        private void FrmMachineConfig_Load(object sender, EventArgs e)
        {
            // Order matters: the grid table first, then the combo items, then the rows.
            ShowMachineHeader();        // 显示机器表头
            ShowInitData();             // 显示固定的初始数据
            ShowMachineData();          // 显示所有的机器

            // Set only after the data is in place. Selecting row 0 below then raises
            // `SelectionChanged`, which now loads that machine's settings.
            isLoaded = true;

            // 加载完成后默认选中第一行
            if (dgvMachine.RowCount > 0)
            {
                dgvMachine.Rows[0].Selected = true;
            }
        }

        // 窗体退出
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 展示机器参数数据
        private void dgvMachine_SelectionChanged(object sender, EventArgs e)
        {
            // Selection events raised while the form is still loading are ignored, and any current
            // id is cleared.
            if (!isLoaded)
            {
                currentMachineId = 0;
                return;
            }

            // 如果选择不存在的话
            if (dgvMachine.SelectedRows.Count == 0)
            {
                // An empty selection clears the id, and the controls keep their last values.
                currentMachineId = 0;
                return;
            }

            // 获取选择的机器
            int selectId = Convert.ToInt32(dgvMachine.SelectedRows[0].Cells[2].Value);

            // 获取选择的机器参数,如果相等则返回
            if (selectId == currentMachineId)
            {
                // Reselecting the same machine keeps the controls as they are, so unsaved edits
                // are not overwritten.
                return;
            }

            // 取出机器参数
            string errDesc;

            // A non-empty `errDesc` signals a failure. A null result with an empty `errDesc` means
            // the machine has no saved config yet.
            machineConfig = new MachineConfigBLL().GetDataByMachineId(out errDesc, selectId);

            if (errDesc != "")
            {
                currentMachineId = 0;
                MessageBox.Show(this, errDesc, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            currentMachineId = selectId;

            if (machineConfig==null)
            {
                // New defaults for a machine with no record. The day combos are reset here because
                // the day block below applies only when both stored days are above 0.
                machineConfig = new MachineConfig();
                machineConfig.MachineId = selectId;
                cbSubsidyFrom.SelectedIndex = 0;
                cbSubsidyTo.SelectedIndex = 30;
            }

            // The type is parsed back from the grid's display text.
            int selectType = MachineInfo.typeStringToInt(dgvMachine.SelectedRows[0].Cells[1].Value.ToString());

            // 如果是售货机
            if (selectType == (int)MachineType.SELL)
            {
                // Vending machine: enable every input in the group boxes, then turn off the
                // subsidy-period and recharge-limit controls.
                foreach (Control control in panel4.Controls)
                {
                    if (control is GroupBox)
                    {
                        foreach (Control ctl in control.Controls)
                        {
                            if (isInputControl(ctl))
                            {
                                ctl.Enabled = true;
                            }
                        }
                    }
                }

                chkSubsidy.Enabled = false;
                cbSubsidyFrom.Enabled = false;
                cbSubsidyTo.Enabled = false;
                txtRechargeMaxAmt.Enabled = false;
            }

            // 如果是公共补贴机
            if (selectType == (int)MachineType.SUBSIDY)
            {
                // Public subsidy machine: disable every input, then re-enable the subsidy, voice,
                // login, password, title, operator and card-level controls. A type that matches
                // none of the three branches keeps the enabled states from the previous selection.
                foreach (Control control in panel4.Controls)
                {
                    if (control is GroupBox)
                    {
                        foreach (Control ctl in control.Controls)
                        {
                            if (isInputControl(ctl))
                            {
                                ctl.Enabled = false;
                            }
                        }
                    }
                }

                // 特别指定的选项
                chkSubsidy.Enabled = true;
                cbSubsidyFrom.Enabled = true;
                cbSubsidyTo.Enabled = true;
                chkLanguage.Enabled = true;
                chkOpenLogin.Enabled = true;
                chkPassword.Enabled = true;
                txtTitle.Enabled = true;
                btnOperator.Enabled = true;
                btnCardLevel.Enabled = true;
            }

            // 如果是公共充值机
            if (selectType == (int)MachineType.RECHARGE)
            {
                // Public recharge machine: same pattern as above, but the recharge limit is
                // enabled instead of the subsidy controls.
                foreach (Control control in panel4.Controls)
                {
                    if (control is GroupBox)
                    {
                        foreach (Control ctl in control.Controls)
                        {
                            if (isInputControl(ctl))
                            {
                                ctl.Enabled = false;
                            }
                        }
                    }
                }

                // 特别指定的选项
                txtRechargeMaxAmt.Enabled = true;
                txtTitle.Enabled = true;
                chkLanguage.Enabled = true;
                chkOpenLogin.Enabled = true;
                chkPassword.Enabled = true;
                btnOperator.Enabled = true;
                btnCardLevel.Enabled = true;
            }

            // Stored values are used directly as combo indexes: 0 不指定, 1 记账/定值, 2 扣款/任意值.
            cbSellMode.SelectedIndex = machineConfig.SellMode;
            cbSellType.SelectedIndex = machineConfig.SellType;
            // Only the low byte of `WellerValid` is passed, and three bits are taken. The save
            // handler builds its bit array in the same order: personal, subsidy, giving.
            int[] bits = BytesUtils.U32ToBits((byte)machineConfig.WellerValid, 3);
            chkValidRecharge.Checked = bits[0] == 1;
            chkValidSubsidy.Checked = bits[1] == 1;
            chkValidGiving.Checked = bits[2] == 1;
            // When this changes the check state, `chkSubsidy_CheckedChanged` runs and sets both
            // day combos' `Enabled` to match it, after the type-based settings above.
            chkSubsidy.Checked = machineConfig.IsSubsidy == 1;
            // A stored day of 0 or less leaves the combos as they are. For example, days 5 and 20
            // select indexes 4 and 19.
            if (machineConfig.SubsidyStartDay>0 && machineConfig.SubsidyEndDay>0)
            {
                cbSubsidyFrom.SelectedIndex = machineConfig.SubsidyStartDay - 1;
                cbSubsidyTo.SelectedIndex = machineConfig.SubsidyEndDay - 1;
            }
            // Shows two decimals; for example, 12.5 is shown as "12.50".
            txtSellMaxAmt.Text = String.Format("{0:f2}", machineConfig.SellMaxAmount);
            txtRechargeMaxAmt.Text = String.Format("{0:f2}", machineConfig.WithdrawalMaxAmt);
            txtTitle.Text = machineConfig.Title;
            chkContinueSell.Checked = machineConfig.IsContinue == 1;
            chkChangeAmt.Checked = machineConfig.IsChangAmt == 1;
            chkLanguage.Checked = machineConfig.IsLanguage == 1;
            chkOpenLogin.Checked = machineConfig.IsOpenLogin == 1;
            chkPassword.Checked = machineConfig.IsUsePassword == 1;
        }

        // 是否属于输入框
        private bool isInputControl(Control control)
        {
            // Labels are left out, so they stay enabled when the type branches disable a group
            // box's inputs.
            return control is TextBox || control is ComboBox || control is CheckBox || control is Button;
        }

        // 检查是否已选择机器
        private bool checkSelectedMachine()
        {
            // Tests the grid selection, not `currentMachineId`, which stays 0 when the config
            // lookup failed.
            if (dgvMachine.SelectedRows.Count==0)
            {
                MessageBox.Show(this, "请选择机器", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        // 时间段设置
        private void btnTimeSection_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            // Each dialog button follows the same pattern: the dialog is owned by this form, shown
            // modally, and disposed once it closes.
            FrmTimeSection frm = new FrmTimeSection(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 操作员选择
        private void btnOperator_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            FrmOperatorChoose frm = new FrmOperatorChoose(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 限额限次
        private void btnSellLimit_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            FrmLimitAmtCount frm = new FrmLimitAmtCount(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 最低余额
        private void btnMinBalance_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            FrmLimitBalance frm = new FrmLimitBalance(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 卡片级别
        private void btnCardLevel_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            FrmCardLevelChoose frm = new FrmCardLevelChoose(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 消费折扣
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }
            FrmDiscountSet frm = new FrmDiscountSet(currentMachineId);
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        // 保存参数设置
        private void btnConfigSave_Click(object sender, EventArgs e)
        {
            if (!checkSelectedMachine())
            {
                return;
            }

            // Only emptiness is checked here. A non-numeric value reaching `Convert.ToDecimal`
            // below would throw a `FormatException`.
            if (txtSellMaxAmt.Text.Trim()=="")
            {
                MessageBox.Show(this, "请输入单次最大消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSellMaxAmt.Focus();
                return;
            }
            if (txtRechargeMaxAmt.Text.Trim()=="")
            {
                MessageBox.Show(this, "请输入单次最大充值金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRechargeMaxAmt.Focus();
                return;
            }

            string errDesc;

            // 取出机器参数
            MachineConfig config = new MachineConfigBLL().GetDataByMachineId(out errDesc, currentMachineId);
            // The record is read again rather than taken from `machineConfig`, so the save updates
            // the stored row, or creates one when none exists.
            if (errDesc!="")
            {
                MessageBox.Show(this, errDesc, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 如果没有则新建
            if (config == null)
            {
                config = new MachineConfig();
                config.MachineId = currentMachineId;
            }

            // 赋值
            config.SellMode = cbSellMode.SelectedIndex;                                     // 获取消费模式
            config.SellType = cbSellType.SelectedIndex;                                     // 获取消费类型
            // Bit order personal, subsidy, giving, matching the order the selection handler reads
            // back.
            int[] bits = new int[] { chkValidRecharge.Checked ? 1 : 0, chkValidSubsidy.Checked ? 1 : 0, chkValidGiving.Checked ? 1 : 0 };
            config.WellerValid = (int)BytesUtils.BitsToU32(bits);              // 获取有效钱包
            config.IsSubsidy = chkSubsidy.Checked ? 1 : 0;                                  // 获取是否补贴领取
            // Index plus 1 gives the day; index 0 becomes day 1.
            config.SubsidyStartDay = cbSubsidyFrom.SelectedIndex + 1;                       // 获取补贴开始日期 
            config.SubsidyEndDay = cbSubsidyTo.SelectedIndex + 1;                           // 获取补贴结束日期

            // 查看补贴领取是否勾选
            if ((chkSubsidy.Checked) && (cbSubsidyTo.SelectedIndex < cbSubsidyFrom.SelectedIndex))
            {
                // Checked only when subsidy is enabled, and before anything is saved. For example,
                // from day 20 to day 5 is rejected and nothing is stored.
                MessageBox.Show(this, "补贴领取结束时间不能小于开始时间", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // `Convert.ToDecimal` uses the current culture's number format.
            config.SellMaxAmount = Convert.ToDecimal(txtSellMaxAmt.Text.Trim());               // 获取最大消费金额
            config.WithdrawalMaxAmt = Convert.ToDecimal(txtRechargeMaxAmt.Text.Trim());             // 获取最大充值金额
            config.Title = txtTitle.Text;                                                   // 获取机器标题
            config.IsContinue = chkContinueSell.Checked ? 1 : 0;                            // 获取是否允许连续消费
            config.IsChangAmt = chkChangeAmt.Checked ? 1 : 0;                               // 获取是否定制变更金额
            config.IsLanguage = chkLanguage.Checked ? 1 : 0;                                // 获取是否语言播报
            config.IsOpenLogin = chkOpenLogin.Checked ? 1 : 0;                              // 获取是否开机登录
            config.IsUsePassword = chkPassword.Checked ? 1 : 0;                             // 获取是否消费密码

            // 保存参数配置
            new MachineConfigBLL().Save(out errDesc, config);

            // The same `errDesc` variable is reused, so it now reports only the result of `Save`.
            if (errDesc!="")
            {
                MessageBox.Show(this, errDesc, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // 下载参数
        private void btnConfigSend_Click(object sender, EventArgs e)
        {
            // No grid selection is needed: the target machines are chosen in `FrmMachineChoose`,
            // which is opened with `Cmd.CONFIG_IN`.
            string errDesc;

            InitData initData = new InitDataBLL().GetInitData(out errDesc);
            if (errDesc != "")
            {
                MessageBox.Show(this, errDesc, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A null `InitData` means no customer code is set. The user may open the setting
            // dialog, and the code is read again only if that dialog returns OK.
            if (initData == null)
            {
                if (DialogResult.Yes == MessageBox.Show(this, "你未设置客户代码，是否前去设置？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    // 打开客户代码设置界面
                    FrmCardSetting frm = new FrmCardSetting();
                    frm.Owner = this;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // 重新加载客户代码
                        initData = new InitDataBLL().GetInitData(out errDesc);
                        if (errDesc != "")
                        {
                            // If reading the code again fails, the method returns without a
                            // message.
                            frm.Dispose();
                            return;
                        }
                    }
                    frm.Dispose();
                }
            }

            // Still null when the user declines, cancels the dialog, or saved nothing, so the
            // download is skipped.
            if (initData == null)
            {
                return;
            }

            FrmMachineChoose frmMachineChoose = new FrmMachineChoose(Cmd.CONFIG_IN);
            frmMachineChoose.Owner = this;
            frmMachineChoose.ShowDialog();
            frmMachineChoose.Dispose();
     
        }

        // 补贴领取控制其他按钮是否使能
        private void chkSubsidy_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when code sets `chkSubsidy.Checked`, not only on user clicks.
            cbSubsidyFrom.Enabled = chkSubsidy.Checked;
            cbSubsidyTo.Enabled = chkSubsidy.Checked;
        }

        // 最大消费金额
        private void txtSellMaxAmt_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the box, passing the field's name and this form to
            // `RegexUtils.SubNumber`.
            RegexUtils.SubNumber(txtSellMaxAmt, "单次最大消费金额",this); 
        }

        // 最大充值金额
        private void txtRechargeMaxAmt_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtRechargeMaxAmt, "单次最大充值金额",this);
        }

        // 机器标题
        private void txtTitle_Leave(object sender, EventArgs e)
        {
            // The trimmed title and a limit of 20 go to `RegexUtils.SubString`, and its result
            // replaces the box text.
            txtTitle.Text = RegexUtils.SubString(txtTitle.Text.Trim(), 20);
        }
                
    }
}
