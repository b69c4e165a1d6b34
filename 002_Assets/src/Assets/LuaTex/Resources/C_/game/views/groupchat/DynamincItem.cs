/*
 * A list row for one dynamic message. Clicking it opens the matching notification or group panel,
 * its delete button removes the message through DynamicModel, and a sideways swipe reveals that
 * button. UpdateView fills the texts, the time and the unread badge from the message property.
 * Swipes arrive only through DynamincScrollRect, which forwards drags from a child named
 * "controller". isMoving blocks a new swipe while the 0.1 second slide runs.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace TelroNor
{
	public class DynamincItem : ItemRender
	{
		public Image headImage;
		public Text titleText;
		public Text contentText;
		public Text timeText;
		public Sprite groupHeadSprite;
		public RedPointGameObject redPointGO;

		public RectTransform controller;
		public Button deleteButton;

		/// <summary>
		/// Set when a slide tween starts and cleared in that tween's oncomplete.
		/// </summary>
		private bool isMoving=false;

		protected override void InitUI ()
		{
			base.InitUI ();

			GetComponent<Button> ().onClick.AddListener (delegate {
				if(message != null)
				{
					// iType 0 clears the unread notify state and opens the group notification
					// list. iType 1 clears the unread count for group iKey1 and opens that group's
					// dynamic panel. Any other type does nothing.
					if(message.iType==0)
					{
						DynamicModel.Instance.ClearNoReadNotify();
						
						redPointGO.gameObject.SetActive(false);
						
						MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("GroupNotifyPanel"));
					}
					else if(message.iType == 1)
					{
						DynamicModel.Instance.ClearNoReadMsgNum(message.iKey1);

						redPointGO.gameObject.SetActive(false);
						
						GroupDynamincPanel.return_panel_name="DynamicPanel";
						GameObject panel = MainScene.instance.CreatePanel("GroupDynamincPanel");

						// The shown group id and the return panel name are both set before
						// ShowPanel.
						GroupModel.Instance.currShowGroupId = message.iKey1;

						MainScene.instance.ShowPanel (panel);
					}
				}
			});

			deleteButton.onClick.AddListener (delegate {
				DynamicModel.Instance.DeleteDynamic(message);
			});
		}

		public MiniGameClientProto.TDynamicMessage message
		{
			get
			{
				return data as MiniGameClientProto.TDynamicMessage;
			}
		}

		protected override void UpdateView ()
		{
			base.UpdateView ();
			
			if (message != null) {
				titleText.text = message.strTitle;
				// Replaces the plain title set just above with a cut version at width 380. The
				// content is cut at width 400.
				UIUtils.SetCutText(titleText,message.strTitle, string.Empty, 380);
				UIUtils.SetCutText(contentText,message.strContent, string.Empty, 400);
				SetTimeTextTime (message.lLastTime);

				headImage.gameObject.SetActive(true);
				headImage.color = Color.white;

				redPointGO.text = message.iNoReadMsgNum.ToString();
				// The badge hides when the unread count is zero.
				redPointGO.gameObject.SetActive(message.iNoReadMsgNum!=0);
			}
		}

		protected void SetTimeTextTime(long time)
		{
			if(time == 0)
			{
				timeText.text = string.Empty;
				return;
			}
			
			// A time of 0 leaves the label empty; any other value is multiplied by 1000 before
			// conversion.
			timeText.text = UIUtils.DateTimeDesc(TKUtils.NewDate(time*1000));
		}

		public void OnDrag(PointerEventData eventData)
		{
		}

		public void OnBeginDrag(PointerEventData eventData) 
		{
		}
		
		public void OnEndDrag(PointerEventData eventData) 
		{
			if (isMoving) 
			{
				return;
			}
			// A positive value means the pointer moved left. Pressing at x 300 and releasing at x
			// 250 gives 50, which passes the 35 threshold and slides the controller 110 units
			// left. Releasing at x 320 gives -20, and nothing moves.
			float dis = eventData.pressPosition.x - eventData.position.x;
			if (Mathf.Abs (dis) >= 35) 
			{
				isMoving = true;
				
				if (dis > 0) 
				{
					// Tweens x from 0 to 1 over 0.1 seconds and shifts both offsets to -110*x, so
					// the controller moves without resizing. The completion step then sets the
					// exact end value.
					iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", 1, "time", 0.1,"onupdate", TKCallback.CreateAction (delegate(object x) {
						controller.offsetMin = new Vector2(-110*(float)x, 0);
						controller.offsetMax = new Vector2(-110*(float)x, 0);
					}), "oncomplete", TKCallback.CreateAction (delegate() {
						isMoving=false;
						
						controller.offsetMin = new Vector2(-110,0);
						controller.offsetMax = new Vector2(-110,0);
					})));
				} 
				else 
				{
					iTween.ValueTo (gameObject, iTween.Hash ("from", 1, "to", 0, "time", 0.1,"onupdate", TKCallback.CreateAction (delegate(object x) {
						controller.offsetMin = new Vector2(-110*(float)x, 0);
						controller.offsetMax = new Vector2(-110*(float)x, 0);
					}), "oncomplete", TKCallback.CreateAction (delegate() {
						isMoving=false;
						
						controller.offsetMin = new Vector2(0,0);
						controller.offsetMax = new Vector2(0,0);
					})));
				}
			}
		}
	}
}
