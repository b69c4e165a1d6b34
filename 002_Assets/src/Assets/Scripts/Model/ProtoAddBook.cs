/*
 * Keeps the client's view of address-book groups and exchanges group requests and replies with the
 * server. Each Request method builds a Jce request, serializes it into a TMsgTransmitMsg,
 * registers a timeout and sends it; if a request with the same message id is still running, the
 * running coroutiner is returned instead. Replies arrive through the handlers registered in
 * InitEvent, which decode the bytes, update the cached GroupData, message files, notification list
 * or board list, and then fire a ModelEvent carrying the result code. Handlers find out which
 * group or member a reply is about through fields stored when the request was sent, so they see
 * only the most recent request's values. Group messages, notifications and the board list are kept
 * as Jce files under a per-user directory, with message fetch times also kept in memory and
 * PlayerPrefs.
 */
using System.Collections.Generic;
using TelroNor;
using IxlaRio;
using System;
using System.IO;
using MiniGameClientProto;
using Wup.Jce;
using UnityEngine;


namespace TelroNor
{
    /// <summary>
    /// Singleton reached through Instance; the private constructor reads LoginModel.instance.uin,
    /// so the model should first be touched after that uin is set, or its files land under another
    /// user's directory.
    /// </summary>
    public class GroupModel : BaseModel
    {
        /// <summary>
        /// PlayerPrefs key prefix; the group id is appended, so group 42 uses the key
        /// "groupMessageRequestTime42".
        /// </summary>
        private const string GROUP_MESSAGE_REQUEST_TIME = "groupMessageRequestTime";
        /// <summary>
        /// Directory name appended to the per-user data path; it holds one
        /// "&lt;groupId&gt;.message" file per group, the notification file and the board file.
        /// </summary>
        private const string GROUP_MESSAGE_PATH = "groupMessagePathV4";
        /// <summary>
        /// PlayerPrefs key read only when no notification file exists yet, to seed the request
        /// time.
        /// </summary>
        private const string GROUP_NOTIFY_REQUEST_TIME = "groupNotifyRequestTime";
        private const string ALL_BOARD_FILE_PATH = "allBoardGroup.telronor";
        /// <summary>
        /// Built once in the constructor; the message-file methods rebuild the same path on each
        /// call instead of reading this field.
        /// </summary>
        private string groupMessageDiretoryPath;
        private string groupNotifyFilePath;

        /// <summary>
        /// In-memory GroupData by group id; entries are added only through GetGroupData with create
        /// set, and the dictionary is set to null by DestroyInstance.
        /// </summary>
        private Dictionary<int, GroupData> groups = new Dictionary<int, GroupData>();
        /// <summary>
        /// Last lReqTime per group from successful message replies; RequestGroupMessage checks this
        /// before falling back to PlayerPrefs.
        /// </summary>
        private Dictionary<int, long> groupMessageReqTime = new Dictionary<int, long>();
        private static GroupModel m_groupModellInstance;

        /// <summary>
        /// Message files loaded from disk or built from replies; every lookup takes the first entry
        /// whose groupId matches.
        /// </summary>
        private List<ClientGroupMessageFile> groupMessage = new List<ClientGroupMessageFile>();
        /// <summary>
        /// Loaded lazily by resGroupNotify; SaveGroupNotifyToDic serializes this field directly, so
        /// it must have been loaded first.
        /// </summary>
        private TMsgResponeAddrBookGroupNotify m_resGroupNotify;

        /// <summary>
        /// Written by both RequestDelGroup and RequestRetreatGroup and read by both of their
        /// handlers, so whichever was sent last decides which group is removed.
        /// </summary>
        private int exitGroupId;
        /// <summary>
        /// Paired with requestDelGroupId so MsgIdDelGroupMemberHandle knows which member to drop
        /// from which group.
        /// </summary>
        private long requestDelUin;
        private int requestDelGroupId;
        /// <summary>
        /// Kept whole so the position handler can apply the requested position to the requested
        /// member.
        /// </summary>
        private TMsgRequestAddrBookSetGroupPosition reqSetGroupPosition;

        /// <summary>
        /// Creates the message directory up front so later file writes under it have a parent.
        /// </summary>
        private GroupModel()
        {
            groupMessageDiretoryPath = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH;
            groupNotifyFilePath = groupMessageDiretoryPath + "/groupNotify.message";
            if (!Directory.Exists(groupMessageDiretoryPath))
            {
                Directory.CreateDirectory(groupMessageDiretoryPath);
            }
            // Board file sits in the same per-user directory, e.g.
            // ".../groupMessagePathV4/allBoardGroup.telronor".
            allBoardFilePath = groupMessageDiretoryPath + "/" + ALL_BOARD_FILE_PATH;
        }

        public int currShowGroupId { get; set; }

        /// <summary>
        /// Passes create as true, so reading this never yields null and adds an empty GroupData for
        /// an id not cached yet.
        /// </summary>
        public GroupData currShowGroupData { get { return GetGroupData(currShowGroupId, true); } }
        /// <summary>
        /// Lazy singleton; because DestroyInstance clears the static field, the next access builds
        /// a fresh model with paths for the uin current at that time.
        /// </summary>
        public static GroupModel Instance
        {
            get
            {
                if (m_groupModellInstance == null)
                {
                    m_groupModellInstance = new GroupModel();
                }
                return m_groupModellInstance;
            }
        }
        /// <summary>
        /// First access loads the saved notification struct from disk; without a file it starts
        /// with an empty list, result 0 and a request time taken from PlayerPrefs.
        /// </summary>
        public TMsgResponeAddrBookGroupNotify resGroupNotify
        {
            get
            {
                if (m_resGroupNotify == null)
                {
                    m_resGroupNotify = new TMsgResponeAddrBookGroupNotify();
                    if (File.Exists(groupNotifyFilePath))
                    {
                        var recvData = File.ReadAllBytes(groupNotifyFilePath);
                        ProtoUtil.BytesToJceStruct(recvData, m_resGroupNotify);
                    }
                    else
                    {
                        m_resGroupNotify.vecGroupMsgList = new List<TGroupNotify>();
                        m_resGroupNotify.nResultID = 0;
                        // A missing key yields an empty string here, which leaves lReqTime at its
                        // default.
                        if (!PlayerPrefs.GetString(GROUP_NOTIFY_REQUEST_TIME).Equals(string.Empty))
                        {
                            long serverTime = 0;
                            // If the stored text is not a number, TryParse leaves serverTime at 0,
                            // so the next notify request asks from time 0.
                            long.TryParse(PlayerPrefs.GetString(GROUP_NOTIFY_REQUEST_TIME), out serverTime);
                            m_resGroupNotify.lReqTime = serverTime;
                        }
                    }
                }
                return m_resGroupNotify;
            }
        }

        /// <summary>
        /// Removes a group from every store the client keeps: the user's group data, the cache
        /// here, the message list and file, and DynamicModel; handlers call it both on a successful
        /// leave or disband and on result 1023.
        /// </summary>
        public void DeleteGroup(int groupId)
        {
            UserModel.instance.DeleteGroupDataToUserData(groupId, LoginModel.instance.uin);
            groups.Remove(groupId);
            DeleteGroupMessageInDic(groupId);
            DynamicModel.Instance.DeleteGroup(groupId);
        }

        /// <summary>
        /// Releases each GroupData through Destory before clearing the cache; clearing
        /// m_groupModellInstance makes Instance build a new model on next use.
        /// </summary>
        protected override void DestroyInstance()
        {
            if (groups != null)
            {
                foreach (KeyValuePair<int, GroupData> kvp in groups)
                {
                    kvp.Value.Destory();
                }
                groups.Clear();
                groups = null;
            }
            if (m_resGroupNotify != null)
            {
                m_resGroupNotify.vecGroupMsgList.Clear();
            }
            m_resGroupNotify = null;
            m_groupModellInstance = null;
        }

        /// <summary>
        /// Returns the cached message list for a group, or reads "&lt;groupId&gt;.message" from
        /// disk, caches it and returns its list; returns null when neither exists, so callers must
        /// handle null.
        /// </summary>
        public List<ClientGroupMessage> GetGroupMessages(int groupId)
        {

            for (int index = 0; index < groupMessage.Count; index++)
            {
                if (groupMessage[index].groupId == groupId)
                {
                    return groupMessage[index].vecGroupMessage;
                }
            }

            // The directory is created even on this read path, so a missing directory is simply
            // treated as having no file.
            if (!Directory.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH))
            {
                Directory.CreateDirectory(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH);
            }

            if (File.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + groupId.ToString() + ".message"))
            {
                var recvData = File.ReadAllBytes(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + groupId.ToString() + ".message");
                ClientGroupMessageFile clientMessage = new ClientGroupMessageFile();
                ProtoUtil.BytesToJceStruct(recvData, clientMessage);
                // Caching the loaded file means later calls for the same group return the same
                // list object without touching disk.
                groupMessage.Add(clientMessage);
                return clientMessage.vecGroupMessage;
            }
            return null;
        }

        /// <summary>
        /// Does the same steps as DeleteGroupMessageInDic: drops the first cached file for the
        /// group, then deletes its file on disk if present.
        /// </summary>
        public void DeleteGroupMessage(int groupId)
        {
            for (int index = 0; index < groupMessage.Count; index++)
            {
                if (groupMessage[index].groupId == groupId)
                {
                    groupMessage.RemoveAt(index);
                    break;
                }
            }
            if (!Directory.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH))
            {
                Directory.CreateDirectory(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH);
            }
            if (File.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + groupId.ToString() + ".message"))
            {
                File.Delete(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + groupId.ToString() + ".message");
            }
        }

        /// <summary>
        /// Returns the cached group; with create set, a missing id gets a new GroupData that is
        /// cached and returned, otherwise null.
        /// </summary>
        public GroupData GetGroupData(int groupId, bool create = false)
        {
            if (groups.ContainsKey(groupId))
            {
                return groups[groupId];
            }
            else if (create)
            {
                GroupData data = new GroupData(groupId);
                // The id goes into both the constructor and the field.
                data.groupId = groupId;
                groups.Add(groupId, data);
                return data;
            }
            return null;
        }

        /// <summary>
        /// Maps each server message id to its handler; Dictionary.Add throws on a duplicate key, so
        /// each MSGID can be registered only once across base.InitEvent and this method.
        /// </summary>
        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_CREATEGROUP, OnCreateGroupHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP, MsgIdAddFriendsToGroupHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_NOTIFY, MsgIdGroupNotifyHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP, MsgIdAgreeJoinGroup);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN, MsgIdGroupApplyJoinHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN, MsgIdGroupAgreeJoinHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GETGROUPINFO, MsgIdGetGroupInfoHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_SETPOSITION, MsgIdGroupSetPosHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP, MsgIdDelGroupMemberHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_FRIENDRETREATGROUP, MsgIdRetreatGroupHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_MASTER_DEL_GROUP, MsgIdMasterDelGroupHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE, MsgIdGroupGetMessageHandle);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_BOARD, MsgIdGroupGetBoardHandle);
            msgidDic.Add(MSGID.MSGID_GROUP_ALLBOARDMSG, MsgIdAllBoardHandler);
            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_MODIFYGROUPINFO, MsgIdModifyGroupHandle);

            msgidDic.Add(MSGID.MSGID_ADDRESSBOOK_CHAT, MsgIdChatHandle);
            msgidDic.Add(MSGID.MSGID_SENDONLINEGROUPREMIND, OnPushGroupMessage);
        }

        /// <summary>
        /// Server push for a new group chat message; fires the same OnGroupChat event as the chat
        /// reply, but with result 0 and the group id as second argument, where the reply passes 0.
        /// </summary>
        void OnPushGroupMessage(object param1, object param2)
        {
            var msg = new TMsgPushGroupChatMsg();
            byte[] recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, msg);
            TKLog.Debug(ProtoUtil.JceStructToString(msg));

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGroupChat, 0, msg.iGroupID);
        }

        /// <summary>
        /// Sends a chat line to a group; the reply only reports a result code and nothing is stored
        /// locally.
        /// </summary>
        public QCoroutiner RequestGroupChat(int groupId, int msgType, string msgContent)
        {
            MSGID msgid = MSGID.MSGID_ADDRESSBOOK_CHAT;
            // While a chat request is running, the running coroutiner is returned and this call's
            // group, type and content are dropped.
            if (IsQCoroutinerRuning(msgid))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_CHAT is runing~!");
                return GetQCoroutiner(msgid);
            }
            TMsgResquestAddrBookGroupChat request = new TMsgResquestAddrBookGroupChat();
            request.iGroupID = groupId;
            request.iMsgType = msgType;
            request.sMsgContent = msgContent;
            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            // The Jce bytes of the inner request ride inside vMsgData of the transmit wrapper, as
            // every request in this class does.
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            // The timeout is tied to the same ModelEvent the reply handler fires, and is
            // registered before the send.
            AddTimeout(msgid, ModelEvent.OnGroupChat, 1100, 0);
            return SendMsg(msgid, transMsg, true);
        }

        /// <summary>
        /// Decodes the chat reply and passes only its result code on through OnGroupChat.
        /// </summary>
        private void MsgIdChatHandle(object param1, object param2)
        {
            TMsgResponseAddrBookChat response = new TMsgResponseAddrBookChat();
            byte[] recvData = (byte[])param1;
            ProtoUtil.BytesToJceStruct(recvData, response);

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGroupChat, response.nResult, 0);
        }

        /// <summary>
        /// Sends a name or intro change; a null argument leaves that field unset in the request, so
        /// only the supplied values are sent.
        /// </summary>
        public QCoroutiner RequestModifyGroupInfo(int groupId, string groupName = null, string groupIntro = null)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_MODIFYGROUPINFO;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_MODIFYGROUPINFO is runing~!");
                return GetQCoroutiner(msgId);
            }
            // Replaced on each new request and read by MsgIdModifyGroupHandle, which copies its
            // values into the cached group when the reply succeeds.
            modifyReq = new TMsgRequestAddrBookModifyGroup();
            modifyReq.iGroupId = groupId;
            if (groupName != null)
            {
                modifyReq.strGroupName = groupName;
            }
            if (groupIntro != null)
            {
                modifyReq.strGroupIntro = groupIntro;
            }
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(modifyReq));
            AddTimeout(msgId, ModelEvent.OnModifyGroupInfo, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        private TMsgRequestAddrBookModifyGroup modifyReq;
        /// <summary>
        /// On result 0, copies the requested name and intro into the cached group, if it is cached,
        /// then calls UpdateFinish; the event fires on every reply and carries modifyReq so
        /// listeners can see what was asked.
        /// </summary>
        protected void MsgIdModifyGroupHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookModifyGroup();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (modifyReq != null && rsp.nResult == 0)
            {
                // Looked up without create, so a group not in the cache is only logged and nothing
                // new is added.
                var group = GetGroupData(modifyReq.iGroupId);
                if (group != null)
                {
                    // Only non-empty values are copied, so the cached name is kept when the
                    // request carried an empty or missing one.
                    if (modifyReq.strGroupName != null && modifyReq.strGroupName != string.Empty)
                    {
                        group.groupName = modifyReq.strGroupName;
                    }
                    if (modifyReq.strGroupIntro != null && modifyReq.strGroupIntro != string.Empty)
                    {
                        group.groupIntro = modifyReq.strGroupIntro;
                    }
                    group.UpdateFinish();
                }
                else
                {
                    TKLog.Error("modify group is null : " + modifyReq.iGroupId);
                }
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnModifyGroupInfo, rsp.nResult, modifyReq);
        }

        private string allBoardFilePath;
        /// <summary>
        /// Lazily filled by GetAllBoardRsp; holds the whole last successful board reply for all
        /// groups.
        /// </summary>
        private TMsgResponseAddrBookGroupAllBoard _allBoardRsp;

        /// <summary>
        /// Asks for the board list across all groups; the request carries no fields.
        /// </summary>
        public QCoroutiner RequestAllBoard()
        {
            MSGID msgId = MSGID.MSGID_GROUP_ALLBOARDMSG;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_GROUP_ALLBOARDMSG is runing~!");
                return GetQCoroutiner(msgId);
            }
            var request = new TMsgRequestAddrBookGroupAllBoard();
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            AddTimeout(msgId, ModelEvent.OnAllQuickBoard, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On success replaces the cached board list with the reply's list and rewrites the board
        /// file; the event passes the reply's own list, which may be null, and not the cached one.
        /// </summary>
        protected void MsgIdAllBoardHandler(object param1, object param2)
        {
            var response = new TMsgResponseAddrBookGroupAllBoard();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, response);
            TKLog.Debug(ProtoUtil.JceStructToString(response));
            // Called before the result check so the cache, loaded from disk if a file exists, is
            // in place before its list is replaced.
            var allBoardRsp = GetAllBoardRsp();
            if (response.nResut == 0)
            {
                allBoardRsp.vecGroupBoard = response.vecGroupBoard;
                if (allBoardRsp.vecGroupBoard == null)
                {
                    // A null list from the server becomes an empty list so readers of the cache
                    // can iterate it without a null check.
                    allBoardRsp.vecGroupBoard = new List<TGroupBoardInfo>();
                }
                // The whole cached struct is written, so the next GetAllBoardRsp after a restart
                // rebuilds the same shape from disk.
                File.WriteAllBytes(allBoardFilePath, ProtoUtil.JceStructToBytes(allBoardRsp));
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAllQuickBoard, response.nResut, response.vecGroupBoard);
        }

        /// <summary>
        /// Returns the cached board reply, loading it from the board file the first time or
        /// starting with an empty list when no file exists.
        /// </summary>
        public TMsgResponseAddrBookGroupAllBoard GetAllBoardRsp()
        {
            if (_allBoardRsp == null)
            {
                if (File.Exists(allBoardFilePath))
                {
                    _allBoardRsp = new TMsgResponseAddrBookGroupAllBoard();
                    ProtoUtil.BytesToJceStruct(File.ReadAllBytes(allBoardFilePath), _allBoardRsp);
                }
                else
                {
                    _allBoardRsp = new TMsgResponseAddrBookGroupAllBoard();
                    _allBoardRsp.vecGroupBoard = new List<TGroupBoardInfo>();
                }
            }
            return _allBoardRsp;
        }

        /// <summary>
        /// Asks for the board of one group; unlike the all-group request, the reply is not cached
        /// or saved.
        /// </summary>
        public QCoroutiner RequestGroupBoard(int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GROUP_GET_BOARD;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_GET_BOARD is runing~!");
                return GetQCoroutiner(msgId);
            }
            var request = new TMsgRequestAddrBookGroupBoard();
            request.iGroupId = groupId;
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            AddTimeout(msgId, ModelEvent.OnGroupBoard, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// Passes the decoded board list and result straight to listeners without touching local
        /// state.
        /// </summary>
        protected void MsgIdGroupGetBoardHandle(object param1, object param2)
        {
            var response = new TMsgResponseAddrBookGroupBoard();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, response);
            TKLog.Debug(ProtoUtil.JceStructToString(response));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGroupBoard, response.nResut, response.vecGroupBoard);
        }

        /// <summary>
        /// Fetches only messages newer than the last stored time: the in-memory time wins, then the
        /// PlayerPrefs value, else 0. For group 42 with no cached time and PlayerPrefs
        /// "groupMessageRequestTime42" holding "5000", lReqTime is 5000.
        /// </summary>
        public QCoroutiner RequestGroupMessage(int groupId)
        {
            MSGID msgid = MSGID.MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE;
            if (IsQCoroutinerRuning(msgid))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE is runing~!");
                return GetQCoroutiner(msgid);
            }
            // RequestGetGroupInfo writes this same field, and both handlers read it when the
            // server returns 1023.
            reqGroupId = groupId;
            TMsgRequestAddrBookGroupMessage request = new TMsgRequestAddrBookGroupMessage();
            request.iGroupID = groupId;
            long requestTime = 0;
            if (groupMessageReqTime.ContainsKey(groupId))
            {
                requestTime = groupMessageReqTime[groupId];
            }
            else if (!PlayerPrefs.GetString(GROUP_MESSAGE_REQUEST_TIME + groupId.ToString()).Equals(string.Empty))
            {
                long serverTime = 0;
                long.TryParse(PlayerPrefs.GetString(GROUP_MESSAGE_REQUEST_TIME + groupId.ToString()), out serverTime);
                requestTime = serverTime;
            }

            request.lReqTime = requestTime;
            TKLog.Debug(ProtoUtil.JceStructToString(request));
            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            AddTimeout(msgid, ModelEvent.OnGroupMessage, (short)1100);
            return SendMsg(msgid, transMsg, true);
        }

        /// <summary>
        /// On success records the new request time, merges the returned messages into the group's
        /// history and saves it; on 1023 the requested group is removed locally. The event always
        /// carries the group's current message list, which may be null.
        /// </summary>
        protected void MsgIdGroupGetMessageHandle(object param1, object param2)
        {
            var response = new TMsgResponseAddrBookGroupMessage();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, response);
            TKLog.Debug(ProtoUtil.JceStructToString(response));
            if (response.nResut == 0)
            {
                if (!groupMessageReqTime.ContainsKey(response.iGroupId))
                {
                    // The time is kept in memory and in PlayerPrefs, so the next fetch, in this
                    // session or after a restart, asks only for later messages.
                    groupMessageReqTime.Add(response.iGroupId, response.lReqTime);
                }
                else
                {
                    groupMessageReqTime[response.iGroupId] = response.lReqTime;
                }
                PlayerPrefs.SetString(GROUP_MESSAGE_REQUEST_TIME + response.iGroupId.ToString(), response.lReqTime.ToString());
                // Called for its side effect: it loads any saved file into groupMessage, so new
                // messages are appended to the saved history instead of replacing it on the next
                // save.
                GetGroupMessages(response.iGroupId);
                ClientGroupMessageFile clientFile = null;

                for (int index = 0; index < groupMessage.Count; index++)
                {
                    if (groupMessage[index].groupId == response.iGroupId)
                    {
                        clientFile = groupMessage[index];
                        break;
                    }
                }
                // No file and no cache entry: a new empty history is started and cached for this
                // group.
                if (clientFile == null)
                {
                    clientFile = new ClientGroupMessageFile();
                    clientFile.groupId = response.iGroupId;
                    clientFile.vecGroupMessage = new List<ClientGroupMessage>();
                    groupMessage.Add(clientFile);
                }
                // Messages are appended in reply order with no duplicate check.
                AddServerGroupMessageListToClient(clientFile, response.msgLists);

                // An empty history is not written, so no file is created for a group that has
                // never had messages.
                if (clientFile.vecGroupMessage.Count > 0)
                {
                    SaveGroupMessageToDic(clientFile);
                }
                DynamicModel.Instance.UpdateGroupMessageInDynamic(response.iGroupId);
            }
            else if (response.nResut == 1023)
            {
                // Uses reqGroupId from the request side, not the id in the response.
                DeleteGroup(reqGroupId);
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGroupMessage, response.nResut, GetGroupMessages(response.iGroupId));
        }

        #region Handle groupMessage
        /// <summary>
        /// Turns each server message profile into a ClientGroupMessage and appends it to the file's
        /// list; a null or empty list adds nothing.
        /// </summary>
        void AddServerGroupMessageListToClient(ClientGroupMessageFile clientFile, List<TGroupMessageProfile> msgLists)
        {
            if (msgLists != null && msgLists.Count > 0)
            {
                for (int req = 0; req < msgLists.Count; req++)
                {
                    ClientGroupMessage clientMessage = new ClientGroupMessage();
                    clientMessage.type = msgLists[req].type;
                    clientMessage.lTime = msgLists[req].lTime;

                    // The type picks the payload struct: 0 is a plain text whose string is copied,
                    // 1 is an open-game info and 3 a chat message, both applied through Update;
                    // any other type keeps only its type and time.
                    if (clientMessage.type == 0)
                    {
                        TGroupMessageText msgContent = new TGroupMessageText();
                        // The payload arrives as a byte list and is turned into an array for Jce
                        // decoding.
                        ProtoUtil.BytesToJceStruct(msgLists[req].bytes.ToArray(), msgContent);
                        TKLog.Debug(ProtoUtil.JceStructToString(msgContent));
                        clientMessage.strContent = msgContent.strValue;
                    }
                    else if (clientMessage.type == 1)
                    {
                        TGroupOpenGameInfo msgContent = new TGroupOpenGameInfo();
                        ProtoUtil.BytesToJceStruct(msgLists[req].bytes.ToArray(), msgContent);
                        TKLog.Debug(ProtoUtil.JceStructToString(msgContent));
                        clientMessage.Update(msgContent);
                    }
                    else if (clientMessage.type == 3)
                    {
                        TGroupChatMessage msgContent = new TGroupChatMessage();
                        ProtoUtil.BytesToJceStruct(msgLists[req].bytes.ToArray(), msgContent);
                        TKLog.Debug(ProtoUtil.JceStructToString(msgContent));
                        clientMessage.Update(msgContent);
                    }

                    clientFile.vecGroupMessage.Add(clientMessage);
                }
            }
        }

        /// <summary>
        /// Rewrites a group's message file from the full in-memory history; the old file is deleted
        /// first, so each save holds the whole list, not just the newest batch.
        /// </summary>
        void SaveGroupMessageToDic(ClientGroupMessageFile clientMessage)
        {
            if (!Directory.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH))
            {
                Directory.CreateDirectory(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH);
            }
            // Example path for group 42: the per-user data path followed by
            // "groupMessagePathV4/42.message".
            string path = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + clientMessage.groupId.ToString() + ".message";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            var recvData = ProtoUtil.JceStructToBytes(clientMessage);
            File.WriteAllBytes(path, recvData);
        }

        /// <summary>
        /// Clears a group's history from the cache and from disk; DeleteGroup calls it so a removed
        /// group leaves no message file behind.
        /// </summary>
        void DeleteGroupMessageInDic(int groupId)
        {
            for (int index = 0; index < groupMessage.Count; index++)
            {
                if (groupMessage[index].groupId == groupId)
                {
                    groupMessage.RemoveAt(index);
                    break;
                }
            }
            if (!Directory.Exists(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH))
            {
                Directory.CreateDirectory(DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH);
            }
            string path = DataPathManager.instance.GetPathWithEnvUin(LoginModel.instance.uin) + GROUP_MESSAGE_PATH + "/" + groupId.ToString() + ".message";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        #endregion

        /// <summary>
        /// Asks the server to disband a group; the id is remembered in exitGroupId and the reply
        /// goes out as OnExitGroup, the same event as leaving a group.
        /// </summary>
        public QCoroutiner RequestDelGroup(int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_MASTER_DEL_GROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_MASTER_DEL_GROUP is runing~!");
                return GetQCoroutiner(msgId);
            }

            var req = new TMsgRequestAddrBookMasterDelGroup();
            req.iGroupId = groupId;
            exitGroupId = groupId;
            TKLog.Debug(ProtoUtil.JceStructToString(req));
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnExitGroup, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On result 0 removes the group remembered by the last disband or leave request; the event
        /// carries only the result.
        /// </summary>
        protected void MsgIdMasterDelGroupHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookMasterDelGroup();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResut == 0)
            {
                DeleteGroup(exitGroupId);
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnExitGroup, rsp.nResut);
        }

        /// <summary>
        /// Asks the server to let the user leave a group; shares exitGroupId and OnExitGroup with
        /// RequestDelGroup.
        /// </summary>
        public QCoroutiner RequestRetreatGroup(int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_FRIENDRETREATGROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_FRIENDRETREATGROUP is runing~!");
                return GetQCoroutiner(msgId);
            }

            var req = new TMsgRequestAddrBookRetreatGroup();
            req.iGroupID = groupId;
            exitGroupId = groupId;
            TKLog.Debug(ProtoUtil.JceStructToString(req));
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnExitGroup, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        protected void MsgIdRetreatGroupHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookRetreatGroup();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResut == 0)
            {
                //如果为自己退出，那么直接删除部分群信息，
                DeleteGroup(exitGroupId);
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnExitGroup, rsp.nResut);
        }

        /// <summary>
        /// Asks to remove one member from a group; the local variable called rsp is the request,
        /// and the uin and group id are kept for the reply handler.
        /// </summary>
        public QCoroutiner RequestDelGroupMember(long memberUin, int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP is runing~!");
                return GetQCoroutiner(msgId);
            }
            TMsgRequestAddrBookDelMemFromGroup rsp = new TMsgRequestAddrBookDelMemFromGroup();
            rsp.iGroupId = groupId;
            rsp.lMemberUin = memberUin;
            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(rsp));
            this.requestDelUin = memberUin;
            this.requestDelGroupId = groupId;
            AddTimeout(msgId, ModelEvent.OnDelGroupFriend, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On result 0 removes the remembered member from the cached group and calls UpdateFinish;
        /// a group missing from the cache is skipped.
        /// </summary>
        protected void MsgIdDelGroupMemberHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookDelMemFromGroup();
            byte[] recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResut == 0)
            {
                GroupData group = GetGroupData(requestDelGroupId);
                if (group != null)
                {
                    group.DelMember(requestDelUin);
                    group.UpdateFinish();
                }
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnDelGroupFriend, rsp.nResut);
        }

        /// <summary>
        /// Sends a new position for one member; the whole request is kept so the handler can apply
        /// it.
        /// </summary>
        public QCoroutiner RequestSetGroupPosition(long memberUin, int position, int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GROUP_SETPOSITION;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN is runing~!");
                return GetQCoroutiner(msgId);
            }
            reqSetGroupPosition = new TMsgRequestAddrBookSetGroupPosition();
            reqSetGroupPosition.iGroupId = groupId;
            reqSetGroupPosition.iMemberPosition = position;
            reqSetGroupPosition.lMemberUin = memberUin;

            TMsgTransmitMsg transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(reqSetGroupPosition));
            AddTimeout(msgId, ModelEvent.OnSetGroupPosition, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On result 0 writes the requested position into the cached member; the group must be
        /// cached and the member present, as both lookups are used without null checks.
        /// </summary>
        protected void MsgIdGroupSetPosHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookSetGroupPosition();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResut == 0)
            {
                var member = GetGroupData(reqSetGroupPosition.iGroupId).GetMember(reqSetGroupPosition.lMemberUin);
                member.position = reqSetGroupPosition.iMemberPosition;
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnSetGroupPosition, rsp.nResut);
        }

        /// <summary>
        /// Group id of the last info or message request, read when the server answers 1023.
        /// </summary>
        private int reqGroupId = 0;
        /// <summary>
        /// No running-request check here, so every call sends a new request and overwrites
        /// reqGroupId.
        /// </summary>
        public QCoroutiner RequestGetGroupInfo(int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GETGROUPINFO;
            reqGroupId = groupId;
            var req = new TMsgRequestAddrBookGetGroupInfo();
            req.iGroupId = groupId;
            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnGetGroupInfo, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On result 0 creates or refreshes the cached group from the returned profile; on 1023
        /// removes the requested group; the event carries the group only on success, otherwise
        /// null.
        /// </summary>
        protected void MsgIdGetGroupInfoHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookGetGroupInfo();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            GroupData group = null;
            if (rsp.nResultID == 0)
            {
                // create is true, so a group seen here for the first time is added to the cache.
                group = GetGroupData(rsp.tGroupProfile.iGroupID, true);
                group.Update(rsp.tGroupProfile);
                group.UpdateFinish();
            }
            else if (rsp.nResultID == 1023)
            {
                DeleteGroup(reqGroupId);
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetGroupInfo, rsp.nResultID, group);
        }

        /// <summary>
        /// Answers another user's application to join a group; agreeType is sent as
        /// iReplyJoinGroup.
        /// </summary>
        public QCoroutiner RequestAgreeJoinGroup(int groupId, long lUin, int agreeType)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN is runing~!");
                return GetQCoroutiner(msgId);
            }

            var request = new TMsgRequestAddrBookGroupAgreeApply();
            request.iGroupId = groupId;
            request.lUin = lUin;
            request.iReplyJoinGroup = agreeType;

            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            AddTimeout(msgId, ModelEvent.OnAgreeApplyJoin, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// Only forwards the result code; no local group data changes.
        /// </summary>
        protected void MsgIdGroupAgreeJoinHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookGroupApply();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAgreeApplyJoin, rsp.nResultID, 0);
        }


        /// <summary>
        /// Applies to join a group; the reply only reports a result code.
        /// </summary>
        public QCoroutiner RequestApplyJoinGroup(int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN is runing~!");
                return GetQCoroutiner(msgId);
            }

            var request = new TMsgRequestAddrBookGroupApply();
            request.iGroupId = groupId;

            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(request));
            AddTimeout(msgId, ModelEvent.OnApplyJoinGroup, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        protected void MsgIdGroupApplyJoinHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookGroupApply();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnApplyJoinGroup, rsp.nResultID, 0);
        }


        /// <summary>
        /// Answers an invitation to join a group; the request is kept so the handler knows which
        /// answer was sent.
        /// </summary>
        public QCoroutiner RequestAgreeGroupApply(int agreeType, int groupId)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP is runing~!");
                return GetQCoroutiner(msgId);
            }

            agreeGroupApplyReq = new TMsgRequestAddrBookAgreeJoinGroup();
            agreeGroupApplyReq.iReplyJoinGroup = agreeType;
            agreeGroupApplyReq.iGroupId = groupId;

            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(agreeGroupApplyReq));
            AddTimeout(msgId, ModelEvent.OnAgreeGroupApply, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        TMsgRequestAddrBookAgreeJoinGroup agreeGroupApplyReq;
        /// <summary>
        /// Adds the group to the user's data and DynamicModel only when the result is 0 and the
        /// stored answer was 1; with agreeType 1 the group is added, with any other value only the
        /// event fires.
        /// </summary>
        protected void MsgIdAgreeJoinGroup(object param1, object param2)
        {
            var rsp = new TMsgResponeAddrBookAgreeJoinGroup();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResultID == 0 && this.agreeGroupApplyReq != null && this.agreeGroupApplyReq.iReplyJoinGroup == 1)
            {
                UserModel.instance.AddGroupDataToUserData(rsp.stGroupProfile, LoginModel.instance.uin);
                DynamicModel.Instance.AddGroup(rsp.stGroupProfile);
            }
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAgreeGroupApply, rsp.nResultID, rsp);
        }

        long reqNotifyTime = 0;
        /// <summary>
        /// Sends the last stored notification time, so the server returns only later notifications;
        /// reading resGroupNotify here also loads the saved list.
        /// </summary>
        public QCoroutiner RequestGroupNotify()
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_GROUP_NOTIFY;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_GROUP_NOTIFY is runing~!");
                return GetQCoroutiner(msgId);
            }
            var req = new TMsgRequestAddrBookGroupNotify();
            var transMsg = new TMsgTransmitMsg();
            req.lReqTime = this.resGroupNotify.lReqTime;
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnGroupNotify, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// On success appends the new notifications to the stored list, saves it, records the new
        /// request time, saves again and clears DynamicModel's group notifications; the event
        /// carries only the newly received batch.
        /// </summary>
        protected void MsgIdGroupNotifyHandle(object param1, object param2)
        {
            var rsp = new TMsgResponeAddrBookGroupNotify();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            reqNotifyTime = rsp.lReqTime;
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResultID == 0)
            {
                if (rsp.vecGroupMsgList != null && rsp.vecGroupMsgList.Count > 0)
                {
                    // Going through resGroupNotify makes sure m_resGroupNotify is loaded before
                    // SaveGroupNotifyToDic serializes that field.
                    this.resGroupNotify.vecGroupMsgList.AddRange(rsp.vecGroupMsgList);
                    SaveGroupNotifyToDic();
                }
                // The time is updated even when no notifications came back, so the next request
                // starts from the server's latest time.
                resGroupNotify.lReqTime = rsp.lReqTime;
                SaveGroupNotifyToDic();
                DynamicModel.Instance.ClearGroupNotify();
            }

            EventDispatcherManager.instance.FireEvent(ModelEvent.OnGroupNotify, rsp.nResultID, rsp.vecGroupMsgList);
        }

        /// <summary>
        /// Writes m_resGroupNotify to groupNotify.message, deleting the old file first; the field
        /// must already be loaded through resGroupNotify.
        /// </summary>
        public void SaveGroupNotifyToDic()
        {
            if (!Directory.Exists(groupMessageDiretoryPath))
            {
                Directory.CreateDirectory(groupMessageDiretoryPath);
            }
            if (File.Exists(groupNotifyFilePath))
            {
                File.Delete(groupNotifyFilePath);
            }
            var recvData = ProtoUtil.JceStructToBytes(m_resGroupNotify);
            File.WriteAllBytes(groupNotifyFilePath, recvData);
        }

        /// <summary>
        /// Sends a list of friend uins to add to a group; the caller's list object goes into the
        /// request as is.
        /// </summary>
        public QCoroutiner RequestAddFriendsToGroup(int groupId, List<long> friends)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                TKLog.Debug("MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP is runing~!");
                return GetQCoroutiner(msgId);
            }

            var req = new TMsgRequestAddrBookAddFriendsToGroup();
            req.iGroupID = groupId;
            req.vecAddFriendList = friends;

            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnAddFriendToGroup, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }

        /// <summary>
        /// Forwards only the result code; no cached group is changed here.
        /// </summary>
        protected void MsgIdAddFriendsToGroupHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookAddFriendsToGroup();
            var recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnAddFriendToGroup, rsp.nResultID);
        }

        /// <summary>
        /// On success adds the new group's profile to the user's data, fires OnCreateGroup with the
        /// cached group and then adds it to DynamicModel; on failure the event carries only the
        /// result code.
        /// </summary>
        protected void OnCreateGroupHandle(object param1, object param2)
        {
            var rsp = new TMsgResponseAddrBookCreateGroup();
            byte[] recvData = (byte[])(param1);
            ProtoUtil.BytesToJceStruct(recvData, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));
            if (rsp.nResult == 0)
            {
                UserModel.instance.AddGroupDataToUserData(rsp.stGroupProfile, LoginModel.instance.uin);
                // Looked up without create, so this is null unless an entry for the new id is
                // already cached.
                var group = GetGroupData(rsp.stGroupProfile.iGroupID);
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnCreateGroup, rsp.nResult, group);
                DynamicModel.Instance.AddGroup(rsp.stGroupProfile);
            }
            else
            {
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnCreateGroup, rsp.nResult);
            }

        }

        /// <summary>
        /// Asks the server to create a group with the given name; the result arrives through
        /// OnCreateGroupHandle.
        /// </summary>
        public QCoroutiner RequestCreateGroup(string groupName)
        {
            MSGID msgId = MSGID.MSGID_ADDRESSBOOK_CREATEGROUP;
            if (IsQCoroutinerRuning(msgId))
            {
                return GetQCoroutiner(msgId);
            }

            var req = new TMsgRequestAddrBookCreateGroup();
            req.sGroupName = groupName;

            var transMsg = new TMsgTransmitMsg();
            transMsg.vMsgData = new List<byte>(ProtoUtil.JceStructToBytes(req));
            AddTimeout(msgId, ModelEvent.OnCreateGroup, (short)1100);
            return SendMsg(msgId, transMsg, true);
        }
    }
}
