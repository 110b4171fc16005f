/*
 * Collects subsidy-detail search criteria in a modal dialog and packs them into a
 * SubsidyDetailQuery, which the caller reads through the property once the dialog closes with OK.
 * Load sets the combo box defaults. The two "启用" check boxes turn the date pickers on and off, and
 * the Leave handlers pass each text box to RegexUtils as focus moves away. The 读卡 button reads a
 * card on a BackgroundWorker while a hint dialog blocks the form, then puts the card number into
 * txtCardNum.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using BrariFen.Code.Query;
using BrariFen.Code;
using BrariFen.Code.BLL;
using BrariFen.Utils;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    public partial class FrmQuerySubsidyRecord : Form
    {
        #region 成员变量
        /// <summary>
        /// Stays null until 查找 is pressed; each press replaces it with a new object.
        /// </summary>
        private SubsidyDetailQuery subsidyDetailQuery;
        public SubsidyDetailQuery SubsidyDetailQuery
        {
            get { return subsidyDetailQuery; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmQuerySubsidyRecord()
        {
            InitializeComponent();
        }
        #endregion

        #region 成员函数
        
        #region 事件响应函数
        private void FrmQuerySubsidyRecord_Load(object sender, EventArgs e)
        {
            cbStatus.SelectedIndex = 0;
            cbType.SelectedIndex = 0;
            // Order index 3 is "卡级别", so results sort by card level by default, descending because
            // of the next line.
            cbOrder.SelectedIndex = 3;
            chkOrderDesc.Checked = true;

            //给下拉框加载值
            //级别
            this.cbCardLevel.Items.Add("所有");
            // Index 0 holds "所有", so level i lands at index i for levels 1 through
            // Global.CARD_LEVEL.
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                this.cbCardLevel.Items.Add(Person.CardLevelIntToString(i));
            }
            cbCardLevel.SelectedIndex = 0;

            ReportFormUtils.FillPart(cbbPart, this);
        }

        /// <summary>
        /// “取消”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; SubsidyDetailQuery is left as it
            // was.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// "查询"按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuuery_Click(object sender, EventArgs e)
        {
            subsidyDetailQuery = new SubsidyDetailQuery();
            subsidyDetailQuery.PersonNum = txtPersonNum.Text.Trim();
            subsidyDetailQuery.PersonName = txtPersonName.Text.Trim();
            subsidyDetailQuery.Department = cbbPart.Text.Trim();
            //卡号检查
            if (txtCardNum.Text.Trim() != "")
            {
                // Text that is not a whole number or does not fit in 32 bits is reported here and
                // the dialog stays open. The Leave check on txtCardNum runs before this, when focus
                // moves to the button.
                uint cardNum;
                if (!uint.TryParse(txtCardNum.Text.Trim(), out cardNum))
                {
                    MessageBox.Show(this, "卡号请输入正整数字符", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                subsidyDetailQuery.CardNum = cardNum;
            }
            //金额选择
            if (txtMoneyValue.Text.Trim() != "")
            {
                // The text is converted with Convert.ToDecimal; when the box is empty Amount keeps
                // its default.
                subsidyDetailQuery.Amount = Convert.ToDecimal(txtMoneyValue.Text.Trim());
            }
            // The comparison operator goes through as raw text, one of the six entries in the
            // list.
            subsidyDetailQuery.AmountQuery = cbMoneyQuery.Text;
            // 0 = 所有, 1 = 包月, 2 = 累加, passed unchanged.
            subsidyDetailQuery.Type = cbType.SelectedIndex;
            // Shifted down by one, so 所有 becomes -1, 未领取 0 and 已领取 1.
            subsidyDetailQuery.Status = cbStatus.SelectedIndex - 1;

            // An empty string stands for "no date filter" when the check box is off.
            string dateFrom = "";
            string dateTo = "";

            //领取时间
            if (chkObtainDate.Checked)
            {
                DateTime dt = this.dtpObtainFrom.Value;
                // From is pinned to 00:00:00 and To to 23:59:59 so both end days are whole;
                // picking the 3rd to the 5th covers the 3rd 00:00:00 through the 5th 23:59:59.
                // ToString uses the current culture's format.
                DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                dateFrom = t.ToString();
                dt = this.dtpObtainTo.Value;
                t = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                dateTo = t.ToString();
            }
            subsidyDetailQuery.ObtainFrom = dateFrom; 
            subsidyDetailQuery.ObtainTo = dateTo; 

            //发布时间
            dateFrom = "";
            // Reset so the obtain-date strings do not carry over into the publish-date filter.
            dateTo = "";
            if (chkPublishDate.Checked)
            {

                DateTime dt = this.dtpPublishFrom.Value;
                DateTime t = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
                dateFrom = t.ToString();
                dt = this.dtpPublishTo.Value;
                t = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
                dateTo = t.ToString();
            }
            subsidyDetailQuery.PublishFrom = dateFrom;
            subsidyDetailQuery.PublishTo = dateTo;

            // 0 is the blank entry; 1 to 5 follow the list order from 人员编号 to 领取时间.
            subsidyDetailQuery.Order = cbOrder.SelectedIndex; //排序
            // IsAsc is the inverse of the 降序 check box.
            subsidyDetailQuery.IsAsc = !chkOrderDesc.Checked; //升序or降序

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// “发布时间”复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPublishDate_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers start disabled in the designer and are enabled only while the box is
            // checked.
            this.dtpPublishFrom.Enabled = chkPublishDate.Checked;
            this.dtpPublishTo.Enabled = chkPublishDate.Checked;
        }

        /// <summary>
        /// “领取时间”复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkObtainDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dtpObtainFrom.Enabled = chkObtainDate.Checked;
            this.dtpObtainTo.Enabled = chkObtainDate.Checked;
        }

        /// <summary>
        /// “读卡”按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCard_Click(object sender, EventArgs e)
        {
            string errInfo;
            bool isInit;
            // The constructor reports failure through errInfo or isInit. On either failure the
            // field is cleared and no read starts, and a false isInit with empty errInfo returns
            // without a message.
            cardReaderService = new CardReaderService(out errInfo, out isInit, this);

            if (errInfo != "" || !isInit) //读卡器实例化和序列口初始化出错
            {
                if (errInfo != "")
                {
                    MessageBox.Show(this, errInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cardReaderService = null;
                return;
            }

            // Cleared first so a number from an earlier read is not left showing if this read
            // fails.
            this.txtCardNum.Text = "";
            //进度条显示
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            // RunWorkerCompleted is posted back to the UI thread, so it cannot run before frm is
            // assigned and ShowDialog starts pumping messages; ShowDialog then blocks until that
            // handler disposes frm.
            worker.RunWorkerAsync();

            frm = new FrmReadCardHint(true);
            frm.Owner = this;
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs off the UI thread. The result is a string for a read error or a blank card, or else
        /// cardInfo.CardNum; the completed handler tells them apart by checking for a string.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            object outResult = "";

            string errInfo;
            CardInfo cardInfo = cardReaderService.ReadCard(out errInfo);

            if (errInfo != "")
            {
                outResult = errInfo;
            }
            else if (cardInfo.isBlankCard()) //判断是否是空白卡
            {
                outResult = "无该卡片信息";
            }
            else
            {
                outResult = cardInfo.CardNum;
            }
            e.Result = outResult;
        }

        /// <summary>
        /// Created for each read and disposed by Worker_RunWorkerCompleted, which ends the blocking
        /// ShowDialog.
        /// </summary>
        private FrmReadCardHint frm;
        private CardReaderService cardReaderService;

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //回调负责更新ui
            frm.Dispose();

            //读卡应该启动蜂鸣器
            object e_Result = e.Result;

            // A string result is a message to show, with Buzzing(false). Any other result is the
            // card number, which gets Buzzing(true) and fills the card box.
            if (e_Result.GetType() == typeof(string)) //返回了字符串
            {
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, e_Result.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //返回了卡
            {
                cardReaderService.Buzzing(true);
                this.txtCardNum.Text = e_Result.ToString();
                MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtPersonNum_Leave(object sender, EventArgs e)
        {
            // Leave also fires when the user clicks 查找, so this check runs before the query is
            // built.
            RegexUtils.IsPersonNo(this.txtPersonNum, this);
        }

        private void txtCardNum_Leave(object sender, EventArgs e)
        {
            RegexUtils.IsInt(this.txtCardNum, "卡号", this);
        }

        private void txtPersonName_Leave(object sender, EventArgs e)
        {
            // Trimmed and cut with RegexUtils.SubString to 8, matching the box's MaxLength.
            this.txtPersonName.Text = RegexUtils.SubString(this.txtPersonName.Text.Trim(), 8);
        }

        private void txtMoneyValue_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtMoneyValue, "消费金额", this);
        }

        #endregion

        #endregion
    }
}
