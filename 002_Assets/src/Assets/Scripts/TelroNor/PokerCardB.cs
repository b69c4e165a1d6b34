/*
 * Styled card variant that adds a large centre image. That image is a face picture for J, Q and K
 * and a big suit sprite otherwise, taken from slot 2 of the factory's sprite array and remembered
 * so Uncover reveals the right one. Suit tint here uses two colours, red for hearts and diamonds
 * and black otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
	public class PokerCardB : PokerCard
	{
		public Image suitBig;
		public Image head;

		/// <summary>
		/// Set by SetCard; Uncover reads it, so it reflects the last card set.
		/// </summary>
		private bool isHeadPoker;

		public override void SetCard (MiniGameProtoTexas.PokerType aNum, MiniGameProtoTexas.PokerColor aSuit, int forceStyle = 0)
		{
			Sprite[] num = PokerCardFactory.instance.GetSprites (aNum, aSuit, forceStyle);
			number.sprite = num [0];
			suitSmall.sprite = num [1];
			if ((aSuit == MiniGameProtoTexas.PokerColor.HEART || aSuit == MiniGameProtoTexas.PokerColor.DIAMOND)) {
				number.color = new Color (202.0f / 255, 4.0f / 255, 26.0f / 255);
			} else {
				number.color = Color.black;
			}

			if (aNum == MiniGameProtoTexas.PokerType.POKER_J || aNum == MiniGameProtoTexas.PokerType.POKER_Q
			   || aNum == MiniGameProtoTexas.PokerType.POKER_K) {
				head.sprite = num [2];
				isHeadPoker = true;
			} else {
				suitBig.sprite = num [2];
				isHeadPoker = false;
			}
			// Exactly one of head and suitBig stays active after each call.
			head.gameObject.SetActive(isHeadPoker);
			suitBig.gameObject.SetActive(!isHeadPoker);
		}

		public override float alpha {
			get {
				return base.alpha;
			}
			set {
				base.alpha = value;
				// Uses the raw value; only the base setter clamps to 0–1.
				head.color = new Color (1, 1, 1, value);
				suitBig.color = new Color (1, 1, 1, value);
			}
		}

		public override void Uncover ()
		{
			base.Uncover();
			if(isHeadPoker) {
				head.gameObject.SetActive(true);
			} else {
				suitBig.gameObject.SetActive(true);
			}
		}

		public override void Cover (bool bShowSmallBackFace = false)
		{
			base.Cover(bShowSmallBackFace);
			head.gameObject.SetActive(false);
			suitBig.gameObject.SetActive(false);
		}
	}
}
