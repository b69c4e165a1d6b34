/*
 * Card style that instantiates its prefab under a parent and returns a sprite set for a card. The
 * rank sprite is indexed by card type divided by 4 and the suit sprite by suit value, while slot 2
 * stays null.
 */
using UnityEngine;

namespace TelroNor
{
	public class PokerCardStyleA : MonoBehaviour
	{
		public Sprite[] numbers;
		public Sprite[] suits;

		public GameObject pokerCardPerfab;

		public GameObject CreatePokerCard (Transform transform)
		{
			GameObject pokerCard = Instantiate (pokerCardPerfab, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			pokerCard.transform.localEulerAngles = new Vector3 (0, 0, 0);
			// Passing false keeps the prefab's local layout relative to the new parent.
			pokerCard.GetComponent<RectTransform> ().SetParent (transform, false);
			return pokerCard;
		}

		public Sprite[] GetSprite (MiniGameProtoTexas.PokerType aNum, MiniGameProtoTexas.PokerColor aSuit)
		{
			Sprite[] spriteArray = new Sprite[3];
			spriteArray [0] = numbers.GetValue ((int)aNum / 4) as Sprite;
			spriteArray [1] = suits.GetValue ((int)aSuit) as Sprite;
			return spriteArray;
		}
	}
}
