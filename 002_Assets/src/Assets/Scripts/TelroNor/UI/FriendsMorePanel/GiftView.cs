/*
 * Rebuilds a vertical list of gift-sender rows under listParent from the senders FriendGiftModel
 * holds, creating one GiftItem prefab copy per sender. onTGetReceivedGiftListRsp only calls
 * InvalidView to mark the view for refresh, and no extra events are registered in InitEvent. The
 * panel's own height is set to match the row count.
 */
using System.Collections.Generic;
using UnityEngine;


using System;
using IxlaRio;

using FriendsTopProto;
using FriendGiftProto;

namespace TelroNor
{
    public class GiftView : MainBasePanel
    {
        public GameObject newGiftItemPerfab;
        public RectTransform listParent;

        protected override void InitUI()
        {
            base.InitUI();
        }

         protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);

        }

        protected void onTGetReceivedGiftListRsp(object param1, object param2)
        {
            InvalidView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            List<TSenderInfo> TGifts = FriendGiftModel.instance.GetGiftSenders();
            if(TGifts != null)
            {
                // Old rows are removed first so repeated updates do not stack duplicates; when the
                // sender list is null this is skipped and old rows stay on screen.
                TKUtils.RemoveAllChildren(listParent.gameObject);
                for (int i = 0; i < TGifts.Count; i++) {
                
                    var newItem = Instantiate(newGiftItemPerfab, Vector3.zero, Quaternion.identity) as GameObject;
                    newItem.transform.SetParent(listParent, false);
                    newItem.SetActive(true);
                    newItem.transform.localScale = Vector3.one; 
                    newItem.GetComponent<GiftItem>().setData(TGifts[i]);
                    
                }
                // The width is fixed at 640 and each row is given 100 units, so 3 senders give a
                // 640×300 panel.
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(640, TGifts.Count * 100);
            }
        }
    }
    
}
