// Game server stand-in: what the server keeps in memory — users by open id and by uin, who is online on which link,
// and the server's keys (the RSA pair it hands out in 11601, the key that seals the signature tickets).
using System.Collections.Generic;
using System.Security.Cryptography;

namespace GameServer
{
    public class State
    {
        public readonly RSA Rsa = RSA.Create(2048);
        public readonly int KeyFlag = 1;    // 公钥版本, 11602 请求须带回
        public readonly byte[] TicketKey = System.Text.Encoding.UTF8.GetBytes(Settings.Get("ticketKey", "TelroNorTicketK1"));   // 不随重启变: 重连时客户端沿用旧票据

        private readonly object stateLock = new object();
        private readonly Dictionary<string, User> usersByOpenId = new Dictionary<string, User>();
        private readonly Dictionary<uint, User> usersByUin = new Dictionary<uint, User>();
        private readonly Dictionary<uint, Session> online = new Dictionary<uint, Session>();
        private uint nextUin;

        public State(uint firstUin)
        {
            nextUin = firstUin;
        }

        // 按 open id 找用户, 没有则新建
        public User Login(string openId, string accessToken)
        {
            lock (stateLock)
            {
                User user;
                if (!usersByOpenId.TryGetValue(openId, out user))
                {
                    user = new User { Uin = nextUin++, OpenId = openId };
                    usersByOpenId[openId] = user;
                    usersByUin[user.Uin] = user;
                }
                user.AccessToken = accessToken;
                return user;
            }
        }

        public User FindUser(uint uin)
        {
            lock (stateLock)
            {
                User user;
                return usersByUin.TryGetValue(uin, out user) ? user : null;
            }
        }

        public void SetOnline(User user, Session session)
        {
            lock (stateLock)
            {
                online[user.Uin] = session;
            }
        }

        public void SetOffline(Session session)
        {
            lock (stateLock)
            {
                if (session.User != null && online.GetValueOrDefault(session.User.Uin) == session)
                    online.Remove(session.User.Uin);
            }
        }

        // 在线用户的连接, 用于推送
        public Session FindSession(uint uin)
        {
            lock (stateLock)
            {
                return online.GetValueOrDefault(uin);
            }
        }
    }
}
