/*
 * Collects a six-digit table password from a keypad and, once the sixth digit is entered, sends a
 * sit-down request for a password table. Number buttons append digits to pwdList and reveal the
 * matching pwdTexts slot. The delete button removes the last digit, and ClearPwd resets all slots
 * and the list. While the panel is shown the EventSystem drag threshold is lowered, and leaving
 * through BackHandle raises it again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IxlaRio;

namespace TelroNor
{
    public class GroupBoardPasswordPanel : MainNextPanel
    {
        private const short SIT_MODE_TABLE_PASSWORD = 115;

        public ImageText[] pwdTexts;
        public Button[] numberButtons;
        public Button delButton;

        public RectTransform inputBg;

        public static bool autoJoin = false;

        private List<int> pwdList = new List<int>();

        protected override void InitUI()
        {
            base.InitUI();

            // Stretches the input background horizontally against a 750-unit reference width; for
            // example, a screenWidth of 1080 gives an x scale of 1.44.
            inputBg.localScale = new Vector3(AppConfig.screenWidth / 750f, 1f, 1f);
        }

        protected override void InitButtonEvent()
        {
            base.InitButtonEvent();
            delButton.onClick.AddListener(OnDelButtonClick);

            for (int i = 0; i < numberButtons.Length; i++)
            {
                // Registering through a helper gives each closure its own copy of the index. A
                // lambda written directly in this for loop would capture the single shared loop
                // variable, and every button would report numberButtons.Length.
                AddListener(i);
            }
        }

		public override void ShowPanel ()
		{
			base.ShowPanel ();
            Debug.Log(Screen.dpi);

            GameObject obj = GameObject.Find("EventSystem");
            if (obj != null)
            {
                // The threshold is 5 pixels only while this panel is showing; BackHandle puts it
                // back to 20.
                obj.GetComponent<EventSystem>().pixelDragThreshold = 5;
            }
		}

		protected override void BackHandle()
		{
			base.BackHandle ();
            
            GameObject obj = GameObject.Find("EventSystem");
            if (obj != null)
            {
                obj.GetComponent<EventSystem>().pixelDragThreshold = 20;
            }
		}

        private void AddListener(int i)
        {
            numberButtons[i].onClick.AddListener(() => 
            {
                OnNumberButtonClick(i);
            });
        }

        private void OnNumberButtonClick(int number)
        {
            // Input stops at six digits, so pwdTexts needs at least six entries. Further presses
            // are ignored until a digit is deleted or ClearPwd runs.
            if (pwdList.Count == 6)
            {
                return;
            }

            pwdTexts[pwdList.Count].gameObject.SetActive(true);
            pwdTexts[pwdList.Count].text = number.ToString();

            pwdList.Add(number);

            // Reaching six digits submits at once. The digits stay in pwdList, so deleting one and
            // typing another submits again.
            if (pwdList.Count == 6)
            {
                JoinRoom();
            }
        }

        private void OnDelButtonClick()
        {
            if (pwdList.Count == 0)
            {
                return;
            }
            pwdTexts[pwdList.Count - 1].gameObject.SetActive(false);
            pwdList.RemoveAt(pwdList.Count - 1);
        }

        private void JoinRoom()
        {
            // Joins the digits in entry order; for example, presses 4,0,7,1,2,9 give "407129".
            string pwd = string.Empty;
            for (int i = 0; i < pwdList.Count; i++)
            {
                pwd += pwdList[i].ToString();
            }

            autoJoin = false;
            
            Hashtable dic = new Hashtable();
            dic.Add("pwd", pwd);
            dic.Add("sitmode", SIT_MODE_TABLE_PASSWORD);
            
            
            InfoPanel.ShowInfoPanel(LGame.INFO_JOIN_ROOM_WAIT, 0, 10, true, null, "createRoomInfoPanelId");
            TableModel.instance.RequestSitDown(dic, true);
        }

        public void ClearPwd()
        {
            for (int i = 0; i < pwdTexts.Length; i++)
            {
                pwdTexts[i].gameObject.SetActive(false);
            }
            pwdList.Clear();
        }
    }
}
