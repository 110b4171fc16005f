/*
 * Lets an operator make the card on the reader an authorization card, restore it to a plain card,
 * or check which kind it is. The form opens a CardReaderService on Load, and each button then
 * calls one method of it. Every call reports failure through an out string, and the handlers treat
 * any value other than an empty string as an error, showing it in red on the status label;
 * otherwise they show the outcome in the normal color.
 */
using System;
using BrariFen.Protocol.CardReader;
using System.Windows.Forms;

namespace BrariFen
{
    public partial class FrmCardPass : Form
    {
        public FrmCardPass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created in FrmCardPass_Load; the button handlers use it without a null check, so they
        /// rely on Load having run first.
        /// </summary>
        private CardReaderService cardReaderService;
        
        private void FrmCardPass_Load(object sender, EventArgs e)
        {
            string _Err;
            bool bInit;
            // The error text and init flag returned here are not shown anywhere; the form itself
            // is handed to the service.
            cardReaderService = new CardReaderService(out _Err,out bInit,this);
            status_result.Text = "操作状态栏";            
        }

        private void btn_usSetPwd_Click(object sender, EventArgs e)
        {
            string _Err;
            cardReaderService.SetCardValid(out _Err);
            if (_Err != "")
            {
                tstl_1.ForeColor = System.Drawing.Color.Red;
                tstl_1.Text = "制作出错:   " + _Err;
            }
            else
            {
                tstl_1.ForeColor = System.Drawing.SystemColors.HotTrack;
                tstl_1.Text = "制作成功:   授权卡";
            }
        }

        private void btn_usDelPwd_Click(object sender, EventArgs e)
        {
            tstl_1.ForeColor = System.Drawing.Color.Gray;
            // This gray progress text is replaced by the success or error message once
            // SetCardInvalid returns.
            tstl_1.Text = "正在恢复 普通卡";
            string _Err;
            cardReaderService.SetCardInvalid(out _Err);
            if (_Err != "")
            {
                tstl_1.ForeColor = System.Drawing.Color.Red;
                tstl_1.Text = "恢复出错:   " + _Err;
            }
            else
            {
                tstl_1.ForeColor = System.Drawing.SystemColors.HotTrack;
                tstl_1.Text = "恢复成功:   普通卡";
            }
        }

        private void btn_chk_Click(object sender, EventArgs e)
        {
            string _Err;
            // ret is only read when no error came back: true shows authorization card, false shows
            // plain card.
            bool ret=cardReaderService.CheckCardValid(out _Err);
            if (_Err != "")
            {
                tstl_1.ForeColor = System.Drawing.Color.Red;
                tstl_1.Text = "检测出错:   " + _Err;
            }
            else
            {
                tstl_1.ForeColor = System.Drawing.SystemColors.HotTrack;
                if(!ret)
                     tstl_1.Text = "检测结果：   普通卡";
                else
                    tstl_1.Text = "检测结果:   授权卡";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
