// Game server stand-in: one client link. Frames are [uint16 big-endian length incl. these 2 bytes][Jce TPackage],
// as NetConnectionLorretra reads and writes them. A package carries several entries (vecMsgHead[i], vecMsgData[i]);
// when iFlag is ETPackage_Flag.FLAG_ENCRYPTED every entry is TEA-sealed with the session key. The answers to one
// package go back in one package with the request's iSequence, each under the id it answers.
// Received tells who watches (tests) each entry that arrives; CloseAll drops every open link, as a server going down does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MiniGameClientProto;
using TelroNor;
using Wup.Jce;

namespace GameServer
{
    public class Session
    {
        public readonly State State;
        public User User;           // set by the login
        public byte[] SessionKey;   // TEA key of the link: from the key exchange, or from the ticket in vecSig
        public List<byte> Sig;      // the ticket the client signs its packages with

        // 收到的每条消息: (消息号, 是否加密)
        public static event Action<int, bool> Received;
        private static readonly List<Session> open = new List<Session>();

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly object sendLock = new object();
        private int pushSequence = 0;
        private readonly TxTEA tea = new TxTEA();

        public Session(TcpClient client, State state)
        {
            this.client = client;
            State = state;
            stream = client.GetStream();
        }

        public void Run()
        {
            Program.Log("link opened " + client.Client.RemoteEndPoint);
            lock (open)
                open.Add(this);
            try
            {
                byte[] head = new byte[2];
                while (ReadFully(head))
                {
                    int length = (head[0] << 8) | head[1];
                    if (length < 2)
                        break;
                    byte[] body = new byte[length - 2];
                    if (!ReadFully(body))
                        break;
                    Handle(Parse<TPackage>(body));
                }
            }
            catch (Exception e) when (e is IOException || e is JceDecodeException || e is ObjectDisposedException)
            {
                Program.Log("link error: " + e.Message);
            }
            catch (Exception e)
            {
                Program.Log("link dropped on a server error: " + e);
            }
            finally
            {
                lock (open)
                    open.Remove(this);
                State.SetOffline(this);
                client.Close();
                Program.Log("link closed, uin " + (User != null ? User.Uin : 0));
            }
        }

        private bool ReadFully(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int n = stream.Read(buffer, offset, buffer.Length - offset);
                if (n == 0)
                    return false;
                offset += n;
            }
            return true;
        }

        private void Handle(TPackage request)
        {
            bool encrypted = request.iFlag == (int)ETPackage_Flag.FLAG_ENCRYPTED;
            if (request.vecSig != null && request.vecSig.Count > 0)
                CheckSig(request.vecSig);
            if (encrypted && SessionKey == null)
            {
                Program.Log("encrypted package without a valid signature, dropped");
                return;
            }

            TPackage reply = NewPackage(request.iSequence, encrypted);
            reply.iDstSvrId = request.iDstSvrId;
            reply.iGameID = request.iGameID;
            for (int i = 0; i < request.vecMsgHead.Count; i++)
            {
                short msgId = request.vecMsgHead[i].nMsgID;
                byte[] data = request.vecMsgData[i].ToArray();
                if (encrypted)
                    data = tea.decrypt(data, SessionKey);
                Program.Log("uin " + (User != null ? User.Uin : 0) + " <- " + (MSGID)msgId + (encrypted ? " (encrypted)" : ""));
                Received?.Invoke(msgId, encrypted);
                if (data == null)
                {
                    Program.Log("entry does not decrypt, dropped");
                    continue;
                }
                JceStruct answer = Handlers.HandleMsg(this, msgId, data);
                if (answer != null)
                    Add(reply, msgId, MSGTYPE.MSGTYPE_RESPONSE, answer);
            }
            if (reply.vecMsgHead.Count > 0)
                Send(reply);
        }

        // vecSig 是 11602 发出的票据: TEA(TicketKey, TSigInfo), 其中有会话密钥
        private void CheckSig(List<byte> sig)
        {
            if (Sig != null && Sig.SequenceEqual(sig))
                return;
            byte[] data = tea.decrypt(sig.ToArray(), State.TicketKey);
            if (data == null)
            {
                Program.Log("unknown signature");
                return;
            }
            AuthenProto.TSigInfo info = Parse<AuthenProto.TSigInfo>(data);
            SessionKey = Encoding.UTF8.GetBytes(info.sProtoSecretKey);
            Sig = sig;
        }

        // 断开所有连接
        public static void CloseAll()
        {
            lock (open)
            {
                foreach (Session session in open)
                    session.client.Close();
            }
        }

        // 服务器主动推送; 有会话密钥时加密
        public void Push(MSGID msgId, JceStruct msg)
        {
            TPackage package = NewPackage(Interlocked.Increment(ref pushSequence), SessionKey != null);
            Add(package, (short)msgId, MSGTYPE.MSGTYPE_NOTIFY, msg);
            Send(package);
        }

        private TPackage NewPackage(int sequence, bool encrypted)
        {
            TPackage package = new TPackage();
            package.iVersion = 40050;
            package.iSequence = sequence;
            package.iFlag = encrypted ? (int)ETPackage_Flag.FLAG_ENCRYPTED : (int)ETPackage_Flag.FLAG_NONE;
            package.vecMsgHead = new List<TMsgHead>();
            package.vecMsgData = new List<List<byte>>();
            return package;
        }

        private void Add(TPackage package, short msgId, MSGTYPE msgType, JceStruct msg)
        {
            byte[] data = Bytes(msg);
            if (package.iFlag == (int)ETPackage_Flag.FLAG_ENCRYPTED)
                data = tea.encrypt(data, SessionKey);
            TMsgHead head = new TMsgHead();
            head.nMsgID = msgId;
            head.nMsgType = (short)msgType;
            package.vecMsgHead.Add(head);
            package.vecMsgData.Add(new List<byte>(data));
        }

        private void Send(TPackage package)
        {
            package.iUin = User != null ? (int)User.Uin : 0;
            package.lServerTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            byte[] body = Bytes(package);
            if (body.Length + 2 > ushort.MaxValue)
            {
                Program.Log("package of " + body.Length + " bytes does not fit a frame, dropped");
                return;
            }
            byte[] frame = new byte[body.Length + 2];
            frame[0] = (byte)(frame.Length >> 8);
            frame[1] = (byte)frame.Length;
            body.CopyTo(frame, 2);
            lock (sendLock)
            {
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    Program.Log("send failed: " + e.Message);
                }
            }
        }

        public static T Parse<T>(byte[] data) where T : JceStruct, new()
        {
            T msg = new T();
            JceInputStream input = new JceInputStream();
            input.warp(data, 0);
            msg.ReadFrom(input);
            return msg;
        }

        public static byte[] Bytes(JceStruct msg)
        {
            JceOutputStream output = new JceOutputStream();
            msg.WriteTo(output);
            return output.toByteArray();
        }
    }
}
