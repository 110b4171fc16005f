/*
 * Holds the application's shared static state and helpers: the card reader's licence data, display
 * options kept in an INI file, enum codes and a gift-amount calculator. Reader data flows through
 * Dkq_getInfo, which loads the unit code from init data, checks that the configured COM port
 * exists, reads a 16-byte block and passes it to GetDkqInfo, which decodes it into the DKQ_*
 * fields and fills in blank values. Every correction, recharge or Dkq_decCnt call sets bSetInfo,
 * and the next write in Dkq_getInfo or Dkq_setInfo re-encodes the fields with SetDkqInfo and
 * clears the flag. bDkqStat caches whether the last read or write worked: Dkq_enWork trusts it,
 * while Dkq_chkEn forces a fresh read. If iniFile_write runs before iniFile_read, it saves the
 * field defaults.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using BrariFen.Code;
using BrariFen.Code.BLL;
using BrariFen.Code.DAL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;

namespace BrariFen
{
    public class Global
    {
        public enum ConnType
        {
            COM=0,
            SOCKET,
        }
        public static readonly string APP_NAME = "BrariFen";
        public enum SellMode
        {
            tally=1,
            deduct
        }

        /// <summary>
        /// Values without an explicit number follow the one before:
        /// software_withdrawal..software_subsidy are 18..20, error_withdrawal is 34, and
        /// subsidy_dec and recard_open are 38 and 39.
        /// </summary>
        public enum SellType {
            money_sell=1,
            machine_recharge=2,
            machine_withdrawal=3,
            machine_correct=4,
            machine_subsidy=5,
            machine_subsidy_clear=6,
            machine_giving_clear=7,
            software_recharge=17,
            software_withdrawal,
            software_correct,
            software_subsidy,
            error_recharge=33,
            error_withdrawal,
            subsidy_add=37,
            subsidy_dec,
            recard_open
        }

        //卡类型   1:正常卡   2:丢失卡  3:退卡  4:销卡
        public enum CardStatus
        {
            normal=1,
            loss,
            retreat,
            destroy
        }

        //卡操作类型  1:开户  2:挂失  3:解挂  4:开户  5:退卡  6:销卡
        public enum CardOperateType
        {
            account = 1,
            loss,
            relieve_loss,
            open,
            retreat,
            destroy
        }

        //设备操作类型  1:使用  2:设置
        public enum MachineOperateType
        {
            system = 1,
            ordinary
        }

        //机器类型  0:消费机  1：补贴机 2：充值机
        public enum MachineType
        {
            CONSUME = 0,
            SUBSIDY,
            RECHARGE
        }

        public static FrmMain frmMain;
        public static string userName = "admin";

        public static bool bFirstLog = true;
        public static bool bMenu = true;
        public static bool bMenuIcon = true;
        public static bool bMainImage = true;
        public static bool bDKQshow = false;
        public static int cMainImage = 0;
        public static bool bSetting = false;
        /// <summary>
        /// These masks are stored as plain integers under the SYSTEM section of the INI file;
        /// iniFile_read reloads them and always forces certain bits on, so these defaults apply
        /// only until it runs.
        /// </summary>
        public static int rechargeBillFlag = 65535;
        public static int withdrawBillFlag = 65535;
        public static int sallBillFlag = 1048575;
        public static int allBillFlag = 1048575;
        public static int rechargeStatFlag = 255;
        public static int withdrawStatFlag = 255;
        public static int sallStatFlag = 65535;
        public static int allStatFlag = 65535;

        public static readonly int MAX_TIME_COUNT = 10;
        public static readonly int MAX_CARD_LEVEL = 10;

        public static int CARD_LEVEL = 0;

        public static int sysFinishStep = 0;

        /// <summary>
        /// These are the decoded fields of the reader's 16-byte info block, filled by GetDkqInfo
        /// and serialised back in the same byte order by SetDkqInfo; DKQ_UCOD and DKQ_USEC hold two
        /// unit-code and section slots.
        /// </summary>
        public static int DKQ_ADR = 0xFFFFFFF;
        public static int DKQ_CNT = 0;
        public static int[] DKQ_UCOD = new int[2];
        public static int[] DKQ_USEC = new int[2];
        public static int DKQ_DATE = 0;
        public static byte DKQ_EN = 0;

        /// <summary>
        /// These keep their defaults when Dkq_getInfo cannot load the init data; a SYS_USEC of 255
        /// makes GetDkqInfo leave the reader's unit-code slots alone.
        /// </summary>
        public static int SYS_UCOD = 65535;
        public static int SYS_USEC = 255;
        /// <summary>
        /// bSetInfo marks that the DKQ_* fields differ from what the reader holds, bDkqStat caches
        /// whether the reader was last reached, and bRstCnt asks the next Dkq_getInfo to reset the
        /// count to 10000.
        /// </summary>
        public static bool bSetInfo = false;
        public static bool bDkqStat = false;
        public static bool bRstCnt = false;

        public static int DKQ_VAL = 200;
        //解读读卡器的信息并保存到全局变量中
        public static void GetDkqInfo(byte[] data)
        {
            // A block shorter than 16 bytes leaves every field unchanged; otherwise the caller's
            // array is decoded in place and no longer holds the raw bytes.
            if (data.Length < 16) return;

            //异或解码
            for (int i = 0; i < 15; i++)
            {
                // Byte 15 is the key and is not itself decoded; each of bytes 0..14 is XORed with
                // the key and with 0xFF, e.g. key 0x10 turns 0xA5 into 0xB5 and then into 0x4A.
                data[i] ^= data[15];
                data[i] ^= 0xff;
            }

            int x;
            //获取读卡器3字节地址
            x = Convert.ToInt32(data[3]);
            // The bytes are shifted in from byte 3 down to byte 0, so the address is
            // little-endian; four 0xFF bytes give -1 because the int shift wraps, and the check
            // below treats -1 as unset.
            x <<= 8;
            x += (Convert.ToInt32(data[2]));
            x <<= 8;
            x += (Convert.ToInt32(data[1]));
            x <<= 8;
            x += (Convert.ToInt32(data[0]));
            DKQ_ADR = x;

            //获取读卡器剩余使用次数
            x = Convert.ToInt16(data[5]);
            // The remaining count is the little-endian pair of bytes 4 and 5; the unit codes below
            // use the same order, and each is followed by a one-byte section.
            x <<= 8;
            x += (Convert.ToInt16(data[4]));
            DKQ_CNT = x;

            //获取授权单位代码1
            x = Convert.ToInt16(data[7]);
            x <<= 8;
            x += (Convert.ToInt16(data[6]));
            DKQ_UCOD[0] = x;
            DKQ_USEC[0] = data[8];
            //获取授权单位代码2
            x = Convert.ToInt16(data[10]);
            x <<= 8;
            x += (Convert.ToInt16(data[9]));
            DKQ_UCOD[1] = x;
            DKQ_USEC[1] = data[11];
            //获取授权日期
            x = Convert.ToInt16(data[13]);
            x <<= 8;
            x += (Convert.ToInt16(data[12]));
            DKQ_DATE = x;
            //获取授权状态
            DKQ_EN = data[14];

            // A new address is built from the current date and time: the sum of year, day and
            // month is cut to 8 bits, the sum of hour, minute and second is added after an 8-bit
            // shift, then 10 bits make room for the milliseconds (0..999) and 6 more for a random
            // value from 1 to 63, since Next excludes its upper bound.
            if (DKQ_ADR == -1)
            {
                //如果读卡器地址为-1，则需要把地址初始化
                Random r = new Random();
                x = Convert.ToInt16((DateTime.Now.Year.ToString()));
                x += Convert.ToInt16((DateTime.Now.Day.ToString()));
                x += Convert.ToInt16((DateTime.Now.Month.ToString()));
                x &= 255;
                x <<= 8;
                x += Convert.ToInt16((DateTime.Now.Hour.ToString()));
                x += Convert.ToInt16((DateTime.Now.Minute.ToString()));
                x += Convert.ToInt16((DateTime.Now.Second.ToString()));
                x <<= 10;
                x += Convert.ToInt16((DateTime.Now.Millisecond.ToString()));
                x <<= 6;
                x += r.Next(1, 64);
                DKQ_ADR = Convert.ToInt32(x);
                bSetInfo = true;
            }

            // Counts above 10000 are capped, and the capped value is marked to be written back to
            // the reader.
            if (DKQ_CNT > 10000)
            {
                DKQ_CNT = 10000;
                bSetInfo = true;
            }

            //如果系统的授权单位代码不是表示没有授权单位代码，则需要设置读卡器的授权单位
            if (SYS_USEC != 255)
            {
                // If neither slot holds SYS_UCOD, it goes into the first blank slot (0xFFFF), or
                // into slot 0 when both are in use; e.g. slots [0x1234, 0xFFFF] with SYS_UCOD
                // 0x0042 put it into slot 1.
                int index = 0xff;
                if (SYS_UCOD == DKQ_UCOD[0])
                    index = 0;
                if (SYS_UCOD == DKQ_UCOD[1])
                    index = 1;
                if (index == 0xff)
                {
                    if (DKQ_UCOD[0] == 0xffff)
                        index = 0;
                    else if (DKQ_UCOD[1] == 0xffff)
                        index = 1;
                    else
                        index = 0;
                    DKQ_UCOD[index] = SYS_UCOD;
                    DKQ_USEC[index] = SYS_USEC;
                    bSetInfo = true;
                }
            }

            // A blank date is replaced by today's date, packed by shifting the year left and ORing
            // in the month and then the day.
            if (DKQ_DATE == 0xffff)
            {
                x = DateTime.Now.Year;
                x <<= 7;
                x |= DateTime.Now.Month;
                x <<= 4;
                x |= DateTime.Now.Day;
                DKQ_DATE = x;
                bSetInfo = true;
            }

            // A blank enable byte becomes 1, which lets Dkq_enWork and Dkq_chkEn pass.
            if (DKQ_EN == 0xff)
            {
                DKQ_EN = 1;
                bSetInfo = true;
            }
        }

        //获取读卡器的信息并保存到全局变量中
        public static void Dkq_getInfo(out string msg)
        {
            // msg is overwritten by each call's out value and is also used as a found flag in the
            // port search, so only the last step's result is returned.
            msg = "";

            //先获取系统的授权单位代码信息
            InitData Init = new InitDataBLL().GetInitData(out msg);
            // If the init data cannot be read, SYS_UCOD and SYS_USEC keep their previous values.
            if ((msg == "") && (Init != null))
            {
                SYS_UCOD = Init.ClientCode;
                SYS_USEC = Init.SectionIndex;
            }

            //获取读卡器的信息
            CardReader bReader = new CardReaderBLL().GetData(out msg);
            // If the reader settings cannot be loaded, the method returns with bDkqStat unchanged.
            if (msg == "")
            {
                // The reader is opened only if its configured COM name is among the ports present;
                // otherwise bDkqStat becomes false and msg comes back empty.
                string[] ArrayPortName = SerialPort.GetPortNames();
                foreach (string PortName in ArrayPortName)
                {
                    if (bReader.ComName == PortName)
                    {
                        msg = "1";
                        break;
                    }
                }

                if (msg == "")
                {
                    bDkqStat = false;
                    return;
                }

                CardReaderService Cr = new CardReaderService(bReader.ComName, bReader.Baudrate);
                //读取信息
                byte[] bInfo = Cr.ReadInfo(out msg);
                if (msg == "")
                {
                    // Decoding also corrects blank fields and sets bSetInfo, so a new or blank
                    // reader gets its corrected block written back straight away.
                    GetDkqInfo(bInfo);

                    //如果有充值，则信息已经发生了变化，需要重新写入读卡器中
                    if (bRstCnt)
                    {
                        DKQ_CNT = 10000;
                        bRstCnt = false;
                        bSetInfo = true;
                        MessageBox.Show("读卡器充值成功！");
                    }
                    if (bSetInfo)
                    {
                        // The re-encoded block goes to the same open service before the flag is
                        // cleared; the write's own result is replaced by the success message that
                        // follows.
                        bInfo = SetDkqInfo();
                        Cr.SetInfo(bInfo, out msg);
                        bSetInfo = false;
                        if (msg == "") msg = "保存成功！";
                    }

                    msg = "获取读卡器信息成功！";
                    bDkqStat = true;
                }
                else
                    bDkqStat = false;
            }
        }

        //把全局的信息组成一个字节数组
        public static byte[] SetDkqInfo()
        {
            // The block has the same layout that GetDkqInfo reads; byte 15 is the current second
            // (0..59) and serves as the key, so each call can produce different bytes for the same
            // fields.
            byte[] bInfo = new byte[16];
            bInfo[0] = Convert.ToByte(DKQ_ADR & 0xff);
            bInfo[1] = Convert.ToByte((DKQ_ADR >> 8) & 0xff);
            bInfo[2] = Convert.ToByte((DKQ_ADR >> 16) & 0xff);
            bInfo[3] = Convert.ToByte((DKQ_ADR >> 24) & 0xff);

            bInfo[4] = Convert.ToByte(DKQ_CNT & 0xff);
            bInfo[5] = Convert.ToByte((DKQ_CNT >> 8) & 0xff);

            bInfo[6] = Convert.ToByte(DKQ_UCOD[0] & 0xff);
            bInfo[7] = Convert.ToByte((DKQ_UCOD[0] >> 8) & 0xff);
            bInfo[8] = Convert.ToByte(DKQ_USEC[0]);

            bInfo[9] = Convert.ToByte(DKQ_UCOD[1] & 0xff);
            bInfo[10] = Convert.ToByte((DKQ_UCOD[1] >> 8) & 0xff);
            bInfo[11] = Convert.ToByte(DKQ_USEC[1]);

            bInfo[12] = Convert.ToByte((DKQ_DATE >> 8) & 0xff);
            bInfo[13] = Convert.ToByte(DKQ_DATE & 0xff);

            bInfo[14] = DKQ_EN;

            bInfo[15] = Convert.ToByte(DateTime.Now.Second);

            //异或加密
            for (int i = 0; i < 15; i++)
            {
                // This is the inverse of the decoding in GetDkqInfo: with key 0x10, the field byte
                // 0x4A becomes 0xB5 and then 0xA5, which decodes back to 0x4A.
                bInfo[i] ^= 0xff;
                bInfo[i] ^= bInfo[15];
            }

            return bInfo;
        }

        //把全局信息设置到读卡器中
        public static void Dkq_setInfo(bool bSet,out string msg)
        {
            // When bDkqStat is false, the reader is read first, and that read may already write
            // pending changes; bSet forces a write even when bSetInfo is false.
            msg = "";

            if (!bDkqStat) Dkq_getInfo(out msg);

            if (bDkqStat)
            {
                if ((bSetInfo == true) || (bSet == true))
                {
                    CardReader bReader = new CardReaderBLL().GetData(out msg);
                    if (msg == "")
                    {
                        byte[] bInfo = SetDkqInfo();

                        CardReaderService Cr = new CardReaderService(bReader.ComName, bReader.Baudrate);

                        Cr.SetInfo(bInfo, out msg);
                        if (msg == "")
                            msg = "设置成功！";
                        else
                            bDkqStat = false;

                        bSetInfo = false;
                    }
                }
            }
        }

        public static void Dkq_decCnt()
        {
            // Only the in-memory count changes: going from 1 to 0 clears DKQ_EN, and at 0 it stays
            // 0; the reader is updated on the next write.
            if (DKQ_CNT != 0) DKQ_CNT--;
            if (DKQ_CNT == 0) DKQ_EN = 0; else DKQ_EN = 1;
            bSetInfo = true;
        }

        public static bool Dkq_enWork(out string msg)
        {
            msg = "";

            // This uses the cached reader state and reads the reader only when it is not yet known
            // to be present.
            if (!bDkqStat) Dkq_getInfo(out msg);

            if (!bDkqStat)
            {
                msg = "系统检测不到有效的读卡器!";
                return false;
            }

            if (DKQ_EN == 0)
            {
                msg = "读卡器剩余次数不足！";
                return false;
            }

            return true;
        }

        public static bool Dkq_chkEn(out string msg)
        {
            msg = "";

            // Clearing bDkqStat forces a fresh read, so an unplugged reader or a changed enable
            // byte is found even after an earlier success.
            bDkqStat = false;
            Dkq_getInfo(out msg);

            if (!bDkqStat)
            {
                msg = "系统检测不到有效的读卡器!";
                return false;
            }

            if (DKQ_EN == 0)
            {
                msg = "读卡器剩余次数不足！";
                return false;
            }

            return true;
        }
        //设置读卡器掩码
        //CardId：8位的16进制卡号
        public static byte[] SetCodeMask(string cardId)
        {
            // Example: card "00000001" gives bytes 01 00 00 00; byte 0 becomes FE after the
            // inversion, FC after the shift and F5 after subtracting 7, and each zero byte becomes
            // FF, FE, then F7, so the mask starts F5 F7 F7 F7.
            uint x;
            byte[] b1 = new byte[16];
            byte[] b2 = null;
            string s1 = "t10000000000";
            // A non-hex id throws FormatException, and more than eight hex digits throws
            // OverflowException.
            x = Convert.ToUInt32(cardId, 16);
            b2 = BitConverter.GetBytes(x);
            for (int i = 0; i < 4; i++)
            {
                b2[i] ^= 255;
                // The compound operators cast back to byte, so the top bit is dropped on the shift
                // and the subtraction wraps modulo 256.
                b2[i] <<= 1;
                b2[i] -= 7;
                b1[i] = b2[i];
            }
            // Bytes 4..15 are always the 12 encoded characters of s1, whatever the card id.
            b2 = System.Text.Encoding.Default.GetBytes(s1);
            for (int i = 0; i < 12; i++)
            {
                b1[i + 4] = b2[i];
            }
            return b1;
        }

        public static bool chkCardValid(string cardId, byte[] data)
        {
            // Only the first four bytes, the card-dependent part of the mask, are compared; data
            // must hold at least four bytes.
            byte[] b1 = SetCodeMask(cardId);
            if (b1 == null) return false;
            if ((b1[0] != data[0]) || (b1[1] != data[1]) || (b1[2] != data[2]) || (b1[3] != data[3]))
                return false;
            return true;
        }



        public static bool IsDecimal(string str)
        {
            try
            {
                // Parsing follows the current culture, and any exception, whether format, overflow
                // or other, counts as false.
                Convert.ToDecimal(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsNumber(string str)
        {
            try
            {
                // A null string counts as a number, because Convert.ToInt32 returns 0 for null.
                int i = Convert.ToInt32(str);
                return true;
            }
            catch
            {
                return false;
            }
        }
        //写配置文件
        public static void iniFile_write()
        {
            //从配置文件中读取
            string cc;
            string sc;

            string section = "SYSTEM";
            string KeyWord;
            // The file sits in the application's base directory and is named after APP_NAME.
            IniFile iniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "/" + APP_NAME + ".ini");

            KeyWord = "username";
            sc = iniFile.ReadValue(section, KeyWord);
            cc = userName;
            // Each key is written only when its stored text differs; booleans become "True" or
            // "False", the same text iniFile_read accepts.
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "isFirstDeploy";
            sc = iniFile.ReadValue(section, KeyWord);
            cc = Convert.ToString(bFirstLog);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "menu";
            cc = Convert.ToString(bMenu);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "menuIcon";
            cc = Convert.ToString(bMenuIcon);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "mainImage";
            cc = Convert.ToString(bMainImage);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "mainDKQ";
            cc = Convert.ToString(bDKQshow);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "firstImage";
            cc = Convert.ToString(cMainImage);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "billRecharge";
            cc = Convert.ToString(rechargeBillFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "billWithdraw";
            cc = Convert.ToString(withdrawBillFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "billSall";
            cc = Convert.ToString(sallBillFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "billall";
            cc = Convert.ToString(allBillFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "statRecharge";
            cc = Convert.ToString(rechargeStatFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "statWithdraw";
            cc = Convert.ToString(withdrawStatFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "statSall";
            cc = Convert.ToString(sallStatFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

            KeyWord = "statall";
            cc = Convert.ToString(allStatFlag);
            sc = iniFile.ReadValue(section, KeyWord);
            if (sc != cc) iniFile.WriteValue(section, KeyWord, cc);

        }
        //读配置文件
        public static void iniFile_read()
        {
            string cc;

            string section = "SYSTEM";
            string KeyWord;
            string strTrue = "True";
            string strFalse = "False";
            IniFile iniFile = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "/" + APP_NAME + ".ini");

            KeyWord = "username";
            cc = iniFile.ReadValue(section, KeyWord);
            // Each missing or invalid value is replaced by its default, which is also written back
            // so the file becomes complete after the first run.
            if (cc == "")
            {
                cc = "admin";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            userName = cc;

            KeyWord = "isFirstDeploy";
            cc = iniFile.ReadValue(section, KeyWord);
            if (cc != strTrue && cc != strFalse)
            {
                cc = strTrue;
                iniFile.WriteValue(section, KeyWord, cc);
            }
            bFirstLog = Convert.ToBoolean(cc);

            KeyWord = "menu";
            cc = iniFile.ReadValue(section, KeyWord);
            // Unlike the other flags, only "True" is accepted here, so bMenu always ends up true.
            if (cc != strTrue)
            {
                cc = strTrue;
                iniFile.WriteValue(section, KeyWord, cc);
            }
            bMenu = Convert.ToBoolean(cc);

            KeyWord = "menuIcon";
            cc = iniFile.ReadValue(section, KeyWord);
            if (cc != strTrue && cc != strFalse)
            {
                cc = strTrue;
                iniFile.WriteValue(section, KeyWord, cc);
            }
            bMenuIcon = Convert.ToBoolean(cc);

            KeyWord = "mainImage";
            cc = iniFile.ReadValue(section, KeyWord);
            if (cc != strTrue && cc != strFalse)
            {
                cc = strTrue;
                iniFile.WriteValue(section, KeyWord, cc);
            }
            bMainImage = Convert.ToBoolean(cc);

            KeyWord = "mainDKQ";
            cc = iniFile.ReadValue(section, KeyWord);
            if (cc != strTrue && cc != strFalse)
            {
                cc = strFalse;
                iniFile.WriteValue(section, KeyWord, cc);
            }
            bDKQshow = Convert.ToBoolean(cc);

            KeyWord = "firstImage";
            cc = iniFile.ReadValue(section, KeyWord);
            // Only "0" and "1" are accepted for the first image; anything else resets it to 0.
            if (cc != "0" && cc != "1")
            {
                cc = "0";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            cMainImage = Convert.ToInt32(cc);

            KeyWord = "billRecharge";
            cc = iniFile.ReadValue(section, KeyWord);
            // A stored number is kept as is, apart from the bits that the OR below forces on.
            if (!IsNumber(cc))
            {
                cc = "65535";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            rechargeBillFlag = Convert.ToInt32(cc);
            // 1+4+8+32 = 45 sets bits 0, 2, 3 and 5, so a stored 0 loads as 45; the sale and all
            // bill masks below also set bit 9 (512).
            rechargeBillFlag |= 1 + 4 + 8 + 32;

            KeyWord = "billWithdraw";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "65535";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            withdrawBillFlag = Convert.ToInt32(cc);
            withdrawBillFlag |= 1 + 4 + 8 + 32;

            KeyWord = "billSall";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "1048575";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            sallBillFlag = Convert.ToInt32(cc);
            sallBillFlag |= 1 + 4 + 8 + 32 + 512;

            KeyWord = "billall";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "1048575";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            allBillFlag = Convert.ToInt32(cc);
            allBillFlag |= 1 + 4 + 8 + 32 + 512;

            KeyWord = "statRecharge";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "255";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            rechargeStatFlag = Convert.ToInt32(cc);
            // 2+4+16+64 = 86 sets bits 1, 2, 4 and 6; the withdrawal statistic below uses
            // 2+4+16+32 = 54, which sets bit 5 in place of bit 6.
            rechargeStatFlag |= 2 + 4 + 16 + 64;

            KeyWord = "statWithdraw";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "255";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            withdrawStatFlag = Convert.ToInt32(cc);
            withdrawStatFlag |= 2 + 4 + 16 + 32;

            KeyWord = "statSall";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "65535";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            sallStatFlag = Convert.ToInt32(cc);
            sallStatFlag |= 2 + 4 + 16 + 64;

            KeyWord = "statall";
            cc = iniFile.ReadValue(section, KeyWord);
            if (!IsNumber(cc))
            {
                cc = "65535";
                iniFile.WriteValue(section, KeyWord, cc);
            }
            allStatFlag = Convert.ToInt32(cc);
            allStatFlag |= 2 + 4 + 16 + 64;
        }

        //过滤数据列的显示
        public static void Item_mask(DataGridView dgv, int mask, int size)
        {
            // Bit i controls column i; e.g. mask 45 (binary 101101) with size 6 shows columns 0,
            // 2, 3 and 5 and hides 1 and 4. size must not exceed the grid's column count.
            for (int i = 0; i < size; i++)
            {
                int b = 1 << i;
                if ((mask & b) == 0)
                {
                    dgv.Columns[i].Visible = false;
                    continue;
                }
                dgv.Columns[i].Visible = true;
            }
        }


        //为系统新增不限时段，当由低级版本晋级到高级版本时调用
        public static void newMachine_addTimeBank(out string msg)
        {
            // If the machine list cannot be loaded, the method returns with that error; later
            // errors are overwritten, so msg reflects only the last section save.
            msg = "";
            int machineId = 0;
            DataTable dt = new MachineBLL().GetAllData(out msg);
            if (msg != "")
            {
                return;
            }

            List<TimeSection> listTime = new List<TimeSection>();
            // One all-day section (00:00 to 23:59, fixed amount 5) is shared, and its MachineId is
            // set again for each machine that gets it.
            TimeSection ts = new TimeSection();
            ts.TimeName = "不限时";
            ts.StartHour = 0;
            ts.StartMinute = 0;
            ts.StartNextDay = 0;
            ts.EndHour = 23;
            ts.EndMinute = 59;
            ts.EndNextDay = 0;
            ts.FixedAmount = 5;


            foreach (DataRow dr in dt.Rows)
            {
                machineId = Convert.ToInt32(dr["id"]);
                {
                    listTime.Clear();

                    listTime = new TimeSectionBLL().GetListByMachineId(out msg, machineId);

                    // Only machines that have no time sections at all get one, so running this
                    // again adds nothing to machines already done.
                    if (listTime.Count == 0)
                    {
                        ts.MachineId = machineId;
                        listTime.Add(ts);
                        new TimeSectionBLL().Save(out msg, listTime, machineId);
                    }
                }
            }
        }

        //计算赠送金额
        public static decimal calc_givingAmt(decimal rechargeAmt,byte cardLevel)
        {
            // Without an active giving rule, or with no matching entry, the result is the zero
            // from new decimal().
            CardSetting cs = new CardSettingDAL().getModel();
            decimal ret;

            ret = new decimal();
            if (cs.IsGivingRule == 1)
            {

                GivingInfo gi = null;
                GivingDAL gd = new GivingDAL();
                // With level-based giving, both the card level and the amount select the entry;
                // otherwise the amount alone does.
                if (cs.IsGivingLevel == 1)
                {
                    gi = gd.GetModelByLevelAndAmt(cardLevel, rechargeAmt);
                }
                else
                {
                    gi = gd.GetModelByAmt(rechargeAmt);
                }

                if (gi != null)
                {
                    // Type 1 treats GivingAmt as a percentage rounded to two places with banker's
                    // rounding: 10 on 150 gives 0.10 × 150 = 15.00, while 12.5 becomes 0.125,
                    // rounds to 0.12 and gives 24.00 on 200. Any other type adds GivingAmt as a
                    // fixed amount.
                    if (gi.Type == 1)
                    {
                        decimal num2 = decimal.Round(decimal.Divide(gi.GivingAmt, new decimal(100)), 2);
                        ret = decimal.Round(decimal.Multiply(rechargeAmt, num2), 2);
                    }
                    else
                    {
                        ret = gi.GivingAmt;
                    }
                }
            }
            return ret;
        }

        public static void Restart()
        {
        }
    }
}
