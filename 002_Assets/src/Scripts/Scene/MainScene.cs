/*
 * Drives panel navigation in the main scene. Panels come from a name-keyed cache or are loaded
 * from Resources under "Main/". They are shown with slide tweens and left by calling BackPanel,
 * pressing Escape or dragging right. Three fields carry the flow: the current panel, a pending
 * next panel held only while a show transition runs, and a previous panel to return to. Tween
 * completion callbacks rotate these fields, and the flags isBacking and mDraging plus the pending
 * panel reject overlapping transitions. The bottom bar is moved with the panels, and pausing the
 * app cancels tweens and snaps the layout back to the current panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

using IxlaRio;
using UnityEngine.UI;

namespace TelroNor
{
    public class MainScene : BaseScene, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so instance is null before this scene wakes and
        /// after it is destroyed.
        /// </summary>
        private static MainScene m_Instance = null;
        public BottomPanel bottomPanel;
        public Sprite group_head_back;
        /// <summary>
        /// Added to the top offset of panels while they are placed or animated. OnEndDrag resets it
        /// to zero.
        /// </summary>
        public static int statusBarHeight = 0;
        public GameObject contactsPanel;
        public GameObject dynamicPanel;
        public GameObject careerPanel;
        public GameObject morePanel;
        public GameObject recordPanel;

        public GameObject mFps;

        /// <summary>
        /// Serialized so the scene's starting panel is assigned in the inspector. Awake renames it
        /// to GroupMainPanel, the key Start caches it under.
        /// </summary>
        [SerializeField]
        private GameObject m_currShowPanel = null;
        /// <summary>
        /// Non-null only between ShowPanel accepting a panel and ShowPanelComplete or a pause
        /// clearing it. ShowPanel and BackPanel refuse to start while it is set.
        /// </summary>
        private GameObject m_nextShowPanel = null;
        /// <summary>
        /// Panel to return to. ShowPanelComplete sets it to the panel just left, or it is created
        /// on demand from the current panel's backPanel name. BackPanelComplete clears it.
        /// </summary>
        private GameObject m_preShowPanel = null;

        /// <summary>
        /// True from the start of BackPanel until BackPanelComplete or a pause. While set it blocks
        /// ShowPanel, BackPanel and the release handling in OnEndDrag.
        /// </summary>
        private bool isBacking = false;
        /// <summary>
        /// Counts LateUpdate calls so the tab panels are hidden once, on the second call.
        /// </summary>
        private int lateUpdateCount = 0;

        // 拖动相关参数
		private Vector2  mBegDrag;
		/// <summary>
		/// True only when OnBeginDrag found the current panel could be swiped back. OnDrag moves
		/// panels only while it is set.
		/// </summary>
		private bool	mDraging = false;
		/// <summary>
		/// Drag start time from TKUtils.GetTimestamp, kept to measure swipe speed on release.
		/// </summary>
		private long	startTime;
        /// <summary>
        /// Makes the first CreatePanel call for any panel other than GroupMainPanel hide the five
        /// scene tab panels.
        /// </summary>
        private bool mNeedInitHasCreatePanel = true;

        /// <summary>
        /// Panels that persist, keyed by name: the scene's own panels plus loaded prefabs whose
        /// needDestroy is false. CreatePanel returns these instead of instantiating again.
        /// </summary>
        private Dictionary<string, GameObject> hasCreatePanelDict = new Dictionary<string, GameObject>();

        public static string NeedShowPanel = null;

        public static MainScene instance
        {
            get { return m_Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            m_Instance = this;
            // The new name matches the GroupMainPanel key added in Start and the name checks in
            // CreatePanel and ShowPanel.
            m_currShowPanel.name = "GroupMainPanel";
        }
        protected override void Start()
        {
            base.Start();
            // A pending wake-up result is passed on once and then cleared, so a later Start does
            // not replay it.
            if (LoginModel.instance.wakeupRet != null)
            {
                TelroNorMsdk.instance.InviteToGame(LoginModel.instance.wakeupRet);
                LoginModel.instance.wakeupRet = null;
            }

            // Each name must equal its cache key. CreatePanel looks panels up by name, and
            // BackPanel and beginDragPanel compare names with backPanel strings.
            contactsPanel.name = "ContactsPanel";
            dynamicPanel.name = "DynamicPanel";
            careerPanel.name = "CareerPanel";
            morePanel.name = "more/morePanel";
            recordPanel.name = "RecordPanel";

            // Dictionary.Add throws on a repeated key, so these names must stay distinct and Start
            // runs once per instance.
            hasCreatePanelDict.Add("GroupMainPanel", m_currShowPanel);
            hasCreatePanelDict.Add("ContactsPanel", contactsPanel);
            hasCreatePanelDict.Add("DynamicPanel", dynamicPanel);
            hasCreatePanelDict.Add("CareerPanel", careerPanel);
            hasCreatePanelDict.Add("more/morePanel", morePanel);
            hasCreatePanelDict.Add("RecordPanel", recordPanel);
            foreach (GameObject panel in hasCreatePanelDict.Values)
            {// 场景里的面板常驻；底栏的页签直接切换（原是场景里的设置）
                MainBasePanel basePanel = panel.GetComponent<MainBasePanel>();
                if (basePanel != null)
                {
                    basePanel.needDestroy = false;
                    // Every scene panel except recordPanel shows the bar and switches with no
                    // slide. recordPanel hides the bar and keeps its own enterType.
                    basePanel.showBottom = panel != recordPanel;
                    basePanel.enterType = panel != recordPanel ? EnterType.NONE : basePanel.enterType;
                }
            }

            UserModel.instance.RequestUserInfo(LoginModel.instance.uin, 0);
            FriendModel.instance.RequestFriendList(0);

            CareerModel.instance.RequestCareerRecord(LoginModel.instance.uin, true);
        }

        protected override void OnDestroy()
        {
            // Clears the static instance and drops the panel references. The cache is set to null,
            // so CreatePanel cannot be used after this.
            m_Instance = null;
            m_currShowPanel = null;
            m_nextShowPanel = null;
            m_preShowPanel = null;
            hasCreatePanelDict.Clear();
            hasCreatePanelDict = null;
            base.OnDestroy();
        }

        public GameObject currShowPanel
        {
            get { return m_currShowPanel; }
            set { m_currShowPanel = value; }
        }

        public GameObject CreatePanel(string panelName)
        {
            // Only the first request for a panel other than GroupMainPanel deactivates all five
            // tab panels. Requests for GroupMainPanel leave them as they are.
            if (mNeedInitHasCreatePanel && panelName != "GroupMainPanel")
            {
                dynamicPanel.gameObject.SetActive(false);
                contactsPanel.gameObject.SetActive(false);
                careerPanel.gameObject.SetActive(false);
                morePanel.gameObject.SetActive(false);
                recordPanel.gameObject.SetActive(false);

                mNeedInitHasCreatePanel = false;
            }

            // A cached panel is reactivated and returned as-is, with no prefab load and no
            // placement by enterType.
            if (hasCreatePanelDict.ContainsKey(panelName))
            {
                GameObject newPanel = hasCreatePanelDict[panelName];
                newPanel.SetActive(true);
                return newPanel;
            }

            // Loads the prefab at Main/<panelName>. If it is missing, the error is logged and null
            // is returned.
            GameObject prefabPanel = Resources.Load("Main/" + panelName) as GameObject;
            // The scene's RectTransform size gives the width and height used to place the new
            // panel off to one side.
            float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
            float screenHeight = GetComponent<RectTransform>().sizeDelta.y;

            if (prefabPanel != null)
            {
                GameObject newPanel = Instantiate(prefabPanel, Vector3.zero, Quaternion.identity) as GameObject;
                newPanel.name = panelName;
                newPanel.SetActive(true);
                // Passing false to SetParent keeps the prefab's local layout under the scene.
                // Scale and z are reset afterwards.
                newPanel.transform.SetParent(gameObject.transform, false);
                newPanel.transform.localScale = Vector3.one;
                newPanel.transform.localPosition = new Vector3(newPanel.transform.localPosition.x, newPanel.transform.localPosition.y, 0);
                // Initial placement by enterType: NONE fills the parent, LEFT is shifted right by
                // one width, RIGHT left by one width, and BOTTOM down by one height. For example,
                // with a width of 750, a LEFT panel gets both offsets at (750, 0), which moves it
                // a full width while keeping its size.
                if (newPanel.GetComponent<MainBasePanel>().enterType == EnterType.NONE)
                {
                    newPanel.GetComponent<RectTransform>().offsetMin = Vector2.zero;
                    newPanel.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
                }
                else if (newPanel.GetComponent<MainBasePanel>().enterType == EnterType.LEFT)
                {
                    newPanel.GetComponent<RectTransform>().offsetMin = new Vector2(screenWidth, 0);
                    newPanel.GetComponent<RectTransform>().offsetMax = new Vector2(screenWidth, 0);
                }
                else if (newPanel.GetComponent<MainBasePanel>().enterType == EnterType.RIGHT)
                {
                    newPanel.GetComponent<RectTransform>().offsetMin = new Vector2(-screenWidth, 0);
                    newPanel.GetComponent<RectTransform>().offsetMax = new Vector2(-screenWidth, 0);
                }
                else if (newPanel.GetComponent<MainBasePanel>().enterType == EnterType.BOTTOM)
                {
                    newPanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, -screenHeight);
                    newPanel.GetComponent<RectTransform>().offsetMax = new Vector2(0, -screenHeight);
                }

                // Only panels marked to persist are cached. needDestroy panels are built again
                // from the prefab on each request.
                if (newPanel.GetComponent<MainBasePanel>().needDestroy == false)
                {
                    hasCreatePanelDict.Add(panelName, newPanel);
                }
                return newPanel;
            }
            else
            {
                TKLog.Error("panelName is Null panel: " + panelName);
            }
            return null;
        }

        public void ShowPanel(GameObject enterPanelGO)
        {
            // A second show request is rejected while one is pending, so the pending panel is not
            // replaced during its tween.
            if (m_nextShowPanel != null)
            {
                TKLog.Debug("ShowPanel m_nextShowPanel != null");
                return;
            }

            if (enterPanelGO == m_currShowPanel)
            {
                TKLog.Debug("ShowPanel enterPanelGO == m_currShowPanel");
                return;
            }

            // A panel with the current panel's name, or any request during a drag or a back
            // transition, is dropped. A needDestroy instance is destroyed so it does not stay in
            // the hierarchy.
            if (enterPanelGO.name == m_currShowPanel.name || mDraging == true || isBacking == true)
            {
                TKLog.Debug("ShowPanel enterPanelGO.name == m_currShowPanel.name ||mDraging || isBacking");
                //同名panel不需要进入到这里
                if (enterPanelGO.GetComponent<MainBasePanel>().needDestroy)
                {
                    Destroy(enterPanelGO);
                }
                return;
            }

            TKLog.Debug("show MainBasePanel :" + enterPanelGO.name);
            // Marks the transition as running. ShowPanelComplete later makes this panel current.
            m_nextShowPanel = enterPanelGO;

            RectTransform enterRT = enterPanelGO.GetComponent<RectTransform>();
            float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
            float screenHeight = GetComponent<RectTransform>().sizeDelta.y;

            RectTransform currShowRT = m_currShowPanel.GetComponent<RectTransform>();
            EnterType enterType = enterPanelGO.GetComponent<MainBasePanel>().enterType;
            bool showBottom = enterPanelGO.GetComponent<MainBasePanel>().showBottom;
            // The ShowPanel and ClosePanel hooks fire when the transition starts, not when it
            // ends. The entering panel is then moved to draw above the current one.
            enterPanelGO.GetComponent<MainBasePanel>().ShowPanel();
            m_currShowPanel.GetComponent<MainBasePanel>().ClosePanel();
            enterPanelGO.transform.SetAsLastSibling();

            RectTransform bottomRT = bottomPanel.GetComponent<RectTransform>();
            // A panel that shows the bar gets the bar drawn above it, and the user's groups are
            // requested again each time such a panel is shown.
            if (showBottom == true)
            {
                bottomPanel.transform.SetAsLastSibling();
                UserModel.instance.RequestUserGroups();
            }

			if(enterType != EnterType.NONE)
			{
				// The tween runs x from 1 to 0 over 0.27 s. The entering panel slides in from one
				// width away, and the current panel moves 30% of a width the other way. For RIGHT
				// with a width of 750 at x = 0.5, the new panel is at 375 and the old one at
				// -112.5. The bar follows the old panel only for RIGHT, and BOTTOM moves only the
				// new panel. ShowPanelComplete runs at the end.
				iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.27f,"onupdate",TKCallback.CreateAction(delegate(System.Object x) {
					if (enterType == EnterType.RIGHT)
					{
						enterRT.offsetMin = new Vector2(screenWidth * (float)x, 0);
						enterRT.offsetMax = new Vector2(screenWidth * (float)x, statusBarHeight);
						currShowRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						currShowRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
						
						bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 100);
					}
					else if (enterType == EnterType.LEFT)
					{
						enterRT.offsetMin = new Vector2(-screenWidth * (float)x, 0);
						enterRT.offsetMax = new Vector2(-screenWidth * (float)x, statusBarHeight);
						currShowRT.offsetMin = new Vector2(screenWidth * 0.3f * (1 - (float)x), 0);
						currShowRT.offsetMax = new Vector2(screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
					}
					else if (enterType == EnterType.BOTTOM)
					{
						enterRT.offsetMin = new Vector2(0, -screenHeight * (float)x);
						enterRT.offsetMax = new Vector2(0, -screenHeight * (float)x + statusBarHeight);
					}
				})												
				,"oncomplete","ShowPanelComplete"
				,"easetype",iTween.EaseType.easeOutQuad));
			}
			else
			{
				// With NONE, the panel is placed at once and the transition completes
				// synchronously. When shown, the bar returns to its home position with a height of
				// 100.
				enterRT.offsetMin = Vector2.zero;
				enterRT.offsetMax = new Vector2(0, statusBarHeight);
				if (showBottom == true)
				{
					bottomRT.offsetMin = new Vector2(0, 0);
					bottomRT.offsetMax = new Vector2(0, 100);
				}
				ShowPanelComplete();
				//PVP战绩的特殊处理
				if (enterRT.GetComponent<RecordPanel>() != null)
				{
					// From here on, RecordPanel slides in from the right on later shows instead of
					// appearing at once.
					enterRT.GetComponent<RecordPanel>().enterType = EnterType.RIGHT;
				}
			} 

            // The FPS object is moved to last so it draws above the panels and the bar.
            mFps.transform.SetAsLastSibling();
        }

        public GameObject BackPanel()
        {
            // Returns null without doing anything while a drag, a back transition or a show
            // transition is active.
            if (isBacking == true || mDraging == true || m_nextShowPanel)
            {
                TKLog.Debug("is draing now!");
                return null;
            }
            isBacking = true;

            // If the current panel names a backPanel different from the remembered previous panel,
            // the old previous panel is destroyed or hidden. The named panel is then fetched
            // through CreatePanel and placed behind the current panel, with the bar between them
            // when the named panel shows it. Without a backPanel name, the remembered previous
            // panel is used.
            if (m_currShowPanel.GetComponent<MainBasePanel>().backPanel != null
                && m_currShowPanel.GetComponent<MainBasePanel>().backPanel != string.Empty)
            {
                if (m_preShowPanel == null || m_preShowPanel.name != m_currShowPanel.GetComponent<MainBasePanel>().backPanel)
                {//如果restore节点不同，则新创
                    if (m_preShowPanel != null)
                    {
                        if (m_preShowPanel.GetComponent<MainBasePanel>().needDestroy)
                        {
                            Destroy(m_preShowPanel);
                        }
                        else
                        {
                            m_preShowPanel.gameObject.SetActive(false);
                        }
                    }

                    m_preShowPanel = CreatePanel(m_currShowPanel.GetComponent<MainBasePanel>().backPanel);
                    if (m_preShowPanel.GetComponent<MainBasePanel>().showBottom == true)
                    {
                        bottomPanel.transform.SetAsLastSibling();
                    }
                    m_currShowPanel.GetComponent<RectTransform>().SetAsLastSibling();
                }
            }

            // The panel being revealed, or null when there is nothing to go back to.
            GameObject result = m_preShowPanel;
            if (m_preShowPanel != null)
            {
                TKLog.Debug("back MainBasePanel :" + m_preShowPanel.name);
                m_preShowPanel.SetActive(true);
                m_preShowPanel.GetComponent<MainBasePanel>().ShowPanel();
                m_currShowPanel.GetComponent<MainBasePanel>().ClosePanel();

                bool isBottom = m_preShowPanel.GetComponent<MainBasePanel>().showBottom;
                // The direction comes from the leaving panel's enterType, so its entry slide plays
                // in reverse.
                EnterType enterType = m_currShowPanel.GetComponent<MainBasePanel>().enterType;
                //如果是选择了底栏显示的界面的时候要改变选择界面
                if (isBottom == true && bottomPanel.GetCurrShowPanelName() != m_preShowPanel.name)
                {
                    // When the target is a bar tab other than the selected one, the switch is
                    // handed to the bottom bar and no slide plays. The previous panel is forgotten
                    // and null is returned.
                    bottomPanel.ChangeToggle(m_preShowPanel.name);
                    m_preShowPanel = null;
                    isBacking = false;
                    return null;
                }

                RectTransform preRT = m_preShowPanel.GetComponent<RectTransform>();
                RectTransform currRT = m_currShowPanel.GetComponent<RectTransform>();

                float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
                float screenHeight = GetComponent<RectTransform>().sizeDelta.y;

                RectTransform bottomRT = bottomPanel.GetComponent<RectTransform>();
				if(enterType != EnterType.NONE)
				{
					// The tween runs x from 0 to 1, the reverse of ShowPanel: the current panel
					// slides out by a full width and the previous one returns from its 30% offset.
					// For RIGHT with a width of 750 at x = 0.4, the current panel is at 300 and
					// the previous at -135. BackPanelComplete runs at the end.
					iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.27f,"onupdate",TKCallback.CreateAction(delegate(System.Object x) {
						if (enterType == EnterType.RIGHT)
						{
							currRT.offsetMin = new Vector2(screenWidth * (float)x, 0);
							currRT.offsetMax = new Vector2(screenWidth * (float)x, statusBarHeight);
							preRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
							preRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
							
							bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
							bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 100);
						}
						else if (enterType == EnterType.LEFT)
						{
							currRT.offsetMin = new Vector2(-screenWidth * (float)x, 0);
							currRT.offsetMax = new Vector2(-screenWidth * (float)x, statusBarHeight);
							preRT.offsetMin = new Vector2(screenWidth * 0.3f * (1 - (float)x), 0);
							preRT.offsetMax = new Vector2(screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
						}
						else if (enterType == EnterType.BOTTOM)
						{
							currRT.offsetMin = new Vector2(0, -screenHeight * (float)x);
							currRT.offsetMax = new Vector2(0, -screenHeight * (float)x + statusBarHeight);
						}
					})
				    ,"oncomplete","BackPanelComplete"
				    ,"easetype",iTween.EaseType.easeOutQuad));
				}
				else
				{
					// With NONE, the panels are swapped without animation.
					BackPanelComplete();
				}
            }
            else
            {
                // There is nothing to return to, so the back lock is released at once.
                isBacking = false;
            }
            return result;
        }

        /// <summary>
        /// ShowPanel动画播放完成
        /// </summary>
        private void ShowPanelComplete()
        {
            // The panel remembered before this transition is destroyed or hidden, unless it is the
            // same object as the panel just left.
            if (m_preShowPanel != null && m_preShowPanel != m_currShowPanel)
            {
                if (m_preShowPanel.GetComponent<MainBasePanel>().needDestroy)
                {
                    Destroy(m_preShowPanel);
                }
                else
                {
                    m_preShowPanel.gameObject.SetActive(false);
                }
            }

            // The panel just left becomes the back target and is hidden. The pending panel becomes
            // current, and clearing the pending slot lets the next ShowPanel or BackPanel proceed.
            m_preShowPanel = m_currShowPanel;
            m_preShowPanel.SetActive(false);

            m_currShowPanel = m_nextShowPanel;
            m_currShowPanel.gameObject.SetActive(true);
            m_nextShowPanel = null;
        }

        /// <summary>
        /// BackPanel动画播放完成
        /// </summary>
        private void BackPanelComplete()
        {
            // Releases the back lock, destroys or hides the panel that slid out, and makes the
            // revealed panel current. m_preShowPanel is cleared, so the next back resolves from
            // the new current panel's backPanel name.
            isBacking = false;
            if (m_currShowPanel != null && m_currShowPanel != m_preShowPanel)
            {
                if (m_currShowPanel.GetComponent<MainBasePanel>().needDestroy)
                {
                    Destroy(m_currShowPanel);
                }
                else
                {
                    m_currShowPanel.gameObject.SetActive(false);
                }
            }

            m_currShowPanel = m_preShowPanel;
            m_preShowPanel = null;
        }

        protected override void LateUpdate()
        {
            base.LateUpdate();
            // On the second LateUpdate call, four tab panels are hidden; GroupMainPanel and
            // recordPanel are left alone.
            if (lateUpdateCount == 1)
            {
                dynamicPanel.gameObject.SetActive(false);
                contactsPanel.gameObject.SetActive(false);
                careerPanel.gameObject.SetActive(false);
                morePanel.gameObject.SetActive(false);
            }
            lateUpdateCount++;
        }

        void Update()
        {
            // Escape, which Unity also reports for the Android back key, goes back only when the
            // current panel names a backPanel.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (m_currShowPanel != null && m_currShowPanel.GetComponent<MainBasePanel>().backPanel != null && m_currShowPanel.GetComponent<MainBasePanel>().backPanel != string.Empty)
                {
                    BackPanel();
                }
            }
        }
        #region 拖动相关方法

        
        /// <summary>
        /// 准备开始拖动
        /// </summary>
        /// <returns><c>true</c>, if drag panel was begun, <c>false</c> otherwise.</returns>
        public bool beginDragPanel()
        {
            // Swiping back is allowed only from a panel that names a backPanel and entered from
            // the RIGHT. The back target is prepared as in BackPanel, and its ShowPanel hook fires
            // at drag start so it is visible under the current panel.
            if (m_currShowPanel.GetComponent<MainBasePanel>().backPanel != null && m_currShowPanel.GetComponent<MainBasePanel>().backPanel != string.Empty
                && m_currShowPanel.GetComponent<MainBasePanel>().enterType == EnterType.RIGHT)
            {
                if (m_preShowPanel == null || m_preShowPanel.name != m_currShowPanel.GetComponent<MainBasePanel>().backPanel)
                {//如果restore节点不同，则新创
                    if (m_preShowPanel != null)
                    {
                        if (m_preShowPanel.GetComponent<MainBasePanel>().needDestroy)
                        {
                            Destroy(m_preShowPanel);
                        }
                        else
                        {
                            m_preShowPanel.gameObject.SetActive(false);
                        }
                    }

                    m_preShowPanel = CreatePanel(m_currShowPanel.GetComponent<MainBasePanel>().backPanel);
                    if (m_preShowPanel.GetComponent<MainBasePanel>().showBottom == true)
                    {
                        bottomPanel.transform.SetAsLastSibling();
                    }
                    m_currShowPanel.GetComponent<RectTransform>().SetAsLastSibling();
                }


                if (m_preShowPanel != null)
                {
                    m_preShowPanel.SetActive(true);
                    m_preShowPanel.GetComponent<MainBasePanel>().ShowPanel();
                    m_currShowPanel.GetComponent<MainBasePanel>().ClosePanel();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 开始拖动
        /// </summary>
        /// <param name="eventData">Event data.</param>
        public void OnBeginDrag(PointerEventData eventData)
        {
            // Dragging is armed only if beginDragPanel accepted. The start position and time are
            // kept for the speed check on release.
            mDraging = beginDragPanel();
            mBegDrag = eventData.position;
            startTime = TKUtils.GetTimestamp(System.DateTime.Now);
        }

        /// <summary>
        /// 结束拖动
        /// </summary>
        /// <param name="eventData">Event data.</param>
		public void OnEndDrag(PointerEventData eventData)
		{
            statusBarHeight = 0;
			// A release is handled only for an armed drag with a prepared target and no back in
			// progress. mDraging is cleared first.
			if(mDraging == true && isBacking == false && m_preShowPanel != null)
			{
				mDraging = false;

				float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
				RectTransform preRT = m_preShowPanel.GetComponent<RectTransform>();
				RectTransform currRT = m_currShowPanel.GetComponent<RectTransform>();
				RectTransform bottomRT = bottomPanel.GetComponent<RectTransform>();

				bool isBottom = m_preShowPanel.GetComponent<MainBasePanel>().showBottom;

				// As in BackPanel, going back to a bar tab that is not selected is handed to the
				// bottom bar with no animation.
				if (isBottom == true && bottomPanel.GetCurrShowPanelName() != m_preShowPanel.name)
				{
					bottomPanel.ChangeToggle(m_preShowPanel.name);
					m_preShowPanel = null;
					isBacking = false;
					return;
				}

				// Time elapsed since the drag began, in TKUtils.GetTimestamp units.
				long currTime = TKUtils.GetTimestamp(System.DateTime.Now) - startTime;
				float pos = eventData.position.x - mBegDrag.x;
				bool isBack = false;
				//考虑 0.2秒之内拉100个像素这种情况  快速的划过去一个你也没看到的距离
				if (currTime > 0)
				{
					pos = 
						pos / Screen.width * 750;//统一转到750的设计尺寸
					// Speed test: the drag distance in 750-wide units, times 100 and divided by
					// elapsed time, must exceed 100. For example, 150 units over 100 time units
					// gives 150, which counts as a flick back.
					int t = (int)(pos * 100 / currTime);
					if (t > 100)
					{
						isBack = true;
					}  
				}
				// pos becomes a fraction of the scene width clamped to 0..1, and anything over 0.2
				// also counts as going back. For example, 300 of 750 gives 0.4.
				pos = pos / screenWidth;
				if (pos < 0) pos = 0;
				if (pos > 1) pos = 1;

				if (pos > 0.2f)
				{
					isBack = true;
				}
				if (isBack == false)
				{
					// When not going back, the panels slide from pos to 0 in 0.27 s scaled by pos,
					// so a shorter drag settles faster. There is no completion callback, so the
					// current panel stays current and the prepared target stays set.
					iTween.ValueTo(gameObject,iTween.Hash("from",pos,"to",0,"time",0.27f * pos,"onupdate",TKCallback.CreateAction(delegate(System.Object x) {
						currRT.offsetMin = new Vector2(screenWidth * (float)x, 0);
						currRT.offsetMax = new Vector2(screenWidth * (float)x, statusBarHeight);
						preRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						preRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
						
						bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 100);
					})
				              ,"easetype",iTween.EaseType.linear));
				} else {
					// When going back, the slide finishes from pos to 1 in the remaining share of
					// 0.27 s, then BackPanelComplete swaps the panels.
					iTween.ValueTo(gameObject,iTween.Hash("from",pos,"to",1,"time",0.27f * (1 - pos),"onupdate",TKCallback.CreateAction(delegate(System.Object x) {
						currRT.offsetMin = new Vector2(screenWidth * (float)x, 0);
						currRT.offsetMax = new Vector2(screenWidth * (float)x, statusBarHeight);
						preRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						preRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), statusBarHeight);
						
						bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 0);
						bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - (float)x), 100);
					}),"oncomplete","BackPanelComplete"
					              ,"easetype",iTween.EaseType.easeOutQuad));
				}
			}
		}

        /// <summary>
        /// 拖动中
        /// </summary>
        /// <param name="eventData">Event data.</param>
        public void OnDrag(PointerEventData eventData)
        {
			if(mDraging == true)
			{
				float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
				RectTransform preRT = m_preShowPanel.GetComponent<RectTransform>();
				RectTransform currRT = m_currShowPanel.GetComponent<RectTransform>();
				RectTransform bottomRT = bottomPanel.GetComponent<RectTransform>();
				
				Vector2 end = eventData.position - mBegDrag;

				// The horizontal travel minus 5 pixels is scaled to the 750-wide design size and
				// divided by the scene width to give progress from 0 to 1; leftward drags clamp to
				// 0. For example, 380 pixels on a 750-pixel screen with a scene width of 750 gives
				// 0.5, which puts the current panel at 375 and the previous one at -112.5.
				float percentage = (end.x - 5 ) / Screen.width * 750 / screenWidth;

				if(percentage < 0) percentage = 0;
				if(percentage > 1) percentage = 1;
			
				currRT.offsetMin = new Vector2(screenWidth * percentage, 0);
				currRT.offsetMax = new Vector2(screenWidth * percentage, statusBarHeight);
				preRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - percentage), 0);
				preRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - percentage), statusBarHeight);
				
				bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f * (1 - percentage), 0);
				bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f * (1 - percentage), 100);
			}
        }

        void OnApplicationPause(bool pause)
        {
            float screenWidth = GetComponent<RectTransform>().sizeDelta.x;
            RectTransform bottomRT = bottomPanel.GetComponent<RectTransform>();

            // Tweens are stopped on both pause and resume, since the flag is not checked. An
            // interrupted drag or back is cancelled by hiding the back target and snapping the
            // current panel into place in front.
            iTween.Stop(gameObject);
            if (mDraging == true || isBacking == true)
            {
                if (m_preShowPanel != null) {
                    m_preShowPanel.SetActive(false);
                }
                m_currShowPanel.SetActive(true);
                m_currShowPanel.GetComponent<RectTransform>().SetAsLastSibling();

                // The bar is parked 30% of a width to the left when the current panel hides it.
                // Otherwise it is restored to its home position and raised.
                if (m_currShowPanel.GetComponent<MainBasePanel>().showBottom == false)
                {
                    bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f, 0);
                    bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f, 100);
                }
                else
                {
                    bottomRT.offsetMin = Vector2.zero;
                    bottomRT.offsetMax = new Vector2(0, 100);
                    bottomRT.SetAsLastSibling();
                }
                m_currShowPanel.GetComponent<RectTransform>().offsetMin = Vector2.zero;
                m_currShowPanel.GetComponent<RectTransform>().offsetMax = Vector2.zero;

                mDraging = false;
                isBacking = false;
            }

            // An interrupted show is undone: the pending panel is destroyed or hidden, and the
            // current panel is restored with the same bar and offset reset.
            if (m_nextShowPanel != null)
            {
                if (m_nextShowPanel.GetComponent<MainBasePanel>().needDestroy)
                {
                    Destroy(m_nextShowPanel);
                }
                else
                {
                    m_nextShowPanel.SetActive(false);
                }
                m_nextShowPanel = null;
                m_currShowPanel.SetActive(true);
                m_currShowPanel.GetComponent<RectTransform>().SetAsLastSibling();
                if (m_currShowPanel.GetComponent<MainBasePanel>().showBottom == false)
                {
                    bottomRT.offsetMin = new Vector2(-screenWidth * 0.3f, 0);
                    bottomRT.offsetMax = new Vector2(-screenWidth * 0.3f, 100);
                }
                else
                {
                    bottomRT.offsetMin = Vector2.zero;
                    bottomRT.offsetMax = new Vector2(0, 100);
                    bottomRT.SetAsLastSibling();
                }
                m_currShowPanel.GetComponent<RectTransform>().offsetMin = Vector2.zero;
                m_currShowPanel.GetComponent<RectTransform>().offsetMax = Vector2.zero;
            }
        }
        #endregion

        protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            // Routes the group chat model event to OnGroupChat.
            dic.Add(ModelEvent.OnGroupChat, OnGroupChat);
        }
        private void OnGroupChat(object param1, object param2)
        {
            // param2 is cast to int, so the event has to carry a group id there. If the open panel
            // is the dynamic view for that same group, its messages are requested. Otherwise the
            // general dynamic info is refreshed.
            int groupId = (int)param2;
            if (currShowPanel.name == "GroupDynamincPanel" && currShowPanel.GetComponent<GroupDynamincPanel>().groupData.groupId == groupId)
            {
                GroupModel.Instance.RequestGroupMessage(groupId);
            }
            else
            {
                DynamicModel.Instance.RequestDynamicInfo();
            }
        }
    }
}
