/*
 * Fills one row of the round summary list from a TRoundInfoData, taking its nickname, avatar, chip
 * result and buy-in from the wrapped TPlayerRoundInfo. UpdateView casts the row's bound data and
 * passes it on. The row's opacity shows whether the player is still at the table.
 */
using UnityEngine;
using UnityEngine.UI;

using IxlaRio;
using MiniGameClientProto;



namespace TelroNor
{
    public class RoundInfoListItem : ItemRender
    {
        public Text nickText;
        public Text buyInText;
        public Text winNumText;
        public HeadIcon headIcon;
        public Image bgImage;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
        protected override void UpdateView()
        {
            base.UpdateView();
            TRoundInfoData tRoundInfoData = data as TRoundInfoData;
            UpdateWithRoundInfo(tRoundInfoData);
        }

        public void UpdateWithRoundInfo(TRoundInfoData tTRoundInfoData)
        {
            // The plain assignment is then replaced through UIUtils.SetCutText with a width limit
            // of 98.
            this.nickText.text = tTRoundInfoData.tTPlayerRoundInfo.gameNickName;
            UIUtils.SetCutText(nickText, tTRoundInfoData.tTPlayerRoundInfo.gameNickName, string.Empty, 98);
            this.headIcon.UpdateHeadUrl(tTRoundInfoData.tTPlayerRoundInfo.strfaceUrl);
            // Zero counts as a gain, so it shows as "+0" in the gain colour. Negative values
            // already carry their own minus sign.
            if (tTRoundInfoData.tTPlayerRoundInfo.roundCoinHistory >= 0)
            {
                this.winNumText.text = "+" + tTRoundInfoData.tTPlayerRoundInfo.roundCoinHistory.ToString();
                this.winNumText.color = new Color(1, (float)0.30196078, (float)0.30588236);
            }else
            {
                this.winNumText.text = tTRoundInfoData.tTPlayerRoundInfo.roundCoinHistory.ToString();
                this.winNumText.color = new Color((float)0.1294118, (float)0.854902, (float)0.4196079);
            }
            // Label prefix "买入" (buy-in) followed by the chip count.
            this.buyInText.text = "买入" + tTRoundInfoData.tTPlayerRoundInfo.buyinChips;
            // Needs a CanvasGroup on the row; players no longer at the table are drawn at half
            // opacity.
            this.GetComponent<CanvasGroup>().alpha = tTRoundInfoData.bInGame ? 1 : 0.5f;
        }
    }
}
