/*
 * Shows a review of the previous hand inside the play scene: one ReviewItem per player, the
 * current blinds, and a button that shares a screenshot. FadeIn first fills the items from
 * BoardReviewProxy's cached review, then asks TableModel for a fresh one. The OnGameReview event
 * converts the server records into PlayerWinData and fills the items again. A rightward horizontal
 * swipe closes the panel.
 */
using System;
using UnityEngine;
using System.Collections;
using MiniGameProtoTexas;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using IxlaRio;
using System.IO;

namespace TelroNor
{
    public class BoardReviewPanel : BaseBoxInPlayScene , IEndDragHandler
    {
        public BaseGrid reviewGrid;

        public Button shareButton;
        public Text blindText;
        public Text noReviewPromptText;

        public RectTransform itemParent;

        public ReviewItem[] items;

        protected override void InitUI()
        {
            base.InitUI();
            // The share button is hidden when LoginModel reports Apple review mode.
            shareButton.gameObject.SetActive(!LoginModel.instance.isAppleReview());
            shareButton.onClick.AddListener(OnShareButtonClick);
        }

        private void OnShareButtonClick()
        {
            StartCoroutine(ShareRecord());
        }

        private IEnumerator ShareRecord()
        {
            // Waiting for the end of the frame lets the screenshot capture the fully rendered
            // frame.
            yield return new WaitForEndOfFrame();

            // Only mobile platforms share. A WeChat login sends the raw bytes. A QQ login also
            // writes the image to ScreenShot.png under the data root and passes that path along.
            // Any other login shares nothing.
            if (TKUtils.IsMobilePlatform())
            {
                byte[] bytes = TKUtils.GetScreenShotBytes();
                if (LoginModel.instance.IsWxLogin())
                {
                    TKLog.Debug("shared image to weixin");
                    TelroNorMsdk.instance.WGSendToWeixinWithPhoto_Session(bytes, bytes.Length);
                }
                else if (LoginModel.instance.IsQQLogin())
                {
                    TKLog.Debug("shared image to qq");
                    string fileName = DataPathManager.instance.GetRoot() + "/ScreenShot.png";
                    File.WriteAllBytes(fileName, bytes);
                    TelroNorMsdk.instance.WGSendToQQWithPhoto_Session(bytes, bytes.Length, fileName);
                }
            }
        }

        public override void FadeIn()
        {
            base.FadeIn();
            blindText.text = "盲注：" + TableModel.instance.littleBlindnActualBet + "/" + TableModel.instance.bigBlindActualBet;
            // With no cached review, the empty prompt shows and sharing is disabled; in both cases
            // a fresh review is requested afterwards.
            if (BoardReviewProxy.instance.preBoardReview != null)
            {
                ChangeWithSource(BoardReviewProxy.instance.preBoardReview.GetWinDatas());
                shareButton.interactable = true;
                
            }
            else
            {
                itemParent.gameObject.SetActive(false);
                noReviewPromptText.gameObject.SetActive(true);
                shareButton.interactable = false;
            }

            TableModel.instance.RequestGameReview();

        }

        protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnGameReview, OnGameReview);
        }

        protected void OnGameReview(object param1,object param2)
        {
            TCMD_NOTIFY_GAMEREVIEW rev = param1 as TCMD_NOTIFY_GAMEREVIEW;
            // Only a zero result with at least one record replaces the items, so a failed or empty
            // response leaves the cached view in place.
            if(rev.nResult == 0 && rev.vecGameReviewInfo != null && rev.vecGameReviewInfo.Count > 0)
            {
                List<PlayerWinData> playerWinDatas = ServerDataToClientData(rev.vecGameReviewInfo);
                ChangeWithSource(playerWinDatas);

            }
        }

        private List<PlayerWinData> ServerDataToClientData(List<TGameReviewInfo> serverList)
        {
            List<PlayerWinData> clientDataList = new List<PlayerWinData>();
            for (int i = 0; i < serverList.Count; i++)
            {
                PlayerWinData clientData = new PlayerWinData();
                clientData.uin = serverList[i].lUin;
                clientData.faceUrl = serverList[i].strFaceUrl;
                clientData.handCards = new List<int>();
                // Hand cards are copied into a new list, while publicCards below takes the server
                // collection as it is.
                clientData.handCards.AddRange(serverList[i].vecHandCards);
                clientData.showCardType = serverList[i].iShowCardType;
                
                // Each street's action is copied only when it exists and its type is not -1.
                // Otherwise that street's field stays null on the PlayerWinData.
                if (serverList[i].perflopActionData != null && serverList[i].perflopActionData.iActionType != -1)
                {
                    clientData.perflopActionData = new ActionData();
                    clientData.perflopActionData.actionType = serverList[i].perflopActionData.iActionType;
                    clientData.perflopActionData.money = serverList[i].perflopActionData.lActionMoney;
                }

                if (serverList[i].flopActionData != null && serverList[i].flopActionData.iActionType != -1)
                {
                    clientData.flopActionData = new ActionData();
                    clientData.flopActionData.actionType = serverList[i].flopActionData.iActionType;
                    clientData.flopActionData.money = serverList[i].flopActionData.lActionMoney;
                }
                
                if (serverList[i].turnActionData != null && serverList[i].turnActionData.iActionType != -1)
                {
                    clientData.turnActionData = new ActionData();
                    clientData.turnActionData.actionType = serverList[i].turnActionData.iActionType;
                    clientData.turnActionData.money = serverList[i].turnActionData.lActionMoney;
                }
                
                if (serverList[i].riverActionData != null && serverList[i].riverActionData.iActionType != -1)
                {
                    clientData.riverActionData = new ActionData();
                    clientData.riverActionData.actionType = serverList[i].riverActionData.iActionType;
                    clientData.riverActionData.money = serverList[i].riverActionData.lActionMoney;
                }
               
                clientData.seatId = serverList[i].iSeatId;
                clientData.delarPosition = serverList[i].iDelarPosition;
                clientData.bigBlindSeat = serverList[i].iBigBlindSeat;
                clientData.smallBlindSeat = serverList[i].iSmallBlindSeat;
                clientData.scroe = serverList[i].lScroe;
                clientData.publicCards = serverList[i].vecPublicCards;
                clientData.foldRound = serverList[i].iFoldRound;
                clientDataList.Add(clientData);
            }
            return clientDataList;
        }

        /// <summary>
        /// The items are a fixed pool: the first sources.Count are shown with their data and the
        /// rest are hidden. Because items[i] is indexed for every source, sources must not
        /// outnumber items.
        /// </summary>
        private void ChangeWithSource(List<PlayerWinData> sources)
        {

            if(sources.Count > 0)
            {
                itemParent.gameObject.SetActive(true);
                noReviewPromptText.gameObject.SetActive(false);
            }
            else
            {
                itemParent.gameObject.SetActive(false);
                noReviewPromptText.gameObject.SetActive(true);
            }  

            for (int i = 0; i < sources.Count; i++)
            {
                items[i].gameObject.SetActive(true);
                items[i].data = sources[i];
            }

            for (int i = sources.Count; i < items.Length; i++)
            {
                items[i].gameObject.SetActive(false);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // Closes on a swipe that is mostly horizontal, at least 40 px long and rightward. For
            // example, press at (100,200) and release at (160,220): dx 60 > dy 20 and 60 ≥ 40, so
            // FadeOut runs. A leftward swipe does nothing.
            float dis_x = Mathf.Abs(eventData.position.x - eventData.pressPosition.x);
            float dis_y = Mathf.Abs(eventData.position.y - eventData.pressPosition.y);
            if (dis_x > dis_y && dis_x >= 40)
            {
                if (eventData.position.x > eventData.pressPosition.x)
                {
                    FadeOut();
                }
            }
        }
    }

    


}
