using UnityEngine;

using IxlaRio;
using IxlaRio.Comm;
using FriendsTopProto;


namespace TelroNor
{
    public class NewFriendView : MainNextPanel
    {
        public BaseList newFriendList;
    }


}
