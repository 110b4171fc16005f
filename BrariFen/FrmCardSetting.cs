/*
 * A settings dialog for the card client code, the card sector, the card level and two withdrawal
 * options. On load it reads the stored init data and card settings through the BLL classes and
 * puts them into the controls. It locks the client code and sector area once init data exists.
 * "Generate" writes new init data and a key, then updates Global.SYS_UCOD and Global.SYS_USEC.
 * "Save" writes only the card-level part and updates Global.CARD_LEVEL. The sector text box, the
 * twelve sector radio buttons and the three read-only sector check boxes are kept in step through
 * their change handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariFen.Code.BLL;

namespace BrariFen
{
    public class FrmCardSetting : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtSection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkClearGiving;
        private System.Windows.Forms.CheckBox chkWithdrawalSubsidy;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Button btnGivingRule;
        private System.Windows.Forms.Button btnGenerate;
        /// <summary>
        /// Panel holding the client code, sector and generate controls; cardBaseSet recolours it
        /// and changes its font to show whether it is locked.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_cardRef;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// When checked at generation time, the client code is forced to 65535 and the sector to 1;
        /// on load a stored code of 65535 re-checks it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNoPass;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Disabled, always-checked boxes whose labels show the selected sector and the next two
        /// sector numbers.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_sec02;
        private System.Windows.Forms.CheckBox ckb_sec01;
        private System.Windows.Forms.CheckBox ckb_sec03;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Radio buttons for sectors 1 to 12, all wired to rbtn_CheckedChanged in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtn_sec12;
        private System.Windows.Forms.RadioButton rbtn_sec11;
        private System.Windows.Forms.RadioButton rbtn_sec10;
        private System.Windows.Forms.RadioButton rbtn_sec09;
        private System.Windows.Forms.RadioButton rbtn_sec08;
        private System.Windows.Forms.RadioButton rbtn_sec07;
        private System.Windows.Forms.RadioButton rbtn_sec06;
        private System.Windows.Forms.RadioButton rbtn_sec05;
        private System.Windows.Forms.RadioButton rbtn_sec04;
        private System.Windows.Forms.RadioButton rbtn_sec03;
        private System.Windows.Forms.RadioButton rbtn_sec02;
        private System.Windows.Forms.RadioButton rbtn_sec01;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls, then makes both sector group boxes children of gb_cardRef.
        /// </summary>
        public FrmCardSetting()
        {
            InitializeComponent();

            // The sector group boxes have a Transparent BackColor, so the colour that cardBaseSet
            // gives gb_cardRef shows through them.
            this.groupBox1.Parent = this.gb_cardRef;
            this.groupBox2.Parent = this.gb_cardRef;
        }

        /// <summary>
        /// 卡基本参数设置
        /// </summary>
        private void cardBaseSet(bool bSeted)
        {
            // True means init data already exists: every control that could change the code or
            // sector is disabled. False re-enables only the generate button, the no-pass box and
            // the sector box. txtCode keeps its designer ReadOnly state, so a code only gets into
            // it through generation or loading.
            if (bSeted)
            {
                this.txtCode.Enabled = false;
                this.txtSection.Enabled = false;
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                this.btnGenerate.Enabled = false;
                this.chkNoPass.Enabled = false;
                // The no-pass state is not stored separately; it is inferred from the code 65535
                // that btnGenerate_Click writes for it.
                if (this.txtCode.Text.Trim() == "65535") this.chkNoPass.Checked = true;
                else this.chkNoPass.Checked = false;
                this.gb_cardRef.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.gb_cardRef.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
            else
            {
                this.btnGenerate.Enabled = true;
                this.chkNoPass.Enabled = true;
                this.chkNoPass.Checked = false;
                this.txtSection.Enabled = true;
                txtSection.ReadOnly = false;
                this.gb_cardRef.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.gb_cardRef.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
        }

        /// <summary>
        /// Load order matters. The level list must be filled before SelectedIndex is set from the
        /// stored level, and init data is read before card settings. Any read error shows a message
        /// and disables Save, and a first-step error skips the second read.
        /// </summary>
        private void FrmCardSetting_Load(object sender, EventArgs e)
        {
            // Items are added for levels 1 through MAX_CARD_LEVEL, so a level maps to an index one
            // lower; for example level 3 is item 2.
            for (int i = 1; i <= Global.MAX_CARD_LEVEL; i++)
            {
                this.cbCardLevel.Items.Add(Code.Entity.Person.CardLevelIntToString(i));
            }

            string strError = "";
            Code.Entity.InitData initData = new InitDataBLL().GetInitData(out strError);
            if (strError != "")
            {
                MessageBox.Show(this,strError,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
                this.btnSave.Enabled = false;
            }
            else
            {
                // No stored init data means the card area was never generated, so it is left
                // editable and starts at sector 1.
                if (initData == null)
                {
                    cardBaseSet(false);
                    this.txtSection.Text = "1";
                }
                else
                {
                    this.txtCode.Text = Convert.ToString(initData.ClientCode);
                    this.txtSection.Text = Convert.ToString(initData.SectionIndex);
                    // The loaded values are copied into the globals so the rest of the program
                    // uses the stored code and sector.
                    Global.SYS_UCOD = initData.ClientCode;
                    Global.SYS_USEC = initData.SectionIndex;
                    cardBaseSet(true);
                    // Selects the matching radio button and relabels the three sector boxes; for
                    // example sector 5 gives 05, 06 and 07.
                    rbtn_CheckedSet(Global.SYS_USEC);
                }
                Code.Entity.CardSetting cardSetting = new CardSettingBLL().GetData(out strError);
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.btnSave.Enabled = false;
                }
                else
                {
                    if (cardSetting == null)
                    {
                        // With no stored settings, the highest level is preselected and both check
                        // boxes stay unchecked.
                        cardSetting = new Code.Entity.CardSetting();
                        cardSetting.CardLevel = Global.MAX_CARD_LEVEL;
                    }
                    // Stored CardLevel must be between 1 and MAX_CARD_LEVEL, or this index does
                    // not exist in the list.
                    this.cbCardLevel.SelectedIndex = cardSetting.CardLevel - 1;
                    this.chkClearGiving.Checked = cardSetting.IsClearGiving == 1;
                    this.chkWithdrawalSubsidy.Checked = cardSetting.IsWithdrawalSubsidy == 1;
                }
            }

        }
        /// <summary>
        /// 客户代码校验
        /// </summary>
        private void txtCode_Leave(object sender, EventArgs e)
        {
            // An empty code is allowed to pass; any other text must be an integer from 1 to 65534,
            // or it is cleared and focus returns to the box.
            if (this.txtCode.Text.Trim() != "" && !Utils.RegexUtils.IsInt(this.txtCode.Text.Trim(),1,65534))
            {
                MessageBox.Show(this, "客户代码请输入正整数字符，范围：1到65534", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtCode.Text = "";
                this.txtCode.Focus();
            }
        }
        /// <summary>
        /// 扇区号校验
        /// </summary>
        private void txtSection_Leave(object sender, EventArgs e)
        {
            // Unlike the code check, an empty sector fails here too, because IsInt is called on
            // the empty string.
            if (!Utils.RegexUtils.IsInt(this.txtSection.Text.Trim(), 1, 13))
            {
                MessageBox.Show(this, "扇区号请输入正整数字符，范围：1到13", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSection.Text = "";
                this.txtSection.Focus();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Re-reads the stored settings so that the only fields changed are the three edited here:
        /// level, clear-giving and withdrawal-subsidy. A read error stops the save entirely.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strError = "";
            Code.Entity.CardSetting cardSetting = new CardSettingBLL().GetData(out strError);
            if (strError != "")
            {
                MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (cardSetting == null)
                {
                    cardSetting = new Code.Entity.CardSetting();
                }
                // Turns the list index back into a level, the reverse of the Load mapping; for
                // example index 2 becomes level 3.
                cardSetting.CardLevel = this.cbCardLevel.SelectedIndex+1;
                cardSetting.IsClearGiving =  this.chkClearGiving.Checked?1:0;
                cardSetting.IsWithdrawalSubsidy = this.chkWithdrawalSubsidy.Checked ? 1 : 0;
                new CardSettingBLL().Save(out strError, cardSetting);
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(this, "保存成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The global level is updated only after a successful save, so a failed save
                    // leaves the program on the old level.
                    Global.CARD_LEVEL = cardSetting.CardLevel;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnGivingRule_Click(object sender, EventArgs e)
        {
            // The child dialog is disposed explicitly, because a form shown with ShowDialog is not
            // disposed when it closes.
            FrmGivingRule frm = new FrmGivingRule();
            frm.Owner = this;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 生成用户
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // strError first holds the trimmed sector text for validation, then is reused as the
            // out error of the two save calls.
            string strError;
            Random ran = new Random();

            //鉴别扇区
            strError = this.txtSection.Text.Trim();
            if (strError == "" || !BrariFen.Utils.RegexUtils.IsInt(strError, 1, 13))
            {
                MessageBox.Show(this, "扇区号请输入正整数字符，范围：1到13", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSection.Text = "";
                this.txtSection.Focus();
                return;
            }
            else
            {
                //判断是非加密的情况

                if (this.chkNoPass.Checked)
                {
                    // Setting the sector text to 1 raises txtSection_TextChanged, which also
                    // selects the sector 1 radio button and relabels the sector boxes.
                    txtCode.Text = Convert.ToString(65535);
                    txtSection.Text = Convert.ToString(1);
                }
                else
                {
                    // Random.Next excludes its upper bound, so the generated code is from 1 to
                    // 65533 and can never equal the 65535 no-pass marker.
                    txtCode.Text = Convert.ToString(ran.Next(1, 65534));
                }
                Code.Entity.InitData initData = new Code.Entity.InitData();
                initData.ClientCode = Convert.ToInt32(txtCode.Text.Trim());
                initData.SectionIndex = Convert.ToInt32(txtSection.Text.Trim());
                // Init data is saved first and the key second; if either call reports an error,
                // the method returns before the globals change or the area is locked.
                new Code.BLL.CardSettingBLL().Save(out strError, initData);
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                new Code.BLL.CardSettingBLL().SaveKey(out strError, initData);
                if (strError != "")
                {
                    MessageBox.Show(this, strError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The globals are set once both save calls succeed, so the rest of the program
                // sees the new values at once.
                Global.SYS_UCOD = initData.ClientCode;
                Global.SYS_USEC = initData.SectionIndex;
                // Locks the card area and sets chkNoPass from the code just written.
                cardBaseSet(true);
                MessageBox.Show(this, "生成成功", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void FrmCardSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Ctrl+Shift+Alt+F12 reaches this handler whichever
            // control has focus. It toggles masking of both the code and sector boxes together.
            if (e.Modifiers == (Keys.Shift | Keys.Control | Keys.Alt) && e.KeyCode == Keys.F12)
            {
                if (this.txtCode.PasswordChar == '*')
                {
                    // '\0' removes the mask and shows the plain text.
                    this.txtCode.PasswordChar = '\0';
                    this.txtSection.PasswordChar = '\0';
                }
                else
                {
                    this.txtCode.PasswordChar = '*';
                    this.txtSection.PasswordChar = '*';
                }
            }
        }

        /// <summary>
        /// 扇区单选设定
        /// </summary>
        private void rbtn_CheckedSet(int idx)
        {
            // Selects the radio button for sector idx; any value outside 1 to 12 selects sector 1,
            // but the text box and labels below still use idx.
            switch (idx)
            {
                case 1:
                    rbtn_sec01.Checked = true;
                    break;
                case 2:
                    rbtn_sec02.Checked = true;
                    break;
                case 3:
                    rbtn_sec03.Checked = true;
                    break;
                case 4:
                    rbtn_sec04.Checked = true;
                    break;
                case 5:
                    rbtn_sec05.Checked = true;
                    break;
                case 6:
                    rbtn_sec06.Checked = true;
                    break;
                case 7:
                    rbtn_sec07.Checked = true;
                    break;
                case 8:
                    rbtn_sec08.Checked = true;
                    break;
                case 9:
                    rbtn_sec09.Checked = true;
                    break;
                case 10:
                    rbtn_sec10.Checked = true;
                    break;
                case 11:
                    rbtn_sec11.Checked = true;
                    break;
                case 12:
                    rbtn_sec12.Checked = true;
                    break;
                default:
                    rbtn_sec01.Checked = true;
                    break;
            }

            // This assignment raises txtSection_TextChanged again, which calls back into this
            // method. The loop stops because setting Checked on an already-checked radio button
            // raises no CheckedChanged.
            this.txtSection.Text = idx + "";
            // Numbers below 10 are zero-padded; for example idx 8 gives 08, 09 and 10, and idx 11
            // gives 11, 12 and 13.
            if (idx < 10)
                ckb_sec01.Text = "扇区 0" + idx;
            else
                ckb_sec01.Text = "扇区 " + idx;
            idx++;
            if (idx < 10)
                ckb_sec02.Text = "扇区 0" + idx;
            else
                ckb_sec02.Text = "扇区 " + idx;
            idx++;
            if (idx < 10)
                ckb_sec03.Text = "扇区 0" + idx;
            else
                ckb_sec03.Text = "扇区 " + idx;

        }

        /// <summary>
        /// 扇区单选设定
        /// </summary>

        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for the button being unchecked as well as the one being checked. Scanning
            // every button finds the one now checked, and the later checks win if more than one
            // reads as checked.
            int idx = 1;
            if (rbtn_sec01.Checked)
                idx = 1;
            if (rbtn_sec02.Checked)
                idx = 2;
            if (rbtn_sec03.Checked)
                idx = 3;
            if (rbtn_sec04.Checked)
                idx = 4;
            if (rbtn_sec05.Checked)
                idx = 5;
            if (rbtn_sec06.Checked)
                idx = 6;
            if (rbtn_sec07.Checked)
                idx = 7;
            if (rbtn_sec08.Checked)
                idx = 8;
            if (rbtn_sec09.Checked)
                idx = 9;
            if (rbtn_sec10.Checked)
                idx = 10;
            if (rbtn_sec11.Checked)
                idx = 11;
            if (rbtn_sec12.Checked)
                idx = 12;

            // Same labelling as rbtn_CheckedSet; writing the text box also runs
            // txtSection_TextChanged, which selects the same radio button again without a further
            // event.
            this.txtSection.Text = idx + "";
            if (idx < 10)
                ckb_sec01.Text = "扇区 0" + idx;
            else
                ckb_sec01.Text = "扇区 " + idx;
            idx++;
            if (idx < 10)
                ckb_sec02.Text = "扇区 0" + idx;
            else
                ckb_sec02.Text = "扇区 " + idx;
            idx++;
            if (idx < 10)
                ckb_sec03.Text = "扇区 0" + idx;
            else
                ckb_sec03.Text = "扇区 " + idx;

        }

        /// <summary>
        /// 扇区号变化时的选框
        /// </summary>

        private void txtSection_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so text that is not a number from 1 to 12 is cleared at
            // once. Valid text drives the radio buttons and labels through rbtn_CheckedSet.
            string stext = this.txtSection.Text.Trim();
            if (!Global.IsNumber(stext))
            {
                MessageBox.Show(this, "只能输入1-12的数字", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtSection.Text = "";
                this.txtSection.Focus();
            }
            else
            {
                int idx = Convert.ToInt32(stext);
                if (idx < 1 || idx > 12)
                {
                    MessageBox.Show(this, "只能输入1-12的数字", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.txtSection.Text = "";
                    this.txtSection.Focus();
                }
                else
                    rbtn_CheckedSet(idx);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, then the form's own controls through
            // the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. txtCode starts ReadOnly and masked with '*', and txtSection is limited
        /// to two characters. The group boxes are nested inside gb_cardRef, and all twelve radio
        /// buttons share one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtSection = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkClearGiving = new System.Windows.Forms.CheckBox();
            this.chkWithdrawalSubsidy = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.btnGivingRule = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.gb_cardRef = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckb_sec02 = new System.Windows.Forms.CheckBox();
            this.ckb_sec01 = new System.Windows.Forms.CheckBox();
            this.ckb_sec03 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtn_sec12 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec11 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec10 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec09 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec08 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec07 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec06 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec05 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec04 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec03 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec02 = new System.Windows.Forms.RadioButton();
            this.rbtn_sec01 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.chkNoPass = new System.Windows.Forms.CheckBox();
            this.gb_cardRef.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "客户代码";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCode.Location = new System.Drawing.Point(178, 38);
            this.txtCode.MaxLength = 6;
            this.txtCode.Name = "txtCode";
            this.txtCode.PasswordChar = '*';
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(100, 22);
            this.txtCode.TabIndex = 5;
            this.txtCode.Leave += new System.EventHandler(this.txtCode_Leave);
            // 
            // txtSection
            // 
            this.txtSection.Location = new System.Drawing.Point(178, 77);
            this.txtSection.MaxLength = 2;
            this.txtSection.Name = "txtSection";
            this.txtSection.Size = new System.Drawing.Size(100, 22);
            this.txtSection.TabIndex = 3;
            this.txtSection.TextChanged += new System.EventHandler(this.txtSection_TextChanged);
            this.txtSection.Leave += new System.EventHandler(this.txtSection_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "扇 区 号";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(55, 432);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkClearGiving
            // 
            this.chkClearGiving.AutoSize = true;
            this.chkClearGiving.Location = new System.Drawing.Point(19, 353);
            this.chkClearGiving.Name = "chkClearGiving";
            this.chkClearGiving.Size = new System.Drawing.Size(124, 18);
            this.chkClearGiving.TabIndex = 6;
            this.chkClearGiving.Text = "取款时清除赠送";
            this.chkClearGiving.UseVisualStyleBackColor = true;
            // 
            // chkWithdrawalSubsidy
            // 
            this.chkWithdrawalSubsidy.AutoSize = true;
            this.chkWithdrawalSubsidy.Location = new System.Drawing.Point(158, 353);
            this.chkWithdrawalSubsidy.Name = "chkWithdrawalSubsidy";
            this.chkWithdrawalSubsidy.Size = new System.Drawing.Size(110, 18);
            this.chkWithdrawalSubsidy.TabIndex = 7;
            this.chkWithdrawalSubsidy.Text = "取款时取补贴";
            this.chkWithdrawalSubsidy.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 392);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "卡 级 别";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.FormattingEnabled = true;
            this.cbCardLevel.Location = new System.Drawing.Point(85, 389);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(100, 21);
            this.cbCardLevel.TabIndex = 9;
            // 
            // btnGivingRule
            // 
            this.btnGivingRule.Location = new System.Drawing.Point(205, 386);
            this.btnGivingRule.Name = "btnGivingRule";
            this.btnGivingRule.Size = new System.Drawing.Size(100, 25);
            this.btnGivingRule.TabIndex = 10;
            this.btnGivingRule.Text = "充值赠送规则";
            this.btnGivingRule.UseVisualStyleBackColor = true;
            this.btnGivingRule.Click += new System.EventHandler(this.btnGivingRule_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(154, 291);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(102, 23);
            this.btnGenerate.TabIndex = 11;
            this.btnGenerate.Text = "生    成";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // gb_cardRef
            // 
            this.gb_cardRef.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.gb_cardRef.Controls.Add(this.groupBox2);
            this.gb_cardRef.Controls.Add(this.groupBox1);
            this.gb_cardRef.Controls.Add(this.label4);
            this.gb_cardRef.Controls.Add(this.chkNoPass);
            this.gb_cardRef.Controls.Add(this.txtSection);
            this.gb_cardRef.Controls.Add(this.btnGenerate);
            this.gb_cardRef.Controls.Add(this.label1);
            this.gb_cardRef.Controls.Add(this.txtCode);
            this.gb_cardRef.Controls.Add(this.label2);
            this.gb_cardRef.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gb_cardRef.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_cardRef.Location = new System.Drawing.Point(12, 10);
            this.gb_cardRef.Name = "gb_cardRef";
            this.gb_cardRef.Size = new System.Drawing.Size(313, 327);
            this.gb_cardRef.TabIndex = 12;
            this.gb_cardRef.TabStop = false;
            this.gb_cardRef.Text = "慎重：参数一旦设定，设备只能读设定卡";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.ckb_sec02);
            this.groupBox2.Controls.Add(this.ckb_sec01);
            this.groupBox2.Controls.Add(this.ckb_sec03);
            this.groupBox2.Location = new System.Drawing.Point(116, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(162, 92);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "使用扇区";
            // 
            // ckb_sec02
            // 
            this.ckb_sec02.AutoSize = true;
            this.ckb_sec02.Checked = true;
            this.ckb_sec02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_sec02.Enabled = false;
            this.ckb_sec02.Location = new System.Drawing.Point(47, 47);
            this.ckb_sec02.Name = "ckb_sec02";
            this.ckb_sec02.Size = new System.Drawing.Size(73, 17);
            this.ckb_sec02.TabIndex = 0;
            this.ckb_sec02.Text = "扇区 02";
            this.ckb_sec02.UseVisualStyleBackColor = true;
            // 
            // ckb_sec01
            // 
            this.ckb_sec01.AutoSize = true;
            this.ckb_sec01.Checked = true;
            this.ckb_sec01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_sec01.Enabled = false;
            this.ckb_sec01.Location = new System.Drawing.Point(47, 25);
            this.ckb_sec01.Name = "ckb_sec01";
            this.ckb_sec01.Size = new System.Drawing.Size(73, 17);
            this.ckb_sec01.TabIndex = 0;
            this.ckb_sec01.Text = "扇区 01";
            this.ckb_sec01.UseVisualStyleBackColor = true;
            // 
            // ckb_sec03
            // 
            this.ckb_sec03.AutoSize = true;
            this.ckb_sec03.Checked = true;
            this.ckb_sec03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_sec03.Enabled = false;
            this.ckb_sec03.Location = new System.Drawing.Point(47, 69);
            this.ckb_sec03.Name = "ckb_sec03";
            this.ckb_sec03.Size = new System.Drawing.Size(73, 17);
            this.ckb_sec03.TabIndex = 0;
            this.ckb_sec03.Text = "扇区 03";
            this.ckb_sec03.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbtn_sec12);
            this.groupBox1.Controls.Add(this.rbtn_sec11);
            this.groupBox1.Controls.Add(this.rbtn_sec10);
            this.groupBox1.Controls.Add(this.rbtn_sec09);
            this.groupBox1.Controls.Add(this.rbtn_sec08);
            this.groupBox1.Controls.Add(this.rbtn_sec07);
            this.groupBox1.Controls.Add(this.rbtn_sec06);
            this.groupBox1.Controls.Add(this.rbtn_sec05);
            this.groupBox1.Controls.Add(this.rbtn_sec04);
            this.groupBox1.Controls.Add(this.rbtn_sec03);
            this.groupBox1.Controls.Add(this.rbtn_sec02);
            this.groupBox1.Controls.Add(this.rbtn_sec01);
            this.groupBox1.Location = new System.Drawing.Point(15, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(94, 295);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "扇区选择";
            // 
            // rbtn_sec12
            // 
            this.rbtn_sec12.AutoSize = true;
            this.rbtn_sec12.Location = new System.Drawing.Point(11, 270);
            this.rbtn_sec12.Name = "rbtn_sec12";
            this.rbtn_sec12.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec12.TabIndex = 12;
            this.rbtn_sec12.Text = "扇区 12";
            this.rbtn_sec12.UseVisualStyleBackColor = true;
            this.rbtn_sec12.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec11
            // 
            this.rbtn_sec11.AutoSize = true;
            this.rbtn_sec11.Location = new System.Drawing.Point(11, 248);
            this.rbtn_sec11.Name = "rbtn_sec11";
            this.rbtn_sec11.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec11.TabIndex = 11;
            this.rbtn_sec11.Text = "扇区 11";
            this.rbtn_sec11.UseVisualStyleBackColor = true;
            this.rbtn_sec11.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec10
            // 
            this.rbtn_sec10.AutoSize = true;
            this.rbtn_sec10.Location = new System.Drawing.Point(11, 226);
            this.rbtn_sec10.Name = "rbtn_sec10";
            this.rbtn_sec10.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec10.TabIndex = 10;
            this.rbtn_sec10.Text = "扇区 10";
            this.rbtn_sec10.UseVisualStyleBackColor = true;
            this.rbtn_sec10.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec09
            // 
            this.rbtn_sec09.AutoSize = true;
            this.rbtn_sec09.Location = new System.Drawing.Point(11, 204);
            this.rbtn_sec09.Name = "rbtn_sec09";
            this.rbtn_sec09.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec09.TabIndex = 9;
            this.rbtn_sec09.Text = "扇区 09";
            this.rbtn_sec09.UseVisualStyleBackColor = true;
            this.rbtn_sec09.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec08
            // 
            this.rbtn_sec08.AutoSize = true;
            this.rbtn_sec08.Location = new System.Drawing.Point(11, 183);
            this.rbtn_sec08.Name = "rbtn_sec08";
            this.rbtn_sec08.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec08.TabIndex = 8;
            this.rbtn_sec08.Text = "扇区 08";
            this.rbtn_sec08.UseVisualStyleBackColor = true;
            this.rbtn_sec08.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec07
            // 
            this.rbtn_sec07.AutoSize = true;
            this.rbtn_sec07.Location = new System.Drawing.Point(10, 160);
            this.rbtn_sec07.Name = "rbtn_sec07";
            this.rbtn_sec07.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec07.TabIndex = 7;
            this.rbtn_sec07.Text = "扇区 07";
            this.rbtn_sec07.UseVisualStyleBackColor = true;
            this.rbtn_sec07.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec06
            // 
            this.rbtn_sec06.AutoSize = true;
            this.rbtn_sec06.Location = new System.Drawing.Point(10, 138);
            this.rbtn_sec06.Name = "rbtn_sec06";
            this.rbtn_sec06.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec06.TabIndex = 6;
            this.rbtn_sec06.Text = "扇区 06";
            this.rbtn_sec06.UseVisualStyleBackColor = true;
            this.rbtn_sec06.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec05
            // 
            this.rbtn_sec05.AutoSize = true;
            this.rbtn_sec05.Location = new System.Drawing.Point(10, 116);
            this.rbtn_sec05.Name = "rbtn_sec05";
            this.rbtn_sec05.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec05.TabIndex = 5;
            this.rbtn_sec05.Text = "扇区 05";
            this.rbtn_sec05.UseVisualStyleBackColor = true;
            this.rbtn_sec05.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec04
            // 
            this.rbtn_sec04.AutoSize = true;
            this.rbtn_sec04.Location = new System.Drawing.Point(10, 95);
            this.rbtn_sec04.Name = "rbtn_sec04";
            this.rbtn_sec04.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec04.TabIndex = 4;
            this.rbtn_sec04.Text = "扇区 04";
            this.rbtn_sec04.UseVisualStyleBackColor = true;
            this.rbtn_sec04.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec03
            // 
            this.rbtn_sec03.AutoSize = true;
            this.rbtn_sec03.Location = new System.Drawing.Point(10, 72);
            this.rbtn_sec03.Name = "rbtn_sec03";
            this.rbtn_sec03.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec03.TabIndex = 3;
            this.rbtn_sec03.Text = "扇区 03";
            this.rbtn_sec03.UseVisualStyleBackColor = true;
            this.rbtn_sec03.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec02
            // 
            this.rbtn_sec02.AutoSize = true;
            this.rbtn_sec02.Location = new System.Drawing.Point(10, 50);
            this.rbtn_sec02.Name = "rbtn_sec02";
            this.rbtn_sec02.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec02.TabIndex = 2;
            this.rbtn_sec02.Text = "扇区 02";
            this.rbtn_sec02.UseVisualStyleBackColor = true;
            this.rbtn_sec02.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // rbtn_sec01
            // 
            this.rbtn_sec01.AutoSize = true;
            this.rbtn_sec01.Checked = true;
            this.rbtn_sec01.Location = new System.Drawing.Point(11, 29);
            this.rbtn_sec01.Name = "rbtn_sec01";
            this.rbtn_sec01.Size = new System.Drawing.Size(72, 17);
            this.rbtn_sec01.TabIndex = 1;
            this.rbtn_sec01.TabStop = true;
            this.rbtn_sec01.Text = "扇区 01";
            this.rbtn_sec01.UseVisualStyleBackColor = true;
            this.rbtn_sec01.CheckedChanged += new System.EventHandler(this.rbtn_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.SaddleBrown;
            this.label4.Location = new System.Drawing.Point(115, 257);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "说明：加密只对卡使用扇区有效";
            // 
            // chkNoPass
            // 
            this.chkNoPass.AutoSize = true;
            this.chkNoPass.Location = new System.Drawing.Point(116, 232);
            this.chkNoPass.Name = "chkNoPass";
            this.chkNoPass.Size = new System.Drawing.Size(130, 17);
            this.chkNoPass.TabIndex = 12;
            this.chkNoPass.Text = "启用【非加密】卡";
            this.chkNoPass.UseVisualStyleBackColor = true;
            // 
            // FrmCardSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 464);
            this.Controls.Add(this.gb_cardRef);
            this.Controls.Add(this.btnGivingRule);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkWithdrawalSubsidy);
            this.Controls.Add(this.chkClearGiving);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCardSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "卡参数设置";
            this.Load += new System.EventHandler(this.FrmCardSetting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCardSetting_KeyDown);
            this.gb_cardRef.ResumeLayout(false);
            this.gb_cardRef.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
