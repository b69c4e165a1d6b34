/*
 * Shows a chat message one line at a time in a fixed window. Each line is held for a while, then
 * the text scrolls up one line, and after the last line the object hides itself. setChatMsg
 * measures the line height, counts the lines and resets the state. Update runs the hold-and-scroll
 * cycle every frame.
 */
using IxlaRio;
using UnityEngine;
using System;
using UnityEngine.UI;

namespace TelroNor
{
public class ChatMsgDisplay : MonoBehaviour {

    public Text mChatMsg;

    /// <summary>
    /// Line count is the total preferred height divided by one line's height, truncated: 95 over 30
    /// gives 3.
    /// </summary>
    int mLineCount = 0;

    int mCurLineCount = 0;

    long mStartShowTime;

    bool mSrolling;
    

    float mLineHeight;

    RectTransform mRectTransform;

	void Start () {
	
	}
	
	void Update () {
        if (mLineCount > 0 )
        {
            if (mStartShowTime == 0)
            {
                mStartShowTime = TKUtils.GetTimestamp(System.DateTime.Now);
            }
            // While scrolling, the text moves up one unit per frame until it reaches mCurLineCount
            // line heights. It is then clamped and the hold timer restarts.
            if (mSrolling)
            {
                float height = mLineHeight * mCurLineCount;
                int itemCount = 1;
                if (mRectTransform.localPosition.y < height)
                {
                    if (mRectTransform.localPosition.y + itemCount < height)
                    {
                        mRectTransform.localPosition = new Vector3(0, mRectTransform.localPosition.y + itemCount, 0);
                    }
                    else
                    {
                        mRectTransform.localPosition = new Vector3(0, height, 0);
                    }
                }
                else
                {
                    mSrolling = false;
                    mStartShowTime = TKUtils.GetTimestamp(System.DateTime.Now);
                }
            }
            else
            {
                long now = TKUtils.GetTimestamp(System.DateTime.Now);
                // After 2200 timestamp units the display moves to the next line. Example: 3 lines
                // of height 30 scroll to 30, then 60, and the object hides after the third hold.
                if (now - mStartShowTime > 2200)
                {
                    mCurLineCount++;
                    if (mCurLineCount < mLineCount)
                    {
                        mSrolling = true;
                    }
                    else
                    {
                        this.gameObject.SetActive(false);
                    }
                }
            }
        }
	}
    

    public void setChatMsg(string chatMsg)
    {
        mRectTransform = mChatMsg.GetComponent<RectTransform>();
        // A short sample string is laid out first, and its preferred height is used as the height
        // of one line.
        mChatMsg.text = "测试行高";
        mLineHeight = mChatMsg.preferredHeight;
        mChatMsg.text = chatMsg;
        mCurLineCount = 0;
        mStartShowTime = 0;
        mSrolling = false;
        mRectTransform.sizeDelta = new Vector2(mRectTransform.sizeDelta.x, mChatMsg.preferredHeight);
        float lineCount = mChatMsg.preferredHeight / mLineHeight;
        mLineCount = (int)lineCount;
        // Reset to the top so the first line shows.
        mRectTransform.localPosition = new Vector3(0, 0, 0);
    }
}
}
