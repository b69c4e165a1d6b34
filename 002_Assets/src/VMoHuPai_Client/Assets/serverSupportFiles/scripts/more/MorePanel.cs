/*
 * Shows the player's own profile summary on a menu panel and opens the personal info, shop and
 * settings panels from its three buttons. UpdateView and the rich-info event both feed setData,
 * which reads the cached user data from UserModel and fills the head icon, name, signature and
 * gender icon. A profile-modified event calls InvalidView, and a rich-info event refreshes only
 * when it reports success for the logged-in uin.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
public class MorePanel : MainBasePanel
{
	public Button personalBtn;
	public Button moreGameBtn;
	public Button settingBtn;
	public HeadIcon head;
	public Text myName;
	public Text mySign;
	public GameObject mWomen;
	public GameObject mMan;
	protected override void InitUI()
	{
		base.InitUI();
		personalBtn.onClick.AddListener(() =>
		{
			GameObject personalPanel = MainScene.instance.CreatePanel("more/personalInfoPanel");
			MainScene.instance.ShowPanel(personalPanel);
		});
		moreGameBtn.onClick.AddListener(() =>
		{
			GameObject shopPanel = MainScene.instance.CreatePanel("more/shopPanel");
			MainScene.instance.ShowPanel(shopPanel);
		});
		settingBtn.onClick.AddListener(() =>
		{
			GameObject settingPanel = MainScene.instance.CreatePanel("more/settingPanel");
			MainScene.instance.ShowPanel(settingPanel);
		});
		// Shows the male icon by default until setData reads the real gender.
		setIsMan(true);
	}
	protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
	{
		base.InitEvent(dic);
		// Dictionary.Add throws if the base class already registered either of these event keys.
		dic.Add(ModelEvent.OnGetUserRichInfo,OnRichInfoHandle);
		dic.Add(ModelEvent.OnModifyProfile, onModifyProfile);
	}
		
	void onModifyProfile(object param1, object param2)
	{
		InvalidView();
	}

	protected  void OnRichInfoHandle(System.Object param1, System.Object param2)
	{
		// Both casts throw if the event sends other types; a nonzero flag, or a flag of 0 with a
		// different uin, leaves the view as it is.
		int flag = (int)param1;
		if ( flag == 0 )
		{
			long lUin = (long )param2;
			if ( lUin == (long)LoginModel.instance.uin )
			{
				setData();
			}
		}	
	}
	
	private void setIsMan(bool b)
	{
		mWomen.SetActive (!b);
		mMan.SetActive (b);
	}

	protected override void UpdateView()
	{
		base.UpdateView();
		setData();
	}
	
	private void setData()
	{
		UserData userData = UserModel.instance.GetMyUserData();
		if(userData!=null)
		{
			this.head.UpdateHeadUrl(userData.faceUrl);

			UIUtils.SetCutText(myName, userData.nickName, userData.lUin.ToString(), 210, false);
			// Half the name's preferred width plus 25 puts both gender icons just right of the
			// name, e.g. a 180-wide name places them at x = 115.
			float offset = myName.preferredWidth/2;

			mWomen.GetComponent<RectTransform>().localPosition = new Vector3(offset + 25,mWomen.GetComponent<RectTransform>().localPosition.y);
			mMan.GetComponent<RectTransform>().localPosition = new Vector3(offset + 25,mMan.GetComponent<RectTransform>().localPosition.y);

			if (userData.mSignature.Length == 0) {
				mySign.text = LGame.MORE_SCENE_TEXT_NO_SIGNATURE;
			} else {
				UIUtils.SetCutText (mySign, userData.mSignature, string.Empty, (int)mySign.GetComponent<RectTransform> ().sizeDelta.x, false);
			}

			// Gender 1 shows the male icon and every other value shows the female one.
			if (userData.gender == 1) 
			{
				setIsMan (true);
			} else {
				setIsMan (false);
			}
			
		}
		
	}
}
}
