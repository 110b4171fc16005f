using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 写卡充值：读卡，按赠送规则计算赠送金额，充值写卡并记录
    /// </summary>
    public partial class FrmAmountRecharge : Form
    {
        private Person person;
        private CardInfo cardInfo;
        private CardReaderService cardReaderService;
        private FrmReadCardHint frm;
        private decimal amount;         // 本次充值金额

        public FrmAmountRecharge()
        {
            InitializeComponent();
        }

        private void FrmAmountRecharge_Load(object sender, EventArgs e)
        {
            string msg;
            bool isInit;
            cardReaderService = new CardReaderService(out msg, out isInit, this);
            if (msg != "" || !isInit)
            {
                if (msg != "")
                {
                    MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                btnReadCard.Enabled = false;
                cardReaderService = null;
            }
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            foreach (Control control in gbCard.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }
            txtGivingAmt.Text = "";
            btnSubmit.Enabled = false;
            runWorker(true, ReadWorker_DoWork, ReadWorker_RunWorkerCompleted);
        }

        private void ReadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg = "";
            try
            {
                cardInfo = cardReaderService.ReadCard(out msg);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                if (cardInfo.isBlankCard())
                {
                    throw new Exception("无该卡片信息");
                }
                person = new PersonBLL().GetDataByCardNum(out msg, cardInfo.CardNum);
                if (msg != "")
                {
                    throw new Exception(msg);
                }
                if (person == null)
                {
                    throw new Exception("无该人员信息");
                }
                if (person.Status != 1)
                {
                    throw new Exception("该卡为【挂失】或【销户卡】，无法继续操作!");
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
            e.Result = msg;
        }

        private void ReadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string msg = (string)e.Result;
            if (msg != "")
            {
                cardInfo = null;
                cardReaderService.Buzzing(false);
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtPersonNum.Text = person.PersonNum;
            txtPersonName.Text = person.PersonName;
            txtDepartment.Text = person.Department;
            txtCardNum.Text = cardInfo.CardNum + "";
            txtCardLevel.Text = Person.CardLevelIntToString(cardInfo.Level);
            txtUseCount.Text = cardInfo.UseCount + "";
            showBalance(cardInfo.PersonalAmt, cardInfo.SubsidyAmt, cardInfo.GivingAmt);
            showGiving();
            btnSubmit.Enabled = true;
            cardReaderService.Buzzing(true);
            MessageBox.Show(this, "读卡成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            txtAmount.Focus();
        }

        private void showBalance(decimal personalAmt, decimal subsidyAmt, decimal givingAmt)
        {
            txtPersonalAmt.Text = string.Format("{0:f2}", personalAmt);
            txtSubsidyAmt.Text = string.Format("{0:f2}", subsidyAmt);
            txtCardGiving.Text = string.Format("{0:f2}", givingAmt);
            txtTotalAmt.Text = string.Format("{0:f2}", personalAmt + subsidyAmt + givingAmt);
        }

        //按赠送规则显示赠送金额
        private void showGiving()
        {
            decimal amt;
            if (cardInfo == null || !RegexUtils.SubNumber(txtAmount.Text.Trim(), out amt))
            {
                txtGivingAmt.Text = "";
                return;
            }
            txtGivingAmt.Text = string.Format("{0:f2}", Global.calc_givingAmt(amt, cardInfo.Level));
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            showGiving();
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            RegexUtils.SubNumber(txtAmount, "充值金额", this);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (cardInfo == null)
            {
                return;
            }
            if (!RegexUtils.SubNumber(txtAmount.Text.Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show(this, "请输入充值金额", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
                return;
            }
            if (DialogResult.OK != MessageBox.Show(this, string.Format("确定为该卡充值{0:f2}元吗？", amount), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            runWorker(false, SubmitWorker_DoWork, SubmitWorker_RunWorkerCompleted);
        }

        private void SubmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string msg;
            decimal givingAmt;
            new OperateMachineBLL().RechargeAmount(out msg, cardReaderService, person.PersonNum, cardInfo, amount, out givingAmt);
            e.Result = new object[] { msg, givingAmt };
        }

        private void SubmitWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object[] result = (object[])e.Result;
            string msg = (string)result[0];
            decimal givingAmt = (decimal)result[1];
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 卡片已改写，再次操作须重新读卡
            showBalance(cardInfo.PersonalAmt + amount, cardInfo.SubsidyAmt, cardInfo.GivingAmt + givingAmt);
            txtUseCount.Text = (cardInfo.UseCount + 1) + "";
            txtGivingAmt.Text = string.Format("{0:f2}", givingAmt);
            cardInfo = null;
            btnSubmit.Enabled = false;
            MessageBox.Show(this, string.Format("充值成功！充值金额{0:f2}元，赠送金额{1:f2}元", amount, givingAmt), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 后台执行读卡/提交，期间显示等待提示框；提示框关闭后再处理结果
        /// (在提示框的模态循环中再弹出消息框，Mono 下提示框的 ShowDialog 不再返回)
        /// </summary>
        private void runWorker(bool isRead, DoWorkEventHandler doWork, RunWorkerCompletedEventHandler completed)
        {
            RunWorkerCompletedEventArgs result = null;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += doWork;
            worker.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                result = e;
                frm.Close();
            };
            frm = new FrmReadCardHint(isRead);
            frm.Owner = this;
            // 提示框显示后才开始，结束时提示框一定已在模态循环中
            frm.Shown += delegate(object sender, EventArgs e)
            {
                worker.RunWorkerAsync();
            };
            frm.ShowDialog();
            frm.Dispose();
            completed(this, result);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
