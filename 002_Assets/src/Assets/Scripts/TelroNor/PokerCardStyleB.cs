/*
 * Card style that instantiates its prefab under a parent and returns three sprites per card: rank,
 * small suit and a centre image. The centre image is a per-suit face picture for J, Q and K and
 * the big suit sprite otherwise.
 */
using UnityEngine;

namespace TelroNor
{
	public class PokerCardStyleB : MonoBehaviour
	{
		public Sprite[] numbers;
		public Sprite[] suitSmalls;
		public Sprite[] suitBigs;

		public Sprite[] jSuits;
		public Sprite[] qSuits;
		public Sprite[] kSuits;

		public GameObject pokerCardPerfab;

		public GameObject CreatePokerCard (Transform transform)
		{
			GameObject pokerCard = Instantiate (pokerCardPerfab, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			pokerCard.transform.localEulerAngles = new Vector3 (0, 0, 0);
			pokerCard.GetComponent<RectTransform> ().SetParent (transform, false);
			return pokerCard;
		}

		public Sprite[] GetSprite (MiniGameProtoTexas.PokerType aNum, MiniGameProtoTexas.PokerColor aSuit)
		{
			Sprite[] spriteArray = new Sprite[3];
			// Type divided by 4 gives the rank slot, so type 48 reads numbers[12]; an index past
			// the array end makes GetValue throw.
			spriteArray [0] = numbers.GetValue ((int)aNum / 4) as Sprite;
			spriteArray [1] = suitSmalls.GetValue ((int)aSuit) as Sprite;
			if(aNum == MiniGameProtoTexas.PokerType.POKER_J) {
				spriteArray [2] = jSuits.GetValue((int)aSuit) as Sprite;
			} else if(aNum == MiniGameProtoTexas.PokerType.POKER_Q) {
				spriteArray [2] = qSuits.GetValue((int)aSuit) as Sprite;
			} else if(aNum == MiniGameProtoTexas.PokerType.POKER_K) {
				spriteArray [2] = kSuits.GetValue((int)aSuit) as Sprite;
			} else {
				spriteArray [2] = suitBigs.GetValue ((int)aSuit) as Sprite;
			}
			return spriteArray;
		}
	}
}
