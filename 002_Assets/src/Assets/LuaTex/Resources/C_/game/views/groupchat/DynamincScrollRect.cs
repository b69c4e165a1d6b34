/*
 * A ScrollRect that sends mostly horizontal drags on a row's "controller" child to that row's
 * DynamincItem swipe handling. Mostly vertical drags scroll the list as usual.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TelroNor
{
	public class DynamincScrollRect : ScrollRect
	{
		public DynamincScrollRect ()
		{
		}



		public override void OnDrag(PointerEventData eventData)
		{
			// Horizontal wins ties. Moving 40 right and 10 down counts as horizontal, so the list
			// does not scroll, even when the pointer is not over a controller.
			if (Mathf.Abs (eventData.position.x - eventData.pressPosition.x) >= Mathf.Abs (eventData.position.y - eventData.pressPosition.y)) {
				if(eventData.pointerEnter.name=="controller")
				{
					DynamincItem  item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<DynamincItem>();
					item.OnDrag(eventData);
				}
			} else {
				base.OnDrag (eventData);
			}
		}

		public override void OnBeginDrag(PointerEventData eventData) 
		{
			base.OnBeginDrag (eventData);

			// Begin and end drag reach both the scroll view and the item, which is looked up on
			// the controller's parent.
			if(eventData.pointerEnter.name=="controller")
			{
				DynamincItem item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<DynamincItem>();
				item.OnBeginDrag(eventData);
			}
		}
		
		public override void OnEndDrag(PointerEventData eventData) 
		{
			base.OnEndDrag (eventData);

			if(eventData.pointerEnter.name=="controller")
			{
				DynamincItem  item = eventData.pointerEnter.transform.parent.gameObject.GetComponent<DynamincItem>();
				if(item != null)
				{
					item.OnEndDrag(eventData);
				}
			}
		}
	}
}
