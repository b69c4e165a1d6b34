/*
 * Handles table chat for the local player. A lazily created singleton loads the saved chat history
 * and the recently used faces when first accessed. It sends outgoing messages to the server and
 * raises OnChat for both local and incoming messages. Incoming pushes arrive through the handler
 * registered in InitEvent, and pushes from the local uin are ignored because
 * sendTMsgRequestTalkOnTable already raised the event itself. History is rewritten to a file on
 * each addHistoryMsg, while faces persist only when saveLastUseFace is called.
 */
using System;
using System.IO;
using System.Collections.Generic;


using IxlaRio;
using MiniGameClientProto;
using MiniGameHttpProto;
using Wup.Jce;

namespace TelroNor
{
    public class ChatModel : BaseModel
    {
        public List<THistoryMsg> mTHistoryMsgList {
            get{
                return m_tTHistoryMsgList.mChatList;
            }
        }
        private static ChatModel m_chatModel = null;
        private static string CHAT_LIST_FILE="chatlist.telronor";
        private TChatList m_tTHistoryMsgList;
        public List<string> m_lastUseFace;
        public string m_lastInput;
        /// <summary>
        /// Initialized before the constructor body runs, so the path is fixed when the instance is
        /// first created.
        /// </summary>
        private string facePath=DataPathManager.instance.GetPathWithEnv() + "/face.telronor";
        
        public static ChatModel instance
        {
            get
            {
                if (m_chatModel == null)
                {
                    m_chatModel = new ChatModel();
                }
                return m_chatModel;
            }		
        }
        
        /// <summary>
        /// Only a real change of table id or password resets state. The cleared history is not
        /// written to disk here, so the file keeps the old list until the next addHistoryMsg.
        /// </summary>
        public void setTableIdAndPwd(int tableId,string pwd)
        {
            if (m_tTHistoryMsgList.iTableId != tableId || m_tTHistoryMsgList.sTablePwd != pwd)
            {
                m_tTHistoryMsgList.iTableId = tableId;
                m_tTHistoryMsgList.sTablePwd = pwd;
                m_tTHistoryMsgList.mChatList.Clear();

                string delPath = DataPathManager.instance.getGameVoicePath();
                if(System.IO.Directory.Exists(delPath)){
                    // Deletes the voice folder recursively, including every file inside it.
                    System.IO.Directory.Delete(delPath,true);
                }
            }
        }
        
        protected override void DestroyInstance()
        {
            m_chatModel = null;
        }

        /// <summary>
        /// Private, so only the instance property creates the model. Both loads run once per
        /// instance, until DestroyInstance drops the static reference.
        /// </summary>
        private ChatModel()
        {
            m_tTHistoryMsgList = loadChatList();
            loadLastUseFace();
        }

        protected override void InitEvent(Dictionary<MSGID, BaseModel.EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            // Base registrations come first, then the table chat push is added to the same
            // dictionary.
            base.InitEvent(msgidDic, cmdidDic);

            msgidDic.Add(MSGID.MSGID_PUSH_TABLEMSG, onTMsgPushTableMsg);
        }
        
        public void sendTMsgRequestTalkOnTable(string strMsg)
        {
            TMsgRequestTalkOnTable tTMsgRequestTalkOnTable = new TMsgRequestTalkOnTable();
            
            tTMsgRequestTalkOnTable.iDstUin = (int)LoginModel.instance.uin;
            tTMsgRequestTalkOnTable.strMsg = strMsg;
            tTMsgRequestTalkOnTable.iMsgType = 0;
            tTMsgRequestTalkOnTable.strUinNick = UserModel.instance.GetMyUserData().nickName;

            GameSystem.instance.connection.SendMsg(MSGID.MSGID_TALKONTABLE, tTMsgRequestTalkOnTable, true);
            
            // Raises the message locally right away, because the push handler drops messages whose
            // uin matches the local player.
            TMsgPushTableMsg tTMsgPushTableMsg = new TMsgPushTableMsg();
            tTMsgPushTableMsg.iUin = tTMsgRequestTalkOnTable.iDstUin;
            tTMsgPushTableMsg.strMsg = tTMsgRequestTalkOnTable.strMsg;
            tTMsgPushTableMsg.strUinNick = tTMsgRequestTalkOnTable.strUinNick;
            tTMsgPushTableMsg.iMsgType = tTMsgRequestTalkOnTable.iMsgType;
            EventDispatcherManager.instance.FireEvent(ModelEvent.OnChat, tTMsgPushTableMsg, null);
            
            // Only a message that exactly matches a known face code moves to the front of the
            // recent faces.
            if(isFaceString(strMsg) != -1){
                addLastUseFace(strMsg);
            }
        }

        private void onTMsgPushTableMsg(object param1, object param2)
        {
            TMsgPushTableMsg rsp = new TMsgPushTableMsg();
            ProtoUtil.BytesToJceStruct((byte[])param1, rsp);
            TKLog.Debug(ProtoUtil.JceStructToString(rsp));

            if(rsp.iUin != LoginModel.instance.uin)
            {
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnChat, rsp, null);
            }
        }
        
        public void addHistoryMsg(THistoryMsg tTHistoryMsg){
            m_tTHistoryMsgList.mChatList.Add(tTHistoryMsg);
            // Serializes the whole list and overwrites the file on every new message.
            saveChatList(ProtoUtil.JceStructToBytes(m_tTHistoryMsgList));
        }

        /// <summary>
        /// Returns the index of the face whose name, prefixed with a slash, equals the message
        /// exactly, or -1 if none does. For example, "/x" matches a face named "x".
        /// </summary>
        public int isFaceString(string strMsg){
            for(int i=0;i<FaceMananger.instance.NormalFaces.Length;i++)
            {
                if(strMsg.Equals("/"+FaceMananger.instance.NormalFaces[i])){
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Keeps a most-recent-first list of at most five unique faces. The new face goes to index
        /// 0, older copies are removed by scanning from the end, then anything past index 4 is
        /// dropped. Example: [a,b,c,d,e] plus c gives [c,a,b,d,e], and then plus f gives
        /// [f,c,a,b,d].
        /// </summary>
        public void addLastUseFace(string faceName){
            m_lastUseFace.Insert(0, faceName);
            for(int i = m_lastUseFace.Count - 1;i>=1;i--)
            {
                if(m_lastUseFace[i].Equals(faceName))
                {
                    m_lastUseFace.RemoveAt(i);
                }
            }
            for(int i=m_lastUseFace.Count - 1;i>=5;i--)
            {
                m_lastUseFace.RemoveAt(i);
            }
        }
        
        public void saveLastUseFace(){
            try{
                // Writes one face per line. Failures are logged, not thrown.
                File.WriteAllLines(facePath, m_lastUseFace.ToArray());
            }catch(Exception e){
                TKLog.Error(e.Message);
            }
        }
        
        /// <summary>
        /// A read failure keeps the previous list. With fewer than five entries, the first five
        /// NormalFaces are pushed in order, so NormalFaces needs at least five items. The result is
        /// then exactly NormalFaces 4 down to 0, each with a slash, and anything loaded is pushed
        /// out.
        /// </summary>
        public void loadLastUseFace(){
            if(m_lastUseFace == null){
                m_lastUseFace = new List<string>();
            }
            
            if(File.Exists(facePath)){
                try{
                    m_lastUseFace = new List<string>(File.ReadAllLines(facePath));
                }catch(Exception e){
                    TKLog.Error(e.Message);
                }
            }
            
            if(m_lastUseFace.Count < 5){
                for(int i=0;i<5;i++)
                {
                    addLastUseFace("/" + FaceMananger.instance.NormalFaces[i]);
                }
            }
        }
        
        /// <summary>
        /// Exceptions are logged at debug level and swallowed, so the caller never learns that a
        /// save failed.
        /// </summary>
        public void saveChatList(byte[] datas){
            try{
                string savePath = DataPathManager.instance.GetPathWithEnv() + CHAT_LIST_FILE;
                File.WriteAllBytes(savePath, datas);
            }catch(Exception e){
                TKLog.Debug("saveChatList:" + e);
            }
        }
        
        /// <summary>
        /// The list is created empty before reading, so a missing or unreadable file still returns
        /// a TChatList with an empty chat list.
        /// </summary>
        public TChatList loadChatList(){
            TChatList tchatlist = new TChatList();
            tchatlist.mChatList = new List<THistoryMsg>();
            try{
                string loadPath = DataPathManager.instance.GetPathWithEnv() + CHAT_LIST_FILE;
                if (File.Exists(loadPath))
                {
                    byte[] datas = File.ReadAllBytes(loadPath);
                    ProtoUtil.BytesToJceStruct(datas, tchatlist);
                }

            }catch(Exception e){
                TKLog.Debug("loadChatList:" + e);
            }
            return tchatlist;
        }
    }
}
