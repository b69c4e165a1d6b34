/*
 * Renders one row of the member management list for a GroupMemberData: head, name, position badge,
 * join date and an operate button. UpdateView compares the viewer's own position in the group,
 * found through GroupModel, with the row's position to decide whether the viewer may act on this
 * row. OpenButton slides the info container aside and picks which action buttons appear based on
 * the row's position. The action buttons send position-change or removal requests to GroupModel,
 * and GroupMemberManagerPanle handles their results. Drags are forwarded here by
 * GroupMemberScrollRect.
 */
using UnityEngine;
using UnityEngine.UI;


using UnityEngine.EventSystems;
namespace TelroNor
{
	public class GroupMemberManagerItem : ItemRender
	{
		////小头像
		public HeadIcon headIcon;
		
		public Text nameText;

		public Image positionBg;

		public Text positionText;


		public Button operatButton;


		public Button delButton;

		public Button setManagerButton;

		public Button delManagerButton;

		public GameObject infoContainer;

		public GameObject buttonContainer;

		public Text joinText;


		/// <summary>
		/// Whether the action buttons are revealed; OpenButton returns early when asked for the
		/// state already set.
		/// </summary>
		private bool isButtonOpen= false;

		private bool canOperate = false;

		/// <summary>
		/// The name label's original local position, captured on the first UpdateView. Vector3.zero
		/// is treated as not yet captured.
		/// </summary>
		private Vector3 nameTextInitPos;

		/// <summary>
		/// True while the slide tween runs; cleared in the tween's oncomplete.
		/// </summary>
		private bool isMoving = false;

		private Vector2 downPoint;

		private Vector2 startPosition;



		protected override void InitUI ()
		{
			base.InitUI ();


			operatButton.onClick.AddListener (delegate() {
				OpenButton(!isButtonOpen);
			});

			delManagerButton.onClick.AddListener (delegate() {
				// Sets the member back to position 1, the value the group info panel treats as an
				// ordinary member.
				GroupModel.Instance.RequestSetGroupPosition(memberData.uin,1,memberData.groupId);
			});

			delButton.onClick.AddListener (delegate() {
				GroupModel.Instance.RequestDelGroupMember(memberData.uin,memberData.groupId);
			});

			setManagerButton.onClick.AddListener (delegate() {
				// Promotes to 90, the position this row labels with the manager text.
				GroupModel.Instance.RequestSetGroupPosition(memberData.uin,90,memberData.groupId);
			});
		}


		/// <summary>
		/// Opening tweens x from 0 to 1 over 0.15 s, so the offsets are -160 at x = 0.5 and exactly
		/// -320 at completion; closing runs the same path back to 0. A manager row (90) offers
		/// remove-manager and delete, and any other row offers set-manager and delete. Closing
		/// hides all three buttons and shows the operate button again.
		/// </summary>
		protected void OpenButton(bool isOpen){
			if(isButtonOpen == isOpen){
				return;
			}
			isButtonOpen = isOpen;


			isMoving = true;
			if(isOpen){

				if(memberData.position == 90){
					delManagerButton.gameObject.SetActive(true);
					delButton.gameObject.SetActive(true);
					setManagerButton.gameObject.SetActive(false);
				}else{
					delManagerButton.gameObject.SetActive(false);
					delButton.gameObject.SetActive(true);
					setManagerButton.gameObject.SetActive(true);
				}

				iTween.ValueTo(infoContainer, iTween.Hash(
					"from", 0,
					"to", 1,
					"time", 0.15,
					"onupdate", IxlaRio.TKCallback.CreateAction((x) => {
						infoContainer.GetComponent<RectTransform>().offsetMin = new Vector2(-320 * (float)x, 0);
						infoContainer.GetComponent<RectTransform>().offsetMax = new Vector2(-320 * (float)x, 0);
					})
					,"oncomplete",IxlaRio.TKCallback.CreateAction(() => {
						isMoving = false;
						infoContainer.GetComponent<RectTransform>().offsetMin = new Vector2(-320, 0);
						infoContainer.GetComponent<RectTransform>().offsetMax = new Vector2(-320, 0);
					})));
			}else{
				delManagerButton.gameObject.SetActive(false);
				delButton.gameObject.SetActive(false);
				setManagerButton.gameObject.SetActive(false);
				operatButton.gameObject.SetActive(true);

				iTween.ValueTo(infoContainer, iTween.Hash(
					"from", 1,
					"to", 0,
					"time", 0.15,
					"onupdate", IxlaRio.TKCallback.CreateAction((x) => {
						infoContainer.GetComponent<RectTransform>().offsetMin = new Vector2(-320 * (float)x, 0);
						infoContainer.GetComponent<RectTransform>().offsetMax = new Vector2(-320 * (float)x, 0);
					})
					,"oncomplete",IxlaRio.TKCallback.CreateAction(() => {
						isMoving = false;
						infoContainer.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
						infoContainer.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
					})));
			}
			

		}

		

		public GroupMemberData memberData {
			get {
				return data as GroupMemberData;
			} 
		}
		protected override void UpdateView ()
		{
			base.UpdateView ();
			if (memberData != null) {
				headIcon.UpdateHeadUrl(memberData.faceUrl);
				
				IxlaRio.UIUtils.SetCutText (nameText, memberData.nickName, memberData.uin + "", 153f);

				var selfGroupData = GroupModel.Instance.GetGroupData(memberData.groupId);
				var rect = nameText.GetComponent<RectTransform>();
				if(nameTextInitPos == Vector3.zero){
					nameTextInitPos = rect.localPosition;
				}
				// Host (100) and manager (90) rows show a coloured badge with the name at its
				// original spot. Other rows hide the badge and shift the name 130 units left into
				// its space, so an initial x of 50 becomes -80.
				if(memberData.position == 100){
					positionBg.gameObject.SetActive(true);
					positionText.text = LGame.GROUP_POSITION_HOST;
					positionBg.color = new Color(229f/255,137f/255,0,1);
					rect.localPosition = nameTextInitPos;
				}else if(memberData.position == 90){
					positionBg.gameObject.SetActive(true);
					positionText.text = LGame.GROUP_POSITION_MANAGER;
					positionBg.color = new Color(0,153f/255,0,1);
					rect.localPosition = nameTextInitPos;
				}else{
					positionBg.gameObject.SetActive(false);
					rect.localPosition = new Vector3(nameTextInitPos.x - 130,nameTextInitPos.y,nameTextInitPos.z);
				}



				// The host may act on every row except their own, a manager only on rows below 90,
				// and anyone else or a non-member on none. canOperate mirrors the button's
				// visibility.
				var memberMemberData = selfGroupData.GetMember(LoginModel.instance.uin);
				if(memberMemberData == null){
					operatButton.gameObject.SetActive(false);
					canOperate = false;
				}else{ 
					if(memberMemberData.position == 100){
						if(memberData.uin == memberMemberData.uin){
							operatButton.gameObject.SetActive(false);
							canOperate = false;
						}else{
							operatButton.gameObject.SetActive(true);
							canOperate = true;
						}

					}else if(memberMemberData.position == 90){
						if(memberData.position == 90 || memberData.position == 100){
							operatButton.gameObject.SetActive(false);
							canOperate = false;
						}else{
							operatButton.gameObject.SetActive(true);
							canOperate = true;
						}
					}else{
						operatButton.gameObject.SetActive(false);
						canOperate = false;
					}

				}

				// A joinTime of 0 hides the date. Otherwise the value is multiplied by 1000 before
				// NewDate and shown as year-month-day.
				if(memberData.joinTime != 0){
					joinText.gameObject.SetActive(true);
					var localDateTime =  IxlaRio.TKUtils.NewDate(memberData.joinTime * 1000);
					joinText.text = localDateTime.ToString("yyyy-MM-dd");
				}else{
					joinText.gameObject.SetActive(false);
				}


			}
		}


		public void OnPointerDown (PointerEventData eventData)
		{
			// Stores where the press began, in screen coordinates.
			downPoint = new Vector2(eventData.position.x,eventData.position.y);
		}

		public void OnPointerUp (PointerEventData eventData)
		{
		}

		public void OnDrag (PointerEventData eventData)
		{
			var drag1 = eventData.pressPosition.x - eventData.position.x;
		}

		
		public void OnEndDrag (PointerEventData eventData)
		{
		}
	}

}
