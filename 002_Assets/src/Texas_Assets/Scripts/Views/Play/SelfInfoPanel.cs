/*
 * Fills the panel from one PlayerData and keeps it in playerData, which the OtherInfoPanel
 * listeners read when clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;

namespace TelroNor
{
    /// <summary>
    /// 牌桌上点自己的头像：头像、昵称、筹码和技术统计（百分比）
    /// </summary>
    public class SelfInfoPanel : BaseBoxInPlayScene
    {
        public HeadIcon headIcon;
        public Text nameText;
        public Text chipText;
        public Text vpipText;   //入池率
        public Text pfrText;    //翻牌前加注率
        public Text wtsdText;   //摊牌率
        public Text winText;    //胜率

        protected PlayerData playerData;

        /// <summary>
        /// playerData must not be null; each call overwrites every field, so the same panel can be
        /// reused for another player.
        /// </summary>
        public void SetPlayerInfo(PlayerData playerData)
        {
            this.playerData = playerData;
            headIcon.UpdateHeadUrl(playerData.headUrl);
            nameText.text = playerData.name;
            chipText.text = TKNumberFormat.FormatMoney(playerData.totalChip);
            // Each stat is printed as stored plus a percent sign, with no rounding or scaling.
            vpipText.text = playerData.vpip + "%";
            pfrText.text = playerData.pfr + "%";
            wtsdText.text = playerData.wtsd + "%";
            winText.text = playerData.win + "%";
        }
    }
}
