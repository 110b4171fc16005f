using System;
using System.Windows.Forms;
using BrariFen.Code.BLL;
using BrariFen.Code.Entity;
using BrariFen.Protocol.CardReader;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// A fresh database with the reader row pointing at a running reader stand-in and the card
    /// layout (client code, section) saved, as a new installation is set up. Global's reader state
    /// is reset, so the first reader use reads the (blank) reader.
    /// </summary>
    class CardRig : IDisposable
    {
        public readonly DatabaseFixture Db = new DatabaseFixture();
        public readonly ReaderStandIn Reader;

        public CardRig()
        {
            Global.bDkqStat = false;
            Global.bSetInfo = false;
            Global.bRstCnt = false;
            Global.SYS_UCOD = 65535;
            Global.SYS_USEC = 255;
            string msg;
            new CardReaderBLL().Save(out msg, new CardReader { MachineName = "读卡器", ComName = ReaderStandIn.PortName, Baudrate = 9600 });
            Assert.Equal("", msg);
            new CardSettingBLL().Save(out msg, new InitData { ClientCode = 4660, SectionIndex = 2 });
            Assert.Equal("", msg);
            Reader = ReaderStandIn.Start();
        }

        /// <summary>The reader service as the forms create it.</summary>
        public CardReaderService Service()
        {
            string msg;
            bool isInit;
            var cs = new CardReaderService(out msg, out isInit, new Form());
            Assert.Equal("", msg);
            Assert.True(isInit);
            return cs;
        }

        /// <summary>Lays a new card on the reader and authorises it (制作授权卡).</summary>
        public void LayAuthorisedCard(string uid)
        {
            Reader.Put(uid);
            string msg;
            new CardReaderService(ReaderStandIn.PortName, 9600).SetCardValid(out msg);
            Assert.Equal("", msg);
        }

        /// <summary>Opens an account on a new authorised card through OperateCardBLL.openAccount.</summary>
        public Person OpenAccount(string uid, string personNum, decimal amount, byte level = 1)
        {
            LayAuthorisedCard(uid);
            string msg;
            CardReaderService cs = Service();
            CardInfo cardInfo = cs.ReadCard(out msg, true);
            Assert.Equal("", msg);
            cardInfo.PersonName = "张" + personNum;
            cardInfo.PersonalAmt = amount;
            cardInfo.Level = level;
            Person person = new Person { PersonNum = personNum, PersonName = cardInfo.PersonName, Department = "默认部门", CardLevel = level, Status = (int)Global.CardStatus.normal, LessAmt = amount };
            uint cardNum;
            new OperateCardBLL().openAccount(out msg, out cardNum, cs, person, cardInfo);
            Assert.Equal("", msg);
            return new PersonBLL().GetDataByCardNum(out msg, cardNum);
        }

        public void Dispose()
        {
            Reader.Dispose();
            Db.Dispose();
            Global.bDkqStat = false;
        }
    }
}
