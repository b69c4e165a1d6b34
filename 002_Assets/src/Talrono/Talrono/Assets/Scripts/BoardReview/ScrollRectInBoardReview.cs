/*
 * Passes each end-of-drag to the BoardReviewPanel on the grandparent object after the normal
 * scroll handling.
 */
namespace TelroNor
{
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class ScrollRectInBoardReview : ScrollRect
    {
        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            base.gameObject.transform.parent.parent.gameObject.GetComponent<BoardReviewPanel>().OnEndDrag(eventData);
        }
    }
}
