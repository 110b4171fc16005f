namespace BrariFen
{
    partial class FrmMachineChoose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMachineChoose));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbTestConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFaultRetry = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAllSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNoSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvMachine = new System.Windows.Forms.DataGridView();
            this.tsbSpecial = new System.Windows.Forms.ToolStripButton();
            this.tsbCroect = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 60);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTestConnect,
            this.toolStripSeparator1,
            this.tsbStart,
            this.toolStripSeparator2,
            this.tsbFaultRetry,
            this.toolStripSeparator5,
            this.tsbAllSelect,
            this.toolStripSeparator3,
            this.tsbNoSelect,
            this.toolStripSeparator4,
            this.tsbCroect,
            this.tsbSpecial,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 60);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbTestConnect
            // 
            this.tsbTestConnect.Image = ((System.Drawing.Image)(resources.GetObject("tsbTestConnect.Image")));
            this.tsbTestConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbTestConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTestConnect.Name = "tsbTestConnect";
            this.tsbTestConnect.Size = new System.Drawing.Size(69, 57);
            this.tsbTestConnect.Text = "测试连接";
            this.tsbTestConnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbTestConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbTestConnect.Click += new System.EventHandler(this.tsbTestConnect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbStart
            // 
            this.tsbStart.Image = ((System.Drawing.Image)(resources.GetObject("tsbStart.Image")));
            this.tsbStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStart.Name = "tsbStart";
            this.tsbStart.Size = new System.Drawing.Size(49, 57);
            this.tsbStart.Text = " 开始 ";
            this.tsbStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbStart.Click += new System.EventHandler(this.tsbStart_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbFaultRetry
            // 
            this.tsbFaultRetry.Image = ((System.Drawing.Image)(resources.GetObject("tsbFaultRetry.Image")));
            this.tsbFaultRetry.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbFaultRetry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFaultRetry.Name = "tsbFaultRetry";
            this.tsbFaultRetry.Size = new System.Drawing.Size(69, 57);
            this.tsbFaultRetry.Text = "失败重发";
            this.tsbFaultRetry.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbFaultRetry.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbFaultRetry.Click += new System.EventHandler(this.tsbFaultRetry_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbAllSelect
            // 
            this.tsbAllSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbAllSelect.Image")));
            this.tsbAllSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAllSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAllSelect.Name = "tsbAllSelect";
            this.tsbAllSelect.Size = new System.Drawing.Size(49, 57);
            this.tsbAllSelect.Text = " 全选 ";
            this.tsbAllSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAllSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAllSelect.Click += new System.EventHandler(this.tsbAllSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbNoSelect
            // 
            this.tsbNoSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbNoSelect.Image")));
            this.tsbNoSelect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbNoSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNoSelect.Name = "tsbNoSelect";
            this.tsbNoSelect.Size = new System.Drawing.Size(49, 57);
            this.tsbNoSelect.Text = " 全消 ";
            this.tsbNoSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbNoSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbNoSelect.Click += new System.EventHandler(this.tsbNoSelect_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(49, 57);
            this.tsbExit.Text = " 退出 ";
            this.tsbExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvMachine);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(884, 402);
            this.panel2.TabIndex = 1;
            // 
            // dgvMachine
            // 
            this.dgvMachine.AllowUserToAddRows = false;
            this.dgvMachine.AllowUserToDeleteRows = false;
            this.dgvMachine.AllowUserToResizeRows = false;
            this.dgvMachine.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMachine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMachine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMachine.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMachine.Location = new System.Drawing.Point(0, 0);
            this.dgvMachine.Name = "dgvMachine";
            this.dgvMachine.ReadOnly = true;
            this.dgvMachine.RowHeadersVisible = false;
            this.dgvMachine.RowTemplate.Height = 23;
            this.dgvMachine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMachine.Size = new System.Drawing.Size(884, 402);
            this.dgvMachine.TabIndex = 0;
            // 
            // tsbSpecial
            // 
            this.tsbSpecial.Image = ((System.Drawing.Image)(resources.GetObject("tsbSpecial.Image")));
            this.tsbSpecial.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSpecial.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSpecial.Name = "tsbSpecial";
            this.tsbSpecial.Size = new System.Drawing.Size(69, 57);
            this.tsbSpecial.Text = "异常处理";
            this.tsbSpecial.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbSpecial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbSpecial.Click += new System.EventHandler(this.tsbSpecial_Click);
            // 
            // tsbCroect
            // 
            this.tsbCroect.Image = ((System.Drawing.Image)(resources.GetObject("tsbCroect.Image")));
            this.tsbCroect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCroect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCroect.Name = "tsbCroect";
            this.tsbCroect.Size = new System.Drawing.Size(69, 57);
            this.tsbCroect.Text = "纠错退款";
            this.tsbCroect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbCroect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbCroect.Click += new System.EventHandler(this.tsbCroect_Click);
            // 
            // FrmMachineChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 462);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMachineChoose";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消费记录回收";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMachineSelect_FormClosing);
            this.Load += new System.EventHandler(this.FrmMachineSelect_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachine)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbTestConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAllSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbNoSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvMachine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbFaultRetry;
        private System.Windows.Forms.ToolStripButton tsbCroect;
        private System.Windows.Forms.ToolStripButton tsbSpecial;
    }
}
