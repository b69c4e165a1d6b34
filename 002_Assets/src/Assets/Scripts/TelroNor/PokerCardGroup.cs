/*
 * Holds one player's cards as child objects of this transform and lays them out by viewId. When
 * viewId is 0 and TableModel reports the table active, a scaled slot pair is used; viewIds below 5
 * use one offset layout and the rest another. Cards arrive directly through SetCard and AddCard or
 * animated through FetchCard, and leave through FoldCard or CleanCard, while the reveal methods
 * spread them in a row and flip them. The child order under this transform is the card order that
 * every method indexes by.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
	public class PokerCardGroup : MonoBehaviour
	{
		public int viewId;
		public int pokerCardOffset = 20;
		public float pokerCardScale = 0.8f;
		public float mScale = 0.91f;

		public int GetCount ()
		{
			return this.transform.childCount;
		}
	
		/// <summary>
		/// Only cardIndex 0 versus any other index matters; index 1 and above share the second
		/// slot.
		/// </summary>
		public PokerCard AddCard (short pokerCardNum, int cardIndex)
		{

			GameObject pokerCard = PokerCardFactory.instance.CreatePokerCard (this.transform);
			pokerCard.transform.localEulerAngles = new Vector3 (0, 0, 0);
			Vector3 pokerPostion;
			// Table view for viewId 0: slots at x -30 and 58, scaled by mScale.
			if (viewId == 0&&TableModel.instance.IsInTable()) {
				if (cardIndex == 0) {
					pokerPostion = new Vector3 (-30, -4, 0);
				} else {
					pokerPostion = new Vector3 (58, -4, 0);
				}
				Vector3 pokerScale= new Vector3(mScale,mScale,mScale);
				pokerCard.transform.localScale=pokerScale;
			} else if (viewId < 5) {
				if (cardIndex == 0) {
					if (viewId == 0) {
						// The added terms work out to y 127 for the first card and 118 for the
						// second.
						pokerPostion = new Vector3 (0+53, 42+42+43, 0);
					} else {
						pokerPostion = new Vector3 (0+53, -35, 0);
					}
				} else {
					if (viewId == 0) {
						pokerPostion = new Vector3 (7+53, 42+33+43, 0);
					} else {
						pokerPostion = new Vector3 (7+53, -42, 0);
					}
				}
				
			} else {
				if (cardIndex == 0) {
					pokerPostion = new Vector3 (-25, -35, 0);
				} else {
					pokerPostion = new Vector3 (-18, -41, 0);
				}
			}
			pokerCard.transform.localPosition = pokerPostion;
			pokerCard.GetComponent<PokerCard>().SetCard (pokerCardNum, 0);
			return pokerCard.GetComponent<PokerCard>();
		}


		/// <summary>
		/// The card is built at fromTrans's origin and then moved to this group keeping its world
		/// position, so it starts at the deal point and tweens to its slot.
		/// </summary>
		public void FetchCard (Transform fromTrans, short pokerCardNum, float duration)
		{
			// Captured before the new card is added, so it is this card's index: 0 for the first
			// dealt card, 1 for the second.
			int childCount = this.gameObject.transform.childCount;
			GameObject pokerCard = PokerCardFactory.instance.CreatePokerCard (fromTrans, 0);
			PokerCard pokerCardController = pokerCard.GetComponent<PokerCard> ();
			pokerCard.transform.localPosition = new Vector3 (0, 0, 0);
			pokerCard.transform.localEulerAngles = new Vector3 (0, 0, 0);
			pokerCardController.SetCard (pokerCardNum, 0);
			pokerCard.transform.SetParent (this.transform);
			
			// Dealt cards travel showing the small back.
			pokerCardController.Cover (true);

			if (viewId == 0&&TableModel.instance.IsInTable()) {

				Vector3 pokerPostion;
				if (childCount == 0) {
					pokerPostion = new Vector3 (-30, -4, 0);
				} else {
					pokerPostion = new Vector3 (58, -4, 0);
				}
				iTween.MoveTo (pokerCard, iTween.Hash (
					"position", pokerPostion, 
					"time", duration, 
					"islocal", true, 
					"easetype", iTween.EaseType.easeOutQuad,
					"oncomplete", TKCallback.CreateAction (() => {
				// On arrival the local player's card at this index is re-read from TableModel,
				// replacing the number passed in, then the card shows the full back and plays the
				// show animation.
				if(TableModel.instance.GetMyPlayerData().pokerCards.Count>0){
						pokerCard.transform.localScale = new Vector3(mScale,mScale,mScale);
						pokerCardController.SetCard ((short)TableModel.instance.GetMyPlayerData().pokerCards[childCount], 0);
					
						pokerCardController.Cover(false);
					
						pokerCardController.PlayShowCard();
					}else{
						TKLog.Error("TableModel.instance.GetMyPlayerData().pokerCards.Count:"+TableModel.instance.GetMyPlayerData().pokerCards.Count);
					}
					})
					));
			} else {
				Vector3 pokerPostion;
				if (viewId < 5) {
					if (childCount == 0) {
						if (viewId == 0) {
							pokerPostion = new Vector3 (0+53, 42+42+43, 0);
						} else {
							pokerPostion = new Vector3 (0+53, -35, 0);
						}
					} else {
						if (viewId == 0) {
							pokerPostion = new Vector3 (7+53, 42+33+43, 0);
						} else {
							pokerPostion = new Vector3 (7+53, -42, 0);
						}
					}
					
				} else {
					if (childCount == 0) {
						pokerPostion = new Vector3 (-25, -35, 0);
					} else {
						pokerPostion = new Vector3 (-18, -41, 0);
					}
				}
				iTween.MoveTo (pokerCard, iTween.Hash (
					"position", pokerPostion, 
					"time", duration, 
					"islocal", true, 
					"easetype", iTween.EaseType.easeOutQuad
					));
			}

			CanvasGroup tCanvasGroup = pokerCard.GetComponent<CanvasGroup> ();
			// The card starts invisible and the fade below runs from 0.3 to 1, so it jumps to 30%
			// on the first update.
			tCanvasGroup.alpha = 0.0f;

			// The tween is owned by the group's object, not by the card.
			iTween.ValueTo (
				this.gameObject,  
				iTween.Hash (
				"from", 0.3f, 
				"to", 1.0f, 
				"time", duration,
				"easetype", iTween.EaseType.easeOutQuad,
				"onupdate", TKCallback.CreateAction ((object x) => {
					try {
						// Any exception from the assignment is discarded so the tween keeps
						// running.
						tCanvasGroup.alpha = (float)x;
					} catch (Exception) {
						
					}
				}
				)));
		}


		/// <summary>
		/// Needs at least two children; with fewer, nothing happens and fCallback is never called.
		/// </summary>
		public void FoldCard (Transform trans, TKCallback.FunVoid fCallback)
		{
			List<Transform> childList = TKUtils.GetAllChildrenTransform (this.gameObject);
			if (childList.Count < 2)
				return;
			for (int i = 0; i < 2; ++i) {
				PokerCard pokerCard = childList [i].GetComponent<PokerCard> ();
				// Only the second card carries fCallback, so it fires once; each card is destroyed
				// when it reaches trans.
				pokerCard.TweenToParent (trans, 1.0f, i == 1 ? fCallback : null);

				CanvasGroup tCanvasGroup = pokerCard.GetComponent<CanvasGroup> ();
				iTween.ValueTo (
					pokerCard.gameObject,  
					iTween.Hash (
					"from", 1.0f, 
					"to", 0.1f, 
					"time", 1.0f,
					"easetype", iTween.EaseType.easeOutQuad,
					"onupdate", TKCallback.CreateAction ((object x) => {
						try {
							tCanvasGroup.alpha = (float)x;
						} catch (Exception) {
							
						}
					}
					)));
			}
		}

		public void ShowShadeCard(bool bShade) {
			List<Transform> childList = TKUtils.GetAllChildrenTransform(this.gameObject);
			foreach(Transform trans in childList) {
				PokerCard card = trans.GetComponent<PokerCard>();
			}
		}

		/// <summary>
		/// index is zero-based in child-list order; an index past the end changes nothing.
		/// </summary>
		public void showShadeCardByIndex(int index, bool bShade) {
			int count = 0;
			List<Transform> childList = TKUtils.GetAllChildrenTransform(this.gameObject);
			foreach(Transform trans in childList) {
				if(count == index) {
					PokerCard card = trans.GetComponent<PokerCard>();
					card.SetShadeShow(bShade);
				}
				++count;
			}
		}

		/// <summary>
		/// nShowType 0 reveals every card; any other value reveals only the card at that 1-based
		/// position, so 2 reveals the second child.
		/// </summary>
		public void showPrivateCard (List<int> maxCards,int nShowType)
		{
			int count = 0;
			float scale = 0.73f;
			float pokerCardOffset = 31;

			// In the table view this only reveals; cards stay where FetchCard placed them.
			if (viewId == 0 && TableModel.instance.IsInTable ()) {
				foreach (Transform child in transform) {
					count++;
					if (count == nShowType || nShowType == 0) {
						child.GetComponent<PokerCard> ().Cover (false);
						child.GetComponent<PokerCard> ().PlayShowCard ();
					}
				}
				return;
			}

			// Existing children are reassigned and missing ones created before layout.
			SetCard (maxCards);

			foreach (Transform child in transform) {
				
				// True when the card was not yet at the 0.73 scale, meaning its first layout here;
				// such cards are given the full back.
				bool isTest = !(child.localScale.x > scale - 0.0001 && child.localScale.x < scale + 0.0001);
				if (viewId == 0) {
					// Cards step 31 units apart, giving x 0, 31 and 62 for three cards.
					child.localPosition = TKUtils.CopyVector3 (new Vector3(pokerCardOffset*count, 139, 0));
				} else {
					child.localPosition = TKUtils.CopyVector3 (new Vector3(pokerCardOffset*count, -17, 0));
				}
				
				child.localScale = new Vector3 (scale, scale, scale);
				count++;
				
				if (isTest) {
					child.GetComponent<PokerCard> ().Cover (false);
				}
				
				// count was already incremented, so it is 1-based here.
				if (count == nShowType || nShowType == 0) {
					child.GetComponent<PokerCard> ().Cover (false);
					child.GetComponent<PokerCard> ().PlayShowCard ();
				}
			}
		}

		/// <summary>
		/// Same row layout as showPrivateCard, but every child is revealed.
		/// </summary>
		public void ShowCard (List<int> maxCards)
		{
			int count = 0;
			float scale = 0.73f;
			float pokerCardOffset = 31;

			foreach (Transform child in transform) {

				if (viewId == 0) {
					child.localPosition = TKUtils.CopyVector3 (new Vector3(pokerCardOffset*count, 139, 0));
				} else {
					child.localPosition = TKUtils.CopyVector3 (new Vector3(pokerCardOffset*count, -17, 0));
				}
				
				child.localScale = new Vector3 (scale, scale, scale);
				count++;
				
				child.GetComponent<PokerCard> ().Cover (false);
				child.GetComponent<PokerCard> ().PlayShowCard ();
				
			}
		}
		/// <summary>
		/// Linear search that returns true as soon as number appears in maxCards.
		/// </summary>
		private bool FindNumberInIndex (List<int> maxCards, int number)
		{
			for (int i = 0; i < maxCards.Count; ++i) {
				if (maxCards [i] == number)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Children at indexes below cards.Count are reused and extra entries are added through
		/// AddCard; children beyond the list keep their old card.
		/// </summary>
		public void SetCard (List<int> cards)
		{
			for (int i = 0; i < cards.Count; ++i) {
				if (this.transform.childCount > i) {
					Transform pokerCardTransform = this.transform.GetChild (i);
					pokerCardTransform.GetComponent<PokerCard> ().SetCard ((short)cards [i]);
				} else {
					PokerCard p = AddCard ((short)cards [i], i);
				}
				
			}
		}

		public void CleanCard ()
		{
			TKUtils.RemoveAllChildren (gameObject);
		}


		void Start ()
		{
			// Removes any cards left under the group before play.
			CleanCard ();
		}

		void Update ()
		{

		}
	}
}
