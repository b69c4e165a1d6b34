/*
 * Drives the table's player action bar. When TableModel reports it is this player's turn, the bar
 * shows check or call, fold, all-in, a bet sprite and four preset bet buttons whose amounts are
 * recomputed from the pot. Otherwise it shows three pre-select toggles, and UpdateView turns an
 * armed toggle into a check, call or fold once the turn arrives. UpdateView is the entry point
 * whenever table state changes, and it routes to onOperation or onPrepareOperation. Setting a
 * container's CanvasGroup alpha to 0 signals Update to restore it and play an entrance animation.
 */
using UnityEngine;
using UnityEngine.UI;
using MiniGameClientProto;
using IxlaRio;

namespace TelroNor
{
	public class PlayActionBar : MonoBehaviour
	{
		public Button				callBtn;
		public Button				checkBtn;
		public Button				foldBtn;
		public Button				allinBtn;
		public Button[]				defaultBetBtns;
		public Text[]				defaultBetTexts;
		public Text					callBtnText;

		public Toggle				otherBetBtn;
		public Text					otherBetLabel;
		public Text					otherBetLabel2;
		public Toggle				otherCallBtn;
		public Toggle				otherFoldBtn;
		/// <summary>
		/// Holds the amount to call seen when the pre-select bar was last refreshed. The bet toggle
		/// only acts if the owed amount still equals this value when the turn arrives, and the
		/// value is also sent with the pre-operation request on app pause.
		/// </summary>
		private long				otherCallMoney;

		public Text					maxBetText;
		public PlayerBetSprite		betSprite;

		public GameObject			actionContainer;
		public GameObject			defaultBtnContainer;
		public GameObject			otherContainer;

		/// <summary>
		/// Holds the chip amounts for the four preset buttons, indexed like defaultBetBtns.
		/// UpdateDefaultBtn overwrites all four each time onOperation runs.
		/// </summary>
		private long[]				defaultBetMoneys = new long[] {1, 2, 3, 4};
		/// <summary>
		/// When true, UpdateDefaultBtn uses pot fractions rounded up. When false, it uses the
		/// formula that includes the amount owed, rounded down.
		/// </summary>
		public bool					betTypeDefault = true;
		private Animator			mAnimator;
		private const string		ANIMATION_ACTION = "Action";
		private const string		ANIMATION_OTHER = "OtherRound";

		//初始化按钮事件
		public void InitButtonEvent()
		{ 
			this.checkBtn.onClick.AddListener(() => PlayScene.instance.PlayerCheck(false));
			this.foldBtn.onClick.AddListener(() => PlayScene.instance.PlayerFold(false));
			// If remaining chips do not exceed the amount owed, a call becomes an all-in bet of
			// totalChip plus betChip. Otherwise a plain call is sent.
			this.callBtn.onClick.AddListener(() => {
				PlayerData data = TableModel.instance.GetMyPlayerData();
				if (data.totalChip <= TableModel.instance.GetMyCallAmount())
				{
					PlayScene.instance.PlayerBet(data.totalChip + data.betChip);
				}
				else
				{
					PlayScene.instance.PlayerCall();
				}
			});

			this.allinBtn.onClick.AddListener(() => {
				PlayerData data = TableModel.instance.GetMyPlayerData();
				PlayScene.instance.PlayerBet(data.totalChip + data.betChip);
			});
			
			for (int i = 0; i < this.defaultBetBtns.Length; ++i)
			{
				// The index is copied to a new local on each pass because a C# for-loop variable
				// is shared by every lambda made in the loop. Capturing i directly would give
				// every button the final value.
				string index = i.ToString();
				this.defaultBetBtns[i].onClick.AddListener(() => ClickDefaultBetBtn(index));
			}
			this.betSprite.downEvent.AddListener(this.OnBetSpriteDown);
			this.betSprite.betCompleteEvent.AddListener(this.OnBetSpriteBetComplete);

			// Update reads mAnimator every frame. Unity runs Start, and so this assignment, before
			// the first Update.
			this.mAnimator = GetComponent<Animator>();
		}

		/// <summary>
		/// While the bet sprite is pressed, this hides check, call, fold and the presets. They come
		/// back only when UpdateView runs again, for example through CancelBetAction.
		/// </summary>
		private void OnBetSpriteDown()
		{
			this.callBtn.gameObject.SetActive(false);
			this.foldBtn.gameObject.SetActive(false);
			this.checkBtn.gameObject.SetActive(false);
			for (int i = 0; i < this.defaultBetBtns.Length; ++i)
			{
				this.defaultBetBtns[i].gameObject.SetActive(false);
			}
		}

		private void OnBetSpriteBetComplete()
		{
			
		}

		/// <summary>
		/// The index string captured in InitButtonEvent selects the amount that UpdateDefaultBtn
		/// last stored for that button.
		/// </summary>
		public void ClickDefaultBetBtn(string defalutIndex)
		{
			PlayScene.instance.PlayerBet(this.defaultBetMoneys[System.Int32.Parse(defalutIndex)]);
		}

		/// <summary>
		/// Restores the full bar after a bet-sprite gesture, but only while it is still this
		/// player's turn.
		/// </summary>
		public void CancelBetAction()
		{
			if (TableModel.instance.IsMyThinking())
			{
				this.UpdateView();
			}
		}

		/// <summary>
		/// Rebuilds the bar from TableModel, hiding it entirely during a replay. On this player's
		/// turn, an armed pre-select toggle is handled first and may act at once. If it does not
		/// act, the full action bar is shown.
		/// </summary>
		public void UpdateView()
		{
			if(ReplayManager.Instance.IsPlayReplay)
			{
				gameObject.SetActive(false);
				return;
			}
			if (TableModel.instance.IsMyThinking())
			{
				// For an armed bet toggle, the code checks if nothing is owed and calls if the
				// owed amount still matches the remembered one. Otherwise it falls through to the
				// normal bar with the toggle already cleared, so a changed amount needs a manual
				// choice.
				if (this.otherBetBtn.isOn)
				{
					this.otherBetBtn.isOn = false;

					if(TableModel.instance.GetMyCallAmount() == 0)
					{
						PlayScene.instance.PlayerCheck(false);
						return;
					}

					if(TableModel.instance.GetMyCallAmount() == this.otherCallMoney)	
					{
						PlayScene.instance.PlayerCall();
						return;
					}
				}
				else if(this.otherCallBtn.isOn)
				{
					// The call toggle acts at any amount: it checks when nothing is owed and calls
					// otherwise.
					this.otherCallBtn.isOn = false;
					if(TableModel.instance.GetMyCallAmount() == 0)
					{
						PlayScene.instance.PlayerCheck(false);
					}else{
						PlayScene.instance.PlayerCall();
					}
					return;
				}
				else if(this.otherFoldBtn.isOn)
				{
					// The fold toggle becomes a check when nothing is owed, so a free check is
					// never folded.
					this.otherFoldBtn.isOn = false;
					if(TableModel.instance.GetMyCallAmount() == 0)
					{
						PlayScene.instance.PlayerCheck(false);
					}
					else
					{
						TKLog.Debug("other fold isOn " + this.otherFoldBtn.isOn);
						PlayScene.instance.PlayerFold(false);
					}
					return;
				}

				// If both containers are hidden, the bar is opening fresh. Zero alpha makes Update
				// reveal it and play the Action animation once.
				if (!this.actionContainer.gameObject.activeSelf && !this.defaultBtnContainer.gameObject.activeSelf)
				{
					this.actionContainer.gameObject.GetComponent<CanvasGroup>().alpha = 0;
					this.defaultBtnContainer.gameObject.GetComponent<CanvasGroup>().alpha = 0;
				}
				this.onOperation();
			}
			else
			{
				this.actionContainer.gameObject.SetActive(false);
				this.defaultBtnContainer.gameObject.SetActive(false);
				PlayerData nextData = TableModel.instance.GetMyPlayerData();

				// The pre-select bar is hidden when the player is not seated, when no round is
				// running, or when the player's data shows lastActionCmdId 55, no chips or looking
				// on. Otherwise it is shown, and it is animated in if it was hidden.
				if(TableModel.instance.mySeatId == -1 || !TableModel.instance.isRoundGoing)
				{
					this.otherContainer.gameObject.SetActive(false);
				}
				else if(nextData != null && (nextData.lastActionCmdId == 55 || nextData.totalChip == 0 || nextData.isLookOn))
				{
					this.otherContainer.gameObject.SetActive(false);
				}
				else
				{
					if (!this.otherContainer.gameObject.activeSelf)
					{
						this.otherContainer.gameObject.GetComponent<CanvasGroup>().alpha = 0;
					}
					this.onPrepareOperation();
				}
			}
		}

		/// <summary>
		/// Shows the bar for this player's turn, with check replacing call when nothing is owed.
		/// The call label shows the smaller of chips and amount owed; for example, 300 chips
		/// against 500 owed shows 300, matching the all-in path of the call button.
		/// </summary>
		private void onOperation()
		{
			this.otherContainer.gameObject.SetActive(false);
			this.actionContainer.gameObject.SetActive(true);
			this.defaultBtnContainer.gameObject.SetActive(true);

			this.betSprite.ResetSprite();

			if (TableModel.instance.GetMyCallAmount() == 0)
			{
				this.checkBtn.gameObject.SetActive(true);
				this.callBtn.gameObject.SetActive(false);
				this.allinBtn.gameObject.SetActive(false);
				this.callBtnText.gameObject.SetActive(false);
			}
			else
			{
				this.checkBtn.gameObject.SetActive(false);
				PlayerData data = TableModel.instance.GetMyPlayerData();
				this.callBtn.gameObject.SetActive(true);
				this.callBtnText.gameObject.SetActive(true);
				if (data.totalChip < TableModel.instance.GetMyCallAmount())
				{
					this.callBtnText.text = TKNumberFormat.FormatMoney(data.totalChip, false, false);
				}
				else
				{
					this.callBtnText.text = TKNumberFormat.FormatMoney(TableModel.instance.GetMyCallAmount(), false, false);
				}
				
			}

			// The sprite is offered only when chips exceed the minimum raise, and all-in takes its
			// place otherwise. The checks run in order, so this step can show all-in again after
			// the zero-owed branch hid it.
			if (TableModel.instance.GetMyPlayerData().totalChip > TableModel.instance.thinkerMinRaise)
			{
				this.allinBtn.gameObject.SetActive(false);
				this.betSprite.gameObject.SetActive(true);
			}
			else
			{
				this.betSprite.gameObject.SetActive(false);
				this.allinBtn.gameObject.SetActive(true);
			}
			
			// When nForceLessEqThanCall is 1, the sprite is removed, and all-in stays only if
			// chips do not exceed the amount owed.
			if(TableModel.instance.nForceLessEqThanCall == 1)
			{
				this.betSprite.gameObject.SetActive(false);
				if(TableModel.instance.GetMyPlayerData().totalChip > TableModel.instance.GetMyCallAmount())
				{
					this.allinBtn.gameObject.SetActive(false);
				}
			}
			this.foldBtn.gameObject.SetActive(true);
			this.UpdateDefaultBtn();
		}
		
		/// <summary>
		/// Disarms the bet toggle if the amount owed changed since it was armed, then stores the
		/// new amount. The label shows a fixed text when nothing is owed, All in when chips fall
		/// short, and otherwise the formatted amount.
		/// </summary>
		private void onPrepareOperation()
		{
			this.actionContainer.gameObject.SetActive(false);
			this.defaultBtnContainer.gameObject.SetActive(false);
			this.otherContainer.gameObject.SetActive(true);
			
			PlayerData data = TableModel.instance.GetMyPlayerData();
			if (this.otherBetBtn.isOn)
			{
				if(TableModel.instance.GetMyCallAmount() != this.otherCallMoney)
				{
					this.otherBetBtn.isOn = false;
				}
			}
			this.otherCallMoney = TableModel.instance.GetMyCallAmount();
			if(this.otherCallMoney == 0)
			{
				this.otherBetLabel.gameObject.SetActive(false);
				this.otherBetLabel2.gameObject.SetActive(true);
				this.otherBetLabel2.text = "自动让牌";
			}
			else if(data.totalChip < this.otherCallMoney)
			{
				this.otherBetLabel.gameObject.SetActive(false);
				this.otherBetLabel2.gameObject.SetActive(true);
				this.otherBetLabel2.text = "All in";
			}
			else
			{
				this.otherBetLabel.gameObject.SetActive(true);
				this.otherBetLabel2.gameObject.SetActive(false);
				this.otherBetLabel.text = TKNumberFormat.FormatMoney(this.otherCallMoney, false, false);
			}
		}

		/// <summary>
		/// Sets amounts, labels and enabled state for the presets. It needs at least four buttons
		/// and texts and a nonzero littleBlindBet. Button i receives all[3 - i], so button 0 gets
		/// the smallest amount and button 3 the largest.
		/// </summary>
		private void UpdateDefaultBtn()
		{
			PlayerData data = TableModel.instance.GetMyPlayerData();

			//初始化按钮模式
			for(int i = 0; i < 4; i++)
			{
				var child = defaultBetBtns[i].gameObject.GetComponent<RectTransform>();
				child.GetChild(1).gameObject.SetActive(false);
				child.GetChild(2).gameObject.SetActive(true);
			}

			defaultBetTexts[0].text = "1/3";
			defaultBetTexts[1].text = "1/2";
			defaultBetTexts[2].text = "2/3";
			defaultBetTexts[3].text = "X1";
			defaultBetBtns[0].gameObject.SetActive(true);
			defaultBetBtns[1].gameObject.SetActive(true);
			defaultBetBtns[2].gameObject.SetActive(true);
			defaultBetBtns[3].gameObject.SetActive(true);

			long[] all = null;
			if (this.betTypeDefault)
			{
				PlayerData me = TableModel.instance.GetMyPlayerData();
				long totalTableChips = TableModel.instance.tableTotalChip;
				long _1 = totalTableChips;
				// Each fraction is rounded up to a multiple of the little blind by adding
				// littleBlindBet - 1 before integer division. For a pot of 1000 and little blind
				// 25, 2/3 gives 666.67 + 24 = 690, then 690 / 25 = 27, and 27 × 25 = 675. The same
				// pot gives 500 for 1/2 and 350 for 1/3.
				long _23 = (long)((((long)((totalTableChips * 2d / 3d) + TableModel.instance.littleBlindBet - 1)) / TableModel.instance.littleBlindBet) * TableModel.instance.littleBlindBet);
				long _12 = (long)(((long)((totalTableChips * 1d / 2d) + TableModel.instance.littleBlindBet - 1) / TableModel.instance.littleBlindBet) * TableModel.instance.littleBlindBet);
				long _13 = (long)(((long)((totalTableChips * 1d / 3d) + TableModel.instance.littleBlindBet - 1) / TableModel.instance.littleBlindBet) * TableModel.instance.littleBlindBet);
				all = new long[] { _1, _23, _12,	_13 };

				for (int i = 3; i>= 0; i--)
				{
					// A preset is enabled when the player can afford it, can cover the call, and
					// the fraction reaches the minimum raise minus betChip. The stored amount then
					// adds betChip.
					if (data.totalChip >= all[3 - i] && data.totalChip >= TableModel.instance.GetMyCallAmount()
					    && all[3 - i] >= TableModel.instance.thinkerMinRaise - me.betChip)
					{
						this.defaultBetBtns[i].interactable = true;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 1);
					}
					else
					{
						this.defaultBetBtns[i].interactable = false;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 0.49019608f);
					}
					this.defaultBetMoneys[i] = all[3 - i] + me.betChip;
				}

			}
			else
			{
				// In this mode, fractions of pot plus amount owed are added to the round's call
				// amount and rounded down to a little-blind multiple. For a pot of 1000, 200 owed,
				// a round call of 200 and little blind 25, the base is 1200, giving 1400, 1000,
				// 800 and 600.
				long unittedCallAmount = TableModel.instance.tableTotalChip + TableModel.instance.GetMyCallAmount();
				long _x3 = unittedCallAmount + TableModel.instance.nCurrentRoundCallAmount;
				long _x2 = TableModel.instance.nCurrentRoundCallAmount + unittedCallAmount * 2 / 3;
				_x2 -= _x2 % TableModel.instance.littleBlindBet;

				long _x1half = TableModel.instance.nCurrentRoundCallAmount + unittedCallAmount / 2;
				_x1half -= _x1half % TableModel.instance.littleBlindBet;

				long _x1third = TableModel.instance.nCurrentRoundCallAmount + unittedCallAmount / 3;
				_x1third -= _x1third % TableModel.instance.littleBlindBet;

				all = new long[] { _x3, _x2, _x1half, _x1third };

				for (int i = 3; i >= 0; --i)
				{
					this.defaultBetMoneys[i] = all[3 - i];
					if (data.totalChip >= this.defaultBetMoneys[i]
					    && data.totalChip >= TableModel.instance.GetMyCallAmount()
					    && this.defaultBetMoneys[i] >= TableModel.instance.thinkerMinRaise)
					{
						this.defaultBetBtns[i].interactable = true;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 1);
					}
					else
					{
						this.defaultBetBtns[i].interactable = false;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 0.49019608f);
					}
				}
			}

			// In ROUND1, while the round's call amount equals the big blind, presets become
			// big-blind multiples. Here times starts at 2 and grows while the pot exceeds times
			// big blinds, capped at 10, and the buttons bet times to times + 3 blinds. With a big
			// blind of 20 and a pot of 130, times stops at 7, giving X7 to X10, or 140 to 200.
			if(TableModel.instance.actioningRound == EActioningRound.ROUND1 && TableModel.instance.nCurrentRoundCallAmount == TableModel.instance.bigBlindBet)
			{
				int times = 2;
				while(TableModel.instance.tableTotalChip > times * TableModel.instance.bigBlindBet)
				{
					times++;
					if(times>=10)
					{
						break;
					}
				}
				// This mode shows child 1 and hides child 2 of each button, the reverse of the
				// reset at the top.
				for(int i = 0; i < 4; i++)
				{
					var child = defaultBetBtns[i].gameObject.GetComponent<RectTransform>();
					child.GetChild(1).gameObject.SetActive(true);
					child.GetChild(2).gameObject.SetActive(false);
				}
				for (int i = 3; i >= 0; i--)
				{
					this.defaultBetMoneys[i] = (times+i)*TableModel.instance.bigBlindBet;
					this.defaultBetTexts[i].text = ("X" + (times+i));
					// Here only affordability decides whether a button is enabled.
					if (data.totalChip >= (times+i)*TableModel.instance.bigBlindBet)
					{
						this.defaultBetBtns[i].interactable = true;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 1);
					}
					else
					{
						this.defaultBetBtns[i].interactable = false;
						this.defaultBetTexts[i].color = new Color(1, 1, 1, 0.49019608f);
					}
				}
			}
		}

		/// <summary>
		/// Zero alpha is the signal left by UpdateView. The first frame that sees it restores the
		/// container and plays the matching animation, with the action bar checked first.
		/// </summary>
		void Update()
		{
			if (actionContainer.gameObject.GetComponent<CanvasGroup>().alpha < 0.001f)
			{
				actionContainer.gameObject.GetComponent<CanvasGroup>().alpha = 1;
				defaultBtnContainer.gameObject.GetComponent<CanvasGroup>().alpha = 1;
				mAnimator.Play(ANIMATION_ACTION);
			} else if (otherContainer.gameObject.GetComponent<CanvasGroup>().alpha < 0.001f) {
				otherContainer.gameObject.GetComponent<CanvasGroup>().alpha = 1;
				mAnimator.Play(ANIMATION_OTHER);
			}
		}

		/// <summary>
		/// On pause with the pre-select bar visible and a toggle armed, the choice is sent as a
		/// code: 1 for fold, 2 for the bet toggle with nothing owed, 3 for the bet toggle with
		/// otherCallMoney as uChip, and 4 for call. Fold takes precedence over bet, and bet over
		/// call.
		/// </summary>
		void OnApplicationPause(bool pause)
		{
			if(pause && otherContainer.gameObject.activeSelf)
			{
				int operationType = 0;
				long uChip = 0;
				if(otherFoldBtn.isOn)
				{
					operationType = 1;
				}
				else if(otherBetBtn.isOn)
				{
					if(otherCallMoney != 0)
					{
						operationType = 3;
						uChip= otherCallMoney;
					}
					else
					{
						operationType = 2;
					}
				}
				else if(otherCallBtn.isOn)
				{
					operationType = 4;
				}
				if(otherFoldBtn.isOn || otherBetBtn.isOn || otherCallBtn.isOn)
				{
					TKLog.Debug ("operationType:" + operationType + " uChip:" + uChip);
					PlayScene.instance.sendPreOperationRequest(operationType, uChip);
				}
			}
		}

		/// <summary>
		/// Disarms all toggles and clears the remembered amount, so a later bet toggle cannot match
		/// an old value.
		/// </summary>
		public void CancelPreOperating(bool cancelShowCard = false)
		{
			otherBetBtn.isOn = false;
			otherCallBtn.isOn = false;
			otherFoldBtn.isOn = false;
			otherCallMoney = 0;
		}

		/// <summary>
		/// Button listeners and mAnimator are set up here once.
		/// </summary>
		void Start()
		{
			InitButtonEvent();
		}
	}
}
