// Game server stand-in: the dispatch tables. Each area (AuthenHandlers, LoginHandlers, HttpHandlers, ...) registers
// its handlers in RegisterAll: On(MSGID, ...) for a TPackage entry, On(CMDID, ...) for an HTTP-over-TCP command (61).
// A handler gets the session and the parsed request and returns the answer (null: no answer).
using System;
using System.Collections.Generic;
using MiniGameClientProto;
using MiniGameHttpProto;
using Wup.Jce;

namespace GameServer
{
    public static class Handlers
    {
        private static readonly Dictionary<int, Func<Session, byte[], JceStruct>> msgHandlers = new Dictionary<int, Func<Session, byte[], JceStruct>>();
        private static readonly Dictionary<int, Func<Session, byte[], JceStruct>> cmdHandlers = new Dictionary<int, Func<Session, byte[], JceStruct>>();

        public static void RegisterAll()
        {
            AuthenHandlers.Register();
            LoginHandlers.Register();
            HttpHandlers.Register();
            LobbyHandlers.Register();
            TableHandlers.Register();
            GroupHandlers.Register();
            FriendHandlers.Register();
            GiftHandlers.Register();
            ProfileHandlers.Register();
            ShopHandlers.Register();
            VoiceHandlers.Register();
            TableMoreHandlers.Register();
            CareerHandlers.Register();
        }

        public static void On<T>(MSGID msgId, Func<Session, T, JceStruct> handler) where T : JceStruct, new()
        {
            msgHandlers[(int)msgId] = (session, data) => handler(session, Session.Parse<T>(data));
        }

        public static void On<T>(CMDID cmdId, Func<Session, T, JceStruct> handler) where T : JceStruct, new()
        {
            cmdHandlers[(int)cmdId] = (session, data) => handler(session, Session.Parse<T>(data));
        }

        public static JceStruct HandleMsg(Session session, int msgId, byte[] data)
        {
            return Run(msgHandlers, session, msgId, data, ((MSGID)msgId).ToString());
        }

        public static JceStruct HandleCmd(Session session, int cmdId, byte[] data)
        {
            return Run(cmdHandlers, session, cmdId, data, ((CMDID)cmdId).ToString());
        }

        private static JceStruct Run(Dictionary<int, Func<Session, byte[], JceStruct>> table, Session session, int id, byte[] data, string name)
        {
            Func<Session, byte[], JceStruct> handler;
            if (!table.TryGetValue(id, out handler))
            {
                Program.Log("no handler for " + name);
                return null;
            }
            try
            {
                return handler(session, data);
            }
            catch (JceDecodeException e)
            {
                Program.Log(name + " does not parse: " + e.Message);
                return null;
            }
        }
    }
}
