/*
 * Renders one chat history entry as either a text bubble or a voice-message button, and reports
 * the height it takes so a list can stack entries. UpdateView casts the bound data to THistoryMsg
 * and passes its fields to setChatMsg. setChatMsg lays out the active bubble and stores the voice
 * file, sender and duration that the voice button uses later. Tapping the voice button starts
 * playback, swaps the speaker icons and sets a timer that swaps them back after the duration; an
 * OnFinishVoiceMsg event for the same sender also swaps them back. The listener is attached in
 * InitUI and detached in OnDestroy, which also clears the pending timer.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class ChatItem : ItemRender , IEventListener
    {
        public Text mChatMsg;
        public HeadIcon mPlayerHead;
        public GameObject mChatBg;
        public GameObject mVoiceBg;
        public Button mVoiceBtn;
        public Button mChatBtn;

        public GameObject mStaySpeaker;
        public GameObject mPlaySpeaker;

        public Text voiceTime;

        /// <summary>
        /// Widest the text may get before it wraps; a shorter message shrinks its bubble to fit.
        /// </summary>
        public int mChatTextWidth = 390;

        /// <summary>
        /// Set only for audio entries and null for text entries, so the voice button does nothing
        /// on a text entry.
        /// </summary>
        private string mVoiceFile;
        /// <summary>
        /// Sender id of an audio entry, compared with the id carried by OnFinishVoiceMsg; a text
        /// entry resets it to 0.
        /// </summary>
        private long mUin;

        private int _height;
        private long voiceTimeLong;

        /// <summary>
        /// Distance from the item origin to the bottom of the visible bubble, computed by
        /// setChatMsg; ChatListGrid reads it to stack rows.
        /// </summary>
        public int mHeight
        {
            get
            {
                return _height;
            }
        }

        /// <summary>
        /// Id of the latest playback timer; OnDestroy clears it so the callback cannot run on
        /// destroyed objects.
        /// </summary>
        long mTimerId;

        protected override void InitUI()
        {
            base.InitUI();

            mVoiceBtn.onClick.AddListener(() =>
            {
                if (mVoiceFile != null)
                {
                    if (ApolloVoiceExternal.Instance.playVoice(mVoiceFile, mUin))
                    {
                        mStaySpeaker.SetActive(false);
                        mPlaySpeaker.SetActive(true);

                        // voiceTimeLong is the timeout, so the idle icon comes back after the
                        // message's recorded duration, or sooner if OnFinishVoiceMsg arrives
                        // first.
                        mTimerId = TimerManager.instance.SetTimeout((id, p1, p2) =>
                        {
                            mStaySpeaker.SetActive(true);
                            mPlaySpeaker.SetActive(false);
                        }, voiceTimeLong);
                    }
                    else
                    {
                        // Playback was refused, so the idle speaker icon stays shown.
                        mStaySpeaker.SetActive(true);
                        mPlaySpeaker.SetActive(false);
                    }
                }
            });

            mChatBtn.onClick.AddListener(()=>{
                // Tapping a text bubble broadcasts its text through OnCopyChatText.
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnCopyChatText, mChatMsg.text);
            });

            initEvent(true);

        }

        protected override void OnDestroy()
        {
            initEvent(false);
            TimerManager.instance.ClearTimeout(mTimerId);
            base.OnDestroy();
        }

        void initEvent(bool isAttach)
        {
            EventDispatcherManager.instance.AttachListener(this, ModelEvent.OnFinishVoiceMsg, isAttach);
        }

        public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
        {
            // param1 is unboxed as long, so the event has to carry the sender id as a boxed long.
            if (key == (uint)ModelEvent.OnFinishVoiceMsg
                && (long)param1 == mUin)
            {
                mStaySpeaker.SetActive(true);
                mPlaySpeaker.SetActive(false);
            }
            return false;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            THistoryMsg msgData = data as THistoryMsg;
            if (msgData != null)
            {
                setChatMsg(msgData.mUin, msgData.mNickName, msgData.mMsg, msgData.mFaceUrl, msgData.iVoiceDarution, (EChatType)msgData.mChatType);
            }
        }

        public int GetListenerPriority(uint eventKey)
        {
            return 0;
        }

        public void setChatMsg(long uin, string nickName, string chatMsg, string faceUrl, long timeLong, EChatType chatType)
        {
            mPlayerHead.UpdateHeadUrl(faceUrl);
            // Both fields are cleared first, so a reused item carries nothing over from its
            // previous entry.
            mVoiceFile = null;
            mChatMsg.text = string.Empty;
            if (chatType == 0)
            {
                mVoiceBg.SetActive(false);
                mChatBg.SetActive(true);
                mStaySpeaker.SetActive(false);
                mPlaySpeaker.SetActive(false);

                // The box is reset to mChatTextWidth before measuring, so the wrap width behind
                // preferredHeight does not depend on the previous entry's layout.
                mChatMsg.GetComponent<RectTransform>().sizeDelta = new Vector2(mChatTextWidth, mChatMsg.GetComponent<RectTransform>().sizeDelta.y);
                mUin = 0;
                mChatMsg.text = chatMsg;
                // Short text shrinks the box to its natural size, and the background adds 44 in
                // width and 30 in height. Example: preferred 200x40 gives a 200x40 box and a
                // 244x70 background. Longer text keeps width 390 and wraps, which gives a 434-wide
                // background.
                if(mChatMsg.GetComponent<RectTransform>().sizeDelta.x > mChatMsg.preferredWidth)
                {
                    mChatMsg.GetComponent<RectTransform>().sizeDelta = new Vector2(mChatMsg.preferredWidth, mChatMsg.preferredHeight);
                    mChatBg.GetComponent<RectTransform>().sizeDelta = new Vector2(mChatMsg.preferredWidth+44, mChatMsg.preferredHeight+30);
                }
                else
                {
                    mChatMsg.GetComponent<RectTransform>().sizeDelta = new Vector2(mChatMsg.GetComponent<RectTransform>().sizeDelta.x, mChatMsg.preferredHeight);
                    mChatBg.GetComponent<RectTransform>().sizeDelta = new Vector2(mChatMsg.GetComponent<RectTransform>().sizeDelta.x + 44, mChatMsg.preferredHeight + 30);
                }

                // Height is the background's depth below the origin plus its own height. Example:
                // a background at y -20 that is 70 tall gives 90.
                _height = (int)(-mChatBg.GetComponent<RectTransform>().localPosition.y) + (int)mChatBg.GetComponent<RectTransform>().sizeDelta.y;
            }
            else if (chatType == EChatType.e_Audio)
            {
                mVoiceBg.SetActive(true);
                mChatBg.SetActive(false);
                mVoiceFile = chatMsg;
                _height = (int)(-mVoiceBg.GetComponent<RectTransform>().localPosition.y) + (int)mVoiceBg.GetComponent<RectTransform>().sizeDelta.y;

                // A negative duration is clamped to 0, which gives the 160-wide base button.
                timeLong = timeLong > 0 ? timeLong : 0;

                // The button grows by 12 per unit of duration on top of a 160 base. Example: 5
                // adds 60 for a 220-wide button.
                long width = timeLong * 12;
                mVoiceBtn.GetComponent<RectTransform>().sizeDelta = new Vector2(160 + width, mVoiceBtn.GetComponent<RectTransform>().sizeDelta.y);
                voiceTime.text = timeLong.ToString() + "''";
                // The duration label is mirrored. For the local player x is positive, for others
                // it is negative. Example: extra width 60 puts it at 300 or -300.
                float scale = -1;
                if (uin == (long)LoginModel.instance.uin)
                {
                    scale = 1;
                }
                voiceTime.GetComponent<RectTransform>().anchoredPosition = new Vector2((-240 - width) * scale, voiceTime.GetComponent<RectTransform>().anchoredPosition.y);
                mUin = uin;
                
                mStaySpeaker.SetActive(true);
                mPlaySpeaker.SetActive(false);

                voiceTimeLong = timeLong;
            }
        }

    }
}
