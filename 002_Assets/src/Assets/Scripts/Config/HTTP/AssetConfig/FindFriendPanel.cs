/*
 * A search panel: when editing of the input field ends, the text is sent to the friend model as a
 * find request, and results come back through the event handlers registered in InitEvent.
 * OnFindHandler keeps only the results whose iType matches findType, then shows either the grid or
 * the no-result text, and on a nonzero code shows an error popup. findType should be set before
 * the panel enters, since EnterComplete uses it to pick the back panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MiniGameClientProto;

namespace TelroNor
{
    //查找列表通用界面
    public class FindFriendPanel : MainNextPanel
    {
        public InputField textInput;
        public Button cancelBtn;
        public BaseGrid resultList;
        public Text noFindResultText;

        FIND_TYPE mFindType;
		public FIND_TYPE findType
        {
            get
            {
                return mFindType;
            }
            set
            {
                mFindType = value;
            }
        }

        protected override void InitUI()
        {
            base.InitUI();
            textInput.onEndEdit.AddListener(OnTextInputComplete);
        }

        protected override void InitEvent(Dictionary<IxlaRio.ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(IxlaRio.ModelEvent.OnFindFriendAndGroup, OnFindHandler);
            // Only failure codes from adding a friend are forwarded, so the error popup appears; a
            // success code of 0 leaves the results unchanged.
            dic.Add(IxlaRio.ModelEvent.OnAddFriendToList, (param1, param2) => { if ((short)param1 != 0) OnFindHandler(param1, param2); });
        }

        void OnFindHandler(object param1, object param2)
        {
            // param1 must be a boxed short, because unboxing to any other type throws.
            short ret = (short)param1;
            if (ret == 0)
            {
                List<TFindFriendAndGroupMsg> msgs = param2 as List<TFindFriendAndGroupMsg>;
                // A null or empty list is treated the same as no match.
                if (msgs == null || msgs.Count == 0)
                {
                    resultList.gameObject.SetActive(false);
                    noFindResultText.gameObject.SetActive(true);
                }
                else
                {
					List<TFindFriendAndGroupMsg> tempMsgs = new List<TFindFriendAndGroupMsg>();
                    for (int i = 0; i < msgs.Count; i++)
                    {
						// For example, with findType FRIEND only the entries whose iType equals
						// (int)FIND_TYPE.FRIEND are kept.
						if(msgs[i].iType == (int)findType)
                            tempMsgs.Add(msgs[i]);
                    }

                    if (tempMsgs.Count > 0)
                    {
                        noFindResultText.gameObject.SetActive(false);
                        resultList.gameObject.SetActive(true);
						resultList.source = tempMsgs.ToArray();
                    }
                    else
                    {
                        resultList.gameObject.SetActive(false);
                        noFindResultText.gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                InfoPanel.ShowInfoPanel("查找失败：" + ErrorMessage.EcodeToString(ret), 1, 0, true);
            }
        }

        void OnTextInputComplete(string value)
        {
            Debug.Log(value);
            FriendModel.instance.RequestFindFriendAndGroup(value);
        }

        protected override void EnterComplete()
        {
            base.EnterComplete();
            textInput.ActivateInputField();

			// Any type other than FRIEND returns to DynamicPanel.
			if (findType == FIND_TYPE.FRIEND)
				backPanel = "ContactsPanel";
			else
				backPanel = "DynamicPanel";
        }
    }
}
