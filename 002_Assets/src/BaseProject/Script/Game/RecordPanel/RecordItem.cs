/*
 * Renders one row of a game-record list from a TBoardInfo: the game name, the open time, the
 * current user's coin result and a few player heads. UpdateView finds the user's entry in
 * vecBillInfo by matching lUin to LoginModel's uin and colours the result by its sign. It then
 * sorts a copy of the players by roundCoinHistory, highest first, to decide which heads fill the
 * icon slots. UpdateTimeText labels the date as today, yesterday or day plus month. It hides that
 * label when the previous item in the shared source list opened on the same calendar day, so only
 * the first row of each day carries a date. Tapping the row opens a RecordDetailPanel for the same
 * board.
 */
using System;
using System.Collections.Generic;
using MiniGameClientProto;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class RecordItem : ItemRender
    {
        public Text dayText;
        public Text monthText;
        public Text timeText;
        public Text evText;
        public Text groupNameText;
        public Button itemButton;
        public delegate void ItemClick(TBoardInfo boardInfo);
        public ItemClick clickHandle;

        /// <summary>
        /// Shown whenever the board has more than three players, whatever the number of icon slots.
        /// </summary>
        public GameObject mHeadMore;
        /// <summary>
        /// Head slots filled in descending roundCoinHistory order; each slot must hold a HeadIcon
        /// at its first child's first child.
        /// </summary>
        public GameObject[] mHeadIcons;

        protected override void InitUI()
        {
            base.InitUI();
            // Registered once; OnItemClick reads data at tap time, so it acts on whatever board
            // the row holds when tapped.
            itemButton.onClick.AddListener(OnItemClick);
        }

        private void OnItemClick()
        {
            // If data is not a TBoardInfo, the tap does nothing.
            TBoardInfo info = data as TBoardInfo;
            if (info != null)
            {
                // The detail panel is created and given the board through Show before MainScene
                // displays it.
                RecordDetailPanel panel = MainScene.instance.CreatePanel("RecordDetailPanel").GetComponent<RecordDetailPanel>();
                panel.Show(info);
                MainScene.instance.ShowPanel(panel.gameObject);
            }
        }

        void Destroy()
        {
            clickHandle = null;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            TBoardInfo info = data as TBoardInfo;
            if (info != null)
            {
                groupNameText.text = info.strGameName;
                UpdateTimeText();

                TPlayerRoundInfo owner = null;
                // Linear search for the logged-in user's bill; the first match wins and any later
                // duplicate is ignored.
                for (int i = 0; i < info.vecBillInfo.Count; i++)
                {
                    if (info.vecBillInfo[i].lUin == LoginModel.instance.uin)
                    {
                        owner = info.vecBillInfo[i];
                        break;
                    }
                }
                // With no matching entry the whole board is logged and the result shows a neutral
                // "0" in the same grey as a zero result.
                if (owner == null)
                {
                    TKLog.Error("my bill is null!!:" + ProtoUtil.JceStructToString(info));
                    evText.text = "0";
                    evText.color = new Color(0.2666667f, 0.2666667f, 0.2666667f);
                }
                else
                {
                    // Positive gets a "+" prefix and RED_COLOR, negative already carries its minus
                    // sign and gets GREEN_COLOR: 150 shows "+150" in red, -80 shows "-80" in
                    // green.
                    if (owner.roundCoinHistory > 0)
                    {
                        evText.text = "+" + owner.roundCoinHistory;
                        evText.color = TelroNorConst.RED_COLOR;

                    }
                    else if (owner.roundCoinHistory < 0)
                    {
                        evText.text = owner.roundCoinHistory + string.Empty;
                        evText.color = TelroNorConst.GREEN_COLOR;
                    }
                    else
                    {
                        evText.text = "0";
                        evText.color = new Color(0.2666667f, 0.2666667f, 0.2666667f);
                    }
                }
                //show head icons

                List<TPlayerRoundInfo> orderList = new List<TPlayerRoundInfo>();
                // Sorting a copy leaves info.vecBillInfo in its original order.
                orderList.AddRange(info.vecBillInfo);
                // Returning 1 when a is smaller puts larger values first, so [-20, 50, 0] becomes
                // [50, 0, -20]; List.Sort is unstable, so ties keep no fixed order.
                orderList.Sort((TPlayerRoundInfo a, TPlayerRoundInfo b) =>
                {
                    if (a.roundCoinHistory < b.roundCoinHistory)
                    {
                        return 1;
                    }
                    else if (a.roundCoinHistory == b.roundCoinHistory)
                    {
                        return 0;
                    }
                    else
                    {
                        return -1;
                    }
                });

                mHeadMore.SetActive(info.vecBillInfo != null && info.vecBillInfo.Count > 3);
                // Every slot is hidden first, so a row reused for a board with fewer players keeps
                // no old heads.
                for (int i = 0; i < mHeadIcons.Length; i++)
                {
                    mHeadIcons[i].SetActive(false);
                }
                if (info.vecBillInfo != null && info.vecBillInfo.Count > 0)
                {
                    for (int i = 0; i < orderList.Count; i++)
                    {
                        // Stops at the slot count: with five players and three slots only the top
                        // three by roundCoinHistory are shown.
                        if (i >= mHeadIcons.Length)
                        {
                            break;
                        }
                        mHeadIcons[i].SetActive(true);

                        Transform tempNode = mHeadIcons[i].transform.GetChild(0).transform.GetChild(0);
                        HeadIcon mHead = tempNode.gameObject.GetComponent<HeadIcon>();
                        mHead.UpdateHeadUrl(orderList[i].strfaceUrl);
                    }
                }
            }
        }

        void UpdateTimeText()
        {
            TBoardInfo info = data as TBoardInfo;
            if (info != null)
            {
                // lOpenGameTime is multiplied by 1000 for TKUtils.NewDate; the cast to long comes
                // first so the multiplication is done in 64 bits.
                DateTime boardTime = TKUtils.NewDate((long)info.lOpenGameTime * 1000);
                DateTime nowTime = TKUtils.NowDate();

                timeText.text = boardTime.ToString("HH:mm");

                // Comparing by year, month and day of now minus one day also covers month and year
                // boundaries: on the first of a month, yesterday is the last day of the previous
                // month.
                DateTime yesterDay = nowTime.AddDays(-1);

                // Remembers whether the month label belongs to this date, so the grouping step
                // below can restore it after hiding it.
                bool showMonth = true;
                //show date
                if (nowTime.Year == boardTime.Year &&
                    nowTime.Month == boardTime.Month &&
                    nowTime.Day == boardTime.Day)
                {
                    dayText.text = "<color=#27AA9BFF>今天</color>";
                    monthText.gameObject.SetActive(false);
                    showMonth = false;
                }
                else if (yesterDay.Year == boardTime.Year &&
                    yesterDay.Month == boardTime.Month &&
                    yesterDay.Day == boardTime.Day)
                {
                    dayText.text = "<color=#27AA9BFF>昨天</color>";
                    monthText.gameObject.SetActive(false);
                    showMonth = false;
                }
                else
                {
                    // The "dd" format pads the day to two digits, so the 5th shows as "05".
                    dayText.text = "<color=#27AA9BFF>" + boardTime.ToString("dd") + "</color>";
                    monthText.gameObject.SetActive(true);
                    showMonth = true;
                    // Month 3 gives GetChineseNumberMonth(3) followed by the month character.
                    monthText.text = GetChineseNumberMonth(boardTime.Month) + "月";
                }

                //find year, if last item is same to this item , hide it
                if (index > 0)
                {
                    // index and source are this row's position and the list it belongs to; when
                    // the previous entry opened on the same calendar day, both date labels are
                    // hidden, so consecutive same-day rows show the date only once.
                    TBoardInfo lastItem = source[index - 1] as TBoardInfo;
                    DateTime lastBoardTime = TKUtils.NewDate((long)lastItem.lOpenGameTime * 1000);
                    if (lastBoardTime.Year == boardTime.Year && lastBoardTime.Month == boardTime.Month && lastBoardTime.Day == boardTime.Day)
                    {
                        dayText.gameObject.SetActive(false);
                        monthText.gameObject.SetActive(false);
                    }
                    else
                    {
                        dayText.gameObject.SetActive(true);
                        monthText.gameObject.SetActive(showMonth);
                    }
                }
                else
                {
                    // The first row always shows its date, with the month label only when
                    // showMonth is set.
                    dayText.gameObject.SetActive(true);
                    monthText.gameObject.SetActive(showMonth);
                }
            }
        }

        string GetChineseNumberMonth(int month)
        {
            string[] chineseNumber = { "未知", "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };
            // Index 0 is a placeholder, so months 1 to 12 index their numerals directly; any other
            // value throws IndexOutOfRangeException.
            return chineseNumber[month];
        }
    }
}
