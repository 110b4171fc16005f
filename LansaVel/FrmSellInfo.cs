/*
 * Serves as a modal dialog that either shows one existing sell record for viewing and changing its
 * time, or collects every field of a new record. The id passed to the constructor picks the mode:
 * FrmEditSell_Load fills and locks the controls when id is non-zero, and btnSave_Click builds a
 * SellInfo from the controls and hands it to SellBLL.Save. The Leave handlers check and normalise
 * each text box as focus moves away, which lets the save path parse the text directly.
 * DialogResult is the only result passed back to the caller: OK after a successful save, Cancel on
 * exit or when the record cannot be loaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LansaVel.Entity;
using LansaVel.BLL;
using LansaVel.Utils;
using BlankUtils = BrariFen.Utils.BlankUtils;

namespace LansaVel {
    /// <summary>
    ///    Represents the Windows Forms dialog box for editing records.
    /// </summary>
    public partial class FrmSellInfo : System.Windows.Forms.Form {
        /// <summary>
        /// Read by both the Load handler and the Save handler, so it decides which controls are
        /// filled or locked and how much of the model is sent to SellBLL.Save.
        /// </summary>
        private uint id;			//id等于0，表示为新增消费记录，否则为编辑消费记录

        /// <summary>
        /// The id is stored before InitializeComponent wires the Load event, so it is already set
        /// when FrmEditSell_Load reads it as the form is shown.
        /// </summary>
        public FrmSellInfo(uint id) {
            this.id = id;
            InitializeComponent();
        }
        /// <summary>
        /// 根据卡级别，列出所有卡级别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditSell_Load(object sender, EventArgs e) {
            // Adds one item per level, so the item at index i-1 is level i; for example, level 3
            // sits at index 2. The CardLevel - 1 and SelectedIndex + 1 conversions below depend on
            // this mapping.
            for (int i = 1; i <= BrariFen.Global.MAX_CARD_LEVEL; i++) {
                cbCardLevel.Items.Add(i + "级别");
            }
            cbCardLevel.SelectedIndex = 0;				//选中1级别

            // Edit mode fills every control from the stored record and then makes it read-only or
            // disabled, leaving only dtpSellTime editable. This matches btnSave_Click, which in
            // edit mode sends only ID and OperateTime.
            if (id != 0) {			//编辑消费记录
                string error;
                SellInfo model = new SellBLL().GetModel(out error, id);
                // SellBLL reports success with an empty error string. On failure the dialog result
                // is set to Cancel, which closes a modal form, and the return skips filling the
                // controls from a model that was not loaded.
                if (error != "") {		//所选择消费记录不存在
                    MessageBox.Show(this, error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                // OperateTime is held as text; btnSave_Click writes it with the "yyyy-MM-dd
                // HH:mm:ss" pattern, and this format info is passed to DateTime.Parse to read it
                // back.
                System.Globalization.DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
                format.LongDatePattern = "yyyy-MM-dd HH:mm:ss";
                // 消费时间设置
                dtpSellTime.Value = DateTime.Parse(model.OperateTime, format);
                // 机器序列号设置
                txtMachineNum.Text = "" + model.MachineNum;
                txtMachineNum.ReadOnly = true;
                // 卡号设置
                txtCardNum.Text = "" + model.CardNum;
                txtCardNum.ReadOnly = true;
                // 人员编号设置
                txtPersonNum.Text = (model.PersonNum == null) ? "" : model.PersonNum;
                txtPersonNum.ReadOnly = true;
                // 人员姓名设置
                txtPersonName.Text = model.PersonName;
                txtPersonName.ReadOnly = true;
                // 卡级别设置
                cbCardLevel.SelectedIndex = model.CardLevel - 1;
                cbCardLevel.Enabled = false;
                // 消费模式设置
                cbSellMode.SelectedIndex = model.SellMode - 1;
                cbSellMode.Enabled = false;
                // 消费类型
                cbSellType.Text = SellInfo.typeIntToString(model.SellType);
                cbSellType.Enabled = false;
                // 消费总额设置
                txtTotalSellAmt.Text = String.Format("{0:f2}", model.OperateAmt);
                txtTotalSellAmt.ReadOnly = true;
                // 总余额设置
                txtTotalLessAmt.Text = String.Format("{0:f2}", model.LessAmt);
                txtTotalLessAmt.ReadOnly = true;
                // 个人钱包消费金额设置
                txtPersonalSellAmt.Text = String.Format("{0:f2}", model.PersonalOperateAmt);
                txtPersonalSellAmt.ReadOnly = true;
                // 个人钱包余额设置
                txtPersonalLessAmt.Text = String.Format("{0:f2}", model.PersonalLessAmt);
                txtPersonalLessAmt.ReadOnly = true;
                // 包月补贴钱包消费金额设置
                txtMonthSubsidySellAmt.Text = String.Format("{0:f2}", model.MonthSubsidyOperateAmt);
                txtMonthSubsidySellAmt.ReadOnly = true;
                // 包月补贴钱包余额设置
                txtMonthSubsidyLessAmt.Text = String.Format("{0:f2}", model.MonthSubsidyLessAmt);
                txtMonthSubsidyLessAmt.ReadOnly = true;
                // 累加补贴钱包消费金额设置
                txtAddSubsidySellAmt.Text = String.Format("{0:f2}", model.AddSubsidyOperateAmt);
                txtAddSubsidySellAmt.ReadOnly = true;
                // 累加补贴钱包余额设置
                txtAddSubsidyLessAmt.Text = String.Format("{0:f2}", model.AddSubsidyLessAmt);
                txtAddSubsidyLessAmt.ReadOnly = true;
                // 赠送钱包消费金额设置
                txtGivingSellAmt.Text = String.Format("{0:f2}", model.GivingOperateAmt);
                txtGivingSellAmt.ReadOnly = true;
                // 赠送钱包余额设置
                txtGivingLessAmt.Text = String.Format("{0:f2}", model.GivingLessAmt);
                txtGivingLessAmt.ReadOnly = true;
                //折扣/赠送金额
                txtDiscountGivingAmt.Text = String.Format("{0:f2}", model.DiscountGivingAmt);
                txtDiscountGivingAmt.ReadOnly = true;
                // 使用次数设置
                txtUseCount.Text = "" + model.UseCount;
                txtUseCount.ReadOnly = true;
            }
            else {				// 新建
                // 默认卡级别为1级别
                cbCardLevel.SelectedIndex = 0;
                // 默认消费方式为扣款
                cbSellMode.SelectedIndex = 1;
                // 默认消费类型为机器消费
                cbSellType.SelectedIndex = 0;
            }
        }
        /// <summary>
		/// 保存消费记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e) {
            // In new mode the fields are checked in form order, and the first empty one stops the
            // save with a warning and focus on that box. In edit mode no field is checked.
            SellInfo model = new SellInfo();
            // New-record branch: every field must be non-empty after trimming before the model is
            // saved.
            if (id == 0) {		// 消费时间设置
                model.OperateTime = dtpSellTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                // 机器序列号设置
                if (txtMachineNum.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入机器序列号", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMachineNum.Focus();
                    return;
                }
                // An empty check is enough here because txtNum_Leave has already emptied any text
                // that RegexUtils.IsInt rejects. Convert.ToInt32 still throws on digits outside
                // the int range.
                model.MachineNum = Convert.ToInt32(txtMachineNum.Text.Trim());

                // 卡号设置
                if (txtCardNum.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入卡号", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtCardNum.Focus();
                    return;
                }
                // CardNum and UseCount are parsed as uint, whereas MachineNum is parsed as int.
                model.CardNum = Convert.ToUInt32(txtCardNum.Text.Trim());

                // 人员编号设置
                if (txtPersonNum.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入人员编号", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPersonNum.Focus();
                    return;
                }
                model.PersonNum = txtPersonNum.Text.Trim();

                // 人员姓名设置
                if (txtPersonName.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入人员姓名", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPersonName.Focus();
                    return;
                }
                model.PersonName = txtPersonName.Text.Trim();

                // 使用次数设置
                if (txtUseCount.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入使用次数", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtUseCount.Focus();
                    return;
                }
                model.UseCount = Convert.ToUInt32(txtUseCount.Text.Trim());
                // 卡级别设置
                model.CardLevel = cbCardLevel.SelectedIndex + 1;
                // 消费模式设置
                model.SellMode = cbSellMode.SelectedIndex + 1;
                // 消费类型
                model.SellType = SellInfo.typeStringToInt(cbSellType.Text);

                // 消费总额设置
                if (txtTotalSellAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入消费总额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTotalSellAmt.Focus();
                    return;
                }
                // By this point txtAmt_Leave has rewritten valid amounts with two decimals, for
                // example "3.50". Convert.ToDecimal parses them using the current culture.
                model.OperateAmt = Convert.ToDecimal(txtTotalSellAmt.Text.Trim());
                // 总余额设置
                if (txtTotalLessAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入总余额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtTotalLessAmt.Focus();
                    return;
                }
                model.LessAmt = Convert.ToDecimal(txtTotalLessAmt.Text.Trim());

                // 个人钱包消费金额设置
                if (txtPersonalSellAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入个人钱包消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPersonalSellAmt.Focus();
                    return;
                }
                model.PersonalOperateAmt = Convert.ToDecimal(txtPersonalSellAmt.Text.Trim());
                // 个人钱包余额设置
                if (txtPersonalLessAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入个人钱包余额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPersonalLessAmt.Focus();
                    return;
                }
                model.PersonalLessAmt = Convert.ToDecimal(txtPersonalLessAmt.Text.Trim());

                // 包月补贴钱包消费金额设置
                if (txtMonthSubsidySellAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入包月补贴钱包消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMonthSubsidySellAmt.Focus();
                    return;
                }
                model.MonthSubsidyOperateAmt = Convert.ToDecimal(txtMonthSubsidySellAmt.Text.Trim());
                // 包月补贴钱包余额设置
                if (txtMonthSubsidyLessAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入包月补贴钱包余额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtMonthSubsidyLessAmt.Focus();
                    return;
                }
                model.MonthSubsidyLessAmt = Convert.ToDecimal(txtMonthSubsidyLessAmt.Text.Trim());

                // 累加补贴钱包消费金额设置
                if (txtAddSubsidySellAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入累加补贴钱包消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddSubsidySellAmt.Focus();
                    return;
                }
                model.AddSubsidyOperateAmt = Convert.ToDecimal(txtAddSubsidySellAmt.Text.Trim());
                // 累加补贴钱包余额设置
                if (txtAddSubsidyLessAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入累加补贴钱包余额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtAddSubsidyLessAmt.Focus();
                    return;
                }
                model.AddSubsidyLessAmt = Convert.ToDecimal(txtAddSubsidyLessAmt.Text.Trim());

                // 赠送钱包消费金额设置
                if (txtGivingSellAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入赠送钱包消费金额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtGivingSellAmt.Focus();
                    return;
                }
                model.GivingOperateAmt = Convert.ToDecimal(txtGivingSellAmt.Text.Trim());
                // 赠送钱包余额设置
                if (txtGivingLessAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入赠送钱包余额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtGivingLessAmt.Focus();
                    return;
                }
                model.GivingLessAmt = Convert.ToDecimal(txtGivingLessAmt.Text.Trim());
                //折扣/赠送金额
                if (txtDiscountGivingAmt.Text.Trim() == "") {
                    MessageBox.Show(this, "请输入折扣/赠送金额", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtDiscountGivingAmt.Focus();
                    return;
                }
                model.DiscountGivingAmt = Convert.ToDecimal(txtDiscountGivingAmt.Text.Trim());
            }
            else {				// 修改该消费记录
                // In edit mode only ID and the possibly changed time are set; every other property
                // keeps its default value from new SellInfo().
                model.ID = id;
                model.OperateTime = dtpSellTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }

            string error;
            // An empty error string means success. On success the OK result closes the dialog; on
            // failure the dialog stays open with the entered values so the user can correct them
            // and save again.
            new SellBLL().Save(out error, model);
            if (error != "") {  	//保存消费记录时遇到错误    
                MessageBox.Show(this, error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e) {
            // Setting Cancel closes the modal dialog without saving.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
		/// 人员姓名文本框丢失焦点处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void txtPersonName_Leave(object sender, EventArgs e) {
            // The name is trimmed and then cut to 8 characters by RegexUtils.SubString, matching
            // the box's MaxLength of 8. Whitespace-only text is left unchanged here and is
            // rejected later by the trimmed empty check in btnSave_Click.
            string personName = txtPersonName.Text.Trim();
            if (personName.Length > 0) {
                // 限制字数为8个
                txtPersonName.Text = RegexUtils.SubString(personName, 8);
            }
        }

        /// <summary>
        /// 数字文本框失去焦点处理
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="hint"></param>
        private void txtNum_Leave(TextBox txt, string hint) {
            // Shared by the machine number, card number and use count boxes. Blank text returns
            // early so the user can leave a box empty; btnSave_Click reports it as missing
            // instead. Text that is not an integer is cleared and focus is returned to the box
            // along with the given hint.
            string num = txt.Text.Trim();
            if (!BlankUtils.StringNotBlank(num))
                return;
            //判断是否只是数字
            if (!RegexUtils.IsInt(num)) {
                MessageBox.Show(this, hint + "请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Text = "";
                txt.Focus();
            }
        }

        /// <summary>
		/// 金额文本框失去焦点处理操作
		/// </summary>
		/// <param name="txt"></param>
		/// <param name="hint"></param>
        private void txtAmt_Leave(TextBox txt, string hint) {
            // Shared by all eleven amount boxes. RegexUtils.SubNumber both validates the text and
            // returns the parsed value. On failure the box is cleared and refocused, and on
            // success the text is rewritten with two decimals, so "7" becomes "7.00".
            string amt = txt.Text.Trim();
            if (!BlankUtils.StringNotBlank(amt))
                return;
            
            //判断金额格式是否正确
            decimal num = 0;
            //限制小数的位数为2位
            if (!RegexUtils.SubNumber(amt, out num)) {
                MessageBox.Show(this, hint + "请输入数字字符，范围：0到999999.99", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt.Text = "";
                txt.Focus();
            }
            else {
                txt.Text = String.Format("{0:f2}", num);
            }
        }

        /// <summary>
        /// The person number is checked with RegexUtils.IsPersonNo. Empty text is accepted here and
        /// left for btnSave_Click to report, while rejected text is cleared and refocused.
        /// </summary>
        private void txtPersonNum_Leave(object sender, EventArgs e) {
            string person_num = txtPersonNum.Text.Trim();
            if (person_num == "") {
                return;
            }
            // 判断人员编号由字母或数字组成
            if (!RegexUtils.IsPersonNo(person_num)) {
                MessageBox.Show(this, "人员编号请输入字母或数字，不能超过16个字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPersonNum.Text = "";
                txtPersonNum.Focus();
            }
        }

        /// <summary>
        /// The hint names the field in the error message shown by txtNum_Leave.
        /// </summary>
        private void txtMachineNum_Leave(object sender, EventArgs e) {
            txtNum_Leave(txtMachineNum, "机器序列号");
        }

        /// <summary>
        /// Card number uses the same integer check as the machine number.
        /// </summary>
        private void txtCardNum_Leave(object sender, EventArgs e) {
            txtNum_Leave(txtCardNum, "卡号");
        }

        /// <summary>
        /// Use count is also validated as an integer by txtNum_Leave.
        /// </summary>
        private void txtUseCount_Leave(object sender, EventArgs e) {
            txtNum_Leave(txtUseCount, "使用次数");
        }

        /// <summary>
        /// Each amount handler below only passes its own box and label text to txtAmt_Leave.
        /// </summary>
        private void txtTotalSellAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtTotalSellAmt, "消费总金额");
        }

        private void txtTotalLessAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtTotalLessAmt, "总余额");
        }

        private void txtPersonalSellAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtPersonalSellAmt, "个人钱包消费金额");
        }

        /// <summary>
        /// Personal wallet balance; it gets the same two-decimal normalisation as the spend
        /// amounts.
        /// </summary>
        private void txtPersonalLessAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtPersonalLessAmt, "个人钱包余额");
        }

        private void txtMonthSubsidySellAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtMonthSubsidySellAmt, "包月补贴钱包消费金额");
        }

        private void txtMonthSubsidyLessAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtMonthSubsidyLessAmt, "包月补贴钱包余额");
        }

        private void txtAddSubsidySellAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtAddSubsidySellAmt, "累加补贴钱包消费金额");
        }

        /// <summary>
        /// Added-subsidy balance; txtAmt_Leave clears it if it is invalid.
        /// </summary>
        private void txtAddSubsidyLessAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtAddSubsidyLessAmt, "累加补贴钱包余额");
        }

        private void txtGivingSellAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtGivingSellAmt, "赠送钱包消费金额");
        }

        private void txtGivingLessAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtGivingLessAmt, "赠送钱包余额");
        }

        /// <summary>
        /// The discount/giving amount goes through the same check as the wallet amounts before
        /// btnSave_Click parses it.
        /// </summary>
        private void txtDiscountGivingAmt_Leave(object sender, EventArgs e) {
            txtAmt_Leave(txtDiscountGivingAmt, "折扣/赠送金额");
        }
    }
}
