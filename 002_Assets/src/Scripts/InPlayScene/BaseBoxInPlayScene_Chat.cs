/*
 * Runs the in-game chat input box. Pressing send takes the typed text, clears the field and closes
 * the panel, and it sends the text through ChatModel only when it is non-empty. Text left unsent
 * is saved to ChatModel when the panel is destroyed and restored on the next Start. Copied chat
 * text overrides the restored text at Start, and it also fills the field while the panel is open.
 * The history list is filled once, in Start.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
    public class ChatPanel : BaseBoxInPlayScene
    {
        public Button sendBtn;

        public InputField chatInput;

        public RectTransform chatListRect;

        public RectTransform mChatPanelRect;
        
        public ChatListGrid mChatListPanel;

        public string copyText = null;

        void Start()
        {
            base.Start();
            sendBtn.onClick.AddListener(delegate
            {
                chatInput.DeactivateInputField();
                string msg = chatInput.text;
                chatInput.text = string.Empty;
                FadeOut();
                // The panel has already faded out at this point, so an empty message closes it
                // without sending anything.
                if (msg.Length > 0)
                {
                    ChatModel.instance.sendTMsgRequestTalkOnTable(msg);
                }
            });

            if (ChatModel.instance.m_lastInput != null)
            {
                chatInput.text = ChatModel.instance.m_lastInput;
            }

            // This runs after the restored text, so copied text wins when both are set.
            if (copyText != null && copyText != string.Empty)
            {
                chatInput.text = copyText;
            }
            chatInput.onValueChange.AddListener(delegate (String str)
            {
            });
            loadHistoryData();
        }

        void OnDestroy()
        {
            // Saving here lets an unfinished message survive closing and reopening the panel.
            ChatModel.instance.m_lastInput = chatInput.text;
            base.OnDestroy();
        }

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnCopyChatText, onCopyChatText);
        }

        public void onCopyChatText(object param1, object param2)
        {
            // A parameter that is not a string becomes null, and the input is then left unchanged.
            copyText = param1 as string;
            if (copyText !=null)
            {
                chatInput.text = copyText;
            }
        }

        private void loadHistoryData()
        {
            // The grid gets the array that ToArray builds when the panel starts, not the live
            // collection.
            mChatListPanel.source = ChatModel.instance.mTHistoryMsgList.ToArray();
        }
    }
}
