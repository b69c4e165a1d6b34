/*
 * Lists saved replays from ReplayManager.ReplayFileInfo in reverse of their stored order, dropping
 * entries that have no hand cards. With the important toggle on, only hands whose win or loss
 * exceeds 50 big blinds are listed. The toggle state is kept in PlayerPrefs under prefsKey and in
 * the static toogleIsOn. Changing the toggle calls InvalidView, slides the knob and saves the new
 * value. The share button waits for the end of the frame, captures the screen and sends the image
 * through whichever login SDK is active.
 */
using MiniGameClientProto;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Collections;
using TelroNor;

namespace TelroNor
{
    public class RecordReplayPanel : MainNextPanel
    {
        public GameObject replayItemPerfab;
        public Button shareBtn;
        public BaseGrid baseGrid;
        public Toggle importantToggle;
        public RectTransform importantTransform;
        private string prefsKey = "recordReplayToogleIsOn";

        /// <summary>
        /// Static, so the value outlives this panel instance; it stays true when no preference has
        /// been saved.
        /// </summary>
        public static bool toogleIsOn = true;

        protected override void InitUI()
        {
            base.InitUI();

            shareBtn.onClick.AddListener(() =>
            {
                StartCoroutine(ShareReplay());
            });

            // The saved value is read before it is applied to the toggle.
            if (PlayerPrefs.HasKey(prefsKey))
            {
                toogleIsOn = PlayerPrefs.GetInt(prefsKey) == 1;
            }
            importantToggle.onValueChanged.AddListener(OnToggleChange);
            // Because the listener is added first, setting isOn to a value different from the
            // toggle's current one fires OnToggleChange, which animates the knob and saves the
            // preference.
            importantToggle.isOn = toogleIsOn;
            // The share button is hidden whenever isAppleReview returns true.
            shareBtn.gameObject.SetActive(!LoginModel.instance.isAppleReview());

        }

        IEnumerator ShareReplay()
        {
            // Waiting for the end of the frame lets the frame finish rendering before the screen
            // is captured.
            yield return new WaitForEndOfFrame();
            // On non-mobile platforms, or when neither login check matches, nothing is shared.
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
                    // The QQ path also writes the screenshot to ScreenShot.png under the data root
                    // and passes both the bytes and that path.
                    string fileName = DataPathManager.instance.GetRoot() + "/ScreenShot.png";
                    System.IO.File.WriteAllBytes(fileName, bytes);
                    TelroNorMsdk.instance.WGSendToQQWithPhoto_Session(bytes, bytes.Length, fileName);
                }
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            RefreshReplay();
        }

        public void RefreshReplay()
        {
            TFileInfo fileInfo = ReplayManager.Instance.ReplayFileInfo;
            List<TInfoData> order = new List<TInfoData>();
            order.AddRange(fileInfo.vecFileInfo);
            order.Reverse();

            List<TInfoData> avaliable = new List<TInfoData>();
            for (int i = 0; i < order.Count; i++)
            {
                // Entries with null or empty vecHandCard are dropped.
                if (order[i].vecHandCard != null && order[i].vecHandCard.Count > 0)
                {
                    avaliable.Add(order[i]);
                }
            }

            if(importantToggle.isOn)
            {
                List<TInfoData> important = new List<TInfoData>();
                for (int i = 0; i < avaliable.Count; i++)
                {
                    // With a big blind of 100, a win of 6000 qualifies and a loss of -4000 does
                    // not; a big blind of 0 never qualifies.
                    if (avaliable[i].lBigBlind > 0 &&
                        Mathf.Abs(avaliable[i].iMoney) > avaliable[i].lBigBlind * 50)
                    {
                        important.Add(avaliable[i]);
                    }
                }
                baseGrid.source = important.ToArray();
            }
            else
            {
                baseGrid.source = avaliable.ToArray();
            }
        }

        /// <summary>
        /// check true is 重要牌局
        /// </summary>
        /// <param name="check"></param>
        public void OnToggleChange(bool check)
        {
            //if on, big winner; off all winner
            InvalidView();
            // The knob slides to local x 35 when on and -35 when off over 0.2 s; the toggle is not
            // interactable until the tween completes, so it cannot flip mid-slide.
            if (importantToggle.isOn)
            {
                importantToggle.interactable = false;

                iTween.MoveTo(importantTransform.gameObject, iTween.Hash(
                    "position" , new Vector3(35, -4, 0),
                    "islocal",true,
                    "time" , 0.2f,
                    "oncomplete" , TKCallback.CreateAction(delegate () {
                        importantToggle.interactable = true;
                    })));

            }
            else
            {
                importantToggle.interactable = false;

                iTween.MoveTo(importantTransform.gameObject, iTween.Hash(
                    "position", new Vector3(-35, -4, 0),
                    "islocal", true,
                    "time", 0.2f,
                    "oncomplete", TKCallback.CreateAction(delegate () {
                        importantToggle.interactable = true;
                    })));
            }

            // The static copy and the saved preference both follow the toggle's new value.
            toogleIsOn = importantToggle.isOn;

            if (toogleIsOn)
            {
                PlayerPrefs.SetInt(prefsKey, 1);
            }
            else
            {
                PlayerPrefs.SetInt(prefsKey, 0);
            }

        }

        private void OnToggleMoveComplete()
        {
            importantToggle.interactable = true;
        }

    }
}
