/*
 * List row that shows statistics for one starting-hand category: a sample pair of cards, an
 * optional text label, hands played and won, win rate and profit. Awake creates the two fanned
 * card views once. UpdateView casts the row's data to HandCardInfo, and SetHandCardInfo fills
 * every field from it.
 */
using UnityEngine;
using UnityEngine.UI; 
using IxlaRio;
using MiniGameProtoTexas;

namespace TelroNor
{
	public class CardTypeItem : ItemRender
	{
		private PokerCard card1;
		private PokerCard card2;
		public Text countText;
		public Text winRateText;
		public Text winText;
		public RectTransform cardParent;
		public GameObject descGO;
		public Text descText;
		
		protected override void Awake()
		{
			base.Awake(); 
			// Both cards are scaled to 0.6, tilted +8 and -8 degrees around z and given small x
			// offsets so they overlap as a fan.
			card1 = PokerCardFactory.instance.CreatePokerCard(cardParent,0).GetComponent<PokerCard>();
			card1.GetComponent<RectTransform>().localScale = new Vector3(0.6f,0.6f,1);
			card1.GetComponent<RectTransform>().localEulerAngles = new Vector3(0,0,8);
			card1.GetComponent<RectTransform>().localPosition = new Vector3(-13,-2,0);
			card2 = PokerCardFactory.instance.CreatePokerCard(cardParent,0).GetComponent<PokerCard>(); 
			card2.GetComponent<RectTransform>().localScale = new Vector3(0.6f,0.6f,1);
			card2.GetComponent<RectTransform>().localEulerAngles = new Vector3(0,0,-8);
			card2.GetComponent<RectTransform>().localPosition = new Vector3(15,-3,0);
		}
		
		protected override void InitUI()
		{
			base.InitUI();
			// Removing the Animator components leaves the cards with the scale, rotation and
			// position set in Awake.
			GameObject.Destroy(card1.GetComponent<Animator>());
			GameObject.Destroy(card2.GetComponent<Animator>());
		}

		protected override void UpdateView()
		{
			base.UpdateView();
			
			MiniGameHttpProto.HandCardInfo cardInfo = data as MiniGameHttpProto.HandCardInfo;
			SetHandCardInfo(cardInfo);
		}
		
		public void SetHandCardInfo(MiniGameHttpProto.HandCardInfo cardInfo)
		{
			// Each iHandCardType picks a fixed sample pair. Types 0 to 6 pass raw card codes and
			// the rest pass rank and suit. Only types 6 to 9 show a label. A type with no branch,
			// such as 20, leaves the cards and label from the previous call in place.
			if(cardInfo.iHandCardType == 0)
			{
				card1.SetCard((short)48,0);
				card2.SetCard((short)49,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 1)
			{
				card1.SetCard((short)48,0);
				card2.SetCard((short)45,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 2)
			{
				card1.SetCard((short)44,0);
				card2.SetCard((short)46,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 3)
			{
				card1.SetCard((short)40,0);
				card2.SetCard((short)41,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 4)
			{
				card1.SetCard((short)36,0);
				card2.SetCard((short)37,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 5)
			{
				card1.SetCard((short)32,0);
				card2.SetCard((short)33,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 6)
			{
				card1.SetCard((short)21,0);
				card2.SetCard((short)20,0);
				descGO.SetActive(true);
				descText.text = "22-88";
			}
			else if(cardInfo.iHandCardType == 7)
			{
				// The sample cards match the labels: same suit but not consecutive here,
				// consecutive but different suits for type 8, and same suit and consecutive for
				// type 9.
				card1.SetCard(PokerType.POKER_9,PokerColor.CLUB,0);
				card2.SetCard(PokerType.POKER_K,PokerColor.CLUB,0);
				descGO.SetActive(true);
				descText.text = "同花非连张";
			}
			else if(cardInfo.iHandCardType == 8)
			{
				card1.SetCard(PokerType.POKER_10,PokerColor.CLUB,0);
				card2.SetCard(PokerType.POKER_J,PokerColor.HEART,0);
				descGO.SetActive(true);
				descText.text = "连张非同花";
			}
			else if(cardInfo.iHandCardType == 9)
			{
				card1.SetCard(PokerType.POKER_8,PokerColor.HEART,0);
				card2.SetCard(PokerType.POKER_9,PokerColor.HEART,0);
				descGO.SetActive(true);
				descText.text = "同花连张";
			}
			else if(cardInfo.iHandCardType == 11)
			{
				// Types 11 and 12 show ace-queen and king-queen in different suits; type 10 and
				// types 13 to 19 show pairs from nines down to twos, one spade and one heart each.
				card1.SetCard(PokerType.POKER_A,PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_Q,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 12)
			{
				card1.SetCard(PokerType.POKER_K,PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_Q,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 10)
			{
				card1.SetCard(PokerType.POKER_9, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_9,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 13)
			{
				card1.SetCard(PokerType.POKER_8, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_8,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 14)
			{
				card1.SetCard(PokerType.POKER_7, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_7,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 15)
			{
				card1.SetCard(PokerType.POKER_6, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_6,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 16)
			{
				card1.SetCard(PokerType.POKER_5, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_5,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 17)
			{
				card1.SetCard(PokerType.POKER_4, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_4,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 18)
			{
				card1.SetCard(PokerType.POKER_3, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_3,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			else if(cardInfo.iHandCardType == 19)
			{
				card1.SetCard(PokerType.POKER_2, PokerColor.SPADE,0);
				card2.SetCard(PokerType.POKER_2,PokerColor.HEART,0);
				descGO.SetActive(false);
			}
			// Win rate is a percentage shown with no decimals: 7 wins in 20 hands gives 35, shown
			// as 35%. With zero hands it stays 0 instead of dividing by zero.
			float winrate = 0;
			if(cardInfo.iHandCardCount!=0)
			{
				winrate = (float)cardInfo.iHandCardWinCount/(float)cardInfo.iHandCardCount*100;
			}
			// For example, 20 hands with 7 wins reads 20(获胜7).
			countText.text = cardInfo.iHandCardCount +"(获胜"+ cardInfo.iHandCardWinCount +")";
			winRateText.text = winrate.ToString("F0")+"%";
			// Zero or positive profit is tinted red and a loss green, with the same money
			// formatting for both.
			if(cardInfo.iHandCardProfit>=0)
			{
				winText.text = "<color=#ff4d4eff>"+ TKNumberFormat.FormatMoney(cardInfo.iHandCardProfit,false,false) +"</color>";
			}
			else
			{
				winText.text = "<color=#21da6bff>"+ TKNumberFormat.FormatMoney(cardInfo.iHandCardProfit,false,false) +"</color>";
			}
		}
	}
}
