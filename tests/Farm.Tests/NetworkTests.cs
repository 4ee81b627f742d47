using System.Linq;
using LuaFramework;
using StandIn;
using UDP;
using UnityEngine;
using Xunit;

namespace Farm.Tests
{
    /// <summary>The game server connection: NetworkManager, its socket client and Lua's Network.OnSocket, against the echo stand-in.</summary>
    public class NetworkTests
    {
        // Game at the login screen, pointed at the server: the address is the one the update server gives.
        static NetworkManager Start(GameServer server)
        {
            TestEngine.Fresh();
            GameRun.ToLogin();
            AppConst.IP = "127.0.0.1";
            AppConst.SocketPort = server.Port;
            return AppFacade.Instance.GetManager<NetworkManager>("NetworkManager");
        }

        // The ids Lua's Network.OnSocket got so far, e.g. "101,577".
        static string Ids()
        {
            return (string)GameRun.Lua("local t = {} for i, r in ipairs(Network.received) do t[i] = r.id end return table.concat(t, ',')")[0];
        }

        static ByteBuffer Received(int i)
        {
            return (ByteBuffer)GameRun.Lua("return Network.received[" + i + "].buffer")[0];
        }

        [Fact]
        public void ConnectSendTwoAndDisconnectReachLuaOnSocketInOrder()
        {
            using (GameServer server = new GameServer())
            {
                NetworkManager net = Start(server);
                net.SendConnect();
                Assert.Equal("", Ids());
                EngineLoop.Step(1);
                Assert.Equal("101", Ids());
                Assert.Equal(1, net.getClientCount());

                net.SendMessage(new ByteBuffer(Protocal.LoginReq, new byte[] { 1, 2, 3 }));
                net.SendMessage(new ByteBuffer(Protocal.GMReq, new byte[] { 0xff, 0 }));
                Assert.True(TestEngine.StepUntil(() => Ids() == "101,577,608", 300));
                Assert.Equal(new byte[] { 1, 2, 3 }, Received(2).bytes);
                Assert.Equal(new byte[] { 0xff, 0 }, Received(3).bytes);

                net.DisConnect();
                Assert.Equal(0, net.getClientCount());
                EngineLoop.Step(1);
                Assert.Equal("101,577,608,103", Ids());
            }
        }

        [Fact]
        public void OfflineMessagesWaitUnlessDroppedOrCleared()
        {
            using (GameServer server = new GameServer())
            {
                NetworkManager net = Start(server);
                // Kept while not connected, then sent once connected, in order.
                net.SendMessage(new ByteBuffer(1001, new byte[] { 1 }));
                net.SendMessage(new ByteBuffer(1002, new byte[] { 2 }));
                EngineLoop.Step(5);
                net.SendConnect();
                Assert.True(TestEngine.StepUntil(() => Ids() == "101,1001,1002", 300));
                net.DisConnect();

                // Cleared: nothing of it goes out after connecting.
                net.SendMessage(new ByteBuffer(1003, null));
                net.setSendQueueClear(true, false);
                net.SendConnect();
                EngineLoop.Step(10);
                Assert.Equal("101,1001,1002,103,101", Ids());
                net.DisConnect();

                // Dropped one a frame while not connected when the dequeue flag is set.
                net.setUpdateDequeue(true, false);
                net.SendMessage(new ByteBuffer(1004, null));
                net.SendMessage(new ByteBuffer(1005, null));
                EngineLoop.Step(2);
                net.SendConnect();
                net.SendMessage(new ByteBuffer(1006, null));
                Assert.True(TestEngine.StepUntil(() => Ids().EndsWith(",1006"), 300));
                Assert.Equal("101,1001,1002,103,101,103,101,1006", Ids());
            }
        }

        [Fact]
        public void WireFramingRefusedAndClosedConnections()
        {
            // On the wire: length (id + bytes), id, bytes; integers big-endian.
            Assert.Equal(new byte[] { 0, 0, 0, 6, 0, 0, 2, 0x41, 7, 8 }, new ByteBuffer(Protocal.LoginReq, new byte[] { 7, 8 }).ToBytes());
            NetworkManager net;
            using (GameServer server = new GameServer())
            {
                net = Start(server);
                net.SendConnect();
                // A message bigger than one read comes back whole.
                byte[] big = Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray();
                net.SendMessage(new ByteBuffer(1001, big));
                Assert.True(TestEngine.StepUntil(() => Ids() == "101,1001", 300));
                Assert.Equal(big, Received(2).bytes);
            }
            // The server goes away: the client reports the disconnect by itself.
            Assert.True(TestEngine.StepUntil(() => Ids() == "101,1001,103", 300));
            Assert.Equal(0, net.getClientCount());

            // Nothing listens there any more: refused.
            net.SendConnect();
            EngineLoop.Step(1);
            Assert.Equal("101,1001,103,102", Ids());
            Assert.Equal(0, net.getClientCount());
            net.DisConnect();
            EngineLoop.Step(1);
            Assert.Equal("101,1001,103,102", Ids());
        }
    }
}
