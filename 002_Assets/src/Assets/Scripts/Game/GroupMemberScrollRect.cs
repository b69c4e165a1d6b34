/*
 * Routes drags between the member list and its rows. A drag that is mostly horizontal and starts
 * over a row's "infoContainer" goes to that row's GroupMemberManagerItem instead of scrolling the
 * list. All other drags scroll the list normally.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace TelroNor
{
	public class GroupMemberScrollRect : ScrollRectEx
	{
		public override void OnDrag (PointerEventData eventData)
		{
			// Compares the distance moved from the press point: 40 across and 10 down counts as
			// horizontal, and a tie also counts as horizontal.
			if(Mathf.Abs(eventData.position.x - eventData.pressPosition.x) >= Mathf.Abs(eventData.position.y - eventData.pressPosition.y) ){
				
				if(eventData.pointerEnter.name == "infoContainer"){
					// Relies on infoContainer being a direct child of the object carrying
					// GroupMemberManagerItem.
					var item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<GroupMemberManagerItem>();
					item.OnDrag(eventData);
					
				}
				else{
					base.OnDrag (eventData);
				}
			}else{
				base.OnDrag (eventData);
			}
		}

		public override void OnBeginDrag (PointerEventData eventData)
		{
			base.OnBeginDrag (eventData);
			if(eventData.pointerEnter.name == "infoContainer"){
				var item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<GroupMemberManagerItem>();
			}
		}
		
		public override void OnEndDrag (PointerEventData eventData)
		{
			// The base end-drag always runs first, and the row is then told the drag ended.
			base.OnEndDrag (eventData);
			if(eventData.pointerEnter.name == "infoContainer"){
				var item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<GroupMemberManagerItem>();
				item.OnEndDrag(eventData);
				
			}
		}
	}

}
