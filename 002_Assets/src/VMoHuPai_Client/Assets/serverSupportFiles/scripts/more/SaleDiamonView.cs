/*
 * Holds an item prefab and a list parent set in the inspector; its UpdateView only runs the base
 * refresh.
 */
using UnityEngine;
using IxlaRio;
using UnityEngine.UI;
using UnityEngine.EventSystems;


namespace TelroNor
{
public class SaleDiamonView : BaseUI {

    /// <summary>
    /// 钻石购买
    /// </summary>
	public GameObject diamonItemPrefab;
	public RectTransform listParent;

	protected override void UpdateView ()
	{
		base.UpdateView ();
    }
}
}
