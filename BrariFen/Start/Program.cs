/*
 * Starts the application: reads the settings file, shows the login dialog, loads the card level
 * setting into Global, then runs the main form.
 */
using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;

namespace BrariFen.Start
{
    // 机器类型，与MachineInfo.typeStringToInt相同：0 消费机  1 补贴机  2 充值机
    enum MachineType { SELL = 0, SUBSIDY, RECHARGE }

    static class Program
    {
        /// <summary>
        /// 程序入口：读取配置文件，登录后读取卡级别，打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Global.iniFile_read();
            using (FrmLogin frmLogin = new FrmLogin())
            {
                // Any result other than OK ends the program without opening the main form.
                if (frmLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            string msg;
            CardSetting cardSetting = new CardSettingBLL().GetData(out msg);
            // If the setting cannot be read, Global.CARD_LEVEL keeps its previous value and msg is
            // not shown.
            if (cardSetting != null)
            {
                Global.CARD_LEVEL = cardSetting.CardLevel;
            }
            Application.Run(new FrmMain());
        }
    }
}
