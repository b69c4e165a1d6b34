/*
 * Caches the player's friend list in pages of 200 keyed by page index, together with the
 * online-state list, new-friend pages and gift descriptions, and mirrors the paged list to a
 * per-uin file. Each request method sends one message, or returns the running coroutine if that
 * message is already in flight. Replies land in handlers registered in InitEvent, which parse the
 * bytes, update the caches and fire a model event. Every successful friend-list reply merges all
 * cached pages in page order and saves them; GetFriendDataFromFile reverses this by splitting the
 * saved list back into pages. Add, agree and search replies are mostly passed straight to
 * listeners.
 */
using System;
using System.Collections.Generic;
using MiniGameClientProto;
using FriendsTopProto;
using IxlaRio;

namespace TelroNor
{
    internal class FriendModel : BaseModel
    {
        /// <summary>
        /// File name appended to the per-uin data directory to form frienddatapath.
        /// </summary>
        private const string FRIENDDAT = "frienddat.bluff";

        private static FriendModel _instance;
        private const int _pageSize = 200;
        private string frienddatapath;
        private long friendTimeStamp;
        private long onlineTimeStamp;
        private int _number;
        private TGetRichFriendListResp _richFriendListResp;
        /// <summary>
        /// Page index mapped to that page's friends. The index is the reply's begin index divided
        /// by the page size, so each page holds at most 200 entries.
        /// </summary>
        Dictionary<int, List<TFriendRichInfo>> friendDic = new Dictionary<int, List<TFriendRichInfo>>();
        /// <summary>
        /// Only key 0 is ever written, by the online-state reply.
        /// </summary>
        Dictionary<int, List<TFriendStateInfo>> onlineDic = new Dictionary<int, List<TFriendStateInfo>>();
        Dictionary<int, List<TFriendRichInfo>> newFriendDic = new Dictionary<int, List<TFriendRichInfo>>();
        /// <summary>
        /// Replaced only by a successful friend-list reply that carries a non-empty gift list;
        /// GetGiftSimpleDescByGiftID searches it.
        /// </summary>
        List<TGiftSimpleDesc> giftList = new List<TGiftSimpleDesc>();

        bool _hasData = false;

        /// <summary>
        /// The path is fixed at construction from the uin LoginModel holds at that moment. A later
        /// uin change keeps the old path until DestroyInstance lets a new model be built.
        /// </summary>
        private FriendModel()
        {
            frienddatapath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + FRIENDDAT;
        }

        /// <summary>
        /// Lazily creates the single model on first access and reuses it until DestroyInstance
        /// clears the field.
        /// </summary>
        public static FriendModel instance
        {
            get
            {
                FriendModel result = FriendModel._instance;
                if (result == null)
                {
                    result = new FriendModel();
                }
                FriendModel._instance = result;
                return result; ;
            }
        }

        protected override void DestroyInstance()
        {
            FriendModel._instance = null;
        }

        public bool hasData
        {
            get { return _hasData; }
            set { _hasData = value; }
        }

        public int pageSize
        {
            get
            {
                return _pageSize;
            }
        }

        public int number
        {
            get { return _number; }
        }


        /// <summary>
        /// 好友列表按页请求
        /// </summary>
        public QCoroutiner RequestFriendList(int page = 0)
        {

            // Page p asks for up to 200 entries starting at p*200. For example, page 2 starts at
            // index 400, and the reply handler divides 400 by 200 to store the result back under
            // page 2.
            MSGID msgId = MSGID.MSGID_FRIENDSTOP_GET_RICH_FRIENDLIST;

            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }

            TGetRichFriendListReq req = new TGetRichFriendListReq();
            req.iBeginIdx = page * _pageSize;
            req.iCount = pageSize;
            req.sOpenId = LoginModel.instance.openId;
            req.sToken = LoginModel.instance.accessToken;
            AddTimeout(msgId, ModelEvent.OnFriendList, (short)1100, page);

            return SendMsg(msgId, req, true, true);
        }

        /// <summary>
        /// Null when the page was never fetched or when every reply for it was empty, since empty
        /// replies are not stored.
        /// </summary>
        public List<TFriendRichInfo> GetFriendList(int page = 0)
        {
            if (friendDic.ContainsKey(page))
            {
                return friendDic[page];
            }
            return null;
        }

        public List<TFriendRichInfo> GetNewFriendList(int page = 0)
        {
            if (newFriendDic.ContainsKey(page))
            {
                return newFriendDic[page];
            }
            return null;
        }

        /// <summary>
        /// Checks only page 0, so a friend held on a later page is reported as absent;
        /// GetRichInfoByUin searches every page.
        /// </summary>
        public bool hasFriend(long friendUin)
        {
            List<TFriendRichInfo> list = GetFriendList();
            if ((object)list == null || list.Count == 0)
            {
                return false;

            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].stProfile.lUin == friendUin)
                    return true;
            }

            return false;
        }


        /// <summary>
        /// 请求好友在线状态列表
        /// </summary>
        public QCoroutiner RequestFriendOnlineList()
        {
            MSGID msgId = MSGID.MSGID_FRIENDSTOP_GET_FRIEND_ONLINE_STATE_LIST;
            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }

            TGetRichFriendListReq req = new TGetRichFriendListReq();
            req.iBeginIdx = 0;
            req.iCount = 255;
            req.sOpenId = LoginModel.instance.openId;
            req.sToken = LoginModel.instance.accessToken;

            AddTimeout(msgId, ModelEvent.OnFriendOnlineList, 0, null);

            return SendMsg(msgId, req, true, true);
        }


        /// <summary>
        /// Returns the last non-empty online list. An empty or failed reply leaves the previous
        /// list in place.
        /// </summary>
        public List<TFriendStateInfo> GetOnlineList()
        {
            if (onlineDic.ContainsKey(0))
            {
                return onlineDic[0];
            }
            return null;
        }


        /// <summary>
        /// Linear scan of the gift descriptions that returns the first match, or null if the ID is
        /// absent.
        /// </summary>
        public TGiftSimpleDesc GetGiftSimpleDescByGiftID(long giftID)
        {
            foreach (TGiftSimpleDesc gift in giftList)
            {
                if (gift.lGiftID == giftID)
                {
                    return gift;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches every cached page and returns the first profile with that uin. Dictionary
        /// enumeration order decides which page is searched first.
        /// </summary>
        public TFriendRichInfo GetRichInfoByUin(long uin)
        {
            foreach (KeyValuePair<int, List<TFriendRichInfo>> item in friendDic)
            {
                foreach (TFriendRichInfo info in item.Value)
                {
                    if (info.stProfile.lUin == uin)
                        return info;
                }
            }
            return null;
        }

        /// <summary>
        /// 事件初始化
        /// </summary>
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            msgidDic.Add(MSGID.MSGID_FRIENDSTOP_GET_FRIEND_ONLINE_STATE_LIST, OnResponseFriendOnlineStateList);
            msgidDic.Add(MSGID.MSGID_FRIENDSTOP_GET_RICH_FRIENDLIST, OnResponseRichFriendlist);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_FINDFRIENDANDGROUP, OnFindFriendGroup);
            msgidDic.Add(MSGID.MSGID_FRIENDSTOP_ADDFRIENDTOLIST, OnAddFriendToList);
            msgidDic.Add(MSGID.MSGID_FRIENDSTOP_AGREEADDFRIENDTOLIST, OnAgreeAddFriend);
            msgidDic.Add(MSGID.MSGID_FRIENDSTOP_GET_RICH_NEWFRIENDLIST, OnNewFriendList);
        }

        public QCoroutiner RequestNewFriendList(int page = 0)
        {

            MSGID msgId = MSGID.MSGID_FRIENDSTOP_GET_RICH_NEWFRIENDLIST;

            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_FRIENDSTOP_GET_RICH_NEWFRIENDLIST is runing~!");
                return GetQCoroutiner(msgId);
            }

            TGetRichNewFriendListReq req = new TGetRichNewFriendListReq();
            req.iBeginIdx = page * _pageSize;
            req.iCount = pageSize;
            req.sOpenId = LoginModel.instance.openId;
            req.sToken = LoginModel.instance.accessToken;
            AddTimeout(msgId, ModelEvent.OnNewFriendList, (short)1100, null);
            return SendMsg(msgId, req, true, true);
        }

        protected void OnNewFriendList(System.Object param1, System.Object param2)
        {
            TGetRichNewFriendListResp resp = new TGetRichNewFriendListResp();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);
            TKLog.Debug(ProtoUtil.JceStructToString(resp));

            // Same page derivation as the friend list: a begin index of 200 maps to page 1.
            int page = resp.iBeginIdx / _pageSize;

            // A failed or empty reply stores nothing and keeps the old page, but listeners are
            // still sent the reply's list, which may be null.
            if (resp.eResult == 0 && resp.vecFriendList != null && resp.vecFriendList.Count > 0)
            {
                newFriendDic[page] = resp.vecFriendList;
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnNewFriendList, (short)resp.eResult, resp.vecFriendList);
        }

        public QCoroutiner RequestAgreeAddFriend(long friendUin, int agreeType)
        {
            MSGID msgId = MSGID.MSGID_FRIENDSTOP_AGREEADDFRIENDTOLIST;

            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_FRIENDSTOP_AGREEADDFRIENDTOLIST is runing~!");
                return GetQCoroutiner(msgId);
            }
            TMsgRequestAddrBookAgreeAddFriendToList req = new TMsgRequestAddrBookAgreeAddFriendToList();
            req.iType = agreeType;
            req.lUin = friendUin;
            AddTimeout(msgId, ModelEvent.OnAgreeAddFriend, (short)1100, null);
            return SendMsg(msgId, req, true, true);
        }

        protected void OnAgreeAddFriend(System.Object param1, System.Object param2)
        {
            TMsgResponseAddrBookAgreeAddFriendToList resp = new TMsgResponseAddrBookAgreeAddFriendToList();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);
            TKLog.Debug(ProtoUtil.JceStructToString(resp));
            //新增的好友加在按页好友列表的第一个Key里
            if (friendDic.ContainsKey(0) && friendDic[0] != null)
            {
                friendDic[0].Add(resp.stFriendProfile);
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAgreeAddFriend, resp.nResult, resp);
        }

        /// <summary>
        /// 请求添加好友
        /// </summary>
        public QCoroutiner RequestAddFriendToList(long friendUin)
        {
            MSGID msgId = MSGID.MSGID_FRIENDSTOP_ADDFRIENDTOLIST;

            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_FRIENDSTOP_ADDFRIENDTOLIST is runing~!");
                return GetQCoroutiner(msgId);
            }
            TMsgRequestAddrBookAddFriendToList req = new TMsgRequestAddrBookAddFriendToList();
            req.lUin = friendUin;
            AddTimeout(msgId, ModelEvent.OnAddFriendToList, (short)1100, null);
            return SendMsg(msgId, req, true, true);
        }

        protected void OnAddFriendToList(System.Object param1, System.Object param2)
        {
            TMsgResponseAddrBookAddFriendToList resp = new TMsgResponseAddrBookAddFriendToList();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);
            TKLog.Debug(ProtoUtil.JceStructToString(resp));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAddFriendToList, resp.nResult, resp);
        }

        /// <summary>
        /// 搜索好友群
        /// </summary>
        public QCoroutiner RequestFindFriendAndGroup(String key)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_FINDFRIENDANDGROUP;

            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_FINDFRIENDANDGROUP is runing~!");
                return GetQCoroutiner(msgId);
            }
            TMsgRequestAddrBookFindFriendAndGroup req = new TMsgRequestAddrBookFindFriendAndGroup();
            req.strFindId = key;
            // The search request is serialized and carried as raw bytes inside a transmit message,
            // and that wrapper is what gets sent under the search message ID.
            TMsgTransmitMsg reqMsg = new TMsgTransmitMsg();
            reqMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnFindFriendAndGroup, (short)1100, null);
            return SendMsg(msgId, reqMsg, true, true);
        }

        protected void OnFindFriendGroup(System.Object param1, System.Object param2)
        {
            TMsgResponseAddrBookFindFriendAndGroup resp = new TMsgResponseAddrBookFindFriendAndGroup();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);
            TKLog.Debug(ProtoUtil.JceStructToString(resp));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnFindFriendAndGroup, resp.nResult, resp.stFindFriendAndGroup);
        }
        /// <summary>
        /// 好友列表请求响应
        /// </summary>
        private void OnResponseRichFriendlist(System.Object param1, System.Object param2)
        {
            int page = 0;
            TGetRichFriendListResp resp = new TGetRichFriendListResp();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);
            TKLog.Debug(ProtoUtil.JceStructToString(resp));
            // Page index is recovered from the echoed begin index, e.g. 400 / 200 = 2, so a reply
            // is filed under the page that was requested.
            page = resp.iBeginIdx / _pageSize;
            if (resp.eResult == 0)
            {
                if (resp.vecFriendList != null && resp.vecFriendList.Count > 0)
                {
                    friendDic[page] = resp.vecFriendList;
                }
                if (resp.vecGiftDesc != null && resp.vecGiftDesc.Count > 0)
                {
                    giftList = resp.vecGiftDesc;
                }
                // The server's total friend count, which can exceed the number of entries cached
                // so far.
                _number = resp.iTotalFriendsNum;
                // Saving after each successful page keeps the file equal to all the pages cached
                // up to now.
                SaveFriendDataToFile(resp);
            }

            // Fired on failure too, with the result code and page, so a listener can tell which
            // page request has finished.
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnFriendList, (short)resp.eResult, page);
        }
        /// <summary>
        /// 在线好友列表请求响应
        /// </summary>
        private void OnResponseFriendOnlineStateList(System.Object param1, System.Object param2)
        {
            // Online state is held as a single list, so the page is always 0.
            int page = 0;
            TGetFriendStateListResp resp = new TGetFriendStateListResp();
            ProtoUtil.BytesToJceStruct((byte[])param1, resp);

            if (resp.eResult == 0)
            {
                if (resp.vecFriendStateList != null && resp.vecFriendStateList.Count > 0)
                {
                    onlineDic[page] = resp.vecFriendStateList;
                }
            }
            // Fired on success and failure alike, with page 0 and no result code.
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnFriendOnlineList, page, null);
        }

        /// <summary>
        /// Reuses one response object as the file image. Its friend list is cleared and refilled
        /// from the cached pages in ascending key order, while the gift descriptions and total come
        /// from the reply just received. For example, with pages 0 and 2 cached, the file holds
        /// page 0's entries followed directly by page 2's, with nothing marking the missing page 1.
        /// </summary>
        private void SaveFriendDataToFile(TGetRichFriendListResp rsp)
        {
            if (_richFriendListResp == null)
            {
                _richFriendListResp = new TGetRichFriendListResp();
            }
            if (_richFriendListResp.vecFriendList != null)
            {
                _richFriendListResp.vecFriendList.Clear();
            }
            else
            {
                _richFriendListResp.vecFriendList = new List<TFriendRichInfo>();
            }

            _richFriendListResp.vecGiftDesc = rsp.vecGiftDesc;
            _richFriendListResp.iTotalFriendsNum = rsp.iTotalFriendsNum;

            foreach (int i in new SortedSet<int>(friendDic.Keys))
            {
                _richFriendListResp.vecFriendList.AddRange(friendDic[i]);
            }
            TKUtils.SaveJceStructToFile(_richFriendListResp, frienddatapath);
        }

        /// <summary>
        /// Loads the saved list and splits it back into pages. With 450 saved entries, pageCount is
        /// 2, and pages 0, 1 and 2 receive entries 0-199, 200-399 and 400-449. With exactly 400
        /// entries the loop still creates page 2, which stays empty. Returns false when loading
        /// fails or the saved list is empty, and in that case friendDic is not changed.
        /// </summary>
        public bool GetFriendDataFromFile()
        {
            if (_richFriendListResp == null)
            {
                _richFriendListResp = new TGetRichFriendListResp();
            }

            if (!TKUtils.LoadJceStructFromFile(_richFriendListResp, frienddatapath))
            {
                return false;
            }

            if (_richFriendListResp.vecFriendList == null || _richFriendListResp.vecFriendList.Count == 0)
            {
                return false;
            }
            int length = _richFriendListResp.vecFriendList.Count;
            int pageCount = length / _pageSize;
            for (int i = 0; i <= pageCount; i++)
            {
                friendDic[i] = new List<TFriendRichInfo>();

                // The upper bound is the smaller of the next page's start and the list length, so
                // the last page stops at the final entry.
                for (int j = i * _pageSize; j < ((i + 1) * _pageSize < length ? (i + 1) * _pageSize : length); j++)
                {
                    friendDic[i].Add(_richFriendListResp.vecFriendList[j]);
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Holds a friend's rich info together with a check flag; the class has no behavior of its own.
    /// </summary>
    public class FriendTmpDataAddToGroup
    {
        public bool check;
        public TFriendRichInfo friendRichInfo;
    }
}
