// Game server stand-in: the key exchange EncrypModel runs before the login.
// 11601: the public key as PEM (header line, base64 lines, footer line, final newline: EncrypModel drops the first
// line and the last two pieces). 11602: RSA-decrypt (PKCS#1 v1.5) the client's 16 random characters, make a session
// key of 16 random characters, answer it TEA-sealed with the random characters as key, and a signature ticket
// vecSig = TEA(TicketKey, TSigInfo{session key, open id, time}) that the client then sends in every package (TicketKey
// outlives a restart of the stand-in, so a client that reconnects with its old ticket is still understood).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using AuthenProto;
using MiniGameClientProto;
using TelroNor;

namespace GameServer
{
    public static class AuthenHandlers
    {
        private const int RET_OK = 0;
        private const int RET_RETRY = 2;    // 客户端重新请求公钥(最多两次)
        private const string KeyChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        public static void Register()
        {
            Handlers.On<TGetRSAPublicKeyReq>(MSGID.MSGID_AUTHEN_GET_RSA_PUK, GetPublicKey);
            Handlers.On<TGetSigReq>(MSGID.MSGID_AUTHEN_GET_SIG, GetSig);
        }

        private static TGetRSAPublicKeyRsp GetPublicKey(Session session, TGetRSAPublicKeyReq req)
        {
            TGetRSAPublicKeyRsp rsp = new TGetRSAPublicKeyRsp();
            rsp.iRet = RET_OK;
            rsp.sPublicKey = session.State.Rsa.ExportSubjectPublicKeyInfoPem() + "\n";
            rsp.iKeyFlag = session.State.KeyFlag;
            return rsp;
        }

        private static TGetSigRsp GetSig(Session session, TGetSigReq req)
        {
            TGetSigRsp rsp = new TGetSigRsp();
            byte[] clientKey;
            try
            {
                clientKey = session.State.Rsa.Decrypt(req.vecSecretKeyCipher.ToArray(), RSAEncryptionPadding.Pkcs1);
            }
            catch (CryptographicException)
            {
                clientKey = null;
            }
            if (req.iKeyFlag != session.State.KeyFlag || clientKey == null || clientKey.Length < 16)
            {
                rsp.iRet = RET_RETRY;
                return rsp;
            }

            string sessionKey = RandomNumberGenerator.GetString(KeyChars, 16);
            TSigInfo info = new TSigInfo();
            info.sProtoSecretKey = sessionKey;
            info.sOpenID = req.sOpenID ?? "";
            info.iTimestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            TxTEA tea = new TxTEA();
            session.SessionKey = Encoding.UTF8.GetBytes(sessionKey);
            session.Sig = new List<byte>(tea.encrypt(Session.Bytes(info), session.State.TicketKey));
            rsp.iRet = RET_OK;
            rsp.vecSecretKeyCipher = new List<byte>(tea.encrypt(session.SessionKey, clientKey));
            rsp.vecSig = session.Sig;
            return rsp;
        }
    }
}
