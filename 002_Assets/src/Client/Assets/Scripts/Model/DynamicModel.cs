/*
 * Keeps the list of dynamic entries for the logged-in user: a notify summary entry of iType 0 and
 * entries of iType 1 for groups, with the group id in iKey1. InitDynamicList builds the list from
 * local group notifies and stored group messages. UpdateDynamicByRes then merges a server response
 * into it. The last good response is kept in _dynamicRes and written to a per-user file, so the
 * constructor can restore it at startup. Server pushes call RequestDynamicInfo, whose reply
 * arrives in MsgIdDynamicHandle. Most public edits change both the list and the cached response,
 * save, and fire OnGetDynamic with the list.
 */
using System.Collections.Generic;
using MiniGameClientProto;
using Wup.Jce;
using System.IO;
using IxlaRio;
using GroupMsgType = TelroNor.ClientGroupMessage.GroupMessageType;
namespace TelroNor
{
    /// <summary>
    /// 动态模型
    /// </summary>
	public class DynamicModel : BaseModel
	{
        /// <summary>
        /// 动态数据文件名
        /// </summary>
        private const string DYNAMIC_FILE_NAME = "dynamicInfo.telronor";
        /// <summary>
        /// 动态模型实例
        /// </summary>
        private static DynamicModel m_Instance;
        /// <summary>
        /// Last successful server response and the content of the cache file. Its lReqTime becomes
        /// lLastTime of the next request, and public edits patch its vecDynamicList so the saved
        /// copy follows the list.
        /// </summary>
        private TMsgResponeAddrBookDynamic _dynamicRes;
        private bool hasInitWithUserGroup = false;
        /// <summary>
        /// 动态列表
        /// </summary>
        private List<TDynamicMessage> mDynamicList;
        /// <summary>
        /// Null until InitDynamicList first runs. That happens on the first cached or server
        /// response, in AddGroup, or in UpdateListWithUserGroup.
        /// </summary>
        public List<TDynamicMessage> dynamicList
        {
            get { return mDynamicList; }
        }
        /// <summary>
        /// 动态本地存储文件路径
        /// </summary>
        private string dynamicFilePath = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        private DynamicModel()
        {
            // The path uses LoginModel's uin at construction time, so a later change of uin does
            // not move the file used by this instance.
            dynamicFilePath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + DYNAMIC_FILE_NAME;
            if (File.Exists(dynamicFilePath))
            {
                this._dynamicRes = new TMsgResponeAddrBookDynamic();
                byte[] content = File.ReadAllBytes(dynamicFilePath);
                // Restores the cached response and merges it into a freshly built list, so entries
                // exist before the first server reply.
                ProtoUtil.BytesToJceStruct(content, this._dynamicRes);
                this.UpdateDynamicByRes(this._dynamicRes);
            }
        }

        /// <summary>
        /// 动态模型实例
        /// </summary>
        public static DynamicModel Instance
        {
            get
            {
                // Created lazily on first access; DestroyInstance clears the reference so the next
                // access builds a new instance with the current uin.
                if (m_Instance == null)
                {
                    m_Instance = new DynamicModel();
                }
                return m_Instance;
            }
        }
        /// <summary>
        /// 保存动态数据到磁盘
        /// </summary>
        private void SaveDynamicListToDic()
        {
            // Nothing is written until a response exists, so edits made before the first cached or
            // server response stay in memory only.
            if (this._dynamicRes != null)
            {
                // The whole response is rewritten on every save: the old file is removed, then the
                // serialized response is written.
                if (File.Exists(dynamicFilePath))
                {
                    File.Delete(dynamicFilePath);
                }
                byte[] content = ProtoUtil.JceStructToBytes(this._dynamicRes);
                File.WriteAllBytes(dynamicFilePath, content);
            }
        }
        /// <summary>
        /// 释放模型实例
        /// </summary>
        protected override void DestroyInstance()
        {
            m_Instance = null;
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        /// <param name="msgidDic"></param>
        /// <param name="cmdidDic"></param>
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            // Both handlers are added to the dictionaries the base model fills, so each message id
            // maps to exactly one method here.
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_DYBAMIC, MsgIdDynamicHandle);
            msgidDic.Add(MSGID.MSGID_ONLINEDYNAMICREMIND, MsgIdPushDyanmicUpdate);
        }
        protected void MsgIdPushDyanmicUpdate(System.Object param1, System.Object param2)
        {
            TMsgPushDynamicNeedUpdate msg = new TMsgPushDynamicNeedUpdate();
            ProtoUtil.BytesToJceStruct((byte[])param1, msg); 
            TKLog.Debug(ProtoUtil.JceStructToString(msg));
            // Push types 0 and 3 with a nonzero group id make GroupModel drop that group first.
            // Every push, of any type, then asks the server for fresh data.
            if (msg.iType == 0 || msg.iType == 3)
            {
                if (msg.iGroupId != 0)
                {
                    GroupModel.Instance.DeleteGroup(msg.iGroupId);
                }
            } 
            this.RequestDynamicInfo();
        }
        public QCoroutiner RequestDynamicInfo()
        {
            MSGID mReqMsgID = MSGID.MSGID_ADDRESSBOOK_DYBAMIC;
            // Only one request per message id is in flight. A second call while one is running
            // returns the running coroutine instead of sending again.
            if (IsQCoroutinerRuning(mReqMsgID))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_DYBAMIC is runing~!");
                return GetQCoroutiner(mReqMsgID);
            }

            TMsgRequestAddrBookDynamic msg = new TMsgRequestAddrBookDynamic();
            // The server gets the lReqTime of the last saved response, or 0 when nothing is
            // cached.
            if (this._dynamicRes != null)
            {
                msg.lLastTime = this._dynamicRes.lReqTime;
            }
            else
            {
                msg.lLastTime = 0;
            }
            TMsgTransmitMsg transmitMsg = new TMsgTransmitMsg();
            transmitMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(msg));
            // A timeout linked to OnGetDynamic is registered for this message id before the
            // message is sent.
            AddTimeout(mReqMsgID, ModelEvent.OnGetDynamic, (short)1100, null);
            return SendMsg(mReqMsgID, transmitMsg, true, true);
        }
        /// <summary>
        /// 动态处理
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        protected void MsgIdDynamicHandle(System.Object param1, System.Object param2)
        {
            TMsgResponeAddrBookDynamic msg = new TMsgResponeAddrBookDynamic();
            ProtoUtil.BytesToJceStruct((byte[])param1, msg);
            TKLog.Debug(ProtoUtil.JceStructToString(msg));
            // On a nonzero result the list and cache stay unchanged. The event still fires with
            // that result code and the current list, which is null if no list was ever built.
            if (msg.nResultID == 0)
            {
                UpdateDynamicByRes(msg);
                // The new response replaces the old cache as a whole and is written to disk.
                _dynamicRes = msg;
                SaveDynamicListToDic();
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, msg.nResultID, mDynamicList);
        }
        /// <summary>
        /// Merges a server response into mDynamicList, building the list first if needed. Entries
        /// copied in place stay separate objects, but entries inserted or appended are the
        /// response's own objects, so later edits to them also change that response.
        /// </summary>
        protected void UpdateDynamicByRes(TMsgResponeAddrBookDynamic res)
        {
            if (mDynamicList == null)
            {
                InitDynamicList();
            }
            if (res.vecDynamicList != null && res.vecDynamicList.Count > 0)
            {
                for (int i = 0; i < res.vecDynamicList.Count; i++)
                {
                    // Only the first iType 0 entry of the response is used. If the list already
                    // starts with an iType 0 entry, the fields are copied into that object;
                    // otherwise the response object itself is inserted at index 0.
                    if (res.vecDynamicList[i].iType == 0)
                    {
                        TDynamicMessage newMessage = res.vecDynamicList[i];
                        if (mDynamicList.Count > 0 && mDynamicList[0].iType == 0)
                        {
                            mDynamicList[0].lLastTime = newMessage.lLastTime;
                            mDynamicList[0].strTitle = newMessage.strTitle;
                            mDynamicList[0].strContent = newMessage.strContent;
                            mDynamicList[0].strIcon = newMessage.strIcon;
                            mDynamicList[0].iNoReadMsgNum = newMessage.iNoReadMsgNum;
                            mDynamicList[0].iKey1 = newMessage.iKey1;
                        }
                        else
                        {
                            mDynamicList.Insert(0, newMessage);
                        }
                        break;
                    }
                }
                bool hasGroupDynamic = false;
                bool hasMessageOld = false;
                for (int i = 0; i < res.vecDynamicList.Count; i++)
                {
                    // Group entries are matched by iKey1. A match gets its icon, time, content,
                    // title and unread count copied; an unknown group is appended as is and sets
                    // hasMessageOld.
                    if (res.vecDynamicList[i].iType == 1)
                    {
                        hasGroupDynamic = true;
                        TDynamicMessage message = GetGroupDynamic(res.vecDynamicList[i].iKey1);
                        if (message != null)
                        {
                            message.strIcon = res.vecDynamicList[i].strIcon;
                            message.lLastTime = res.vecDynamicList[i].lLastTime;
                            message.strContent = res.vecDynamicList[i].strContent;
                            message.strTitle = res.vecDynamicList[i].strTitle;
                            message.iNoReadMsgNum = res.vecDynamicList[i].iNoReadMsgNum;
                        }
                        else
                        {
                            hasMessageOld = true;
                            mDynamicList.Add(res.vecDynamicList[i]);
                        }
                    }
                }
                // The list is sorted only when the response held at least one group entry.
                if (hasGroupDynamic)
                {
                    //更新群消息
                    mDynamicList.Sort();
                }
                // A group the local list did not know makes UserModel fetch the user's groups
                // again.
                if (hasMessageOld)
                {
                    UserModel.instance.RequestUserGroups();
                }
            }
            else
            {
                // A null or empty vecDynamicList resets every entry's unread count. Example:
                // entries with counts 2 and 5 both become 0.
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    mDynamicList[i].iNoReadMsgNum = 0;
                }
            }
        }

        /// <summary>
        /// 更新群申请消息
        /// </summary>
        public void UpdateNotifyMessage()
        {
            // The notify entry stays only while GroupModel holds at least one notify with operate
            // 0. Once none is left, the first list entry, where InitDynamicList and
            // UpdateDynamicByRes place the notify entry, is removed.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 0)
                    {
                        bool hasNoReadMsg = false;
                        TMsgResponeAddrBookGroupNotify res = GroupModel.Instance.resGroupNotify;
                        if (res != null && res.vecGroupMsgList != null && res.vecGroupMsgList.Count > 0)
                        {
                            for (int k = 0; k < res.vecGroupMsgList.Count; k++)
                            {
                                if (res.vecGroupMsgList[k].operate == 0)
                                {
                                    hasNoReadMsg = true; break;
                                }
                            }
                        }
                        if (!hasNoReadMsg)
                        {
                            mDynamicList.RemoveAt(0);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清空未读消息数量
        /// </summary>
        public void ClearNoReadNotify()
        {
            // Zeroes every iType 0 entry in the list and the first one in the cached response. The
            // file is saved only when the cached response has such an entry.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 0)
                    {
                        mDynamicList[i].iNoReadMsgNum = 0;
                    }
                }
            }
            if (this._dynamicRes != null && this._dynamicRes.vecDynamicList != null)
            {
                for (int i = 0; i < this._dynamicRes.vecDynamicList.Count; i++)
                {
                    if (this._dynamicRes.vecDynamicList[i].iType == 0)
                    {
                        this._dynamicRes.vecDynamicList[i].iNoReadMsgNum = 0;
                        SaveDynamicListToDic();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 清除群组的未读消息
        /// </summary>
        /// <param name="groupId"></param>
        public void ClearNoReadMsgNum(int groupId)
        {
            // An entry copied in place is a separate object from its cached counterpart, so both
            // sides are zeroed. The save below happens only when the cache has an entry for this
            // group.
            TDynamicMessage dynamic = GetGroupDynamic(groupId);
            if (dynamic != null)
            {
                dynamic.iNoReadMsgNum = 0;
            }
            if (this._dynamicRes != null && this._dynamicRes.vecDynamicList != null)
            {
                for (int i = 0; i < this._dynamicRes.vecDynamicList.Count; i++)
                {
                    if (this._dynamicRes.vecDynamicList[i].iType == 1 && this._dynamicRes.vecDynamicList[i].iKey1 == groupId)
                    {
                        this._dynamicRes.vecDynamicList[i].iNoReadMsgNum = 0;
                        SaveDynamicListToDic();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 获取群动态
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private TDynamicMessage GetGroupDynamic(int groupId)
        {
            // Linear search for the iType 1 entry whose iKey1 equals groupId. Returns null when
            // the list is null or no group matches.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 1 && mDynamicList[i].iKey1 == groupId)
                    {
                        return mDynamicList[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 初始化列表
        /// </summary>
        protected void InitDynamicList()
        {
            // Builds a new list from local data only and discards the current one: an optional
            // notify entry first, then one entry per group that has stored messages.
            List<GroupData> userGroups = UserModel.instance.GetUserGroups(LoginModel.instance.uin);
            mDynamicList = new List<TDynamicMessage>();
            TMsgResponeAddrBookGroupNotify res = GroupModel.Instance.resGroupNotify;
            if (res != null && res.vecGroupMsgList != null && res.vecGroupMsgList.Count > 0)
            {   
                // The notify entry is created only when at least one notify has operate 0. Its
                // time, title and content come from the last notify in the list, which need not be
                // that one. Its unread count is left at its default.
                bool hasNoReadMsg = false;
                for (int k = 0; k < res.vecGroupMsgList.Count; k++)
                {
                    if (res.vecGroupMsgList[k].operate == 0)
                    {
                        hasNoReadMsg = true;
                        break;
                    }
                }
                if (hasNoReadMsg)
                {
                    TDynamicMessage mt = new TDynamicMessage();
                    mt.iType = 0;
                    TGroupNotify notifyMsg = res.vecGroupMsgList[res.vecGroupMsgList.Count - 1];
                    mt.lLastTime = notifyMsg.lMessageTime;
                    // The title is the applicant's nickname for an apply, the group name for an
                    // invite, and stays unset for other notify types.
                    if (notifyMsg.eGroupNotifyType == (int)EGroupNotifyType.E_GROUP_APPLY)
                    {
                        mt.strTitle = notifyMsg.sNickName;
                    }
                    else if (notifyMsg.eGroupNotifyType == (int)EGroupNotifyType.E_GROUP_INVITE)
                    {
                        mt.strTitle = notifyMsg.sGroupName;
                    }
                    mt.strContent = notifyMsg.sApplyMsg;
                    mDynamicList.Add(mt);
                }
            }
            if (userGroups != null)
            {
                List<TDynamicMessage> groupList = new List<TDynamicMessage>();
                for (int i = 0; i < userGroups.Count; i++)
                {
                    List<ClientGroupMessage> groupMsgList = GroupModel.Instance.GetGroupMessages(userGroups[i].groupId);
                    // Groups without stored messages get no entry.
                    if (groupMsgList != null && groupMsgList.Count > 0)
                    {
                        TDynamicMessage currentMsg = new TDynamicMessage();
                        currentMsg.iType = 1;
                        currentMsg.strTitle = userGroups[i].groupName;
                        currentMsg.iKey1 = userGroups[i].groupId;
                        ClientGroupMessage lastMsg = groupMsgList[groupMsgList.Count - 1];
                        if (lastMsg.type == (short)GroupMsgType.GROUPTYPE_CREATE_GAME)
                        {
                            // A create-game message shows the creator, the game name and the
                            // blinds. Example: blinds 1 and 2 end the text with （1/2）.
                            currentMsg.strContent = lastMsg.strOpenGameNickName + "新建了：" + lastMsg.sGameName + "（" + lastMsg.iSmallBlind + "/" + lastMsg.iBigBlind + "）";
                        }
                        else if (lastMsg.type == (short)GroupMsgType.GROUPTYPE_CHAT)
                        {
                            // The user's own chat messages get a fixed prefix; other messages
                            // start with the sender's nickname and a colon.
                            if (lastMsg.lSenderUin == LoginModel.instance.uin)
                            {
                                currentMsg.strContent = "我说：" + lastMsg.sMsgContent;
                            }
                            else
                            {
                                currentMsg.strContent = lastMsg.sSenderNickName + "：" + lastMsg.sMsgContent;
                            }
                        }
                        else
                        {
                            currentMsg.strContent = lastMsg.strContent;
                        }
                        currentMsg.lLastTime = lastMsg.lTime;
                        groupList.Add(currentMsg);
                    }
                }
                // Groups are sorted among themselves and then appended after the notify entry, so
                // the notify entry keeps index 0 here.
                groupList.Sort();
                mDynamicList.AddRange(groupList);
            }
        }
        public void UpdateListWithUserGroup()
        {
            // Rebuilds from local data, then replays the cached response so server unread counts
            // and server-only groups come back. Listeners always get result 0.
            InitDynamicList();
            if (_dynamicRes != null)
            {
                UpdateDynamicByRes(_dynamicRes);
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
        }
        /// <summary>
        /// 删除动态
        /// </summary>
        /// <param name="message"></param>
        public void DeleteDynamic(TDynamicMessage message)
        {
            // A notify entry is removed by type: the first iType 0 entry goes from the list and
            // from the cached response.
            if (message.iType == 0)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == message.iType)
                    {
                        mDynamicList.RemoveAt(i);
                        break;
                    }
                }
                if (_dynamicRes != null && _dynamicRes.vecDynamicList != null)
                {
                    for (int i = 0; i < _dynamicRes.vecDynamicList.Count; i++)
                    {
                        if (_dynamicRes.vecDynamicList[i].iType == message.iType)
                        {
                            _dynamicRes.vecDynamicList.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            else if (message.iType == 1)
            {
                // Group entries are removed by iKey1, first match in each collection. The group's
                // stored messages are then deleted through GroupModel.
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iKey1 == message.iKey1)
                    {
                        mDynamicList.RemoveAt(i);
                        break;
                    }
                }
                if (_dynamicRes != null && _dynamicRes.vecDynamicList != null)
                {
                    for (int i = 0; i < _dynamicRes.vecDynamicList.Count; i++)
                    {
                        if (_dynamicRes.vecDynamicList[i].iKey1 == message.iKey1)
                        {
                            _dynamicRes.vecDynamicList.RemoveAt(i);
                            break;
                        }
                    }
                }
                GroupModel.Instance.DeleteGroupMessage(message.iKey1);
            }
            // Saving and the event happen for every message type, including types that removed
            // nothing.
            SaveDynamicListToDic();
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
        }
        /// <summary>
        /// 删除群
        /// </summary>
        /// <param name="groupId"></param>
        public void DeleteGroup(int groupId)
        {
            // Removes the first iType 1 entry for groupId from the list and the cache. It saves
            // only when a cache exists, but fires the event in every case.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 1 && mDynamicList[i].iKey1 == groupId)
                    {
                        mDynamicList.RemoveAt(i);
                        break;
                    }
                }
            }
            if (_dynamicRes != null && _dynamicRes.vecDynamicList != null)
            {
                for (int i = 0; i < _dynamicRes.vecDynamicList.Count; i++)
                {
                    if (_dynamicRes.vecDynamicList[i].iType == 1 && _dynamicRes.vecDynamicList[i].iKey1 == groupId)
                    {
                        _dynamicRes.vecDynamicList.RemoveAt(i);
                        break;
                    }
                }
                SaveDynamicListToDic();
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
        }
        public void AddGroup(TGroupProfile groupProfile)
        {
            if (mDynamicList == null)
            {
                InitDynamicList();
            }
            for (int i = 0; i < mDynamicList.Count; i++)
            {
                // Adding a group that already has an entry does nothing and fires no event.
                if (mDynamicList[i].iType == 1 && mDynamicList[i].iKey1 == groupProfile.iGroupID)
                {//如果存在，就return
                    return;
                }
            }
            TDynamicMessage message = new TDynamicMessage();
            message.iType = 1;
            message.strTitle = groupProfile.sGroupName;
            message.iKey1 = groupProfile.iGroupID;
            message.lLastTime = TKUtils.GetTimestamp(TKUtils.NowDate()) / 1000;
            // The content is the user's own nickname followed by a created-the-group text.
            message.strContent = UserModel.instance.GetMyUserData().nickName + "创建了群";
            // The same object goes into the cached response and the list, so later edits to the
            // list entry also reach the saved data.
            if (_dynamicRes != null && _dynamicRes.vecDynamicList != null)
            {
                _dynamicRes.vecDynamicList.Add(message);
                SaveDynamicListToDic();
            }

            // The new entry is inserted before the first group entry, so it heads the group
            // section behind any notify entry; with no groups it is appended. Example: [notify, A,
            // B] becomes [notify, new, A, B].
            for (int i = 0; i < mDynamicList.Count; i++)
            {
                if (mDynamicList[i].iType == 1)
                {
                    mDynamicList.Insert(i, message);
                    EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
                    return;
                }
            }
            mDynamicList.Add(message);
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
        }
        public void ClearGroupNotify()
        {
            // Only the first notify entry in memory is zeroed. Unlike ClearNoReadNotify, the
            // cached response and the file are left as they are.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 0)
                    {
                        mDynamicList[i].iNoReadMsgNum = 0;
                        break;
                    }
                }
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
        }

        /// <summary>
        /// 获取消息数量
        /// </summary>
        /// <returns></returns>
        public int GetNoReadCount()
        {
            // Sums iNoReadMsgNum over all entries and returns 0 when no list exists. Example: a
            // notify entry with 2 and groups with 3 and 0 give 5.
            int count = 0;
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    count += mDynamicList[i].iNoReadMsgNum;
                }
            }
            return count;
        }
        /// <summary>
        /// 更新动态中的群消息
        /// </summary>
        /// <param name="groupId"></param>
        public void UpdateGroupMessageInDynamic(int groupId, bool isDelete = false)
        {
            // Refreshes one group entry from GroupModel's stored messages. Its unread count goes
            // to 0 and, when messages exist, its content and time follow the last message. Unlike
            // InitDynamicList, system messages use their strContent and other types keep the old
            // content. Nothing fires when the group has no entry.
            if (mDynamicList != null)
            {
                for (int i = 0; i < mDynamicList.Count; i++)
                {
                    if (mDynamicList[i].iType == 1 && mDynamicList[i].iKey1 == groupId)
                    {
                        mDynamicList[i].iNoReadMsgNum = 0;
                        List<ClientGroupMessage> list = GroupModel.Instance.GetGroupMessages(groupId);
                        if (list != null && list.Count > 0)
                        {
                            ClientGroupMessage lastMsg = list[list.Count - 1];
                            if (lastMsg.type == (short)GroupMsgType.GROUPTYPE_CREATE_GAME)
                            {
                                mDynamicList[i].strContent = lastMsg.strOpenGameNickName + "新建了：" + lastMsg.sGameName + "（" + lastMsg.iSmallBlind + "/" + lastMsg.iBigBlind + "）";
                            }
                            else if (lastMsg.type == (short)GroupMsgType.GROUPTYPE_SYS)
                            {
                                mDynamicList[i].strContent = lastMsg.strContent;
                            }
                            else if (lastMsg.type == (short)GroupMsgType.GROUPTYPE_CHAT)
                            {
                                if (lastMsg.lSenderUin == LoginModel.instance.uin)
                                {
                                    mDynamicList[i].strContent = "我说：" + lastMsg.sMsgContent;
                                }
                                else
                                {
                                    mDynamicList[i].strContent = lastMsg.sSenderNickName + "：" + lastMsg.sMsgContent;
                                }
                            }
                            mDynamicList[i].lLastTime = lastMsg.lTime;
                        }
                        // The list is sorted again after the time may have changed, then the event
                        // fires so listeners get the new order.
                        mDynamicList.Sort();
                        EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetDynamic, (short)0, mDynamicList);
                        break;
                    }
                }
            }
        }
	}
}
