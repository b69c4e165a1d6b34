/*
 * Converts between Jce structs and the byte packets used on the wire. Outgoing messages are
 * serialized, optionally passed through the encrypt hook, and wrapped in a TPackage or an HTTP
 * envelope. Each envelope is stamped with identity values held in static fields. Incoming TPackage
 * bytes are decoded, and their payloads are decrypted in place when flagged. Each header and
 * payload pair then becomes a FireMsgData. The identity properties and hooks must be assigned
 * before requests are built, because every builder reads them directly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
using IxlaRio;

namespace MiniGameClientProto
{
    public class ProtoUtil
    {
        /// <summary>
        /// Transform hook over a whole serialized payload; a null result counts as failure where
        /// callers check it.
        /// </summary>
        public delegate byte[] SafetyAction(byte[] msg);
        /// <summary>
        /// Supplies the signature bytes copied into each outgoing TPackage's vecSig.
        /// </summary>
        public delegate List<byte> SignAction();

        private static uint m_uUin = 0;
        private static Int16 m_uUidType;
        private static int m_gameId = 0;
        private static string m_sOpenId;
        private static string m_sAccessToken;
        /// <summary>
        /// Sequence counter: each ToTPackageRequest call takes the current value and then
        /// increments it, so the first package gets 1 and the next gets 2.
        /// </summary>
        private static int m_iSequence = 1;

        /// <summary>
        /// When null, JceStructToBytesSafe returns the plain serialized bytes even if the caller
        /// asked for encryption.
        /// </summary>
        public static SafetyAction mEncryptAction = null;
        /// <summary>
        /// When null, FromTPackageResponse leaves flagged payloads as they arrived.
        /// </summary>
        public static SafetyAction mDecryptAction = null;
        public static SignAction SetSignAction = null;
        public static Int64 ServerTime = 0;

        #region properties
        /// <summary>
        /// Write-only; the stored id is cast to Int32 for TPackage.iGameID and to Int16 for the
        /// HTTP envelope's nGameId.
        /// </summary>
        public static int gameId
        {
            set
            {
                m_gameId = value;
            }
        }

        /// <summary>
        /// Write-only; cast to Int32 for TPackage.iUin and copied into TUid.lUin for HTTP requests.
        /// </summary>
        public static uint uin
        {
            set
            {
                m_uUin = value;
            }
        }

        /// <summary>
        /// Stored as Int16, so the enum value is narrowed on set and widened back on get.
        /// </summary>
        public static ECLI_UID_TYPE uidType
        {
            get
            {
                return (ECLI_UID_TYPE)m_uUidType;
            }
            set
            {
                m_uUidType = (Int16)value;
            }
        }

        public static string openId
        {
            get
            {
                return m_sOpenId;
            }
            set
            {
                m_sOpenId = value;
            }
        }

        public static string accessToken
        {
            get
            {
                return m_sAccessToken;
            }
            set
            {
                m_sAccessToken = value;
            }
        }

        #endregion

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static string JceStructToString(JceStruct msg)
        {
            // Produces the type name, then "=>", then the struct's own Display output; for
            // example, "TaskProgress=>" followed by its four fields.
            StringBuilder builder = new StringBuilder();
            builder.Append(msg.GetType().Name + "=>");
            msg.Display(builder, 0);
            return builder.ToString();
        }

        /// <summary>
        /// 客户端使用转换为Byte流
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static byte[] JceStructToBytes(JceStruct msg)
        {
            JceOutputStream _os = new JceOutputStream();
            msg.WriteTo(_os);
            return _os.toByteArray();
        }

        /// <summary>
        /// 服务端使用转换为Byte流，并加密
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static byte[] JceStructToBytesSafe(JceStruct msg)
        {
            JceOutputStream _os = new JceOutputStream();
            msg.WriteTo(_os);
            byte[] _bytesData = _os.toByteArray();
            // The hook runs only when it is assigned; otherwise the plain bytes are returned, so
            // the result is not guaranteed to be encrypted.
            if (mEncryptAction != null)
            {
                _bytesData = mEncryptAction(_bytesData);
            }
            return _bytesData;
        }

        /// <summary>
        ///  客户端使用,用于解析PB流，不用于解析Package
        /// </summary>
        /// <param name="msgBytes"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool BytesToJceStruct(byte[] msgBytes, JceStruct msg)
        {
            // Reads from offset 0 into the caller's instance. On any exception it logs the error
            // and returns false. Fields assigned before the failure keep their new values.
            JceInputStream _is = new JceInputStream();
            _is.warp(msgBytes, 0);
            try
            {
                msg.ReadFrom(_is);
            }
            catch (JceDecodeException e)
            {
                TKLog.Error("BytesToJceStruct Exception:" + e.Message);
                return false;
            }
            catch (ArgumentException e)
            {
                TKLog.Error("ByteToJceStructArgumentException :" + e.Message);
                return false;
            }
            catch (Exception e)
            {
                TKLog.Error("ByteToJceStructArgumentOtherException :" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 服务端解析用，用于解析Package，带解密
        /// </summary>
        /// <param name="msgBytes"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool FromTPackageResponse(byte[] msgBytes, TPackage msg)
        {
            // Returns false only on a decode error or a null from the decrypt hook; other
            // exceptions propagate to the caller.
            JceInputStream _is = new JceInputStream();
            _is.warp(msgBytes, 0);
            try
            {
                msg.ReadFrom(_is);
                //检查是否加密
                if (msg.iFlag == (int)(int)ETPackage_Flag.FLAG_ENCRYPTED && mDecryptAction != null)
                {
                    List<List<byte>> list = msg.vecMsgData;
                    //解密
                    if (list != null && list.Count > 0)
                    {
                        // Each payload is replaced in place by its decrypted bytes. If the hook
                        // returns null partway, earlier entries stay decrypted and later ones stay
                        // as received.
                        for (int i = 0, count = list.Count; i < count; ++i)
                        {
                            byte[] _decrypted = mDecryptAction(list[i].ToArray());
                            if (_decrypted != null)
                            {
                                list[i] = new List<byte>(_decrypted);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (JceDecodeException e)
            {
                TKLog.Debug("BytesToJceStruct Exception:" + e.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将Jce转换为TPackage,用于客户端GameNetManager发送消息，并且检测是否需要加密
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static TPackage ToTPackageRequest(Int32 msgId, JceStruct msg, bool bNeedEncryped)
        {
            // Builds a package holding exactly one header and one payload, both at index 0.
            TPackage _package = new TPackage();
            // Fixed value written to iVersion; ToTransHttpRequest writes the same value into iVer.
            _package.iVersion = 40050;
            // Post-increment: this package gets the current counter value, and the shared counter
            // advances for the next request.
            _package.iSequence = m_iSequence++;
            _package.nUidType = m_uUidType;
            _package.iUin = (Int32)m_uUin;
            _package.iGameID = (Int32)m_gameId;
            _package.iFlag = bNeedEncryped ? (int)ETPackage_Flag.FLAG_ENCRYPTED : (int)ETPackage_Flag.FLAG_NONE;
            if (SetSignAction != null)
                _package.vecSig = SetSignAction();
            //填写MsgHead
            TMsgHead msgHead = new TMsgHead();
            // The id is narrowed to Int16, so it must fit that range to survive unchanged.
            msgHead.nMsgID = (Int16)msgId;
            msgHead.nMsgType = (Byte)MsgType.ClientToServer;
            _package.vecMsgHead = new List<TMsgHead>();
            _package.vecMsgHead.Add(msgHead);

            //填写data部分
            _package.vecMsgData = new List<List<byte>>();
            // If this yields null, for example when the encrypt hook returns null, the whole
            // method returns null instead of a package.
            byte[] bytes = bNeedEncryped ? JceStructToBytesSafe(msg) : JceStructToBytes(msg);
            if (bytes != null)
            {
                _package.vecMsgData.Add(new List<byte>(bytes));
                return _package;
            }
            return null;
        }

        /// <summary>
        /// 将Jce转换为TTransHttpReq,用于通过TPackage转发Http消息
        /// </summary>
        /// <param name="msgId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static TTransHttpReq ToTransHttpRequest(Int32 msgId, JceStruct msg)
        {
            // Two-level wrapping: msg is serialized into vecData of a THttpPackage, and that
            // package is then serialized into httpReq. The URL is looked up from the command id.
            MiniGameHttpProto.THttpPackage _msg = new MiniGameHttpProto.THttpPackage();
            _msg.iVer = 40050;
            _msg.stUid = new MiniGameHttpProto.TUid();
            _msg.stUid.lUin = m_uUin;
            _msg.stUid.nUidType = (Int16)m_uUidType;
            _msg.stUid.sOpenId = m_sOpenId;
            _msg.stUid.sToken = m_sAccessToken;
            _msg.nCmd = (Int16)msgId;
            _msg.nGameId = (Int16)m_gameId;
            _msg.vecData = new List<byte>(JceStructToBytes(msg));
            TTransHttpReq _transMsg = new TTransHttpReq();
            _transMsg.httpReq = new List<byte>(JceStructToBytes(_msg));
            _transMsg.strURL = HttpProtoConfig.GetSvrModuleByCmdId(msgId);

            return _transMsg;
        }

        /// <summary>
        /// 将Jce转换为HttpPackage
        /// </summary>
        public static MiniGameHttpProto.THttpPackage ToHttpRequest(Int32 msgId, JceStruct msg)
        {
            // Same envelope as ToTransHttpRequest, but returned unserialized and without assigning
            // iVer.
            MiniGameHttpProto.THttpPackage _msg = new MiniGameHttpProto.THttpPackage();
            _msg.stUid = new MiniGameHttpProto.TUid();
            _msg.stUid.lUin = m_uUin;
            _msg.stUid.nUidType = (Int16)m_uUidType;
            _msg.stUid.sOpenId = m_sOpenId;
            _msg.stUid.sToken = m_sAccessToken;
            _msg.nCmd = (Int16)msgId;
            _msg.nGameId = (Int16)m_gameId;
            _msg.vecData = new List<byte>(JceStructToBytes(msg));
            return _msg;
        }

        /// <summary>
        /// 转换Http返回包，不是用JceStruct的，需要自己解析
        /// </summary>
        /// <param name="httpContent"></param>
        /// <returns></returns>
        private static MiniGameHttpProto.THttpPackage ToHttpPackage(byte[] httpContent)
        {
            // ASCII decoding yields one character per byte, so a character index in the string is
            // also the byte offset in httpContent.
            string _strhttpContent = System.Text.Encoding.ASCII.GetString(httpContent);
            string _jceBang = string.Empty;
            // The header ends at the first blank line; if the separator is found at index 20, the
            // body is copied from byte 24.
            int _index = _strhttpContent.IndexOf("\r\n\r\n");
            if (_index > 0)
            {
                _jceBang = _strhttpContent.Substring(_index + 4);
            }

            // Returns null when there is no separator, when the separator sits at index 0, or when
            // the body after it is empty.
            if(_jceBang.Length <= 0)
            {
                return null;
            }
            byte[] _recvData = new byte[_jceBang.Length];
            Array.Copy(httpContent, _index + 4, _recvData, 0, _recvData.Length);
            MiniGameHttpProto.THttpPackage _pkg = new MiniGameHttpProto.THttpPackage();
            ProtoUtil.BytesToJceStruct(_recvData, _pkg);

            return _pkg;
        }

        public static FireMsgData TransHttpRspToFireMsgData(byte[] tPackageMsgData)
        {
            // Unwraps twice: the TPackage payload decodes to a TTransHttpRsp, and its httpRsp
            // bytes decode to a THttpPackage. That package's nCmd and vecData become the
            // FireMsgData id and buffer.
            TTransHttpRsp _httpRsp = new TTransHttpRsp();
            ProtoUtil.BytesToJceStruct(tPackageMsgData, _httpRsp);
            MiniGameHttpProto.THttpPackage _packageHttp = new MiniGameHttpProto.THttpPackage();
            ProtoUtil.BytesToJceStruct(_httpRsp.httpRsp.ToArray(), _packageHttp);
            return new FireMsgData(_packageHttp.nCmd, _packageHttp.vecData.ToArray(), FireMsgType.HTTP_PKG);
        }

		public static FireMsgData [] ToFireMsgDatas(TPackage  tPackage)
		{
            // One FireMsgData per header; vecMsgData is indexed in parallel, so it needs at least
            // as many entries as vecMsgHead.
            FireMsgData[] _fireMsgs = new FireMsgData[tPackage.vecMsgHead.Count];
			for(int i = 0 ; i < tPackage.vecMsgHead.Count ; i++)

			{
				//远方的Http消息占一个Package
				Int16 _msgId = tPackage.vecMsgHead[i].nMsgID;
				// A header with id 61 carries a wrapped HTTP response, so the result takes the
				// inner nCmd as its id. For example, headers [61, 12] give an HTTP_PKG entry, then
				// a T_PKG entry with id 12.
				if (_msgId == 61)
				{
					_fireMsgs[i] = TransHttpRspToFireMsgData(tPackage.vecMsgData[i].ToArray());
				}
				else
				{
					_fireMsgs[i] = new FireMsgData((Int16)_msgId, tPackage.vecMsgData[i].ToArray(), FireMsgType.T_PKG);
				}
			}
            return _fireMsgs;
		}
    }
}
