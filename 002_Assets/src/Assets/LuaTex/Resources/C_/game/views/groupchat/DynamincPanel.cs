/*
 * The dynamic feed screen. It shows DynamicModel's list in a grid, reloads it on show and on a
 * successful OnGetDynamic, and toggles an empty-list label. A pop-up action menu offers creating
 * or finding a group. The menu opens by scaling y up to 1 and closes by scaling y down to 0 and
 * then deactivating. Each menu action and ClosePanel collapse the menu, so it is shut when the
 * screen is next seen.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using IxlaRio;
using UnityEngine.UI;
using UnityEngine.Events;

namespace TelroNor
{
	public class DynamincPanel : MainBasePanel
	{
		public BaseGrid dynamincList;

		public Button createGroupButton;
		public Button openActionButton;
		public Button findGroupButton;

		public Text noDynamincText;

		public GameObject actionPanel;

		protected override void InitUI ()
		{
			base.InitUI ();

			createGroupButton.onClick.AddListener (OnCreateGroupClick);

			actionPanel.GetComponent<BlankClick> ().onBlankClick += OnActionBlankClick;

			openActionButton.onClick.AddListener (delegate {
				// The menu opens when it is inactive or not fully expanded, so a press during the
				// closing tween reopens it.
				if(!actionPanel.gameObject.activeSelf || actionPanel.transform.localScale.y != 1)
				{
					actionPanel.gameObject.SetActive(true);
					iTween.ScaleTo(actionPanel,iTween.Hash("time",0.2f,"local",true,"scale",new Vector3(1,1,1)));
				}
			});

			findGroupButton.onClick.AddListener (delegate {
				GameObject panel = MainScene.instance.CreatePanel("FindFriendPanel");
				panel.GetComponent<FindFriendPanel>().findType = FIND_TYPE.GROUP;
				MainScene.instance.ShowPanel (panel);

				// The argument is ignored; OnActionBlankClick always collapses actionPanel.
				OnActionBlankClick(gameObject);
			});
		}

		public override void ShowPanel ()
		{
			base.ShowPanel ();

			UpdateWithDynamincList ();
		}
		
		public override void ClosePanel ()
		{
			base.ClosePanel ();
			
			removeAllCoroutines ();

			OnActionBlankClick (gameObject);
		}

		protected override void InitEvent (Dictionary<ModelEvent, BaseScene.EventHandler> dic)
		{
			base.InitEvent (dic);

			dic.Add (ModelEvent.OnGetDynamic, OnGetDynamicHandler);
		}

		protected void OnGetDynamicHandler(object param1,object param2)
		{
			short ecode = (short)param1;

			if (ecode == (short)EC.SUCCESS) {
				UpdateWithDynamincList();
			}
			else
			{
				TKLog.Debug("获取动态信息失败：" + param1);
			}
		}

		void UpdateWithDynamincList()
		{
			if (DynamicModel.Instance.dynamicList != null) {
				// The grid gets an array copy of the list. An empty list shows the empty label,
				// while a null list hides it.
				dynamincList.source = DynamicModel.Instance.dynamicList.ToArray ();
				noDynamincText.gameObject.SetActive(dynamincList.source.Length == 0);
			}
			else
			{
				noDynamincText.gameObject.SetActive(false);
			}
		}

		protected void OnActionBlankClick(GameObject gameObject)
		{
			iTween.ScaleTo(actionPanel, iTween.Hash("time",0.2f,"local",true,"scale",new Vector3(1,0,1),"oncomplete",TKCallback.CreateAction(delegate(){
				actionPanel.gameObject.SetActive(false);
			})));
		}

		void OnCreateGroupClick()
		{
			GameObject panel = MainScene.instance.CreatePanel("CreateGroupPanel");
			MainScene.instance.ShowPanel (panel);
			OnActionBlankClick(gameObject);
		}
	}
}
