/*
 * Renders one shop goods entry as a list item and fires OnShopBuyData with that entry when its
 * button is clicked. UpdateView casts the item's data to TSaleGoodsInfo, and setData builds
 * rich-text name and price strings, picking a colour set from bInGame and a layout from the
 * category ID.
 */
using UnityEngine;
using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
public class SaleDiamonItem : ItemRender {

	/// <summary>
	/// Last goods info set by UpdateView; the click handler sends it, so a click before any update
	/// sends null.
	/// </summary>
	private ShopProto.TSaleGoodsInfo m_tTSaleGoodsInfo;
	public Text mName;
	public Text mPrice;

    public bool bInGame;
    /// <summary>
    /// Rich-text size for the main count only; the bonus part is always size 24.
    /// </summary>
    public int mFontSize = 28;
	// Use this for initialization
	void Start () {
		GetComponent<Button>().onClick.AddListener(onBuyDiamon);
	}

	public void onBuyDiamon()
	{
		EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopBuyData, m_tTSaleGoodsInfo, null);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected override void UpdateView ()
	{
		base.UpdateView ();
		// The as-cast yields null for other data types, and setData then fails on its first field
		// read.
		m_tTSaleGoodsInfo = data as ShopProto.TSaleGoodsInfo;
		setData(m_tTSaleGoodsInfo);
	}

	public void setData(ShopProto.TSaleGoodsInfo tTSaleGoodsInfo)
	{
        if (bInGame)
        {
            // Category 1 shows the price as a raw integer after a currency sign, and category 2
            // formats it with FormatMoney and no sign; any other category leaves both texts
            // unchanged.
            if (tTSaleGoodsInfo.iCategoryID == 1)
            {
                string str = "<size=" + mFontSize.ToString() + "> <color=#859dbb>"+TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uItemCount, false, false)+"钻石</color></size>";
                // The bonus part is appended only when uGameCoin is above zero, e.g. mFontSize 28
                // with a nonzero bonus gives a size-28 count run followed by a size-24 bonus run.
                if (tTSaleGoodsInfo.uGameCoin > 0)
                {
                    str += "<size=24><color=#dfc80a>（赠送" + TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uGameCoin, false, false) + "钻石）</color></size>";
                } //end if
                mName.text = str;
                mPrice.text="¥ "+tTSaleGoodsInfo.uPayCount.ToString();
            }//end if
            else if (tTSaleGoodsInfo.iCategoryID == 2)
            {
                string str = "<size=" + mFontSize.ToString() + "> <color=#859dbb>"+TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uItemCount, false, false)+"金币</color></size>";
                if (tTSaleGoodsInfo.uGameCoin > 0)
                {
                    str+="<size=24><color=#dfc80a>（赠送" + TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uGameCoin, false, false) + "）</color></size>";
                } //end if
                mName.text = str;
                mPrice.text = TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uPayCount, false, false);
            }//end if
        }
        else
        {
            // Same layout as the in-game branch, differing only in the two colours.
            if (tTSaleGoodsInfo.iCategoryID == 1)
            {
                string str = "<size=" + mFontSize.ToString() + "> <color=#444444>"+TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uItemCount, false, false)+"钻石</color></size>";
                if (tTSaleGoodsInfo.uGameCoin > 0)
                {
                    str += "<size=24><color=#ababab>（赠送" + TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uGameCoin, false, false) + "钻石）</color></size>";
                } //end if
                mName.text = str;
                mPrice.text = "¥ " + tTSaleGoodsInfo.uPayCount.ToString();
            }//end if
            else if (tTSaleGoodsInfo.iCategoryID == 2)
            {
                string str = "<size=" + mFontSize.ToString() + "> <color=#444444>"+TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uItemCount, false, false)+"金币</color></size>";
                if (tTSaleGoodsInfo.uGameCoin > 0)
                {
                    str += "<size=24><color=#ababab>（赠送" + TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uGameCoin, false, false) + "）</color></size>";
                } //end if
                mName.text = str;
                mPrice.text = TKNumberFormat.FormatMoney(tTSaleGoodsInfo.uPayCount, false, false);
            }//end if
        }//end if
	}

}
}
