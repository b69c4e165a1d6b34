/*
 * Int16 command ids for shop requests, numbered consecutively from 500 to 503.
 */
using System;
using Wup.Jce;

namespace ShopProto
{
    class Const
    {
        public const Int16 GET_SALE_GOODS_LIST = 500;
        public const Int16 GET_USER_CONTACTADDR_INFO = 501;
        public const Int16 UPDATE_USER_CONTACTADDR_INFO = 502;
        public const Int16 BUY_GOODS_IN_SHOP = 503;
    }
}
