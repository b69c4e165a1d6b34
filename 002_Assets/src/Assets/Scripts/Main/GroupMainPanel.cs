/*
 * Drives the main lobby screen: it lists quick-join boards from GroupModel, opens the create-board
 * and password panels, shows forced notices one after another, and offers an environment switcher
 * and a log upload. The board list is drawn from cached model data on init, on show and on app
 * resume. It is also redrawn when the OnAllQuickBoard event reports success after RequestAllBoard.
 * Notices chain through the dialog callback, so each one closes before the next opens. Update also
 * catches the Escape key to confirm quitting.
 */
using IxlaRio;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;

namespace TelroNor
{
    public class GroupMainPanel : MainBasePanel
    {
        public Button createBtn;
        public Button passwordBtn;

        public BaseGrid quickBoardGrid;
        private bool bCanSendLog = true;

        public Text mEvnText;
        public GameObject mEvnPanel;
        public Button mEvnButton;

        public Button testButton;
        private int clickTestButtonCount = 0;
        private long clickTestButtonTime = 0;

        private int openTestClickCount = 0;
        public Button openTestBtn;

        public GameObject noQuickBoard;

        protected override void InitUI()
        {
            base.InitUI();
            gameObject.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0);
            // The bottom edge stays on its anchor, and the top edge reaches
            // MainScene.statusBarHeight above its anchor.
            gameObject.GetComponent<RectTransform>().offsetMax = new Vector2(0f, MainScene.statusBarHeight);
            createBtn.onClick.AddListener(CreateBtnClick);
            passwordBtn.onClick.AddListener(PasswordBtnClick);

            if (PlayScene.instance != null)
            {
                UnityEngine.Object.Destroy(PlayScene.instance);
            }
            
            // The label reads "current environment: development", "production" or "test". Any type
            // other than DEV_ENV and NORMAL_ENV gets the test label.
            if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.DEV_ENV)
            {
                mEvnText.text = "当前环境：开发";
            }
            else if (EnvmentManager.instance.EnvType == EnvmentManager.ENV_TYPE.NORMAL_ENV)
            {
                mEvnText.text = "当前环境：正式";
            }
            else
            {
                mEvnText.text = "当前环境：测试";
            }
            
            mEvnButton.gameObject.SetActive(IxlaRio.BuildConfig.isAllowSwitchEnv);
            mEvnPanel.SetActive(false);
            mEvnButton.onClick.AddListener(showSlectEvnPanel);
            // 环境面板里的按钮（原在场景里连接）
            mEvnPanel.transform.Find("testEvnBtn").GetComponent<Button>().onClick.AddListener(change2TestEvn);
            // These children are found by name. If one is renamed, Find returns null and the
            // chained GetComponent call throws.
            mEvnPanel.transform.Find("devEvnBtn").GetComponent<Button>().onClick.AddListener(change2DevEvn);
            mEvnPanel.transform.Find("okEvnBtn").GetComponent<Button>().onClick.AddListener(change2OkEvn);
            mEvnPanel.transform.Find("closeBtn").GetComponent<Button>().onClick.AddListener(closeSlectEvnPanel);
            mEvnPanel.transform.Find("sendLogBtn").GetComponent<Button>().onClick.AddListener(onSendLogBtnClick);

            // The cached list is drawn first, so the grid is filled before RequestAllBoard, called
            // inside RequestInfo, answers.
            UpdateQuickBoardList();
            RequestInfo();
            testButton.onClick.AddListener(() =>
            {
                long nowStamp = TKUtils.GetTimestamp(TKUtils.NowDate());
                // Clicks are counted inside a 10-second window of millisecond timestamps. A click
                // more than 10000 ms after the window start resets the count and opens a new
                // window.
                if (nowStamp > (clickTestButtonTime + 10000))
                {
                    clickTestButtonCount = 0;
                    clickTestButtonTime = nowStamp;
                }
                else
                {
                    clickTestButtonCount += 1;
                    // The tenth click after the one that opened the window writes index 2 of a
                    // two-element array, which throws IndexOutOfRangeException.
                    if (clickTestButtonCount >= 10)
                    {
                        clickTestButtonCount = 0;
                        int[] crashArray = new int[] { 0, 1 };
                        crashArray[2] = 5;
                    }
                }
            });
            SystemCommon.setStatusBar(true);
            FriendGiftModel.instance.RequestGetFriendGiftList();



            LogReport.instance.sendCrashLog();
        }

		public override void ShowPanel ()
		{
            base.ShowPanel();

            // Each time the panel is shown it redraws from the cache and asks the server again, as
            // InitUI does.
            UpdateQuickBoardList();
            RequestInfo();
            
        }

        private void onNoticeList(object param1, object param2)
        {
            showNoticeList();
        }
        private void showNoticeList()
        {
            // Shows one notice at a time: the dialog callback calls this method again, so the next
            // notice appears only after the current one closes. A notice is marked popped only
            // when it is closed with OK. What GetDisplayData returns next decides whether the
            // chain goes on.
            if (NoticeModel.instance.forceNoticeList.Count > 0)
            {
                NoticeData data = NoticeModel.instance.GetDisplayData();
                if (data != null)
                {
                    // True when the title contains the word for "guest".
                    bool canCloseGuestPanel = data.msg.sMsgTitle.Contains("游客");
                    BigInfoPanel.ShowInfoPanel(data.msg.sMsgContent, data.msg.sMsgTitle, InfoPanel.OK,true, canCloseGuestPanel, (flag) =>
                    {
                        if (flag == InfoPanel.OK)
                        {
                            data.displayStatus = NoticeData.DISPAY_STATUS.DISPAY_STATUS_POPED;
                        }
                        showNoticeList();
                    });
                }
            }
        }

	    private void RequestInfo()
	    {
            GroupModel.Instance.RequestAllBoard();
            // Notices are requested only until NoticeModel is initialized, and the result arrives
            // through the onNoticeList event registered in InitEvent. After that the cached list
            // is shown directly.
            if (!NoticeModel.instance.dataInitialized)
            {
                NoticeModel.instance.ReqeustNoticeList();
            }
            else
            {
                showNoticeList();
            }
	    }

        public void showSlectEvnPanel()
        {
            // Skips the scale-in when the panel is already visible, so repeated clicks do not
            // restart the tween.
            if (!mEvnPanel.gameObject.activeSelf)
            {
                mEvnPanel.gameObject.SetActive(true);
                iTween.ScaleTo(mEvnPanel,
                    iTween.Hash("time", 0.2f,
                    "local", true,
                    "scale", new Vector3(1f, 1f, 1f)));
            }
        }
        public void closeSlectEvnPanel()
        {
            // Collapses the y scale to zero over 0.2 s and deactivates the panel only when the
            // tween completes; showSlectEvnPanel scales it back to 1.
            iTween.ScaleTo(mEvnPanel,
                iTween.Hash("time", 0.2f,
                "local", true,
                "scale", new Vector3(1f, 0f, 1f),
                "oncomplete", TKCallback.CreateAction(() =>
                {
                    mEvnPanel.gameObject.SetActive(false);
                })));
        }
        public void change2TestEvn()
        {
            // Each environment switch is followed by LoginModel.LoginOut.
            IxlaRio.EnvmentManager.instance.change2TestEvn();
            LoginModel.instance.LoginOut();
        }


        public void change2DevEvn()
        {
            IxlaRio.EnvmentManager.instance.change2DevEvn();
            LoginModel.instance.LoginOut();
        }

        public void change2OkEvn()
        {
            IxlaRio.EnvmentManager.instance.change2OkEvn();
            LoginModel.instance.LoginOut();
        }

        protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnAllQuickBoard, OnAllQuickBoardHandler);
            //显示公告
            dic.Add(ModelEvent.onNoticeList, onNoticeList);        
        }

        private void OnAllQuickBoardHandler(object param1, object param2)
        {
            // param1 is unboxed as short, so any other boxed type throws InvalidCastException. A
            // non-zero result leaves the grid as it was.
            short result = (short)param1;
            if (result == 0)
            {
                UpdateQuickBoardList();
            }
        }
	    
        private void UpdateQuickBoardList()
        {
            List<MiniGameClientProto.TGroupBoardInfo> serverData = GroupModel.Instance.GetAllBoardRsp().vecGroupBoard;
            DateTime now = TKUtils.NowDate();
            if (serverData != null)
            {
                var source = new List<MiniGameClientProto.TGroupBoardInfo>();
                for (var i = 0; i < serverData.Count; ++i)
                {
                    if (serverData[i].bGameOpen)
                    {
                        // Elapsed seconds are the millisecond timestamp divided by 1000, minus the
                        // start time. An open game is listed only while this is under its duration
                        // in minutes times 60. For example, a 30-minute game started 1799 s ago
                        // stays, and at 1800 s it is dropped. Games that are not open are always
                        // listed.
                        long duration = TKUtils.GetTimestamp(now) / 1000L - serverData[i].iGameStartTime;
                        if (duration < serverData[i].iGameDurationTime * 60L)
                        {
                            source.Add(serverData[i]);
                        }
                    }
                    else
                    {
                        source.Add(serverData[i]);
                    }                
                }

                quickBoardGrid.source = source.ToArray();
                // The empty-state object shows when filtering leaves nothing or the response has
                // no board list.
                noQuickBoard.SetActive(source.Count == 0);
            }
            else
            {
                noQuickBoard.SetActive(true);
            }

        }

        /// <summary>
        /// Stops a second Escape press from stacking another quit dialog while one is open. The
        /// dialog callback and ClosePanel clear it.
        /// </summary>
        bool keyDownBack = false;
        protected override void Update()
        {   
            base.Update();
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (!keyDownBack)
                {
                    keyDownBack = true;
                    InfoPanel.ShowInfoPanel("您确定要退出微扑克吗？", InfoPanel.OK | InfoPanel.CANCEL, 0f, true, (flag, autoTime) =>
                    {
                        keyDownBack = false;
                        if (flag == InfoPanel.OK)
                        {
                            Application.Quit();
                        }
                    });
                }
            }
        }

        public override void ClosePanel()
        {
            keyDownBack = false;
            base.ClosePanel();
        }

        void OnApplicationPause(bool isPause)
        {
            // On resume the cached list is filtered again on the device, so boards that expired
            // during the pause drop out; no new request is sent.
            if (!isPause)
            {
                UpdateQuickBoardList();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            TKLog.Debug("GroupmainPanel destroy");
        }

        public void CreateBtnClick()
        {
            // Sets the creating group id to 0 before opening the board panel, whereas
            // QuickBoardItem's create tile passes its own group id.
            TableModel.instance.groupIdWhoCreateBoard = 0;
            GameObject panel = MainScene.instance.CreatePanel("GroupBoardPanel");
            MainScene.instance.ShowPanel(panel);
        }

        public void PasswordBtnClick()
        {
            GameObject panel = MainScene.instance.CreatePanel("GroupBoardPasswordPanel");
            MainScene.instance.ShowPanel(panel);
        }

        private long mLastClickTime = 0; //发送log的最后一次时间        
        /// <summary>
        /// Allows one daily-log upload per 3000 ms, and only a successful send moves
        /// mLastClickTime. So clicks 0, 2000 and 3500 ms after a send give refuse at 2000 and send
        /// at 3500.
        /// </summary>
        public void onSendLogBtnClick()
        {
            long nowTimeStamp = TKUtils.GetTimestamp(TKUtils.NowDate());
            if (nowTimeStamp - mLastClickTime > 3000) //3s
            {
                LogReport.instance.sendDailyLog();
                mLastClickTime = nowTimeStamp;
            }
            else
            {
                InfoPanel.ShowInfoPanel(LGame.MAIN_SCENE_SENDING_LOG, 1, 0, true);
            }
        }

    }
}
