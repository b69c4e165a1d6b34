/*
 * Records, uploads, downloads and plays short voice messages through a native voice library on
 * mobile platforms, and passes uploaded file ids through the game server connection. When a
 * recording stops, its file path and duration are queued; Update uploads the queue head when the
 * library's upload state reads 0 and, once that upload completes, sends the returned file id to
 * the game server. Pushed voice messages arrive through OnFireEvent and are de-duplicated into a
 * receive queue; Update downloads and plays them one at a time, firing model events when playback
 * starts and ends. StartVoiceSystem must run first: it sets the file paths, creates the engine and
 * requests the auth key, which Update refreshes before it expires.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using IxlaRio;
using MiniGameClientProto;

namespace TelroNor
{
    /// <summary>
    /// One instance is kept in m_Instance. It registers for three message ids in Start and detaches
    /// the same ids in OnDestroy.
    /// </summary>
    public class ApolloVoiceExternal : MonoBehaviour,IEventListener
    {
        private const string ApolloAppId = "YOUR_APOLLO_APP_ID";

        private static ApolloVoiceExternal m_Instance;
        public static ApolloVoiceExternal Instance { get { return m_Instance; } }

        /// <summary>
        /// Created only in Awake on mobile platforms, so it stays null elsewhere. playVoice and
        /// stopPlay check it for null; the other callers sit behind mobile-platform checks or
        /// queues that only fill on mobile.
        /// </summary>
        private IApolloVoice apolloVoiceLib;
        /// <summary>
        /// Parallel with sendQueTime: the entries at each index pair a record file path with its
        /// length in whole seconds, and both lists are added to and removed from together.
        /// </summary>
        private List<string> sendQue = new List<string>();
        private List<long> sendQueTime = new List<long>();
        /// <summary>
        /// Pushed messages waiting to be downloaded, in arrival order.
        /// </summary>
        private List<TMsgPushVoiceMsg> reciveQue = new List<TMsgPushVoiceMsg>();

        private string m_strRecordFilePath;
        private string m_strDownloadFilePath;

        /// <summary>
        /// Expiry from the last auth-key response, compared in Update against the current timestamp
        /// divided by 1000. It stays 0 until a key arrives, which keeps both the refresh in Update
        /// and the pause handling switched off.
        /// </summary>
        private int authkey_expireTime = 0;
        private bool m_start = false;

        //刷新授权
        private bool isRefreshAuthkey = false;

        //录音状态
        private bool isRecording = false;
        /// <summary>
        /// Timestamp taken when recording starts; StopRecordInPlay subtracts it to get the
        /// recording length.
        /// </summary>
        private long recordTime = 0L;

        //发送录音状态
        private bool isUploadVoice = false;
        private bool isDownloadVoice = false;
        /// <summary>
        /// Uin of the speaker being downloaded or played. It is sent with OnFinishVoiceMsg and then
        /// reset to 0.
        /// </summary>
        private long currentSpeakerUIN = 0L;
        private int timeRecLong = 0;
        private bool isPlayingVoice = false;
        /// <summary>
        /// Length of the upload in flight. It is copied out of sendQueTime when the upload starts,
        /// because the queue entry is removed at that point and the value is only needed when the
        /// upload completes.
        /// </summary>
        private long timeLong;

        public int SetMode(int mode)
        {
            return apolloVoiceLib._SetMode(mode);
        }

        /// <summary>
        /// Checks run in order: mute setting, platform, an already running recording, then network.
        /// A recording starts only when the upload state is 0; states 11 and 405 and any other
        /// value each show a message instead.
        /// </summary>
        public void StartRecordInPlay()
        {
            // 现平台房间内没有静音选项了,进房间加上这个验证
            if (!SysSettingModel.instance.IsEffectVolume())
            {
                InfoPanel.ShowInfoPanel("您开启了静音，暂时无法发送语音!", 1, 0, true, null);
                return;
            }
            if (!TKUtils.IsMobilePlatform())
            {
                return;
            }

            if (isRecording)
            {
                return;
            }

            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                int state = apolloVoiceLib._GetVoiceUploadState();
                if (state == 0)
                {
                    TKLog.Debug(" startRecord:" + apolloVoiceLib._StartRecord(m_strRecordFilePath));
                }
                else if(state == 11)
                {
                    InfoPanel.ShowInfoPanel("正在发送语音数据，请稍候再说话吧！", 1, 0, true, null);
                }
                else if (state == 405)
                {
                    InfoPanel.ShowInfoPanel("语音服务器连接失败！", 1, 0, true, null);
                }
                else
                {
                    InfoPanel.ShowInfoPanel("启动语音失败：" + state, 1, 0, true, null);
                }

                // Set for any upload state, so the next StopRecordInPlay still clears the flag and
                // applies the length check.
                isRecording = true;
                recordTime = TKUtils.GetTimestamp(DateTime.Now);
            }
        }

        public void StopRecordInPlay()
        {
            if (!isRecording)
            {
                return;
            }
            isRecording = false;

            // The library recording is stopped before the network check, so it ends even when the
            // device is offline.
            int state = apolloVoiceLib._StopRecord(false);
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                InfoPanel.ShowInfoPanel("网络未连接，不能发送语音", InfoPanel.OK, 10f, true, null);
                return;
            }

            long curTime = TKUtils.GetTimestamp(DateTime.Now);
            // Recordings under 300 timestamp units are discarded with their file. For example, 250
            // after start is deleted and nothing is queued.
            if (curTime - recordTime < 300)
            {
                TKLog.Debug("speak time less 0.3 second");
                if (File.Exists(m_strRecordFilePath))
                    File.Delete(m_strRecordFilePath);
                return;
            }

            if (TKUtils.IsMobilePlatform())
            {
                // Only a stop that returned 0 is queued. A path still waiting in the queue is not
                // added again, and every recording uses the same path.
                if (state == 0 && sendQue.IndexOf(m_strRecordFilePath) == -1)
                {
                    sendQue.Add(m_strRecordFilePath);
                    // Integer division truncates, so 2500 becomes 2 seconds.
                    long timeLong = (curTime - recordTime) / 1000;
					sendQueTime.Add (timeLong);
                }
            }
        }

        /// <summary>
        /// The reply arrives as MSGID_GETAPOLLOUSERAUTHKEY in OnFireEvent and is handled by
        /// OnResponseGetAuthkey.
        /// </summary>
        private void RequestAuthkey()
        {
            TMsgRequestGetApolloAuthKey request_msg = new TMsgRequestGetApolloAuthKey();
            request_msg.sOpenID = LoginModel.instance.openId;
            request_msg.sAccessToken = LoginModel.instance.accessToken;
            GameSystem.instance.connection.SendMsg(MSGID.MSGID_GETAPOLLOUSERAUTHKEY, (Wup.Jce.JceStruct)request_msg, true);
        }

        //向gameserver请求发送语音
        private void RequestSendVoiceToGameServer(string fileKey, int timeLong)
        {
            // Called from UpdateSendStatus once an upload has finished, with the file id read back
            // from the library.
            TMsgRequestSendVoiceMsg request_msg = new TMsgRequestSendVoiceMsg();
            request_msg.strFileId = fileKey;
            request_msg.iVoiceDarution = timeLong;
            GameSystem.instance.connection.SendMsg(MSGID.MSGID_SENDVOICEMSG, (Wup.Jce.JceStruct)request_msg, true);
        }

        /// <summary>
        /// Messages are dropped outside the play scene or while the effect volume is off.
        /// </summary>
        private void OnReciveVoice(TMsgPushVoiceMsg pushVoiceMsg)
        {
            TKLog.Debug(ProtoUtil.JceStructToString(pushVoiceMsg));

            if (!Application.loadedLevelName.Equals("PlayTexasScene_ugui"))
            {
                TKLog.Debug("recive voice but not in PlayScene");
                return;
            }
            if (!SysSettingModel.instance.IsEffectVolume())
            {
                TKLog.Debug("SysSettingModel.instance.IsEffectVolume() = false");
                return;
            }
            if (TKUtils.IsMobilePlatform())
            {
                bool equle = false;
                // A message counts as a duplicate when its uin, file id and send time all match an
                // entry still waiting. Messages already taken out for download are no longer
                // compared.
                for (int i = 0; i < reciveQue.Count; ++i)
                {
                    TMsgPushVoiceMsg tMsgPushVoiceMsg = reciveQue[i];
                    if (tMsgPushVoiceMsg.uin == pushVoiceMsg.uin && tMsgPushVoiceMsg.strFileId == pushVoiceMsg.strFileId && tMsgPushVoiceMsg.iSendTime == pushVoiceMsg.iSendTime)
                    {
                        equle = true;
                    }
                }
                if (!equle)
                {
                    reciveQue.Add(pushVoiceMsg);
                }
            }
        }

        private void OnResponseGetAuthkey(TMsgResponseGetApolloAuthKey rsp)
        {
            if (TKUtils.IsMobilePlatform())
            {
                // The key and server addresses reach the library only on mobile.
                apolloVoiceLib._SetAuthkey(rsp.vecAuthKey.ToArray(), rsp.vecAuthKey.Count);
                apolloVoiceLib._SetServiceInfo(rsp.iMainSvrURL1, rsp.iMainSvrURL2, rsp.iSlaveSvrURL1, rsp.iSlaveSvrURL2, 80, 60000);
                authkey_expireTime = rsp.iExpireTime;
            }
            // Cleared on every platform, so Update can ask again once the new expiry comes near.
            isRefreshAuthkey = false;

            TKLog.Debug(TKUtils.GetTimestamp(DateTime.Now) + " " + authkey_expireTime);
        }

        #region IEventListener 成员
        /// <summary>
        /// Decodes the byte payload in param1 into the message type for the event id and hands it
        /// on. It returns false for every key.
        /// </summary>
        public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
            if (key == (uint)MSGID.MSGID_SENDVOICEMSG)
            {

            }
            else if (key == (uint)MSGID.MSGID_PUSH_VOICEMSG)
            {
                TMsgPushVoiceMsg pushVoiceMsg = new TMsgPushVoiceMsg();
                ProtoUtil.BytesToJceStruct((byte[])param1, pushVoiceMsg);
                OnReciveVoice(pushVoiceMsg);
            }
            else if (key == (uint)MSGID.MSGID_GETAPOLLOUSERAUTHKEY)
            {
                TMsgResponseGetApolloAuthKey tMsgResponseGetApolloAuthKey = new TMsgResponseGetApolloAuthKey();
                ProtoUtil.BytesToJceStruct((byte[])param1, tMsgResponseGetApolloAuthKey);
                TKLog.Debug(ProtoUtil.JceStructToString(tMsgResponseGetApolloAuthKey));
                OnResponseGetAuthkey(tMsgResponseGetApolloAuthKey);
            }

            return false;
        }
        #endregion

        #region MonoBehaviour 成员
        public int GetListenerPriority(uint eventKey)
        {
            return 0;
        }

        /// <summary>
        /// DontDestroyOnLoad keeps the engine alive across scene loads on mobile.
        /// </summary>
        void Awake()
        {
            m_Instance = this;
            if (TKUtils.IsMobilePlatform())
            {
                DontDestroyOnLoad(gameObject);
                apolloVoiceLib = new ApolloVoice_lib();
            }
        }

        void Start()
        {
            InitNetEvent(true);
        }

        /// <summary>
        /// The same calls attach with true and detach with false, so Start and OnDestroy always
        /// cover the same three ids.
        /// </summary>
        void InitNetEvent(bool isAttach)
        {
            EventDispatcherManager.instance.AttachListener<MSGID>(this, MSGID.MSGID_GETAPOLLOUSERAUTHKEY, isAttach);
            EventDispatcherManager.instance.AttachListener<MSGID>(this, MSGID.MSGID_SENDVOICEMSG, isAttach);
            EventDispatcherManager.instance.AttachListener<MSGID>(this, MSGID.MSGID_PUSH_VOICEMSG, isAttach);
        }

        void Update()
        {
            UpdateSendStatus();

            UpdateReciveQue();
            UpdatePlayVoice();

            // Example: expiry 10000 and a current timestamp of 9800000 give sec = 10000 - 9800 =
            // 200. That is under 300, so one refresh is requested, and isRefreshAuthkey blocks
            // repeats until the response arrives.
            int sec = (int)(authkey_expireTime - TKUtils.GetTimestamp(DateTime.Now) / 1000);
            if (authkey_expireTime > 0 && sec < 300 && !isRefreshAuthkey && m_start)
            {
                isRefreshAuthkey = true;
                RequestAuthkey();
            }
        }

        /// <summary>
        /// Works in two phases sharing isUploadVoice: start the next queued upload when the library
        /// is idle, then, on later frames, wait for its state to return to 0.
        /// </summary>
        private void UpdateSendStatus()
        {
            if (sendQue.Count > 0 && !isUploadVoice)
            {
                int state = apolloVoiceLib._GetVoiceUploadState();
                if (state == 0)
                {
                    string path = sendQue[0];
                    sendQue.RemoveAt(0);

                    timeLong = sendQueTime[0];
                    sendQueTime.RemoveAt(0);
                    TKLog.Debug("sendvoice:" + apolloVoiceLib._SendRecFile(path));
                    isUploadVoice = true;
                    // Returning here means completion is checked no sooner than the next frame.
                    return;
                }
            }

            if (isUploadVoice)
            {
                int state = apolloVoiceLib._GetVoiceUploadState();
                if (state == 0)
                {
                    isUploadVoice = false;

                    // The file id is written into a 256-byte buffer; trailing zero bytes are
                    // trimmed after decoding with the default encoding.
                    byte[] fileKeyBytes = new byte[256];
                    apolloVoiceLib._GetFileID(fileKeyBytes);

                    RequestSendVoiceToGameServer(Encoding.Default.GetString(fileKeyBytes).TrimEnd('\0'), (int)timeLong);

                    // The shared record file is deleted only after its upload has completed.
                    if (File.Exists(m_strRecordFilePath))
                        File.Delete(m_strRecordFilePath);
                }
            }
        }

        public void stopPlay()
        {
            if (isPlayingVoice)
            {
                if (apolloVoiceLib != null) apolloVoiceLib._StopPlayFile();

                isPlayingVoice = false;
                // Listeners get the uin that was playing before it is reset.
                EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.OnFinishVoiceMsg, currentSpeakerUIN, null);
                currentSpeakerUIN = 0L;
            }
        }

        /// <summary>
        /// Acts as a toggle: while something is playing, the call stops it and returns false
        /// without starting voiceFile.
        /// </summary>
        public bool playVoice(string voiceFile,long uin)
        {
            if (isPlayingVoice)
            {
                stopPlay();
                return false;
            }

            if (File.Exists(voiceFile) && apolloVoiceLib != null)
            {
                currentSpeakerUIN = uin;
                isPlayingVoice = true;
                TKLog.Debug("playVoice:"+voiceFile+"|" + apolloVoiceLib._PlayFile(voiceFile));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs nothing during playback, and downloads one message at a time. The first part starts
        /// a download and the second waits until the download state returns to 0.
        /// </summary>
        private void UpdateReciveQue()
        {
            if (!TKUtils.IsMobilePlatform())
            {
                return;
            }
            if (isPlayingVoice)
            {
                return;
            }
            // 下载状态等于0时，才接收下个消息来下载播放
            if (reciveQue.Count > 0 && !isDownloadVoice)
            {
                int state = apolloVoiceLib._GetVoiceDownloadState();

                if (state == 0)
                {
                    TMsgPushVoiceMsg pushVoiceMsg = reciveQue[0];
                    reciveQue.RemoveAt(0);
                    //保存一次speakerUIN，开始下载并且播放语音
                    currentSpeakerUIN = pushVoiceMsg.uin;
                    timeRecLong = pushVoiceMsg.iVoiceDarution;
                    TKLog.Debug("_DownloadVoiceFile:" + apolloVoiceLib._DownloadVoiceFile(m_strDownloadFilePath, pushVoiceMsg.strFileId, false) + " speakUin:" + currentSpeakerUIN + "timeRecLong:" + timeRecLong);
                    isDownloadVoice = true;
                    return;
                }
            }

            if (isDownloadVoice)
            {
                int state = apolloVoiceLib._GetVoiceDownloadState();
                if (state == 0)
                {
                    isPlayingVoice = true;
                    if (File.Exists(m_strDownloadFilePath))
                    {
                        // The download is copied to a file named by the current timestamp, so the
                        // history entry still points at a file after Down.sound is deleted when
                        // playback ends. A copy failure is only logged.
                        string filePath = DataPathManager.instance.getGameVoicePath();
                        string targetFileName = filePath + TKUtils.GetTimestamp(DateTime.Now).ToString() + ".sound";

                        try
                        {
                            if (!Directory.Exists(filePath))
                            {
                                Directory.CreateDirectory(filePath);
                            }
                            File.Copy(m_strDownloadFilePath, targetFileName, true);
                        }
                        catch (Exception e)
                        {
                            TKLog.Error(e.Message);
                        }

                        // Playback uses the download path, not the copy.
                        TKLog.Debug("_PlayFile"+apolloVoiceLib._PlayFile(m_strDownloadFilePath) + " speakUin:" + currentSpeakerUIN);

                        THistoryMsg history = new THistoryMsg();
                        history.mUin = currentSpeakerUIN;
                        history.mMsg = targetFileName;
                        history.iVoiceDarution = timeRecLong;

                        // The event carries the history entry; OnFinishVoiceMsg follows from
                        // UpdatePlayVoice or stopPlay.
                        EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.OnPlayVoiceMsg, history, null);
                    }
                    isDownloadVoice = false;
                }
            }
        }

        private void UpdatePlayVoice()
        {
            if (isPlayingVoice)
            {
                // A state of 0 ends playback and deletes the downloaded file.
                int state = apolloVoiceLib._GetPlayFileState();
                if (state == 0)
                {
                    isPlayingVoice = false;
                    TKLog.Debug("play voice finish:" + currentSpeakerUIN);
                    EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.OnFinishVoiceMsg, currentSpeakerUIN, null);
                    currentSpeakerUIN = 0L;

                    if (File.Exists(m_strDownloadFilePath))
                        File.Delete(m_strDownloadFilePath);
                }
            }
        }

        private void OnDestroy()
        {
            InitNetEvent(false);
            if (TKUtils.IsMobilePlatform())
            {
                apolloVoiceLib._DestoryApolloVoiceEngine();
            }
        }

        void OnApplicationPause(bool pause)
        {
            // This only applies once the system has started and a key has been received. On
            // resume, the queued voice is dropped after the engine resumes.
            if (TKUtils.IsMobilePlatform() && m_start && authkey_expireTime != 0)
            {
                if (pause)
                {
                    apolloVoiceLib._Pause();
                }
                else
                {
                    apolloVoiceLib._Resume();
                    ClearVoice();
                }
            }
        }

        /// <summary>
        /// Only the queues are emptied; flags for an upload or download already in progress stay
        /// set.
        /// </summary>
        protected void ClearVoice()
        {
            sendQue.Clear();
            sendQueTime.Clear();
            reciveQue.Clear();
        }
        #endregion

        public void StartVoiceSystem()
        {
            m_start = true;

            // Both paths are fixed, so every recording and every download overwrites the same
            // file.
            m_strRecordFilePath = Application.persistentDataPath + "/Record.sound";
            m_strDownloadFilePath = Application.persistentDataPath + "/Down.sound";
            if (TKUtils.IsMobilePlatform())
            {
                // Leftover files from an earlier session are removed before the engine is created
                // with the login open id.
                if (File.Exists(m_strRecordFilePath))
                    File.Delete(m_strRecordFilePath);
                if (File.Exists(m_strDownloadFilePath))
                    File.Delete(m_strDownloadFilePath);
                TKLog.Debug("_CreateApolloVoiceEngine:" + apolloVoiceLib._CreateApolloVoiceEngine(ApolloAppId, LoginModel.instance.openId));
                TKLog.Debug("SetMode:" + SetMode(1));
            }

            // Runs on every platform; on other platforms the response only updates
            // isRefreshAuthkey.
            RequestAuthkey();
        }
    }
}
