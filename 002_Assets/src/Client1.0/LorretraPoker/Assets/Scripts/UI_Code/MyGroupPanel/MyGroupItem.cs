/*
 * Group row in the my-groups list. It shows the group name cut by UIUtils.SetCutText with a 284
 * limit. A click stores the group id in GroupModel.currShowGroupId and sets "MyGroupPanel" as
 * GroupDynamincPanel's return panel name, both before creating and showing GroupDynamincPanel.
 */
using IxlaRio;
using UnityEngine;
using UnityEngine.UI;
using BD.TelroNor.Client;

namespace TelroNor
{
    public class MyGroupItem : ItemRender
    {

        public Image groupImage;
        public Text groupNameText;
        public Button clickButton;
        protected override void InitUI()
        {
            base.InitUI();
            clickButton.onClick.AddListener(() =>
            {
                GroupModel.Instance.currShowGroupId = groupData.groupId;
                GroupDynamincPanel.return_panel_name = "MyGroupPanel";
                GameObject panel = MainScene.instance.CreatePanel("GroupDynamincPanel");
                MainScene.instance.ShowPanel(panel);
            });
        }
        public GroupData groupData
        {
            get
            {
                return data as GroupData;
            }
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            if (groupData!=null)
            {
                UIUtils.SetCutText(groupNameText, groupData.groupName, string.Empty, 284, false);
            }

        }
    }
}
