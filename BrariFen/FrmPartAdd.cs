/*
 * Dialog for adding a department. The constructor builds the controls, then puts the lowest free
 * number at or above the current row count plus one into a disabled number box, working from the
 * rows PartBLL.GetData returns. On submit, the trimmed number and name go into a new Part that is
 * passed to PartBLL.Save. Any non-empty message from Save is shown and the dialog stays open. Only
 * an empty message sets DialogResult to OK. The Leave handlers range-check the number and shorten
 * the name as focus moves away.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrariFen.Utils;
using BrariFen.Code.Entity;
using BrariFen.Code.BLL;
namespace BrariFen
{
    public class FrmPartAdd : Form
    {
        private Label label1;
        private TextBox txtPartNum;
        private TextBox txtPartName;
        private Label label2;
        private Button btnSubmit;
        private Button btnCancl;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and Dispose only reaches
        /// base.Dispose.
        /// </summary>
        private IContainer components = null;

        //构造函数，生成部门编号
        public FrmPartAdd()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates txtPartNum. Disabling the box
            // keeps the generated number from being edited.
            txtPartNum.Text = getPartNum().ToString();
            txtPartNum.Enabled = false;
        }

       //提交按钮点击事件
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Both inputs are checked before the Part is built, so an early return leaves nothing
            // passed to Save.
            if (txtPartNum.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入操作员编号", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPartNum.Text = "";
                txtPartNum.Focus();
                return;
            }
            int partnum = Convert.ToInt32(txtPartNum.Text.Trim());

            if (txtPartName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入操作员名称", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPartName.Text = "";
                txtPartName.Focus();
                return;
            }
            string partname = txtPartName.Text.Trim();
            string mes;
            Part pt = new Part();
            pt.PartNum = partnum;
            pt.PartName = partname;
            // Save reports failure through mes rather than by returning a value, so the message
            // string alone decides whether the dialog closes.
            new PartBLL().Save(out mes, pt);
            if (mes != "")
            {
                MessageBox.Show(this, mes, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When the form is shown as a modal dialog, assigning DialogResult closes it and hands
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
        //获取部门编号处理方法
        private int getPartNum()
        {
            string mes;
            DataTable dt = new PartBLL().GetData(out mes);
            if (mes != "")
            {
                MessageBox.Show(this, mes, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // If loading fails, the error is shown and the fixed fallback number is used
                // instead of a computed one.
                return 100000;//错误输出
            }
            // Starts one past the current row count and moves up until no loaded department holds
            // that number.
            int num = dt.Rows.Count + 1;
            bool taken = true;
            // With stored numbers 1, 2 and 4 there are three rows, so num starts at 4. It matches,
            // moves to 5, finds no match and returns 5.
            while (taken)
            {
                taken = false;
                foreach (DataRow row in dt.Rows)
                    if (Convert.ToString(row["part_num"]) == num.ToString()) taken = true;
                if (taken) num++;
            }
            return num;
        }

        //部门编号输入框失去焦点事件
        private void txtPartNum_Leave(object sender, EventArgs e)
        {
            // A failed check clears the box and puts focus back on it.
            if (!RegexUtils.IsInt(txtPartNum.Text.Trim(), 1, 1000))//判断是否为整数，范围为1-1000
            {
                MessageBox.Show(this, "部门编号请输入正整数字符，范围：1到1000", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPartNum.Text = "";
                txtPartNum.Focus();
                return;
            }
        }

        //部门名称输入框失去焦点事件
        private void txtPartName_Leave(object sender, EventArgs e)
        {
            // The trimmed text is passed through SubString with a limit of 20 and written back, so
            // Submit reads the shortened value.
            txtPartName.Text = RegexUtils.SubString(txtPartName.Text.Trim(), 20);//截取文本框中的字符串
        }

        //取消按钮点击事件
        private void btnCancl_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The number box takes at most 4 characters and the name box 10. The Leave and Click
        /// handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPartNum = new TextBox();
            this.txtPartName = new TextBox();
            this.label2 = new Label();
            this.btnSubmit = new Button();
            this.btnCancl = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 30);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "部门编号";
            // 
            // txtPartNum
            // 
            this.txtPartNum.Location = new Point(108, 27);
            this.txtPartNum.MaxLength = 4;
            this.txtPartNum.Name = "txtPartNum";
            this.txtPartNum.Size = new Size(150, 23);
            this.txtPartNum.TabIndex = 1;
            this.txtPartNum.Leave += new EventHandler(this.txtPartNum_Leave);
            // 
            // txtPartName
            // 
            this.txtPartName.Location = new Point(108, 71);
            this.txtPartName.MaxLength = 10;
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new Size(150, 23);
            this.txtPartName.TabIndex = 3;
            this.txtPartName.Leave += new EventHandler(this.txtPartName_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(25, 74);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "部门名称";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(41, 113);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 23);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // btnCancl
            // 
            this.btnCancl.Location = new Point(166, 113);
            this.btnCancl.Name = "btnCancl";
            this.btnCancl.Size = new Size(75, 23);
            this.btnCancl.TabIndex = 9;
            this.btnCancl.Text = "取消";
            this.btnCancl.UseVisualStyleBackColor = true;
            this.btnCancl.Click += new EventHandler(this.btnCancl_Click);
            // 
            // FrmPartAdd
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 154);
            this.Controls.Add(this.btnCancl);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtPartName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPartNum);
            this.Controls.Add(this.label1);
            this.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPartAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
