/*
 * Builds and caches the shop's goods categories from two sources. One is the server goods list
 * handled in OnResponseGoodsList. The other is payment info set through payMpInfo, which becomes
 * the diamond category with id 1. Each source sets its own completion flag, and whichever arrives
 * second fires OnShopData, but only once and only if categories 1 and 2 both exist. The
 * constructor first reads a cached category map from a file; if that map already has both
 * categories, the success event is not fired again. RequestBuyGoods sends purchases, and its
 * response updates the local balance.
 */
using System;
using System.IO;
using System.Collections.Generic;
using MiniGameClientProto;
using Wup.Jce;
using IxlaRio;
using ShopProto;
using Pay;

namespace TelroNor
{
	public class ShopModel : BaseModel
	{
		static private ShopModel _instance;
		
		static private string SHOPCONFIG = "shopconf.bluff";
		
		/// <summary>
		/// Cookie from the last goods list that held categories, sent back with the next request.
		/// </summary>
		private string sCookie = null;
		
		private Dictionary<int, TSaleGoodsCategory> _shopDatasDic;
		
		/// <summary>
		/// Diamond category built from payment info. OnResponseGoodsList reuses it instead of
		/// putting in an empty placeholder.
		/// </summary>
		private TSaleGoodsCategory mpGoodsCategory;
		
		/// <summary>
		/// Set once OnShopData has fired, or if the cache was already complete. It stops the event
		/// from firing again.
		/// </summary>
		private bool dataInitialized;
		
		/// <summary>
		/// Static and not reset by DestroyInstance, so flow numbers keep counting up for the life
		/// of the process.
		/// </summary>
		private static int flowNum;
		
		private ShopModel()
		{
			GetShopConfigFromFile();
						
			dataInitialized = HasFullData();
		}
		//钻石命名
		private static string SDIAMONDNAME="钻石";
		
		static public ShopModel instance
	    {
	        get
	        {
	            if (_instance == null)
	            {
	               _instance = new ShopModel();
	            }
	
	            return _instance;
	        }
	    }
		
	    protected override void DestroyInstance()
		{
			_instance = null;
		}
		
		public Dictionary<int, TSaleGoodsCategory> shopDatasDic
		{
			get { return _shopDatasDic; }
		}
		
		public TSaleGoodsCategory GetShopDataByCategoryID(int id)
		{
			if(_shopDatasDic == null) return null;
			if(!_shopDatasDic.ContainsKey(id)) return null;
			
			return _shopDatasDic[id];
		}
		
		/// <summary>
		/// Complete means both category 1 and category 2 are present. Other ids do not count.
		/// </summary>
		public bool HasFullData()
		{
			return _shopDatasDic != null &&
			       _shopDatasDic.ContainsKey(1) &&
				   _shopDatasDic.ContainsKey(2);
		}
		
		private PayMpInfo _payMpInfo;
		
		public bool mpDataComplete = false;
		public bool shopDataComplete = false;
		
		public PayMpInfo payMpInfo
		{
			get { return _payMpInfo; }
			// A null value is logged and leaves the flags untouched. A nonzero ret fires
			// OnShopData with an empty string instead of the dictionary, so listeners must check
			// the code first.
			set {
				_payMpInfo = value;
				if( _payMpInfo == null){
					TKLog.Error("_payMpInfo == null");
					return;
				}
				if(_payMpInfo.ret == 0)
				{
					AddMpInfoToGoodsCategory(_payMpInfo);
					
					mpDataComplete = true;
					
					// Runs only if the goods list has also arrived. Otherwise OnResponseGoodsList
					// does this step when it arrives.
					if(shopDataComplete)
					{
						if(!dataInitialized && HasFullData())
						{
							dataInitialized = true;
							EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopData, _payMpInfo.ret, _shopDatasDic);
						}
						
						SaveShopConfigToFile(_shopDatasDic);
					}
					
				}else
				{
					EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopData, _payMpInfo.ret, string.Empty);
				}
			}
		}
		
		public void RequestPayGame(string num, string productID)
		{
			TKLog.Debug("RequestPayGame loginPlatform=" + LoginModel.instance.loginPlatform + ",num" + "=" + num + ",productID" + "=" + productID);
			
			PayRequester.PayGameWithSaveNumber(LoginModel.instance.loginPlatform,
							num, false, productID);
		}
		
		/// <summary>
		/// Replaces category 1 each time with a fresh list built from mpList. A null mpList gives
		/// an empty category.
		/// </summary>
		private void AddMpInfoToGoodsCategory(PayMpInfo payMpInfo)
		{
			mpGoodsCategory = new TSaleGoodsCategory();
			mpGoodsCategory.iCategoryID = 1;
			
			mpGoodsCategory.iCategoryType = 1;
			
			mpGoodsCategory.sCategoryName = SDIAMONDNAME;

			List<TSaleGoodsInfo> mpGoodsList = new List<TSaleGoodsInfo>();
			
			TKLog.Debug("payMpInfo.mpList == null :"+(payMpInfo.mpList==null)); 
			if(payMpInfo.mpList != null)
			{
				TKLog.Debug("payMpInfo.mpList.Count = "+payMpInfo.mpList.Count);
				
				for(int i=0;i<payMpInfo.mpList.Count;i++)
				{
					TSaleGoodsInfo g = new TSaleGoodsInfo();
					g.iCategoryID = mpGoodsCategory.iCategoryID;
					g.uItemCount = payMpInfo.mpList[i].mpValue;
					g.uGameCoin = payMpInfo.mpList[i].mpPresent;
					
					// uPayCount is the item count divided by rate; for example, mpValue 600 with
					// rate 10 gives 60. With rate 0 it keeps its default.
					if(payMpInfo.rate != 0)
					{
						g.uPayCount = g.uItemCount/payMpInfo.rate;
					}
					g.sPayName = payMpInfo.mpList[i].productId;
					
					mpGoodsList.Add(g);
				}
			}
			mpGoodsCategory.vecSaleGoodsInfo = mpGoodsList;
			
			ShopDatasDicAdd(mpGoodsCategory.iCategoryID, mpGoodsCategory);
		}
		
		/// <summary>
		/// If a request for this id is reported as running, its coroutiner is returned instead of
		/// sending again. The timeout is armed only while data is incomplete, so a refresh over
		/// full data registers no timeout.
		/// </summary>
		public QCoroutiner RequestShopData()
		{
			MSGID msgId=new MSGID();
			//统一要求方式
			msgId=MSGID.MSGID_SHOP_GET_SALE_GOODS_LIST;
			
			if(IsQCoroutinerRuning(msgId))
				return GetQCoroutiner(msgId);
			
			TQuerySaleGoodsListReq req = new TQuerySaleGoodsListReq();
			
			req.iGameID = LoginModel.instance.GetGameId();
			req.clientVersion = 40050;
		    req.lUin = LoginModel.instance.uin;
			
			req.iCategoryType = 1;
			req.sCookie = sCookie;
			
			if(!HasFullData())
				AddTimeout(msgId, ModelEvent.OnShopData, GameError.NET_TIME_OUT, "超时");
			
			return SendMsg(msgId, req, true, true);
		}
		
		/// <summary>
		/// Always buys exactly one unit. The flow number comes from the static counter, so the
		/// first purchase sends "0" and the next "1".
		/// </summary>
		public QCoroutiner RequestBuyGoods(TSaleGoodsInfo goodsInfo)
		{
			MSGID msgId=new MSGID();
			//统一要求方式
			msgId=MSGID.MSGID_SHOP_BUY_GOODS_IN_SHOP;
			
			if(IsQCoroutinerRuning(msgId))
				return GetQCoroutiner(msgId);
			
			TBuyGoodsReq req = new TBuyGoodsReq();
			req.lUin = LoginModel.instance.uin;
			req.iGameID = LoginModel.instance.GetGameId();
			req.uGoodsID = goodsInfo.uGoodsID;
			req.uGoodsCount = 1;
			req.uPayID = goodsInfo.uPayID;
			req.uPayCount = goodsInfo.uPayCount;
			req.iCategoryID = goodsInfo.iCategoryID;
			req.sOpenID = LoginModel.instance.openId;
			req.sFlowNo = (flowNum++).ToString();
			req.sOpenKey = LoginModel.instance.accessToken;
			req.sPayToken = LoginModel.instance.payToken;
			req.sPf = LoginModel.instance.pf;
			
			AddTimeout(msgId, ModelEvent.OnShopBuyGold, GameError.NET_TIME_OUT, "超时");
			
			return SendMsg(msgId, req, true, true);
		}

		/// <summary>
		/// Registers the two shop responses by message id.
		/// </summary>
		protected override void InitEvent(Dictionary<MSGID, BaseModel.EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
		{
			msgidDic.Add(MSGID.MSGID_SHOP_GET_SALE_GOODS_LIST, OnResponseGoodsList);
			msgidDic.Add(MSGID.MSGID_SHOP_BUY_GOODS_IN_SHOP, OnResponseBuyGood);
		}
		
		private void OnResponseBuyGood(object param1, object param2)
		{
			TBuyGoodsRsp rsp = new TBuyGoodsRsp();
			ProtoUtil.BytesToJceStruct((byte[])param1, rsp);
			TKLog.Debug(ProtoUtil.JceStructToString(rsp));
			
			if(rsp.iResult == 0)
			{
				UserData userdata = UserModel.instance.GetMyUserData();
				if(userdata != null)
				{
					// The cast makes the multiplication happen in long. For example, 1 unit of 100
					// items paid with 10 adds 100 and subtracts 10 locally.
					userdata.addBallance((long)rsp.uGoodsCount * rsp.uItemCount, -rsp.uPayCount);
					EventDispatcherManager.instance.FireEvent(ModelEvent.OnGetBallance, 0, LoginModel.instance.uin);
				}
				
				// The local update shows the result at once; this call then asks the server for
				// the balance.
				UserModel.instance.RequestGameBallance();
				
				EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopBuyGold, rsp.iResult, _shopDatasDic);
			}else
			{
				 EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopError, rsp.iResult, rsp.sMessage);
			}
		}
		
		private void OnResponseGoodsList(object param1, object param2)
		{
			TQuerySaleGoodsListRsp rsp = new TQuerySaleGoodsListRsp();
			ProtoUtil.BytesToJceStruct((byte[])param1, rsp);
			TKLog.Debug(ProtoUtil.JceStructToString(rsp));
			
			if(rsp.iResult == 0)
			{
				// A missing or empty category list leaves the cookie and dictionary unchanged, but
				// still marks the goods list complete.
				if(rsp.vecCategory != null && rsp.vecCategory.Count > 0)
				{
					sCookie = rsp.sCookie;
					for(int i=0;i<rsp.vecCategory.Count;i++)
					{
						ShopDatasDicAdd(rsp.vecCategory[i].iCategoryID, rsp.vecCategory[i]);
					}
					
					// Category 1 is overwritten after the server categories, with the
					// payment-derived category if it exists or an empty diamond placeholder
					// otherwise. So a category with id 1 from the server is replaced in this
					// branch.
					TSaleGoodsCategory goodsCategory = null;
					if(mpGoodsCategory == null)
					{
						goodsCategory = new TSaleGoodsCategory();
						
						goodsCategory.iCategoryID = 1;

						goodsCategory.iCategoryType = 1;
						
						goodsCategory.sCategoryName = SDIAMONDNAME;
					}else
					{
						goodsCategory = mpGoodsCategory;
					}
					ShopDatasDicAdd(goodsCategory.iCategoryID, goodsCategory);
				}
				
				shopDataComplete = true;
				
				// Fires only if payment info has also arrived. Otherwise the payMpInfo setter does
				// it.
				if(mpDataComplete)
				{
					if(!dataInitialized && HasFullData())
					{
						dataInitialized = true;
						EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopData, rsp.iResult, _shopDatasDic);
					}
					
					SaveShopConfigToFile(_shopDatasDic);
				}
				
			}else
			{
				TKLog.Debug("Failed! TQuerySaleGoodsListRsp.iResult=" + rsp.iResult + ","+rsp.sMessage);
				EventDispatcherManager.instance.FireEvent(ModelEvent.OnShopError, rsp.iResult, rsp.sMessage);
			}
		}
		
		/// <summary>
		/// Creates the dictionary on first use. Any existing entry for the id is replaced by
		/// category.
		/// </summary>
		private void ShopDatasDicAdd(int id, TSaleGoodsCategory category)
		{
			if(_shopDatasDic == null){
				_shopDatasDic = new Dictionary<int, TSaleGoodsCategory>();
			}
			if(!_shopDatasDic.ContainsKey(id))
				_shopDatasDic[id] = new TSaleGoodsCategory();
			
				_shopDatasDic[id] = category;
		}
		
		private void SaveShopConfigToFile(Dictionary<int, TSaleGoodsCategory> shopDatasDic)
		{
		}
		
		/// <summary>
		/// Reads a Jce map at tag 0 from the cache file. On any exception, the error is only logged
		/// and the dictionary keeps its earlier contents.
		/// </summary>
		private void GetShopConfigFromFile()
		{
			try{
				if(_shopDatasDic == null){
					_shopDatasDic = new Dictionary<int, TSaleGoodsCategory>();
				}
				
				string strFilePath = DataPathManager.instance.GetPathWithEnv() + SHOPCONFIG;
							
				if(File.Exists(strFilePath))
				{
					byte[] bytes = File.ReadAllBytes(strFilePath);
					
					JceInputStream jis = new JceInputStream();
					jis.warp(bytes,0);
					
					_shopDatasDic = jis.readMap(_shopDatasDic, 0, true) as Dictionary<int, ShopProto.TSaleGoodsCategory>;
				}
			}catch( System.Exception)
			{
				TKLog.Debug("ShopData GetShopConfigFromFile Exception");
			}
		}
	}
}
