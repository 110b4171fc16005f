using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrariFen
{
	public class FrmReportSet : Form
	{
		/// <summary>
		/// Working mask: bit n mirrors cb_billRnn. The cb_billR handler rebuilds it, and
		/// btn_save_Click writes it to Global.
		/// </summary>
		private int billR;			//充值详细报表标准(bit格式)
		/// <summary>
		/// Mask last pushed into the boxes by bill_flgR. Only Load and the max/min/restore buttons
		/// assign it; the check box handlers never do, so it can lag behind what the boxes show.
		/// </summary>
		private int bR;				//原充值详细报表标准(bit格式)

		private int billW;			//取款详细报表标准(bit格式)
		private int bW;				//原取款详细报表标准(bit格式)

		private int billS;			//消费详细报表标准(bit格式)
		private int bS;				//原消费详细报表标准(bit格式)

		private int billA;			//全部详细报表标准(bit格式)
		private int bA;				//原全部详细报表标准(bit格式)

		private int statR;			//充值统计报表标准(bit格式)
		private int sR;				//原充值统计报表标准(bit格式)

		private int statW;			//取款统计报表标准(bit格式)
		private int sW;				//原取款统计报表标准(bit格式)

		private int statS;			//消费统计报表标准(bit格式)
		private int sS;				//原消费统计报表标准(bit格式)

		private int statA;			//全部统计报表标准(bit格式)
		private int sA;				//原全部统计报表标准(bit格式)
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cb_billR05;
		private System.Windows.Forms.CheckBox cb_billR03;
		private System.Windows.Forms.CheckBox cb_billR02;
		private System.Windows.Forms.CheckBox cb_billR00;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox cb_billA17;
		private System.Windows.Forms.CheckBox cb_billA09;
		private System.Windows.Forms.CheckBox cb_billA16;
		private System.Windows.Forms.CheckBox cb_billA08;
		private System.Windows.Forms.CheckBox cb_billA15;
		private System.Windows.Forms.CheckBox cb_billA07;
		private System.Windows.Forms.CheckBox cb_billA14;
		private System.Windows.Forms.CheckBox cb_billA06;
		private System.Windows.Forms.CheckBox cb_billA12;
		private System.Windows.Forms.CheckBox cb_billA04;
		private System.Windows.Forms.CheckBox cb_billA01;
		private System.Windows.Forms.CheckBox cb_billA13;
		private System.Windows.Forms.CheckBox cb_billA05;
		private System.Windows.Forms.CheckBox cb_billA11;
		private System.Windows.Forms.CheckBox cb_billA03;
		private System.Windows.Forms.CheckBox cb_billA10;
		private System.Windows.Forms.CheckBox cb_billA02;
		private System.Windows.Forms.CheckBox cb_billA00;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox cb_billS17;
		private System.Windows.Forms.CheckBox cb_billS09;
		private System.Windows.Forms.CheckBox cb_billS16;
		private System.Windows.Forms.CheckBox cb_billS08;
		private System.Windows.Forms.CheckBox cb_billS15;
		private System.Windows.Forms.CheckBox cb_billS07;
		private System.Windows.Forms.CheckBox cb_billS14;
		private System.Windows.Forms.CheckBox cb_billS06;
		private System.Windows.Forms.CheckBox cb_billS12;
		private System.Windows.Forms.CheckBox cb_billS04;
		private System.Windows.Forms.CheckBox cb_billS01;
		private System.Windows.Forms.CheckBox cb_billS13;
		private System.Windows.Forms.CheckBox cb_billS05;
		private System.Windows.Forms.CheckBox cb_billS11;
		private System.Windows.Forms.CheckBox cb_billS03;
		private System.Windows.Forms.CheckBox cb_billS10;
		private System.Windows.Forms.CheckBox cb_billS02;
		private System.Windows.Forms.CheckBox cb_billS00;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cb_billW09;
		private System.Windows.Forms.CheckBox cb_billW08;
		private System.Windows.Forms.CheckBox cb_billW07;
		private System.Windows.Forms.CheckBox cb_billW06;
		private System.Windows.Forms.CheckBox cb_billW04;
		private System.Windows.Forms.CheckBox cb_billW01;
		private System.Windows.Forms.CheckBox cb_billW05;
		private System.Windows.Forms.CheckBox cb_billW03;
		private System.Windows.Forms.CheckBox cb_billW02;
		private System.Windows.Forms.CheckBox cb_billW00;
		private System.Windows.Forms.CheckBox cb_billR09;
		private System.Windows.Forms.CheckBox cb_billR08;
		private System.Windows.Forms.CheckBox cb_billR07;
		private System.Windows.Forms.CheckBox cb_billR06;
		private System.Windows.Forms.CheckBox cb_billR04;
		private System.Windows.Forms.CheckBox cb_billR01;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox cb_statW00;
		private System.Windows.Forms.CheckBox cb_statW05;
		private System.Windows.Forms.CheckBox cb_statW01;
		private System.Windows.Forms.CheckBox cb_statW03;
		private System.Windows.Forms.CheckBox cb_statW02;
		private System.Windows.Forms.CheckBox cb_statW04;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox cb_statR06;
		private System.Windows.Forms.CheckBox cb_statR05;
		private System.Windows.Forms.CheckBox cb_statR03;
		private System.Windows.Forms.CheckBox cb_statR00;
		private System.Windows.Forms.CheckBox cb_statR04;
		private System.Windows.Forms.CheckBox cb_statR02;
		private System.Windows.Forms.CheckBox cb_statR01;
		private System.Windows.Forms.CheckBox cb_statS10;
		private System.Windows.Forms.CheckBox cb_statS09;
		private System.Windows.Forms.CheckBox cb_statS08;
		private System.Windows.Forms.CheckBox cb_statS07;
		private System.Windows.Forms.CheckBox cb_statS06;
		private System.Windows.Forms.CheckBox cb_statS00;
		private System.Windows.Forms.CheckBox cb_statS05;
		private System.Windows.Forms.CheckBox cb_statS01;
		private System.Windows.Forms.CheckBox cb_statS03;
		private System.Windows.Forms.CheckBox cb_statS02;
		private System.Windows.Forms.CheckBox cb_statS04;
		private System.Windows.Forms.CheckBox cb_statA10;
		private System.Windows.Forms.CheckBox cb_statA00;
		private System.Windows.Forms.CheckBox cb_statA09;
		private System.Windows.Forms.CheckBox cb_statA04;
		private System.Windows.Forms.CheckBox cb_statA08;
		private System.Windows.Forms.CheckBox cb_statA02;
		private System.Windows.Forms.CheckBox cb_statA07;
		private System.Windows.Forms.CheckBox cb_statA03;
		private System.Windows.Forms.CheckBox cb_statA06;
		private System.Windows.Forms.CheckBox cb_statA01;
		private System.Windows.Forms.CheckBox cb_statA05;
		private System.Windows.Forms.Button btn_save;
		private System.Windows.Forms.Button btn_exit;
		private System.Windows.Forms.Button btn_max;
		private System.Windows.Forms.Button btn_min;
		private System.Windows.Forms.Button btn_def;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmReportSet()
		{
			InitializeComponent();
		}

		//
		//启动;
		//
		private void FrmReportSet_Load(object sender, System.EventArgs e)
		{
			int n;
			// Both copies start equal to Global, so btnSave_enable finds no difference until a box
			// actually changes.
			bR = n = Global.rechargeBillFlag;
			billR = n;

			bW = n = Global.withdrawBillFlag;
			billW = n;

			bS = n = Global.sallBillFlag;
			billS = n;

			bA = n = Global.allBillFlag;
			billA = n;

			sR = n = Global.rechargeStatFlag;
			statR = n;

			sW = n = Global.withdrawStatFlag;
			statW = n;

			sS = n = Global.sallStatFlag;
			statS = n;

			sA = n = Global.allStatFlag;
			statA = n;

			// Setting Checked raises CheckedChanged for each box whose state differs from its
			// designer state, so these calls also run the cb_* handlers and rebuild the working
			// masks from the boxes.
			bill_flgR();
			bill_flgW();
			bill_flgS();
			bill_flgA();

			stat_flgR();
			stat_flgW();
			stat_flgS();
			stat_flgA();

			// The designer leaves btn_save enabled. If no box changes during the refresh, no
			// handler runs btnSave_enable, so the button is disabled here explicitly.
			btn_save.Enabled = false;
			btn_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
		}

		/// <summary>
		/// Reads the pushed copy bR, not the working billR. For example bR = 0x2d (binary 101101)
		/// gives true for bits 0, 2, 3 and 5 and false for bits 1 and 4.
		/// </summary>
		private bool bill_rFlag(byte bit)
		{
			return (((bR & (1 << bit)) != 0) ? true : false);
		}
		private bool bill_wFlag(byte bit)
		{
			return (((bW & (1 << bit)) != 0) ? true : false);
		}
		private bool bill_sFlag(byte bit)
		{
			return (((bS & (1 << bit)) != 0) ? true : false);
		}
		private bool bill_aFlag(byte bit)
		{
			return (((bA & (1 << bit)) != 0) ? true : false);
		}

		private bool stat_rFlag(byte bit)
		{
			return (((sR & (1 << bit)) != 0) ? true : false);
		}
		private bool stat_wFlag(byte bit)
		{
			return (((sW & (1 << bit)) != 0) ? true : false);
		}
		private bool stat_sFlag(byte bit)
		{
			return (((sS & (1 << bit)) != 0) ? true : false);
		}
		private bool stat_aFlag(byte bit)
		{
			return (((sA & (1 << bit)) != 0) ? true : false);
		}

		/// <summary>
		/// j starts at 0 and advances once per line, so cb_billRnn shows bit nn of bR. This call
		/// order defines the bit layout and must stay in step with cb_billR; bits above 9 are not
		/// shown.
		/// </summary>
		private void bill_flgR()
		{
			byte j = 0;
			cb_billR00.Checked = bill_rFlag(j++);	//充值时间
			cb_billR01.Checked = bill_rFlag(j++);	//人员编号
			cb_billR02.Checked = bill_rFlag(j++);	//姓名
			cb_billR03.Checked = bill_rFlag(j++);	//卡号
			cb_billR04.Checked = bill_rFlag(j++);	//卡级别
			cb_billR05.Checked = bill_rFlag(j++);	//充值金额
			cb_billR06.Checked = bill_rFlag(j++);	//钱包余额
			cb_billR07.Checked = bill_rFlag(j++);	//赠送金额
			cb_billR08.Checked = bill_rFlag(j++);	//赠送余额
			cb_billR09.Checked = bill_rFlag(j++);	//使用次数
		}

		/// <summary>
		/// Same layout as bill_flgR: ten boxes on bits 0 to 9 of bW.
		/// </summary>
		private void bill_flgW()
		{
			byte j = 0;
			cb_billW00.Checked = bill_wFlag(j++);	//取款时间
			cb_billW01.Checked = bill_wFlag(j++);	//人员编号
			cb_billW02.Checked = bill_wFlag(j++);	//姓名
			cb_billW03.Checked = bill_wFlag(j++);	//卡号
			cb_billW04.Checked = bill_wFlag(j++);	//卡级别
			cb_billW05.Checked = bill_wFlag(j++);	//取款金额
			cb_billW06.Checked = bill_wFlag(j++);	//钱包余额
			cb_billW07.Checked = bill_wFlag(j++);	//赠送金额
			cb_billW08.Checked = bill_wFlag(j++);	//赠送余额
			cb_billW09.Checked = bill_wFlag(j++);	//使用次数
		}

		/// <summary>
		/// Eighteen boxes on bits 0 to 17 of bS; the order must match cb_billS.
		/// </summary>
		private void bill_flgS()
		{
			byte j = 0;
			cb_billS00.Checked = bill_sFlag(j++);	//消费时间
			cb_billS01.Checked = bill_sFlag(j++);	//人员编号
			cb_billS02.Checked = bill_sFlag(j++);	//姓名
			cb_billS03.Checked = bill_sFlag(j++);	//卡号
			cb_billS04.Checked = bill_sFlag(j++);	//卡级别
			cb_billS05.Checked = bill_sFlag(j++);	//机器序号
			cb_billS06.Checked = bill_sFlag(j++);	//使用次数
			cb_billS07.Checked = bill_sFlag(j++);	//消费模式
			cb_billS08.Checked = bill_sFlag(j++);	//消费类型
			cb_billS09.Checked = bill_sFlag(j++);	//消费金额
			cb_billS10.Checked = bill_sFlag(j++);	//剩余金额
			cb_billS11.Checked = bill_sFlag(j++);	//钱包消费金额
			cb_billS12.Checked = bill_sFlag(j++);	//钱包剩余金额
			cb_billS13.Checked = bill_sFlag(j++);	//补贴消费金额
			cb_billS14.Checked = bill_sFlag(j++);	//补贴剩余金额
			cb_billS15.Checked = bill_sFlag(j++);	//赠送消费金额
			cb_billS16.Checked = bill_sFlag(j++);	//赠送剩余金额
			cb_billS17.Checked = bill_sFlag(j++);	//赠送/折扣金额
		}

		/// <summary>
		/// Eighteen boxes on bits 0 to 17 of bA, in the same order as cb_billA.
		/// </summary>
		private void bill_flgA()
		{
			byte j = 0;
			cb_billA00.Checked = bill_aFlag(j++);	//操作时间
			cb_billA01.Checked = bill_aFlag(j++);	//人员编号
			cb_billA02.Checked = bill_aFlag(j++);	//姓名
			cb_billA03.Checked = bill_aFlag(j++);	//卡号
			cb_billA04.Checked = bill_aFlag(j++);	//卡级别
			cb_billA05.Checked = bill_aFlag(j++);	//机器序号
			cb_billA06.Checked = bill_aFlag(j++);	//使用次数
			cb_billA07.Checked = bill_aFlag(j++);	//消费模式
			cb_billA08.Checked = bill_aFlag(j++);	//消费类型
			cb_billA09.Checked = bill_aFlag(j++);	//消费金额
			cb_billA10.Checked = bill_aFlag(j++);	//剩余金额
			cb_billA11.Checked = bill_aFlag(j++);	//钱包消费金额
			cb_billA12.Checked = bill_aFlag(j++);	//钱包剩余金额
			cb_billA13.Checked = bill_aFlag(j++);	//补贴消费金额
			cb_billA14.Checked = bill_aFlag(j++);	//补贴剩余金额
			cb_billA15.Checked = bill_aFlag(j++);	//赠送消费金额
			cb_billA16.Checked = bill_aFlag(j++);	//赠送剩余金额
			cb_billA17.Checked = bill_aFlag(j++);	//赠送/折扣金额
		}

		/// <summary>
		/// Seven boxes on bits 0 to 6 of sR. The summary layout has no time column, so bit 0 here
		/// is a different field than bit 0 of the detail masks.
		/// </summary>
		private void stat_flgR()
		{
			byte j = 0;
			cb_statR00.Checked = stat_rFlag(j++);	//人员编号
			cb_statR01.Checked = stat_rFlag(j++);	//姓名
			cb_statR02.Checked = stat_rFlag(j++);	//卡号
			cb_statR03.Checked = stat_rFlag(j++);	//卡级别
			cb_statR04.Checked = stat_rFlag(j++);	//充值次数
			cb_statR05.Checked = stat_rFlag(j++);	//赠送金额
			cb_statR06.Checked = stat_rFlag(j++);	//充值总额
		}

		/// <summary>
		/// Six boxes on bits 0 to 5 of sW.
		/// </summary>
		private void stat_flgW()
		{
			byte j = 0;
			cb_statW00.Checked = stat_wFlag(j++);	//人员编号
			cb_statW01.Checked = stat_wFlag(j++);	//姓名
			cb_statW02.Checked = stat_wFlag(j++);	//卡号
			cb_statW03.Checked = stat_wFlag(j++);	//卡级别
			cb_statW04.Checked = stat_wFlag(j++);	//取款次数
			cb_statW05.Checked = stat_wFlag(j++);	//取款金额
		}

		/// <summary>
		/// Eleven boxes on bits 0 to 10 of sS.
		/// </summary>
		private void stat_flgS()
		{
			byte j = 0;
			cb_statS00.Checked = stat_sFlag(j++);	//人员编号
			cb_statS01.Checked = stat_sFlag(j++);	//姓名
			cb_statS02.Checked = stat_sFlag(j++);	//卡号
			cb_statS03.Checked = stat_sFlag(j++);	//卡级别
			cb_statS04.Checked = stat_sFlag(j++);	//消费次数
			cb_statS05.Checked = stat_sFlag(j++);	//消费模式
			cb_statS06.Checked = stat_sFlag(j++);	//消费总额
			cb_statS07.Checked = stat_sFlag(j++);	//钱包消费总额
			cb_statS08.Checked = stat_sFlag(j++);	//补贴消费总额
			cb_statS09.Checked = stat_sFlag(j++);	//赠送消费总额
			cb_statS10.Checked = stat_sFlag(j++);	//赠送/折扣总额
		}

		/// <summary>
		/// Eleven boxes on bits 0 to 10 of sA, matching cb_statA.
		/// </summary>
		private void stat_flgA()
		{
			byte j = 0;
			cb_statA00.Checked = stat_aFlag(j++);	//人员编号
			cb_statA01.Checked = stat_aFlag(j++);	//姓名
			cb_statA02.Checked = stat_aFlag(j++);	//卡号
			cb_statA03.Checked = stat_aFlag(j++);	//卡级别
			cb_statA04.Checked = stat_aFlag(j++);	//消费次数
			cb_statA05.Checked = stat_aFlag(j++);	//消费模式
			cb_statA06.Checked = stat_aFlag(j++);	//消费总额
			cb_statA07.Checked = stat_aFlag(j++);	//钱包消费总额
			cb_statA08.Checked = stat_aFlag(j++);	//补贴消费总额
			cb_statA09.Checked = stat_aFlag(j++);	//赠送消费总额
			cb_statA10.Checked = stat_aFlag(j++);	//赠送/折扣总额
		}

		/// <summary>
		/// Sets or clears one bit of the working mask and leaves the others alone. With billR =
		/// 0x2d, bit 1 and val true give 0x2f; bit 0 and val false give 0x2c.
		/// </summary>
		private void bill_bitR(byte bit, bool val)
		{
			if (val) billR |= (1 << bit);
			else billR &= ~(1 << bit);
		}
		private void bill_bitW(byte bit, bool val)
		{
			if (val) billW |= (1 << bit);
			else billW &= ~(1 << bit);
		}
		private void bill_bitS(byte bit, bool val)
		{
			if (val) billS |= (1 << bit);
			else billS &= ~(1 << bit);
		}
		private void bill_bitA(byte bit, bool val)
		{
			if (val) billA |= (1 << bit);
			else billA &= ~(1 << bit);
		}

		/// <summary>
		/// Same set/clear rule as bill_bitR, applied to the summary working mask statR.
		/// </summary>
		private void stat_bitR(byte bit, bool val)
		{
			if (val) statR |= (1 << bit);
			else statR &= ~(1 << bit);
		}
		private void stat_bitW(byte bit, bool val)
		{
			if (val) statW |= 1 << bit;
			else statW &= ~(1 << bit);
		}
		private void stat_bitS(byte bit, bool val)
		{
			if (val) statS |= 1 << bit;
			else statS &= ~(1 << bit);
		}
		private void stat_bitA(byte bit, bool val)
		{
			if (val) statA |= 1 << bit;
			else statA &= ~(1 << bit);
		}

		private void btnSave_enable()
		{
			if (billR == Global.rechargeBillFlag &&
				billW == Global.withdrawBillFlag &&
				billS == Global.sallBillFlag &&
				billA == Global.allBillFlag &&

				statR == Global.rechargeStatFlag &&
				statW == Global.withdrawStatFlag &&
				statS == Global.sallStatFlag &&
				statA == Global.allStatFlag) {
				btn_save.Enabled = false;
				btn_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
			}
			else {
				btn_save.Enabled = true;
				btn_save.BackColor = System.Drawing.SystemColors.Highlight;
			}
		}

		/// <summary>
		/// Every recharge detail box fires this handler. It does not toggle only the sender's bit:
		/// it rewrites bits 0 to 9 from all ten boxes. sender is unused, and bits 10 and above of
		/// billR keep the value loaded from Global.
		/// </summary>
		private void cb_billR(object sender, System.EventArgs e)
		{
			byte j = 0;
			bill_bitR(j++, cb_billR00.Checked);
			bill_bitR(j++, cb_billR01.Checked);
			bill_bitR(j++, cb_billR02.Checked);
			bill_bitR(j++, cb_billR03.Checked);
			bill_bitR(j++, cb_billR04.Checked);
			bill_bitR(j++, cb_billR05.Checked);
			bill_bitR(j++, cb_billR06.Checked);
			bill_bitR(j++, cb_billR07.Checked);
			bill_bitR(j++, cb_billR08.Checked);
			bill_bitR(j++, cb_billR09.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 9 of billW from all withdrawal detail boxes, then refreshes the save
		/// button.
		/// </summary>
		private void cb_billW(object sender, System.EventArgs e)
		{
			byte j = 0;
			bill_bitW(j++, cb_billW00.Checked);
			bill_bitW(j++, cb_billW01.Checked);
			bill_bitW(j++, cb_billW02.Checked);
			bill_bitW(j++, cb_billW03.Checked);
			bill_bitW(j++, cb_billW04.Checked);
			bill_bitW(j++, cb_billW05.Checked);
			bill_bitW(j++, cb_billW06.Checked);
			bill_bitW(j++, cb_billW07.Checked);
			bill_bitW(j++, cb_billW08.Checked);
			bill_bitW(j++, cb_billW09.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 17 of billS from all eighteen consumption detail boxes. The order
		/// must match bill_flgS.
		/// </summary>
		private void cb_billS(object sender, System.EventArgs e)
		{
			byte j = 0;
			bill_bitS(j++, cb_billS00.Checked);
			bill_bitS(j++, cb_billS01.Checked);
			bill_bitS(j++, cb_billS02.Checked);
			bill_bitS(j++, cb_billS03.Checked);
			bill_bitS(j++, cb_billS04.Checked);
			bill_bitS(j++, cb_billS05.Checked);
			bill_bitS(j++, cb_billS06.Checked);
			bill_bitS(j++, cb_billS07.Checked);
			bill_bitS(j++, cb_billS08.Checked);
			bill_bitS(j++, cb_billS09.Checked);
			bill_bitS(j++, cb_billS10.Checked);
			bill_bitS(j++, cb_billS11.Checked);
			bill_bitS(j++, cb_billS12.Checked);
			bill_bitS(j++, cb_billS13.Checked);
			bill_bitS(j++, cb_billS14.Checked);
			bill_bitS(j++, cb_billS15.Checked);
			bill_bitS(j++, cb_billS16.Checked);
			bill_bitS(j++, cb_billS17.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 17 of billA from all eighteen boxes of the combined detail group.
		/// </summary>
		private void cb_billA(object sender, System.EventArgs e)
		{
			byte j = 0;
			bill_bitA(j++, cb_billA00.Checked);
			bill_bitA(j++, cb_billA01.Checked);
			bill_bitA(j++, cb_billA02.Checked);
			bill_bitA(j++, cb_billA03.Checked);
			bill_bitA(j++, cb_billA04.Checked);
			bill_bitA(j++, cb_billA05.Checked);
			bill_bitA(j++, cb_billA06.Checked);
			bill_bitA(j++, cb_billA07.Checked);
			bill_bitA(j++, cb_billA08.Checked);
			bill_bitA(j++, cb_billA09.Checked);
			bill_bitA(j++, cb_billA10.Checked);
			bill_bitA(j++, cb_billA11.Checked);
			bill_bitA(j++, cb_billA12.Checked);
			bill_bitA(j++, cb_billA13.Checked);
			bill_bitA(j++, cb_billA14.Checked);
			bill_bitA(j++, cb_billA15.Checked);
			bill_bitA(j++, cb_billA16.Checked);
			bill_bitA(j++, cb_billA17.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 6 of statR from the seven recharge summary boxes.
		/// </summary>
		private void cb_statR(object sender, System.EventArgs e)
		{
			byte j = 0;
			stat_bitR(j++, cb_statR00.Checked);
			stat_bitR(j++, cb_statR01.Checked);
			stat_bitR(j++, cb_statR02.Checked);
			stat_bitR(j++, cb_statR03.Checked);
			stat_bitR(j++, cb_statR04.Checked);
			stat_bitR(j++, cb_statR05.Checked);
			stat_bitR(j++, cb_statR06.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 5 of statW from the six withdrawal summary boxes.
		/// </summary>
		private void cb_statW(object sender, System.EventArgs e)
		{
			byte j = 0;
			stat_bitW(j++, cb_statW00.Checked);
			stat_bitW(j++, cb_statW01.Checked);
			stat_bitW(j++, cb_statW02.Checked);
			stat_bitW(j++, cb_statW03.Checked);
			stat_bitW(j++, cb_statW04.Checked);
			stat_bitW(j++, cb_statW05.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 10 of statS from the eleven consumption summary boxes.
		/// </summary>
		private void cb_statS(object sender, System.EventArgs e)
		{
			byte j = 0;
			stat_bitS(j++, cb_statS00.Checked);
			stat_bitS(j++, cb_statS01.Checked);
			stat_bitS(j++, cb_statS02.Checked);
			stat_bitS(j++, cb_statS03.Checked);
			stat_bitS(j++, cb_statS04.Checked);
			stat_bitS(j++, cb_statS05.Checked);
			stat_bitS(j++, cb_statS06.Checked);
			stat_bitS(j++, cb_statS07.Checked);
			stat_bitS(j++, cb_statS08.Checked);
			stat_bitS(j++, cb_statS09.Checked);
			stat_bitS(j++, cb_statS10.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Rewrites bits 0 to 10 of statA from the eleven boxes of the combined summary group.
		/// </summary>
		private void cb_statA(object sender, System.EventArgs e)
		{
			byte j = 0;
			stat_bitA(j++, cb_statA00.Checked);
			stat_bitA(j++, cb_statA01.Checked);
			stat_bitA(j++, cb_statA02.Checked);
			stat_bitA(j++, cb_statA03.Checked);
			stat_bitA(j++, cb_statA04.Checked);
			stat_bitA(j++, cb_statA05.Checked);
			stat_bitA(j++, cb_statA06.Checked);
			stat_bitA(j++, cb_statA07.Checked);
			stat_bitA(j++, cb_statA08.Checked);
			stat_bitA(j++, cb_statA09.Checked);
			stat_bitA(j++, cb_statA10.Checked);
			btnSave_enable();
		}

		/// <summary>
		/// Copies the working masks, not the pushed copies, so the values saved are the ones the
		/// boxes show. Close comes after Global.iniFile_write, so an exception from the write
		/// leaves the form open with Global already updated.
		/// </summary>
		private void btn_save_Click(object sender, System.EventArgs e)
		{
			Global.rechargeBillFlag = billR;
			Global.withdrawBillFlag = billW;
			Global.sallBillFlag = billS;
			Global.allBillFlag = billA;

			Global.rechargeStatFlag = statR;
			Global.withdrawStatFlag = statW;
			Global.sallStatFlag = statS;
			Global.allStatFlag = statA;

			Global.iniFile_write();
			Close();
		}

		/// <summary>
		/// Closes without touching Global, discarding the working masks.
		/// </summary>
		private void btn_exit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each constant has at least as many low bits set as its group has boxes: 0xffff covers
		/// ten recharge detail boxes, 0xfffff eighteen consumption ones, 0xff seven recharge
		/// summary ones. Every box ends up checked.
		/// </summary>
		private void btn_max_Click(object sender, System.EventArgs e)
		{
			bR = 0xffff;
			bW = 0xffff;
			bS = 0xfffff;
			bA = 0xfffff;

			sR = 0xff;
			sW = 0xff;
			sS = 0xffff;
			sA = 0xffff;

			// Pushing into the boxes is what updates the working masks, through the handlers. The
			// surplus high bits of the constants above never reach billR and the others.
			bill_flgR();
			bill_flgW();
			bill_flgS();
			bill_flgA();

			stat_flgR();
			stat_flgW();
			stat_flgS();
			stat_flgA();
		}

		/// <summary>
		/// Each constant sets exactly the bits of the boxes the designer checks and disables. 0x2d
		/// is bits 0, 2, 3 and 5 (cb_billR00, 02, 03, 05); 0x22d adds bit 9 (cb_billS09). 0x56 is
		/// bits 1, 2, 4 and 6, and 0x36 is bits 1, 2, 4 and 5.
		/// </summary>
		private void btn_min_Click(object sender, System.EventArgs e)
		{
			bR = 0x2d;
			bW = 0x2d;
			bS = 0x22d;
			bA = 0x22d;

			sR = 0x56;
			sW = 0x36;
			sS = 0x56;
			sA = 0x56;

			// Boxes whose bit is clear become unchecked, and their handlers clear the matching
			// working bits. btnSave_enable then enables saving if the result differs from Global.
			bill_flgR();
			bill_flgW();
			bill_flgS();
			bill_flgA();

			stat_flgR();
			stat_flgW();
			stat_flgS();
			stat_flgA();
		}

		/// <summary>
		/// Reloads the pushed copies from Global and refreshes the boxes, undoing edits made since
		/// Load. The working masks' upper bits are untouched since Load, so the rebuilt masks
		/// compare equal to Global as long as Global has not changed meanwhile.
		/// </summary>
		private void btn_def_Click(object sender, System.EventArgs e)
		{
			bR = Global.rechargeBillFlag;
			bW = Global.withdrawBillFlag;
			bS = Global.sallBillFlag;
			bA = Global.allBillFlag;

			sR = Global.rechargeStatFlag;
			sW = Global.withdrawStatFlag;
			sS = Global.sallStatFlag;
			sA = Global.allStatFlag;

			bill_flgR();
			bill_flgW();
			bill_flgS();
			bill_flgA();

			stat_flgR();
			stat_flgW();
			stat_flgS();
			stat_flgA();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this file, so the null check keeps this from
			// dereferencing it. Managed parts are released only when disposing is true.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// Runs on both paths so the base Form releases its own window resources.
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cb_billA17 = new System.Windows.Forms.CheckBox();
            this.cb_billA09 = new System.Windows.Forms.CheckBox();
            this.cb_billA16 = new System.Windows.Forms.CheckBox();
            this.cb_billA08 = new System.Windows.Forms.CheckBox();
            this.cb_billA15 = new System.Windows.Forms.CheckBox();
            this.cb_billA07 = new System.Windows.Forms.CheckBox();
            this.cb_billA14 = new System.Windows.Forms.CheckBox();
            this.cb_billA06 = new System.Windows.Forms.CheckBox();
            this.cb_billA12 = new System.Windows.Forms.CheckBox();
            this.cb_billA04 = new System.Windows.Forms.CheckBox();
            this.cb_billA01 = new System.Windows.Forms.CheckBox();
            this.cb_billA13 = new System.Windows.Forms.CheckBox();
            this.cb_billA05 = new System.Windows.Forms.CheckBox();
            this.cb_billA11 = new System.Windows.Forms.CheckBox();
            this.cb_billA03 = new System.Windows.Forms.CheckBox();
            this.cb_billA10 = new System.Windows.Forms.CheckBox();
            this.cb_billA02 = new System.Windows.Forms.CheckBox();
            this.cb_billA00 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb_billS17 = new System.Windows.Forms.CheckBox();
            this.cb_billS09 = new System.Windows.Forms.CheckBox();
            this.cb_billS16 = new System.Windows.Forms.CheckBox();
            this.cb_billS08 = new System.Windows.Forms.CheckBox();
            this.cb_billS15 = new System.Windows.Forms.CheckBox();
            this.cb_billS07 = new System.Windows.Forms.CheckBox();
            this.cb_billS14 = new System.Windows.Forms.CheckBox();
            this.cb_billS06 = new System.Windows.Forms.CheckBox();
            this.cb_billS12 = new System.Windows.Forms.CheckBox();
            this.cb_billS04 = new System.Windows.Forms.CheckBox();
            this.cb_billS01 = new System.Windows.Forms.CheckBox();
            this.cb_billS13 = new System.Windows.Forms.CheckBox();
            this.cb_billS05 = new System.Windows.Forms.CheckBox();
            this.cb_billS11 = new System.Windows.Forms.CheckBox();
            this.cb_billS03 = new System.Windows.Forms.CheckBox();
            this.cb_billS10 = new System.Windows.Forms.CheckBox();
            this.cb_billS02 = new System.Windows.Forms.CheckBox();
            this.cb_billS00 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cb_billW09 = new System.Windows.Forms.CheckBox();
            this.cb_billW08 = new System.Windows.Forms.CheckBox();
            this.cb_billW07 = new System.Windows.Forms.CheckBox();
            this.cb_billW06 = new System.Windows.Forms.CheckBox();
            this.cb_billW04 = new System.Windows.Forms.CheckBox();
            this.cb_billW01 = new System.Windows.Forms.CheckBox();
            this.cb_billW05 = new System.Windows.Forms.CheckBox();
            this.cb_billW03 = new System.Windows.Forms.CheckBox();
            this.cb_billW02 = new System.Windows.Forms.CheckBox();
            this.cb_billW00 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_billR09 = new System.Windows.Forms.CheckBox();
            this.cb_billR08 = new System.Windows.Forms.CheckBox();
            this.cb_billR07 = new System.Windows.Forms.CheckBox();
            this.cb_billR06 = new System.Windows.Forms.CheckBox();
            this.cb_billR04 = new System.Windows.Forms.CheckBox();
            this.cb_billR01 = new System.Windows.Forms.CheckBox();
            this.cb_billR05 = new System.Windows.Forms.CheckBox();
            this.cb_billR03 = new System.Windows.Forms.CheckBox();
            this.cb_billR02 = new System.Windows.Forms.CheckBox();
            this.cb_billR00 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cb_statA10 = new System.Windows.Forms.CheckBox();
            this.cb_statA00 = new System.Windows.Forms.CheckBox();
            this.cb_statA09 = new System.Windows.Forms.CheckBox();
            this.cb_statA04 = new System.Windows.Forms.CheckBox();
            this.cb_statA08 = new System.Windows.Forms.CheckBox();
            this.cb_statA02 = new System.Windows.Forms.CheckBox();
            this.cb_statA07 = new System.Windows.Forms.CheckBox();
            this.cb_statA03 = new System.Windows.Forms.CheckBox();
            this.cb_statA06 = new System.Windows.Forms.CheckBox();
            this.cb_statA01 = new System.Windows.Forms.CheckBox();
            this.cb_statA05 = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cb_statS10 = new System.Windows.Forms.CheckBox();
            this.cb_statS09 = new System.Windows.Forms.CheckBox();
            this.cb_statS08 = new System.Windows.Forms.CheckBox();
            this.cb_statS07 = new System.Windows.Forms.CheckBox();
            this.cb_statS06 = new System.Windows.Forms.CheckBox();
            this.cb_statS00 = new System.Windows.Forms.CheckBox();
            this.cb_statS05 = new System.Windows.Forms.CheckBox();
            this.cb_statS01 = new System.Windows.Forms.CheckBox();
            this.cb_statS03 = new System.Windows.Forms.CheckBox();
            this.cb_statS02 = new System.Windows.Forms.CheckBox();
            this.cb_statS04 = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cb_statW00 = new System.Windows.Forms.CheckBox();
            this.cb_statW05 = new System.Windows.Forms.CheckBox();
            this.cb_statW01 = new System.Windows.Forms.CheckBox();
            this.cb_statW03 = new System.Windows.Forms.CheckBox();
            this.cb_statW02 = new System.Windows.Forms.CheckBox();
            this.cb_statW04 = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cb_statR06 = new System.Windows.Forms.CheckBox();
            this.cb_statR05 = new System.Windows.Forms.CheckBox();
            this.cb_statR03 = new System.Windows.Forms.CheckBox();
            this.cb_statR00 = new System.Windows.Forms.CheckBox();
            this.cb_statR04 = new System.Windows.Forms.CheckBox();
            this.cb_statR02 = new System.Windows.Forms.CheckBox();
            this.cb_statR01 = new System.Windows.Forms.CheckBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_max = new System.Windows.Forms.Button();
            this.btn_min = new System.Windows.Forms.Button();
            this.btn_def = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.PowderBlue;
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox1.Size = new System.Drawing.Size(746, 284);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "明细报表";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.CadetBlue;
            this.groupBox5.Controls.Add(this.cb_billA17);
            this.groupBox5.Controls.Add(this.cb_billA09);
            this.groupBox5.Controls.Add(this.cb_billA16);
            this.groupBox5.Controls.Add(this.cb_billA08);
            this.groupBox5.Controls.Add(this.cb_billA15);
            this.groupBox5.Controls.Add(this.cb_billA07);
            this.groupBox5.Controls.Add(this.cb_billA14);
            this.groupBox5.Controls.Add(this.cb_billA06);
            this.groupBox5.Controls.Add(this.cb_billA12);
            this.groupBox5.Controls.Add(this.cb_billA04);
            this.groupBox5.Controls.Add(this.cb_billA01);
            this.groupBox5.Controls.Add(this.cb_billA13);
            this.groupBox5.Controls.Add(this.cb_billA05);
            this.groupBox5.Controls.Add(this.cb_billA11);
            this.groupBox5.Controls.Add(this.cb_billA03);
            this.groupBox5.Controls.Add(this.cb_billA10);
            this.groupBox5.Controls.Add(this.cb_billA02);
            this.groupBox5.Controls.Add(this.cb_billA00);
            this.groupBox5.Location = new System.Drawing.Point(509, 21);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(223, 253);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "全部";
            // 
            // cb_billA17
            // 
            this.cb_billA17.AutoSize = true;
            this.cb_billA17.Location = new System.Drawing.Point(117, 227);
            this.cb_billA17.Name = "cb_billA17";
            this.cb_billA17.Size = new System.Drawing.Size(102, 16);
            this.cb_billA17.TabIndex = 0;
            this.cb_billA17.Text = "赠送/折扣金额";
            this.cb_billA17.UseVisualStyleBackColor = true;
            this.cb_billA17.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA09
            // 
            this.cb_billA09.AutoSize = true;
            this.cb_billA09.Checked = true;
            this.cb_billA09.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billA09.Enabled = false;
            this.cb_billA09.Location = new System.Drawing.Point(15, 227);
            this.cb_billA09.Name = "cb_billA09";
            this.cb_billA09.Size = new System.Drawing.Size(72, 16);
            this.cb_billA09.TabIndex = 0;
            this.cb_billA09.Text = "消费金额";
            this.cb_billA09.UseVisualStyleBackColor = true;
            this.cb_billA09.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA16
            // 
            this.cb_billA16.AutoSize = true;
            this.cb_billA16.Location = new System.Drawing.Point(117, 205);
            this.cb_billA16.Name = "cb_billA16";
            this.cb_billA16.Size = new System.Drawing.Size(96, 16);
            this.cb_billA16.TabIndex = 0;
            this.cb_billA16.Text = "赠送剩余金额";
            this.cb_billA16.UseVisualStyleBackColor = true;
            this.cb_billA16.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA08
            // 
            this.cb_billA08.AutoSize = true;
            this.cb_billA08.Location = new System.Drawing.Point(15, 205);
            this.cb_billA08.Name = "cb_billA08";
            this.cb_billA08.Size = new System.Drawing.Size(72, 16);
            this.cb_billA08.TabIndex = 0;
            this.cb_billA08.Text = "消费类型";
            this.cb_billA08.UseVisualStyleBackColor = true;
            this.cb_billA08.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA15
            // 
            this.cb_billA15.AutoSize = true;
            this.cb_billA15.Location = new System.Drawing.Point(117, 183);
            this.cb_billA15.Name = "cb_billA15";
            this.cb_billA15.Size = new System.Drawing.Size(96, 16);
            this.cb_billA15.TabIndex = 0;
            this.cb_billA15.Text = "赠送消费金额";
            this.cb_billA15.UseVisualStyleBackColor = true;
            this.cb_billA15.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA07
            // 
            this.cb_billA07.AutoSize = true;
            this.cb_billA07.Location = new System.Drawing.Point(15, 183);
            this.cb_billA07.Name = "cb_billA07";
            this.cb_billA07.Size = new System.Drawing.Size(72, 16);
            this.cb_billA07.TabIndex = 0;
            this.cb_billA07.Text = "消费模式";
            this.cb_billA07.UseVisualStyleBackColor = true;
            this.cb_billA07.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA14
            // 
            this.cb_billA14.AutoSize = true;
            this.cb_billA14.Location = new System.Drawing.Point(117, 161);
            this.cb_billA14.Name = "cb_billA14";
            this.cb_billA14.Size = new System.Drawing.Size(96, 16);
            this.cb_billA14.TabIndex = 0;
            this.cb_billA14.Text = "补贴剩余金额";
            this.cb_billA14.UseVisualStyleBackColor = true;
            this.cb_billA14.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA06
            // 
            this.cb_billA06.AutoSize = true;
            this.cb_billA06.Location = new System.Drawing.Point(15, 161);
            this.cb_billA06.Name = "cb_billA06";
            this.cb_billA06.Size = new System.Drawing.Size(72, 16);
            this.cb_billA06.TabIndex = 0;
            this.cb_billA06.Text = "使用次数";
            this.cb_billA06.UseVisualStyleBackColor = true;
            this.cb_billA06.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA12
            // 
            this.cb_billA12.AutoSize = true;
            this.cb_billA12.Location = new System.Drawing.Point(117, 117);
            this.cb_billA12.Name = "cb_billA12";
            this.cb_billA12.Size = new System.Drawing.Size(96, 16);
            this.cb_billA12.TabIndex = 0;
            this.cb_billA12.Text = "钱包剩余金额";
            this.cb_billA12.UseVisualStyleBackColor = true;
            this.cb_billA12.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA04
            // 
            this.cb_billA04.AutoSize = true;
            this.cb_billA04.Location = new System.Drawing.Point(15, 117);
            this.cb_billA04.Name = "cb_billA04";
            this.cb_billA04.Size = new System.Drawing.Size(60, 16);
            this.cb_billA04.TabIndex = 0;
            this.cb_billA04.Text = "卡级别";
            this.cb_billA04.UseVisualStyleBackColor = true;
            this.cb_billA04.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA01
            // 
            this.cb_billA01.AutoSize = true;
            this.cb_billA01.Location = new System.Drawing.Point(15, 51);
            this.cb_billA01.Name = "cb_billA01";
            this.cb_billA01.Size = new System.Drawing.Size(72, 16);
            this.cb_billA01.TabIndex = 0;
            this.cb_billA01.Text = "人员编号";
            this.cb_billA01.UseVisualStyleBackColor = true;
            this.cb_billA01.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA13
            // 
            this.cb_billA13.AutoSize = true;
            this.cb_billA13.Location = new System.Drawing.Point(117, 139);
            this.cb_billA13.Name = "cb_billA13";
            this.cb_billA13.Size = new System.Drawing.Size(96, 16);
            this.cb_billA13.TabIndex = 0;
            this.cb_billA13.Text = "补贴消费金额";
            this.cb_billA13.UseVisualStyleBackColor = true;
            this.cb_billA13.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA05
            // 
            this.cb_billA05.AutoSize = true;
            this.cb_billA05.Checked = true;
            this.cb_billA05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billA05.Enabled = false;
            this.cb_billA05.Location = new System.Drawing.Point(15, 139);
            this.cb_billA05.Name = "cb_billA05";
            this.cb_billA05.Size = new System.Drawing.Size(72, 16);
            this.cb_billA05.TabIndex = 0;
            this.cb_billA05.Text = "机器序号";
            this.cb_billA05.UseVisualStyleBackColor = true;
            this.cb_billA05.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA11
            // 
            this.cb_billA11.AutoSize = true;
            this.cb_billA11.Location = new System.Drawing.Point(117, 95);
            this.cb_billA11.Name = "cb_billA11";
            this.cb_billA11.Size = new System.Drawing.Size(96, 16);
            this.cb_billA11.TabIndex = 0;
            this.cb_billA11.Text = "钱包消费金额";
            this.cb_billA11.UseVisualStyleBackColor = true;
            this.cb_billA11.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA03
            // 
            this.cb_billA03.AutoSize = true;
            this.cb_billA03.Checked = true;
            this.cb_billA03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billA03.Enabled = false;
            this.cb_billA03.Location = new System.Drawing.Point(15, 95);
            this.cb_billA03.Name = "cb_billA03";
            this.cb_billA03.Size = new System.Drawing.Size(48, 16);
            this.cb_billA03.TabIndex = 0;
            this.cb_billA03.Text = "卡号";
            this.cb_billA03.UseVisualStyleBackColor = true;
            this.cb_billA03.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA10
            // 
            this.cb_billA10.AutoSize = true;
            this.cb_billA10.Location = new System.Drawing.Point(117, 73);
            this.cb_billA10.Name = "cb_billA10";
            this.cb_billA10.Size = new System.Drawing.Size(72, 16);
            this.cb_billA10.TabIndex = 0;
            this.cb_billA10.Text = "剩余金额";
            this.cb_billA10.UseVisualStyleBackColor = true;
            this.cb_billA10.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA02
            // 
            this.cb_billA02.AutoSize = true;
            this.cb_billA02.Checked = true;
            this.cb_billA02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billA02.Enabled = false;
            this.cb_billA02.Location = new System.Drawing.Point(15, 73);
            this.cb_billA02.Name = "cb_billA02";
            this.cb_billA02.Size = new System.Drawing.Size(48, 16);
            this.cb_billA02.TabIndex = 0;
            this.cb_billA02.Text = "姓名";
            this.cb_billA02.UseVisualStyleBackColor = true;
            this.cb_billA02.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // cb_billA00
            // 
            this.cb_billA00.AutoSize = true;
            this.cb_billA00.Checked = true;
            this.cb_billA00.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billA00.Enabled = false;
            this.cb_billA00.Location = new System.Drawing.Point(15, 29);
            this.cb_billA00.Name = "cb_billA00";
            this.cb_billA00.Size = new System.Drawing.Size(72, 16);
            this.cb_billA00.TabIndex = 0;
            this.cb_billA00.Text = "操作时间";
            this.cb_billA00.UseVisualStyleBackColor = true;
            this.cb_billA00.CheckedChanged += new System.EventHandler(this.cb_billA);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.CadetBlue;
            this.groupBox4.Controls.Add(this.cb_billS17);
            this.groupBox4.Controls.Add(this.cb_billS09);
            this.groupBox4.Controls.Add(this.cb_billS16);
            this.groupBox4.Controls.Add(this.cb_billS08);
            this.groupBox4.Controls.Add(this.cb_billS15);
            this.groupBox4.Controls.Add(this.cb_billS07);
            this.groupBox4.Controls.Add(this.cb_billS14);
            this.groupBox4.Controls.Add(this.cb_billS06);
            this.groupBox4.Controls.Add(this.cb_billS12);
            this.groupBox4.Controls.Add(this.cb_billS04);
            this.groupBox4.Controls.Add(this.cb_billS01);
            this.groupBox4.Controls.Add(this.cb_billS13);
            this.groupBox4.Controls.Add(this.cb_billS05);
            this.groupBox4.Controls.Add(this.cb_billS11);
            this.groupBox4.Controls.Add(this.cb_billS03);
            this.groupBox4.Controls.Add(this.cb_billS10);
            this.groupBox4.Controls.Add(this.cb_billS02);
            this.groupBox4.Controls.Add(this.cb_billS00);
            this.groupBox4.Location = new System.Drawing.Point(280, 21);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(223, 253);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "消费";
            // 
            // cb_billS17
            // 
            this.cb_billS17.AutoSize = true;
            this.cb_billS17.Location = new System.Drawing.Point(117, 227);
            this.cb_billS17.Name = "cb_billS17";
            this.cb_billS17.Size = new System.Drawing.Size(102, 16);
            this.cb_billS17.TabIndex = 0;
            this.cb_billS17.Text = "赠送/折扣金额";
            this.cb_billS17.UseVisualStyleBackColor = true;
            this.cb_billS17.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS09
            // 
            this.cb_billS09.AutoSize = true;
            this.cb_billS09.Checked = true;
            this.cb_billS09.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billS09.Enabled = false;
            this.cb_billS09.Location = new System.Drawing.Point(15, 227);
            this.cb_billS09.Name = "cb_billS09";
            this.cb_billS09.Size = new System.Drawing.Size(72, 16);
            this.cb_billS09.TabIndex = 0;
            this.cb_billS09.Text = "消费金额";
            this.cb_billS09.UseVisualStyleBackColor = true;
            this.cb_billS09.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS16
            // 
            this.cb_billS16.AutoSize = true;
            this.cb_billS16.Location = new System.Drawing.Point(117, 205);
            this.cb_billS16.Name = "cb_billS16";
            this.cb_billS16.Size = new System.Drawing.Size(96, 16);
            this.cb_billS16.TabIndex = 0;
            this.cb_billS16.Text = "赠送剩余金额";
            this.cb_billS16.UseVisualStyleBackColor = true;
            this.cb_billS16.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS08
            // 
            this.cb_billS08.AutoSize = true;
            this.cb_billS08.Location = new System.Drawing.Point(15, 205);
            this.cb_billS08.Name = "cb_billS08";
            this.cb_billS08.Size = new System.Drawing.Size(72, 16);
            this.cb_billS08.TabIndex = 0;
            this.cb_billS08.Text = "消费类型";
            this.cb_billS08.UseVisualStyleBackColor = true;
            this.cb_billS08.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS15
            // 
            this.cb_billS15.AutoSize = true;
            this.cb_billS15.Location = new System.Drawing.Point(117, 183);
            this.cb_billS15.Name = "cb_billS15";
            this.cb_billS15.Size = new System.Drawing.Size(96, 16);
            this.cb_billS15.TabIndex = 0;
            this.cb_billS15.Text = "赠送消费金额";
            this.cb_billS15.UseVisualStyleBackColor = true;
            this.cb_billS15.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS07
            // 
            this.cb_billS07.AutoSize = true;
            this.cb_billS07.Location = new System.Drawing.Point(15, 183);
            this.cb_billS07.Name = "cb_billS07";
            this.cb_billS07.Size = new System.Drawing.Size(72, 16);
            this.cb_billS07.TabIndex = 0;
            this.cb_billS07.Text = "消费模式";
            this.cb_billS07.UseVisualStyleBackColor = true;
            this.cb_billS07.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS14
            // 
            this.cb_billS14.AutoSize = true;
            this.cb_billS14.Location = new System.Drawing.Point(117, 161);
            this.cb_billS14.Name = "cb_billS14";
            this.cb_billS14.Size = new System.Drawing.Size(96, 16);
            this.cb_billS14.TabIndex = 0;
            this.cb_billS14.Text = "补贴剩余金额";
            this.cb_billS14.UseVisualStyleBackColor = true;
            this.cb_billS14.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS06
            // 
            this.cb_billS06.AutoSize = true;
            this.cb_billS06.Location = new System.Drawing.Point(15, 161);
            this.cb_billS06.Name = "cb_billS06";
            this.cb_billS06.Size = new System.Drawing.Size(72, 16);
            this.cb_billS06.TabIndex = 0;
            this.cb_billS06.Text = "使用次数";
            this.cb_billS06.UseVisualStyleBackColor = true;
            this.cb_billS06.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS12
            // 
            this.cb_billS12.AutoSize = true;
            this.cb_billS12.Location = new System.Drawing.Point(117, 117);
            this.cb_billS12.Name = "cb_billS12";
            this.cb_billS12.Size = new System.Drawing.Size(96, 16);
            this.cb_billS12.TabIndex = 0;
            this.cb_billS12.Text = "钱包剩余金额";
            this.cb_billS12.UseVisualStyleBackColor = true;
            this.cb_billS12.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS04
            // 
            this.cb_billS04.AutoSize = true;
            this.cb_billS04.Location = new System.Drawing.Point(15, 117);
            this.cb_billS04.Name = "cb_billS04";
            this.cb_billS04.Size = new System.Drawing.Size(60, 16);
            this.cb_billS04.TabIndex = 0;
            this.cb_billS04.Text = "卡级别";
            this.cb_billS04.UseVisualStyleBackColor = true;
            this.cb_billS04.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS01
            // 
            this.cb_billS01.AutoSize = true;
            this.cb_billS01.Location = new System.Drawing.Point(15, 51);
            this.cb_billS01.Name = "cb_billS01";
            this.cb_billS01.Size = new System.Drawing.Size(72, 16);
            this.cb_billS01.TabIndex = 0;
            this.cb_billS01.Text = "人员编号";
            this.cb_billS01.UseVisualStyleBackColor = true;
            this.cb_billS01.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS13
            // 
            this.cb_billS13.AutoSize = true;
            this.cb_billS13.Location = new System.Drawing.Point(117, 139);
            this.cb_billS13.Name = "cb_billS13";
            this.cb_billS13.Size = new System.Drawing.Size(96, 16);
            this.cb_billS13.TabIndex = 0;
            this.cb_billS13.Text = "补贴消费金额";
            this.cb_billS13.UseVisualStyleBackColor = true;
            this.cb_billS13.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS05
            // 
            this.cb_billS05.AutoSize = true;
            this.cb_billS05.Checked = true;
            this.cb_billS05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billS05.Enabled = false;
            this.cb_billS05.Location = new System.Drawing.Point(15, 139);
            this.cb_billS05.Name = "cb_billS05";
            this.cb_billS05.Size = new System.Drawing.Size(72, 16);
            this.cb_billS05.TabIndex = 0;
            this.cb_billS05.Text = "机器序号";
            this.cb_billS05.UseVisualStyleBackColor = true;
            this.cb_billS05.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS11
            // 
            this.cb_billS11.AutoSize = true;
            this.cb_billS11.Location = new System.Drawing.Point(117, 95);
            this.cb_billS11.Name = "cb_billS11";
            this.cb_billS11.Size = new System.Drawing.Size(96, 16);
            this.cb_billS11.TabIndex = 0;
            this.cb_billS11.Text = "钱包消费金额";
            this.cb_billS11.UseVisualStyleBackColor = true;
            this.cb_billS11.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS03
            // 
            this.cb_billS03.AutoSize = true;
            this.cb_billS03.Checked = true;
            this.cb_billS03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billS03.Enabled = false;
            this.cb_billS03.Location = new System.Drawing.Point(15, 95);
            this.cb_billS03.Name = "cb_billS03";
            this.cb_billS03.Size = new System.Drawing.Size(48, 16);
            this.cb_billS03.TabIndex = 0;
            this.cb_billS03.Text = "卡号";
            this.cb_billS03.UseVisualStyleBackColor = true;
            this.cb_billS03.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS10
            // 
            this.cb_billS10.AutoSize = true;
            this.cb_billS10.Location = new System.Drawing.Point(117, 73);
            this.cb_billS10.Name = "cb_billS10";
            this.cb_billS10.Size = new System.Drawing.Size(72, 16);
            this.cb_billS10.TabIndex = 0;
            this.cb_billS10.Text = "剩余金额";
            this.cb_billS10.UseVisualStyleBackColor = true;
            this.cb_billS10.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS02
            // 
            this.cb_billS02.AutoSize = true;
            this.cb_billS02.Checked = true;
            this.cb_billS02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billS02.Enabled = false;
            this.cb_billS02.Location = new System.Drawing.Point(15, 73);
            this.cb_billS02.Name = "cb_billS02";
            this.cb_billS02.Size = new System.Drawing.Size(48, 16);
            this.cb_billS02.TabIndex = 0;
            this.cb_billS02.Text = "姓名";
            this.cb_billS02.UseVisualStyleBackColor = true;
            this.cb_billS02.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // cb_billS00
            // 
            this.cb_billS00.AutoSize = true;
            this.cb_billS00.Checked = true;
            this.cb_billS00.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billS00.Enabled = false;
            this.cb_billS00.Location = new System.Drawing.Point(15, 29);
            this.cb_billS00.Name = "cb_billS00";
            this.cb_billS00.Size = new System.Drawing.Size(72, 16);
            this.cb_billS00.TabIndex = 0;
            this.cb_billS00.Text = "消费时间";
            this.cb_billS00.UseVisualStyleBackColor = true;
            this.cb_billS00.CheckedChanged += new System.EventHandler(this.cb_billS);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.CadetBlue;
            this.groupBox3.Controls.Add(this.cb_billW09);
            this.groupBox3.Controls.Add(this.cb_billW08);
            this.groupBox3.Controls.Add(this.cb_billW07);
            this.groupBox3.Controls.Add(this.cb_billW06);
            this.groupBox3.Controls.Add(this.cb_billW04);
            this.groupBox3.Controls.Add(this.cb_billW01);
            this.groupBox3.Controls.Add(this.cb_billW05);
            this.groupBox3.Controls.Add(this.cb_billW03);
            this.groupBox3.Controls.Add(this.cb_billW02);
            this.groupBox3.Controls.Add(this.cb_billW00);
            this.groupBox3.Location = new System.Drawing.Point(143, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(131, 253);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "取款";
            // 
            // cb_billW09
            // 
            this.cb_billW09.AutoSize = true;
            this.cb_billW09.Location = new System.Drawing.Point(15, 227);
            this.cb_billW09.Name = "cb_billW09";
            this.cb_billW09.Size = new System.Drawing.Size(72, 16);
            this.cb_billW09.TabIndex = 0;
            this.cb_billW09.Text = "使用次数";
            this.cb_billW09.UseVisualStyleBackColor = true;
            this.cb_billW09.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW08
            // 
            this.cb_billW08.AutoSize = true;
            this.cb_billW08.Location = new System.Drawing.Point(15, 205);
            this.cb_billW08.Name = "cb_billW08";
            this.cb_billW08.Size = new System.Drawing.Size(72, 16);
            this.cb_billW08.TabIndex = 0;
            this.cb_billW08.Text = "赠送余额";
            this.cb_billW08.UseVisualStyleBackColor = true;
            this.cb_billW08.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW07
            // 
            this.cb_billW07.AutoSize = true;
            this.cb_billW07.Location = new System.Drawing.Point(15, 183);
            this.cb_billW07.Name = "cb_billW07";
            this.cb_billW07.Size = new System.Drawing.Size(72, 16);
            this.cb_billW07.TabIndex = 0;
            this.cb_billW07.Text = "赠送金额";
            this.cb_billW07.UseVisualStyleBackColor = true;
            this.cb_billW07.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW06
            // 
            this.cb_billW06.AutoSize = true;
            this.cb_billW06.Location = new System.Drawing.Point(15, 161);
            this.cb_billW06.Name = "cb_billW06";
            this.cb_billW06.Size = new System.Drawing.Size(72, 16);
            this.cb_billW06.TabIndex = 0;
            this.cb_billW06.Text = "钱包余额";
            this.cb_billW06.UseVisualStyleBackColor = true;
            this.cb_billW06.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW04
            // 
            this.cb_billW04.AutoSize = true;
            this.cb_billW04.Location = new System.Drawing.Point(15, 117);
            this.cb_billW04.Name = "cb_billW04";
            this.cb_billW04.Size = new System.Drawing.Size(60, 16);
            this.cb_billW04.TabIndex = 0;
            this.cb_billW04.Text = "卡级别";
            this.cb_billW04.UseVisualStyleBackColor = true;
            this.cb_billW04.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW01
            // 
            this.cb_billW01.AutoSize = true;
            this.cb_billW01.Location = new System.Drawing.Point(15, 51);
            this.cb_billW01.Name = "cb_billW01";
            this.cb_billW01.Size = new System.Drawing.Size(72, 16);
            this.cb_billW01.TabIndex = 0;
            this.cb_billW01.Text = "人员编号";
            this.cb_billW01.UseVisualStyleBackColor = true;
            this.cb_billW01.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW05
            // 
            this.cb_billW05.AutoSize = true;
            this.cb_billW05.Checked = true;
            this.cb_billW05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billW05.Enabled = false;
            this.cb_billW05.Location = new System.Drawing.Point(15, 139);
            this.cb_billW05.Name = "cb_billW05";
            this.cb_billW05.Size = new System.Drawing.Size(72, 16);
            this.cb_billW05.TabIndex = 0;
            this.cb_billW05.Text = "取款金额";
            this.cb_billW05.UseVisualStyleBackColor = true;
            this.cb_billW05.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW03
            // 
            this.cb_billW03.AutoSize = true;
            this.cb_billW03.Checked = true;
            this.cb_billW03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billW03.Enabled = false;
            this.cb_billW03.Location = new System.Drawing.Point(15, 95);
            this.cb_billW03.Name = "cb_billW03";
            this.cb_billW03.Size = new System.Drawing.Size(48, 16);
            this.cb_billW03.TabIndex = 0;
            this.cb_billW03.Text = "卡号";
            this.cb_billW03.UseVisualStyleBackColor = true;
            this.cb_billW03.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW02
            // 
            this.cb_billW02.AutoSize = true;
            this.cb_billW02.Checked = true;
            this.cb_billW02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billW02.Enabled = false;
            this.cb_billW02.Location = new System.Drawing.Point(15, 73);
            this.cb_billW02.Name = "cb_billW02";
            this.cb_billW02.Size = new System.Drawing.Size(48, 16);
            this.cb_billW02.TabIndex = 0;
            this.cb_billW02.Text = "姓名";
            this.cb_billW02.UseVisualStyleBackColor = true;
            this.cb_billW02.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // cb_billW00
            // 
            this.cb_billW00.AutoSize = true;
            this.cb_billW00.Checked = true;
            this.cb_billW00.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billW00.Enabled = false;
            this.cb_billW00.Location = new System.Drawing.Point(15, 29);
            this.cb_billW00.Name = "cb_billW00";
            this.cb_billW00.Size = new System.Drawing.Size(72, 16);
            this.cb_billW00.TabIndex = 0;
            this.cb_billW00.Text = "取款时间";
            this.cb_billW00.UseVisualStyleBackColor = true;
            this.cb_billW00.CheckedChanged += new System.EventHandler(this.cb_billW);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.CadetBlue;
            this.groupBox2.Controls.Add(this.cb_billR09);
            this.groupBox2.Controls.Add(this.cb_billR08);
            this.groupBox2.Controls.Add(this.cb_billR07);
            this.groupBox2.Controls.Add(this.cb_billR06);
            this.groupBox2.Controls.Add(this.cb_billR04);
            this.groupBox2.Controls.Add(this.cb_billR01);
            this.groupBox2.Controls.Add(this.cb_billR05);
            this.groupBox2.Controls.Add(this.cb_billR03);
            this.groupBox2.Controls.Add(this.cb_billR02);
            this.groupBox2.Controls.Add(this.cb_billR00);
            this.groupBox2.Location = new System.Drawing.Point(6, 21);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(131, 253);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "充值";
            // 
            // cb_billR09
            // 
            this.cb_billR09.AutoSize = true;
            this.cb_billR09.Location = new System.Drawing.Point(15, 227);
            this.cb_billR09.Name = "cb_billR09";
            this.cb_billR09.Size = new System.Drawing.Size(72, 16);
            this.cb_billR09.TabIndex = 0;
            this.cb_billR09.Text = "使用次数";
            this.cb_billR09.UseVisualStyleBackColor = true;
            this.cb_billR09.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR08
            // 
            this.cb_billR08.AutoSize = true;
            this.cb_billR08.Location = new System.Drawing.Point(15, 205);
            this.cb_billR08.Name = "cb_billR08";
            this.cb_billR08.Size = new System.Drawing.Size(72, 16);
            this.cb_billR08.TabIndex = 0;
            this.cb_billR08.Text = "赠送余额";
            this.cb_billR08.UseVisualStyleBackColor = true;
            this.cb_billR08.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR07
            // 
            this.cb_billR07.AutoSize = true;
            this.cb_billR07.Location = new System.Drawing.Point(15, 183);
            this.cb_billR07.Name = "cb_billR07";
            this.cb_billR07.Size = new System.Drawing.Size(72, 16);
            this.cb_billR07.TabIndex = 0;
            this.cb_billR07.Text = "赠送金额";
            this.cb_billR07.UseVisualStyleBackColor = true;
            this.cb_billR07.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR06
            // 
            this.cb_billR06.AutoSize = true;
            this.cb_billR06.Location = new System.Drawing.Point(15, 161);
            this.cb_billR06.Name = "cb_billR06";
            this.cb_billR06.Size = new System.Drawing.Size(72, 16);
            this.cb_billR06.TabIndex = 0;
            this.cb_billR06.Text = "钱包余额";
            this.cb_billR06.UseVisualStyleBackColor = true;
            this.cb_billR06.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR04
            // 
            this.cb_billR04.AutoSize = true;
            this.cb_billR04.Location = new System.Drawing.Point(15, 117);
            this.cb_billR04.Name = "cb_billR04";
            this.cb_billR04.Size = new System.Drawing.Size(60, 16);
            this.cb_billR04.TabIndex = 0;
            this.cb_billR04.Text = "卡级别";
            this.cb_billR04.UseVisualStyleBackColor = true;
            this.cb_billR04.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR01
            // 
            this.cb_billR01.AutoSize = true;
            this.cb_billR01.Location = new System.Drawing.Point(15, 51);
            this.cb_billR01.Name = "cb_billR01";
            this.cb_billR01.Size = new System.Drawing.Size(72, 16);
            this.cb_billR01.TabIndex = 0;
            this.cb_billR01.Text = "人员编号";
            this.cb_billR01.UseVisualStyleBackColor = true;
            this.cb_billR01.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR05
            // 
            this.cb_billR05.AutoSize = true;
            this.cb_billR05.Checked = true;
            this.cb_billR05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billR05.Enabled = false;
            this.cb_billR05.Location = new System.Drawing.Point(15, 139);
            this.cb_billR05.Name = "cb_billR05";
            this.cb_billR05.Size = new System.Drawing.Size(72, 16);
            this.cb_billR05.TabIndex = 0;
            this.cb_billR05.Text = "充值金额";
            this.cb_billR05.UseVisualStyleBackColor = true;
            this.cb_billR05.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR03
            // 
            this.cb_billR03.AutoSize = true;
            this.cb_billR03.Checked = true;
            this.cb_billR03.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billR03.Enabled = false;
            this.cb_billR03.Location = new System.Drawing.Point(15, 95);
            this.cb_billR03.Name = "cb_billR03";
            this.cb_billR03.Size = new System.Drawing.Size(48, 16);
            this.cb_billR03.TabIndex = 0;
            this.cb_billR03.Text = "卡号";
            this.cb_billR03.UseVisualStyleBackColor = true;
            this.cb_billR03.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR02
            // 
            this.cb_billR02.AutoSize = true;
            this.cb_billR02.Checked = true;
            this.cb_billR02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billR02.Enabled = false;
            this.cb_billR02.Location = new System.Drawing.Point(15, 73);
            this.cb_billR02.Name = "cb_billR02";
            this.cb_billR02.Size = new System.Drawing.Size(48, 16);
            this.cb_billR02.TabIndex = 0;
            this.cb_billR02.Text = "姓名";
            this.cb_billR02.UseVisualStyleBackColor = true;
            this.cb_billR02.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // cb_billR00
            // 
            this.cb_billR00.AutoSize = true;
            this.cb_billR00.Checked = true;
            this.cb_billR00.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_billR00.Enabled = false;
            this.cb_billR00.Location = new System.Drawing.Point(15, 29);
            this.cb_billR00.Name = "cb_billR00";
            this.cb_billR00.Size = new System.Drawing.Size(72, 16);
            this.cb_billR00.TabIndex = 0;
            this.cb_billR00.Text = "充值时间";
            this.cb_billR00.UseVisualStyleBackColor = true;
            this.cb_billR00.CheckedChanged += new System.EventHandler(this.cb_billR);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.SkyBlue;
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Location = new System.Drawing.Point(6, 304);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(746, 218);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "统计报表";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.groupBox7.Controls.Add(this.cb_statA10);
            this.groupBox7.Controls.Add(this.cb_statA00);
            this.groupBox7.Controls.Add(this.cb_statA09);
            this.groupBox7.Controls.Add(this.cb_statA04);
            this.groupBox7.Controls.Add(this.cb_statA08);
            this.groupBox7.Controls.Add(this.cb_statA02);
            this.groupBox7.Controls.Add(this.cb_statA07);
            this.groupBox7.Controls.Add(this.cb_statA03);
            this.groupBox7.Controls.Add(this.cb_statA06);
            this.groupBox7.Controls.Add(this.cb_statA01);
            this.groupBox7.Controls.Add(this.cb_statA05);
            this.groupBox7.Location = new System.Drawing.Point(509, 21);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(223, 189);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "全部";
            // 
            // cb_statA10
            // 
            this.cb_statA10.AutoSize = true;
            this.cb_statA10.Location = new System.Drawing.Point(115, 139);
            this.cb_statA10.Name = "cb_statA10";
            this.cb_statA10.Size = new System.Drawing.Size(102, 16);
            this.cb_statA10.TabIndex = 0;
            this.cb_statA10.Text = "赠送/折扣总额";
            this.cb_statA10.UseVisualStyleBackColor = true;
            this.cb_statA10.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA00
            // 
            this.cb_statA00.AutoSize = true;
            this.cb_statA00.Location = new System.Drawing.Point(15, 29);
            this.cb_statA00.Name = "cb_statA00";
            this.cb_statA00.Size = new System.Drawing.Size(72, 16);
            this.cb_statA00.TabIndex = 0;
            this.cb_statA00.Text = "人员编号";
            this.cb_statA00.UseVisualStyleBackColor = true;
            this.cb_statA00.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA09
            // 
            this.cb_statA09.AutoSize = true;
            this.cb_statA09.Location = new System.Drawing.Point(117, 117);
            this.cb_statA09.Name = "cb_statA09";
            this.cb_statA09.Size = new System.Drawing.Size(96, 16);
            this.cb_statA09.TabIndex = 0;
            this.cb_statA09.Text = "赠送消费总额";
            this.cb_statA09.UseVisualStyleBackColor = true;
            this.cb_statA09.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA04
            // 
            this.cb_statA04.AutoSize = true;
            this.cb_statA04.Checked = true;
            this.cb_statA04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statA04.Enabled = false;
            this.cb_statA04.Location = new System.Drawing.Point(15, 117);
            this.cb_statA04.Name = "cb_statA04";
            this.cb_statA04.Size = new System.Drawing.Size(72, 16);
            this.cb_statA04.TabIndex = 0;
            this.cb_statA04.Text = "消费次数";
            this.cb_statA04.UseVisualStyleBackColor = true;
            this.cb_statA04.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA08
            // 
            this.cb_statA08.AutoSize = true;
            this.cb_statA08.Location = new System.Drawing.Point(117, 95);
            this.cb_statA08.Name = "cb_statA08";
            this.cb_statA08.Size = new System.Drawing.Size(96, 16);
            this.cb_statA08.TabIndex = 0;
            this.cb_statA08.Text = "补贴消费总额";
            this.cb_statA08.UseVisualStyleBackColor = true;
            this.cb_statA08.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA02
            // 
            this.cb_statA02.AutoSize = true;
            this.cb_statA02.Checked = true;
            this.cb_statA02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statA02.Enabled = false;
            this.cb_statA02.Location = new System.Drawing.Point(15, 73);
            this.cb_statA02.Name = "cb_statA02";
            this.cb_statA02.Size = new System.Drawing.Size(48, 16);
            this.cb_statA02.TabIndex = 0;
            this.cb_statA02.Text = "卡号";
            this.cb_statA02.UseVisualStyleBackColor = true;
            this.cb_statA02.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA07
            // 
            this.cb_statA07.AutoSize = true;
            this.cb_statA07.Location = new System.Drawing.Point(117, 73);
            this.cb_statA07.Name = "cb_statA07";
            this.cb_statA07.Size = new System.Drawing.Size(96, 16);
            this.cb_statA07.TabIndex = 0;
            this.cb_statA07.Text = "钱包消费总额";
            this.cb_statA07.UseVisualStyleBackColor = true;
            this.cb_statA07.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA03
            // 
            this.cb_statA03.AutoSize = true;
            this.cb_statA03.Location = new System.Drawing.Point(15, 95);
            this.cb_statA03.Name = "cb_statA03";
            this.cb_statA03.Size = new System.Drawing.Size(60, 16);
            this.cb_statA03.TabIndex = 0;
            this.cb_statA03.Text = "卡级别";
            this.cb_statA03.UseVisualStyleBackColor = true;
            this.cb_statA03.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA06
            // 
            this.cb_statA06.AutoSize = true;
            this.cb_statA06.Checked = true;
            this.cb_statA06.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statA06.Enabled = false;
            this.cb_statA06.Location = new System.Drawing.Point(117, 51);
            this.cb_statA06.Name = "cb_statA06";
            this.cb_statA06.Size = new System.Drawing.Size(72, 16);
            this.cb_statA06.TabIndex = 0;
            this.cb_statA06.Text = "消费总额";
            this.cb_statA06.UseVisualStyleBackColor = true;
            this.cb_statA06.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA01
            // 
            this.cb_statA01.AutoSize = true;
            this.cb_statA01.Checked = true;
            this.cb_statA01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statA01.Enabled = false;
            this.cb_statA01.Location = new System.Drawing.Point(15, 51);
            this.cb_statA01.Name = "cb_statA01";
            this.cb_statA01.Size = new System.Drawing.Size(48, 16);
            this.cb_statA01.TabIndex = 0;
            this.cb_statA01.Text = "姓名";
            this.cb_statA01.UseVisualStyleBackColor = true;
            this.cb_statA01.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // cb_statA05
            // 
            this.cb_statA05.AutoSize = true;
            this.cb_statA05.Location = new System.Drawing.Point(15, 139);
            this.cb_statA05.Name = "cb_statA05";
            this.cb_statA05.Size = new System.Drawing.Size(72, 16);
            this.cb_statA05.TabIndex = 0;
            this.cb_statA05.Text = "消费模式";
            this.cb_statA05.UseVisualStyleBackColor = true;
            this.cb_statA05.CheckedChanged += new System.EventHandler(this.cb_statA);
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.groupBox8.Controls.Add(this.cb_statS10);
            this.groupBox8.Controls.Add(this.cb_statS09);
            this.groupBox8.Controls.Add(this.cb_statS08);
            this.groupBox8.Controls.Add(this.cb_statS07);
            this.groupBox8.Controls.Add(this.cb_statS06);
            this.groupBox8.Controls.Add(this.cb_statS00);
            this.groupBox8.Controls.Add(this.cb_statS05);
            this.groupBox8.Controls.Add(this.cb_statS01);
            this.groupBox8.Controls.Add(this.cb_statS03);
            this.groupBox8.Controls.Add(this.cb_statS02);
            this.groupBox8.Controls.Add(this.cb_statS04);
            this.groupBox8.Location = new System.Drawing.Point(280, 21);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(223, 189);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "消费";
            // 
            // cb_statS10
            // 
            this.cb_statS10.AutoSize = true;
            this.cb_statS10.Location = new System.Drawing.Point(115, 139);
            this.cb_statS10.Name = "cb_statS10";
            this.cb_statS10.Size = new System.Drawing.Size(102, 16);
            this.cb_statS10.TabIndex = 0;
            this.cb_statS10.Text = "赠送/折扣总额";
            this.cb_statS10.UseVisualStyleBackColor = true;
            this.cb_statS10.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS09
            // 
            this.cb_statS09.AutoSize = true;
            this.cb_statS09.Location = new System.Drawing.Point(117, 117);
            this.cb_statS09.Name = "cb_statS09";
            this.cb_statS09.Size = new System.Drawing.Size(96, 16);
            this.cb_statS09.TabIndex = 0;
            this.cb_statS09.Text = "赠送消费总额";
            this.cb_statS09.UseVisualStyleBackColor = true;
            this.cb_statS09.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS08
            // 
            this.cb_statS08.AutoSize = true;
            this.cb_statS08.Location = new System.Drawing.Point(117, 95);
            this.cb_statS08.Name = "cb_statS08";
            this.cb_statS08.Size = new System.Drawing.Size(96, 16);
            this.cb_statS08.TabIndex = 0;
            this.cb_statS08.Text = "补贴消费总额";
            this.cb_statS08.UseVisualStyleBackColor = true;
            this.cb_statS08.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS07
            // 
            this.cb_statS07.AutoSize = true;
            this.cb_statS07.Location = new System.Drawing.Point(117, 73);
            this.cb_statS07.Name = "cb_statS07";
            this.cb_statS07.Size = new System.Drawing.Size(96, 16);
            this.cb_statS07.TabIndex = 0;
            this.cb_statS07.Text = "钱包消费总额";
            this.cb_statS07.UseVisualStyleBackColor = true;
            this.cb_statS07.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS06
            // 
            this.cb_statS06.AutoSize = true;
            this.cb_statS06.Checked = true;
            this.cb_statS06.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statS06.Enabled = false;
            this.cb_statS06.Location = new System.Drawing.Point(117, 51);
            this.cb_statS06.Name = "cb_statS06";
            this.cb_statS06.Size = new System.Drawing.Size(72, 16);
            this.cb_statS06.TabIndex = 0;
            this.cb_statS06.Text = "消费总额";
            this.cb_statS06.UseVisualStyleBackColor = true;
            this.cb_statS06.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS00
            // 
            this.cb_statS00.AutoSize = true;
            this.cb_statS00.Location = new System.Drawing.Point(15, 29);
            this.cb_statS00.Name = "cb_statS00";
            this.cb_statS00.Size = new System.Drawing.Size(72, 16);
            this.cb_statS00.TabIndex = 0;
            this.cb_statS00.Text = "人员编号";
            this.cb_statS00.UseVisualStyleBackColor = true;
            this.cb_statS00.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS05
            // 
            this.cb_statS05.AutoSize = true;
            this.cb_statS05.Location = new System.Drawing.Point(15, 139);
            this.cb_statS05.Name = "cb_statS05";
            this.cb_statS05.Size = new System.Drawing.Size(72, 16);
            this.cb_statS05.TabIndex = 0;
            this.cb_statS05.Text = "消费模式";
            this.cb_statS05.UseVisualStyleBackColor = true;
            this.cb_statS05.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS01
            // 
            this.cb_statS01.AutoSize = true;
            this.cb_statS01.Checked = true;
            this.cb_statS01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statS01.Enabled = false;
            this.cb_statS01.Location = new System.Drawing.Point(15, 51);
            this.cb_statS01.Name = "cb_statS01";
            this.cb_statS01.Size = new System.Drawing.Size(48, 16);
            this.cb_statS01.TabIndex = 0;
            this.cb_statS01.Text = "姓名";
            this.cb_statS01.UseVisualStyleBackColor = true;
            this.cb_statS01.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS03
            // 
            this.cb_statS03.AutoSize = true;
            this.cb_statS03.Location = new System.Drawing.Point(15, 95);
            this.cb_statS03.Name = "cb_statS03";
            this.cb_statS03.Size = new System.Drawing.Size(60, 16);
            this.cb_statS03.TabIndex = 0;
            this.cb_statS03.Text = "卡级别";
            this.cb_statS03.UseVisualStyleBackColor = true;
            this.cb_statS03.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS02
            // 
            this.cb_statS02.AutoSize = true;
            this.cb_statS02.Checked = true;
            this.cb_statS02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statS02.Enabled = false;
            this.cb_statS02.Location = new System.Drawing.Point(15, 73);
            this.cb_statS02.Name = "cb_statS02";
            this.cb_statS02.Size = new System.Drawing.Size(48, 16);
            this.cb_statS02.TabIndex = 0;
            this.cb_statS02.Text = "卡号";
            this.cb_statS02.UseVisualStyleBackColor = true;
            this.cb_statS02.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // cb_statS04
            // 
            this.cb_statS04.AutoSize = true;
            this.cb_statS04.Checked = true;
            this.cb_statS04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statS04.Enabled = false;
            this.cb_statS04.Location = new System.Drawing.Point(15, 117);
            this.cb_statS04.Name = "cb_statS04";
            this.cb_statS04.Size = new System.Drawing.Size(72, 16);
            this.cb_statS04.TabIndex = 0;
            this.cb_statS04.Text = "消费次数";
            this.cb_statS04.UseVisualStyleBackColor = true;
            this.cb_statS04.CheckedChanged += new System.EventHandler(this.cb_statS);
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.groupBox9.Controls.Add(this.cb_statW00);
            this.groupBox9.Controls.Add(this.cb_statW05);
            this.groupBox9.Controls.Add(this.cb_statW01);
            this.groupBox9.Controls.Add(this.cb_statW03);
            this.groupBox9.Controls.Add(this.cb_statW02);
            this.groupBox9.Controls.Add(this.cb_statW04);
            this.groupBox9.Location = new System.Drawing.Point(143, 21);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(131, 189);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "取款";
            // 
            // cb_statW00
            // 
            this.cb_statW00.AutoSize = true;
            this.cb_statW00.Location = new System.Drawing.Point(15, 29);
            this.cb_statW00.Name = "cb_statW00";
            this.cb_statW00.Size = new System.Drawing.Size(72, 16);
            this.cb_statW00.TabIndex = 0;
            this.cb_statW00.Text = "人员编号";
            this.cb_statW00.UseVisualStyleBackColor = true;
            this.cb_statW00.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // cb_statW05
            // 
            this.cb_statW05.AutoSize = true;
            this.cb_statW05.Checked = true;
            this.cb_statW05.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statW05.Enabled = false;
            this.cb_statW05.Location = new System.Drawing.Point(15, 139);
            this.cb_statW05.Name = "cb_statW05";
            this.cb_statW05.Size = new System.Drawing.Size(72, 16);
            this.cb_statW05.TabIndex = 0;
            this.cb_statW05.Text = "取款金额";
            this.cb_statW05.UseVisualStyleBackColor = true;
            this.cb_statW05.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // cb_statW01
            // 
            this.cb_statW01.AutoSize = true;
            this.cb_statW01.Checked = true;
            this.cb_statW01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statW01.Enabled = false;
            this.cb_statW01.Location = new System.Drawing.Point(15, 51);
            this.cb_statW01.Name = "cb_statW01";
            this.cb_statW01.Size = new System.Drawing.Size(48, 16);
            this.cb_statW01.TabIndex = 0;
            this.cb_statW01.Text = "姓名";
            this.cb_statW01.UseVisualStyleBackColor = true;
            this.cb_statW01.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // cb_statW03
            // 
            this.cb_statW03.AutoSize = true;
            this.cb_statW03.Location = new System.Drawing.Point(15, 95);
            this.cb_statW03.Name = "cb_statW03";
            this.cb_statW03.Size = new System.Drawing.Size(60, 16);
            this.cb_statW03.TabIndex = 0;
            this.cb_statW03.Text = "卡级别";
            this.cb_statW03.UseVisualStyleBackColor = true;
            this.cb_statW03.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // cb_statW02
            // 
            this.cb_statW02.AutoSize = true;
            this.cb_statW02.Checked = true;
            this.cb_statW02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statW02.Enabled = false;
            this.cb_statW02.Location = new System.Drawing.Point(15, 73);
            this.cb_statW02.Name = "cb_statW02";
            this.cb_statW02.Size = new System.Drawing.Size(48, 16);
            this.cb_statW02.TabIndex = 0;
            this.cb_statW02.Text = "卡号";
            this.cb_statW02.UseVisualStyleBackColor = true;
            this.cb_statW02.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // cb_statW04
            // 
            this.cb_statW04.AutoSize = true;
            this.cb_statW04.Checked = true;
            this.cb_statW04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statW04.Enabled = false;
            this.cb_statW04.Location = new System.Drawing.Point(15, 117);
            this.cb_statW04.Name = "cb_statW04";
            this.cb_statW04.Size = new System.Drawing.Size(72, 16);
            this.cb_statW04.TabIndex = 0;
            this.cb_statW04.Text = "取款次数";
            this.cb_statW04.UseVisualStyleBackColor = true;
            this.cb_statW04.CheckedChanged += new System.EventHandler(this.cb_statW);
            // 
            // groupBox10
            // 
            this.groupBox10.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.groupBox10.Controls.Add(this.cb_statR06);
            this.groupBox10.Controls.Add(this.cb_statR05);
            this.groupBox10.Controls.Add(this.cb_statR03);
            this.groupBox10.Controls.Add(this.cb_statR00);
            this.groupBox10.Controls.Add(this.cb_statR04);
            this.groupBox10.Controls.Add(this.cb_statR02);
            this.groupBox10.Controls.Add(this.cb_statR01);
            this.groupBox10.Location = new System.Drawing.Point(6, 21);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(131, 189);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "充值";
            // 
            // cb_statR06
            // 
            this.cb_statR06.AutoSize = true;
            this.cb_statR06.Checked = true;
            this.cb_statR06.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statR06.Enabled = false;
            this.cb_statR06.Location = new System.Drawing.Point(15, 161);
            this.cb_statR06.Name = "cb_statR06";
            this.cb_statR06.Size = new System.Drawing.Size(72, 16);
            this.cb_statR06.TabIndex = 0;
            this.cb_statR06.Text = "充值总额";
            this.cb_statR06.UseVisualStyleBackColor = true;
            this.cb_statR06.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR05
            // 
            this.cb_statR05.AutoSize = true;
            this.cb_statR05.Location = new System.Drawing.Point(15, 139);
            this.cb_statR05.Name = "cb_statR05";
            this.cb_statR05.Size = new System.Drawing.Size(72, 16);
            this.cb_statR05.TabIndex = 0;
            this.cb_statR05.Text = "赠送金额";
            this.cb_statR05.UseVisualStyleBackColor = true;
            this.cb_statR05.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR03
            // 
            this.cb_statR03.AutoSize = true;
            this.cb_statR03.Location = new System.Drawing.Point(15, 95);
            this.cb_statR03.Name = "cb_statR03";
            this.cb_statR03.Size = new System.Drawing.Size(60, 16);
            this.cb_statR03.TabIndex = 0;
            this.cb_statR03.Text = "卡级别";
            this.cb_statR03.UseVisualStyleBackColor = true;
            this.cb_statR03.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR00
            // 
            this.cb_statR00.AutoSize = true;
            this.cb_statR00.Location = new System.Drawing.Point(15, 29);
            this.cb_statR00.Name = "cb_statR00";
            this.cb_statR00.Size = new System.Drawing.Size(72, 16);
            this.cb_statR00.TabIndex = 0;
            this.cb_statR00.Text = "人员编号";
            this.cb_statR00.UseVisualStyleBackColor = true;
            this.cb_statR00.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR04
            // 
            this.cb_statR04.AutoSize = true;
            this.cb_statR04.Checked = true;
            this.cb_statR04.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statR04.Enabled = false;
            this.cb_statR04.Location = new System.Drawing.Point(15, 117);
            this.cb_statR04.Name = "cb_statR04";
            this.cb_statR04.Size = new System.Drawing.Size(72, 16);
            this.cb_statR04.TabIndex = 0;
            this.cb_statR04.Text = "充值次数";
            this.cb_statR04.UseVisualStyleBackColor = true;
            this.cb_statR04.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR02
            // 
            this.cb_statR02.AutoSize = true;
            this.cb_statR02.Checked = true;
            this.cb_statR02.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statR02.Enabled = false;
            this.cb_statR02.Location = new System.Drawing.Point(15, 73);
            this.cb_statR02.Name = "cb_statR02";
            this.cb_statR02.Size = new System.Drawing.Size(48, 16);
            this.cb_statR02.TabIndex = 0;
            this.cb_statR02.Text = "卡号";
            this.cb_statR02.UseVisualStyleBackColor = true;
            this.cb_statR02.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // cb_statR01
            // 
            this.cb_statR01.AutoSize = true;
            this.cb_statR01.Checked = true;
            this.cb_statR01.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_statR01.Enabled = false;
            this.cb_statR01.Location = new System.Drawing.Point(15, 51);
            this.cb_statR01.Name = "cb_statR01";
            this.cb_statR01.Size = new System.Drawing.Size(48, 16);
            this.cb_statR01.TabIndex = 0;
            this.cb_statR01.Text = "姓名";
            this.cb_statR01.UseVisualStyleBackColor = true;
            this.cb_statR01.CheckedChanged += new System.EventHandler(this.cb_statR);
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_save.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_save.Location = new System.Drawing.Point(395, 528);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(199, 31);
            this.btn_save.TabIndex = 1;
            this.btn_save.Text = "保  存  退  出";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.BackColor = System.Drawing.SystemColors.Highlight;
            this.btn_exit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_exit.Location = new System.Drawing.Point(630, 528);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(112, 31);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "退  出";
            this.btn_exit.UseVisualStyleBackColor = false;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_max
            // 
            this.btn_max.BackColor = System.Drawing.Color.YellowGreen;
            this.btn_max.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_max.Location = new System.Drawing.Point(12, 528);
            this.btn_max.Name = "btn_max";
            this.btn_max.Size = new System.Drawing.Size(112, 31);
            this.btn_max.TabIndex = 1;
            this.btn_max.Text = "选 择 全 部";
            this.btn_max.UseVisualStyleBackColor = false;
            this.btn_max.Click += new System.EventHandler(this.btn_max_Click);
            // 
            // btn_min
            // 
            this.btn_min.BackColor = System.Drawing.Color.YellowGreen;
            this.btn_min.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_min.Location = new System.Drawing.Point(130, 528);
            this.btn_min.Name = "btn_min";
            this.btn_min.Size = new System.Drawing.Size(112, 31);
            this.btn_min.TabIndex = 1;
            this.btn_min.Text = "选 择 最 少";
            this.btn_min.UseVisualStyleBackColor = false;
            this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
            // 
            // btn_def
            // 
            this.btn_def.BackColor = System.Drawing.Color.YellowGreen;
            this.btn_def.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_def.Location = new System.Drawing.Point(249, 528);
            this.btn_def.Name = "btn_def";
            this.btn_def.Size = new System.Drawing.Size(112, 31);
            this.btn_def.TabIndex = 1;
            this.btn_def.Text = "恢 复 初 始";
            this.btn_def.UseVisualStyleBackColor = false;
            this.btn_def.Click += new System.EventHandler(this.btn_def_Click);
            // 
            // FrmReportSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(764, 565);
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.btn_def);
            this.Controls.Add(this.btn_min);
            this.Controls.Add(this.btn_max);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmReportSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表项设置";
            this.Load += new System.EventHandler(this.FrmReportSet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
