/*
 * Renders one row of the board-review list from a PlayerWinData entry. Each UpdateView clears and
 * recreates every card object, then sets the striped background, avatar, dealer or blind marker,
 * hole cards revealed according to showCardType, and the public cards and action texts for the
 * streets the player reached according to foldRound. The hand-type text appears only when both
 * hole cards are revealed, and the score is colored by sign.
 */
namespace TelroNor
{
    using MiniGameProtoTexas;
    using System.Collections.Generic;
    using IxlaRio;
    using UnityEngine;
    using UnityEngine.UI;

    public class ReviewItem : ItemRender
    {
        public HeadIcon headIcon;
        public Text cardTypeText;
        public Text preflopActionText;
        public Text flopActionText;
        public Text turnActionText;
        public Text riverActionText;
        public Text scroeText;
        public GameObject handCardContainer;
        public GameObject flopCardContainer;
        public GameObject turnCardContainer;
        public GameObject riverCardContainer;
        public GameObject bg;
        public GameObject delarGO;
        public GameObject smallBlindGO;
        public GameObject bigBlindGO;

        /// <summary>
        /// Null when the row data is not a PlayerWinData; UpdateView then changes nothing beyond
        /// the base view.
        /// </summary>
        public PlayerWinData winData
        {
            get{
                return base.data as PlayerWinData;
            }
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            if (this.winData != null)
            {
                // Even indexes show the background, giving alternating stripes down the list.
                if ((base.index % 2) == 0)
                {
                    this.bg.SetActive(true);
                }
                else
                {
                    this.bg.SetActive(false);
                }
                // Recycled rows would pile up card objects without this clear, because cards are
                // recreated on every update.
                TKUtils.RemoveAllChildren(this.handCardContainer);
                TKUtils.RemoveAllChildren(this.flopCardContainer);
                TKUtils.RemoveAllChildren(this.turnCardContainer);
                TKUtils.RemoveAllChildren(this.riverCardContainer);
                this.headIcon.UpdateHeadUrl(this.winData.faceUrl);
                List<PokerCard> generatedPokeCards = new List<PokerCard>();
                // Two covered cards are always created, even when no hole cards are known; j=0
                // sits at x=-15 and j=1 at -15+27=12, both scaled to 0.6.
                for (int j = 0; j < 2; j++)
                {
                    GameObject pokerCardTemplate = PokerCardFactory.instance.CreatePokerCard(this.handCardContainer.transform, 0);
                    PokerCard pokerCard = pokerCardTemplate.GetComponent<PokerCard>();
                    pokerCardTemplate.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f);
                    pokerCardTemplate.GetComponent<RectTransform>().localPosition = new Vector3((float) ((-15 + (j * 0x1b))), 0f, 0f);
                    pokerCard.Cover(false);
                    generatedPokeCards.Add(pokerCard);
                }
                // Checks run dealer first, then small blind, then big blind, so a seat matching
                // several shows only the first marker that matches.
                if (this.winData.seatId == this.winData.delarPosition)
                {
                    this.delarGO.SetActive(true);
                    this.bigBlindGO.SetActive(false);
                    this.smallBlindGO.SetActive(false);
                }
                else if (this.winData.seatId == this.winData.smallBlindSeat)
                {
                    this.delarGO.SetActive(false);
                    this.bigBlindGO.SetActive(false);
                    this.smallBlindGO.SetActive(true);
                }
                else if (this.winData.seatId == this.winData.bigBlindSeat)
                {
                    this.delarGO.SetActive(false);
                    this.bigBlindGO.SetActive(true);
                    this.smallBlindGO.SetActive(false);
                }
                else
                {
                    this.delarGO.SetActive(false);
                    this.bigBlindGO.SetActive(false);
                    this.smallBlindGO.SetActive(false);
                }
                // Reading handCards[j] for both cards assumes the list holds at least two entries.
                if ((this.winData.handCards != null) && (this.winData.handCards.Count > 0))
                {
                    for (int j = 0; j < generatedPokeCards.Count; j++)
                    {
                        // showCardType 0 reveals both cards, 1 only the first, 2 only the second;
                        // any other value leaves both covered.
                        if (this.winData.showCardType == 0)
                        {
                            generatedPokeCards[j].Uncover();
                            generatedPokeCards[j].SetCard((short) this.winData.handCards[j], 0);
                        }
                        else if (this.winData.showCardType == 1)
                        {
                            if (j == 0)
                            {
                                generatedPokeCards[j].Uncover();
                                generatedPokeCards[j].SetCard((short) this.winData.handCards[j], 0);
                            }
                        }
                        else if ((this.winData.showCardType == 2) && (j == 1))
                        {
                            generatedPokeCards[j].Uncover();
                            generatedPokeCards[j].SetCard((short) this.winData.handCards[j], 0);
                        }
                    }
                    // The hand type is computed only when both cards are shown, from the hole
                    // cards plus the board, and cut to width 110.
                    if (this.winData.showCardType == 0)
                    {
                        List<int> showCards = new List<int>();
                        showCards.AddRange(this.winData.handCards);
                        showCards.AddRange(this.winData.publicCards);
                        UIUtils.SetCutText(this.cardTypeText, TableModel.instance.GetPokerCardTypeStringAllCards(showCards), string.Empty, 110, false);
                    }
                    else
                    {
                        this.cardTypeText.text = string.Empty;
                    }
                }
                else
                {
                    this.cardTypeText.text = string.Empty;
                }
                if ((this.winData.publicCards != null) && (this.winData.publicCards.Count > 0))
                {
                    // Street gating by foldRound: -1 shows every street; otherwise the flop needs
                    // foldRound above 1, the turn above 2, the river above 3. Example: foldRound 2
                    // shows the flop only. Each street also needs enough public cards.
                    if (((this.winData.foldRound == -1) || (this.winData.foldRound > 1)) && (this.winData.publicCards.Count >= 3))
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            GameObject pokerCardTemplate = PokerCardFactory.instance.CreatePokerCard(this.flopCardContainer.transform, 0);
                            PokerCard pokerCard = pokerCardTemplate.GetComponent<PokerCard>();
                            pokerCardTemplate.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f);
                            // Flop cards land at x = -32, 0 and 32 (-32 + 32*j).
                            pokerCardTemplate.GetComponent<RectTransform>().localPosition = new Vector3((float) ((-32 + (j * 0x20))), 0f, 0f);
                            pokerCard.Uncover();
                            pokerCard.SetCard((short) this.winData.publicCards[j], 0);
                        }
                    }
                    if (((this.winData.foldRound == -1) || (this.winData.foldRound > 2)) && (this.winData.publicCards.Count >= 4))
                    {
                        GameObject pokerCardTemplate = PokerCardFactory.instance.CreatePokerCard(this.turnCardContainer.transform, 0);
                        PokerCard pokerCard = pokerCardTemplate.GetComponent<PokerCard>();
                        pokerCardTemplate.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f);
                        pokerCardTemplate.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
                        pokerCard.Uncover();
                        pokerCard.SetCard((short) this.winData.publicCards[3], 0);
                    }
                    if (((this.winData.foldRound == -1) || (this.winData.foldRound > 3)) && (this.winData.publicCards.Count >= 5))
                    {
                        GameObject pokerCardTemplate = PokerCardFactory.instance.CreatePokerCard(this.riverCardContainer.transform, 0);
                        PokerCard pokerCard = pokerCardTemplate.GetComponent<PokerCard>();
                        pokerCardTemplate.GetComponent<RectTransform>().localScale = new Vector3(0.6f, 0.6f, 1f);
                        pokerCardTemplate.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
                        pokerCard.Uncover();
                        pokerCard.SetCard((short) this.winData.publicCards[4], 0);
                    }
                }
                if (this.winData.perflopActionData != null)
                {
                    // Action text is the label plus the formatted bet when the amount is nonzero,
                    // cut to width 115; a missing action clears the text.
                    string prefix = this.GetActionStr((CmdType) this.winData.perflopActionData.actionType);
                    if (this.winData.perflopActionData.money != 0L)
                    {
                        prefix = prefix + TKNumberFormat.FormatMoney(this.winData.perflopActionData.money, false, false);
                    }
                    UIUtils.SetCutText(this.preflopActionText, prefix, string.Empty, 115, false);
                }
                else
                {
                    this.preflopActionText.text = string.Empty;
                }
                if (this.winData.flopActionData != null)
                {
                    string prefix = this.GetActionStr((CmdType) this.winData.flopActionData.actionType);
                    if (this.winData.flopActionData.money != 0L)
                    {
                        prefix = prefix + TKNumberFormat.FormatMoney(this.winData.flopActionData.money, false, false);
                    }
                    UIUtils.SetCutText(this.flopActionText, prefix, string.Empty, 115, false);
                }
                else
                {
                    this.flopActionText.text = string.Empty;
                }
                if (this.winData.turnActionData != null)
                {
                    string prefix = this.GetActionStr((CmdType) this.winData.turnActionData.actionType);
                    if (this.winData.turnActionData.money != 0L)
                    {
                        prefix = prefix + TKNumberFormat.FormatMoney(this.winData.turnActionData.money, false, false);
                    }
                    UIUtils.SetCutText(this.turnActionText, prefix, string.Empty, 115, false);
                }
                else
                {
                    this.turnActionText.text = string.Empty;
                }
                if (this.winData.riverActionData != null)
                {
                    string prefix = this.GetActionStr((CmdType) this.winData.riverActionData.actionType);
                    if (this.winData.riverActionData.money != 0L)
                    {
                        prefix = prefix + TKNumberFormat.FormatMoney(this.winData.riverActionData.money, false, false);
                    }
                    UIUtils.SetCutText(this.riverActionText, prefix, string.Empty, 115, false);
                }
                else
                {
                    this.riverActionText.text = string.Empty;
                }
                // Runs after the action texts are set, so it blanks every street after the fold: 1
                // clears flop, turn and river, 2 clears turn and river, 3 clears the river.
                if (this.winData.foldRound != -1)
                {
                    if (this.winData.foldRound == 1)
                    {
                        this.flopActionText.text = string.Empty;
                        this.turnActionText.text = string.Empty;
                        this.riverActionText.text = string.Empty;
                    }
                    else if (this.winData.foldRound == 2)
                    {
                        this.turnActionText.text = string.Empty;
                        this.riverActionText.text = string.Empty;
                    }
                    else if (this.winData.foldRound == 3)
                    {
                        this.riverActionText.text = string.Empty;
                    }
                }
                // Positive scores are red with an explicit "+"; zero and negative scores are green
                // and formatted without an added sign.
                if (this.winData.scroe > 0)
                {
                    this.scroeText.color = TelroNorConst.RED_COLOR;
                    this.scroeText.text = "+" + TKNumberFormat.FormatMoney(this.winData.scroe, false, false);
                }
                else
                {
                    this.scroeText.color = TelroNorConst.GREEN_COLOR;
                    this.scroeText.text = TKNumberFormat.FormatMoney(this.winData.scroe, false, false);
                }
            }
        }

        /// <summary>
        /// Maps the five listed command types to display labels; any other command type falls
        /// through to the same label as fold.
        /// </summary>
        public string GetActionStr(CmdType cmdType)
        {
            switch (cmdType)
            {
                case CmdType.CMD_REQUEST_BET:
                    return "加注";

                case CmdType.CMD_REQUEST_CALL:
                    return "跟注";

                case CmdType.CMD_REQUEST_ALLIN:
                    return "all in";

                case CmdType.CMD_REQUEST_CHECK:
                    return "过牌";

                case CmdType.CMD_REQUEST_FOLD:
                    return "弃牌";
            }
            return "弃牌";
        }
    }
}
