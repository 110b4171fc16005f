// 读卡器通讯设置's 测试 job: the program's own CardReaderService.TestConnect against the card reader
// stand-in (stubs/CardReader), running and stopped.
using BrariFen.Protocol.CardReader;
using Xunit;

namespace BrariFen.Tests
{
    [Collection("Global")]
    public class ReaderStandInSmokeTest
    {
        [Fact]
        public void ReaderTestConnectSucceedsOnlyWhileTheReaderAnswers()
        {
            Assert.True(ReaderStandIn.ShimLoaded, ReaderStandIn.ShimHint);
            string msg;
            var service = new CardReaderService(ReaderStandIn.PortName, 9600);
            using (ReaderStandIn.Start())
            {
                service.TestConnect(out msg);
                Assert.Equal("", msg);
            }
            service.TestConnect(out msg);
            Assert.NotEqual("", msg);
        }
    }
}
