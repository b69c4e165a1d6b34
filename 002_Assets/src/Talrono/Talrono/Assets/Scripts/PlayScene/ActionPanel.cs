/*
 * Play-scene menu box with four buttons: leave the table, stand up to watch, open the card-type
 * panel, and toggle sound effects. Leaving and standing up ask for confirmation while a game is
 * running and the local player is seated, not a spectator, and their last action id is not 0x37;
 * otherwise they act at once.
 */
namespace TelroNor
{
    using MiniGameProtoTexas;
    using IxlaRio;
    using UnityEngine;
    using UnityEngine.UI;

    public class ActionPanel : BaseBoxInPlayScene
    {
        public Button[] actionButtons;
        public GameObject multVoice;
        public CanvasGroup standupBtn;

        protected override void InitUI()
        {
            base.InitUI();
            // The indicator object is shown while sound effects are off.
            this.multVoice.SetActive(!SysSettingModel.instance.IsEffectVolume());
            // The stand-up button is at half opacity when the player is not at the table or
            // mStandupToView is set.
            this.standupBtn.alpha = TableModel.instance.IsInTable() ? 1f : 0.5f;
            if ((this.standupBtn.alpha > 0.6f) && TableModel.instance.mStandupToView)
            {
                this.standupBtn.alpha = 0.5f;
            }
            this.actionButtons[0].onClick.AddListener(delegate {
                PlayerData myPlayerData = TableModel.instance.GetMyPlayerData();
                if (TableModel.instance.IsInTable() && ((myPlayerData != null) && ((myPlayerData.lastActionCmdId != 0x37) && (!myPlayerData.isLookOn && TableModel.instance.bGameStart))))
                {
                    // The box starts closing before the dialog opens, so cancelling leaves the
                    // player in the scene with the menu gone.
                    base.FadeOut();
                    InfoPanel.ShowInfoPanel("牌局未结束,您确定要退出牌局吗？", InfoPanel.OK | InfoPanel.CANCEL, 0f, true, delegate (int flag, bool isTimeOut) {
                        if (flag == InfoPanel.OK)
                        {
                            this.QuitPlayScene();
                        }
                    }, null, string.Empty, string.Empty, null);
                }
                else
                {
                    this.QuitPlayScene();
                }
            });
            this.actionButtons[1].onClick.AddListener(delegate {
                // The click acts only when the player is at the table or mStandupToView is not
                // set.
                if (TableModel.instance.IsInTable() || !TableModel.instance.mStandupToView)
                {
                    PlayerData myPlayerData = TableModel.instance.GetMyPlayerData();
                    if (TableModel.instance.IsInTable() && ((myPlayerData != null) && ((myPlayerData.lastActionCmdId != 0x37) && (!myPlayerData.isLookOn && TableModel.instance.bGameStart))))
                    {
                        InfoPanel.ShowInfoPanel("牌局未结束,您确定要站起吗？", InfoPanel.OK | InfoPanel.CANCEL, 0f, true, delegate (int flag, bool isTimeOut) {
                            if (flag == InfoPanel.OK)
                            {
                                PlayScene.instance.PlayerStandUp2View();
                            }
                        }, null, string.Empty, string.Empty, null);
                    }
                    else
                    {
                        PlayScene.instance.PlayerStandUp2View();
                    }
                    // Closes the box whether the dialog was shown or the stand-up ran directly.
                    base.FadeOut();
                }
            });
            this.actionButtons[2].onClick.AddListener(delegate {
                PlayScene.instance.ShowBoxInPlayScene("CardTypePanel");
                base.FadeOut();
            });
            this.actionButtons[3].onClick.AddListener(delegate {
                // Flips the stored setting, then shows the indicator when effects are now off.
                bool effectVolume = !SysSettingModel.instance.IsEffectVolume();
                SysSettingModel.instance.SetIsEffectVolume(effectVolume);
                this.multVoice.SetActive(!effectVolume);
            });
        }

        protected void QuitPlayScene()
        {
            // Steps run in order: InitTableModelEvent(false), the stand-up request, the data reset
            // and replay clear, and only then the scene change.
            PlayScene.instance.InitTableModelEvent(false);
            TableModel.instance.RequestStandUp();
            TableModel.instance.ResetData();
            ReplayManager.Instance.Clear();
            GameSystem.instance.sceneManager.GotoScene("MainScen_ugui");
            // -2 is Unity's SleepTimeout.SystemSetting, returning screen sleep to the device
            // setting.
            Screen.sleepTimeout = -2;
        }

    }
}
