/*
 * Drives the local player's hand of cards. Start hides the view and turns off its Animator.
 * SetDealStep sets the DealStep parameter, then shows the view and turns the Animator back on.
 * SetPokerCard sets one card's face by a 1-based index. ShowCards shades the cards that are not in
 * a list of 0-based child positions. ResetPokerCards moves every child back to the same start
 * position and removes its shade.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
    public class MyPokerCardView : MonoBehaviour
    {
        public GameObject[] pokerCards;

        // Use this for initialization
        void Start()
        {
            // The view stays hidden until SetDealStep is called.
            gameObject.SetActive(false);
            Animator animator = GetComponent<Animator>();
            animator.enabled = false;           
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void ResetPokerCards()
        {
            foreach (Transform child in transform)
            {
                // Each child is stacked at (650, -270), the same local spot, and its shade is
                // cleared.
                child.localPosition = new Vector3(650f, -270f, 0f);
                child.GetComponent<PokerCard>().SetShadeShow(false);
            }
        }

        public int GetPokerCardsCount()
        {
            int count = 0;
            foreach (Transform child in transform)
            {
                // Only active children are counted. Inactive ones are skipped.
                if (child.gameObject.activeSelf)
                {
                    count++;
                }
            }
            return count;
        }

        public void SetDealStep(int iStep)
        {
            Animator animator = GetComponent<Animator>();
            // The parameter is set before the Animator is turned on, so the first update plays the
            // requested step.
            animator.SetInteger("DealStep", iStep);
            gameObject.SetActive(true);
            animator.gameObject.SetActive(true);
            animator.enabled = true;           
        }

        public void SetPokerCard(int pokerCardIndex, int pokerCardValue)
        {
            Debug.Log("Index=" + pokerCardIndex + ",value=" + pokerCardValue);
            // The index is 1-based, so index 1 sets pokerCards[0]. The value is narrowed to short.
            pokerCards[pokerCardIndex - 1].GetComponent<PokerCard>().SetCard((short)pokerCardValue, 0);
        }


        /// <summary>
        /// 显示最大的牌，其它降暗显示
        /// </summary>
        /// <param name="maxCards"></param>
        public void ShowCards(List<int> maxCards)
        {
            // The positions in maxCards are 0-based child order, unlike SetPokerCard. With
            // maxCards {0, 2} and five children, children 1, 3 and 4 are shaded. An empty list
            // shades nothing.
            int cardIndex = 0;
            foreach (Transform child in transform)
            {
                 if (maxCards.Count > 0 && !FindNumberInIndex(maxCards, cardIndex))
                {
                    child.GetComponent<PokerCard>().SetShadeShow(true);
                }
                // The counter advances for every child, active or not, so positions match the full
                // child order.
                cardIndex++;
            }
        }

        /// <summary>
        /// Linear scan that returns true when number appears anywhere in maxCards.
        /// </summary>
        private bool FindNumberInIndex(List<int> maxCards, int number)
        {
            for (int i = 0; i < maxCards.Count; i++)
            {
                if (maxCards[i] == number)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
