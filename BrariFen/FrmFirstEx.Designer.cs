namespace BrariFen
{
    partial class FrmFirstEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFirstEx));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_cardCom = new System.Windows.Forms.Label();
            this.lbl_sysUser = new System.Windows.Forms.Label();
            this.lbl_cardRef = new System.Windows.Forms.Label();
            this.ptb_devBrow = new System.Windows.Forms.PictureBox();
            this.ptb_devUser = new System.Windows.Forms.PictureBox();
            this.ptb_devRef = new System.Windows.Forms.PictureBox();
            this.ptb_cardRef = new System.Windows.Forms.PictureBox();
            this.ptb_userProc = new System.Windows.Forms.PictureBox();
            this.ptb_cardWrite = new System.Windows.Forms.PictureBox();
            this.ptb_sallCrorrect = new System.Windows.Forms.PictureBox();
            this.ptb_sallAbd = new System.Windows.Forms.PictureBox();
            this.ptb_cardRead = new System.Windows.Forms.PictureBox();
            this.ptb_userAdd = new System.Windows.Forms.PictureBox();
            this.ptb_devInfo = new System.Windows.Forms.PictureBox();
            this.ptb_sallRec = new System.Windows.Forms.PictureBox();
            this.lbl_devBrow = new System.Windows.Forms.Label();
            this.lbl_devUser = new System.Windows.Forms.Label();
            this.lbl_devRef = new System.Windows.Forms.Label();
            this.lbl_devInfo = new System.Windows.Forms.Label();
            this.lbl_userProc = new System.Windows.Forms.Label();
            this.lbl_userAdd = new System.Windows.Forms.Label();
            this.lbl_cardRead = new System.Windows.Forms.Label();
            this.lbl_cardWrite = new System.Windows.Forms.Label();
            this.lbl_sallRec = new System.Windows.Forms.Label();
            this.lbl_sallCrorrect = new System.Windows.Forms.Label();
            this.lbl_sallAbd = new System.Windows.Forms.Label();
            this.ptb_cardCom = new System.Windows.Forms.PictureBox();
            this.ptb_sysUser = new System.Windows.Forms.PictureBox();
            this.ptb_devFind = new System.Windows.Forms.PictureBox();
            this.ptb_devReset = new System.Windows.Forms.PictureBox();
            this.lbl_devFind = new System.Windows.Forms.Label();
            this.lbl_devReset = new System.Windows.Forms.Label();
            this.gpb_start = new System.Windows.Forms.GroupBox();
            this.gpb_device = new System.Windows.Forms.GroupBox();
            this.ptb_devSpecial = new System.Windows.Forms.PictureBox();
            this.lbl_devSpecial = new System.Windows.Forms.Label();
            this.ptb_devRst = new System.Windows.Forms.PictureBox();
            this.lbl_devRst = new System.Windows.Forms.Label();
            this.gpb_user = new System.Windows.Forms.GroupBox();
            this.gpb_card = new System.Windows.Forms.GroupBox();
            this.gpb_sall = new System.Windows.Forms.GroupBox();
            this.ptb_cardChk = new System.Windows.Forms.PictureBox();
            this.lbl_cardChk = new System.Windows.Forms.Label();
            this.gpb_cardChk = new System.Windows.Forms.GroupBox();
            this.gpb_rptBill = new System.Windows.Forms.GroupBox();
            this.ptb_billCard = new System.Windows.Forms.PictureBox();
            this.ptb_billAdd = new System.Windows.Forms.PictureBox();
            this.ptb_billSall = new System.Windows.Forms.PictureBox();
            this.ptb_billDec = new System.Windows.Forms.PictureBox();
            this.lbl_billAdd = new System.Windows.Forms.Label();
            this.lbl_billDec = new System.Windows.Forms.Label();
            this.ptb_billAll = new System.Windows.Forms.PictureBox();
            this.lbl_billCard = new System.Windows.Forms.Label();
            this.lbl_billAll = new System.Windows.Forms.Label();
            this.lbl_billSall = new System.Windows.Forms.Label();
            this.gpb_rptStat = new System.Windows.Forms.GroupBox();
            this.ptb_statAdd = new System.Windows.Forms.PictureBox();
            this.ptb_statSall = new System.Windows.Forms.PictureBox();
            this.ptb_statDec = new System.Windows.Forms.PictureBox();
            this.lbl_statAdd = new System.Windows.Forms.Label();
            this.lbl_statDec = new System.Windows.Forms.Label();
            this.ptbStatAll = new System.Windows.Forms.PictureBox();
            this.lbl_statAll = new System.Windows.Forms.Label();
            this.lbl_statSall = new System.Windows.Forms.Label();
            this.ptb_part = new System.Windows.Forms.PictureBox();
            this.lbl_part = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devBrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_userProc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallCrorrect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallAbd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_userAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sysUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devReset)).BeginInit();
            this.gpb_start.SuspendLayout();
            this.gpb_device.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devSpecial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devRst)).BeginInit();
            this.gpb_user.SuspendLayout();
            this.gpb_card.SuspendLayout();
            this.gpb_sall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardChk)).BeginInit();
            this.gpb_cardChk.SuspendLayout();
            this.gpb_rptBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billSall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billAll)).BeginInit();
            this.gpb_rptStat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statSall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbStatAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_part)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BrariFen.Properties.Resources.background;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1086, 715);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_cardCom
            // 
            this.lbl_cardCom.AutoSize = true;
            this.lbl_cardCom.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cardCom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_cardCom.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_cardCom.ForeColor = System.Drawing.Color.Gold;
            this.lbl_cardCom.Location = new System.Drawing.Point(128, 87);
            this.lbl_cardCom.Name = "lbl_cardCom";
            this.lbl_cardCom.Size = new System.Drawing.Size(67, 14);
            this.lbl_cardCom.TabIndex = 31;
            this.lbl_cardCom.Text = "通讯设置";
            this.lbl_cardCom.Click += new System.EventHandler(this.ptb_cardCom_Click);
            // 
            // lbl_sysUser
            // 
            this.lbl_sysUser.AutoSize = true;
            this.lbl_sysUser.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sysUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_sysUser.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_sysUser.ForeColor = System.Drawing.Color.Gold;
            this.lbl_sysUser.Location = new System.Drawing.Point(238, 87);
            this.lbl_sysUser.Name = "lbl_sysUser";
            this.lbl_sysUser.Size = new System.Drawing.Size(127, 14);
            this.lbl_sysUser.TabIndex = 29;
            this.lbl_sysUser.Text = "修改超级用户密码";
            this.lbl_sysUser.Click += new System.EventHandler(this.ptb_sysUser_Click);
            // 
            // lbl_cardRef
            // 
            this.lbl_cardRef.AutoSize = true;
            this.lbl_cardRef.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cardRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_cardRef.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_cardRef.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_cardRef.ForeColor = System.Drawing.Color.Gold;
            this.lbl_cardRef.Location = new System.Drawing.Point(34, 87);
            this.lbl_cardRef.Name = "lbl_cardRef";
            this.lbl_cardRef.Size = new System.Drawing.Size(67, 14);
            this.lbl_cardRef.TabIndex = 28;
            this.lbl_cardRef.Text = "卡片参数";
            this.lbl_cardRef.Click += new System.EventHandler(this.ptb_cardRef_Click);
            // 
            // ptb_devBrow
            // 
            this.ptb_devBrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devBrow.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devBrow.Image")));
            this.ptb_devBrow.Location = new System.Drawing.Point(26, 37);
            this.ptb_devBrow.Name = "ptb_devBrow";
            this.ptb_devBrow.Size = new System.Drawing.Size(64, 60);
            this.ptb_devBrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devBrow.TabIndex = 36;
            this.ptb_devBrow.TabStop = false;
            this.ptb_devBrow.Click += new System.EventHandler(this.ptb_devBrow_Click);
            // 
            // ptb_devUser
            // 
            this.ptb_devUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devUser.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devUser.Image")));
            this.ptb_devUser.Location = new System.Drawing.Point(159, 37);
            this.ptb_devUser.Name = "ptb_devUser";
            this.ptb_devUser.Size = new System.Drawing.Size(64, 60);
            this.ptb_devUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devUser.TabIndex = 36;
            this.ptb_devUser.TabStop = false;
            this.ptb_devUser.Click += new System.EventHandler(this.ptb_devUser_Click);
            // 
            // ptb_devRef
            // 
            this.ptb_devRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devRef.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devRef.Image")));
            this.ptb_devRef.Location = new System.Drawing.Point(296, 37);
            this.ptb_devRef.Name = "ptb_devRef";
            this.ptb_devRef.Size = new System.Drawing.Size(64, 60);
            this.ptb_devRef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devRef.TabIndex = 36;
            this.ptb_devRef.TabStop = false;
            this.ptb_devRef.Click += new System.EventHandler(this.ptb_devRef_Click);
            // 
            // ptb_cardRef
            // 
            this.ptb_cardRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_cardRef.Image = ((System.Drawing.Image)(resources.GetObject("ptb_cardRef.Image")));
            this.ptb_cardRef.Location = new System.Drawing.Point(37, 33);
            this.ptb_cardRef.Name = "ptb_cardRef";
            this.ptb_cardRef.Size = new System.Drawing.Size(53, 48);
            this.ptb_cardRef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_cardRef.TabIndex = 36;
            this.ptb_cardRef.TabStop = false;
            this.ptb_cardRef.Click += new System.EventHandler(this.ptb_cardRef_Click);
            // 
            // ptb_userProc
            // 
            this.ptb_userProc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_userProc.Image = ((System.Drawing.Image)(resources.GetObject("ptb_userProc.Image")));
            this.ptb_userProc.Location = new System.Drawing.Point(26, 38);
            this.ptb_userProc.Name = "ptb_userProc";
            this.ptb_userProc.Size = new System.Drawing.Size(64, 60);
            this.ptb_userProc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_userProc.TabIndex = 22;
            this.ptb_userProc.TabStop = false;
            this.ptb_userProc.Click += new System.EventHandler(this.ptb_userProc_Click);
            // 
            // ptb_cardWrite
            // 
            this.ptb_cardWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_cardWrite.Image = ((System.Drawing.Image)(resources.GetObject("ptb_cardWrite.Image")));
            this.ptb_cardWrite.Location = new System.Drawing.Point(163, 38);
            this.ptb_cardWrite.Name = "ptb_cardWrite";
            this.ptb_cardWrite.Size = new System.Drawing.Size(64, 60);
            this.ptb_cardWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_cardWrite.TabIndex = 23;
            this.ptb_cardWrite.TabStop = false;
            this.ptb_cardWrite.Click += new System.EventHandler(this.ptb_cardWrite_Click);
            // 
            // ptb_sallCrorrect
            // 
            this.ptb_sallCrorrect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_sallCrorrect.Image = ((System.Drawing.Image)(resources.GetObject("ptb_sallCrorrect.Image")));
            this.ptb_sallCrorrect.Location = new System.Drawing.Point(159, 35);
            this.ptb_sallCrorrect.Name = "ptb_sallCrorrect";
            this.ptb_sallCrorrect.Size = new System.Drawing.Size(64, 60);
            this.ptb_sallCrorrect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_sallCrorrect.TabIndex = 26;
            this.ptb_sallCrorrect.TabStop = false;
            this.ptb_sallCrorrect.Click += new System.EventHandler(this.ptb_sallCrorrect_Click);
            // 
            // ptb_sallAbd
            // 
            this.ptb_sallAbd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_sallAbd.Image = ((System.Drawing.Image)(resources.GetObject("ptb_sallAbd.Image")));
            this.ptb_sallAbd.Location = new System.Drawing.Point(295, 35);
            this.ptb_sallAbd.Name = "ptb_sallAbd";
            this.ptb_sallAbd.Size = new System.Drawing.Size(64, 60);
            this.ptb_sallAbd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_sallAbd.TabIndex = 26;
            this.ptb_sallAbd.TabStop = false;
            this.ptb_sallAbd.Click += new System.EventHandler(this.ptb_cardAbd_Click);
            // 
            // ptb_cardRead
            // 
            this.ptb_cardRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_cardRead.Image = ((System.Drawing.Image)(resources.GetObject("ptb_cardRead.Image")));
            this.ptb_cardRead.Location = new System.Drawing.Point(26, 38);
            this.ptb_cardRead.Name = "ptb_cardRead";
            this.ptb_cardRead.Size = new System.Drawing.Size(64, 60);
            this.ptb_cardRead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_cardRead.TabIndex = 20;
            this.ptb_cardRead.TabStop = false;
            this.ptb_cardRead.Click += new System.EventHandler(this.ptb_cardRead_Click);
            // 
            // ptb_userAdd
            // 
            this.ptb_userAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_userAdd.Image = ((System.Drawing.Image)(resources.GetObject("ptb_userAdd.Image")));
            this.ptb_userAdd.Location = new System.Drawing.Point(159, 38);
            this.ptb_userAdd.Name = "ptb_userAdd";
            this.ptb_userAdd.Size = new System.Drawing.Size(64, 60);
            this.ptb_userAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_userAdd.TabIndex = 27;
            this.ptb_userAdd.TabStop = false;
            this.ptb_userAdd.Click += new System.EventHandler(this.ptb_userAdd_Click);
            // 
            // ptb_devInfo
            // 
            this.ptb_devInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devInfo.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devInfo.Image")));
            this.ptb_devInfo.Location = new System.Drawing.Point(432, 37);
            this.ptb_devInfo.Name = "ptb_devInfo";
            this.ptb_devInfo.Size = new System.Drawing.Size(64, 60);
            this.ptb_devInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devInfo.TabIndex = 21;
            this.ptb_devInfo.TabStop = false;
            this.ptb_devInfo.Click += new System.EventHandler(this.ptb_devInfo_Click);
            // 
            // ptb_sallRec
            // 
            this.ptb_sallRec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_sallRec.Image = ((System.Drawing.Image)(resources.GetObject("ptb_sallRec.Image")));
            this.ptb_sallRec.Location = new System.Drawing.Point(26, 35);
            this.ptb_sallRec.Name = "ptb_sallRec";
            this.ptb_sallRec.Size = new System.Drawing.Size(64, 60);
            this.ptb_sallRec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_sallRec.TabIndex = 21;
            this.ptb_sallRec.TabStop = false;
            this.ptb_sallRec.Click += new System.EventHandler(this.ptb_sallRec_Click);
            // 
            // lbl_devBrow
            // 
            this.lbl_devBrow.AutoSize = true;
            this.lbl_devBrow.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devBrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devBrow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devBrow.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devBrow.ForeColor = System.Drawing.Color.White;
            this.lbl_devBrow.Location = new System.Drawing.Point(26, 98);
            this.lbl_devBrow.Name = "lbl_devBrow";
            this.lbl_devBrow.Size = new System.Drawing.Size(67, 14);
            this.lbl_devBrow.TabIndex = 28;
            this.lbl_devBrow.Text = "设备操作";
            this.lbl_devBrow.Click += new System.EventHandler(this.ptb_devBrow_Click);
            // 
            // lbl_devUser
            // 
            this.lbl_devUser.AutoSize = true;
            this.lbl_devUser.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devUser.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devUser.ForeColor = System.Drawing.Color.White;
            this.lbl_devUser.Location = new System.Drawing.Point(151, 98);
            this.lbl_devUser.Name = "lbl_devUser";
            this.lbl_devUser.Size = new System.Drawing.Size(82, 14);
            this.lbl_devUser.TabIndex = 28;
            this.lbl_devUser.Text = "操作员管理";
            this.lbl_devUser.Click += new System.EventHandler(this.ptb_devUser_Click);
            // 
            // lbl_devRef
            // 
            this.lbl_devRef.AutoSize = true;
            this.lbl_devRef.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devRef.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devRef.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devRef.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devRef.ForeColor = System.Drawing.Color.White;
            this.lbl_devRef.Location = new System.Drawing.Point(293, 98);
            this.lbl_devRef.Name = "lbl_devRef";
            this.lbl_devRef.Size = new System.Drawing.Size(67, 14);
            this.lbl_devRef.TabIndex = 28;
            this.lbl_devRef.Text = "设备参数";
            this.lbl_devRef.Click += new System.EventHandler(this.ptb_devRef_Click);
            // 
            // lbl_devInfo
            // 
            this.lbl_devInfo.AutoSize = true;
            this.lbl_devInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devInfo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devInfo.ForeColor = System.Drawing.Color.White;
            this.lbl_devInfo.Location = new System.Drawing.Point(429, 98);
            this.lbl_devInfo.Name = "lbl_devInfo";
            this.lbl_devInfo.Size = new System.Drawing.Size(67, 14);
            this.lbl_devInfo.TabIndex = 28;
            this.lbl_devInfo.Text = "信息回收";
            this.lbl_devInfo.Click += new System.EventHandler(this.ptb_devInfo_Click);
            // 
            // lbl_userProc
            // 
            this.lbl_userProc.AutoSize = true;
            this.lbl_userProc.BackColor = System.Drawing.Color.Transparent;
            this.lbl_userProc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_userProc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_userProc.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_userProc.ForeColor = System.Drawing.Color.White;
            this.lbl_userProc.Location = new System.Drawing.Point(26, 98);
            this.lbl_userProc.Name = "lbl_userProc";
            this.lbl_userProc.Size = new System.Drawing.Size(67, 14);
            this.lbl_userProc.TabIndex = 28;
            this.lbl_userProc.Text = "人员操作";
            this.lbl_userProc.Click += new System.EventHandler(this.ptb_userProc_Click);
            // 
            // lbl_userAdd
            // 
            this.lbl_userAdd.AutoSize = true;
            this.lbl_userAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_userAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_userAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_userAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_userAdd.ForeColor = System.Drawing.Color.White;
            this.lbl_userAdd.Location = new System.Drawing.Point(154, 98);
            this.lbl_userAdd.Name = "lbl_userAdd";
            this.lbl_userAdd.Size = new System.Drawing.Size(67, 14);
            this.lbl_userAdd.TabIndex = 28;
            this.lbl_userAdd.Text = "补贴管理";
            this.lbl_userAdd.Click += new System.EventHandler(this.ptb_userAdd_Click);
            // 
            // lbl_cardRead
            // 
            this.lbl_cardRead.AutoSize = true;
            this.lbl_cardRead.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cardRead.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_cardRead.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_cardRead.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_cardRead.ForeColor = System.Drawing.Color.White;
            this.lbl_cardRead.Location = new System.Drawing.Point(23, 98);
            this.lbl_cardRead.Name = "lbl_cardRead";
            this.lbl_cardRead.Size = new System.Drawing.Size(67, 14);
            this.lbl_cardRead.TabIndex = 28;
            this.lbl_cardRead.Text = "读卡信息";
            this.lbl_cardRead.Click += new System.EventHandler(this.ptb_cardRead_Click);
            // 
            // lbl_cardWrite
            // 
            this.lbl_cardWrite.AutoSize = true;
            this.lbl_cardWrite.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cardWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_cardWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_cardWrite.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_cardWrite.ForeColor = System.Drawing.Color.White;
            this.lbl_cardWrite.Location = new System.Drawing.Point(160, 98);
            this.lbl_cardWrite.Name = "lbl_cardWrite";
            this.lbl_cardWrite.Size = new System.Drawing.Size(67, 14);
            this.lbl_cardWrite.TabIndex = 28;
            this.lbl_cardWrite.Text = "写卡充值";
            this.lbl_cardWrite.Click += new System.EventHandler(this.ptb_cardWrite_Click);
            // 
            // lbl_sallRec
            // 
            this.lbl_sallRec.AutoSize = true;
            this.lbl_sallRec.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sallRec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_sallRec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_sallRec.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_sallRec.ForeColor = System.Drawing.Color.White;
            this.lbl_sallRec.Location = new System.Drawing.Point(26, 95);
            this.lbl_sallRec.Name = "lbl_sallRec";
            this.lbl_sallRec.Size = new System.Drawing.Size(67, 14);
            this.lbl_sallRec.TabIndex = 28;
            this.lbl_sallRec.Text = "消费回收";
            this.lbl_sallRec.Click += new System.EventHandler(this.ptb_sallRec_Click);
            // 
            // lbl_sallCrorrect
            // 
            this.lbl_sallCrorrect.AutoSize = true;
            this.lbl_sallCrorrect.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sallCrorrect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_sallCrorrect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_sallCrorrect.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_sallCrorrect.ForeColor = System.Drawing.Color.White;
            this.lbl_sallCrorrect.Location = new System.Drawing.Point(156, 95);
            this.lbl_sallCrorrect.Name = "lbl_sallCrorrect";
            this.lbl_sallCrorrect.Size = new System.Drawing.Size(67, 14);
            this.lbl_sallCrorrect.TabIndex = 28;
            this.lbl_sallCrorrect.Text = "纠错退款";
            this.lbl_sallCrorrect.Click += new System.EventHandler(this.ptb_sallCrorrect_Click);
            // 
            // lbl_sallAbd
            // 
            this.lbl_sallAbd.AutoSize = true;
            this.lbl_sallAbd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_sallAbd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_sallAbd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_sallAbd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_sallAbd.ForeColor = System.Drawing.Color.White;
            this.lbl_sallAbd.Location = new System.Drawing.Point(293, 95);
            this.lbl_sallAbd.Name = "lbl_sallAbd";
            this.lbl_sallAbd.Size = new System.Drawing.Size(67, 14);
            this.lbl_sallAbd.TabIndex = 28;
            this.lbl_sallAbd.Text = "异常处理";
            this.lbl_sallAbd.Click += new System.EventHandler(this.ptb_cardAbd_Click);
            // 
            // ptb_cardCom
            // 
            this.ptb_cardCom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_cardCom.Image = ((System.Drawing.Image)(resources.GetObject("ptb_cardCom.Image")));
            this.ptb_cardCom.Location = new System.Drawing.Point(131, 33);
            this.ptb_cardCom.Name = "ptb_cardCom";
            this.ptb_cardCom.Size = new System.Drawing.Size(53, 48);
            this.ptb_cardCom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_cardCom.TabIndex = 20;
            this.ptb_cardCom.TabStop = false;
            this.ptb_cardCom.Click += new System.EventHandler(this.ptb_cardCom_Click);
            // 
            // ptb_sysUser
            // 
            this.ptb_sysUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_sysUser.Image = ((System.Drawing.Image)(resources.GetObject("ptb_sysUser.Image")));
            this.ptb_sysUser.Location = new System.Drawing.Point(269, 33);
            this.ptb_sysUser.Name = "ptb_sysUser";
            this.ptb_sysUser.Size = new System.Drawing.Size(53, 48);
            this.ptb_sysUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_sysUser.TabIndex = 22;
            this.ptb_sysUser.TabStop = false;
            this.ptb_sysUser.Click += new System.EventHandler(this.ptb_sysUser_Click);
            // 
            // ptb_devFind
            // 
            this.ptb_devFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devFind.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devFind.Image")));
            this.ptb_devFind.Location = new System.Drawing.Point(523, 33);
            this.ptb_devFind.Name = "ptb_devFind";
            this.ptb_devFind.Size = new System.Drawing.Size(53, 48);
            this.ptb_devFind.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devFind.TabIndex = 21;
            this.ptb_devFind.TabStop = false;
            this.ptb_devFind.Click += new System.EventHandler(this.ptb_devFind_Click);
            // 
            // ptb_devReset
            // 
            this.ptb_devReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devReset.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devReset.Image")));
            this.ptb_devReset.Location = new System.Drawing.Point(651, 33);
            this.ptb_devReset.Name = "ptb_devReset";
            this.ptb_devReset.Size = new System.Drawing.Size(53, 48);
            this.ptb_devReset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devReset.TabIndex = 36;
            this.ptb_devReset.TabStop = false;
            this.ptb_devReset.Click += new System.EventHandler(this.ptb_devRst_Click);
            // 
            // lbl_devFind
            // 
            this.lbl_devFind.AutoSize = true;
            this.lbl_devFind.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devFind.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devFind.ForeColor = System.Drawing.Color.Gold;
            this.lbl_devFind.Location = new System.Drawing.Point(520, 87);
            this.lbl_devFind.Name = "lbl_devFind";
            this.lbl_devFind.Size = new System.Drawing.Size(67, 14);
            this.lbl_devFind.TabIndex = 29;
            this.lbl_devFind.Text = "搜索设备";
            this.lbl_devFind.Click += new System.EventHandler(this.ptb_devFind_Click);
            // 
            // lbl_devReset
            // 
            this.lbl_devReset.AutoSize = true;
            this.lbl_devReset.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devReset.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devReset.ForeColor = System.Drawing.Color.Gold;
            this.lbl_devReset.Location = new System.Drawing.Point(644, 87);
            this.lbl_devReset.Name = "lbl_devReset";
            this.lbl_devReset.Size = new System.Drawing.Size(82, 14);
            this.lbl_devReset.TabIndex = 29;
            this.lbl_devReset.Text = "设备初始化";
            this.lbl_devReset.Click += new System.EventHandler(this.ptb_devRst_Click);
            // 
            // gpb_start
            // 
            this.gpb_start.AutoSize = true;
            this.gpb_start.BackColor = System.Drawing.Color.Transparent;
            this.gpb_start.Controls.Add(this.ptb_cardCom);
            this.gpb_start.Controls.Add(this.ptb_devFind);
            this.gpb_start.Controls.Add(this.ptb_part);
            this.gpb_start.Controls.Add(this.ptb_sysUser);
            this.gpb_start.Controls.Add(this.lbl_cardRef);
            this.gpb_start.Controls.Add(this.lbl_sysUser);
            this.gpb_start.Controls.Add(this.lbl_part);
            this.gpb_start.Controls.Add(this.lbl_devFind);
            this.gpb_start.Controls.Add(this.ptb_devReset);
            this.gpb_start.Controls.Add(this.lbl_devReset);
            this.gpb_start.Controls.Add(this.ptb_cardRef);
            this.gpb_start.Controls.Add(this.lbl_cardCom);
            this.gpb_start.ForeColor = System.Drawing.Color.Gold;
            this.gpb_start.Location = new System.Drawing.Point(32, 584);
            this.gpb_start.Name = "gpb_start";
            this.gpb_start.Size = new System.Drawing.Size(780, 120);
            this.gpb_start.TabIndex = 39;
            this.gpb_start.TabStop = false;
            this.gpb_start.Text = "基础设置";
            // 
            // gpb_device
            // 
            this.gpb_device.BackColor = System.Drawing.Color.Transparent;
            this.gpb_device.Controls.Add(this.ptb_devSpecial);
            this.gpb_device.Controls.Add(this.lbl_devSpecial);
            this.gpb_device.Controls.Add(this.ptb_devUser);
            this.gpb_device.Controls.Add(this.ptb_devRst);
            this.gpb_device.Controls.Add(this.ptb_devRef);
            this.gpb_device.Controls.Add(this.ptb_devInfo);
            this.gpb_device.Controls.Add(this.ptb_devBrow);
            this.gpb_device.Controls.Add(this.lbl_devInfo);
            this.gpb_device.Controls.Add(this.lbl_devRst);
            this.gpb_device.Controls.Add(this.lbl_devBrow);
            this.gpb_device.Controls.Add(this.lbl_devRef);
            this.gpb_device.Controls.Add(this.lbl_devUser);
            this.gpb_device.ForeColor = System.Drawing.Color.White;
            this.gpb_device.Location = new System.Drawing.Point(32, 51);
            this.gpb_device.Name = "gpb_device";
            this.gpb_device.Size = new System.Drawing.Size(950, 120);
            this.gpb_device.TabIndex = 38;
            this.gpb_device.TabStop = false;
            this.gpb_device.Text = "收费机";
            // 
            // ptb_devSpecial
            // 
            this.ptb_devSpecial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devSpecial.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devSpecial.Image")));
            this.ptb_devSpecial.Location = new System.Drawing.Point(567, 37);
            this.ptb_devSpecial.Name = "ptb_devSpecial";
            this.ptb_devSpecial.Size = new System.Drawing.Size(64, 60);
            this.ptb_devSpecial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devSpecial.TabIndex = 38;
            this.ptb_devSpecial.TabStop = false;
            this.ptb_devSpecial.Click += new System.EventHandler(this.ptb_cardUser_Click);
            // 
            // lbl_devSpecial
            // 
            this.lbl_devSpecial.AutoSize = true;
            this.lbl_devSpecial.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devSpecial.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devSpecial.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devSpecial.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devSpecial.ForeColor = System.Drawing.Color.White;
            this.lbl_devSpecial.Location = new System.Drawing.Point(560, 98);
            this.lbl_devSpecial.Name = "lbl_devSpecial";
            this.lbl_devSpecial.Size = new System.Drawing.Size(82, 14);
            this.lbl_devSpecial.TabIndex = 39;
            this.lbl_devSpecial.Text = "黑名单发送";
            this.lbl_devSpecial.Click += new System.EventHandler(this.ptb_cardUser_Click);
            // 
            // ptb_devRst
            // 
            this.ptb_devRst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_devRst.Image = ((System.Drawing.Image)(resources.GetObject("ptb_devRst.Image")));
            this.ptb_devRst.Location = new System.Drawing.Point(833, 37);
            this.ptb_devRst.Name = "ptb_devRst";
            this.ptb_devRst.Size = new System.Drawing.Size(64, 60);
            this.ptb_devRst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_devRst.TabIndex = 36;
            this.ptb_devRst.TabStop = false;
            this.ptb_devRst.Click += new System.EventHandler(this.ptb_devRst_Click);
            // 
            // lbl_devRst
            // 
            this.lbl_devRst.AutoSize = true;
            this.lbl_devRst.BackColor = System.Drawing.Color.Transparent;
            this.lbl_devRst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_devRst.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_devRst.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_devRst.ForeColor = System.Drawing.Color.Gold;
            this.lbl_devRst.Location = new System.Drawing.Point(824, 98);
            this.lbl_devRst.Name = "lbl_devRst";
            this.lbl_devRst.Size = new System.Drawing.Size(82, 14);
            this.lbl_devRst.TabIndex = 28;
            this.lbl_devRst.Text = "设备初始化";
            this.lbl_devRst.Click += new System.EventHandler(this.ptb_devRst_Click);
            // 
            // gpb_user
            // 
            this.gpb_user.BackColor = System.Drawing.Color.Transparent;
            this.gpb_user.Controls.Add(this.ptb_userAdd);
            this.gpb_user.Controls.Add(this.lbl_userAdd);
            this.gpb_user.Controls.Add(this.lbl_userProc);
            this.gpb_user.Controls.Add(this.ptb_userProc);
            this.gpb_user.ForeColor = System.Drawing.Color.White;
            this.gpb_user.Location = new System.Drawing.Point(32, 195);
            this.gpb_user.Name = "gpb_user";
            this.gpb_user.Size = new System.Drawing.Size(263, 120);
            this.gpb_user.TabIndex = 39;
            this.gpb_user.TabStop = false;
            this.gpb_user.Text = "人员";
            // 
            // gpb_card
            // 
            this.gpb_card.BackColor = System.Drawing.Color.Transparent;
            this.gpb_card.Controls.Add(this.ptb_cardRead);
            this.gpb_card.Controls.Add(this.lbl_cardRead);
            this.gpb_card.Controls.Add(this.ptb_cardWrite);
            this.gpb_card.Controls.Add(this.lbl_cardWrite);
            this.gpb_card.ForeColor = System.Drawing.Color.White;
            this.gpb_card.Location = new System.Drawing.Point(301, 195);
            this.gpb_card.Name = "gpb_card";
            this.gpb_card.Size = new System.Drawing.Size(263, 120);
            this.gpb_card.TabIndex = 40;
            this.gpb_card.TabStop = false;
            this.gpb_card.Text = "读卡器";
            // 
            // gpb_sall
            // 
            this.gpb_sall.BackColor = System.Drawing.Color.Transparent;
            this.gpb_sall.Controls.Add(this.ptb_sallAbd);
            this.gpb_sall.Controls.Add(this.ptb_sallRec);
            this.gpb_sall.Controls.Add(this.ptb_sallCrorrect);
            this.gpb_sall.Controls.Add(this.lbl_sallRec);
            this.gpb_sall.Controls.Add(this.lbl_sallCrorrect);
            this.gpb_sall.Controls.Add(this.lbl_sallAbd);
            this.gpb_sall.ForeColor = System.Drawing.Color.White;
            this.gpb_sall.Location = new System.Drawing.Point(570, 195);
            this.gpb_sall.Name = "gpb_sall";
            this.gpb_sall.Size = new System.Drawing.Size(412, 120);
            this.gpb_sall.TabIndex = 41;
            this.gpb_sall.TabStop = false;
            this.gpb_sall.Text = "消费";
            // 
            // ptb_cardChk
            // 
            this.ptb_cardChk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_cardChk.Image = ((System.Drawing.Image)(resources.GetObject("ptb_cardChk.Image")));
            this.ptb_cardChk.Location = new System.Drawing.Point(12, 16);
            this.ptb_cardChk.Name = "ptb_cardChk";
            this.ptb_cardChk.Size = new System.Drawing.Size(64, 60);
            this.ptb_cardChk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_cardChk.TabIndex = 40;
            this.ptb_cardChk.TabStop = false;
            this.ptb_cardChk.Click += new System.EventHandler(this.ptb_cardChk_Click);
            // 
            // lbl_cardChk
            // 
            this.lbl_cardChk.AutoSize = true;
            this.lbl_cardChk.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cardChk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_cardChk.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_cardChk.ForeColor = System.Drawing.Color.Yellow;
            this.lbl_cardChk.Location = new System.Drawing.Point(5, 79);
            this.lbl_cardChk.Name = "lbl_cardChk";
            this.lbl_cardChk.Size = new System.Drawing.Size(82, 14);
            this.lbl_cardChk.TabIndex = 41;
            this.lbl_cardChk.Text = "检测读卡器";
            // 
            // gpb_cardChk
            // 
            this.gpb_cardChk.BackColor = System.Drawing.Color.Transparent;
            this.gpb_cardChk.Controls.Add(this.ptb_cardChk);
            this.gpb_cardChk.Controls.Add(this.lbl_cardChk);
            this.gpb_cardChk.ForeColor = System.Drawing.Color.Red;
            this.gpb_cardChk.Location = new System.Drawing.Point(892, 604);
            this.gpb_cardChk.Name = "gpb_cardChk";
            this.gpb_cardChk.Size = new System.Drawing.Size(90, 100);
            this.gpb_cardChk.TabIndex = 42;
            this.gpb_cardChk.TabStop = false;
            // 
            // gpb_rptBill
            // 
            this.gpb_rptBill.BackColor = System.Drawing.Color.Transparent;
            this.gpb_rptBill.Controls.Add(this.ptb_billCard);
            this.gpb_rptBill.Controls.Add(this.ptb_billAdd);
            this.gpb_rptBill.Controls.Add(this.ptb_billSall);
            this.gpb_rptBill.Controls.Add(this.ptb_billDec);
            this.gpb_rptBill.Controls.Add(this.lbl_billAdd);
            this.gpb_rptBill.Controls.Add(this.lbl_billDec);
            this.gpb_rptBill.Controls.Add(this.ptb_billAll);
            this.gpb_rptBill.Controls.Add(this.lbl_billCard);
            this.gpb_rptBill.Controls.Add(this.lbl_billAll);
            this.gpb_rptBill.Controls.Add(this.lbl_billSall);
            this.gpb_rptBill.ForeColor = System.Drawing.Color.White;
            this.gpb_rptBill.Location = new System.Drawing.Point(32, 335);
            this.gpb_rptBill.Name = "gpb_rptBill";
            this.gpb_rptBill.Size = new System.Drawing.Size(532, 107);
            this.gpb_rptBill.TabIndex = 43;
            this.gpb_rptBill.TabStop = false;
            this.gpb_rptBill.Text = "明细报表";
            // 
            // ptb_billCard
            // 
            this.ptb_billCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_billCard.Image = ((System.Drawing.Image)(resources.GetObject("ptb_billCard.Image")));
            this.ptb_billCard.Location = new System.Drawing.Point(432, 32);
            this.ptb_billCard.Name = "ptb_billCard";
            this.ptb_billCard.Size = new System.Drawing.Size(53, 48);
            this.ptb_billCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_billCard.TabIndex = 31;
            this.ptb_billCard.TabStop = false;
            this.ptb_billCard.Click += new System.EventHandler(this.ptb_billCard_Click);
            // 
            // ptb_billAdd
            // 
            this.ptb_billAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_billAdd.Image = ((System.Drawing.Image)(resources.GetObject("ptb_billAdd.Image")));
            this.ptb_billAdd.Location = new System.Drawing.Point(29, 32);
            this.ptb_billAdd.Name = "ptb_billAdd";
            this.ptb_billAdd.Size = new System.Drawing.Size(53, 48);
            this.ptb_billAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_billAdd.TabIndex = 30;
            this.ptb_billAdd.TabStop = false;
            this.ptb_billAdd.Click += new System.EventHandler(this.ptb_billAdd_Click);
            // 
            // ptb_billSall
            // 
            this.ptb_billSall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_billSall.Image = ((System.Drawing.Image)(resources.GetObject("ptb_billSall.Image")));
            this.ptb_billSall.Location = new System.Drawing.Point(223, 32);
            this.ptb_billSall.Name = "ptb_billSall";
            this.ptb_billSall.Size = new System.Drawing.Size(53, 48);
            this.ptb_billSall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_billSall.TabIndex = 29;
            this.ptb_billSall.TabStop = false;
            this.ptb_billSall.Click += new System.EventHandler(this.ptb_billSall_Click);
            // 
            // ptb_billDec
            // 
            this.ptb_billDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_billDec.Image = ((System.Drawing.Image)(resources.GetObject("ptb_billDec.Image")));
            this.ptb_billDec.Location = new System.Drawing.Point(121, 32);
            this.ptb_billDec.Name = "ptb_billDec";
            this.ptb_billDec.Size = new System.Drawing.Size(53, 48);
            this.ptb_billDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_billDec.TabIndex = 29;
            this.ptb_billDec.TabStop = false;
            this.ptb_billDec.Click += new System.EventHandler(this.ptb_billDec_Click);
            // 
            // lbl_billAdd
            // 
            this.lbl_billAdd.AutoSize = true;
            this.lbl_billAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_billAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_billAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billAdd.ForeColor = System.Drawing.Color.White;
            this.lbl_billAdd.Location = new System.Drawing.Point(36, 83);
            this.lbl_billAdd.Name = "lbl_billAdd";
            this.lbl_billAdd.Size = new System.Drawing.Size(37, 14);
            this.lbl_billAdd.TabIndex = 28;
            this.lbl_billAdd.Text = "充值";
            this.lbl_billAdd.Click += new System.EventHandler(this.ptb_billAdd_Click);
            // 
            // lbl_billDec
            // 
            this.lbl_billDec.AutoSize = true;
            this.lbl_billDec.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_billDec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_billDec.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billDec.ForeColor = System.Drawing.Color.White;
            this.lbl_billDec.Location = new System.Drawing.Point(128, 83);
            this.lbl_billDec.Name = "lbl_billDec";
            this.lbl_billDec.Size = new System.Drawing.Size(37, 14);
            this.lbl_billDec.TabIndex = 28;
            this.lbl_billDec.Text = "取款";
            this.lbl_billDec.Click += new System.EventHandler(this.ptb_billDec_Click);
            // 
            // ptb_billAll
            // 
            this.ptb_billAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_billAll.Image = ((System.Drawing.Image)(resources.GetObject("ptb_billAll.Image")));
            this.ptb_billAll.Location = new System.Drawing.Point(320, 32);
            this.ptb_billAll.Name = "ptb_billAll";
            this.ptb_billAll.Size = new System.Drawing.Size(53, 48);
            this.ptb_billAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_billAll.TabIndex = 21;
            this.ptb_billAll.TabStop = false;
            this.ptb_billAll.Click += new System.EventHandler(this.ptb_billAll_Click);
            // 
            // lbl_billCard
            // 
            this.lbl_billCard.AutoSize = true;
            this.lbl_billCard.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_billCard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_billCard.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billCard.ForeColor = System.Drawing.Color.White;
            this.lbl_billCard.Location = new System.Drawing.Point(431, 83);
            this.lbl_billCard.Name = "lbl_billCard";
            this.lbl_billCard.Size = new System.Drawing.Size(52, 14);
            this.lbl_billCard.TabIndex = 28;
            this.lbl_billCard.Text = "卡操作";
            this.lbl_billCard.Click += new System.EventHandler(this.ptb_billCard_Click);
            // 
            // lbl_billAll
            // 
            this.lbl_billAll.AutoSize = true;
            this.lbl_billAll.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_billAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_billAll.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billAll.ForeColor = System.Drawing.Color.White;
            this.lbl_billAll.Location = new System.Drawing.Point(327, 83);
            this.lbl_billAll.Name = "lbl_billAll";
            this.lbl_billAll.Size = new System.Drawing.Size(37, 14);
            this.lbl_billAll.TabIndex = 28;
            this.lbl_billAll.Text = "所有";
            this.lbl_billAll.Click += new System.EventHandler(this.ptb_billAll_Click);
            // 
            // lbl_billSall
            // 
            this.lbl_billSall.AutoSize = true;
            this.lbl_billSall.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billSall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_billSall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_billSall.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billSall.ForeColor = System.Drawing.Color.White;
            this.lbl_billSall.Location = new System.Drawing.Point(230, 83);
            this.lbl_billSall.Name = "lbl_billSall";
            this.lbl_billSall.Size = new System.Drawing.Size(37, 14);
            this.lbl_billSall.TabIndex = 28;
            this.lbl_billSall.Text = "消费";
            this.lbl_billSall.Click += new System.EventHandler(this.ptb_billSall_Click);
            // 
            // gpb_rptStat
            // 
            this.gpb_rptStat.BackColor = System.Drawing.Color.Transparent;
            this.gpb_rptStat.Controls.Add(this.ptb_statAdd);
            this.gpb_rptStat.Controls.Add(this.ptb_statSall);
            this.gpb_rptStat.Controls.Add(this.ptb_statDec);
            this.gpb_rptStat.Controls.Add(this.lbl_statAdd);
            this.gpb_rptStat.Controls.Add(this.lbl_statDec);
            this.gpb_rptStat.Controls.Add(this.ptbStatAll);
            this.gpb_rptStat.Controls.Add(this.lbl_statAll);
            this.gpb_rptStat.Controls.Add(this.lbl_statSall);
            this.gpb_rptStat.ForeColor = System.Drawing.Color.White;
            this.gpb_rptStat.Location = new System.Drawing.Point(570, 335);
            this.gpb_rptStat.Name = "gpb_rptStat";
            this.gpb_rptStat.Size = new System.Drawing.Size(411, 107);
            this.gpb_rptStat.TabIndex = 44;
            this.gpb_rptStat.TabStop = false;
            this.gpb_rptStat.Text = "统计报表";
            // 
            // ptb_statAdd
            // 
            this.ptb_statAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_statAdd.Image = ((System.Drawing.Image)(resources.GetObject("ptb_statAdd.Image")));
            this.ptb_statAdd.Location = new System.Drawing.Point(29, 32);
            this.ptb_statAdd.Name = "ptb_statAdd";
            this.ptb_statAdd.Size = new System.Drawing.Size(53, 48);
            this.ptb_statAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_statAdd.TabIndex = 30;
            this.ptb_statAdd.TabStop = false;
            this.ptb_statAdd.Click += new System.EventHandler(this.ptb_statAdd_Click);
            // 
            // ptb_statSall
            // 
            this.ptb_statSall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_statSall.Image = ((System.Drawing.Image)(resources.GetObject("ptb_statSall.Image")));
            this.ptb_statSall.Location = new System.Drawing.Point(223, 32);
            this.ptb_statSall.Name = "ptb_statSall";
            this.ptb_statSall.Size = new System.Drawing.Size(53, 48);
            this.ptb_statSall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_statSall.TabIndex = 29;
            this.ptb_statSall.TabStop = false;
            this.ptb_statSall.Click += new System.EventHandler(this.ptb_statSall_Click);
            // 
            // ptb_statDec
            // 
            this.ptb_statDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_statDec.Image = ((System.Drawing.Image)(resources.GetObject("ptb_statDec.Image")));
            this.ptb_statDec.Location = new System.Drawing.Point(121, 32);
            this.ptb_statDec.Name = "ptb_statDec";
            this.ptb_statDec.Size = new System.Drawing.Size(53, 48);
            this.ptb_statDec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_statDec.TabIndex = 29;
            this.ptb_statDec.TabStop = false;
            this.ptb_statDec.Click += new System.EventHandler(this.ptb_statDec_Click);
            // 
            // lbl_statAdd
            // 
            this.lbl_statAdd.AutoSize = true;
            this.lbl_statAdd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_statAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_statAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_statAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_statAdd.ForeColor = System.Drawing.Color.White;
            this.lbl_statAdd.Location = new System.Drawing.Point(36, 83);
            this.lbl_statAdd.Name = "lbl_statAdd";
            this.lbl_statAdd.Size = new System.Drawing.Size(37, 14);
            this.lbl_statAdd.TabIndex = 28;
            this.lbl_statAdd.Text = "充值";
            this.lbl_statAdd.Click += new System.EventHandler(this.ptb_statAdd_Click);
            // 
            // lbl_statDec
            // 
            this.lbl_statDec.AutoSize = true;
            this.lbl_statDec.BackColor = System.Drawing.Color.Transparent;
            this.lbl_statDec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_statDec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_statDec.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_statDec.ForeColor = System.Drawing.Color.White;
            this.lbl_statDec.Location = new System.Drawing.Point(128, 83);
            this.lbl_statDec.Name = "lbl_statDec";
            this.lbl_statDec.Size = new System.Drawing.Size(37, 14);
            this.lbl_statDec.TabIndex = 28;
            this.lbl_statDec.Text = "取款";
            this.lbl_statDec.Click += new System.EventHandler(this.ptb_statDec_Click);
            // 
            // ptbStatAll
            // 
            this.ptbStatAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbStatAll.Image = ((System.Drawing.Image)(resources.GetObject("ptbStatAll.Image")));
            this.ptbStatAll.Location = new System.Drawing.Point(320, 32);
            this.ptbStatAll.Name = "ptbStatAll";
            this.ptbStatAll.Size = new System.Drawing.Size(53, 48);
            this.ptbStatAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbStatAll.TabIndex = 21;
            this.ptbStatAll.TabStop = false;
            this.ptbStatAll.Click += new System.EventHandler(this.ptbStatAll_Click);
            // 
            // lbl_statAll
            // 
            this.lbl_statAll.AutoSize = true;
            this.lbl_statAll.BackColor = System.Drawing.Color.Transparent;
            this.lbl_statAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_statAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_statAll.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_statAll.ForeColor = System.Drawing.Color.White;
            this.lbl_statAll.Location = new System.Drawing.Point(327, 83);
            this.lbl_statAll.Name = "lbl_statAll";
            this.lbl_statAll.Size = new System.Drawing.Size(37, 14);
            this.lbl_statAll.TabIndex = 28;
            this.lbl_statAll.Text = "所有";
            this.lbl_statAll.Click += new System.EventHandler(this.ptbStatAll_Click);
            // 
            // lbl_statSall
            // 
            this.lbl_statSall.AutoSize = true;
            this.lbl_statSall.BackColor = System.Drawing.Color.Transparent;
            this.lbl_statSall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_statSall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lbl_statSall.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_statSall.ForeColor = System.Drawing.Color.White;
            this.lbl_statSall.Location = new System.Drawing.Point(230, 83);
            this.lbl_statSall.Name = "lbl_statSall";
            this.lbl_statSall.Size = new System.Drawing.Size(37, 14);
            this.lbl_statSall.TabIndex = 28;
            this.lbl_statSall.Text = "消费";
            this.lbl_statSall.Click += new System.EventHandler(this.ptb_statSall_Click);
            // 
            // ptb_part
            // 
            this.ptb_part.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptb_part.Image = ((System.Drawing.Image)(resources.GetObject("ptb_part.Image")));
            this.ptb_part.Location = new System.Drawing.Point(395, 33);
            this.ptb_part.Name = "ptb_part";
            this.ptb_part.Size = new System.Drawing.Size(53, 48);
            this.ptb_part.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptb_part.TabIndex = 22;
            this.ptb_part.TabStop = false;
            this.ptb_part.Click += new System.EventHandler(this.ptb_part_Click);
            // 
            // lbl_part
            // 
            this.lbl_part.AutoSize = true;
            this.lbl_part.BackColor = System.Drawing.Color.Transparent;
            this.lbl_part.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_part.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_part.ForeColor = System.Drawing.Color.Gold;
            this.lbl_part.Location = new System.Drawing.Point(392, 87);
            this.lbl_part.Name = "lbl_part";
            this.lbl_part.Size = new System.Drawing.Size(67, 14);
            this.lbl_part.TabIndex = 29;
            this.lbl_part.Text = "部门管理";
            this.lbl_part.Click += new System.EventHandler(this.ptb_part_Click);
            // 
            // FrmFirstEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1086, 715);
            this.ControlBox = false;
            this.Controls.Add(this.gpb_rptStat);
            this.Controls.Add(this.gpb_rptBill);
            this.Controls.Add(this.gpb_sall);
            this.Controls.Add(this.gpb_cardChk);
            this.Controls.Add(this.gpb_card);
            this.Controls.Add(this.gpb_start);
            this.Controls.Add(this.gpb_user);
            this.Controls.Add(this.gpb_device);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFirst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFirst_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devBrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_userProc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallCrorrect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallAbd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_userAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sallRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_sysUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devReset)).EndInit();
            this.gpb_start.ResumeLayout(false);
            this.gpb_start.PerformLayout();
            this.gpb_device.ResumeLayout(false);
            this.gpb_device.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devSpecial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_devRst)).EndInit();
            this.gpb_user.ResumeLayout(false);
            this.gpb_user.PerformLayout();
            this.gpb_card.ResumeLayout(false);
            this.gpb_card.PerformLayout();
            this.gpb_sall.ResumeLayout(false);
            this.gpb_sall.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_cardChk)).EndInit();
            this.gpb_cardChk.ResumeLayout(false);
            this.gpb_cardChk.PerformLayout();
            this.gpb_rptBill.ResumeLayout(false);
            this.gpb_rptBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billSall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_billAll)).EndInit();
            this.gpb_rptStat.ResumeLayout(false);
            this.gpb_rptStat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statSall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_statDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbStatAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptb_part)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_cardCom;
        private System.Windows.Forms.Label lbl_sysUser;
        private System.Windows.Forms.Label lbl_cardRef;
        private System.Windows.Forms.PictureBox ptb_devBrow;
        private System.Windows.Forms.PictureBox ptb_devUser;
        private System.Windows.Forms.PictureBox ptb_devRef;
        private System.Windows.Forms.PictureBox ptb_cardRef;
        private System.Windows.Forms.PictureBox ptb_userProc;
        private System.Windows.Forms.PictureBox ptb_cardWrite;
        private System.Windows.Forms.PictureBox ptb_sallCrorrect;
        private System.Windows.Forms.PictureBox ptb_sallAbd;
        private System.Windows.Forms.PictureBox ptb_cardRead;
        private System.Windows.Forms.PictureBox ptb_userAdd;
        private System.Windows.Forms.PictureBox ptb_devInfo;
        private System.Windows.Forms.PictureBox ptb_sallRec;
        private System.Windows.Forms.Label lbl_devBrow;
        private System.Windows.Forms.Label lbl_devUser;
        private System.Windows.Forms.Label lbl_devRef;
        private System.Windows.Forms.Label lbl_devInfo;
        private System.Windows.Forms.Label lbl_userProc;
        private System.Windows.Forms.Label lbl_userAdd;
        private System.Windows.Forms.Label lbl_cardRead;
        private System.Windows.Forms.Label lbl_cardWrite;
        private System.Windows.Forms.Label lbl_sallRec;
        private System.Windows.Forms.Label lbl_sallCrorrect;
        private System.Windows.Forms.Label lbl_sallAbd;
        private System.Windows.Forms.PictureBox ptb_cardCom;
        private System.Windows.Forms.PictureBox ptb_sysUser;
        private System.Windows.Forms.PictureBox ptb_devFind;
        private System.Windows.Forms.PictureBox ptb_devReset;
        private System.Windows.Forms.Label lbl_devFind;
        private System.Windows.Forms.Label lbl_devReset;
        private System.Windows.Forms.GroupBox gpb_start;
        private System.Windows.Forms.GroupBox gpb_sall;
        private System.Windows.Forms.GroupBox gpb_card;
        private System.Windows.Forms.GroupBox gpb_user;
        private System.Windows.Forms.GroupBox gpb_device;
        private System.Windows.Forms.PictureBox ptb_devRst;
        private System.Windows.Forms.Label lbl_devRst;
        private System.Windows.Forms.PictureBox ptb_devSpecial;
        private System.Windows.Forms.Label lbl_devSpecial;
        private System.Windows.Forms.PictureBox ptb_cardChk;
        private System.Windows.Forms.Label lbl_cardChk;
        private System.Windows.Forms.GroupBox gpb_cardChk;
        private System.Windows.Forms.GroupBox gpb_rptBill;
        private System.Windows.Forms.PictureBox ptb_billDec;
        private System.Windows.Forms.Label lbl_billAdd;
        private System.Windows.Forms.Label lbl_billDec;
        private System.Windows.Forms.Label lbl_billSall;
        private System.Windows.Forms.PictureBox ptb_billAdd;
        private System.Windows.Forms.PictureBox ptb_billSall;
        private System.Windows.Forms.PictureBox ptb_billAll;
        private System.Windows.Forms.Label lbl_billAll;
        private System.Windows.Forms.GroupBox gpb_rptStat;
        private System.Windows.Forms.PictureBox ptb_statAdd;
        private System.Windows.Forms.PictureBox ptb_statSall;
        private System.Windows.Forms.PictureBox ptb_statDec;
        private System.Windows.Forms.Label lbl_statAdd;
        private System.Windows.Forms.Label lbl_statDec;
        private System.Windows.Forms.PictureBox ptbStatAll;
        private System.Windows.Forms.Label lbl_statAll;
        private System.Windows.Forms.Label lbl_statSall;
        private System.Windows.Forms.PictureBox ptb_billCard;
        private System.Windows.Forms.Label lbl_billCard;
        private System.Windows.Forms.PictureBox ptb_part;
        private System.Windows.Forms.Label lbl_part;
    }
}
