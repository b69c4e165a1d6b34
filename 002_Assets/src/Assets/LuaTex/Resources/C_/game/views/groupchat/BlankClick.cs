/*
 * Passes a Unity pointer click on this object to every onBlankClick subscriber, handing over the
 * object itself; with no subscriber the click is ignored.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace TelroNor
{
	// 点到面板空白处（没有被子控件接住的点击）时通知
	public class BlankClick : MonoBehaviour, IPointerClickHandler
	{
		public event Action<GameObject> onBlankClick;

		public void OnPointerClick(PointerEventData eventData)
		{
			if(onBlankClick != null)
			{
				onBlankClick(gameObject);
			}
		}
	}
}
