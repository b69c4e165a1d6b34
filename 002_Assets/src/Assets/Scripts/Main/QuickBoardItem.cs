/*
 * Renders one entry of the quick-board grid from a TGroupBoardInfo. A click either opens the
 * board-creation panel or sends a sit-down request. An entry with no board id is a create tile.
 * Any other entry shows blinds, player count, names and a countdown that Update refreshes every
 * frame, and that countdown disables the click button once an open game's time has run out.
 */
using MiniGameClientProto;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
    public class QuickBoardItem : ItemRender
    {
        private const short SIT_MODE_TABLE_PASSWORD = 115;
        private const short SIT_MODE_GROUP_QUICK = 121;

        public Text remainText;
        public Text blindText;
        public Text peopleNumText;
        public Text nameText;
        public Button clickButton;
        public Text groupNameText;

        public GameObject imageCreate;
        public GameObject imageContainer;

        /// <summary>
        /// Null when the bound data is not a TGroupBoardInfo, in which case clicks and view updates
        /// do nothing.
        /// </summary>
        public TGroupBoardInfo boardInfo
        {
            get
            {
                return data as TGroupBoardInfo;
            }
        }

        protected override void InitUI()
        {
            base.InitUI();
            clickButton.onClick.AddListener(() =>
            {
                if (boardInfo != null)
                {
                    // A null or empty board id marks the create tile. The tile's group id is
                    // handed to TableModel after the panel is shown.
                    if (boardInfo.strBoardId == null ||
                        boardInfo.strBoardId == string.Empty)
                    {
                        //create board
                        GameObject panel = MainScene.instance.CreatePanel("GroupBoardPanel");
                        MainScene.instance.ShowPanel(panel);
                        TableModel.instance.groupIdWhoCreateBoard = boardInfo.iGroupId;
                    }
                    else
                    {
                        // A positive group id joins in group quick mode with the group id and
                        // table password. Other boards join as password tables with the same
                        // request shape GroupBoardPasswordPanel sends.
                        if (boardInfo.iGroupId > 0)
                        {
                            //join board
                            Hashtable dic = new Hashtable();
                            dic.Add("sitmode", SIT_MODE_GROUP_QUICK);
                            dic.Add("groupId", boardInfo.iGroupId);
                            dic.Add("pwd", boardInfo.sTablePassword);
                            InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT, 0, 10, true, null, "createRoomInfoPanelId");
                            TableModel.instance.RequestSitDown(dic, true);
                        }
                        else
                        {
                            Hashtable dic = new Hashtable();
                            dic.Add("pwd", boardInfo.sTablePassword);
                            dic.Add("sitmode", SIT_MODE_TABLE_PASSWORD);
                            InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT, 0, 10, true, null, "createRoomInfoPanelId");
                            TableModel.instance.RequestSitDown(dic, true);
                        }

                    }
                }
            });
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            if (boardInfo != null)
            {
                if (boardInfo.strBoardId == null ||
                    boardInfo.strBoardId == string.Empty)
                {
                    remainText.gameObject.SetActive(false);
                    blindText.gameObject.SetActive(false);
                    peopleNumText.gameObject.SetActive(false);
                    nameText.gameObject.SetActive(false);
                    imageCreate.gameObject.SetActive(true);
                    imageContainer.gameObject.SetActive(false);
                    groupNameText.gameObject.SetActive(false);
                }
                else
                {
                    remainText.gameObject.SetActive(true);
                    blindText.gameObject.SetActive(true);
                    peopleNumText.gameObject.SetActive(true);
                    nameText.gameObject.SetActive(true);
                    

                    // Blinds read small/big, each formatted by TKNumberFormat.FormatMoney.
                    blindText.text = TKNumberFormat.FormatMoney(boardInfo.lSmallBlind, false, false) + "/" + TKNumberFormat.FormatMoney(boardInfo.lBigBlind, false, false);
                    UIUtils.SetCutText(nameText, boardInfo.sGameName, string.Empty, 190);

                    // Shows current and maximum players, for example 3/9.
                    peopleNumText.text = boardInfo.iCurrPlayerNum + "/" + boardInfo.iMaxPlayerNum;

                    imageCreate.gameObject.SetActive(false);

                    if (boardInfo.iGroupId > 0)
                    {
                        UIUtils.SetCutText(groupNameText, boardInfo.sGroupName, string.Empty, 190);
                    }
                    else
                    {
                        // Boards without a positive group id are labelled as a password private
                        // game.
                        groupNameText.text = "密码私局";
                    }                    
                    imageContainer.gameObject.SetActive(true);

                    UpdateTime();
                }
            }
        }

        protected override void Update()
        {
            base.Update();

            // Recomputing every frame makes the text tick and the button lock without any new data
            // from the grid.
            UpdateTime();
        }

        private void UpdateTime()
        {
            if (boardInfo != null)
            {
                DateTime now = TKUtils.NowDate();
                if (boardInfo.bGameOpen)
                {

                    // Seconds since start come from the millisecond timestamp divided by 1000. At
                    // or past iGameDurationTime minutes the timer shows 00:00 and the board cannot
                    // be clicked.
                    long duration = TKUtils.GetTimestamp(now) / 1000L - boardInfo.iGameStartTime;
                    if (duration >= boardInfo.iGameDurationTime * 60L)
                    {
                        remainText.text = "00:00";
                        clickButton.interactable = false;
                        return;
                    }
                    else
                    {
                        // Remaining seconds become ticks by multiplying by 10^7, since a tick is
                        // 100 ns. For example, 3725 s formats as 01:02:05, with each field padded
                        // to two digits.
                        long remainTimeCount = boardInfo.iGameDurationTime * 60L - duration;
                        clickButton.interactable = true;
                        TimeSpan ts = new TimeSpan(remainTimeCount * 10000000);
                        remainText.text =
                            (ts.Hours < 10 ? "0" + ts.Hours : ts.Hours + "")
                            + ":"
                            + (ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes.ToString())
                            + ":"
                            + (ts.Seconds < 10 ? "0" + ts.Seconds : ts.Seconds.ToString());
                    }
                }
                else
                {
                    // A game that has not opened shows its full duration, for example 45 minutes
                    // as 00:45:00, and stays clickable.
                    clickButton.interactable = true;
                    long remainTimeCount = boardInfo.iGameDurationTime * 60L;
                    clickButton.interactable = true;
                    TimeSpan ts = new TimeSpan(remainTimeCount * 10000000);
                    remainText.text =
                        (ts.Hours < 10 ? "0" + ts.Hours : ts.Hours + "")
                        + ":"
                        + (ts.Minutes < 10 ? "0" + ts.Minutes : ts.Minutes.ToString())
                        + ":"
                        + (ts.Seconds < 10 ? "0" + ts.Seconds : ts.Seconds.ToString());
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
