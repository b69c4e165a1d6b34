/*
 * Builds the settings panel: it shows a version string, binds the sound, poker style, logout,
 * about, help, description and policy-link buttons, and goes back to the more panel. Sound and
 * poker-style choices are written straight to SysSettingModel and PokerCardFactory. On Android the
 * three policy buttons are hidden and logout takes their first slot; elsewhere their links open
 * only on mobile platforms.
 */
using UnityEngine;
using UnityEngine.UI;
using Msdk;

namespace TelroNor
{
public class SettiingPanel : MainNextPanel
{
	public Text versionText;
	public Button voiceBtn;
	public Button loginOutBtn;
	public Button aboutBtn;
	public Button helpBtn;
    public Button DiscBtn;
	public Button TenPolicy;
	public Button ServerItems;
	public Button PrivacyItems;
    public Toggle[] pokerStyleToggles; //花色选择

	protected override void InitUI()
	{
		base.InitUI();
        versionText.text = "1.0.0.24"+ "";
        voiceBtn.GetComponent<SwitchItem> ().setIsOn ( SysSettingModel.instance.IsEffectVolume() );
		// currPokerStyle is 1-based, so style 1 selects toggle 0, and a value outside 1..Length
		// throws. Setting it before the listeners are attached keeps this from writing the style
		// back.
		pokerStyleToggles[PokerCardFactory.instance.currPokerStyle - 1].isOn = true;
		// Putting every toggle in the panel's ToggleGroup lets only one be on at a time.
		foreach (Toggle t in pokerStyleToggles) { t.group = GetComponent<ToggleGroup>(); t.onValueChanged.AddListener(OnPokerStyleToggleChange); }
		backPanel = "more/morePanel";
		loginOutBtn.onClick.AddListener(() =>
		{
			LoginModel.instance.LoginOut();
		});
		aboutBtn.onClick.AddListener(() =>
		{
			GameObject aboutPanel = MainScene.instance.CreatePanel("more/aboutPanel");
			MainScene.instance.ShowPanel(aboutPanel);
		});
		helpBtn.onClick.AddListener(() =>
		{
			GameObject helpPanel = MainScene.instance.CreatePanel("more/HelpPanel");
			// The loaded prefab must carry an AboutPanel, because GetComponent returns null
			// otherwise; the content type is set before ShowPanel.
			helpPanel.GetComponent<AboutPanel>().eEContentType = AboutPanel.EContentType.e_Help;
			MainScene.instance.ShowPanel(helpPanel);
		});
        DiscBtn.onClick.AddListener(() =>
		{
			GameObject helpPanel = MainScene.instance.CreatePanel("more/DiscPanel");
			helpPanel.GetComponent<AboutPanel>().eEContentType = AboutPanel.EContentType.e_DiscPanel;
			MainScene.instance.ShowPanel(helpPanel);
		});
		voiceBtn.onClick.AddListener(() =>
		{
			// Inverts the stored setting, saves it, then shows the new value on the switch
			// visuals.
			bool isEffectVolume = !SysSettingModel.instance.IsEffectVolume();
			SysSettingModel.instance.SetIsEffectVolume( isEffectVolume );
			voiceBtn.GetComponent<SwitchItem> ().setIsOn ( isEffectVolume );
		});
		TenPolicy.onClick.AddListener(() =>
		{
			OnTenPolicyClick();
		});
		ServerItems.onClick.AddListener(() =>
		{
			OnServerItemsClick();
		});
		PrivacyItems.onClick.AddListener(() =>
		{
			OnPrivacyItemsClick();
		});

		if (IxlaRio.TKUtils.IsAndroidPlatform()) {
			TenPolicy.gameObject.SetActive (false);
			ServerItems.gameObject.SetActive (false);
			PrivacyItems.gameObject.SetActive (false);
			// Logout moves into the first hidden button's position to close the gap.
			loginOutBtn.GetComponent<RectTransform> ().anchoredPosition = TenPolicy.GetComponent<RectTransform> ().anchoredPosition;
		}
	}

	public void OnPokerStyleToggleChange(bool check){
		// The handler ignores its argument and takes the first toggle that is on; if none is on,
		// the style stays unchanged.
		for (int i = 0 ; i < pokerStyleToggles.Length ; i++) {
			if (pokerStyleToggles [i].isOn) {
				PokerCardFactory.instance.currPokerStyle = i + 1;
				break;
			}
		}

	}

	public override void Enter ()
	{
		base.Enter ();
	}
	void OnTenPolicyClick()
	{
		// On non-mobile platforms these links do nothing.
		if (IxlaRio.TKUtils.IsMobilePlatform())
		{
			OpenUrl("http://policy.example/contract.shtml");
		}
	}
	void OnServerItemsClick()
	{
		if (IxlaRio.TKUtils.IsMobilePlatform())
		{
			OpenUrl("http://policy.example/en-us/zc/termsofservice.shtml");
		}
	}
	void OnPrivacyItemsClick()
	{
		if (IxlaRio.TKUtils.IsMobilePlatform())
		{
			OpenUrl("http://policy.example/en-us/zc/privacypolicy.shtml");
		}
	}
	void OpenUrl(string url)
	{
		Msdk.WGPlatform.Instance.WGOpenUrl(url);
	}
}
}
