// Smoke test of the stand-in for the card reader device (stubs/CardReader), driven only through
// the program's own reader code (CardReaderService over /dev/ttyUSB9).
using System;
using System.IO;
using System.Linq;
using BrariFen.Protocol.CardReader;
using Xunit;

namespace BrariFen.Tests
{
    [Collection("Global")]
    public class ReaderStandInSmokeTest
    {
        [Fact]
        public void ProgramConnectsAndKeepsTheInfoBlockInTheStandIn()
        {
            Assert.True(ReaderStandIn.ShimLoaded, ReaderStandIn.ShimHint);
            string msg;
            var service = new CardReaderService(ReaderStandIn.PortName, 9600);
            // 16 bytes with 0xAA in them, which the reply must stuff.
            byte[] info = Enumerable.Range(0, 16).Select(i => (byte)(0xA0 + i)).ToArray();
            string dir = Path.Combine(Path.GetTempPath(), "brarifen-reader-" + Guid.NewGuid().ToString("N"));
            string state = Path.Combine(dir, "reader.state");
            try
            {
                using (ReaderStandIn.Start(state))
                {
                    service.TestConnect(out msg);
                    Assert.Equal("", msg);
                    Assert.Equal(new byte[16], service.ReadInfo(out msg));   // a blank reader
                    Assert.Equal("", msg);
                    service.SetInfo(info, out msg);
                    Assert.Equal("", msg);
                    Assert.Equal(info, service.ReadInfo(out msg));
                    Assert.Equal("", msg);
                }
                service.TestConnect(out msg);
                Assert.NotEqual("", msg);                                    // stopped: no /dev/ttyUSB9

                using (ReaderStandIn.Start(state))                           // restarted: nothing reset
                {
                    Assert.Equal(info, service.ReadInfo(out msg));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ProgramSeesTheCardThatIsPutOnTheReader()
        {
            Assert.True(ReaderStandIn.ShimLoaded, ReaderStandIn.ShimHint);
            string msg;
            var service = new CardReaderService(ReaderStandIn.PortName, 9600);
            using (var reader = ReaderStandIn.Start())
            {
                Assert.False(service.CheckCardValid(out msg));
                Assert.NotEqual("", msg);                                // no card: silence
                reader.Put("1A2B3C4D");
                Assert.False(service.CheckCardValid(out msg));           // a new card is not authorised
                Assert.Equal("", msg);
                service.SetCardValid(out msg);                           // writes the mask to block 1
                Assert.Equal("", msg);
                Assert.True(service.CheckCardValid(out msg));
                reader.Remove();
                Assert.False(service.CheckCardValid(out msg));
                Assert.NotEqual("", msg);
            }
        }
    }
}
