/*
 * Runs the client side of a key exchange, then encrypts, decrypts and signs packets.
 * RequestForPublicKey asks for an RSA public key. OnPublicKeyResponse stores it and calls
 * RequestNetSig, which sends a random 16-character secret encrypted with that key.
 * OnNetSigResponse receives a key cipher and a signature and TEA-decrypts the cipher with the
 * secret to get the session key. It then installs EncrypMsg, DecrypMsg and GetSignForPackage as
 * ProtoUtil hooks and calls the stored callback; failed responses retry from the public key step
 * up to MaxFailTimes.
 */
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;
using Wup.Jce;
using System.IO;
using System;
using System.Runtime.CompilerServices;
/// <summary>
/// 初始化加密服务
/// </summary>
namespace TelroNor
{
    public class EncrypModel : BaseModel
    {
        private static EncrypModel _instance;
        /// <summary>
        /// One shared generator, used only to draw the characters of the secret.
        /// </summary>
        private static readonly System.Security.Cryptography.RandomNumberGenerator mRandomGenerator = System.Security.Cryptography.RandomNumberGenerator.Create();
        private string mPublicKey;//公钥
        private int mKeyFlag;
        /// <summary>
        /// Plain secret that is sent RSA-encrypted to the server. Its UTF-8 bytes are also the TEA
        /// key that unwraps the server's key cipher.
        /// </summary>
        private string mClientRandomChars;
        private byte[] mServerCT, mServerSIG;//服务器给的密钥密文和签名
        /// <summary>
        /// Session key for EncrypMsg and DecrypMsg. It is null until GenerateAuthern succeeds and
        /// again after Clear.
        /// </summary>
        private byte[] mClientServerC;
        /// <summary>
        /// Attempts allowed per step: the second failure of either request stops retrying.
        /// </summary>
        private static int MaxFailTimes = 2;
        /// <summary>
        /// Called when a signature is usable or signing is turned off. It is kept so that retries
        /// can pass it on.
        /// </summary>
        private TKCallback.FunVoid SignSuccessCallBack;
        private int iFailTimes;
        private int iPublicKeyFailTimes;
        private int iSignFailTimes;
        /// <summary>
        /// Separate TEA objects for sending and receiving, both keyed with mClientServerC.
        /// </summary>
        private TxTEA encrypTea;
        private TxTEA decrypTea;
        public static EncrypModel instance
        //单例属性
        {
            // Creates the instance on first access and stores it; DestroyInstance clears the
            // stored reference.
            get
            {
                EncrypModel encryModel = _instance;
                if (encryModel == null)
                {
                    encryModel = new EncrypModel();
                }
                _instance = encryModel;
                return encryModel;
            }
        }
        private void InitHandler(bool install)
        {
            TKLog.Debug("EncryModel InitHandler:" + install.ToString());
            // All three hooks are cleared first, so calling with install false leaves ProtoUtil
            // with none of them set.
            ProtoUtil.mEncryptAction = null;
            ProtoUtil.mDecryptAction = null;
            ProtoUtil.SetSignAction = null;
            if (install)
            {
                ProtoUtil.mEncryptAction = EncrypMsg;
                ProtoUtil.mDecryptAction = DecrypMsg;
                ProtoUtil.SetSignAction = GetSignForPackage;
            }

        }
        public EncrypModel()
        {
            encrypTea = new TxTEA();
            decrypTea = new TxTEA();
            iFailTimes = 0;
            iPublicKeyFailTimes = 0;
            iSignFailTimes = 0;
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }
        public override int GetListenerPriority(uint eventKey)
        {
            return 1;
        }
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            msgidDic.Add(MSGID.MSGID_LOGIN, OnLogin);
            msgidDic.Add(MSGID.MSGID_AUTHEN_GET_RSA_PUK, OnPublicKeyResponse);
            msgidDic.Add(MSGID.MSGID_AUTHEN_GET_SIG, OnNetSigResponse);
        }

        private void OnLogin(System.Object param1, System.Object param2)
        {
            TMsgResponseLogin msgRes = new TMsgResponseLogin();
            bool success = ProtoUtil.BytesToJceStruct((byte[])param1, msgRes);
            if (!success)
            {
                return;
            }
            TKLog.Debug(ProtoUtil.JceStructToString(msgRes));
            if (msgRes.nResultID == (int)BaseServerProto.ResultID.RESULT_SUCCESS)
            {
                iFailTimes = 0;
            }
        }
        private char GetRandomChar()
        {
            byte[] buffer = new byte[1];
            int index;
            do
            {
                mRandomGenerator.GetBytes(buffer);
                // Bytes 222 to 255 are drawn again. Since 222 is 3 × 74, the kept values spread
                // evenly over 74 offsets, giving codes 48 to 121.
                if (buffer[0] >= 222)
                {
                    index = 0;
                    continue;
                }
                // Codes between the digit and letter blocks, 58 to 64 and 91 to 96, fail the loop
                // test and are drawn again. Example: byte 10 gives 58 and loops; byte 20 gives 68,
                // the letter D.
                index = 48 + buffer[0] % 74;
            }
            while (index < 48 || (index > 57 && index < 65) || (index > 90 && index < 97));
            
            return (char)index;
        }
        private string GenerateRandomString(int iLen)
        {
            System.Text.StringBuilder retVal = new System.Text.StringBuilder(iLen);
            for (int i = 0; i < iLen; i++)
                retVal.Append(GetRandomChar());
            string ret = retVal.ToString();
            TKLog.Debug("GenerateRandomBytes length " + ret.Length);
            return ret;
        }
        public byte[] GetAuthernFromPublicKey(string publicKey)
        {
            string[] res = publicKey.Split('\n');
            System.Text.StringBuilder publicKeyStr = new System.Text.StringBuilder();
            // Skips the first line and the last two. Example: a header line, two body lines AAA
            // and BBB, a footer line and a trailing newline split into five parts, and only AAA
            // and BBB are joined.
            for (int i = 1; i < res.Length - 2; i++)
            {
                if (!string.IsNullOrEmpty(res[i]))
                {
                    publicKeyStr.Append(res[i]);
                }
            }
            RSACryptoService rsa = new RSACryptoService(publicKeyStr.ToString(), null);
            // A new 16-character secret replaces the previous one on every call, and
            // GenerateAuthern later uses whichever is current.
            mClientRandomChars = GenerateRandomString(16);
            byte[] retInfo = rsa.Encrypt(mClientRandomChars);
            // A null result is only logged and then returned to the caller.
            if (retInfo == null)
            {
                TKLog.Debug("RSA.Encrypt is null");
            }
            return retInfo;
        }
        /// <summary>
        /// 对发送的包签名
        /// </summary>
        /// <returns></returns>
        public List<byte> GetSignForPackage()
        {
            // Needs mServerSIG to be set. The hooks are installed only after a non-empty or
            // freshly received signature has been stored.
            return new List<byte>(mServerSIG);
        }
        public void GenerateAuthern(byte[] mCT, byte[] mSIG)
        {
            TxTEA mTea = new TxTEA();
            byte[] randomKey = System.Text.Encoding.UTF8.GetBytes(mClientRandomChars);
            // The session key is the server's cipher TEA-decrypted with the secret's bytes. A null
            // result is logged and leaves mClientServerC null, which OnNetSigResponse checks.
            mClientServerC = mTea.decrypt(mCT, randomKey);
            if (mClientServerC == null)
            {
                if (mClientRandomChars != null)
                {
                    TKLog.Debug("mClientRandomChars length " + mClientRandomChars.Length);
                }
                if (mCT != null)
                {
                    TKLog.Debug("mCT " + System.BitConverter.ToString(mCT));
                }
                TKLog.Debug("GenerateAuthern  mClientServerC==null");
            }
            return;
        }
        public byte[] EncrypMsg(byte[] msg)
        {
            try
            {
                // Null input comes back as null. On an exception the same call is tried once more;
                // a second failure logs details, uploads a log and returns null.
                if (msg == null)
                    return msg;
                byte[] resTea = encrypTea.encrypt(msg, mClientServerC);
                return resTea;
            }
            catch (Exception)
            {
                try
                {
                    byte[] res = encrypTea.encrypt(msg, mClientServerC);
                    TKLog.Debug("EncrypMsg 2 success");
                    return res;
                }
                catch (Exception excpt)
                {
                    TKLog.Debug("EncrypMsg 2 failed " + excpt.Message);
                    TKLog.Debug("EncrypMsg2 failed " + excpt.StackTrace);
                    TKLog.Debug("the tea encrypt " + System.BitConverter.ToString(msg));
                    if (mClientServerC != null)
                    {
                        TKLog.Debug("the tea key length is " + mClientServerC.Length);
                    }
                    LogReport.instance.StartUpload("BEncrypMsg2Fail");
                    return null;
                }
            }
        }
        public byte[] DecrypMsg(byte[] msg)
        {

            try
            {
                if (msg == null)
                    return msg;
                // Same null handling and single retry as EncrypMsg, with decryption log tags.
                byte[] resTea = decrypTea.decrypt(msg, mClientServerC);
                return resTea;
            }
            catch (Exception)
            {
                try
                {
                    byte[] res = decrypTea.decrypt(msg, mClientServerC);
                    TKLog.Debug("Decrymsg  2 success");
                    return res;
                }
                catch (Exception excpt)
                {
                    TKLog.Debug("DecryMsg2 failed " + excpt.Message);
                    TKLog.Debug("DecryMsg2 failed " + excpt.StackTrace);
                    TKLog.Debug("the tea decrypmsg  " + System.BitConverter.ToString(msg));
                    TKLog.Debug("the tea key is " + (mClientServerC != null ? "set" : "null"));
                    LogReport.instance.StartUpload("BDecrypMsg2Fail");
                    return null;
                }

            }
        }
        /// <summary>
        /// 清理数据
        /// </summary>
        public void Clear()
        {
            // After Clear no signature is left, so the next RequestForPublicKey runs the whole
            // exchange.
            mServerCT = null;
            mServerSIG = null;
            mClientServerC = null;
            SignSuccessCallBack = null;
        }

        private bool ConnectWithCurrentSign()
        {
            // A stored non-empty signature is reused as it is, and the hooks are installed again.
            if (mServerSIG != null && mServerSIG.Length > 0)
            {
                InitHandler(true);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 请求服务器公钥
        /// </summary>
        public QCoroutiner RequestForPublicKey(TKCallback.FunVoid fCallBack)
        {
            // The hooks are removed first, so ProtoUtil has none during the exchange. When a
            // signature is reused, the callback runs at once and null is returned instead of a
            // coroutine.
            InitHandler(false);
            SignSuccessCallBack = fCallBack;
            if (ConnectWithCurrentSign())
            {
                TKCallback.Call(fCallBack);
                return null;
            }
            MSGID mReqMsgID = MSGID.MSGID_AUTHEN_GET_RSA_PUK;
            AuthenProto.TGetRSAPublicKeyReq msg = new AuthenProto.TGetRSAPublicKeyReq();
            msg.iReserve = 0;
            return SendMsg(mReqMsgID, msg, true, false);
        }
        private void OnPublicKeyResponse(System.Object param1, System.Object param2)
        {
            AuthenProto.TGetRSAPublicKeyRsp rspMsg = new AuthenProto.TGetRSAPublicKeyRsp();
            byte[] resBytes = (byte[])param1;
            bool isOk = false;
            if (resBytes != null)
            {
                isOk = ProtoUtil.BytesToJceStruct(resBytes, rspMsg);
            }
            else
            {
                TKLog.Debug("OnPublicKeyResponse byteparam is null");
            }
            TKLog.Debug(ProtoUtil.JceStructToString(rspMsg));
            // Code 0 moves on to the signature step. Code 35 only resets both counters and stops
            // without calling back; anything else counts as a failure.
            if (isOk && rspMsg.iRet == 0)
            {
                iPublicKeyFailTimes = 0;
                mPublicKey = rspMsg.sPublicKey;
                mKeyFlag = rspMsg.iKeyFlag;
                RequestNetSig();
            }
            else if (isOk && rspMsg.iRet == 35)
            {
                ClearFailTimes();
            }
            else
            {
                iPublicKeyFailTimes++;
                if (!isOk && resBytes != null)
                {
                    string bytestr = BitConverter.ToString(resBytes);
                    TKLog.Debug("OnPublicKeyResponse isOk == false and data is " + bytestr);
                }
                LogReport.instance.StartUpload("OnPublicKeyResponse");
                // Example: the first failure leaves the count at 1 and retries from
                // RequestForPublicKey; the second reaches 2, resets the counters and stops.
                if (iPublicKeyFailTimes >= MaxFailTimes)
                {
                    ClearFailTimes();
                }
                else
                {
                    RequestForPublicKey(SignSuccessCallBack);
                }
            }
        }
        /// <summary>
        /// 请求网络签名
        /// </summary>
        public QCoroutiner RequestNetSig()
        {
            MSGID mReqMsgID = MSGID.MSGID_AUTHEN_GET_SIG;
            AuthenProto.TGetSigReq msg = new AuthenProto.TGetSigReq();
            msg.iKeyFlag = mKeyFlag;
            msg.vecSecretKeyCipher = new List<byte>(GetAuthernFromPublicKey(mPublicKey));
            msg.sOpenID = LoginModel.instance.openId;
            return SendMsg(mReqMsgID, msg, true, false);
        }
        private void ClearFailTimes()
        {
            iPublicKeyFailTimes = 0;
            iSignFailTimes = 0;
            LogReport.instance.StartUpload("TClearFailTimes");
        }
        private void OnNetSigResponse(System.Object param1, System.Object param2)
        {
            AuthenProto.TGetSigRsp rspMsg = new AuthenProto.TGetSigRsp();
            byte[] resBytes = (byte[])param1;
            bool isOk = false;
            if (resBytes != null)
            {
                isOk = ProtoUtil.BytesToJceStruct(resBytes, rspMsg);
            }
            else
            {
                TKLog.Debug("OnNetSigResponse param1 is null");
            }
            TKLog.Debug(ProtoUtil.JceStructToString(rspMsg));
            if (isOk && rspMsg.iRet == 0)
            {
                // Both vectors are required. If either is missing, a log is uploaded and neither a
                // retry nor the callback follows.
                if (rspMsg.vecSecretKeyCipher != null && rspMsg.vecSig != null)
                {
                    iSignFailTimes = 0;
                    mServerCT = rspMsg.vecSecretKeyCipher.ToArray();
                    mServerSIG = rspMsg.vecSig.ToArray();
                    GenerateAuthern(mServerCT, mServerSIG);
                    // If the session key could not be derived, the signature is dropped and the
                    // callback is not called, so the next RequestForPublicKey does not reuse it.
                    if (mClientServerC == null)
                    {
                        mServerSIG = null;
                        return;
                    }
                    InitHandler(true);
                    TKCallback.Call(SignSuccessCallBack);
                }
                else
                {
                    LogReport.instance.StartUpload("TOnNetSigResponsevecSecretKeyCipher");
                }
            }
            else if (isOk && rspMsg.iRet == 1)
            {
                // Code 1 turns encryption and signing off in BuildConfig and still calls the
                // callback, with no hooks installed.
                BuildConfig.bEncrypt = false;
                BuildConfig.bUseSign = false;
                TKCallback.Call(SignSuccessCallBack);
            }
            else if (isOk && rspMsg.iRet == 35)
            {
                ClearFailTimes();
            }
            else
            {
                iSignFailTimes++;
                if (!isOk && resBytes != null)
                {
                    string bytestr = BitConverter.ToString(resBytes);
                    TKLog.Debug("isOk == false and data is " + bytestr);
                }
                LogReport.instance.StartUpload("TOnNetSigResponseIsOkFalse");
                // Uses the same MaxFailTimes as the public key step, but each retry starts again
                // from the public key request.
                if (iSignFailTimes >= MaxFailTimes)
                {
                    ClearFailTimes();
                }
                else
                {
                    RequestForPublicKey(SignSuccessCallBack);
                }
            }
        }
    }
}
