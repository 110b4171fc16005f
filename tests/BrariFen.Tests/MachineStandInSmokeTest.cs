// Smoke test of the stand-in for the consumption / recharge / subsidy machine
// (stubs/ConsumeMachine), reached only through the program's own ConsumeService over TCP.
using BrariFen.Protocol.Consume;
using Xunit;

namespace BrariFen.Tests
{
    public class MachineStandInSmokeTest
    {
        [Fact]
        public void ProgramConnectsFindsTheMachineAndReportsAWrongPassword()
        {
            using (MachineStandIn machine = MachineStandIn.Start(4321, 888, MachineStandIn.Consume))
            {
                string msg;
                new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, 888).TestConnect(out msg);
                Assert.Equal("", msg);

                new ConsumeService(Global.ConnType.SOCKET, machine.Serial, "127.0.0.1", machine.Port, 889).TestConnect(out msg);
                Assert.Equal("通讯密码错误", msg);

                new ConsumeService(Global.ConnType.SOCKET, (ushort)4322, "127.0.0.1", machine.Port, 888).TestConnect(out msg);
                Assert.Equal("设备无响应", msg);

                ushort found;
                Assert.True(new ConsumeService(Global.ConnType.SOCKET, "127.0.0.1", machine.Port, 888).SearchMachine(out found));
                Assert.Equal((ushort)4321, found);

                Assert.Equal("4321", machine.Get("serial"));
            }
        }
    }
}
