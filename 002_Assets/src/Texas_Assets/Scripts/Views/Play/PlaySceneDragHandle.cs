/*
 * Turns a quick horizontal swipe on the play scene into opening a panel. OnBeginDrag records a
 * start timestamp and OnEndDrag reads it. A drag counts if it ends less than 1300 TKUtils
 * timestamp units after it began and travels more than a fifth of the screen width. A leftward
 * swipe opens BoardReviewPanel and a rightward one opens RoundInfoPanel, both through the
 * PlayScene on the same object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IxlaRio;

namespace TelroNor
{
    public class PlaySceneDragHandle : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        bool isDraging = false;

        long beginDragTime = 0;
        public void OnBeginDrag(PointerEventData eventData)
        {
            isDraging = true;
            beginDragTime = TKUtils.GetTimestamp(TKUtils.NowDate());
        }

        public void OnDrag(PointerEventData eventData)
        {
            
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            isDraging = false;
            long endDragTime = TKUtils.GetTimestamp(TKUtils.NowDate());
            if (endDragTime - beginDragTime < 1300)
            {
                // Only horizontal travel is measured from the press point; on a 1080-pixel-wide
                // screen the finger must move more than 216 pixels, whatever its vertical
                // movement.
                if (Mathf.Abs(eventData.pressPosition.x - eventData.position.x) > 0.2 * Screen.width)
                {
                    if (eventData.pressPosition.x > eventData.position.x)
                    {
                        GetComponent<PlayScene>().ShowBoxInPlayScene("BoardReviewPanel");
                    }
                    else
                    {
                        GetComponent<PlayScene>().ShowBoxInPlayScene("RoundInfoPanel");
                        
                    }
                    
                }
            }
            // Cleared after every drag, whether or not a panel opened.
            beginDragTime = 0;
        }
    }
}
