/*
 * Extends the self-info panel with actions on another player. InitUI wires each listener once, and
 * each listener reads playerData only when clicked, so it acts on whoever SetPlayerInfo set last,
 * then fades the panel out.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
    /// <summary>
    /// 牌桌上点别人的头像：信息同自己的，另可扔魔法表情（0-4 炸弹、鸡、玫瑰、水、番茄）、加好友、@他聊天
    /// </summary>
    public class OtherInfoPanel : SelfInfoPanel
    {
        public Button[] magicFaceButtons;
        public Button addFriendButton;
        public Button chatButton;

        protected override void InitUI()
        {
            base.InitUI();
            for (int i = 0; i < magicFaceButtons.Length; i++)
            {
                // A per-iteration copy, so each listener keeps its own index; capturing i itself
                // would give every button the value magicFaceButtons.Length.
                int interactId = i;
                magicFaceButtons[i].onClick.AddListener(delegate {
                    TableModel.instance.RequestInteract(playerData.uin, interactId);
                    FadeOut();
                });
            }
            addFriendButton.onClick.AddListener(delegate {
                FriendModel.instance.RequestAddFriendToList(playerData.uin);
                FadeOut();
            });
            chatButton.onClick.AddListener(delegate {
                EventDispatcherManager.instance.FireEvent(ModelEvent.OnShowChatPanel, "@" + playerData.name + " ");
                FadeOut();
            });
        }
    }
}
