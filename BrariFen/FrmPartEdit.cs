/*
 * Dialog for renaming an existing department, chosen by the id passed to the constructor. The Load
 * handler fetches that Part through PartBLL.GetDataById and shows its number in a read-only box
 * and its name in an editable one. Submit writes only the trimmed new name into that same fetched
 * object and passes it to PartBLL.Save, so every other field goes back as it was loaded. An error
 * message from either call is shown, and only a save with an empty message sets DialogResult to
 * OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariFen.Code.Entity;
using BrariFen.Code.BLL;
using BrariFen.Utils;
namespace BrariFen
{
    public class FrmPartEdit : Form
    {
        /// <summary>
        /// Key of the department to load. It is stored before InitializeComponent so the Load
        /// handler can use it.
        /// </summary>
        private int id;
        /// <summary>
        /// Entity fetched on load. Submit changes and saves this same instance.
        /// </summary>
        private Part pt;
        private Button btnCancl;
        private Button btnSubmit;
        private TextBox txtPartName;
        private Label label2;
        private TextBox txtPartNum;
        private Label label1;
        private IContainer components = null;

        public FrmPartEdit(int id)
        {
            this.id = id;
            InitializeComponent();
        }

        //窗体加载事件
        private void FrmPartEdit_Load(object sender, EventArgs e)
        {
            string mes;
            // On a non-empty message the boxes are left unfilled.
            pt = new PartBLL().GetDataById(out mes,id);
            if (mes != "")
            {
                MessageBox.Show(this, mes, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            txtPartNum.Text = pt.PartNum.ToString();
            txtPartName.Text = pt.PartName;
        }

        //部门名称输入框失去焦点事件
        private void txtPartName_Leave(object sender, EventArgs e)
        {
            txtPartName.Text = RegexUtils.SubString(txtPartName.Text.Trim(), 20);//截取文本框中的字符串
        }

        //取消按钮点击事件
        private void btnCancl_Click(object sender, EventArgs e)
        {

            this.DialogResult = DialogResult.Cancel;
        }

        //提交按钮点击事件
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Only the name is checked, because the number box is read-only and its text is never
            // read back.
            if (txtPartName.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入部门名称", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPartName.Text = "";
                txtPartName.Focus();
                return;
            }
            string partname = txtPartName.Text.Trim();
            pt.PartName = partname;

            string mes;
            // A non-empty mes is shown and the dialog stays open for another attempt.
            new PartBLL().Save(out mes, pt);
            if (mes != "")
            {
                MessageBox.Show(this, mes, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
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
        /// Unlike the add dialog, txtPartNum is ReadOnly and has no Leave handler. The Load event
        /// is wired near the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancl = new Button();
            this.btnSubmit = new Button();
            this.txtPartName = new TextBox();
            this.label2 = new Label();
            this.txtPartNum = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // btnCancl
            // 
            this.btnCancl.Location = new Point(170, 106);
            this.btnCancl.Name = "btnCancl";
            this.btnCancl.Size = new Size(75, 23);
            this.btnCancl.TabIndex = 21;
            this.btnCancl.Text = "取消";
            this.btnCancl.UseVisualStyleBackColor = true;
            this.btnCancl.Click += new EventHandler(this.btnCancl_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(40, 106);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 23);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "确定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // txtPartName
            // 
            this.txtPartName.Location = new Point(108, 61);
            this.txtPartName.MaxLength = 10;
            this.txtPartName.Name = "txtPartName";
            this.txtPartName.Size = new Size(150, 23);
            this.txtPartName.TabIndex = 15;
            this.txtPartName.Leave += new EventHandler(this.txtPartName_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(25, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "部门名称";
            // 
            // txtPartNum
            // 
            this.txtPartNum.Location = new Point(108, 17);
            this.txtPartNum.MaxLength = 4;
            this.txtPartNum.Name = "txtPartNum";
            this.txtPartNum.ReadOnly = true;
            this.txtPartNum.Size = new Size(150, 23);
            this.txtPartNum.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "部门编号";
            // 
            // FrmPartEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 144);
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
            this.Name = "FrmPartEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改";
            this.Load += new EventHandler(this.FrmPartEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
