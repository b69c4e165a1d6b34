/*
 * Shop enums for category IDs and types, exchange limits, goods status, icons, sex and shop server
 * return codes. Members without explicit values are numbered in declaration order, so reordering
 * them changes their numeric values.
 */
namespace ShopProto
{
    public enum E_CATEGORY_ID
    {
        E_CATEGORY_CVCOUPONS = 1,
        E_CATEGORY_COIN = 2,
        E_CATEGORY_VIP = 3
    }
    
    public enum E_CATEGORY_TYPE
    {
        E_CATEGORY_TYPE_SHOP = 1,
        E_CATEGORY_TYPE_BLACKMARKET = 2
    }

    public enum E_CONVERT_LIMIT_TYPE
    {
        E_CONVERT_L_TYPE_NO,
        E_CONVERT_L_TYPE_HOUR,
        E_CONVERT_L_TYPE_DAY,
        E_CONVERT_L_TYPE_TOTAL
    }

    public enum E_GOODS_STATUS
    {
        E_GOODS_STATUS_INVALID,
        E_GOODS_STATUS_VISIBLE,
        E_GOODS_STATUS_INVISIBLE
    }

    public enum E_ICON
    {
        E_ICON_NONE,
        E_ICON_HOT,
        E_ICON_TIME,
        E_ICON_NEW
    }

    public enum E_SEX_TYPE
    {
        E_SEX_TYPE_MAN = 0,
        E_SEX_TYPE_WOMAN = 1
    }

    /// <summary>
    /// 0 means success and -1 a generic failure, and the specific failures run consecutively from
    /// 0x4e21 (20001) to 0x4e27 (20007).
    /// </summary>
    public enum E_SHOPSVR_RET_CODE
    {
        RET_SHOP_SUCC = 0,
        RET_SHOP_FAILED = -1,
        RET_SHOP_GOODS_NOT_CONFIG = 0x4e21,
        RET_SHOP_GOODS_PAYID_NOT_MATCH = 0x4e22,
        RET_SHOP_GOODS_PRICE_NOT_MATCH = 0x4e23,
        RET_SHOP_QUERY_PAYITEM_FAILED = 0x4e24,
        RET_SHOP_PAY_FAILED = 0x4e25,
        RET_SHOP_DELIVER_GOODS_FAILED = 0x4e26,
        RET_SHOP_MONEY_NOT_ENOUGH = 0x4e27
    }
}
