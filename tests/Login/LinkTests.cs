/*
 * Tests the game's connection to the server through GameDriver: reassembling a frame that arrives
 * in pieces from a hand-built TcpListener, the idle hello, and reconnecting after the server
 * closes its sessions or stops. A frame is a two-byte big-endian length that counts the header
 * itself, followed by a Jce-encoded TPackage; both ReadPackage and the first test's server build
 * on this. Tests that watch traffic subscribe to the static GameServer.Session.Received event and
 * unsubscribe in finally, because the event outlives each GameDriver.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using AuthenProto;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using Xunit;
using LGame = TelroNor.LGame;

namespace Tests.Login
{
    // J2, J4: the link to the game server — framing, keep-alive, coming back after a drop.
    [Collection("Engine")]
    public class LinkTests
    {
        /// <summary>
        /// Reads one frame. The header value includes its own two bytes, so a header of 0x01 0x2C
        /// (300) means 298 body bytes follow, and those are parsed as a TPackage.
        /// </summary>
        static TPackage ReadPackage(NetworkStream stream)
        {
            byte[] head = ReadFully(stream, 2);
            return GameServer.Session.Parse<TPackage>(ReadFully(stream, ((head[0] << 8) | head[1]) - 2));
        }

        /// <summary>
        /// Loops because NetworkStream.Read may return fewer bytes than asked for. A zero-byte read
        /// means the peer closed, and that becomes an exception instead of a short buffer.
        /// </summary>
        static byte[] ReadFully(NetworkStream stream, int n)
        {
            byte[] buffer = new byte[n];
            for (int offset = 0; offset < n;)
            {
                int read = stream.Read(buffer, offset, n - offset);
                if (read == 0)
                    throw new Exception("link closed");
                offset += read;
            }
            return buffer;
        }

        [Fact]
        public void APacketSplitAcrossTwoReadsIsPutTogether()
        {
            // With startServer false the port stays free, so this test's own listener can bind
            // GameDriver.Port in the server's place.
            using var game = new GameDriver(startServer: false);
            var listener = new TcpListener(IPAddress.Loopback, GameDriver.Port);
            listener.Start();
            try
            {
                // a server that answers the public key request in two pieces, 300 ms apart
                Task<int> server = Task.Run(() =>
                {
                    using TcpClient client = listener.AcceptTcpClient();
                    NetworkStream stream = client.GetStream();
                    // The first request is the public key request. Its sequence number and message
                    // id are echoed in the reply so the client can match the answer to it.
                    TPackage request = ReadPackage(stream);
                    using RSA rsa = RSA.Create(1024);
                    TGetRSAPublicKeyRsp key = new TGetRSAPublicKeyRsp { iRet = 0, sPublicKey = rsa.ExportSubjectPublicKeyInfoPem() + "\n", iKeyFlag = 1 };
                    // The reply carries the encoded key response as its single message body, under
                    // the request's id and marked as a response.
                    TPackage reply = new TPackage
                    {
                        iVersion = 40050,
                        iSequence = request.iSequence,
                        vecMsgHead = new List<TMsgHead> { new TMsgHead { nMsgID = request.vecMsgHead[0].nMsgID, nMsgType = (short)MSGTYPE.MSGTYPE_RESPONSE } },
                        vecMsgData = new List<List<byte>> { new List<byte>(GameServer.Session.Bytes(key)) },
                    };
                    byte[] body = GameServer.Session.Bytes(reply);
                    // The length counts the two header bytes, matching ReadPackage. It must stay
                    // below 65536 to fit in them.
                    byte[] frame = new byte[body.Length + 2];
                    frame[0] = (byte)(frame.Length >> 8);
                    frame[1] = (byte)frame.Length;
                    body.CopyTo(frame, 2);
                    // The first 40 bytes go out alone and the rest 300 ms later. The client's
                    // first read therefore ends mid-frame, and it must hold the partial bytes
                    // until the remainder arrives.
                    stream.Write(frame, 0, 40);
                    stream.Flush();
                    Thread.Sleep(300);
                    stream.Write(frame, 40, frame.Length - 40);
                    // the client read the key, so it asks for the signature next
                    return (int)ReadPackage(stream).vecMsgHead[0].nMsgID;
                });
                game.Boot();
                game.Click("wxLoginBtn");
                // GetResult on the next line rethrows any exception from the server task, such as
                // "link closed" from ReadFully.
                Assert.True(game.RunUntil(() => server.IsCompleted, 5f));
                // A signature request can only follow if the client decoded the reassembled key
                // response. A dropped or misparsed frame would leave the server task blocked in
                // ReadPackage.
                Assert.Equal((int)MSGID.MSGID_AUTHEN_GET_SIG, server.GetAwaiter().GetResult());
            }
            finally
            {
                // Stopping in finally releases the port for later tests in the Engine collection,
                // even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void AnIdleLinkSaysHelloAfter15Seconds()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            var hellos = new ConcurrentQueue<bool>();
            // Records only hello messages, keeping whether each one arrived encrypted.
            Action<int, bool> watch = (id, encrypted) => { if (id == (int)MSGID.MSGID_HELLO) hellos.Enqueue(encrypted); };
            GameServer.Session.Received += watch;
            try
            {
                // One second with no hello shows that none is sent right after login.
                game.RunUntil(() => false, 1f);
                Assert.Empty(hellos);
                // the link measures idleness on the real-time clock, which a test can't wind on: the last request
                // is moved 15 s back instead (not before the clock's start, so a test run alone waits up to 15 s)
                FieldInfo lastRequest = typeof(IxlaRio.NetConnectionLorretra).GetField("m_oRequestTimer", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(game.RunUntil(() =>
                {
                    // Rewritten on every pump, so the timer stays 15.1 s in the past even if the
                    // link resets it. For example, at 3 s since startup 3 − 15.1 is negative, so
                    // 0.01 is stored instead.
                    lastRequest.SetValue(GameSystem.instance.connection, Math.Max(0.01f, Time.realtimeSinceStartup - 15.1f));
                    return !hellos.IsEmpty;
                }, 18f));
                // Distinct collapses repeated hellos, so this passes for one hello or many as long
                // as none was encrypted.
                Assert.Equal(new[] { false }, hellos.Distinct());   // hello goes in plain
            }
            finally
            {
                GameServer.Session.Received -= watch;
            }
        }

        [Fact]
        public void WhenTheServerDropsTheLinkTheGameReconnectsAndLogsInAgain()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            var logins = new ConcurrentQueue<bool>();
            Action<int, bool> watch = (id, encrypted) => { if (id == (int)MSGID.MSGID_LOGIN) logins.Enqueue(encrypted); };
            GameServer.Session.Received += watch;
            try
            {
                var seen = new HashSet<string>();
                // CloseAll drops every session from the server side. The game has to notice, show
                // its reconnect notice and log in again.
                GameServer.Session.CloseAll();
                Assert.True(game.RunUntil(() =>
                {
                    // Texts are gathered on every pump because the reconnect notice may be up only
                    // briefly; a single check after the loop could miss it.
                    seen.UnionWith(game.Texts());
                    // Finished once a login has arrived and no InfoPanel is left on screen.
                    return !logins.IsEmpty && game.Find("InfoPanel") == null;
                }, 5f));
                Assert.Contains("网络连接断开，正在重连", seen);
                // Exactly one login, and it was encrypted; a second login or a plain one fails
                // here.
                Assert.Equal(new[] { true }, logins.ToArray());
                // The reconnect keeps the game in the main scene instead of sending it back to
                // login.
                Assert.Equal("MainScen_ugui", Application.loadedLevelName);
            }
            finally
            {
                GameServer.Session.Received -= watch;
            }
        }

        [Fact]
        public void WhenReconnectingFailsThePlayerIsAskedAndCanRetry()
        {
            using var game = new GameDriver();
            game.LoginToMain();
            // With the server stopped, the automatic reconnect fails and must end in the network
            // error panel with a retry button.
            game.StopServer();
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == LGame.LOGIN_NETERROR, 5f));
            Assert.Equal("重试", game.Text("InfoPanel/OK/Text"));

            var logins = new ConcurrentQueue<int>();
            Action<int, bool> watch = (id, encrypted) => { if (id == (int)MSGID.MSGID_LOGIN) logins.Enqueue(id); };
            GameServer.Session.Received += watch;
            try
            {
                // The server is restarted before the click so the retry can succeed. The watcher
                // was attached after the failure, so only logins caused by the retry are counted.
                game.StartServer();
                game.Click("InfoPanel/OK");
                Assert.True(game.RunUntil(() => !logins.IsEmpty && game.Find("InfoPanel") == null, 5f));
            }
            finally
            {
                GameServer.Session.Received -= watch;
            }
        }
    }
}
