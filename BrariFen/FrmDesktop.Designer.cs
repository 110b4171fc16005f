namespace BrariFen
{
    partial class FrmDesktop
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
            this.cb_menu = new System.Windows.Forms.CheckBox();
            this.cb_icon = new System.Windows.Forms.CheckBox();
            this.cb_dkq = new System.Windows.Forms.CheckBox();
            this.cb_desk = new System.Windows.Forms.CheckBox();
            this.gb_desk = new System.Windows.Forms.GroupBox();
            this.rb_desk1 = new System.Windows.Forms.RadioButton();
            this.rb_desk2 = new System.Windows.Forms.RadioButton();
            this.btn_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_desk.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_menu
            // 
            this.cb_menu.AutoSize = true;
            this.cb_menu.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_menu.Location = new System.Drawing.Point(38, 37);
            this.cb_menu.Name = "cb_menu";
            this.cb_menu.Size = new System.Drawing.Size(82, 18);
            this.cb_menu.TabIndex = 0;
            this.cb_menu.Text = "显示菜单";
            this.cb_menu.UseVisualStyleBackColor = true;
            this.cb_menu.CheckedChanged += new System.EventHandler(this.cb_menu_CheckedChanged);
            // 
            // cb_icon
            // 
            this.cb_icon.AutoSize = true;
            this.cb_icon.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_icon.Location = new System.Drawing.Point(38, 70);
            this.cb_icon.Name = "cb_icon";
            this.cb_icon.Size = new System.Drawing.Size(110, 18);
            this.cb_icon.TabIndex = 0;
            this.cb_icon.Text = "显示快捷菜单";
            this.cb_icon.UseVisualStyleBackColor = true;
            this.cb_icon.CheckedChanged += new System.EventHandler(this.cb_icon_CheckedChanged);
            // 
            // cb_dkq
            // 
            this.cb_dkq.AutoSize = true;
            this.cb_dkq.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_dkq.Location = new System.Drawing.Point(206, 70);
            this.cb_dkq.Name = "cb_dkq";
            this.cb_dkq.Size = new System.Drawing.Size(152, 18);
            this.cb_dkq.TabIndex = 0;
            this.cb_dkq.Text = "显示读卡器次数显示";
            this.cb_dkq.UseVisualStyleBackColor = true;
            this.cb_dkq.CheckedChanged += new System.EventHandler(this.cb_dkq_CheckedChanged);
            // 
            // cb_desk
            // 
            this.cb_desk.AutoSize = true;
            this.cb_desk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_desk.Location = new System.Drawing.Point(206, 37);
            this.cb_desk.Name = "cb_desk";
            this.cb_desk.Size = new System.Drawing.Size(110, 18);
            this.cb_desk.TabIndex = 0;
            this.cb_desk.Text = "显示桌面主题";
            this.cb_desk.UseVisualStyleBackColor = true;
            this.cb_desk.CheckedChanged += new System.EventHandler(this.cb_desk_CheckedChanged);
            // 
            // gb_desk
            // 
            this.gb_desk.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.gb_desk.Controls.Add(this.rb_desk2);
            this.gb_desk.Controls.Add(this.rb_desk1);
            this.gb_desk.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gb_desk.Location = new System.Drawing.Point(24, 102);
            this.gb_desk.Name = "gb_desk";
            this.gb_desk.Size = new System.Drawing.Size(334, 75);
            this.gb_desk.TabIndex = 2;
            this.gb_desk.TabStop = false;
            this.gb_desk.Text = "桌面主题";
            // 
            // rb_desk1
            // 
            this.rb_desk1.AutoSize = true;
            this.rb_desk1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_desk1.Location = new System.Drawing.Point(14, 37);
            this.rb_desk1.Name = "rb_desk1";
            this.rb_desk1.Size = new System.Drawing.Size(81, 18);
            this.rb_desk1.TabIndex = 0;
            this.rb_desk1.TabStop = true;
            this.rb_desk1.Text = "纯色主题";
            this.rb_desk1.UseVisualStyleBackColor = true;
            this.rb_desk1.CheckedChanged += new System.EventHandler(this.rb_desk1_CheckedChanged);
            // 
            // rb_desk2
            // 
            this.rb_desk2.AutoSize = true;
            this.rb_desk2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_desk2.Location = new System.Drawing.Point(182, 37);
            this.rb_desk2.Name = "rb_desk2";
            this.rb_desk2.Size = new System.Drawing.Size(81, 18);
            this.rb_desk2.TabIndex = 0;
            this.rb_desk2.TabStop = true;
            this.rb_desk2.Text = "图片主题";
            this.rb_desk2.UseVisualStyleBackColor = true;
            this.rb_desk2.CheckedChanged += new System.EventHandler(this.rb_desk2_CheckedChanged);
            // 
            // btn_close
            // 
            this.btn_close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_close.Location = new System.Drawing.Point(137, 226);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(29, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "说明：（1）桌面主题，设置后重启有效\r\n      （2）菜单设置只对当前有效，重启后依然显示";
            // 
            // FrmDesktop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(392, 272);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gb_desk);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.cb_desk);
            this.Controls.Add(this.cb_dkq);
            this.Controls.Add(this.cb_icon);
            this.Controls.Add(this.cb_menu);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDesktop";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "桌面设置";
            this.Load += new System.EventHandler(this.FrmDesktop_Load);
            this.Leave += new System.EventHandler(this.FrmDesktop_Leave);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDesktop_Leave);
            this.gb_desk.ResumeLayout(false);
            this.gb_desk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cb_menu;
        private System.Windows.Forms.CheckBox cb_icon;
        private System.Windows.Forms.CheckBox cb_dkq;
        private System.Windows.Forms.CheckBox cb_desk;
        private System.Windows.Forms.GroupBox gb_desk;
        private System.Windows.Forms.RadioButton rb_desk2;
        private System.Windows.Forms.RadioButton rb_desk1;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label1;
    }
}
