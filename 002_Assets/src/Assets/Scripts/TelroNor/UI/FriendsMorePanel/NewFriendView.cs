/*
 * A panel that holds a BaseList reference and adds no behaviour of its own.
 */
using UnityEngine;

using IxlaRio;
using FriendsTopProto;


namespace TelroNor
{
    public class NewFriendView : MainNextPanel
    {
        public BaseList newFriendList;
    }


}
