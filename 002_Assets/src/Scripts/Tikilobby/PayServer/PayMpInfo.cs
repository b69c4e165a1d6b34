/*
 * Parses a JSON reply describing recharge tiers into a PayMpInfo that holds a list of PayInfo
 * entries, each with a nested utp_mpinfo. parsePayMpJsonInfo builds the tier list from
 * present_level first. It then fills bonus fields from mp_info.utp_mpinfo and product ids from
 * product_list, using findInList to match each entry's num against tiers already built. Entries
 * whose num matches no tier are dropped, so the present_level step must succeed for the later two
 * to have any effect. Any exception ends parsing, logs a warning and returns whatever was filled
 * so far, and the ToString overrides exist to log the result.
 */
using System;
using System.Collections.Generic;

namespace Pay
{
    /*充值信息*/
    public class utp_mpinfo
    {
        /// <summary>
        /// Filled from the tier's mpValue during parsing; findInList matches on this value, so it
        /// acts as the tier's key.
        /// </summary>
        public int num;//充值档位
        /// <summary>
        /// The parser reads send_rate only when this is 1 and send_num only when it is 2; for any
        /// other value both stay 0.
        /// </summary>
        public int send_type;//赠送类型  0为没有赠送,1为按比例赠送,2为赠送固定xb
        public int send_num;//赠送数量  xb
        public int send_rate;//赠送比例  %比例数
        public string send_ext;//赠送额外描述
        /// <summary>
        /// Never assigned by PayHelper, so it stays null after parsing.
        /// </summary>
        public string ex_send;//额外赠送信息
        /*充值信息*/
        public utp_mpinfo()
        {
        }

        /// <summary>
        /// Builds a one-line bracketed form for logs, e.g.
        /// [num=50,send_type=1,send_num=0,send_rate=10,send_ext=,ex_send=]; a null string appends
        /// nothing.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("[num=").Append(num);
            str.Append(",send_type=").Append(send_type);
            str.Append(",send_num=").Append(send_num);
            str.Append(",send_rate=").Append(send_rate);
            str.Append(",send_ext=").Append(send_ext);
            str.Append(",ex_send=").Append(ex_send);
            str.Append("]");
            return (str.ToString());
        }
    }

    /*档位信息*/
    public class PayInfo
    {
        /// <summary>
        /// Taken from the even positions of present_level; it stays 0 when that element is empty.
        /// </summary>
        public int mpValue;//档位
        /// <summary>
        /// Taken from the odd position directly after its mpValue.
        /// </summary>
        public int mpPresent;//赠送数量
        /// <summary>
        /// Created up front so the parser can write bonus fields into any tier without a null
        /// check.
        /// </summary>
        public utp_mpinfo utp_Info = new utp_mpinfo();//充值信息
        /// <summary>
        /// Stays null unless product_list contains an entry whose num matches this tier.
        /// </summary>
        public string productId;//商品productId
        /*档位信息*/
        public PayInfo()
        {
        }
        public override string ToString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("[mpValue=").Append(mpValue);
            str.Append(",mpPresent=").Append(mpPresent);
            str.Append(",utp_Info=").Append(utp_Info);
            str.Append(",productId=").Append(productId);
            str.Append("]");
            return (str.ToString());
        }
    }

    /*充值信息*/
    public class PayMpInfo
    {
        /// <summary>
        /// Defaults to 0, so a reply that yields no ret value is handled the same as ret 0 and its
        /// tiers are parsed.
        /// </summary>
        public int ret; /*0正常非0异常*/
        /// <summary>
        /// Only taken when the JSON value is an integer; a quoted number such as "10" leaves it at
        /// 0.
        /// </summary>
        public int rate; /*兑换比例 1Q币:累计XB 属性名 rate 数据类型 int*/
        /// <summary>
        /// begintime, endtime and firstsave are not set by PayHelper and stay null after parsing.
        /// </summary>
        public string begintime;
        public string endtime;
        public string firstsave;
        //PayInfo的List
        public List<PayInfo> mpList = new List<PayInfo>();


        /*充值信息*/
        public PayMpInfo()
        {
        }

        /// <summary>
        /// Tiers are appended back to back between rate and begintime with no separator, e.g.
        /// [ret=0,rate=10[mpValue=10,...][mpValue=50,...],begintime=,endtime=,firstsave=
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("[ret=").Append(ret);
            str.Append(",rate=").Append(rate);
            for (int i = 0; i < mpList.Count; ++i)
            {
                str.Append(mpList[i]);
            }
            str.Append(",begintime=").Append(begintime);
            str.Append(",endtime=").Append(endtime);
            str.Append(",firstsave=").Append(firstsave);
            return (str.ToString());
        }
    }

    /// <summary>
    /// pay服助手类
    /// </summary>
    public class PayHelper
    {

        /// <summary>
        /// Always returns a PayMpInfo and never null. Null or empty input gives ret 0 and no tiers,
        /// and a failure part way through returns the fields filled before it.
        /// </summary>
        public static PayMpInfo parsePayMpJsonInfo(string strJson)
        {
            PayMpInfo payMpInfo = new PayMpInfo();
            try
            {
                if (!String.IsNullOrEmpty(strJson))
                {
                    // Malformed JSON throws here and lands in the catch below with every field
                    // still at its default.
                    LitJson.JsonData cacheJson = LitJson.JsonMapper.ToObject(strJson);
                    string ret_str = null;

                    LitJson.JsonData ret_item = cacheJson["ret"];
                    if (ret_item != null)
                    {
                        ret_str = ret_item.ToString();
                        if (!String.IsNullOrEmpty(ret_str))
                        {
                            // A ret that is not a whole number makes Convert throw, which skips
                            // all further parsing with ret left at 0.
                            payMpInfo.ret = Convert.ToInt32(ret_str);
                        }
                    }

                    // Tiers are only built for ret 0; any other value returns with just ret set.
                    if (payMpInfo.ret == 0)
                    {
                        LitJson.JsonData rate_item = cacheJson["rate"];
                        if (rate_item != null && rate_item.IsInt)
                        {
                            ret_str = rate_item.ToString();
                            if (!String.IsNullOrEmpty(ret_str))
                            {
                                payMpInfo.rate = Convert.ToInt32(ret_str);
                            }
                        }

                        LitJson.JsonData present_level_item = cacheJson["present_level"];
                        // present_level has to arrive as a JSON string holding the array text, not
                        // as a real array; that text is split into a flat list of alternating tier
                        // values and bonus amounts.
                        if (present_level_item != null && present_level_item.IsString)
                        {
                            List<string> present_levelList = parseJsonArray(present_level_item);
                            int present_levelCount = present_levelList.Count;
                            // Values are taken in pairs, e.g. "[10,0,50,5]" gives tiers (10,0) and
                            // (50,5); an odd count drops the whole list, which leaves the later
                            // sections nothing to match.
                            if (present_levelCount % 2 == 0)
                            {
                                for (int pli = 0; pli < present_levelCount; pli = pli + 2)
                                {
                                    string mpValue = present_levelList[pli];
                                    string mpPresent = present_levelList[pli + 1];
                                    PayInfo payInfo = new PayInfo();
                                    if (!String.IsNullOrEmpty(mpValue))
                                    {
                                        payInfo.mpValue = Convert.ToInt32(mpValue);
                                    }
                                    if (!String.IsNullOrEmpty(mpPresent))
                                    {
                                        payInfo.mpPresent = Convert.ToInt32(mpPresent);
                                    }
                                    // Copying the tier value into utp_Info.num is what lets the
                                    // mp_info and product_list sections find this tier.
                                    payInfo.utp_Info.num = payInfo.mpValue;
                                    payMpInfo.mpList.Add(payInfo);
                                }
                            }
                        }

                        LitJson.JsonData mp_info_item = cacheJson["mp_info"];
                        // mp_info must be a non-empty object whose utp_mpinfo member is walked by
                        // index as an array.
                        if (mp_info_item != null && mp_info_item.Count > 0)
                        {
                            LitJson.JsonData mplist_item = mp_info_item["utp_mpinfo"];
                            if (mplist_item != null)
                            {
                                int mpCount = mplist_item.Count;
                                for (int mpListIndex = 0; mpListIndex < mpCount; mpListIndex++)
                                {
                                    LitJson.JsonData mp_item = mplist_item[mpListIndex];
                                    if (mp_item != null)
                                    {
                                        // Bonus entries whose num matches no tier are ignored;
                                        // when two tiers share a value only the first one is
                                        // updated.
                                        PayInfo payInfo = findInList(payMpInfo, mp_item["num"].ToString());
                                        if (payInfo != null && mp_item["send_type"] != null)
                                        {
                                            int send_type = 0;
                                            int send_rate = 0;
                                            int send_num = 0;
                                            string send_ext = string.Empty;
                                            string cap = mp_item["send_type"].ToString();
                                            if (!String.IsNullOrEmpty(cap))
                                            {
                                                send_type = Convert.ToInt32(cap);
                                            }

                                            if (send_type == 1 && mp_item["send_rate"] != null)
                                            {
                                                string cap_rate = mp_item["send_rate"].ToString();
                                                if (!String.IsNullOrEmpty(cap_rate))
                                                {
                                                    send_rate = Convert.ToInt32(cap_rate);
                                                }
                                            }

                                            if (send_type == 2 && mp_item["send_num"] != null)
                                            {
                                                string cap_num = mp_item["send_num"].ToString();
                                                if (!String.IsNullOrEmpty(cap_num))
                                                {
                                                    send_num = Convert.ToInt32(cap_num);
                                                }
                                            }

                                            if (mp_item["send_ext"] != null)
                                            {
                                                send_ext = mp_item["send_ext"].ToString();
                                            }
                                            // The four fields are overwritten together, so a later
                                            // entry with the same num replaces an earlier one, and
                                            // whichever of rate or num does not apply to this
                                            // send_type is reset to 0.
                                            payInfo.utp_Info.send_type = send_type;
                                            payInfo.utp_Info.send_rate = send_rate;
                                            payInfo.utp_Info.send_num = send_num;
                                            payInfo.utp_Info.send_ext = send_ext;
                                        }
                                    }
                                }
                            }
                        }
                        // Each product_list entry needs both num and productid; entries lacking
                        // either one, or matching no tier, are skipped.
                        LitJson.JsonData iap_item = cacheJson["product_list"];
                        if (iap_item != null)
                        {
                            int iapCount = iap_item.Count;
                            for (int iapListIndex = 0; iapListIndex < iapCount; iapListIndex++)
                            {
                                LitJson.JsonData singleIap = iap_item[iapListIndex];
                                if (singleIap["num"] != null)
                                {
                                    PayInfo payInfo = findInList(payMpInfo, singleIap["num"].ToString());
                                    if (payInfo != null && singleIap["productid"] != null)
                                    {
                                        string iapProductID = singleIap["productid"].ToString();
                                        payInfo.productId = iapProductID;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed here, so callers get a partial result
                // instead of an exception.
                UnityEngine.Debug.LogWarning("parsePayMpJsonInfo" + e.ToString());
            }
            UnityEngine.Debug.Log("parsePayMpJsonInfo=" + payMpInfo);
            return payMpInfo;
        }

        /// <summary>
        /// Linear scan that returns the first tier whose utp_Info.num equals num read as an
        /// integer, e.g. "50" matches the tier built from mpValue 50. Returns null when num is null
        /// or empty, when the list is empty or when nothing matches. A non-numeric num throws
        /// FormatException, which the parser's catch absorbs.
        /// </summary>
        public static PayInfo findInList(PayMpInfo payInfo, string num)
        {
            for (int j = 0; j < payInfo.mpList.Count; j++)
            {
                if (!String.IsNullOrEmpty(num) && Convert.ToInt32(num) == payInfo.mpList[j].utp_Info.num)
                {
                    return payInfo.mpList[j];
                }
            }
            return null;
        }

        /// <summary>
        /// Cuts the text of a JSON value at commas and square brackets and drops empty pieces, e.g.
        /// "[10,0,[5]]" gives 10, 0 and 5. Nesting is flattened, and quote marks and spaces stay in
        /// the pieces.
        /// </summary>
        public static List<string> parseJsonArray(LitJson.JsonData jData)
        {
            List<string> resultList = new List<string>();
            string jsonStr = jData.ToString();
            string[] jsonArr = jsonStr.Split(new char[3] { ',', '[', ']' });
            if (jsonArr != null)
            {
                foreach (String value in jsonArr)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        resultList.Add(value);
                    }
                }
            }
            return resultList;
        }
    }
}
