/*
 * Shows one pot's chip amount as formatted text and turns on the chip image for the pot's slot.
 */
using System.Collections.Generic;
using UnityEngine;
using IxlaRio;

namespace TelroNor
{
    public class TableChipPot : MonoBehaviour
    {
        /// <summary>
        /// Last amount passed to SetChip; only this class can change it.
        /// </summary>
        public long totalChip
        {
            get;
            private set; 
        } 

        public UnityEngine.UI.Text chipLabel;
        public GameObject[] mChip;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// index is the pot's slot number and must be within mChip. The chip image is switched on
        /// even when money is 0, as ClearTotalTableChip passes; the parent then hides the whole
        /// pot.
        /// </summary>
        public void SetChip(long money, int index)
        {

            chipLabel.text = TKNumberFormat.FormatMoney(money);
            this.totalChip = money;
            mChip[index].SetActive(true);
        }



        public void TweenToPlayer(List<Transform> players)
        {
        }


    }
}
