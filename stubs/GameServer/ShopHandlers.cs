// Game server stand-in: the shop (10900, 10901). The goods list holds the coins on sale for diamonds (category 2; the
// diamonds themselves are sold by the billing SDK, whose tiers the client adds as category 1). Buying checks the goods
// and price the client sends against the list and the player's diamonds, then moves them to coins (Profiles).
using System.Collections.Generic;
using MiniGameClientProto;
using ShopProto;

namespace GameServer
{
    public static class ShopHandlers
    {
        private const long PAY_DIAMOND = 1;     // 用钻石付
        // 商品号, 金币数, 钻石价
        private static readonly long[,] COINS = { { 201, 10000, 10 }, { 202, 60000, 50 }, { 203, 130000, 100 } };

        public static void Register()
        {
            Handlers.On<TQuerySaleGoodsListReq>(MSGID.MSGID_SHOP_GET_SALE_GOODS_LIST, GoodsList);
            Handlers.On<TBuyGoodsReq>(MSGID.MSGID_SHOP_BUY_GOODS_IN_SHOP, Buy);
        }

        private static TQuerySaleGoodsListRsp GoodsList(Session session, TQuerySaleGoodsListReq req)
        {
            TSaleGoodsCategory coins = new TSaleGoodsCategory();
            coins.iCategoryID = (int)E_CATEGORY_ID.E_CATEGORY_COIN;
            coins.iCategoryType = (int)E_CATEGORY_TYPE.E_CATEGORY_TYPE_SHOP;
            coins.sCategoryName = "金币";
            coins.vecSaleGoodsInfo = new List<TSaleGoodsInfo>();
            for (int i = 0; i < COINS.GetLength(0); i++)
            {
                coins.vecSaleGoodsInfo.Add(Goods(i, req.iGameID));
            }
            TQuerySaleGoodsListRsp rsp = new TQuerySaleGoodsListRsp();
            rsp.iResult = 0;
            rsp.sCookie = "";
            rsp.vecCategory = new List<TSaleGoodsCategory> { coins };
            rsp.uDiamondCount = Profiles.Get(session.User.Uin).Diamonds;
            return rsp;
        }

        private static TSaleGoodsInfo Goods(int i, int gameId)
        {
            TSaleGoodsInfo goods = new TSaleGoodsInfo();
            goods.uGoodsID = COINS[i, 0];
            goods.iGameID = gameId;
            goods.iCategoryID = (int)E_CATEGORY_ID.E_CATEGORY_COIN;
            goods.sGoodsName = COINS[i, 1] + "金币";
            goods.uItemCount = COINS[i, 1];
            goods.uPayID = PAY_DIAMOND;
            goods.uPayCount = COINS[i, 2];
            goods.sPayName = "钻石";
            return goods;
        }

        private static TBuyGoodsRsp Buy(Session session, TBuyGoodsReq req)
        {
            TBuyGoodsRsp rsp = new TBuyGoodsRsp();
            rsp.sMessage = "";
            rsp.uGoodsID = req.uGoodsID;
            rsp.uGoodsCount = req.uGoodsCount;
            rsp.uPayID = req.uPayID;
            rsp.iCategoryID = req.iCategoryID;
            int i = 0;
            while (i < COINS.GetLength(0) && COINS[i, 0] != req.uGoodsID)
                i++;
            Profile profile = Profiles.Get(session.User.Uin);
            lock (profile)
            {
                if (i == COINS.GetLength(0) || req.iCategoryID != (int)E_CATEGORY_ID.E_CATEGORY_COIN || req.uGoodsCount < 1)
                    rsp.iResult = (int)E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_NOT_CONFIG;
                else if (req.uPayID != PAY_DIAMOND)
                    rsp.iResult = (int)E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_PAYID_NOT_MATCH;
                else if (req.uPayCount != COINS[i, 2] * req.uGoodsCount)
                    rsp.iResult = (int)E_SHOPSVR_RET_CODE.RET_SHOP_GOODS_PRICE_NOT_MATCH;
                else if (profile.Diamonds < req.uPayCount)
                    rsp.iResult = (int)E_SHOPSVR_RET_CODE.RET_SHOP_MONEY_NOT_ENOUGH;
                else
                {
                    profile.Diamonds -= req.uPayCount;
                    profile.Balance += COINS[i, 1] * req.uGoodsCount;
                    rsp.iResult = 0;
                    rsp.uPayCount = req.uPayCount;
                    rsp.uItemCount = (int)COINS[i, 1];
                    rsp.lFinalMoneyCount = profile.Balance;
                }
            }
            return rsp;
        }
    }
}
