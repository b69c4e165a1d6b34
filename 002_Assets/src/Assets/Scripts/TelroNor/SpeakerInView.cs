/*
 * Slides a banner into view for a chat message, an emote or a speaking indicator, then slides it
 * away. Each show method first calls reset, which hides the name, speaker icon and chat text and
 * clears the scroll state, then turns on its own parts and calls open. Chat text is shown one line
 * at a time: setChatMsg measures the line count, and Update holds each line for three seconds and
 * scrolls up one line at a time. Close tweens the banner off and hides it when iTween calls back
 * CloseComplete.
 */
using UnityEngine;
using IxlaRio;
using System;


//显示在视图上的信息
namespace TelroNor
{
    public class SpeakerInView : MonoBehaviour
    {
        public UnityEngine.UI.Text nameText;
        public GameObject mSpeaker;
        public RectTransform mFaceContainer;
        public UnityEngine.UI.Text mChatText;
        /// <summary>
        /// Number of lines in the current chat message; Update does nothing while it is zero.
        /// </summary>
        private int mLineCount = 0;
        /// <summary>
        /// Index of the line currently in view.
        /// </summary>
        private int mCurLineCount = 0;
        /// <summary>
        /// Millisecond timestamp when the current line became fully visible; zero means it has not
        /// been stamped yet.
        /// </summary>
        private  long mStartShowTime = 0;
        private bool mSrolling = false;
        /// <summary>
        /// Height of one text line, measured from sample text in setChatMsg.
        /// </summary>
        private float mLineHeight = 0;

        private RectTransform mRectTransform;
        // Use this for initialization
        void Awake()
        {
            this.mRectTransform = this.mChatText.GetComponent<RectTransform>();
        }

        // Update is called once per frame
        void Update()
        {

            if ( mLineCount > 0)
            {
                // The first frame after a new message stamps the start time, so the three-second
                // hold counts from when Update first sees it.
                if (mStartShowTime == 0)
                {
                    mStartShowTime = TKUtils.GetTimestamp(DateTime.Now);
                }
                if (mSrolling)
                {
                    // Target offset: moving the text up by one line height per line passed shows
                    // line mCurLineCount. For example, with 20-unit lines the third line (index 2)
                    // needs y = 40.
                    float curLineHeight = mLineHeight * mCurLineCount;
                     int  scrollSpeed = 1;
                    if (this.mRectTransform.localPosition.y< curLineHeight)
                    {
                        if (this.mRectTransform.localPosition.y + scrollSpeed < curLineHeight)
                        {
                            // Moves one unit per frame, so scroll speed depends on frame rate.
                            this.mRectTransform.localPosition = new Vector3(0, this.mRectTransform.localPosition.y + scrollSpeed, 0);
                        }else
                        {
                            // Clamps to the exact target so the loop does not overshoot.
                            this.mRectTransform.localPosition = new Vector3(0, curLineHeight, 0);
                        }
                       
                    }else
                    {
                        mSrolling = false;
                        // Scrolling done: restarts the three-second hold for the line now showing.
                        mStartShowTime = TKUtils.GetTimestamp(DateTime.Now);
                    }
                }else
                {
                    long currentTimeMillis = TKUtils.GetTimestamp(DateTime.Now);
                    if (currentTimeMillis - mStartShowTime > 3000)
                    {
                        mCurLineCount ++;
                        // After the last line's hold, mLineCount is zeroed so Update goes idle and
                        // the banner closes.
                        if ( mCurLineCount < mLineCount)
                        {
                            mSrolling = true;
                        }else
                        {
                            mLineCount = 0;
                            Close();
                        }
                    }
                }
            }
        }


        void reset()
        {
            this.nameText.gameObject.SetActive(false);
            this.mSpeaker.SetActive(false);
            this.mChatText.gameObject.SetActive(false);
            mCurLineCount = 0;
            mStartShowTime = 0;
            mSrolling = false;
            mLineCount = 0;
        }

        public void showChatText(string nameStr, string msg)
        {
            gameObject.SetActive(true);
            reset();
            this.mChatText.gameObject.SetActive(true);
            string nameAndMsg = nameStr + ":" + msg;
            setChatMsg(nameAndMsg);
            open();
        }

        /// <summary>
        /// Sets the text to a one-line sample to measure a line's height, then sets the real
        /// message and divides the two heights. For example, 60 / 20 gives 3 lines; any fraction is
        /// truncated.
        /// </summary>
        public void setChatMsg(string chatMsg)
        {
            this.mChatText.text = "测试行高";
            mLineHeight = mChatText.preferredHeight;
            this.mChatText.text = chatMsg;
            mCurLineCount = 0;
            mStartShowTime = 0;
            mSrolling = false;
            // The text rect grows to the full message height, and the parent is expected to clip
            // it so only one line shows at a time.
            mRectTransform.sizeDelta = new Vector2(mRectTransform.sizeDelta.x, mChatText.preferredHeight);
            float chatLineCount = mChatText.preferredHeight / mLineHeight;
           mLineCount = (int)chatLineCount;


            this.mRectTransform.localPosition = new Vector3(0, 0, 0);
        }

        public void showFace(string nameStr, string uin ,int index)
        {
            gameObject.SetActive(true);
            reset();
            this.nameText.gameObject.SetActive(true);
            SetPlayerNameText(nameStr,uin);
            FaceMananger.instance.PlayNormalFace(index, mFaceContainer, true);
            // Emotes close on a fixed 2-second timer rather than through the line timer in Update.
            TKUtils.SetTimeout(gameObject, () => { Close(); }, 2.0f);
            open();
        }

        /// <summary>
        /// Unlike the other show methods, this leaves closing to the caller; open still activates
        /// the object.
        /// </summary>
        public void showSpeaker(string nameStr,string uin)
        {
            reset();
            this.nameText.gameObject.SetActive(true);
            this.mSpeaker.SetActive(true);
            TKLog.Debug("旁观这inview:" + nameStr);
            SetPlayerNameText(nameStr, uin);
            open();
        }

        public void open()
        {
            gameObject.SetActive(true);
            // Slides in to local y 627 over 0.3 s.
            iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0, 627, 0), "islocal", true, "time",0.3f));
        }
        public void Close()
        {
            // iTween calls CloseComplete by name when the tween ends, so renaming that method
            // would leave the banner active off-screen at y 695.
            iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0, 695, 0), "islocal", true, "time", 0.3f,"oncomplete", "CloseComplete"));
        }

        protected void CloseComplete()
        {
            gameObject.SetActive(false);
        }

        private void SetPlayerNameText(string str,string uin)
        {
            // The name is cut to fit the name text's current width, and a colon is appended after
            // cutting.
            int length = (int)this.nameText.GetComponent<RectTransform>().sizeDelta.x;
            UIUtils.SetCutText(this.nameText, str,uin, length);
            this.nameText.text = this.nameText.text + ":";
        }
    }

}
