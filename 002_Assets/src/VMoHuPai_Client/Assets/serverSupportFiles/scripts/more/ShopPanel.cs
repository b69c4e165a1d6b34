/*
 * Builds the shop from ShopModel data. InitUI resets ShopModel's completion flags and requests the
 * goods, the tier info from the payment SDK and the balance, and OnShopData then rebuilds both
 * lists. OnShopBuyData receives the chosen TSaleGoodsInfo, asks for confirmation, and then either
 * pays through RequestPayGame or buys with RequestBuyGoods. Each result handler hides the loading
 * and reports to the player, and the balance handler redraws the two totals.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;
using ShopProto;

namespace TelroNor
{
/// <summary>
/// 商城（more/shopPanel）：钻石档位（人民币，走支付 SDK）和金币（用钻石买），上面是我的钻石和金币
/// </summary>
public class ShopPanel : MainNextPanel
{
	public SaleDiamonView diamonView;
	public SaleDiamonView coinView;
	public Text diamondText;
	public Text coinText;

	protected override void InitUI()
	{
		base.InitUI();
		ShopModel.instance.mpDataComplete = false;
		ShopModel.instance.shopDataComplete = false;
		ShopModel.instance.RequestShopData();
		//钻石档位由支付 SDK 给出
		Pay.PayRequester.GetMpInfo(LoginModel.instance.loginPlatform);
		UserModel.instance.RequestGameBallance();
		// If the model already holds everything, the lists are built now with code 0, the success
		// value OnShopData checks; otherwise the loading stays until an OnShopData event arrives.
		if (ShopModel.instance.HasFullData())
		{
			OnShopData(0, null);
		}
		else
		{
			showLoading(0.5f);
		}
	}

	protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
	{
		base.InitEvent(dic);
		// Dictionary.Add throws on a duplicate key, so the base class must not already register
		// any of these events.
		dic.Add(ModelEvent.OnShopData, OnShopData);
		dic.Add(ModelEvent.OnShopBuyData, OnShopBuyData);
		dic.Add(ModelEvent.OnShopBuyGold, OnShopBuyGold);
		dic.Add(ModelEvent.OnShopError, OnShopError);
		dic.Add(ModelEvent.OnMidasPayCallback, OnMidasPayCallback);
		dic.Add(ModelEvent.OnGetBallance, OnGetBallance);
	}

	void OnShopData(object param1, object param2)
	{
		hideLoading();
		// param1 must be a boxed int: 0 means success, and any other value is shown to the player
		// in the message.
		if ((int)param1 != 0)
		{
			InfoPanel.ShowInfoPanel("拉取商品列表失败，请稍后再试(" + param1 + ")", InfoPanel.OK);
			return;
		}
		FillView(diamonView, 1);
		FillView(coinView, 2);
	}

	void FillView(SaleDiamonView view, int categoryID)
	{
		// Old items are removed first, so repeated OnShopData calls don't stack duplicates;
		// category 1 holds diamonds and 2 holds coins.
		TKUtils.RemoveAllChildren(view.listParent.gameObject);
		TSaleGoodsCategory category = ShopModel.instance.GetShopDataByCategoryID(categoryID);
		if (category == null || category.vecSaleGoodsInfo == null)
		{
			return;
		}
		foreach (TSaleGoodsInfo goods in category.vecSaleGoodsInfo)
		{
			GameObject item = Instantiate(view.diamonItemPrefab) as GameObject;
			// Passing false keeps the prefab's local layout instead of preserving its world
			// position under the new parent.
			item.transform.SetParent(view.listParent, false);
			item.SetActive(true);
			item.GetComponent<SaleDiamonItem>().data = goods;
		}
	}

	void OnGetBallance(object param1, object param2)
	{
		UserData userData = UserModel.instance.GetMyUserData();
		if (userData != null)
		{
			diamondText.text = TKNumberFormat.FormatMoney(userData.lDiamondBalance);
			coinText.text = TKNumberFormat.FormatMoney(userData.lBallance);
		}
	}

	// 点了某个商品：钻石走支付，金币用钻石买
	void OnShopBuyData(object param1, object param2)
	{
		TSaleGoodsInfo goods = param1 as TSaleGoodsInfo;
		if (goods == null)
		{
			return;
		}
		string msg = goods.iCategoryID == 1
			? "您确定以 ￥" + goods.uPayCount + " 购买 " + TKNumberFormat.FormatMoney(goods.uItemCount) + " 钻石？"
			: "您确定以 " + goods.uPayCount + " 钻石购买 " + TKNumberFormat.FormatMoney(goods.uItemCount) + "金币？";
		InfoPanel.ShowInfoPanel(msg, InfoPanel.OK | InfoPanel.CANCEL, 0, true, (flag, isTimeOut) =>
		{
			// Any answer other than OK does nothing; the loading shown next stays until a result
			// handler hides it.
			if (flag != InfoPanel.OK)
			{
				return;
			}
			showLoading();
			if (goods.iCategoryID == 1)
			{
				ShopModel.instance.RequestPayGame(goods.uItemCount.ToString(), goods.sPayName);
			}
			else
			{
				ShopModel.instance.RequestBuyGoods(goods);
			}
		});
	}

	void OnShopBuyGold(object param1, object param2)
	{
		hideLoading();
		InfoPanel.ShowInfoPanel((int)param1 == 0 ? "购买成功" : "购买失败：" + (int)param1, InfoPanel.OK);
	}

	void OnShopError(object param1, object param2)
	{
		hideLoading();
		if ((int)param1 == (int)E_SHOPSVR_RET_CODE.RET_SHOP_MONEY_NOT_ENOUGH)
		{
			InfoPanel.ShowInfoPanel("您的钻石不足，请先购买钻石", InfoPanel.OK);
		}
		else
		{
			InfoPanel.ShowInfoPanel("购买失败，请重试。(" + param1 + ")", InfoPanel.OK);
		}
	}

	// 支付结果：0 成功，否则没有付款
	void OnMidasPayCallback(object param1, object param2)
	{
		hideLoading();
		if ((int)param1 != 0)
		{
			InfoPanel.ShowInfoPanel(string.IsNullOrEmpty(param2 as string) ? "支付未完成" : (string)param2, InfoPanel.OK);
		}
		// The balance is requested again whether or not the payment succeeded, so OnGetBallance
		// redraws the totals.
		UserModel.instance.RequestGameBallance();
	}
}
}
