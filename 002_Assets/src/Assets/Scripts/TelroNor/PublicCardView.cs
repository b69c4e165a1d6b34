/*
 * Builds the five shared board cards once and then reveals or resets them as a hand goes on. Awake
 * creates every card through PokerCardFactory, so the add, uncover, show and clear methods all
 * index a fixed array of five. Slots 0–2 hold the flop, slot 3 the turn and slot 4 the river.
 * ClearCard hides every slot and the view itself, and each Add or Show call turns the view back
 * on.
 */
using UnityEngine;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
    public class PublicCardView : MonoBehaviour
    {
        /// <summary>
        /// Always five entries once Awake has run; every method indexes it directly, so none may be
        /// called before Awake.
        /// </summary>
        private PokerCard[] pokerCards;

        // Use this for initialization
        void Awake()
        {
            pokerCards = new PokerCard[5];
            // Cards are placed 97 units apart around the centre at height 30: i = 0..4 gives x =
            // -194, -97, 0, 97, 194.
            for (int i = 0; i < 5; i++)
            {
               GameObject objCard =  PokerCardFactory.instance.CreatePokerCard(gameObject.GetComponent<Transform>(), 0);
                objCard.GetComponent<RectTransform>().localScale = Vector3.one;
                objCard.GetComponent<RectTransform>().localPosition = new Vector3((i-2) * 97,30,0); 
               pokerCards[i] = objCard.GetComponent<PokerCard>();
            }
        }

        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
        /// <summary>
        /// 添加FLOP的牌型
        /// </summary>
        public void AddFlopCard(List<int> cardNums,TKCallback.FunVoid fcallBack = null)
        {
            this.gameObject.SetActive(true);
            for (int i = 0; i < 3; i++)
            {
                this.pokerCards[i].GetComponent<PokerCard>().SetCard((short)cardNums[i]);
                this.pokerCards[i].gameObject.SetActive(true);
                this.pokerCards[i].GetComponent<PokerCard>().Cover(false);

                this.pokerCards[i].GetComponent<PokerCard>().PlayShowCard();
            }
            if (fcallBack != null) fcallBack();

        }

        /// <summary>
        /// Calls Uncover on the three flop slots only; AddFlopCard itself only calls Cover(false)
        /// and starts the show animation.
        /// </summary>
        public void UnCoverFlop()
        {
            pokerCards[0].Uncover();
            pokerCards[1].Uncover();
            pokerCards[2].Uncover();

        }
        public void UnCoverTurn()
        {
            pokerCards[3].Uncover();

        }
        public void UnCoverRiver()
        {
            pokerCards[4].Uncover();

        }

        /// <summary>
        /// Turn card goes into slot 3; it mirrors one step of the flop loop.
        /// </summary>
        public void AddTurnCard(short cardNum)
        {
            this.gameObject.SetActive(true);
            this.pokerCards[3].GetComponent<PokerCard>().SetCard(cardNum);
            this.pokerCards[3].gameObject.SetActive(true);
            this.pokerCards[3].Cover(false);
            this.pokerCards[3].GetComponent<PokerCard>().PlayShowCard();
        }

        /// <summary>
        /// River card goes into slot 4, the last slot.
        /// </summary>
        public void AddRiverCard(short cardNum)
        {
            this.gameObject.SetActive(true);
            this.pokerCards[4].GetComponent<PokerCard>().SetCard(cardNum);
            this.pokerCards[4].gameObject.SetActive(true);
            this.pokerCards[4].Cover(false);
            this.pokerCards[4].GetComponent<PokerCard>().PlayShowCard();

        }

        /// <summary>
        /// Fills the slots from the front with the given cards and hides the rest; for example,
        /// three cards show slots 0–2 and hide 3 and 4. Any entries past the fifth are ignored.
        /// </summary>
        public void ShowCards(List<int> cards)
        {
            this.gameObject.SetActive(true);
            for (int i = 0; i<5; i++)
            {
                if (cards.Count > i)
                {
                    this.pokerCards[i].gameObject.SetActive(true);
                    this.pokerCards[i].Uncover();
                    this.pokerCards[i].GetComponent<PokerCard>().SetCard((short)cards[i]);
                }else
                {
                    this.pokerCards[i].gameObject.SetActive(false);
                }

            }
        }

        /// <summary>
        /// Turns off the shade on every slot as well as hiding it, so the next hand starts without
        /// leftover shading.
        /// </summary>
        public void ClearCard()
        {
            for (int i = 0; i<5; i++)
            {
                this.pokerCards[i].gameObject.SetActive(false);
                showShadeCardByIndex(i, false);
            }
            this.gameObject.SetActive(false);

        }
        public void showShadeCardByIndex(int index,bool bShade)
        {
            this.pokerCards[index].GetComponent<PokerCard>().SetShadeShow(bShade);
        }
    }
}
