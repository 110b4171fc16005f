namespace BrariFen
{
    partial class FrmClearRecord
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHint = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnNotClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHint
            // 
            this.lblHint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHint.Location = new System.Drawing.Point(12, 15);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(316, 45);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "消费记录回收成功后，是否清除机器中的消费记录？";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(60, 70);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(90, 28);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "清除记录";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnNotClear
            // 
            this.btnNotClear.Location = new System.Drawing.Point(190, 70);
            this.btnNotClear.Name = "btnNotClear";
            this.btnNotClear.Size = new System.Drawing.Size(90, 28);
            this.btnNotClear.TabIndex = 1;
            this.btnNotClear.Text = "不清除";
            this.btnNotClear.UseVisualStyleBackColor = true;
            this.btnNotClear.Click += new System.EventHandler(this.btnNotClear_Click);
            // 
            // FrmClearRecord
            // 
            this.AcceptButton = this.btnNotClear;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNotClear;
            this.ClientSize = new System.Drawing.Size(340, 112);
            this.Controls.Add(this.btnNotClear);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblHint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClearRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清除记录";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnNotClear;
    }
}
