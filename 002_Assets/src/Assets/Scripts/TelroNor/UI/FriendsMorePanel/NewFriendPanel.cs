/*
 * Feeds the new-friend list from FriendModel into newFriendGrid. The grid is refreshed when the
 * panel updates and again whenever an OnNewFriendList event reports result 0.
 */
using System.Collections.Generic;
using UnityEngine;

using System;
using IxlaRio;
using FriendsTopProto;



namespace TelroNor
{
    public class NewFriendPanel : MainNextPanel
    {

        public BaseGrid newFriendGrid;

        

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnNewFriendList, OnNewFriendListHandler);
        }


        void OnNewFriendListHandler (object param1, object param2)
        {
            // param1 must be a boxed short; any other boxed type throws InvalidCastException on
            // unboxing.
            short iResult = (short)param1;
            if(iResult == 0)
            {
                UpdateView();
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            List<TFriendRichInfo> richInfos = FriendModel.instance.GetNewFriendList(0);
            // A null list leaves the grid showing its previous source.
            if(richInfos != null)
            {
                newFriendGrid.source = richInfos.ToArray();
            }
           
        }

    }
    
}
