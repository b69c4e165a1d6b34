/*
 * Keeps the client's friend-gift state in a lazily created singleton and exchanges it with the
 * server through three request methods, whose replies arrive in the handlers registered by
 * InitEvent. Each request is deduplicated per message ID: while one is in flight, a repeat call
 * gets back the running coroutine instead of sending again. The received-gift list reply is cached
 * whole and backs the lookup getters. A separate pending-gift counter is set from that list or
 * from a count-only reply, and is lowered as gifts are claimed. Send and claim replies update this
 * state first and then fire a model event for listeners.
 */
using MiniGameClientProto;
using IxlaRio;
using FriendGiftProto;
using System.Collections.Generic;

namespace TelroNor
{
	class FriendGiftModel : BaseModel
	{
        private TUid _uid;
        private  TGetReceivedGiftListRsp _tGiftListRsp;
        /// <summary>
        /// Starts true. The send reply sets it false when the server answers -1, which
        /// retCodeToString reports as the daily limit. Within this class only the constructor sets
        /// it true.
        /// </summary>
        public bool bRemainSend;

        /// <summary>
        /// Pending gift count, written by three handlers: the list reply sets it to the number of
        /// senders, the count-only reply overwrites it with the server's number, and each
        /// successful claim subtracts one.
        /// </summary>
        private int iGiftNum;
        private FriendGiftModel()
        {
            this.bRemainSend = true;
        }

        private static FriendGiftModel m_Instance = null;

        /// <summary>
        /// Built on first access. After DestroyInstance clears the field, the next access creates a
        /// fresh model with bRemainSend true again, no cached list and a zero counter.
        /// </summary>
        public static FriendGiftModel instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new FriendGiftModel();
                }
                return m_Instance;
            }
        }


        protected override void DestroyInstance()
        {
            m_Instance = null;
        }


        public bool isHasGift()
        {
            return this.GetGiftCount() > 0;
        }

        public int GetGiftCount()
        {
            return iGiftNum;
        }

        /// <summary>
        /// Returns null until a list reply has been cached, when that reply has no description map,
        /// or when the ID is not a key in it.
        /// </summary>
        public TGiftDesc GetGiftDescByGiftID(long giftID)
        {
            if (_tGiftListRsp == null || _tGiftListRsp.mapGiftDesc == null)
            {
                return null;
            }
            if (_tGiftListRsp.mapGiftDesc.ContainsKey(giftID))
            {
                return _tGiftListRsp.mapGiftDesc[giftID];
            }
            return null;
        }
        /// <summary>
        /// Hands back the list held inside the cached reply rather than building a new one, so
        /// later calls return the same object; null before any list reply.
        /// </summary>
        public List<TSenderInfo> GetGiftSenders()
        {
            if (_tGiftListRsp == null )
            {
                return null;
            }
            return _tGiftListRsp.vecSendInfo;
        }

        public bool hasRecvGiftList()
        {
            return _tGiftListRsp != null;
        }

        /// <summary>
        /// Remaining sends for today. For example, a maximum of 10 with 3 already sent gives 7;
        /// each successful send reply raises the sent count, so the next call gives 6. Returns 0
        /// until a list reply is cached.
        /// </summary>
        public int getCanSendGiftCount()
        {
            int count = 0;
            if (hasRecvGiftList())
            {
                count = _tGiftListRsp.iMaxSendGiftNum - _tGiftListRsp.iDayAlreadySendNum;
            }
            return count;
        }

        /// <summary>
        /// Maps a send result to the text shown to the player: 0 means sent, -1 means today's
        /// sending limit is reached, and -2 means a gift already went to this player today. Any
        /// other code gives a generic failure text with the code in parentheses.
        /// </summary>
        public string retCodeToString(int ret_code)
        {
            string msg = "赠送礼物失败(" + ret_code.ToString() + ")";
            switch(ret_code)
            {
                case 0:
                    msg = "赠送成功！";
                    break;
                case -1:
                    msg = "您今天的赠送已经达到上限，明天再送吧！";
                    break;
                case -2:
                    msg = "今天已经给这个玩家赠送过礼包，明天再送吧";
                    break;
            	default:
		            break;
	        }
            return msg;
        }

        /// <summary>
        /// While a send is already in flight, a call for a different friend or gift returns the
        /// running coroutine and sends nothing.
        /// </summary>
        public QCoroutiner RequestSendGiftToFriend(TUid tUid, long giftID)
        {
            const MSGID msgId = MSGID.MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND;

            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }

            TSendGiftToFriendReq req = new TSendGiftToFriendReq();

            req.stGiftReceiverUid = tUid;
            req.iGiftID = (int)giftID;
            req.sOpenID = LoginModel.instance.openId;

            // Kept in a field so both the timeout registration and the reply handler can pass the
            // receiver's uin along with the same event.
            sendGiftUin = tUid.lUin;

            TKLog.Debug(ProtoUtil.JceStructToString(req));
            AddTimeout(msgId, ModelEvent.onTSendGiftToFriendRsp, GameError.NET_TIME_OUT,sendGiftUin);
            return SendMsg(msgId, req, true, true);
        }


        public QCoroutiner RequestGetFriendGiftList()
        {
            const MSGID msgId = MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_LIST;

            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }
            TGetReceivedGiftListReq req = new TGetReceivedGiftListReq();

            TKLog.Debug(ProtoUtil.JceStructToString(req));
            this.AddTimeout(msgId, ModelEvent.onTGetReceivedGiftListRsp, GameError.NET_TIME_OUT, null);
            return SendMsg(msgId, req, true, true);
        }

        /// <summary>
        /// Rebuilds the sender's uid from the sender profile, and copies the gift ID, package state
        /// and package global ID unchanged from senderInfo into the claim request.
        /// </summary>
        public QCoroutiner RequestGetFriendGift(TSenderInfo senderInfo)
        {
            const MSGID msgId = MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT;

            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }
            TGetFriendGiftReq req = new TGetFriendGiftReq();
            TUid uid = new TUid();
            uid.lUin = senderInfo.stSenderProfile.lUin;
            uid.sOpenId = senderInfo.stSenderProfile.sOpenID;

            req.sOpenID = LoginModel.instance.openId;
            req.stSenderUID = uid;
            req.lGiftID = senderInfo.lGiftID;
            req.iGiftPackageState = senderInfo.iGiftPackageState;
            req.sPackageGlobalID = senderInfo.sPackageGlobalID;

            TKLog.Debug(ProtoUtil.JceStructToString(req));
            this.AddTimeout(msgId, ModelEvent.onTGetFriendGiftRsp, GameError.NET_TIME_OUT, null);
            return SendMsg(msgId, req, true, true);
        }

        /// <summary>
        /// Reuses one TUid instance and refreshes its token, uin and open ID from LoginModel on
        /// every call, so a previously returned reference also sees the new values.
        /// </summary>
        private TUid GetTUID()
        {
            if (_uid == null)
            {
                _uid = new TUid();
            }

            _uid.sToken = LoginModel.instance.accessToken;
            _uid.lUin = LoginModel.instance.uin;
            _uid.sOpenId = LoginModel.instance.openId;

            return _uid;
        }

        /// <summary>
        /// 初始化区域
        /// </summary>
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            // Each message ID is bound to one handler. Dictionary.Add throws if an ID is already
            // present, including one added by the base call above.
            msgidDic.Add(MSGID.MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND, onTSendGiftToFriendRsp);
            msgidDic.Add(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_LIST, onTGetReceivedGiftListRsp);
            msgidDic.Add(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT, onTGetFriendGiftRsp);
            msgidDic.Add(MSGID.MSGID_FRIENDGIFT_GET_AND_SEND_GIFT, onTGetFriendGiftAndSendBackRsp);
            msgidDic.Add(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_FLAG, onTGetReceivedGiftNumRsp);
        }

        private long sendGiftUin = 0;
        private void onTSendGiftToFriendRsp(System.Object param1, System.Object param2)
        {
            TSendGiftToFriendRsp rsp = new TSendGiftToFriendRsp();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);

            // A -1 result turns off bRemainSend for the rest of this model's life. A success also
            // bumps the cached daily count, so getCanSendGiftCount stays current without fetching
            // the list again.
            if (rsp.iResult == -1)
            {
                bRemainSend = false;
            }

            if (rsp.iResult == 0 && hasRecvGiftList())
            {
                _tGiftListRsp.iDayAlreadySendNum++;
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.onTSendGiftToFriendRsp, rsp,sendGiftUin);
        }

        private void onTGetReceivedGiftListRsp(System.Object param1, System.Object param2)
        {
            TGetReceivedGiftListRsp rsp = new TGetReceivedGiftListRsp();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);
            
            // Replaces any earlier cached reply whole, so the getters reflect only the latest
            // list.
            _tGiftListRsp = rsp;


            if (_tGiftListRsp.vecSendInfo != null)
            {
                iGiftNum = _tGiftListRsp.vecSendInfo.Count;
            }
            else
            {
                iGiftNum = 0;
            }
        }
        private void onTGetFriendGiftRsp(System.Object param1, System.Object param2)
        {
            TGetFriendGiftRsp rsp = new TGetFriendGiftRsp();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);

            // Only a successful claim lowers the counter. The cached list is left as it was, so
            // GetGiftSenders still includes the claimed entry until the next list reply.
            if (rsp.iResult == 0)
                iGiftNum--;

            EventDispatcherManager.instance.FireEvent(ModelEvent.onTGetFriendGiftRsp, rsp, null);
        }

        private void onTGetFriendGiftAndSendBackRsp(System.Object param1, System.Object param2)
        {
            TGetFriendGiftAndSendBackRsp rsp = new  TGetFriendGiftAndSendBackRsp();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);
        }

        private void onTGetReceivedGiftNumRsp(System.Object param1, System.Object param2)
        {
            TGetReceivedGiftNumRsp rsp = new TGetReceivedGiftNumRsp();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);

            // Overwrites the counter without touching the cached list, so GetGiftCount and the
            // length of GetGiftSenders can differ until the next list reply.
            iGiftNum = rsp.iGiftNum;
        }
	}
}
