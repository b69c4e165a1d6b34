/*
 * Edits the player's signature. The input is prefilled from cached user data, ending an edit
 * submits it, and an empty value is rejected with a prompt. A nonempty value runs a coroutine that
 * shows loading around UserModel's request. The profile-modified result then either shows a
 * failure prompt, or stores the input text in the cached user data and goes back once the success
 * prompt is closed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{

public class SignPanel : MainNextPanel
{
	public InputField inputText;

	public void onCommit()
	{
		string text = inputText.text;
		if( text==null || text.Equals(string.Empty))
		{
			InfoPanel.ShowInfoPanel("请输入个性签名！" , InfoPanel.OK , 0,true,null);
		} 
		else
		{
			AddCoroutine( requestModifySinature(text));
		}
	}

	protected override void InitUI()
	{
		base.InitUI();
		// onEndEdit also fires when the field loses focus, so leaving the field submits the text
		// too.
		inputText.onEndEdit.AddListener(delegate { onCommit(); });
        UserData userData = UserModel.instance.GetMyUserData();
		if(userData!=null)
		{
            inputText.text = userData.mSignature;    
		}
	}

	protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
	{
		base.InitEvent(dic);
		dic.Add(ModelEvent.OnModifyProfile, onModifyProfile);

	}

	void onModifyProfile(object param1 , object param2)
	{
		if((int)param1 != 0)
		{
			InfoPanel.ShowInfoPanel("修改个性签名失败，请稍后再试！",InfoPanel.OK,0,true,null);
		}
		else
		{
			UserData userData = UserModel.instance.GetMyUserData();
			userData.mSignature = inputText.text;
			InfoPanel.ShowInfoPanel("修改个性签名成功！",InfoPanel.OK,0,true,delegate(int flag,bool timeOut) { BackHandle(); } );
		}
	}

    IEnumerator requestModifySinature(string sign)
    {
		showLoading ();
		yield return UserModel.instance.requestModifySinature( sign );
		hideLoading ();
    }
}
}
