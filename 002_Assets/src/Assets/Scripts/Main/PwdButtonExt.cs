/*
 * Extends Button with empty drag handlers. Because the button handles drag events itself, Unity
 * delivers drags that start on it here instead of to a parent such as a ScrollRect.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI.Extensions;

namespace TelroNor
{
    public class PwdButtonExt : Button, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public void OnBeginDrag(PointerEventData eventData)
        {
        }

        public void OnDrag(PointerEventData eventData)
        {
        }

        public void OnEndDrag(PointerEventData eventData)
        {
        }

    }
}
