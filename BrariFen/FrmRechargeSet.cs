/*
 * Loads the stored card-reader record into the form, lets the user try the chosen port and baud
 * rate, and saves the edited record. After saving, it clears Global.bDkqStat and calls
 * Global.Dkq_setInfo, so the remaining-count label and the result message reflect a fresh check.
 * The cardReader loaded in the Load handler is the object that saving changes and passes to
 * CardReaderBLL.Save. When loading fails, Save is disabled, so that object is never used.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    /// <summary>
    /// 读卡器通讯设置：串口、波特率、蜂鸣，测试连接并保存，保存后把读卡器信息写回读卡器
    /// </summary>
    public partial class FrmRechargeSet : Form
    {
        private CardReader cardReader;

        public FrmRechargeSet()
        {
            InitializeComponent();
        }

        private void FrmRechargeSet_Load(object sender, EventArgs e)
        {
            cbComName.Items.AddRange(SerialPort.GetPortNames());
            string msg;
            // The BLL calls report success with an empty msg; any other text is an error to show.
            cardReader = new CardReaderBLL().GetData(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSave.Enabled = false;
                return;
            }
            txtMachineName.Text = cardReader.MachineName;
            cbComName.Text = cardReader.ComName;
            cbBaudrate.Text = cardReader.Baudrate.ToString();
            chkBuzzing.Checked = cardReader.IsBuzzing;
            showDkqCount();
        }

        //显示读卡器剩余次数
        private void showDkqCount()
        {
            // The count is shown only after a successful check has set Global.bDkqStat; otherwise
            // the label reads 未检测.
            lblDkqCount.Text = "读卡器剩余次数：" + (Global.bDkqStat ? Global.DKQ_CNT.ToString() : "未检测");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string msg;
            // Tests the values currently on screen through a throwaway CardReaderService; nothing
            // is saved and cardReader is left untouched.
            new CardReaderService(cbComName.Text.Trim(), Convert.ToInt32(cbBaudrate.Text)).TestConnect(out msg);
            if (msg != "")
            {
                MessageBox.Show(this, "连接读卡器失败：" + msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "连接读卡器成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbComName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请选择串口", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cardReader.MachineName = txtMachineName.Text.Trim();
            cardReader.ComName = cbComName.Text.Trim();
            cardReader.Baudrate = Convert.ToInt32(cbBaudrate.Text);
            cardReader.IsBuzzing = chkBuzzing.Checked;
            string msg;
            new CardReaderBLL().Save(out msg, cardReader);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 读卡器可能已更换，重新读取读卡器信息并写回
            Global.bDkqStat = false;
            Global.Dkq_setInfo(false, out msg);
            showDkqCount();
            // The wording depends on Global.bDkqStat after the call, so the save still counts as
            // done when no reader answers.
            MessageBox.Show(this, Global.bDkqStat ? "保存成功" : "保存成功，但系统检测不到有效的读卡器", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult closes the modal form and tells the caller that a save
            // happened.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
