/*
 * Bottom tab bar that switches the main scene's panels and keeps two badge counts current. Toggles
 * and togglePanelString are matched by index. A toggle change updates selectIndex and invalidates
 * the view, and UpdateView then asks MainScene to create and show the selected tab's panel, unless
 * MainScene.NeedShowPanel names a panel first. Show and Hide slide the bar in and out with iTween.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using IxlaRio;

namespace TelroNor
{
	public class BottomPanel : BaseScene
	{
		public UnityEngine.UI.Toggle[] toggles;
		public string[] togglePanelString = { "DynamicPanel", "ContactsPanel", "GroupMainPanel", "CareerPanel", "more/morePanel" };
        public RedPointGameObject mRedIcon;
		/// <summary>
		/// Index 2 is GroupMainPanel, which is also the fallback name in GetCurrShowPanelName.
		/// </summary>
		public int selectIndex = 2;
        public RedPointGameObject redPointGO;
		protected override void InitUI()
		{
			base.InitUI(); 
			// The first tab is switched on before the listeners are added, so this does not fire
			// OnToggleChange.
			toggles[selectIndex].isOn = true;
			foreach (UnityEngine.UI.Toggle toggle in toggles)
			{// 页签同组、切换时通知（原在场景里设置）
				toggle.group = GetComponent<ToggleGroup>();
				toggle.onValueChanged.AddListener(OnToggleChange);
			}
            DynamicModel.Instance.RequestDynamicInfo();
			UserModel.instance.RequestGameBallance ();
		}
        protected override void InitEvent(System.Collections.Generic.Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnGetDynamic, new EventHandler(OnGetDynamic));
        }
        void OnGetDynamic(object param1, object param2)
        {
            // param1 is a boxed short result code; only 0 refreshes the badge.
            short ret = (short)param1;
            if (ret == 0)
            {
                UpdateRedPoint();
            }
        }
        void UpdateRedPoint()
        {
            redPointGO.text = DynamicModel.Instance.GetNoReadCount().ToString();
            redPointGO.gameObject.SetActive(DynamicModel.Instance.GetNoReadCount() != 0);
        }
		protected override void Update()
		{
			base.Update ();
            // The gift badge is refreshed every frame from FriendGiftModel rather than through an
            // event.
            mRedIcon.text = FriendGiftModel.instance.GetGiftCount().ToString();
            mRedIcon.gameObject.SetActive(FriendGiftModel.instance.isHasGift());
		}
		
		protected override void UpdateView()
		{
			base.UpdateView();
			
			if (MainScene.NeedShowPanel != null)
			{
				GameObject clone = MainScene.instance.CreatePanel(MainScene.NeedShowPanel);
				MainBasePanel basePanel = clone.GetComponent<MainBasePanel>();
				// enterType is set to NONE only for this ShowPanel call and then restored;
				// NeedShowPanel is cleared so the requested panel shows once.
				EnterType type = basePanel.enterType;
				basePanel.enterType = EnterType.NONE;
				MainScene.instance.ShowPanel(clone);
				basePanel.enterType = type;
				MainScene.NeedShowPanel = null;
			}
			else
			{
				for(int i = 0; i < toggles.Length; i++)
				{
					if(toggles[i].isOn)
					{
						MainScene.instance.ShowPanel(MainScene.instance.CreatePanel(togglePanelString[i]));
					}
				}
			}
		}
		
		public string GetCurrShowPanelName()
		{
			for(int i = 0; i < toggles.Length; i++)
			{
				if(toggles[i].isOn)
				{
					return togglePanelString[i];
				}
			}
			
			return "GroupMainPanel";
		}
		/// <summary>
		/// A name not found in togglePanelString switches every toggle off.
		/// </summary>
		public void ChangeToggle(string panelString)
		{
			for(int i = 0; i < togglePanelString.Length; i++)
			{
				if (panelString == togglePanelString[i])
				{
					toggles [i].isOn = true;
				} else
				{
					toggles [i].isOn = false;
				}
			}
		}
		/// <summary>
		/// Runs for each toggle's on and off change. The first toggle that is on and differs from
		/// selectIndex wins, so when one tab turns off and another on, only one of the two calls
		/// invalidates the view.
		/// </summary>
		public void OnToggleChange(bool check)
		{
			for(int i = 0; i < toggles.Length; i++)
			{
				if (selectIndex != i && toggles[i].isOn)
				{
					selectIndex = i;
					InvalidView();
					return;
				}
			}
		}
		public void Show()
		{
			gameObject.SetActive(true);
			iTween.Stop(gameObject);
			RectTransform rt = GetComponent<RectTransform>();
			// x goes from 0 to 1 over 0.2 s, moving the bottom offset from -125 to -15 (x = 0.5
			// gives -70) while the height stays 121.
			iTween.ValueTo(gameObject, iTween.Hash(
				"from", 0, "to", 1, "time", 0.2f, "onupdate",TKCallback.CreateAction((x)=>
				                                                {
					rt.offsetMin = new Vector3(0, -125f + 110f * (float)x);
					rt.sizeDelta = new Vector2(rt.sizeDelta.x, 121);
				}), "oncomplete", "ShowComplete", "easetype", iTween.Defaults.easeType));
		}
		
		public void Hide()
		{
			// The object is activated so the tween can run; HideComplete deactivates it once the
			// offset reaches -125.
			gameObject.SetActive(true);
			iTween.Stop(gameObject);
			RectTransform rt = GetComponent<RectTransform>();
			iTween.ValueTo(gameObject, iTween.Hash(
				"from", 0, "to", 1, "time", 0.2f, "onupdate",TKCallback.CreateAction((x)=>
				                                                {
					rt.offsetMin = new Vector3(0, -15 - 110f * (float)x);
					rt.sizeDelta = new Vector2(rt.sizeDelta.x, 121);
				}), "oncomplete", "HideComplete", "easetype", iTween.Defaults.easeType));
		}
		
		void ShowComplete()
		{
		}
		
		void HideComplete()
		{
			gameObject.SetActive(false);
		}
		
	} //end Class
} //namespace
