/*
 * Career summary panel. On init it wires buttons that open the record, data and replay panels by
 * name, and hides the share button while LoginModel.isAppleReview() is true. It then subscribes
 * once to the user's career data proxy and asks the career model for the summary. The model's
 * OnCareerMain event invalidates the view, and UpdateView copies four totals from the cached
 * response into the image texts. OnDestroy removes the proxy listener added at init.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using MiniGameClientProto;

namespace TelroNor {
    /// <summary>
    /// 战绩
    /// </summary>
    public class CareerPanel : MainBasePanel {
	    public Button recordBtn; //按局统计
	    public ImageText totalGroupText; //总局数
	    public ImageText totalHandText; //总手数
	    public ImageText maxEvGroupText; //单局最大收益
	    public ImageText maxEvHandText; //单手最大收益
	    public Button dataBtn; //数据统计
	    public Button paipuBtn; //牌局回顾
	    public Button shareButton;

	    private CareerDataProxy careerDataProxy;
	    
	    protected override void InitUI() {
		    base.InitUI();
		    recordBtn.onClick.AddListener(delegate {
			    MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("RecordPanel"));
		    });
		    dataBtn.onClick.AddListener(delegate {
			    MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("CareerDataPanel"));
		    });
		    paipuBtn.onClick.AddListener(delegate {
			    MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("Career/ReplayRecordPanel"));
		    });
		    shareButton.gameObject.SetActive(!LoginModel.instance.isAppleReview());
		    shareButton.onClick.AddListener(() => {
			    StartCoroutine(ShareRecord());
			});
		    // The proxy listener added here is paired with the removal in OnDestroy; the summary
		    // reply itself arrives through OnCareerMain, registered in InitEvent.
		    InitViewWithCareerRecord();
		    CareerModel.instance.RequestCareerMain();
	    }
	    
	    /// <summary>
	    /// Waiting for the end of the frame lets the screenshot capture the fully rendered panel;
	    /// off mobile platforms, or when the login is neither Wx nor QQ, nothing is shared.
	    /// </summary>
	    private IEnumerator ShareRecord() {
		    yield return new WaitForEndOfFrame();
		    if (TKUtils.IsMobilePlatform()) {
			    var bytes = TKUtils.GetScreenShotBytes();
			    if (LoginModel.instance.IsWxLogin()) {
				    TKLog.Debug("shared image to weixin");
				    TelroNorMsdk.instance.WGSendToWeixinWithPhoto_Session(bytes, bytes.Length);
			    }
			    else if (LoginModel.instance.IsQQLogin()) {
				    TKLog.Debug("shared image to qq");
				    // The QQ call also takes a file path, so the bytes are written to
				    // ScreenShot.png under the data root, overwriting any earlier one, and both
				    // bytes and path are passed.
				    var fileName = DataPathManager.instance.GetRoot()+"/ScreenShot.png";
				    File.WriteAllBytes(fileName, bytes);
				    TelroNorMsdk.instance.WGSendToQQWithPhoto_Session(bytes, bytes.Length, fileName);
			    }
		    }
	    }
	    
	    public override void ShowPanel() {
		    base.ShowPanel();
		}

		protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic) {
			base.InitEvent(dic);
			dic.Add(ModelEvent.OnCareerMain, OnCareerMain);
		}

		private void OnCareerMain(object param1, object param2) {
			InvalidView();
		}

	    protected void InitViewWithCareerRecord()
	    {
		    // The null check makes the subscription happen only once per panel, even if this
		    // method is called again.
		    if (careerDataProxy == null)
		    {
			    careerDataProxy = CareerModel.instance.GetSelfData();
			    careerDataProxy.AddEventListener(FlashEventType.UpdateFinish,
				    OnCareerDataUpdateFinish);
			    OnCareerDataUpdateFinish();
		    }

	    }
	    
	    
	    private void OnCareerDataUpdateFinish(FlashEvent flashEvent = null)
	    {
	    }
	    
	    protected override void UpdateView() {
		    base.UpdateView();
		    // The response is null until the first reply arrives, and the texts keep their
		    // previous values until then.
		    TMsgResponseCareerMain careerMain = CareerModel.instance.careerMainRsp();
		    if(careerMain != null) {
			    totalGroupText.text = NumToString(careerMain.iTotalGameCount);
			    totalHandText.text = NumToString(careerMain.iTotalRoundCount);
			    maxEvGroupText.text = NumToString(careerMain.lMaxProfitPerGame);
			    maxEvHandText.text = NumToString(careerMain.lMaxProfitPerRound);
		    }
	    }
		
	    protected override void OnDestroy()
	    {
		    base.OnDestroy();
		    if (careerDataProxy != null)
		    {
			    careerDataProxy.RemoveEventListener(FlashEventType.UpdateFinish, OnCareerDataUpdateFinish);
			    careerDataProxy = null;
		    }


	    }
	    
	    private string NumToString(long num) {
		    return TKNumberFormat.FormatMoney(num);
	    }
    }

}
