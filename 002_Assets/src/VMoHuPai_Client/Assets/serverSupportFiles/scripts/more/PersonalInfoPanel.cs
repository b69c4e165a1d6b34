/*
 * Fills a detail view of the logged-in player's cached profile and goes back to the more panel.
 * Tapping the signature opens the sign panel, and a profile-modified event calls InvalidView.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
public class PersonalInfoPanel : MainNextPanel
{
	public Text nameText;
	public Text idText;
	public Text sexText;
	public Text areaText;
	public Text signText;

	protected override void InitUI()
	{
		base.InitUI();
		signText.GetComponent<Button>().onClick.AddListener(onClickSignButton);
		backPanel = "more/morePanel";
	}

	protected override void UpdateView()
	{
		base.UpdateView();
		UserData userData = UserModel.instance.GetMyUserData();
		if(userData!=null)
		{
			UIUtils.SetCutText(nameText, userData.nickName, userData.lUin.ToString (), (int)nameText.GetComponent<RectTransform>().sizeDelta.x, false);
			idText.text = userData.lUin.ToString();
			// Gender 1 maps to the male label and every other value to the female one.
			sexText.text = (userData.gender==1)?LGame.ABOUT_SCENE_TEXT_MALE:LGame.ABOUT_SCENE_TEXT_FELMALE;
			// An empty city shows a fixed placeholder; otherwise province and city are joined with
			// one space, so the province is never shown alone.
			if(userData.city==string.Empty) {
				areaText.text = "未知";
			} else {
				areaText.text = userData.provice+" "+userData.city;
			}

			UIUtils.SetCutText(signText, userData.mSignature, string.Empty, (int)signText.GetComponent<RectTransform>().sizeDelta.x, false);
		}
	}
		
	protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
	{
		base.InitEvent(dic);
		dic.Add(ModelEvent.OnModifyProfile, onModifyProfile);
	}
		
	void onModifyProfile(object param1, object param2)
	{
		InvalidView();
	}

	public void onClickSignButton()
	{
		MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("more/signPanel"));
	}
}
}
