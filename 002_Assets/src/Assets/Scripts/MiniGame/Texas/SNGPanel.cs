/*
 * Declares only inspector-assigned references for a setup form: an input field, two toggle groups,
 * several text labels and two buttons. It adds no behaviour to MainNextPanel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelroNor
{
    public class SNGPanel : MainNextPanel
    {
        public InputField groupNameInput;
        //人数
        public Toggle[] peopleNumToggles;        
        //类型
        public Toggle[] typeToggles;
        //报名费
        public Text signUpCost;
        //Points
        public Text pointText;
        //盲注级别
        public Text rasieBlindText;
        //初始筹码
        public Text moneyText;
        //盲注结构
        public Button watchBlindButton;
        //开始按钮
        public Button startButton;
    }
}
