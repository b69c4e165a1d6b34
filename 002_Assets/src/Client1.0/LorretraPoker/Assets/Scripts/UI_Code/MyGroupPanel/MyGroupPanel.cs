/*
 * Page that lists the current user's groups in a MyGroupGrid, split into groups whose host uin is
 * the user's and groups the user joined, each under its own title string. The view is invalidated
 * when the panel is shown and when a successful OnGetUserGroup event arrives for
 * LoginModel.instance.uin. UpdateView reads UserModel's groups for that uin and hands the grid one
 * flat array.
 */
using System.Collections.Generic;
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using BD.TelroNor.Client;

namespace TelroNor
{
    public class MyGroupPanel : MainNextPanel
    {
        public MyGroupGrid myGroupGrid;

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnGetUserGroup, OnGetUserGroupHandle);
        }

        public override void ShowPanel()
        {
            base.ShowPanel();
            InvalidView();
        }
        private void OnGetUserGroupHandle(object param1, object param2)
        {
            // param1 must be a boxed short, and param2 a boxed long whenever the code is eOK,
            // since both are unboxed directly.
            short ecode = (short)param1;
            //当前用户请求才刷新
            if (ecode == (int)BD.TelroNor.Client.ErrorCode.eOK && (long)param2 == LoginModel.instance.uin)
                InvalidView();
        }

        protected override void UpdateView()
        {
            base.UpdateView();

            //返回用户GroupID
            List<GroupData> lists = UserModel.instance.GetUserGroups(LoginModel.instance.uin);
            List<GroupData> myCreate = new List<GroupData>();
            List<GroupData> otherIn = new List<GroupData>();
            if (lists != null)
            {
                for (int i = 0; i < lists.Count; i++)
                {
                    if (lists[i].groupHostUin == LoginModel.instance.uin)
                    {
                        myCreate.Add(lists[i]);
                    }
                    else
                    {
                        otherIn.Add(lists[i]);
                    }
                }

            }

            // Each non-empty section takes one title slot plus its groups. For example, 2 hosted
            // and 3 joined give 3 + 4 = 7 slots: title at 0, groups at 1–2, title at 3, groups at
            // 4–6. With no hosted groups, temp stays 0 and the joined title takes slot 0; with no
            // groups at all the grid gets an empty array.
            int totalCount = 0;
            if (myCreate.Count > 0)
                totalCount = myCreate.Count + 1;
            if (otherIn.Count > 0)
            {
                totalCount = totalCount + otherIn.Count + 1;
            }
            var objects = new object[totalCount];
            int temp = 0;
            if (myCreate.Count > 0)
            {
                objects[0] = "我创建的群";
                temp++;
                for (int i = 0; i < myCreate.Count; i++)
                {
                    objects[i + 1] = myCreate[i];
                    temp++;
                }
            }
            if (otherIn.Count > 0)
            {
                objects[temp] = "我加入的群";
                for (int i = 0; i < otherIn.Count; i++)
                {
                    objects[temp + 1 + i] = otherIn[i];
                }
            }
            myGroupGrid.source = objects;
        }

    }
}
