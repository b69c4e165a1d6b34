/*
 * Edits a group's intro text. Setting groupData invalidates the view, and UpdateView copies the
 * current intro into the input field. The Done button returns when the text is unchanged, or else
 * sends a modify request through GroupModel. The reply arrives as the OnModifyGroupInfo model
 * event registered in InitEvent: the panel goes back on success, or from the failure notice's
 * callback.
 */
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using BD.TelroNor.Client;

namespace TelroNor
{
    public class ModifyGroupInfoPanel : MainNextPanel
    {
        public InputField modifyInput;
        public Button mDoneButton;
        private GroupData _groupData;
        protected override void InitUI()
        {
            base.InitUI();
            modifyInput.ActivateInputField();
            mDoneButton.onClick.AddListener(() =>
            {
                // groupData must be set before Done is pressed, since both branches read it.
                if (modifyInput.text==groupData.groupIntro)
                {
                    BackHandle();
                }
                else
                {
                    GroupModel.Instance.RequestModifyGroupInfo(groupData.groupId, null, modifyInput.text);
                }
                
            });
        }
        public GroupData groupData
        {
            get
            {
                return _groupData;
            }
            set
            {
                _groupData = value;
                InvalidView();
            }
        }

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnModifyGroupInfo, OnModifyGroupInfo);
        }

        protected void OnModifyGroupInfo(object param1, object param2)
        {
            // param1 must be a boxed short for this unboxing to succeed. The notice text starts
            // with "Failed to modify group intro," followed by the error message.
            short ecode = (short)param1;
            if (ecode == (int)BD.TelroNor.Client.ErrorCode.eOK)
            {
                BackHandle();
            }
            else
            {
                InfoPanel.ShowInfoPanel("修改群介绍失败，"+ErrorMessage.EcodeToString(ecode), 1, 0f, true, (flag, auto) =>
                {
                    BackHandle();
                }, null, string.Empty, string.Empty, null);

            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            if (_groupData != null)
            {
                if (_groupData.groupIntro!=null)
                {
                    modifyInput.text = _groupData.groupIntro;
                }
            }
        }

        protected void OnInputEndEdit(string text)
        {

        }
    }
}
