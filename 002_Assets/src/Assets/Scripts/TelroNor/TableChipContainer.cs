/*
 * Keeps a reusable pool of chip-pot objects matching the pots in TableModel. UpdateTotalTableChip
 * creates pots only when the pool is shorter than the model's list, places them and sets their
 * amounts. ClearTotalTableChip zeroes and hides them but keeps them for the next hand. The getters
 * let other code reach a pot by index, and OnDestroy releases the pool.
 */
using UnityEngine;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
	public class TableChipContainer : MonoBehaviour {

		List<TableChipPot> chipPots;

		public GameObject chiPotPrefab;

        //修改生成筹码堆对象的位置
        int[] potPos = {-71, -3, 96, -3, -71, -60, 96, -58, -71, -116, 96, -116, -71, -176, 96, -176, -71, -233};

        // Use this for initialization
        void Awake() {
			chipPots = new List<TableChipPot>();
		}

		public void UpdateTotalTableChip(){
			int potCnt = TableModel.instance.vecPots.Count;

			for (int i=0; i< potCnt; i++) {
				// The pool grows by one only when it is exactly i long, so each new pot is created
				// once and later hands reuse it.
				if (chipPots.Count == i) {
					GameObject potObj = GameObject.Instantiate(chiPotPrefab,new Vector3(0,0,0),Quaternion.identity) as GameObject;
					TableChipPot chipPot = potObj.GetComponent<TableChipPot>();
					chipPot.transform.SetParent (this.transform.gameObject.transform,false);
					//position now is not correct, so add code below
					chipPot.transform.localPosition = new Vector3 (0, 0, 0);
					chipPot.transform.localScale = new Vector3 (1, 1, 1);
					chipPot.transform.localEulerAngles = new Vector3 (0, 0, 0);
					chipPots.Add (chipPot);
				}
               
                // A single pot sits at the centre; with several, pot i uses pair i. For example, i
                // = 2 gives (-71, -60).
                if (potCnt == 1)
                {
                    chipPots[i].transform.localPosition = new Vector3(0, 0, 0);
                }else
                {
                    chipPots[i].transform.localPosition = new Vector3(potPos[i*2], potPos[i*2+1], 0);
                }
                chipPots[i].SetChip(TableModel.instance.vecPots[i], i);
                chipPots[i].gameObject.SetActive(true);
			}
		}

        public int getChipPotCount()
        {
            return chipPots.Count;
        }

        public TableChipPot getChipPotByIndex(int index)
        {
            // An index past the pool returns null instead of throwing.
            if (index >= chipPots.Count)
            {
                return null;
            }
            return chipPots[index];
        }

		public void ClearTotalTableChip(){
			for(int i=0; i<chipPots.Count; i++)
            {
                // Slot index i is passed so each pot turns on its own chip image.
                chipPots[i].SetChip(0,i);
                chipPots[i].gameObject.SetActive(false);
            }
		}
		
		// Update is called once per frame
		void Update () {
		}

        private void OnDestroy()
        {
            if (chipPots != null)
            {
                chipPots.Clear();
                // The child objects are destroyed along with the list, and the null field marks
                // the container as torn down.
                TKUtils.RemoveAllChildren(this.gameObject);
                chipPots = null;
            }
        }

    }
}
