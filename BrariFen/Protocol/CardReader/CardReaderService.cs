/*
 * Drives a card reader over a serial port through a DataPackage. Each public operation opens the
 * device, sends one or more frames made of a command byte and a payload through SendData, turns a
 * nonzero error code into a message with Error.GetErrorMsg, and closes the device in every path.
 * Card data lives in three consecutive sectors starting at startSectionIndex, each read or written
 * as one 48-byte buffer of three 16-byte blocks. The sector key passwordB and the start sector are
 * set only by SetRWPassSector, which the Form constructor calls, so the port constructor needs
 * that call before any card operation. Results come back through out msg strings, where an empty
 * string means success.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrariFen;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.Device;
using BrariFen.Utils;

namespace BrariFen.Protocol.CardReader
{
    /// <summary>
    /// 读卡服务类
    /// </summary>
    class CardReaderService
    {
        /// <summary>
        /// When true, Buzzing returns at once without sending anything; the Form constructor copies
        /// it from the stored reader settings.
        /// </summary>
        private bool isBuzzing=false;
        /// <summary>
        /// First of the three card sectors; sectors start+0, start+1 and start+2 hold identity,
        /// status and amount data. Block addresses are built as sector*4 and cast to byte, so
        /// start+2 must stay at or below 63 for the address to fit.
        /// </summary>
        private int startSectionIndex;
        /// <summary>
        /// Byte offsets inside a 48-byte sector buffer are blockSize * blockIndex, so block index 2
        /// starts at offset 32.
        /// </summary>
        private const int blockSize = 16;

        /// <summary>
        /// Six-byte key built from the client code. readSector and writeSector use it to reach the
        /// card sectors, and changePassword writes it into each sector's fourth block.
        /// </summary>
        private byte[] passwordB;

        private ushort clientCode;

        /// <summary>
        /// Framing and transport to the reader. The Form constructor replaces it with one built
        /// from the stored port settings.
        /// </summary>
        private DataPackage dataPackage;


        /// <summary>
        /// Serves both as the number of card sectors used and as the number of blocks in each
        /// sector buffer: sector_size * blockSize gives the 48 bytes every writeSector call
        /// requires.
        /// </summary>
        private int sector_size = 3;

        /// <summary>
        /// Block indexes inside sector start+0: a 4-byte card number in block 0, a 16-byte GBK name
        /// in block 1, and a 4-byte numeric password in block 2.
        /// </summary>
        private static readonly int cardNoBlockIndex = 0;
        private static readonly int nameBlockIndex = 1;
        private static readonly int passwordBlockIndex = 2;
        /// <summary>
        /// Block indexes inside sector start+1: a 4-byte use count, a single lock byte and a single
        /// level byte.
        /// </summary>
        private static readonly int countBlockIndex = 0;
        private static readonly int lockBlockIndex = 1;
        private static readonly int levelBlockIndex = 2;
        /// <summary>
        /// Block indexes inside sector start+2: the personal amount, the subsidy block (two amounts
        /// and two 3-byte dates) and the giving amount.
        /// </summary>
        private static readonly int PersonalAmtBlockIndex = 0;
        private static readonly int subsidyAmtBlockIndex = 1;
        private static readonly int givingAmtBlockIndex = 2;

        /// <summary>
        /// First byte of every read or write payload, placed ahead of the block address and the
        /// key.
        /// </summary>
        private static readonly byte passMode = (byte)0x01;
        /// <summary>
        /// Trailer writes put 16 bytes together as key (6) + control (4) + key (6). These arrays
        /// supply those parts. initPass is also the key that readBlock, writeBlock and the isOpen
        /// reads use.
        /// </summary>
        private static readonly byte[] initPassControl = new byte[] { 0xff, 0x7, 0x80, 0x69 };
        private static readonly byte[] passControl = new byte[] { 0x87, 0x80, 0xF7, 0x69 };
        private static readonly byte[] initPass = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
        private static readonly byte[] passwordA = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Only payload byte of the TestConnect command.
        /// </summary>
        private static readonly byte tag = 0x01;
        /// <summary>
        /// Only payload byte of the card search command in findCard.
        /// </summary>
        private static readonly byte findMode = 0;
        /// <summary>
        /// Every write of the status sector stores this byte in the lock block. ReadCard sets
        /// IsLock when the byte differs from it, so a card just written by these methods reads back
        /// as unlocked.
        /// </summary>
        private static readonly byte lockTag = (byte)0x50;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="comName">串口名称</param>
        /// <param name="baudrate">波特率</param>
        public CardReaderService(string comName, int baudrate)
        {
            // Only builds the transport with Mark parity; the port is opened and closed per
            // operation. startSectionIndex and passwordB stay unset until SetRWPassSector runs.
            dataPackage = new DataPackage(new SerialPortDevice(comName, baudrate, Parity.Mark));
        }

        /// <summary>
        /// 联机
        /// </summary>
        /// <param name="msg">返回信息</param>
        public void TestConnect(out string msg)
        {
            msg = "";
            byte[] data;
            int errCode = 0;
            // The test command goes out only if opening succeeds. msg then carries whichever step
            // failed.
            errCode = dataPackage.OpenDevice();
            if (errCode == 0)
            {
                errCode = dataPackage.SendData((byte)0x13, new byte[] { tag }, out data);
            }
            if (errCode != 0)
            {
                msg = Error.GetErrorMsg(errCode);
            }
            // Closes even when opening failed, so every call leaves the port released.
            dataPackage.CloseDevice();
        }

        /// <summary>
        /// 读取读卡器信息
        /// </summary>
        /// <param name="msg">返回信息</param>
        public byte[] ReadInfo(out string msg)
        {
            int errCode = 0;
            // The payload is the current second (0–59) as one byte, so it varies from call to
            // call. Convert.ToByte cannot overflow here.
            byte randomData =Convert.ToByte(DateTime.Now.Second);
            msg = "";
            byte[] data=null;

            // data stays null when opening fails. Otherwise it holds whatever SendData returned.
            errCode = dataPackage.OpenDevice();
            if (errCode != 0)
            {
                msg = Error.GetErrorMsg(errCode);
            }
            else
            {
                errCode = dataPackage.SendData((byte)0x91, new byte[] { randomData }, out data);
                if (errCode != 0)
                {
                    msg = Error.GetErrorMsg(errCode);
                }
            }
            dataPackage.CloseDevice();
            return data;
        }

        /// <summary>
        /// 设置读卡器信息
        /// </summary>
        /// <param name="data">要设置的数据</param>
        /// <param name="msg">返回信息</param>
        public void SetInfo(byte[] data, out string msg)
        {
            msg = "";
            byte[] returnData;
            int errCode = dataPackage.OpenDevice();
            if (errCode != 0)
            {
                msg = Error.GetErrorMsg(errCode);
            }
            else
            {
                // The caller's bytes pass through unchanged as the payload, and the reply is
                // discarded.
                errCode = dataPackage.SendData((byte)0x90, data, out returnData);
                if (errCode != 0)
                {
                    msg = Error.GetErrorMsg(errCode);
                }
            }
            dataPackage.CloseDevice();
        }

        /// <summary>
        /// 设置读卡扇区信息
        /// </summary>
        /// <param name="initData">客户初始化数据</param>
        public void SetRWPassSector(InitData initData)
        {
            startSectionIndex = initData.SectionIndex;
            clientCode = (ushort)(initData.ClientCode);
            // BitConverter follows machine byte order; on little-endian hardware codeBytes[0] is
            // the low byte.
            byte[] codeBytes = BitConverter.GetBytes(clientCode);
            // The key is the two code bytes, high then low, repeated three times. For example,
            // client code 0x1234 gives codeBytes {0x34, 0x12} and passwordB 12 34 12 34 12 34.
            passwordB = new byte[] { codeBytes[1], codeBytes[0], codeBytes[1], codeBytes[0], codeBytes[1], codeBytes[0] };
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="isInit">是否完成初始化</param>
        /// <param name="owner">父窗体</param>
        public CardReaderService(out string msg, out bool isInit, Form owner)
        {
            // This constructor loads the client setup and reader settings from storage. When it
            // returns early with isInit false, dataPackage is never assigned, so callers must
            // check msg and isInit before using any device method.
            msg = "";
            isInit = false;
            InitDataBLL initDataBll = new InitDataBLL();
            InitData initData = initDataBll.GetInitData(out msg);
            if (msg != "")
            {
                return;
            }
            if (initData == null)
            {
                // With no stored client setup, the user may open the settings dialog. The setup is
                // read again only if the dialog closes with OK.
                if (DialogResult.Yes == MessageBox.Show(owner, "你未设置客户代码，是否前去设置？", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    FrmCardSetting frmCardSetting = new FrmCardSetting();
                    frmCardSetting.Owner = owner;
                    if (frmCardSetting.ShowDialog() == DialogResult.OK)
                    {
                        initData = initDataBll.GetInitData(out msg);
                        if (msg != "")
                        {
                            // The dialog is disposed on the error exit as well as on the normal
                            // path.
                            frmCardSetting.Dispose();
                            return;
                        }
                    }
                    frmCardSetting.Dispose();
                }
            }
            // isInit ends true only when the setup exists and the reader settings load without a
            // message.
            if (initData != null)
            {
                isInit = true;
                // Derives passwordB and the start sector before any card operation can run.
                SetRWPassSector(initData);
                CardReaderBLL cardReaderBLL = new CardReaderBLL();
                Code.Entity.CardReader cardReader = cardReaderBLL.GetData(out msg);
                if (msg != "")
                {
                    isInit = false;
                    return;
                }
                isBuzzing = cardReader.IsBuzzing;
                // The port name and baud rate come from the stored reader record, not from
                // parameters.
                dataPackage = new DataPackage(new SerialPortDevice(cardReader.ComName, cardReader.Baudrate, Parity.Mark));
            }
            else
            {
                isInit = false;
            }
        }

        /// <summary>
        /// 寻卡
        /// </summary>
        /// <param name="msg">返回信息</param>
        private string findCard(out string msg)
        {
            // The caller must already have opened the device. The card id comes back as uppercase
            // hex, two characters per reply byte: a reply of 1A 2B 3C 4D gives "1A2B3C4D".
            msg = "";
            byte[] returnData;
            string cardID = "";
            int errCode = dataPackage.SendData((byte)0x20, new byte[] { findMode }, out returnData);
            if (errCode != 0)
            {
                // On any send error the id stays empty and msg asks for a card to be placed on the
                // reader.
                msg = "读卡失败，请将一张卡片放在读卡器的读卡区";
            }
            else
            {
                if (BlankUtils.BytesNotBlank(returnData))
                {
                    foreach (byte data in returnData)
                    {
                        cardID += data.ToString("X2");
                    }
                }
            }
            return cardID;
        }

        /// <summary>
        /// 读扇区
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="isOpen">是否打开</param>
        /// <param name="isNew">是否新卡</param>
        private byte[] readSector(out string msg, bool isOpen,bool isNew, int sector)
        {
            msg = "";
            int errCode = 0;
            byte[] returnData=null;
            List<byte> sendData = new List<byte>();
            // The payload is the mode byte, the sector's first block address, then a six-byte key.
            // Sector 5 gives address 20.
            sendData.Add(passMode);
            sendData.Add((byte)(sector * 4));       //扇区第一个块地址
            // isOpen picks the key for the first attempt: initPass when true, passwordB when
            // false.
            if (isOpen)
            {
                sendData.AddRange(initPass);        //初始化密码
            }
            else
            {
                sendData.AddRange(passwordB);       //当前密码
            }
            errCode = dataPackage.SendData((byte)0x22, sendData.ToArray(), out returnData);
            // For a card flagged as new, a failed read is retried once with the other key. This
            // covers sectors that may still hold either key.
            if (isNew && errCode != 0)
            {
                sendData.Clear();
                sendData.Add(passMode);
                sendData.Add((byte)(sector * 4));       //扇区第一个块地址
                if (isOpen)
                {
                    sendData.AddRange(passwordB);       //当前密码
                }
                else
                {
                    sendData.AddRange(initPass);        //初始化密码
                }
                errCode = dataPackage.SendData((byte)0x22, sendData.ToArray(), out returnData);
            }
            // The message includes a hex dump of the full frame from EncodeData1 for the last
            // payload tried, for diagnosis on site.
            if (errCode != 0)
            {
                string showMsg="";
                byte[] testData = dataPackage.EncodeData1((byte)0x22, sendData.ToArray());
                foreach (byte data in testData)
                {
                    showMsg += data.ToString("X2") + " ";
                }
                msg = Error.GetErrorMsg(errCode) + "，数据包：" + showMsg;
            }
            // Returned whether or not the read succeeded, so callers decide by msg.
            return returnData;
        }

        /// <summary>
        /// 读块
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="block">块地址</param>
        private byte[] readBlock(out string msg, byte block)
        {
            msg = "";
            int errCode = 0;
            byte[] returnData = null;
            List<byte> sendData = new List<byte>();
            // Reads one block by absolute address, authenticating with initPass. The error code is
            // dropped in favour of a fixed message.
            sendData.Add(passMode);
            sendData.Add(block);
            sendData.AddRange(initPass);        //初始化密码
            errCode = dataPackage.SendData((byte)0x21, sendData.ToArray(), out returnData);
            if (errCode != 0)
            {
                msg = "读出块失败!";
            }
            return returnData;
        }


        /// <summary>
        /// 写块
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="block">块地址</param>
        /// <param name="data">数据(16字节)</param>
        private void writeBlock(out string msg, byte block, byte[] data)
        {
            msg = "";
            // Anything other than exactly 16 bytes is rejected before the device is touched.
            if (data.Length != 16)
            {
                msg = "写入数据长度错误";
                return;
            }
            int errCode = 0;
            byte[] returnData = null;
            List<byte> sendData = new List<byte>();
            sendData.Add(passMode);
            // The 24-byte payload is mode, absolute block address, initPass, then the 16 data
            // bytes. SetCardValid and SetCardInvalid use block 1, which does not depend on
            // startSectionIndex.
            sendData.Add(block);
            sendData.AddRange(initPass);        //初始化密码
            sendData.AddRange(data);
            errCode = dataPackage.SendData((byte)0x23, sendData.ToArray(), out returnData);
            if (errCode != 0)
            {
                msg = "写入块失败!";
            }
        }

        /// <summary>
        /// 写扇区
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="sector">操作卡扇区值</param>
        /// <param name="data">数据(48字节)</param>
        private void writeSector(out string msg, int sector, byte[] data)
        {
            msg = "";
            // Exactly 48 bytes (three blocks) are required, and nothing is sent otherwise.
            if (data.Length != 48)
            {
                msg = "写入数据长度错误";
                return;
            }
            int errCode = 0;
            byte[] returnData = null;
            List<byte> sendData = new List<byte>();
            sendData.Add(passMode);
            // The 56-byte payload is mode, the sector's first block address, passwordB, then the
            // data.
            sendData.Add((byte)(sector * 4));       //扇区第一个块地址
            sendData.AddRange(passwordB);           //读写扇区密码
            sendData.AddRange(data);
            errCode = dataPackage.SendData((byte)0x2E, sendData.ToArray(), out returnData);
            // A reported write error is checked by reading the sector back with passwordB. If the
            // contents equal data byte for byte, the write counts as done and msg is cleared.
            // Otherwise msg takes the write error text.
            if (errCode != 0)
            {
                byte[] btsReaalt = readSector(out msg, false,false, sector);
                if (btsReaalt == null || !btsReaalt.SequenceEqual(data))
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                else
                {
                    msg = "";
                }
            }
            // Any remaining failure appends the frame dump. Here each byte is written in decimal,
            // unlike readSector's hex dump.
            if (msg != "")
            {
                string showMsg = "";
                byte[] testData = dataPackage.EncodeData1((byte)0x2E, sendData.ToArray());
                foreach (byte tData in testData)
                {
                    showMsg += tData + " ";
                }
                msg = msg + "，数据包：" + showMsg;
                return;
            }
        }

        /// <summary>
        /// 修改卡密码
        /// </summary>
        /// <param name="msg">返回信息</param>
        private void changePassword(out string msg)
        {
            msg = "";
            // Moves each of the three sectors from initPass to passwordB and stops at the first
            // one that fails verification; sectors already changed stay changed. With start 8 and
            // i = 1, the first data block is 36 and the trailer is 39.
            for (int i = 0; i < sector_size; i++)
            {
                byte[] sectorData = null;
                List<byte> sendData = new List<byte>();
                sendData.Add(passMode);
                sendData.Add((byte)((startSectionIndex + i) * 4));
                sendData.AddRange(initPass);        //初始化密码
                // A successful read with initPass shows the sector still uses that key, so its
                // trailer gets rewritten. If the card already uses passwordB, this read fails and
                // the write is skipped.
                int errCode = dataPackage.SendData((byte)0x21, sendData.ToArray(), out sectorData);        //读扇区第一块数据
                if (errCode == 0)
                {
                    sendData.Clear();
                    sendData.Add(passMode);
                    // The trailer is the sector's fourth block (address sector*4+3). It is written
                    // as passwordA, passControl, passwordB, authenticated with initPass. The
                    // write's own result is ignored.
                    sendData.Add((byte)((startSectionIndex + i) * 4 + 3));
                    sendData.AddRange(initPass);        //初始化密码
                    sendData.AddRange(passwordA);
                    sendData.AddRange(passControl);
                    sendData.AddRange(passwordB);
                    dataPackage.SendData((byte)0x23, sendData.ToArray(), out sectorData);  //写扇区控制块数据
                }
                // Success is judged only by reading the sector with passwordB and getting a full
                // 48 bytes. Running this again on a card it already converted still passes.
                sectorData = readSector(out msg, false, false, startSectionIndex + i);
                if (msg != "" || !BlankUtils.BytesNotBlank(sectorData) || sectorData.Length != 48)
                {
                    msg = "修改卡密码失败";
                }
                if (msg != "")
                {
                    return;
                }
            }
        }

        //重设密码
        private void resetPassword()
        {
            int i = 0;
            // Undoes changePassword on all three sectors, with errors ignored and no message. Each
            // trailer is first rewritten under passwordB keeping passwordB as its second key. Only
            // if that succeeds is it written again to initPass, initPassControl, initPass.
            while (i < sector_size)
            {
                int errCode = 0;
                byte[] sectorData = null;
                List<byte> sendData = new List<byte>();
                sendData.Add(passMode);
                sendData.Add((byte)((startSectionIndex + i) * 4 + 3));
                sendData.AddRange(passwordB);
                sendData.AddRange(passwordA);
                sendData.AddRange(initPassControl);
                sendData.AddRange(passwordB);
                errCode = dataPackage.SendData((byte)0x23, sendData.ToArray(), out sectorData);
                if (errCode == 0)
                {
                    sendData.Clear();
                    sendData.Add(passMode);
                    sendData.Add((byte)((startSectionIndex + i) * 4 + 3));
                    sendData.AddRange(passwordB);
                    sendData.AddRange(initPass);
                    sendData.AddRange(initPassControl);
                    sendData.AddRange(initPass);
                    errCode = dataPackage.SendData((byte)0x23, sendData.ToArray(), out sectorData);
                }
                i++;
            }
        }

        /// <summary>
        /// 读卡器蜂鸣
        /// </summary>
        /// <param name="success">成功提示</param>
        public string Buzzing(bool success)
        {
            string msg = "";
            // Returns an empty message without opening the port when isBuzzing is true.
            if (isBuzzing)
            {
                return msg;
            }
            int errCode = -1;
            byte[] data;
            // Payload 1 for success, 2 otherwise.
            byte[] buzzData = new byte[] { (byte)((success) ? 0x01 : 0x02) };
            errCode = dataPackage.OpenDevice();
            if (errCode != 0)
            {
                msg = Error.GetErrorMsg(errCode);
            }
            else
            {
                errCode = dataPackage.SendData((byte)0x65, buzzData, out data);
                if (errCode != 0)
                {
                    msg = Error.GetErrorMsg(errCode);
                }
            }
            dataPackage.CloseDevice();
            return msg;
        }
        /// <summary>
        /// 读取卡信息
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public CardInfo ReadCard(out string msg)
        {
            // Reads with passwordB first and no retry with the other key.
            return ReadCard(out msg, false,false);
        }
        /// <summary>
        /// 读取卡信息
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public CardInfo ReadCard(out string msg,bool isNew)
        {
            // isNew lets readSector retry each sector with initPass when passwordB fails.
            return ReadCard(out msg, false,isNew);
        }
        /// <summary>
        /// 读取卡信息
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="isOpen">是否打开</param>
        /// <param name="isInit">是否新卡</param>
        /// <returns></returns>
        public CardInfo ReadCard(out string msg, bool isOpen, bool isInit)
        {
            int errCode = 0;
            msg = "";
            byte[] sectorData;
            byte[] data = null;
            CardInfo cardInfo = new CardInfo();

            // Global.Dkq_enWork gates every card read. When it refuses, an empty CardInfo comes
            // back with its message.
            if (!Global.Dkq_enWork(out msg)) return cardInfo;
            errCode = dataPackage.OpenDevice();
            try
            {
                // Failures throw a bare Exception as a jump to catch. The catch keeps any message
                // already set and otherwise uses the open error code.
                if (errCode != 0)
                {
                    // An open failure also clears the global reader status flag.
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                cardInfo.CardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // Checks absolute block 1 against the card id before any sector data is read.
                checkCardValid(out msg, cardInfo.CardId);

                if (msg != "")
                {
                    throw (new Exception());
                }
                sectorData = readSector(out msg, isOpen, isInit, startSectionIndex + 0);
                if (msg != "")
                {
                    throw (new Exception());
                }
                if (BlankUtils.BytesNotBlank(sectorData))
                {
                    // The card number is 4 bytes in BitConverter byte order at offset 0, and the
                    // name is 16 GBK bytes at offset 16 with NUL padding removed.
                    data = BytesUtils.GetRange(sectorData, blockSize * cardNoBlockIndex, 4);
                    cardInfo.CardNum = BitConverter.ToUInt32(data, 0);

                    data = BytesUtils.GetRange(sectorData, blockSize*nameBlockIndex, 16);
                    cardInfo.PersonName = Encoding.GetEncoding("GBK").GetString(data).Replace("\0", "");

                    data = BytesUtils.GetRange(sectorData, blockSize*passwordBlockIndex, 4);
                    // The password is stored as a 4-byte unsigned number and returned as its
                    // decimal text.
                    cardInfo.Password =""+ BitConverter.ToUInt32(data, 0);
                }
                sectorData = readSector(out msg, isOpen,isInit, startSectionIndex + 1);
                if (msg != "")
                {
                    throw (new Exception());
                }
                if (BlankUtils.BytesNotBlank(sectorData))
                {
                    
                    data = BytesUtils.GetRange(sectorData, blockSize*countBlockIndex, 4);
                    cardInfo.UseCount = BitConverter.ToUInt32(data, 0);

                    data = BytesUtils.GetRange(sectorData, blockSize*lockBlockIndex, 1);
                    // Any byte other than lockTag in the first byte of block 1 marks the card as
                    // locked.
                    cardInfo.IsLock = (data[0] != lockTag);

                    data = BytesUtils.GetRange(sectorData, blockSize*levelBlockIndex, 1);
                    cardInfo.Level = data[0];
                }
                // Unlike the first two reads, msg is not checked here. A failure leaves the amount
                // fields at their defaults while msg still carries readSector's error back to the
                // caller.
                sectorData = readSector(out msg, isOpen,isInit, startSectionIndex + 2);
                if (BlankUtils.BytesNotBlank(sectorData))
                {
                    
                    data = BytesUtils.GetRange(sectorData, blockSize*PersonalAmtBlockIndex, 4);
                    cardInfo.PersonalAmt = BytesUtils.BytesToDecimal(data, 2);

                    // Subsidy block layout: bytes 0–3 monthly subsidy amount, 4–7 added subsidy
                    // amount, 8–10 monthly subsidy date, 11–13 subsidy date. CopyCard and
                    // ResetBalance write the same layout.
                    data = BytesUtils.GetRange(sectorData, blockSize*subsidyAmtBlockIndex, 16);
                    byte[] subsidyData = BytesUtils.GetRange(data,0,4);
                    cardInfo.MonthSubsidyAmt=BytesUtils.BytesToDecimal(subsidyData, 2);
                    subsidyData = BytesUtils.GetRange(data, 4, 4);
                    cardInfo.AddSubsidyAmt = BytesUtils.BytesToDecimal(subsidyData, 2);
                    subsidyData = BytesUtils.GetRange(data, 8, 3);
                    cardInfo.MonthSubsidyDate = DateUtils.GetDate(subsidyData);
                    subsidyData = BytesUtils.GetRange(data, 11, 3);
                    cardInfo.SubsidyDate = DateUtils.GetDate(subsidyData);

                    data = BytesUtils.GetRange(sectorData, blockSize*givingAmtBlockIndex, 4);
                    cardInfo.GivingAmt = BytesUtils.BytesToDecimal(data, 2);
                }
            }
            catch
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
            }
            finally
            {
                // Runs on every exit after the gate, including the thrown ones, so the port is
                // always released.
                dataPackage.CloseDevice();
            }
            return cardInfo;
        }

        /// <summary>
        /// 设置卡无效
        /// </summary>
        /// <param name="msg">返回信息</param>
        public void SetCardInvalid(out string msg)
        {
            int errCode = 0;
            byte[] cardData=null;
            string cardId=null;
            msg = "";
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    throw (new Exception());
                }
                // findCard fills msg on failure, so the catch keeps its text.
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // Fills absolute block 1 with 16 bytes of 0xFF through writeBlock (authenticated
                // with initPass), replacing the card's code mark.
                cardData = new byte[] { 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255 };
                writeBlock(out msg, 1, cardData);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch
            {
                // The catch picks a message only when none was set by a failing step.
                if (msg == "")
                {
                    if (cardData == null)
                        msg = string.Format("无有效卡编码信息!");
                    else
                    msg = Error.GetErrorMsg(errCode);
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }
        }

        /// <summary>
        /// 设置卡有效
        /// </summary>
        /// <param name="msg">返回信息</param>
        public void SetCardValid(out string msg)
        {
            int errCode = 0;
            byte[] cardData = null;
            string cardId = null;
            msg = "";
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    throw (new Exception());
                }
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // 根据卡号生成标签掩码
                cardData = Global.SetCodeMask(cardId);
                if (cardData == null)
                {
                    throw (new Exception());
                }
                // 写入课有效编码标志
                writeBlock(out msg, 1, cardData);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch
            {
                if (msg == "")
                {
                    // A null cardData here gives the fixed card-code message instead of a device
                    // error.
                    if (cardData == null)
                        msg = string.Format("无有效卡编码信息!");
                    else
                        msg = Error.GetErrorMsg(errCode);
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }
        }

        /// <summary>
        /// 验证卡是否有效(仅验证 控制块)
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CheckCardValid(out string msg)
        {
            // Checks only block 1 against the card id. No card sectors are read.
            int errCode = 0;
            byte[] cardData=null;
            string cardId=null;
            msg = "";
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    throw (new Exception());
                }
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // 读编码标志
                cardData = readBlock(out msg, 1);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch
            {
                if (msg == "")
                    msg = Error.GetErrorMsg(errCode);
            }
            finally
            {
                dataPackage.CloseDevice();
            }
            // Returns Global.chkCardValid's verdict only when the block read produced data, and
            // false otherwise; msg tells why.
            if (cardData != null)
            {
                return Global.chkCardValid(cardId, cardData);
            }

            return false;
        }

        /// <summary>
        /// 写卡
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="cardInfo">写入信息</param>
        public void CreateCard(out string msg, CardInfo cardInfo)
        {
            msg = "";
            int errCode = 0;
            byte[] sectorData;
            byte[] cardData = null;
            string cardId = null;

            // The same global gate as ReadCard. Creating a card also decrements a global counter
            // once the port opens, before the card is found, so later failures still count.
            if (!Global.Dkq_enWork(out msg)) return;
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                Global.Dkq_decCnt();
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // The card on the reader must be the same one the caller read earlier. This stops
                // data from going onto a swapped card.
                if (cardId != cardInfo.CardId)
                {
                    msg = "与读卡操作信息不一致";
                    throw (new Exception());
                }
                // Sectors must be switched to passwordB first, because every writeSector below
                // authenticates with it.
                changePassword(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                //卡号、姓名、密码
                sectorData = new byte[sector_size * blockSize];
                cardData = BitConverter.GetBytes(cardInfo.CardNum);
                Array.Copy(cardData, 0, sectorData, blockSize * cardNoBlockIndex, cardData.Length);
                // PersonName must encode to at most 16 GBK bytes to stay inside block 1. ReadCard
                // reads back only those 16.
                cardData = Encoding.GetEncoding("GBK").GetBytes(cardInfo.PersonName);
                Array.Copy(cardData, 0, sectorData, blockSize * nameBlockIndex, cardData.Length);
                if (BlankUtils.StringNotBlank(cardInfo.Password))
                {
                    // A non-numeric or out-of-range password makes Convert.ToUInt32 throw. The
                    // catch below turns that into msg.
                    cardData = BitConverter.GetBytes(Convert.ToUInt32(cardInfo.Password));
                    Array.Copy(cardData, 0, sectorData, blockSize * passwordBlockIndex, cardData.Length);
                }
                writeSector(out msg, startSectionIndex + 0, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }

                //个人额度、补贴值、随卡额度
                sectorData = new byte[sector_size * blockSize];
                cardData = BytesUtils.DecimalToBytes(cardInfo.PersonalAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * PersonalAmtBlockIndex, cardData.Length);
                cardData = BytesUtils.DecimalToBytes(cardInfo.GivingAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * givingAmtBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 2, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }

                //次数、锁定、级别
                sectorData = new byte[sector_size * blockSize];
                cardData = BitConverter.GetBytes(cardInfo.UseCount);
                Array.Copy(cardData, 0, sectorData, blockSize * countBlockIndex, cardData.Length);
                // lockTag is written, so a newly created card reads as unlocked.
                cardData = new byte[] { lockTag };
                Array.Copy(cardData, 0, sectorData, blockSize * lockBlockIndex, cardData.Length);
                cardData = new byte[] { cardInfo.Level };
                Array.Copy(cardData, 0, sectorData, blockSize * levelBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 1, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch (Exception ee)
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                if (msg == "")
                {
                    msg = ee.Message;
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }

        }

        /// <summary>
        /// 重置卡片
        /// </summary>
        /// <param name="cardInfo">卡信息</param>
        /// <param name="msg">返回信息</param>
        public void ResetCard(out string msg,CardInfo cardInfo)
        {
            msg = "";
            int errCode = 0;
            string cardId = null;

            // Rewrites only the identity and status sectors. It neither changes keys nor touches
            // the global counter or the amount sector, so the card must already use passwordB.
            if (!Global.Dkq_enWork(out msg)) return;
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                if (cardId != cardInfo.CardId)
                {
                    msg = "与读卡操作信息不一致";
                    throw (new Exception());
                }
                // 设置卡基本信息
                byte[] _data = new byte[sector_size * blockSize];
                byte[] _tmp = BitConverter.GetBytes(cardInfo.CardNum);
                Array.Copy(_tmp, 0, _data, blockSize * cardNoBlockIndex, _tmp.Length);
                _tmp = Encoding.GetEncoding("GBK").GetBytes(cardInfo.PersonName);
                Array.Copy(_tmp, 0, _data, blockSize * nameBlockIndex, _tmp.Length);
                if (BlankUtils.StringNotBlank(cardInfo.Password))
                {
                    _tmp = BitConverter.GetBytes(Convert.ToUInt32(cardInfo.Password));
                    Array.Copy(_tmp, 0, _data, blockSize * passwordBlockIndex, _tmp.Length);
                }
                writeSector(out msg, startSectionIndex + 0, _data);
                if (msg != "")
                {
                    throw (new Exception());
                }
                // 设置卡状态信息
                _data = new byte[sector_size * blockSize];
                _tmp = BitConverter.GetBytes(cardInfo.UseCount);
                Array.Copy(_tmp, 0, _data, blockSize * countBlockIndex, _tmp.Length);
                // Writing lockTag means a reset card reads back as unlocked.
                _tmp = new byte[] { lockTag };
                Array.Copy(_tmp, 0, _data, blockSize * lockBlockIndex, _tmp.Length);
                _tmp = new byte[] { cardInfo.Level };
                Array.Copy(_tmp, 0, _data, blockSize * levelBlockIndex, _tmp.Length);
                writeSector(out msg, startSectionIndex + 1, _data);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch (Exception ee)
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                if (msg == "")
                {
                    msg = ee.Message;
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }
        }

        /// <summary>
        /// 复制卡
        /// </summary>
        /// <param name="msg">错误信息</param>
        /// <param name="cardInfo">卡信息</param>
        public void CopyCard(out string msg, CardInfo cardInfo)
        {
            msg = "";
            int errCode = 0;
            byte[] sectorData;
            byte[] cardData = null;
            string cardId = null;

            // Same sequence as CreateCard, except that the amount sector also carries the subsidy
            // block copied from cardInfo.
            if (!Global.Dkq_enWork(out msg)) return;
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                Global.Dkq_decCnt();
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                if (cardId != cardInfo.CardId)
                {
                    msg = "与读卡操作信息不一致";
                    throw (new Exception());
                }
                changePassword(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                //卡号、姓名、密码
                sectorData = new byte[sector_size * blockSize];
                cardData = BitConverter.GetBytes(cardInfo.CardNum);
                Array.Copy(cardData, 0, sectorData, blockSize * cardNoBlockIndex, cardData.Length);
                cardData = Encoding.GetEncoding("GBK").GetBytes(cardInfo.PersonName);
                Array.Copy(cardData, 0, sectorData, blockSize * nameBlockIndex, cardData.Length);
                if (BlankUtils.StringNotBlank(cardInfo.Password))
                {
                    cardData = BitConverter.GetBytes(Convert.ToUInt32(cardInfo.Password));
                    Array.Copy(cardData, 0, sectorData, blockSize * passwordBlockIndex, cardData.Length);
                }
                writeSector(out msg, startSectionIndex + 0, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }
                //个人额度、补贴值、随卡额度
                sectorData = new byte[sector_size * blockSize];
                cardData = BytesUtils.DecimalToBytes(cardInfo.PersonalAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * PersonalAmtBlockIndex, cardData.Length);
                // Assembles the 16-byte subsidy block: the two amounts take 4 bytes each at
                // offsets 0 and 4, and the two dates 3 bytes each at 8 and 11. The conversions
                // must return at least that many bytes, or Array.Copy throws.
                cardData = new byte[blockSize];
                byte[] tmp1 = BytesUtils.DecimalToBytes(cardInfo.MonthSubsidyAmt, 2);
                byte[] tmp2 = BytesUtils.DecimalToBytes(cardInfo.AddSubsidyAmt, 2);
                byte[] tmp3 = DateUtils.GetDate(cardInfo.MonthSubsidyDate);
                byte[] tmp4 = DateUtils.GetDate(cardInfo.SubsidyDate);
                Array.Copy(tmp1, 0, cardData, 0, 4);
                Array.Copy(tmp2, 0, cardData, 4, 4);
                Array.Copy(tmp3, 0, cardData, 8, 3);
                Array.Copy(tmp4, 0, cardData, 11, 3);
                Array.Copy(cardData, 0, sectorData, blockSize * subsidyAmtBlockIndex, cardData.Length);
                cardData = BytesUtils.DecimalToBytes(cardInfo.GivingAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * givingAmtBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 2, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }

                //次数、锁定、级别
                sectorData = new byte[sector_size * blockSize];
                cardData = BitConverter.GetBytes(cardInfo.UseCount);
                Array.Copy(cardData, 0, sectorData, blockSize * countBlockIndex, cardData.Length);
                cardData = new byte[] { lockTag };
                Array.Copy(cardData, 0, sectorData, blockSize * lockBlockIndex, cardData.Length);
                cardData = new byte[] { cardInfo.Level };
                Array.Copy(cardData, 0, sectorData, blockSize * levelBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 1, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch (Exception ee)
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                if (msg == "")
                {
                    msg = ee.Message;
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }
        }

        /// <summary>
        /// 卡额度重置
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="cardInfo">卡信息</param>
        public void ResetBalance(out string msg, CardInfo cardInfo)
        {
            // Refuses a locked card.
            ResetBalance(out msg, cardInfo, false);
        }

        /// <summary>
        /// 卡额度重置
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="cardInfo">卡信息</param>
        public void ResetBalance(out string msg, CardInfo cardInfo, bool isUnlock)
        {
            msg = "";
            int errCode = 0;
            byte[] sectorData;
            byte[] cardData = null;
            string cardId = null;
            // Rewrites the amount and status sectors with passwordB and does not change keys.
            if (!Global.Dkq_enWork(out msg)) return;
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                cardId = findCard(out msg);
                if (msg != "")
                {
                    throw (new Exception());
                }
                if (cardId != cardInfo.CardId)
                {
                    msg = "与读卡操作信息不一致";
                    throw (new Exception());
                }
                // The lock test uses cardInfo.IsLock as the caller supplied it; the card is not
                // read again here. isUnlock bypasses the test.
                if (!isUnlock && cardInfo.IsLock)
                {
                    msg = "该卡已锁定";
                    throw (new Exception());
                }
                //时间余额补贴
                sectorData = new byte[sector_size * blockSize];
                cardData = BytesUtils.DecimalToBytes(cardInfo.PersonalAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * PersonalAmtBlockIndex, cardData.Length);
                cardData = new byte[blockSize];
                byte[] tmp1 = BytesUtils.DecimalToBytes(cardInfo.MonthSubsidyAmt, 2);
                byte[] tmp2 = BytesUtils.DecimalToBytes(cardInfo.AddSubsidyAmt, 2);
                byte[] tmp3 = DateUtils.GetDate(cardInfo.MonthSubsidyDate);
                byte[] tmp4 = DateUtils.GetDate(cardInfo.SubsidyDate);
                Array.Copy(tmp1, 0, cardData, 0, 4);
                Array.Copy(tmp2, 0, cardData, 4, 4);
                Array.Copy(tmp3, 0, cardData, 8, 3);
                Array.Copy(tmp4, 0, cardData, 11, 3);
                Array.Copy(cardData, 0, sectorData, blockSize * subsidyAmtBlockIndex, cardData.Length);
                cardData = BytesUtils.DecimalToBytes(cardInfo.GivingAmt, 2);
                Array.Copy(cardData, 0, sectorData, blockSize * givingAmtBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 2, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }

                //使用次数、锁定标记、级别标记?安全级别?
                sectorData = new byte[sector_size * blockSize];
                cardData = BitConverter.GetBytes(cardInfo.UseCount);
                Array.Copy(cardData, 0, sectorData, blockSize * countBlockIndex, cardData.Length);
                // The status sector always gets lockTag, so an allowed call also leaves the card
                // unlocked.
                cardData = new byte[] { lockTag };
                Array.Copy(cardData, 0, sectorData, blockSize * lockBlockIndex, cardData.Length);
                cardData = new byte[] { cardInfo.Level };
                Array.Copy(cardData, 0, sectorData, blockSize * levelBlockIndex, cardData.Length);
                writeSector(out msg, startSectionIndex + 1, sectorData);
                if (msg != "")
                {
                    throw (new Exception());
                }
            }
            catch (Exception ee)
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                if (msg == "")
                {
                    msg = ee.Message;
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }
        }

        /// <summary>
        /// 验证卡是否有效(验证卡编码标志)
        /// </summary>
        /// <param name="msg">错误信息</param>
        /// <param name="cardId">卡号</param>
        private void checkCardValid(out string msg, string cardId)
        {
            // Reads absolute block 1 with initPass and passes it with the card id to
            // Global.chkCardValid. A read error keeps readBlock's message.
            msg = "";
            // 此处 验证卡标识
            #region

            byte[] cardData = readBlock(out msg, 1);
            if (msg != "")
            {
                return;
            }
            else if(!Global.chkCardValid(cardId, cardData))
            {
                // Set only when the block was read but does not match the card id.
                msg = "非有效授权卡，操作终止！";
            }
            #endregion
        }

        /// <summary>
        /// 清空卡片内容
        /// </summary>
        /// <param name="msg">返回信息</param>
        /// <param name="cardId">卡号</param>
        public void ClearCard(out string msg,string cardId)
        {
            msg = "";
            int errCode = 0;
            byte[] sectorData;
            string cardID;

            // Also passes the global gate and decrements the counter once the port opens.
            if (!Global.Dkq_enWork(out msg)) return;
            errCode = dataPackage.OpenDevice();
            try
            {
                if (errCode != 0)
                {
                    Global.bDkqStat = false;
                    throw (new Exception());
                }
                Global.Dkq_decCnt();
                cardID = findCard(out msg);
                if (msg != "")
                {
                    // Early returns inside try leave msg set, and finally still closes the port.
                    return;
                }
                if (cardID != cardId)
                {
                    msg = "与读卡操作信息不一致";
                    return;
                }
                // One zero-filled 48-byte buffer is reused for all three sectors.
                sectorData = new byte[48];
                writeSector(out msg, startSectionIndex + 0, sectorData);
                if (msg != "")
                {
                    return;
                }
                writeSector(out msg, startSectionIndex + 1, sectorData);
                if (msg != "")
                {
                    return;
                }
                writeSector(out msg, startSectionIndex + 2, sectorData);
                if (msg != "")
                {
                    return;
                }
                // Runs last because the zeroing writes above authenticate with passwordB. Its own
                // failures are not reported.
                resetPassword();
            }
            catch (Exception ee)
            {
                if (msg == "")
                {
                    msg = Error.GetErrorMsg(errCode);
                }
                if (msg == "")
                {
                    msg = ee.Message;
                }
            }
            finally
            {
                dataPackage.CloseDevice();
            }

        }
    }
}
