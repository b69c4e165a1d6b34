/*
 * Shows the received gifts in recordGrid and handles claiming them. On entering, a coroutine shows
 * a loading indicator, waits for the gift-list request, hides the indicator and invalidates the
 * view. UpdateView switches between the empty-state text and the grid. A onRecvGif event carries a
 * sender: a claim request is sent and the matching entry is dropped from the list at once. A
 * successful TGetFriendGiftRsp briefly fades the received badge in and out and asks for a fresh
 * balance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


using System;
using IxlaRio;
using FriendGiftProto;
namespace TelroNor
{
	public class GiftViewPanel : MainNextPanel
	{
		public GameObject noGiftText;
		public BaseGrid recordGrid;

		public GameObject hasGetGO;

		protected override void InitUI()
	    {
	        base.InitUI();
	    }
	       
	    protected override void EnterComplete()
	    {
	        base.EnterComplete();
			AddCoroutine(RequestGetFriendGiftList());
	    }

		IEnumerator RequestGetFriendGiftList()
		{
			// The loading indicator is hidden again at both the end of the coroutine and in
			// onTGetFriendGiftRsp.
			showLoading(0.5f);
			yield return FriendGiftModel.instance.RequestGetFriendGiftList();
			hideLoading();
			InvalidView();
		}

	    protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
	    {
	        base.InitEvent(dic);
	        dic.Add(ModelEvent.onRecvGif, onRecvGif);
			dic.Add(ModelEvent.onTGetFriendGiftRsp, onTGetFriendGiftRsp);
	    }

		

		protected override void UpdateView()
		{
			base.UpdateView();
			// Both the empty-text and the grid visibility come from isHasGift, so exactly one of
			// the two is shown.
			noGiftText.SetActive(!FriendGiftModel.instance.isHasGift());
			recordGrid.gameObject.SetActive(FriendGiftModel.instance.isHasGift());
			List<TSenderInfo> TGifts = FriendGiftModel.instance.GetGiftSenders();
			if(TGifts == null)
			{
				// A null list becomes an empty one so the grid is always given an array, which
				// clears it.
				TGifts = new List<TSenderInfo>();
			}
			recordGrid.source = TGifts.ToArray();
		}

		public void onTGetFriendGiftRsp(object param1, object param2)
        {
            ///接受礼物 弹出已收到
			hideLoading();
			// A response that is not a TGetFriendGiftRsp, or has a nonzero iResult, does nothing
			// beyond hiding the loading indicator.
			TGetFriendGiftRsp rsp = param1 as TGetFriendGiftRsp;
			if(rsp != null)
			{
				if(rsp.iResult == 0)
				{
					hasGetGO.SetActive(true);
					// Alpha starts at 0 so the first tween can fade the badge in from invisible.
					hasGetGO.GetComponent<CanvasGroup>().alpha = 0;
					
					// Fades the badge alpha from 0 to 1 over 0.2 seconds.
					iTween.ValueTo(gameObject, iTween.Hash(
						"from",0f,
						"to",1f,
						"time", 0.2f,
						"onupdate", TKCallback.CreateAction((System.Object x) =>
							{
								hasGetGO.GetComponent<CanvasGroup>().alpha = (float)x;
					}
						)));
					// The 1-second delay starts this fade-out after the fade-in has ended; the
					// badge ends at alpha 0 but stays active.
					iTween.ValueTo(gameObject, iTween.Hash(
						"from",1f,
						"to",0f,
						"delay", 1f,
						"time", 0.2f,
						"onupdate", TKCallback.CreateAction((System.Object x) =>
							{
								hasGetGO.GetComponent<CanvasGroup>().alpha = (float)x;
					}
						)));
					// Asks for an updated balance after a successful claim.
					UserModel.instance.RequestGameBallance();
				}
			}
			
        }

        public void onRecvGif(object param1, object param2)
        {
			// The indicator shown here is hidden when onTGetFriendGiftRsp runs.
			showLoading(1);
			///接受礼物 弹出已收到
			TSenderInfo tTSenderInfo = param1 as TSenderInfo;
			FriendGiftModel.instance.RequestGetFriendGift(tTSenderInfo);
			///去除收到的礼物
			List<TSenderInfo> TGifts = FriendGiftModel.instance.GetGiftSenders();
			if(TGifts != null)
			{
				// Entries count as the claimed gift only when both the sender uin and
				// sPackageGlobalID match; the removal happens before the server reply, on the list
				// GetGiftSenders returned.
				TGifts.RemoveAll((TSenderInfo tSenderInfo) =>{
					if(tSenderInfo != null && tSenderInfo.stSenderProfile.lUin == tTSenderInfo.stSenderProfile.lUin && tSenderInfo.sPackageGlobalID == tTSenderInfo.sPackageGlobalID)
					{
						return true;
					}
					return false;
				});
			}
			InvalidView();
        }
	}
}
