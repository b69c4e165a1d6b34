/*
 * Drives one seat's view at the poker table: name, chip total, head image, cards, action label,
 * bet chips, timers and chat bubble. Clicking the seat opens an info panel. UpdateView and
 * updateMoney store the PlayerData that most other methods read. LevelComplete drops that data and
 * hides the seat, after which SetAction, ShowCardType and seat clicks return early until data is
 * set again. Chips are created as children of the seat and tweened into the chip pot's container,
 * later tweened out to a target transform, and the pot label is refreshed from the stored betChip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
    public class Player : MonoBehaviour
    {
        /// <summary>
        /// Seat index on screen; viewId 0 combined with TableModel.instance.mySeatId not being -1
        /// selects the local player's own behaviour (own chip pot, speak countdown, self info
        /// panel), while the card type label checks viewId 0 alone.
        /// </summary>
        public int viewId;
        public Text playerName;
        public Text totalMoney;
        public PokerCardGroup pokerCardGroup;
        public GameObject dealerPosition;
        public GameObject cardTypeContainer;
        public Text cardTypeLable;
        public GameObject enterPosition;
        public GameObject mChatDisplayPanel;

        /// <summary>
        /// Set by UpdateView and updateMoney and cleared by LevelComplete; null means the seat is
        /// empty.
        /// </summary>
        private PlayerData _playerData = null;
        public PlayerData playerData
        {
            get { return _playerData; }
        }

        public Button playerButton;
        public PlayerChipPot playerChipPot;
        public PlayerHead playerHead;
        public GameObject winBody;
        public GameObject voiceSpeaker;
        /// <summary>
        /// Action labels by index: 0 Bet, 1 Call, 2 Check, 3 Fold, 4 ALLIN; clearAction walks the
        /// first five, so the array needs at least five entries.
        /// </summary>
        public GameObject[] mAction;

        public GameObject mThinkEffect;
        public GameObject mHeadThinkEffect;
        public Text mHeadThinkEffectText;

        public GameObject mBackImage;
        public iTween.EaseType easeType = iTween.EaseType.easeInOutQuart;

        /// <summary>
        /// Resets per-hand visuals without touching the stored data or the seat's active state, and
        /// shows the name again. The SetAction(None) call inside takes effect only if the seat is
        /// active and has data.
        /// </summary>
        public void clear()
        {
            mChatDisplayPanel.gameObject.SetActive(false);
            StopCountDown();
            CloseWinFrame();
            ClearAddChip();
            CleanCard();
            clearAction();
            voiceSpeaker.gameObject.SetActive(false);
            SetAction(PlayerAction.None);
            pokerCardGroup.gameObject.SetActive(false);
            playerName.gameObject.SetActive(true);
            if (cardTypeContainer != null)
            {
                cardTypeContainer.SetActive(false);
            }
            mHeadThinkEffect.gameObject.SetActive(false);
        }

        public void Leave()
        {
            LevelComplete();
        }

        public void LevelComplete()
        {
            // Hiding the seat and dropping the data before clear runs makes the SetAction(None)
            // inside clear return early.
            gameObject.SetActive(false);
            playerName.text = string.Empty;
            totalMoney.text = string.Empty;
            _playerData = null;
            clear();
        }

        public void Enter(bool animation = true)
        {
          
        }

        /// <summary>
        /// Snaps an active seat back to its parent's origin; inactive seats keep their position.
        /// </summary>
        public void SetToTable()
        {
            if (gameObject.activeSelf)
            {
                transform.localPosition = Vector3.zero;
            }
        }

        /// <summary>
        /// Refreshes only the chip total text; playerData must not be null because totalChip is
        /// read directly.
        /// </summary>
        public void updateMoney(PlayerData playerData)
        {
            _playerData = playerData;
            string strMoney = IxlaRio.TKNumberFormat.FormatMoney(playerData.totalChip);
            totalMoney.text = strMoney;
        }

        /// <summary>
        /// A null argument clears the stored data but leaves the seat's visuals as they were;
        /// otherwise the seat and its card group are shown and name, chips and head image are
        /// filled in.
        /// </summary>
        public void UpdateView(PlayerData playerData)
        {
            _playerData = playerData;
            if (playerData != null)
            {
                playerChipPot.isSelf = viewId == 0 && TableModel.instance.mySeatId != -1;
                gameObject.SetActive(true);             
                pokerCardGroup.gameObject.SetActive(true);   
                SetPlayerNameText(playerData.name , playerData.uin.ToString());
                string strMoney = IxlaRio.TKNumberFormat.FormatMoney(playerData.totalChip);
                totalMoney.text = strMoney;
                playerHead.UpdateHeadUrl(playerData.headUrl);
                // Onlookers and players whose last command id is 55 are drawn at half opacity.
                bool isLookUp = _playerData.isLookOn || _playerData.lastActionCmdId == 55;
                SetAlpha(isLookUp ? 0.5f : 1f);
            }
        }

        public bool HasBetChip()
        {
            return playerChipPot.HasBetChip();
        }

        /// <summary>
        /// Creates a chip at the seat origin and, over 0.3 s, fades its alpha from 0.3 to 1 while
        /// moving it to the pot container. On completion fCallback runs first, then the chip is
        /// reparented into the container and the pot label is refreshed.
        /// </summary>
        public void AddChip(long money, IxlaRio.TKCallback.FunVoid fCallback = null)
        {
            Chip chipController = CreateChip(money);
            // The target is summed in the seat's local space because the chip stays parented to
            // the seat during the move ("islocal" true).
            Vector3 end = playerChipPot.transform.localPosition + playerChipPot.chipContainer.transform.localPosition;
           
            IxlaRio.TKCallback.FunVoid moveCallback = () =>
            {
                if (fCallback != null)
                {
                    fCallback();
                }
                chipController.transform.SetParent(playerChipPot.chipContainer.transform);
                UpdateChipPot();
            };

            iTween.ValueTo(gameObject, iTween.Hash(
                                "from", 0.3f,
                                "to", 1.0f,
                                "time", 0.3f,
                                "easetype", iTween.EaseType.easeOutQuad,
                                "onupdate", IxlaRio.TKCallback.CreateAction(new IxlaRio.TKCallback.FunObject((x) =>
                {
                    chipController.alpha = (float)x;
                }))));

            iTween.MoveTo(chipController.gameObject, iTween.Hash(
                    "position", end,
                    "islocal", true,
                    "time", 0.3f,
                    "easetype", iTween.EaseType.easeOutQuad,
                    "oncomplete", IxlaRio.TKCallback.CreateAction(moveCallback)));
        }

        /// <summary>
        /// Rebuilds the pot without animation as a single chip worth the stored betChip, placed
        /// directly in the container; requires stored data.
        /// </summary>
        public void resumeChipPot()
        {
            Chip chipController = CreateChip(_playerData.betChip);
            Vector3 end = playerChipPot.transform.localPosition + playerChipPot.chipContainer.transform.localPosition;
            chipController.gameObject.GetComponent<Transform>().localPosition = end;
            chipController.transform.SetParent(playerChipPot.chipContainer.transform);
            UpdateChipPot();
        }


        public void UpdateChipPot()
        {
            // Example: betChip 500 with totalChip 0 shows 500 and passes true as the isAllin
            // argument; betChip 0 hides the pot and zeroes its label.
            if (_playerData.betChip != 0)
            {
                playerChipPot.gameObject.SetActive(true);
                playerChipPot.SetMoney(_playerData.betChip, _playerData.totalChip == 0 ? true : false);
            }
            else
            {
                playerChipPot.gameObject.SetActive(false);
                playerChipPot.SetMoney(0, false);
            }
        }

        /// <summary>
        /// Empties the chip container and hides the pot; the stored betChip is not changed, so a
        /// later UpdateChipPot can show it again.
        /// </summary>
        public void ClearAddChip()
        {
            TKUtils.RemoveAllChildren(playerChipPot.chipContainer);
            playerChipPot.gameObject.SetActive(false);
        }


        /// <summary>
        /// The ante chip starts at the seat and tweens over 0.4 s into trans; it never enters this
        /// seat's pot.
        /// </summary>
        public void AddAnte(Transform trans, int money, IxlaRio.TKCallback.FunVoid fCallback = null)
        {
            Chip chipController = CreateChip(money);
            chipController.TweenToParent(trans, 0.4f, fCallback);
        }

        public void MoveBetChipTo(Transform trans, IxlaRio.TKCallback.FunVoid fCallback)
        {
            // Children are copied to a list first so that reparenting chips during the tween loop
            // cannot disturb the iteration over the container.
            List<Transform> chips = new List<Transform>();

            foreach (Transform tChip in playerChipPot.chipContainer.transform)
            {
                chips.Add(tChip);
            }

            foreach (Transform tChip in chips)
            {
                Chip chip = tChip.GetComponent<Chip>();
                if (chip != null)
                {
                    // fCallback is handed to every chip's tween, not just one.
                    chip.TweenToParent(trans, 0.4f, fCallback);
                }
                
            }
            playerChipPot.gameObject.SetActive(false);
        }

        /// <summary>
        /// Tweens every chip into trans and destroys it on arrival; only the first chip's tween
        /// carries fcallback, so callers are notified once. Returns whether any chip was found,
        /// which tells the caller whether a callback is coming.
        /// </summary>
        public bool MoveBetChipToTable(Transform trans , IxlaRio.TKCallback.FunVoid fcallback = null)
        {
            bool bFirst = false;
            foreach (Transform tran in playerChipPot.chipContainer.transform)
            {
                Chip chip = tran.GetComponent<Chip>();
                if (chip != null)
                {
                    if (bFirst == false)
                    {
                        bFirst = true;
                        chip.TweenToParent(trans, 0.4f, () => {
                            Destroy(chip.gameObject);
                            if (fcallback != null)
                            {
                                fcallback();
                            }
                        });
                    }
                    else
                    {
                        chip.TweenToParent(trans, 0.4f, () => {
                            Destroy(chip.gameObject);
                        });
                    }
                }
                
            }
            playerChipPot.gameObject.SetActive(false);
            return bFirst;
        }

        /// <summary>
        /// CleanCardType checks viewId itself, so the outer check only avoids the call for other
        /// seats.
        /// </summary>
        public void CleanCard()
        {
            pokerCardGroup.CleanCard();
            if (viewId == 0)
            {
                CleanCardType();
            }
        }

        /// <summary>
        /// Maps a server request command to the displayed action; any command not listed, including
        /// non-betting ones, shows no action.
        /// </summary>
        public void SetAction(MiniGameProtoTexas.CmdType cmdType)
        {
            switch (cmdType)
            {
                case MiniGameProtoTexas.CmdType.CMD_REQUEST_BET:
                    {
                        SetAction(PlayerAction.Bet);
                        break;
                    }
                case MiniGameProtoTexas.CmdType.CMD_REQUEST_CALL:
                    {
                        SetAction(PlayerAction.Call);
                        break;
                    }
                case MiniGameProtoTexas.CmdType.CMD_REQUEST_ALLIN:
                    {
                        SetAction(PlayerAction.ALLIN);
                        break;
                    }
                case MiniGameProtoTexas.CmdType.CMD_REQUEST_CHECK:
                    {
                        SetAction(PlayerAction.Check);
                        break;
                    }
                case MiniGameProtoTexas.CmdType.CMD_REQUEST_FOLD:
                    {
                        SetAction(PlayerAction.Fold);
                        break;
                    }
                default:
                    {
                        SetAction(PlayerAction.None);
                        break;
                    }

            }
        }
 
        /// <summary>
        /// Last action applied by SetAction on an active seat with data; read by GetPlayerAction.
        /// </summary>
        PlayerAction m_action;

        /// <summary>
        /// Ignored when the seat is hidden or empty, and m_action then keeps its old value. Folded
        /// players and onlookers are dimmed to half opacity and everyone else is restored to full.
        /// </summary>
        public void SetAction(PlayerAction action)
        {
            if (!gameObject.activeSelf || _playerData == null)
            {
                return;
            }

            bool bIsLookUp = _playerData.isLookOn || action == PlayerAction.Fold;

            SetAlpha(bIsLookUp ? 0.5f : 1f);
            playerName.gameObject.SetActive(true);

            // All labels are cleared and the back image shown first, so at most one label is
            // visible; Fold and None hide the back image again, and None puts the player's name
            // back instead of a label.
            clearAction();
            mBackImage.gameObject.SetActive(true);
            if (action == PlayerAction.Bet)
            {
                playerName.gameObject.SetActive(false);
                mAction[0].SetActive(true);
            }
            else if (action == PlayerAction.Call)
            {
                playerName.gameObject.SetActive(false);
                mAction[1].SetActive(true);
            }
            else if (action == PlayerAction.Check)
            {
                playerName.gameObject.SetActive(false);
                mAction[2].SetActive(true);
            }
            else if (action == PlayerAction.Fold)
            {
                mBackImage.gameObject.SetActive(false);
                playerName.gameObject.SetActive(false);
                mAction[3].SetActive(true);
            }
            else if (action == PlayerAction.ALLIN)
            {
                playerName.gameObject.SetActive(false);
                mAction[4].SetActive(true);
            }
            else if (action == PlayerAction.None)
            {
                mBackImage.gameObject.SetActive(false);
                SetPlayerNameText(_playerData.name , _playerData.uin.ToString());
            }

            m_action = action;
        }

        public void clearAction()
        {
            for(int i =0;i<5;i++)
            {
                mAction[i].SetActive(false);
            }
            mBackImage.gameObject.SetActive(false);
        }

        public PlayerAction GetPlayerAction()
        {
            return m_action;
        }

        /// <summary>
        /// Does nothing if the seat has no CanvasGroup.
        /// </summary>
        private void SetAlpha(float value)
        {
            CanvasGroup tCanvasGroup = GetComponent<CanvasGroup>();

            if (tCanvasGroup != null)
            {
                tCanvasGroup.alpha = value;
            }
        }

        public void CleanCardType()
        {
            if (viewId == 0)
            {
                cardTypeContainer.gameObject.SetActive(false);
            }
        }

        public void ShowWinFrame()
        {
            winBody.SetActive(true);
        }

        public void CloseWinFrame()
        {
            winBody.SetActive(false);
        }

        /// <summary>
        /// At the end of a hand the name slot shows the hand type instead of the name; for a winner
        /// the suffix 赢 is appended.
        /// </summary>
        public void ShowCardTypeOnFinish(string cardType , bool isWin)
        {
            clearAction();
            if (isWin)
            {
                SetPlayerNameText(cardType + "赢",string.Empty);
            }
            else
            {
                SetPlayerNameText(cardType,string.Empty);
            }
            playerName.gameObject.SetActive(true);
        }

        public void ShowCardShowText()
        {
            SetPlayerNameText("亮牌",string.Empty);
        }

        /// <summary>
        /// Skipped for empty seats and onlookers.
        /// </summary>
        public void ShowCardType(string cardType)
        {
            if (_playerData == null || _playerData.isLookOn)
            {
                return;
            }
            cardTypeContainer.gameObject.SetActive(true);
            cardTypeLable.text = cardType;
        }

        /// <summary>
        /// Shows the remaining seconds truncated to whole seconds (7.9 shows 7). With mThinkEffect
        /// present the two effects play in sequence: the think effect for 0.52 s, then the head
        /// effect until 1.06 s. Without it, the head effect alone shows for 0.54 s.
        /// </summary>
        public void startHeadThinkEffect( float countSecond )
        {
            mHeadThinkEffectText.text = ((int)countSecond).ToString();
            if ( mThinkEffect != null )
            {
                mThinkEffect.SetActive(true);
                TimerManager.instance.SetTimeout((long id, object param1, object param2) => {
                    mThinkEffect.SetActive(false);
                    mHeadThinkEffect.SetActive(true);
                }, 0.52f);

                TimerManager.instance.SetTimeout((long id, object param1, object param2) => {
                    mHeadThinkEffect.SetActive(false);
                }, 1.06f);
            }
            else
            {
                mHeadThinkEffect.SetActive(true);
                TimerManager.instance.SetTimeout((long id, object param1, object param2) => {
                    mHeadThinkEffect.SetActive(false);
                }, 0.54f);
            }
        }

        public void pauseCountDown()
        {
            playerHead.pauseCountDown();
        }

        public void resumeCountDown()
        {
            playerHead.resumeCountDown();
        }

        /// <summary>
        /// The speak option is offered only on the local player's own seat (viewId 0 while seated).
        /// </summary>
        public void StartCountDown( float countSecond, IxlaRio.TKCallback.FunVoid fCallback )
        {
            bool showSpeak = false;
            if ( viewId == 0 && TableModel.instance.mySeatId != -1 )
            {
                showSpeak = true;
            }
            playerHead.startCountDown(countSecond, fCallback, showSpeak);
        }

        public void StopCountDown()
        {
            playerHead.stopCountDown();
        }

        /// <summary>
        /// Fits the text into the name label's current width, passing uin alongside.
        /// </summary>
        public void SetPlayerNameText(string str , string uin)
        {
            UIUtils.SetCutText(playerName , str , uin,(int)playerName.GetComponent<RectTransform>().sizeDelta.x);
        }

        /// <summary>
        /// SetParent with false keeps local values, so every chip starts exactly at the seat origin
        /// with unit scale and no rotation before its money is set.
        /// </summary>
        private Chip CreateChip(long money)
        {
            GameObject newChip = Chip.CreateChip();

            newChip.transform.SetParent(gameObject.transform, false);
            newChip.transform.localPosition = new Vector3(0, 0, 0);
            newChip.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            newChip.transform.localEulerAngles = new Vector3(0, 0, 0);
            Chip chipController = newChip.GetComponent<Chip>();
            chipController.SetMoney(money);
            return chipController;
        }

        /// <summary>
        /// At startup the seat's card type label and win frame are hidden and the seat button is
        /// wired to the click handler.
        /// </summary>
        void Start()
        {
            CleanCardType();
            CloseWinFrame();

            playerButton.onClick.AddListener(OnPlayerButtonClick);
        }

        protected void OnPlayerButtonClick()
        {
            if (_playerData == null)
            {
                TKLog.Debug("no playerdata how can you click this button!");
                return;
            }
            // The local player's own seat opens the self info panel; any other seat, or seat 0
            // while the local player has no seat, opens the other-player panel. Both receive the
            // stored data.
            if (viewId == 0 && TableModel.instance.mySeatId != -1)
            {
                SelfInfoPanel selfInfoPanel =  PlayScene.instance.ShowBoxInPlayScene("SelfInfoPanel").GetComponent<SelfInfoPanel>();
                selfInfoPanel.SetPlayerInfo(_playerData);
            }
            else
            {
                OtherInfoPanel otherInfomputer = PlayScene.instance.ShowBoxInPlayScene("OtherInfoPanel").GetComponent<OtherInfoPanel>();
                otherInfomputer.SetPlayerInfo(_playerData);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Expects mChatDisplayPanel to carry a ChatMsgDisplay component.
        /// </summary>
        public void showChatMsg( string msg )
        {
            mChatDisplayPanel.gameObject.SetActive(true);
            mChatDisplayPanel.GetComponent<ChatMsgDisplay>().setChatMsg(msg);
        }
    }
}
