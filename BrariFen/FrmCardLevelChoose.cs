/*
 * Loads one machine's allowed card levels, shows them as a checklist, and saves the checked set
 * back as a bitmask through MachineConfigBLL. The load handler must run first because it fills
 * machineConfig, which btnSave_Click then changes and saves. If loading reports an error, the save
 * button is disabled so an unloaded config cannot be saved.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Utils;

namespace BrariFen
{
    /// <summary>
    /// 卡片级别：选择机器允许使用的卡片级别，按位保存在机器参数的card_level中(第i位为i+1级别)
    /// </summary>
    public partial class FrmCardLevelChoose : Form
    {
        private int machineId;
        private MachineConfig machineConfig;

        public FrmCardLevelChoose(int machineId)
        {
            this.machineId = machineId;
            InitializeComponent();
        }

        private void FrmCardLevelChoose_Load(object sender, EventArgs e)
        {
            string msg;
            machineConfig = new MachineConfigBLL().GetDataByMachineId(out msg, machineId);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnSave.Enabled = false;
                return;
            }
            // 没有参数时新建，保存时新增
            if (machineConfig == null)
            {
                machineConfig = new MachineConfig();
                machineConfig.MachineId = machineId;
            }
            // bits[i - 1] drives the checkbox for level i. For example, if bits comes back as {1,
            // 0, 1}, levels 1 and 3 start checked.
            int[] bits = BytesUtils.U32ToBits((uint)machineConfig.CardLevel, Global.CARD_LEVEL);
            for (int i = 1; i <= Global.CARD_LEVEL; i++)
            {
                // Each item's index equals its level minus one, and btnSave_Click relies on this
                // when it rebuilds the bits by index.
                clbCardLevel.Items.Add(Person.CardLevelIntToString(i), bits[i - 1] == 1);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty selection is refused, so a saved mask always allows at least one level.
            if (clbCardLevel.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请至少选择一个卡片级别", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int[] bits = new int[clbCardLevel.Items.Count];
            for (int i = 0; i < bits.Length; i++)
            {
                bits[i] = clbCardLevel.GetItemChecked(i) ? 1 : 0;
            }
            // The whole mask is rebuilt from the list, replacing the value read in Load.
            machineConfig.CardLevel = (int)BytesUtils.BitsToU32(bits);

            string msg;
            new MachineConfigBLL().Save(out msg, machineConfig);
            if (msg != "")
            {
                MessageBox.Show(this, msg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // DialogResult is set only after a successful save, so the caller sees OK only when
            // the mask was stored.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
