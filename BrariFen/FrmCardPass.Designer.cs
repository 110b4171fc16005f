namespace BrariFen
{
    partial class FrmCardPass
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
            this.btn_usSetPwd = new System.Windows.Forms.Button();
            this.btn_usDelPwd = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_chk = new System.Windows.Forms.Button();
            this.status_result = new System.Windows.Forms.StatusStrip();
            this.tstl_1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.status_result.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_usSetPwd
            // 
            this.btn_usSetPwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_usSetPwd.ForeColor = System.Drawing.Color.DarkCyan;
            this.btn_usSetPwd.Location = new System.Drawing.Point(12, 12);
            this.btn_usSetPwd.Name = "btn_usSetPwd";
            this.btn_usSetPwd.Size = new System.Drawing.Size(84, 79);
            this.btn_usSetPwd.TabIndex = 2;
            this.btn_usSetPwd.Text = "制 作\r\n\r\n授权卡";
            this.btn_usSetPwd.UseVisualStyleBackColor = true;
            this.btn_usSetPwd.Click += new System.EventHandler(this.btn_usSetPwd_Click);
            // 
            // btn_usDelPwd
            // 
            this.btn_usDelPwd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_usDelPwd.ForeColor = System.Drawing.Color.Blue;
            this.btn_usDelPwd.Location = new System.Drawing.Point(102, 12);
            this.btn_usDelPwd.Name = "btn_usDelPwd";
            this.btn_usDelPwd.Size = new System.Drawing.Size(84, 79);
            this.btn_usDelPwd.TabIndex = 3;
            this.btn_usDelPwd.Text = "恢 复\r\n\r\n普通卡";
            this.btn_usDelPwd.UseVisualStyleBackColor = true;
            this.btn_usDelPwd.Click += new System.EventHandler(this.btn_usDelPwd_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_exit.ForeColor = System.Drawing.Color.Sienna;
            this.btn_exit.Location = new System.Drawing.Point(302, 12);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(44, 79);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "退\r\n\r\n出";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_chk
            // 
            this.btn_chk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_chk.ForeColor = System.Drawing.Color.Green;
            this.btn_chk.Location = new System.Drawing.Point(192, 12);
            this.btn_chk.Name = "btn_chk";
            this.btn_chk.Size = new System.Drawing.Size(84, 79);
            this.btn_chk.TabIndex = 3;
            this.btn_chk.Text = "检 测\r\n\r\n当前卡";
            this.btn_chk.UseVisualStyleBackColor = true;
            this.btn_chk.Click += new System.EventHandler(this.btn_chk_Click);
            // 
            // status_result
            // 
            this.status_result.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.status_result.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tstl_1});
            this.status_result.Location = new System.Drawing.Point(0, 95);
            this.status_result.Name = "status_result";
            this.status_result.Size = new System.Drawing.Size(358, 22);
            this.status_result.TabIndex = 4;
            this.status_result.Text = "sdfasdfasd";
            // 
            // tstl_1
            // 
            this.tstl_1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.tstl_1.Name = "tstl_1";
            this.tstl_1.Size = new System.Drawing.Size(80, 17);
            this.tstl_1.Text = "操作状态栏！";
            // 
            // FrmCardPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 117);
            this.Controls.Add(this.status_result);
            this.Controls.Add(this.btn_usSetPwd);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_chk);
            this.Controls.Add(this.btn_usDelPwd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmCardPass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "制作授权卡";
            this.Load += new System.EventHandler(this.FrmCardPass_Load);
            this.status_result.ResumeLayout(false);
            this.status_result.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_usSetPwd;
        private System.Windows.Forms.Button btn_usDelPwd;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_chk;
        private System.Windows.Forms.StatusStrip status_result;
        private System.Windows.Forms.ToolStripStatusLabel tstl_1;
    }
}
