namespace BrariFen
{
    partial class FrmPerson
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPerson));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRecharge = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbWithdrawal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLoss = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRelieve = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUnlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExchange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRepealCard = new System.Windows.Forms.ToolStripButton();
            this.tsbDestroyCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDestroyPerson = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRefund = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBackList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImport = new System.Windows.Forms.ToolStripButton();
            this.tsbBuTie = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvPerson = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiLoss = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRelieve = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRepeal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDestroy = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 60);
            this.panel1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbQuery,
            this.toolStripSeparator7,
            this.tsbAdd,
            this.toolStripSeparator1,
            this.tsbEdit,
            this.toolStripSeparator13,
            this.tsbRecharge,
            this.toolStripSeparator2,
            this.tsbWithdrawal,
            this.toolStripSeparator12,
            this.tsbLoss,
            this.toolStripSeparator3,
            this.tsbRelieve,
            this.toolStripSeparator9,
            this.tsbUnlock,
            this.toolStripSeparator14,
            this.tsbExchange,
            this.toolStripSeparator4,
            this.toolStripSeparator10,
            this.tsbRepealCard,
            this.toolStripSeparator11,
            this.tsbDestroyPerson,
            this.tsbDestroyCard,
            this.toolStripSeparator5,
            this.tsbRefund,
            this.toolStripSeparator15,
            this.tsbBackList,
            this.toolStripSeparator8,
            this.tsbExport,
            this.toolStripSeparator6,
            this.tsbImport,
            this.tsbBuTie,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1184, 60);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbQuery
            // 
            this.tsbQuery.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuery.Image")));
            this.tsbQuery.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuery.Name = "tsbQuery";
            this.tsbQuery.Size = new System.Drawing.Size(49, 57);
            this.tsbQuery.Text = " 查找 ";
            this.tsbQuery.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbQuery.Click += new System.EventHandler(this.tsbQuery_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
            this.tsbAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(45, 57);
            this.tsbAdd.Text = " 开户";
            this.tsbAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdit.Image")));
            this.tsbEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(49, 57);
            this.tsbEdit.Text = " 修改 ";
            this.tsbEdit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbRecharge
            // 
            this.tsbRecharge.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecharge.Image")));
            this.tsbRecharge.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRecharge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecharge.Name = "tsbRecharge";
            this.tsbRecharge.Size = new System.Drawing.Size(49, 57);
            this.tsbRecharge.Text = " 充值 ";
            this.tsbRecharge.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRecharge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRecharge.Click += new System.EventHandler(this.tsbRecharge_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbWithdrawal
            // 
            this.tsbWithdrawal.Image = ((System.Drawing.Image)(resources.GetObject("tsbWithdrawal.Image")));
            this.tsbWithdrawal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbWithdrawal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWithdrawal.Name = "tsbWithdrawal";
            this.tsbWithdrawal.Size = new System.Drawing.Size(49, 57);
            this.tsbWithdrawal.Text = " 取款 ";
            this.tsbWithdrawal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbWithdrawal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbWithdrawal.Click += new System.EventHandler(this.tsbWithdrawal_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbLoss
            // 
            this.tsbLoss.Image = ((System.Drawing.Image)(resources.GetObject("tsbLoss.Image")));
            this.tsbLoss.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbLoss.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoss.Name = "tsbLoss";
            this.tsbLoss.Size = new System.Drawing.Size(49, 57);
            this.tsbLoss.Text = " 挂失 ";
            this.tsbLoss.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbLoss.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbLoss.Click += new System.EventHandler(this.tsbLoss_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbRelieve
            // 
            this.tsbRelieve.Image = ((System.Drawing.Image)(resources.GetObject("tsbRelieve.Image")));
            this.tsbRelieve.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRelieve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRelieve.Name = "tsbRelieve";
            this.tsbRelieve.Size = new System.Drawing.Size(49, 57);
            this.tsbRelieve.Text = " 解挂 ";
            this.tsbRelieve.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRelieve.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRelieve.Click += new System.EventHandler(this.tsbRelieve_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbUnlock
            // 
            this.tsbUnlock.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnlock.Image")));
            this.tsbUnlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnlock.Name = "tsbUnlock";
            this.tsbUnlock.Size = new System.Drawing.Size(49, 57);
            this.tsbUnlock.Text = " 解锁 ";
            this.tsbUnlock.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbUnlock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbUnlock.Click += new System.EventHandler(this.tsbUnlock_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbExchange
            // 
            this.tsbExchange.Image = ((System.Drawing.Image)(resources.GetObject("tsbExchange.Image")));
            this.tsbExchange.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExchange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExchange.Name = "tsbExchange";
            this.tsbExchange.Size = new System.Drawing.Size(41, 57);
            this.tsbExchange.Text = "补卡";
            this.tsbExchange.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExchange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExchange.Click += new System.EventHandler(this.tsbExchange_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 60);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbRepealCard
            // 
            this.tsbRepealCard.Image = ((System.Drawing.Image)(resources.GetObject("tsbRepealCard.Image")));
            this.tsbRepealCard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRepealCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRepealCard.Name = "tsbRepealCard";
            this.tsbRepealCard.Size = new System.Drawing.Size(49, 57);
            this.tsbRepealCard.Text = " 退卡 ";
            this.tsbRepealCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbRepealCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRepealCard.Click += new System.EventHandler(this.tsbRepealCard_Click);
            // 
            // tsbDestroyCard
            // 
            this.tsbDestroyCard.Image = ((System.Drawing.Image)(resources.GetObject("tsbDestroyCard.Image")));
            this.tsbDestroyCard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDestroyCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDestroyCard.Name = "tsbDestroyCard";
            this.tsbDestroyCard.Size = new System.Drawing.Size(55, 57);
            this.tsbDestroyCard.Text = "还原卡";
            this.tsbDestroyCard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbDestroyCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDestroyCard.Click += new System.EventHandler(this.tsbDestroyCard_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbDestroyPerson
            // 
            this.tsbDestroyPerson.Image = ((System.Drawing.Image)(resources.GetObject("tsbDestroyPerson.Image")));
            this.tsbDestroyPerson.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbDestroyPerson.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDestroyPerson.Name = "tsbDestroyPerson";
            this.tsbDestroyPerson.Size = new System.Drawing.Size(49, 57);
            this.tsbDestroyPerson.Text = " 销户 ";
            this.tsbDestroyPerson.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbDestroyPerson.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbDestroyPerson.Click += new System.EventHandler(this.tsbDestroyPerson_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbRefund
            // 
            this.tsbRefund.Image = ((System.Drawing.Image)(resources.GetObject("tsbRefund.Image")));
            this.tsbRefund.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRefund.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefund.Name = "tsbRefund";
            this.tsbRefund.Size = new System.Drawing.Size(63, 57);
            this.tsbRefund.Text = " 退余额 ";
            this.tsbRefund.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbRefund.Click += new System.EventHandler(this.tsbRefund_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbBackList
            // 
            this.tsbBackList.Image = ((System.Drawing.Image)(resources.GetObject("tsbBackList.Image")));
            this.tsbBackList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbBackList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBackList.Name = "tsbBackList";
            this.tsbBackList.Size = new System.Drawing.Size(55, 57);
            this.tsbBackList.Text = "黑名单";
            this.tsbBackList.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbBackList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbBackList.Click += new System.EventHandler(this.tsbBackList_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbExport
            // 
            this.tsbExport.Image = ((System.Drawing.Image)(resources.GetObject("tsbExport.Image")));
            this.tsbExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Size = new System.Drawing.Size(49, 57);
            this.tsbExport.Text = " 导出 ";
            this.tsbExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 60);
            // 
            // tsbImport
            // 
            this.tsbImport.Image = ((System.Drawing.Image)(resources.GetObject("tsbImport.Image")));
            this.tsbImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImport.Name = "tsbImport";
            this.tsbImport.Size = new System.Drawing.Size(41, 57);
            this.tsbImport.Text = "导入";
            this.tsbImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbImport.Click += new System.EventHandler(this.tsbImport_Click);
            // 
            // tsbBuTie
            // 
            this.tsbBuTie.Image = ((System.Drawing.Image)(resources.GetObject("tsbBuTie.Image")));
            this.tsbBuTie.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbBuTie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBuTie.Name = "tsbBuTie";
            this.tsbBuTie.Size = new System.Drawing.Size(69, 57);
            this.tsbBuTie.Text = "补贴操作";
            this.tsbBuTie.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tsbBuTie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbBuTie.ToolTipText = "补贴管理";
            this.tsbBuTie.Click += new System.EventHandler(this.tsbBuTie_Click);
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
            this.panel2.Controls.Add(this.dgvPerson);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1184, 702);
            this.panel2.TabIndex = 1;
            // 
            // dgvPerson
            // 
            this.dgvPerson.AllowUserToAddRows = false;
            this.dgvPerson.AllowUserToDeleteRows = false;
            this.dgvPerson.AllowUserToResizeRows = false;
            this.dgvPerson.BackgroundColor = System.Drawing.Color.White;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPerson.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvPerson.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPerson.ContextMenuStrip = this.contextMenuStrip1;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPerson.DefaultCellStyle = defaultCellStyle;
            this.dgvPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPerson.Location = new System.Drawing.Point(0, 0);
            this.dgvPerson.MultiSelect = false;
            this.dgvPerson.Name = "dgvPerson";
            this.dgvPerson.ReadOnly = true;
            this.dgvPerson.RowHeadersVisible = false;
            this.dgvPerson.RowTemplate.Height = 23;
            this.dgvPerson.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPerson.Size = new System.Drawing.Size(1184, 702);
            this.dgvPerson.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 10F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoss,
            this.tsmiRelieve,
            this.tsmiExchange,
            this.tsmiRepeal,
            this.tsmiAdd,
            this.tsmiDestroy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 136);
            // 
            // tsmiLoss
            // 
            this.tsmiLoss.Name = "tsmiLoss";
            this.tsmiLoss.Size = new System.Drawing.Size(102, 22);
            this.tsmiLoss.Text = "挂失";
            this.tsmiLoss.Click += new System.EventHandler(this.tsbLoss_Click);
            // 
            // tsmiRelieve
            // 
            this.tsmiRelieve.Name = "tsmiRelieve";
            this.tsmiRelieve.Size = new System.Drawing.Size(102, 22);
            this.tsmiRelieve.Text = "解挂";
            this.tsmiRelieve.Click += new System.EventHandler(this.tsbRelieve_Click);
            // 
            // tsmiExchange
            // 
            this.tsmiExchange.Name = "tsmiExchange";
            this.tsmiExchange.Size = new System.Drawing.Size(102, 22);
            this.tsmiExchange.Text = "补卡";
            this.tsmiExchange.Click += new System.EventHandler(this.tsbExchange_Click);
            // 
            // tsmiRepeal
            // 
            this.tsmiRepeal.Name = "tsmiRepeal";
            this.tsmiRepeal.Size = new System.Drawing.Size(102, 22);
            this.tsmiRepeal.Text = "退卡";
            this.tsmiRepeal.Click += new System.EventHandler(this.tsbRepealCard_Click);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(102, 22);
            this.tsmiAdd.Text = "开户";
            this.tsmiAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsmiDestroy
            // 
            this.tsmiDestroy.Name = "tsmiDestroy";
            this.tsmiDestroy.Size = new System.Drawing.Size(102, 22);
            this.tsmiDestroy.Text = "销户";
            this.tsmiDestroy.Click += new System.EventHandler(this.tsbDestroyPerson_Click);
            // 
            // FrmPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 762);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmPerson";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员操作";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPerson_FormClosing);
            this.Load += new System.EventHandler(this.FrmPerson_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPerson)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbRecharge;
        private System.Windows.Forms.ToolStripButton tsbLoss;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbExchange;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbDestroyPerson;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvPerson;
        private System.Windows.Forms.ToolStripButton tsbQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoss;
        private System.Windows.Forms.ToolStripMenuItem tsmiExchange;
        private System.Windows.Forms.ToolStripMenuItem tsmiDestroy;
        private System.Windows.Forms.ToolStripButton tsbBackList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbRelieve;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbDestroyCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbRepealCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmiRelieve;
        private System.Windows.Forms.ToolStripMenuItem tsmiRepeal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton tsbWithdrawal;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbUnlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton tsbRefund;
        private System.Windows.Forms.ToolStripButton tsbImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripButton tsbBuTie;
    }
}
