/*
 * Statistics screen that hosts the personal, all-in and hand-type sub-panels behind a set of
 * toggles. Enter asks the user model for the local user's info, and the OnGetUserRichInfo event
 * invalidates this panel. UpdateView then invalidates each sub-panel so it rereads the refreshed
 * user data. The share button captures the screen at the end of the frame and sends it through the
 * Wx or QQ call that matches the login.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor {
    public class RecordDataPanel : MainNextPanel {
	    /// <summary>
	    /// 职业个人容器
	    /// </summary>
	    public PersonalContainer personalContainer;

		/// <summary>
		/// 梭哈容器
		/// </summary>
		public CareerAllinPanel allinPanel; 

	    /// <summary>
	    /// 最佳牌型完成度
	    /// </summary>
	    public CareerCardTypePanel careerCardTypePanel;

	    /// <summary>
	    /// 数据统计，按局统计，按手牌统计
	    /// </summary>
	    public Toggle[] toggles;

	    /// <summary>
	    /// 正常状态下的文本
	    /// </summary>
	    public Text[] toggleTexts;

	    /// <summary>
	    /// 高亮状态下的文本
	    /// </summary>
	    public Text[] toggleHighTexts;

	    /// <summary>
	    /// 相应切换的面板
	    /// </summary>
	    public GameObject[] togglePanels;

        /// <summary>
        /// 截图分享按钮
        /// </summary>
	    public Button shareButton;

        protected override void InitUI()
        {
            base.InitUI();
            shareButton.onClick.AddListener(OnShareButtonClick);
            shareButton.gameObject.SetActive(!LoginModel.instance.isAppleReview());
        }

        private void OnShareButtonClick()
        {
            StartCoroutine(ShareRecord());
        }

        /// <summary>
        /// Waiting for the end of the frame captures the finished render; off mobile, or for other
        /// logins, nothing happens. On QQ the PNG is also written under the data root and its path
        /// is passed along.
        /// </summary>
        private IEnumerator ShareRecord()
        {
            yield return new WaitForEndOfFrame();
            if (TKUtils.IsMobilePlatform())
            {
                var bytes = TKUtils.GetScreenShotBytes();
                if (LoginModel.instance.IsWxLogin())
                {
                    TKLog.Debug("shared image to weixin");
                    TelroNorMsdk.instance.WGSendToWeixinWithPhoto_Session(bytes, bytes.Length);
                }
                else if (LoginModel.instance.IsQQLogin())
                {
                    TKLog.Debug("shared image to qq");
                    var fileName = DataPathManager.instance.GetRoot() + "/ScreenShot.png";
                    File.WriteAllBytes(fileName, bytes);
                    TelroNorMsdk.instance.WGSendToQQWithPhoto_Session(bytes, bytes.Length, fileName);
                }
            }
        }

	    protected override void InitButtonEvent() {
		    base.InitButtonEvent();
		    // All toggles share one handler; it ignores its argument and rescans every toggle, so
		    // it behaves the same whichever toggle fired.
		    foreach (Toggle toggle in toggles) toggle.onValueChanged.AddListener(OnToggleChange);
	    }
	    
	    /// <summary>
	    /// Toggle点击回调
	    /// </summary>
	    public void OnToggleChange(bool check) {
		    // toggles, toggleTexts, toggleHighTexts and togglePanels are parallel arrays indexed
		    // together, and each must have at least as many entries as toggles. The active toggle
		    // shows its panel and its highlighted text.
		    for(int i = 0; i < toggles.Length; i++) {
			    if(toggles[i].isOn) {
				    togglePanels[i].SetActive(true);
				    toggleTexts[i].gameObject.SetActive(false);
				    toggleHighTexts[i].gameObject.SetActive(true);
			    }
			    else {
				    togglePanels[i].SetActive(false);
				    toggleTexts[i].gameObject.SetActive(true);
				    toggleHighTexts[i].gameObject.SetActive(false);
			    }
		    }
	    }

	    public override void Enter() {
		    base.Enter();
		    // Passes the logged-in uin and 0; the reply is picked up through OnGetUserRichInfo.
		    UserModel.instance.RequestUserInfo(LoginModel.instance.uin, 0);
            
	    }

	    protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic) {
		    base.InitEvent(dic);
		    dic.Add(ModelEvent.OnGetUserRichInfo, OnGetUserRichInfo);
	    }

	    protected void OnGetUserRichInfo(object param1, object param2) {
		    InvalidView();
	    }
	    
	    

	    protected override void UpdateView() {
		    base.UpdateView();
		    personalContainer.InvalidView();
		    allinPanel.InvalidView();
		    careerCardTypePanel.InvalidView();
	    }
    }
}
