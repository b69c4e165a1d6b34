/*
 * Drives a second, headless player over a raw TCP link to the in-process server. The constructor
 * connects and logs in through Request, then keeps the uin from the answer. Each later call also
 * goes through Request, which numbers a TPackage with the running sequence and frames it with a
 * two-byte big-endian length. It then reads frames until the matching response arrives, logging
 * push ids on the way.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using MiniGameClientProto;
using Wup.Jce;

namespace Tests
{
    // A second player for the tests: a plain link to the server stand-in speaking the game's framing
    // ([uint16 length][TPackage]) without the key exchange. It logs in with its own open id, then sends requests
    // (Transmit wraps the address-book ones in TMsgTransmitMsg) and reads until the answer with the same id; the ids of
    // the pushes read meanwhile are kept in Pushes.
    //   using var other = new ProtoClient("other-open-id");
    //   var rsp = other.Transmit<TMsgResponseAddrBookGroupApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN, req);
    public sealed class ProtoClient : IDisposable
    {
        /// <summary>
        /// Assigned only after the login answer, so the login package itself goes out with iUin 0.
        /// </summary>
        public readonly uint Uin;
        /// <summary>
        /// Holds the id of each non-response message seen while waiting for an answer, in arrival
        /// order; nothing here clears it.
        /// </summary>
        public readonly List<MSGID> Pushes = new List<MSGID>();
        private readonly TcpClient tcp;
        private readonly NetworkStream stream;
        /// <summary>
        /// Pre-incremented per request, so the login package carries 1 and the next request 2.
        /// </summary>
        private int sequence;

        public ProtoClient(string openId, int port = GameDriver.Port)
        {
            tcp = new TcpClient("127.0.0.1", port);
            stream = tcp.GetStream();
            // Five seconds: a read that gets nothing in that time throws, which ends a Request
            // whose answer never comes.
            stream.ReadTimeout = 5000;
            TMsgRequestLogin login = new TMsgRequestLogin();
            login.vecPwdHash2 = new List<byte>();
            login.sOpenLoginInfo = new TOpenFlatFormLoginInfo();
            login.sOpenLoginInfo.sOpenID = openId;
            login.sOpenLoginInfo.sAccessToken = "token-" + openId;
            login.sOpenLoginInfo.vServiceTicket = new List<byte>();
            TMsgResponseLogin rsp = Request<TMsgResponseLogin>(MSGID.MSGID_LOGIN, login);
            if (rsp.nResultID != 0)
            {
                throw new Exception("login refused: " + rsp.nResultID);
            }
            Uin = (uint)rsp.lUin;
        }

        public T Transmit<T>(MSGID msgId, JceStruct request) where T : JceStruct, new()
        {
            TMsgTransmitMsg wrapped = new TMsgTransmitMsg();
            // The inner request becomes the wrapper's byte payload while the outer head carries
            // msgId, and the reply is parsed straight as T with no unwrapping.
            wrapped.vMsgData = new List<byte>(GameServer.Session.Bytes(request));
            return Request<T>(msgId, wrapped);
        }

        public T Request<T>(MSGID msgId, JceStruct request) where T : JceStruct, new()
        {
            TMsgHead head = new TMsgHead();
            head.nMsgID = (short)msgId;
            head.nMsgType = (short)MSGTYPE.MSGTYPE_REQUEST;
            TPackage package = new TPackage();
            package.iVersion = 40050;
            package.iUin = (int)Uin;
            package.iSequence = ++sequence;
            package.vecMsgHead = new List<TMsgHead> { head };
            package.vecMsgData = new List<List<byte>> { new List<byte>(GameServer.Session.Bytes(request)) };
            byte[] body = GameServer.Session.Bytes(package);
            byte[] frame = new byte[body.Length + 2];
            // The length counts its own two bytes and is big-endian: a 98-byte body gives a
            // 100-byte frame, sent as 0x00 0x64.
            frame[0] = (byte)(frame.Length >> 8);
            frame[1] = (byte)frame.Length;
            body.CopyTo(frame, 2);
            stream.Write(frame, 0, frame.Length);
            while (true)
            {
                TPackage reply = Read();
                // Heads and data share indexes, so head i's payload is vecMsgData[i]; responses to
                // other ids are passed over and the loop reads another package until one matches.
                for (int i = 0; i < reply.vecMsgHead.Count; i++)
                {
                    if (reply.vecMsgHead[i].nMsgType != (short)MSGTYPE.MSGTYPE_RESPONSE)
                    {
                        Pushes.Add((MSGID)reply.vecMsgHead[i].nMsgID);
                    }
                    else if (reply.vecMsgHead[i].nMsgID == (short)msgId)
                    {
                        return GameServer.Session.Parse<T>(reply.vecMsgData[i].ToArray());
                    }
                }
            }
        }

        private TPackage Read()
        {
            byte[] head = ReadFully(2);
            // The length read back includes the two header bytes, so a header of 0x00 0x64 leaves
            // 98 bytes of package to read.
            return GameServer.Session.Parse<TPackage>(ReadFully(((head[0] << 8) | head[1]) - 2));
        }

        private byte[] ReadFully(int length)
        {
            byte[] buffer = new byte[length];
            for (int offset = 0; offset < length;)
            {
                // Read may return fewer bytes than asked, so the loop resumes at offset until
                // length bytes are in; 0 means the peer ended the stream.
                int n = stream.Read(buffer, offset, length - offset);
                if (n == 0)
                {
                    throw new Exception("the server closed the link");
                }
                offset += n;
            }
            return buffer;
        }

        public void Dispose()
        {
            tcp.Close();
        }
    }
}
