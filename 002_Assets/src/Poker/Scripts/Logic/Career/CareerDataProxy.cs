/*
 * Holds one player's career record and keeps its list of past tables in order as server pages
 * arrive. The fields are read and written through properties and are encoded with Jce under fixed
 * tags 0–8. ReadFrom, WriteTo, ToBytes and ResolveByBytes move the whole record to and from a byte
 * array. Update is the entry point for a history response: it copies the summary numbers and then
 * merges the new tables into vecHistoryBill. During that merge, ExistBoardInfoInList and
 * InsertBoardInfoToList keep the list free of duplicates and sorted newest first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
using MiniGameClientProto;
using UnityEngine;

namespace TelroNor
{
    public class CareerDataProxy : BaseProxy
    {
        #region 字段
        /// <summary>
        /// A value of -1 marks a record whose fields have never been filled.
        /// </summary>
        private long _lUin = -1;                    //赢币玩家QQ uin

        /// <summary>
        /// Stays -1 until data is loaded; CareerModel.GetSelfData checks for -1 to decide whether
        /// to load the record from the local file.
        /// </summary>
        private int _iTotalBillNum = -1;            //共有牌桌数量
        private long _lSingleBoardMaxiProfit = -1;  //最大赢币额

        private int _iBeginIndex = -1;           //牌桌索引开头
        private int _iEndIndex = -1;             //牌桌索引结尾

        /// <summary>
        /// Unlike the fields above, the three profit totals start at 0, not -1.
        /// </summary>
        private long _lRecentWeekProfit  = 0;           //最近一周赢币统计额度, x币, 例: 10, 200, 2566
        private long _lRecentMonthProfit = 0;           //最近一月赢币统计额度, x币, 例: 10, 200, 2566
        private long _lHistroyTotalProfit = 0;          //历史总赢币额度, x币, 例: 10, 200, 2566
        #endregion

        #region 公共属性

        /// <summary>
        /// 赢币玩家账号
        /// </summary>
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }

        /// <summary>
        /// 共有牌桌数量
        /// </summary>
        public int iTotalBillNum
        {
            get { return _iTotalBillNum; }
            set { _iTotalBillNum = value; }
        }

        /// <summary>
        /// 牌桌信息
        /// </summary>
        public List<TBoardInfo> vecHistoryBill { get; set; }

        /// <summary>
        /// 最大赢币额
        /// </summary>
        public long lSingleBoardMaxiProfit     
        {
            get { return _lSingleBoardMaxiProfit; }
            set { _lSingleBoardMaxiProfit = value; }
        }

        /// <summary>
        /// 牌桌索引开头
        /// </summary>
        public int iBeginIndex
        {
            get { return _iBeginIndex; }
            set { _iBeginIndex = value; }
        }

        /// <summary>
        /// 牌桌索引结尾
        /// </summary>
        public int iEndIndex
        {
            get { return _iEndIndex; }
            set { _iEndIndex = value; }
        }

        /// <summary>
        /// 近一周赢币度
        /// </summary>
        public long lRecentWeekProfit
        {
            get { return _lRecentWeekProfit; }
            set { _lRecentWeekProfit = value; }
        }

        /// <summary>
        /// 近一个月赢币度
        /// </summary>
        public long lRecentMonthProfit
        {
            get { return _lRecentMonthProfit; }
            set { _lRecentMonthProfit = value; }
        }

        /// <summary>
        /// 总赢币数
        /// </summary>
        public long lHistroyTotalProfit
        {
            get { return _lHistroyTotalProfit; }
            set { _lHistroyTotalProfit = value; }
        }
        #endregion
       

        #region Jce序列化
        /// <summary>
        /// Jce 序列化
        /// </summary>
        public void WriteTo(JceOutputStream _os)
        {
            // The tag numbers must match the ones ReadFrom uses, or stored records will not
            // decode.
            _os.Write(lUin, 0);
            _os.Write(iTotalBillNum, 1);
            _os.Write(vecHistoryBill, 2);
            _os.Write(lSingleBoardMaxiProfit, 3);
            _os.Write(iBeginIndex, 4);
            _os.Write(iEndIndex, 5);
            _os.Write(lRecentWeekProfit, 6);
            _os.Write(lRecentMonthProfit, 7);
            _os.Write(lHistroyTotalProfit, 8);
        }

        /// <summary>
        /// Jce反序列化
        /// </summary>
        public void ReadFrom(JceInputStream _is)
        {
            // Tags 0–5 are read as required, so a byte array that lacks any of them fails to
            // decode.
            lUin = _is.Read(lUin, 0, true);
            iTotalBillNum = _is.Read(iTotalBillNum , 1, true);
            vecHistoryBill = (List<TBoardInfo>)_is.Read(vecHistoryBill, 2, true);
            lSingleBoardMaxiProfit = _is.Read(lSingleBoardMaxiProfit, 3, true);

            iBeginIndex = _is.Read(iBeginIndex, 4, true);
            iEndIndex = _is.Read(iEndIndex, 5, true);

            // Tags 6–8 are read as not required, so data that lacks them still decodes and these
            // fields keep the values they already had.
            lRecentWeekProfit = _is.Read(lRecentWeekProfit, 6, false);
            lRecentMonthProfit = _is.Read(lRecentMonthProfit, 7, false);
            lHistroyTotalProfit = _is.Read(lHistroyTotalProfit, 8, false);        
        }

        /// <summary>
        /// 将数据序列化至字节数组
        /// </summary>
        public byte[] ToBytes()
        {
            // Writes every field into a fresh stream, so the returned bytes are a complete record
            // that ResolveByBytes can read back.
            JceOutputStream streamWrite = new JceOutputStream(0);
            WriteTo(streamWrite);
            return streamWrite.toByteArray();
        }


        /// <summary>
        /// 通过一个字节数组反序列化
        /// </summary>
        public void ResolveByBytes(byte[] bytes)
        {
            JceInputStream _is = new JceInputStream();
            // Replaces every field of this object with the decoded values, starting at offset 0 of
            // the array.
            _is.warp(bytes, 0);
            ReadFrom(_is);
        }

        /// <summary>
        /// 序列化至字符串
        /// </summary>
        public void Display(StringBuilder _os, int _level)
        {
            // Writes each field next to its name into the StringBuilder at the given level, in tag
            // order; the model uses this kind of text for debug logging.
            JceDisplayer _disp = new JceDisplayer(_os, _level);
            _disp.Display(lUin, "lUin");
            _disp.Display(iTotalBillNum, "iTotalBillNum");
            _disp.Display(vecHistoryBill, "vecHistoryBill");
            _disp.Display(lSingleBoardMaxiProfit, "lSingleBoardMaxiProfit");
            _disp.Display(iBeginIndex, "iBeginIndex");
            _disp.Display(iEndIndex, "iEndIndex");
            _disp.Display(lRecentWeekProfit, "lRecentWeekProfit");
            _disp.Display(lRecentMonthProfit, "lRecentMonthProfit");
            _disp.Display(lHistroyTotalProfit, "lHistroyTotalProfit");
        }
        #endregion

        /// <summary>
        /// Matches by strBillId. When a match is found, the stored entry is replaced with the
        /// incoming one, which refreshes that table's data, and the method returns true so the
        /// caller skips inserting it.
        /// </summary>
        bool ExistBoardInfoInList(TBoardInfo boardInfo)
        {
            for (int i = 0; i < vecHistoryBill.Count; i++)
            {
                if (vecHistoryBill[i].strBillId == boardInfo.strBillId)
                {
                    //重複數據直接替換即可, 借用以实现数据刷新功能
                    vecHistoryBill[i] = boardInfo;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the list sorted by lOpenGameTime, newest first. For example, with times [300, 200,
        /// 100], a new 250 goes to index 1. A new 50 goes past every entry and is appended when the
        /// last index is reached. A tie goes after the existing entry. On an empty list the loop
        /// never runs and nothing is added, so Update calls this only when the list already has
        /// entries.
        /// </summary>
        void InsertBoardInfoToList(TBoardInfo boardInfo)
        {
            for (int i = 0; i < vecHistoryBill.Count; i++)
            {
                //按由最新到最靠后时间顺序逆向排序
                if (boardInfo.lOpenGameTime > vecHistoryBill[i].lOpenGameTime)
                {
                    vecHistoryBill.Insert(i, boardInfo);
                    return;
                }
                else if (i == vecHistoryBill.Count - 1)
                {
                    vecHistoryBill.Add(boardInfo);
                    return;
                }
            }
        }

        #region 圆圈查询的历史牌桌排重插入相关
        /// <summary>
        /// 更新数据
        /// </summary>
        public void Update(TMsgRequestCareerRecordHistoryBill req, TMsgResponseCareerRecordHistoryBill res)
        {
            //自己的战绩数据特殊处理
            lSingleBoardMaxiProfit = res.lSingleBoardMaxiProfit;
            // The summary totals always take the server's latest values, whatever page was
            // requested.
            iTotalBillNum = res.iTotalBillNum;
            if (null == vecHistoryBill)
            {
                // Makes sure a list exists before the count and merge steps below read it.
                vecHistoryBill = new List<TBoardInfo>();
            }
            lRecentWeekProfit = res.lRecentWeekProfit;
            lRecentMonthProfit = res.lRecentMonthProfit;
            lHistroyTotalProfit = res.lHistroyTotalProfit;

            //查询的起始索引, 最后的索引一定要修正
            iBeginIndex = req.iGetBillBeginning;
            // Clamps the end index to the current list size before the merge. For example, 30 with
            // 20 entries becomes 20, while the starting value -1 stays -1.
            iEndIndex = Mathf.Min(iEndIndex, vecHistoryBill.Count);
            if (null != res.vecHistoryBill && res.vecHistoryBill.Count > 0)
            {
                // When the local list is empty, the page is added in the server's order with no
                // sorting or duplicate check.
                if (vecHistoryBill.Count == 0)
                {
                    //原先没数据, 直接插入;
                    vecHistoryBill.AddRange(res.vecHistoryBill);
                }
                else
                {
                    for (int i = 0; i < res.vecHistoryBill.Count; i++)
                    {
                        TBoardInfo newBoardInfo = res.vecHistoryBill[i];
                        // Each incoming table either replaces an entry with the same bill id or is
                        // inserted by open time.
                        if (!ExistBoardInfoInList(newBoardInfo))
                        {
                            InsertBoardInfoToList(newBoardInfo);
                        }
                    }
                }
            }
            else if (req.lUin == LoginModel.instance.uin)
            {
                //特殊处理自已的牌局数为0的场合
                UserData userData = UserModel.instance.GetMyUserData();
                if (null != userData)
                {//防多次读取, 缓存该值
                    // For the player's own record, an empty page stores the local list count on
                    // the user data, so that value can be read later without another query.
                    userData.totalBillNum = vecHistoryBill.Count;
                }  
            }
          

            // Called last, so anything reacting to it sees the fully merged list.
            DispatcherUpdateFinishEvent();
        }
        #endregion
    }
}
