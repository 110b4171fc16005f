/*
 * Edits the recharge giving rule: up to ten amount sections, each with a minimum, a maximum, a
 * type (percentage or fixed amount) and a giving value, kept either as one shared set or
 * separately per card level. Load reads a CardSetting, fills the fixed combo choices, then loads
 * the section list for level 0 or for the selected level into the numbered row controls. Rows are
 * matched to list entries by the number at the end of each control name, so GetControlTag,
 * GetControlByName and the Set* helpers all depend on the names cbType1..10, txtMinAmt1..10,
 * txtMaxAmt1..10 and txtGivingAmt1..10. Saving validates the rows, rebuilds the list from the
 * controls, sorts it, checks it for overlaps and passes the setting and the list to GivingBLL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrariFen.Code.Entity;
using BrariFen.Code.BLL;
using BrariFen.Utils;

namespace BrariFen
{
    public partial class FrmGivingRule : Form
    {
        #region 成员定义
        /// <summary>
        /// 卡限筹设置
        /// </summary>
        CardSetting cardSetting;
        /// <summary>
        /// 已读取的赠送数据
        /// </summary>
        List<GivingInfo> givings;
        #endregion

        /// <summary>
        /// Only builds the controls; data is loaded later by FrmGivingRule_Load.
        /// </summary>
        public FrmGivingRule()
        {
            InitializeComponent();
        }

        #region 初始化
        /// <summary>
        /// 设置初始化
        /// </summary>
        private void ShowInitData()
        {
            // The section count choices are "1" to "10", so cbGivingNum.SelectedIndex + 1 is the
            // section count used by every method below.
            for (int i = 1; i <= 10; i++)
            {
                cbGivingNum.Items.Add(i + "");

            }
            // Card level choices start at level 1, so cbCardLevel.SelectedIndex + 1 is the level
            // passed to ShowData, and level 0 is used for rules that are not split by level.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            // Only direct children of the form are visited, which reaches every row control
            // because they are all added straight to this.Controls.
            foreach (Control control in this.Controls)
            {
                if (control is ComboBox && control.Name.StartsWith("cbType"))
                {
                    ComboBox cb = (ComboBox)control;
                    // Item order matters: index 0 means percentage and index 1 means fixed amount,
                    // which SetComboBoxValue and btnSave_Click map to Type 1 and Type 2.
                    cb.Items.Add("按百分比");
                    cb.Items.Add("按金额");
                }
                if (control is TextBox)
                {
                    TextBox txt = (TextBox)control;
                    // Every TextBox gets the same Leave handler; ShowInitData runs only from Load,
                    // so each box is hooked once.
                    txt.Leave += new EventHandler(txt_Leave);
                }
            }
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="cardLevel"></param>
        private void ShowData(int cardLevel)
        {
            string msg;
            // givings replaces the previous list, and its sorted order is both what rows 1..n show
            // and what btnSave_Click uses to reuse IDs by position.
            givings = new GivingBLL().GetList(out msg, cardLevel);
            if (msg != "")
            {
                // The error is shown, but the method still sorts and displays whatever list
                // GetList returned.
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SortGivings(givings);
            ShowDetailData();

        }
        /// <summary>
        /// 显示明细数据
        /// </summary>
        private void ShowDetailData()
        {
            // Each TextBox is offered all three prefixes; GetControlTag returns 0 for a prefix the
            // name does not start with, so only the matching call writes. Combos other than
            // cbType1..10 are skipped the same way.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    SetTextboxValue(control, "txtMinAmt");

                    SetTextboxValue(control, "txtMaxAmt");

                    SetTextboxValue(control, "txtGivingAmt");

                }
                if (control is ComboBox)
                {
                    ComboBox cb = (ComboBox)control;
                    SetComboBoxValue(cb, "cbType");
                }
            }

        }
        #endregion

        #region 主界面事件
        private void FrmGivingRule_Load(object sender, EventArgs e)
        {
            string msg;
            // cardSetting must be loaded before ShowInitData and the checkbox setup, because its
            // IsGivingRule, IsGivingLevel and AmtSectionCount drive the initial control state.
            cardSetting = new CardSettingBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            if (cardSetting == null)
            {
                // A missing setting falls back to a new CardSetting, whose flag and count values
                // come from its own defaults.
                cardSetting = new CardSetting();
            }
            //为控件赋值
            ShowInitData();
            chkGiving.Checked = cardSetting.IsGivingRule == 1;
            if (cardSetting.IsGivingLevel == 0)
            {
                // Checked is already false from the designer, so no CheckedChanged event fires
                // here and level 0 is loaded directly.
                chkCardLevel.Checked = false;
                cbCardLevel.Enabled = false;
                ShowData(0);
            }
            else
            {
                // Setting Checked to true raises chkCardLevel_CheckedChanged while cbCardLevel has
                // no selection, so that handler loads level 0 (SelectedIndex -1 + 1) and enables
                // the combo; the SelectedIndex = 0 assignment below then reloads level 1 through
                // cbCardLevel_SelectedIndexChanged.
                chkCardLevel.Checked = true;
                cbCardLevel.Enabled = true;
            }
            // When the combo is disabled its SelectedIndexChanged handler ignores this, so the
            // level-0 data loaded above stays in place.
            cbCardLevel.SelectedIndex = 0;
            // A stored count of 0 is shown as 10 sections (index 9), otherwise a count of 3
            // becomes index 2. The assignment fires cbGivingNum_SelectedIndexChanged, which
            // redraws the rows with the right enabled range; until then SelectedIndex was -1, so
            // every row had been disabled.
            if (cardSetting.AmtSectionCount == 0)
            {
                cbGivingNum.SelectedIndex = 9;
            }
            else
            {
                cbGivingNum.SelectedIndex = cardSetting.AmtSectionCount - 1;
            }
            // The percentage handler is attached only after the initial values are set, so filling
            // the combos during Load does not truncate giving values; it stays attached for later
            // reloads.
            cbTypeSelectedIndexChanged();
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (txt.Name.StartsWith("txtGivingAmt"))
            {
                // The row number comes from the name, so txtGivingAmt4 pairs with cbType4;
                // SelectedIndex 0 gives isPercent 1, and a combo with no selection gives 0 and is
                // handled as an amount.
                int num = GetControlTag(txt, "txtGivingAmt");
                Control control = GetControlByName("cbType" + num);
                int isPercent = ((ComboBox)control).SelectedIndex + 1;
                if (isPercent == 1)
                {
                    string value = txt.Text.Trim();
                    //验证是否允许为空字符串
                    if (!BlankUtils.StringNotBlank(value))
                    {
                        // A blank percentage is written back as "0".
                        txt.Text = "0";
                    }
                    //匹配数字型和小数型
                    else if (!RegexUtils.IsInt(value, 0, 100))
                    {

                        decimal num1;
                        // Input that is not a plain integer from 0 to 100 is still accepted if it
                        // parses as a decimal in that range; anything else clears the box and
                        // keeps focus on it.
                        if (!decimal.TryParse(value, out num1) || num1 < 0 || num1 > 100)
                        {
                            MessageBox.Show(this, "百分比请输入正整数字符，范围0到100", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            txt.Text = "";
                            txt.Focus();
                            return;
                        }
                        else
                        {
                            // Convert.ToInt32 on a decimal rounds to the nearest integer with
                            // halves going to the even neighbour, so 12.5 becomes 12 and 13.5
                            // becomes 14.
                            txt.Text = Convert.ToInt32(num1) + "";
                        }
                    }
                    else
                    {
                        txt.Text = Convert.ToInt32(value) + "";
                    }
                    // Returning here skips the amount check that every other TextBox, and an
                    // amount-type giving value, goes through.
                    return;
                }
            }
            //金额验证
            RegexUtils.SubNumber(txt, "金额", this);
        }

        private void cbCardLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A level change reloads only while per-level mode is on; the combo's Enabled flag
            // serves as that mode switch, including during Load.
            if (cbCardLevel.Enabled)
            {
                ShowData(cbCardLevel.SelectedIndex + 1);
            }
        }
        private void cbGivingNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ShowDetailData rewrites every row from givings, so changing the count also replaces
            // any unsaved edits in the rows.
            ShowDetailData();
        }
        private void chkCardLevel_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the mode reloads either the shared level-0 set or the currently selected
            // level, and Enabled is updated only after the reload.
            if (!chkCardLevel.Checked)
            {
                ShowData(0);
            }
            else
            {
                ShowData(cbCardLevel.SelectedIndex + 1);
            }
            cbCardLevel.Enabled = chkCardLevel.Checked;
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 返回该控件的num属性值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="startsWith"></param>
        /// <returns></returns>
        private int GetControlTag(Control control, string startsWith)
        {
            // 0 means the name does not start with the prefix, and callers treat it as "not a row
            // control".
            int num = 0;
            if (control.Name.StartsWith(startsWith))
            {
                // The rest of the name must be an integer: "txtMaxAmt10" with "txtMaxAmt" gives
                // 10, while a non-numeric suffix makes Convert.ToInt32 throw.
                num = Convert.ToInt32(control.Name.Substring(startsWith.Length));
            }
            return num;
        }
        /// <summary>
        /// 设置TextBox的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="startsWith"></param>
        private void SetTextboxValue(Control control, string startsWith)
        {
            // Rows above this count are still filled but disabled, so their values stay visible.
            int count = cbGivingNum.SelectedIndex + 1;
            int num = GetControlTag(control, startsWith);
            if (num > 0)
            {
                // Resetting to "0" first makes rows past the end of givings show zero instead of
                // values left from a previous level.
                control.Text = "0";
                if (givings.Count >= num)
                {
                    if (startsWith == "txtMinAmt")
                    {
                        // The f2 format gives two decimals, so 100 shows as "100.00".
                        control.Text = string.Format("{0:f2}", givings[num - 1].MinAmt);
                    }
                    if (startsWith == "txtMaxAmt")
                    {
                        control.Text = string.Format("{0:f2}", givings[num - 1].MaxAmt);
                    }
                    if (startsWith == "txtGivingAmt")
                    {
                        // Type 1 is percentage and is shown as a whole number, so 12.00 shows as
                        // "12", while fixed amounts keep two decimals.
                        if (givings[num - 1].Type == 1)
                        {
                            control.Text = (Convert.ToInt32(givings[num - 1].GivingAmt)) + "";
                        }
                        else
                        {
                            control.Text = string.Format("{0:f2}", givings[num - 1].GivingAmt);
                        }
                    }
                }
                // With count 3, rows 4 to 10 are disabled and rows 1 to 3 enabled.
                if (num > count)
                {
                    control.Enabled = false;
                }
                else
                {
                    control.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 设置ComboBox的值
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="startsWith"></param>
        private void SetComboBoxValue(ComboBox cb, string startsWith)
        {
            int count = cbGivingNum.SelectedIndex + 1;
            int num = GetControlTag(cb, "cbType");
            if (num > 0)
            {
                //默认选中按金额
                cb.SelectedIndex = 1;
                // Type 1 maps to index 0 (percentage) and Type 2 to index 1, so a stored Type must
                // be 1 or 2; rows with no stored entry keep the fixed-amount default.
                if (givings.Count >= num)
                {
                    cb.SelectedIndex = givings[num - 1].Type - 1;
                }
                if (num > count)
                {
                    cb.Enabled = false;
                }
                else
                {
                    cb.Enabled = true;
                }
            }

        }
        /// <summary>
        /// 百分比下拉框改变后的委托事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Only a switch to percentage (index 0) changes anything; switching to amount leaves
            // the text as it is.
            if (cb.SelectedIndex != 0)
            {
                return;
            }
            else
            {
                //转换成百分比格式
                int num = GetControlTag(cb, "cbType");
                if (num > 0)
                {
                    Control control = GetControlByName("txtGivingAmt" + num);

                    if (!string.IsNullOrEmpty(control.Text.Trim()))
                    {
                        // The cast truncates toward zero, so "12.75" becomes "12", unlike
                        // txt_Leave, which rounds.
                        control.Text = (int)Convert.ToDouble(control.Text) + "";
                    }

                }
            }

        }
        /// <summary>
        /// cbType下拉框选中值改变后的委托
        /// </summary>
        private void cbTypeSelectedIndexChanged()
        {
            // Called once from Load; a second call would attach the handler again and run it twice
            // per change.
            foreach (Control control in this.Controls)
            {
                int num = GetControlTag(control, "cbType");
                if (num > 0)
                {
                    ComboBox cb = (ComboBox)control;
                    cb.SelectedIndexChanged += new EventHandler(Cb_SelectedIndexChanged);
                }
            }
        }
        /// <summary>
        /// 根据name获取控件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private Control GetControlByName(string name)
        {
            // Searches direct children only and returns null when no name matches.
            foreach (Control control in this.Controls)
            {
                if (control.Name == name)
                {
                    return control;
                }
            }
            return null;
        }
        /// <summary>
        /// 按最小金额排序
        /// </summary>
        /// <param name="list"></param>
        private void SortGivings(List<GivingInfo> list)
        {
            if (!BlankUtils.ListNotBlank(list)) return;
            // Sorts ascending by MinAmt. List.Sort is not stable, so entries with equal MinAmt may
            // come out in either order.
            list.Sort(delegate(GivingInfo giving1, GivingInfo giving2)
            {
                return giving1.MinAmt.CompareTo(giving2.MinAmt);
            });

        }
        /// <summary>
        /// 检查金额段是否有重叠
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="list"></param>
        private void CheckGivings(out string msg, List<GivingInfo> list)
        {
            msg = "";
            if (!BlankUtils.ListNotBlank(list)) return;
            // Compares each entry with the next one, so the list must already be sorted by MinAmt
            // for the overlap test to mean anything.
            for (int i = 0; i < list.Count - 1; i++)
            {
                GivingInfo giving1 = list[i];
                GivingInfo giving2 = list[i + 1];
                // A pair whose first entry has MaxAmt of zero or less ends the check, so later
                // entries are not compared.
                if (giving1.MaxAmt <= 0)
                {
                    return;
                }
                if (giving1.MinAmt >= giving1.MaxAmt)
                {
                    msg = "最大金额必须小于最小金额";
                    return;
                }
                // Touching bounds pass and overlapping ones fail: 0–100 then 100–200 is accepted,
                // but 0–100 then 50–200 gives the overlap message.
                if (giving2.MinAmt.CompareTo(giving1.MaxAmt) < 0)
                {
                    msg = "金额段有重叠";
                    return;
                }
            }
        }
        #endregion
        #region 校验
        /// <summary>
        /// 校验最小金额和最大金额数据
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="minAmt"></param>
        /// <param name="maxAmt"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="giv"></param>
        private void chk_ruleValid(out string msg, out decimal minAmt, out decimal maxAmt, TextBox min, TextBox max, TextBox giv)
        {

            msg = "";
            minAmt = default(decimal);
            maxAmt = default(decimal);
            // Min, max and giving value must all pass Global.IsDecimal; on failure minAmt and
            // maxAmt stay 0.
            if (!(Global.IsDecimal(min.Text.Trim()) && Global.IsDecimal(max.Text.Trim())) || !Global.IsDecimal(giv.Text.Trim()))
            {
                msg = "有无效金额存在，请修正后再继续!";
                return;
            }
            minAmt = Convert.ToDecimal(min.Text.Trim());
            maxAmt = Convert.ToDecimal(max.Text.Trim());
            // Both bounds at zero mark an unused row and are accepted.
            if (minAmt == 0 && minAmt == maxAmt) return;
            // Equal bounds fail too, so 100 to 100 is rejected.
            if (minAmt >= maxAmt)
            {
                msg = "【最小金额】<【最大金额】，请修正后再继续！";
                return;
            }
            return;
        }

        /// <summary>
        /// 校验所有数据
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool chk_givValid(out string msg)
        {
            // Row k is checked only when this count is at least k; index runs from 9 down to 1, so
            // the test num > index covers rows 10 down to 2, and row 1 is always checked.
            int num = (this.cbGivingNum.SelectedIndex + 1);
            //验证启用级赠送金额是否存在
            bool isExistUsable = false;

            string msg1 = "后一级的【最小金额】>= 前一级的【最大金额】,请修正后继续！";
            string msg2 = "启用级区域内存在无效设置，请修正后继续！";
            msg = "";
            decimal minAmt;
            decimal maxAmt;
            decimal preMaxAmt = 0;
            int index;
            index = 9;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt10, txtMaxAmt10, txtGivingAmt10);
                if (msg != "") return false;
                // The first row with a nonzero maximum, scanning downward, marks the rows as in
                // use, and preMaxAmt keeps that row's minimum for comparison with the row below.
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt9, txtMaxAmt9, txtGivingAmt9);
                if (msg != "") return false;
                // Once a higher row is in use, each lower row must also be in use and its maximum
                // must not exceed the higher row's minimum: row 3 at 200–300 with row 2 at 100–250
                // fails, and row 2 at 100–200 passes. Unused rows are therefore allowed only after
                // the last used one.
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt8, txtMaxAmt8, txtGivingAmt8);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt7, txtMaxAmt7, txtGivingAmt7);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt6, txtMaxAmt6, txtGivingAmt6);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt5, txtMaxAmt5, txtGivingAmt5);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt4, txtMaxAmt4, txtGivingAmt4);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt3, txtMaxAmt3, txtGivingAmt3);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            index--;
            if (num > index)
            {
                chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt2, txtMaxAmt2, txtGivingAmt2);
                if (msg != "") return false;
                if (isExistUsable)
                {
                    if (maxAmt == 0)
                    {
                        msg = msg2;
                        return false;
                    }
                    if (preMaxAmt < maxAmt)
                    {
                        msg = msg1;
                        return false;
                    }
                }
                if (maxAmt != 0)
                {
                    isExistUsable = true;
                    preMaxAmt = minAmt;
                }
            }
            // Row 1 has no count condition and is always validated.
            chk_ruleValid(out msg, out minAmt, out maxAmt, txtMinAmt1, txtMaxAmt1, txtGivingAmt1);
            if (msg != "") return false;
            if (isExistUsable)
            {
                if (maxAmt == 0)
                {
                    msg = msg2;
                    return false;
                }
                if (preMaxAmt < maxAmt)
                {
                    msg = msg1;
                    return false;
                }
            }
            return true;
        }


        #endregion
        #region 保存事件
        private void btnSave_Click(object sender, EventArgs e)
        {
            string msg;
            // Validation runs on the controls before anything is read into the list, so a failure
            // leaves nothing changed.
            if (!chk_givValid(out msg))
            {
                MessageBox.Show(this, msg, "Waring", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<GivingInfo> list = new List<GivingInfo>();
            // One entry is created per active row, so rows above the chosen count are not saved.
            for (int i = 0; i < (cbGivingNum.SelectedIndex + 1); i++)
            {
                GivingInfo info = new GivingInfo();
                // IDs are reused by position from the sorted givings list, so row 2 takes the ID
                // of the second-smallest stored MinAmt.
                if (i < givings.Count)
                {
                    info.ID = givings[i].ID;
                }
                // CardLevel is set only in per-level mode; otherwise it keeps the default from
                // GivingInfo.
                if (chkCardLevel.Checked)
                {
                    info.CardLevel = cbCardLevel.SelectedIndex + 1;
                }
                list.Add(info);
            }
            foreach (Control control in this.Controls)
            {
                // Subtracting 1 turns row 1 into index 0 and non-row controls into -1, and
                // list.Count bounds the index so disabled rows are skipped.
                int num = GetControlTag(control, "txtMinAmt") - 1;
                if (num >= 0 && list.Count > num)
                {
                    if (!BlankUtils.StringNotBlank(control.Text.Trim()))
                    {
                        MessageBox.Show(this, "金额不能为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        control.Focus();
                        return;
                    }
                    list[num].MinAmt = Convert.ToDecimal(control.Text.Trim());
                }
                num = GetControlTag(control, "txtMaxAmt") - 1;
                if (num >= 0 && list.Count > num)
                {
                    if (!BlankUtils.StringNotBlank(control.Text.Trim()))
                    {
                        MessageBox.Show(this, "金额不能为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        control.Focus();
                        return;
                    }
                    list[num].MaxAmt = Convert.ToDecimal(control.Text.Trim());

                }
                num = GetControlTag(control, "txtGivingAmt") - 1;
                if (num >= 0 && list.Count > num)
                {
                    if (!BlankUtils.StringNotBlank(control.Text.Trim()))
                    {
                        MessageBox.Show(this, "金额不能为空", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        control.Focus();
                        return;
                    }
                    list[num].GivingAmt = Convert.ToDecimal(control.Text.Trim());

                }
                num = GetControlTag(control, "cbType") - 1;
                if (num >= 0 && list.Count > num)
                {
                    // Combo index 0 is stored as Type 1 (percentage) and index 1 as Type 2
                    // (amount).
                    list[num].Type = ((ComboBox)control).SelectedIndex + 1;
                }
            }
            // cardSetting is changed in memory before the overlap check, so a failed check leaves
            // these values changed but unsaved.
            cardSetting.IsGivingRule = chkGiving.Checked ? 1 : 0;
            cardSetting.IsGivingLevel = chkCardLevel.Checked ? 1 : 0;
            cardSetting.AmtSectionCount = cbGivingNum.SelectedIndex + 1;
            // The list is sorted before CheckGivings, which compares neighbours, and the sorted
            // list is what gets saved.
            SortGivings(list);
            CheckGivings(out msg, list);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The setting and the section list are passed together in one call; any message it
            // returns is shown and success is not reported.
            new GivingBLL().Save(out msg, cardSetting, list);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without saving; edits that have not been saved are dropped.
            this.Close();
        }
    }
}
