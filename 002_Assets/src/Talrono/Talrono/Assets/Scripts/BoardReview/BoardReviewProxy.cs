/*
 * Builds a review record of the current poker hand from table events and keeps the last finished
 * hand as preBoardReview for later viewing. OnGameStart creates the record with the round id, the
 * seated players, any known hole cards and the dealer and blind seats. Each Before* event copies
 * every recorded player's last action and bet into the street just ended. OnGameFinish adds the
 * board and hole cards, builds win data and moves the record into _preBoardReview. OnViewInfo, an
 * application pause or ClearBoardReview drop the in-progress record, so the street and finish
 * events are ignored until the next GameStart.
 */
namespace TelroNor
{
    using System;
    using System.Collections.Generic;
    using IxlaRio;
    using UnityEngine;
    using UnityEngine.UI;

    public class BoardReviewProxy : BaseScene
    {
        /// <summary>
        /// Singleton reference, set in Awake and cleared in OnDestroy.
        /// </summary>
        private static BoardReviewProxy m_instance;
        /// <summary>
        /// Stays -1 until the first GameStart, then holds that hand's dealer seat; blind seats
        /// below work the same way, and all three are passed to CreateWinData at finish.
        /// </summary>
        private int _delarPosition = -1;
        private int _smallBlindSeatId = -1;
        private int _bigBlindSeatId = -1;
        /// <summary>
        /// In-progress hand; null between a finish and the next start, or after it is dropped,
        /// which is why every event handler checks it first.
        /// </summary>
        private BoardReviewData _nowBoardReview;
        /// <summary>
        /// Only the most recently finished hand is kept here; it is the one that later private-card
        /// reveals update.
        /// </summary>
        private BoardReviewData _preBoardReview;
        public int delarPosition
        { 
            get
            {
                return _delarPosition;
            }
        }

        public int smallBlindSeatId
        {
            get
            {
                return _smallBlindSeatId;
            }
        }

        public int bigBlindSeatId
        {
            get
            {
                return _bigBlindSeatId;
            }
        }

        public BoardReviewData nowBoardReview
        {
            get{
                return _nowBoardReview;
            }
        }

        public BoardReviewData preBoardReview
        {
            get{
                return _preBoardReview;
            }
        }

        protected override void InitUI()
        {
            base.InitUI();
        }

        protected override void InitEvent(Dictionary<ModelEvent, EventHandler> dic)
        {
            base.InitEvent(dic);
            // Dictionary.Add throws if a key already exists, so base.InitEvent must not register
            // any of these same events.
            dic.Add(ModelEvent.GameStart, new EventHandler(this.OnGameStart));
            dic.Add(ModelEvent.BeforeFlop, new EventHandler(this.OnBeforeFlop));
            dic.Add(ModelEvent.BeforeTurn, new EventHandler(this.OnBeforeTurn));
            dic.Add(ModelEvent.BeforeRiver, new EventHandler(this.OnBeforeRiver));
            dic.Add(ModelEvent.BeforeFinish, new EventHandler(this.OnBeforeFinish));
            dic.Add(ModelEvent.GameFinish, new EventHandler(this.OnGameFinish));
            dic.Add(ModelEvent.ShowPrivateCards, new EventHandler(this.OnShowPrivateCards));
            dic.Add(ModelEvent.ViewInfo, new EventHandler(this.OnViewInfo));
        }

        protected void OnViewInfo(object param1, object param2)
        {
            this._nowBoardReview = null;
        }

        protected void OnShowPrivateCards(object param1, object param2)
        {
            MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS tcmd_notify_show_privatecards = param1 as MiniGameProtoTexas.TCMD_NOTIFY_SHOW_PRIVATECARDS;
            long uiUin = tcmd_notify_show_privatecards.uiUin;
            List<int> vecPrivateCards = tcmd_notify_show_privatecards.vecPrivateCards;
            int nShowType = tcmd_notify_show_privatecards.nShowType;
            // Reveals are applied only when the uin is nonzero, is not the local player, and
            // carries at least one card.
            if ((uiUin != 0) && (uiUin != (long) LoginModel.instance.uin) && ((vecPrivateCards != null) && (vecPrivateCards.Count > 0)))
            {
                // The round-id match ties the reveal to the hand just finished; a reveal for any
                // other round is dropped.
                if ((this._preBoardReview != null) && (this._preBoardReview.RoundId == TableModel.instance.m_gameRoundID))
                {
                    this._preBoardReview.UpdateHandCards(uiUin, vecPrivateCards, nShowType);
                }
            }
        }

        protected void OnGameStart(object param1, object param2)
        {
            // Each GameStart replaces any unfinished record, discarding actions gathered for it.
            this._nowBoardReview = new BoardReviewData();
            this._nowBoardReview.RoundId = TableModel.instance.m_gameRoundID;
            for (int i = 0; i < TableModel.instance.allPlayers.Count; i++)
            {
                // Spectators are left out of the player list, but the hand-card check below runs
                // for every table player, spectator or not.
                if (!TableModel.instance.allPlayers[i].isLookOn)
                {
                    this._nowBoardReview.AddPlayerData(TableModel.instance.allPlayers[i]);
                }
                if ((TableModel.instance.allPlayers[i].pokerCards != null) && (TableModel.instance.allPlayers[i].pokerCards.Count > 0))
                {
                    this._nowBoardReview.AddHandCards(TableModel.instance.allPlayers[i].uin, TableModel.instance.allPlayers[i].pokerCards);
                }
            }
            // Seat positions are captured at start so the finished hand's win data uses this
            // hand's dealer and blinds.
            this._delarPosition = TableModel.instance.dealerPosition;
            this._smallBlindSeatId = TableModel.instance.littleBlindSeatId;
            this._bigBlindSeatId = TableModel.instance.bigBlindSeatId;
        }

        protected void OnBeforeFlop(object param1, object param2)
        {
            if (this._nowBoardReview != null)
            {
                // Reads lastActionCmdId and betChip from the review data's own player entries, one
                // preflop action per recorded player.
                for (int i = 0; i < this._nowBoardReview.players.Count; i++)
                {
                    this._nowBoardReview.AddPreflopActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                }
            }
        }

        protected void OnBeforeTurn(object param1, object param2)
        {
            if (this._nowBoardReview != null)
            {
                for (int i = 0; i < this._nowBoardReview.players.Count; i++)
                {
                    this._nowBoardReview.AddFlopActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                }
            }
        }

        protected void OnBeforeRiver(object param1, object param2)
        {
            if (this._nowBoardReview != null)
            {
                for (int i = 0; i < this._nowBoardReview.players.Count; i++)
                {
                    this._nowBoardReview.AddTurnActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                }
            }
        }

        /// <summary>
        /// A hand can end on any street, so the final actions are filed by how many public cards
        /// are out.
        /// </summary>
        protected void OnBeforeFinish(object param1, object param2)
        {
            if (this._nowBoardReview != null)
            {
                for (int i = 0; i < this._nowBoardReview.players.Count; i++)
                {
                    // Examples: 0 cards files under preflop, 3 under flop, 4 under turn, 5 under
                    // river; any other count records nothing.
                    if ((TableModel.instance.publicCards == null) || (TableModel.instance.publicCards.Count == 0))
                    {
                        this._nowBoardReview.AddPreflopActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                    }
                    else if (TableModel.instance.publicCards.Count == 3)
                    {
                        this._nowBoardReview.AddFlopActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                    }
                    else if (TableModel.instance.publicCards.Count == 4)
                    {
                        this._nowBoardReview.AddTurnActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                    }
                    else if (TableModel.instance.publicCards.Count == 5)
                    {
                        this._nowBoardReview.AddRiverActions(this._nowBoardReview.players[i].uin, this._nowBoardReview.players[i].lastActionCmdId, this._nowBoardReview.players[i].betChip);
                    }
                }
            }
        }

        protected void OnGameFinish(object param1, object param2)
        {
            if (this._nowBoardReview != null)
            {
                MiniGameProtoTexas.TCMD_NOTIFY_FINISH tcmd_notify_finish = param1 as MiniGameProtoTexas.TCMD_NOTIFY_FINISH;
                // RoundId is refreshed from the table so the stored hand matches the round later
                // reveals will carry.
                this._nowBoardReview.RoundId = TableModel.instance.m_gameRoundID;
                this._nowBoardReview.AddPublicCards(tcmd_notify_finish.vecPublicPokers);
                // Hole cards from the finish message are added on top of any recorded at game
                // start.
                for (int i = 0; i < tcmd_notify_finish.vecPlayerHolePokers.Count; i++)
                {
                    this._nowBoardReview.AddHandCards(tcmd_notify_finish.vecPlayerHolePokers[i].uiUin, tcmd_notify_finish.vecPlayerHolePokers[i].vecHolePokers);
                }
                this._nowBoardReview.CreateWinData(this._delarPosition, this._smallBlindSeatId, this._bigBlindSeatId);
                if (this._preBoardReview != null)
                {
                    // The older finished hand is reset before being replaced.
                    this._preBoardReview.Reset();
                    this._preBoardReview = null;
                }
                this._preBoardReview = this._nowBoardReview;
                TKLog.Debug("gamefinish:" + this._preBoardReview.RoundId);
                // Clearing the current record makes further street events no-ops until the next
                // GameStart.
                this._nowBoardReview = null;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            m_instance = this;
        }

        public static BoardReviewProxy instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            m_instance = null;
            this._preBoardReview = null;
            this._nowBoardReview = null;
        }

        /// <summary>
        /// Unity calls this on both pause and resume, and isPause is not checked, so either drops
        /// the in-progress hand.
        /// </summary>
        private void OnApplicationPause(bool isPause)
        {
            this._nowBoardReview = null;
        }

        public void ClearBoardReview()
        {
            this._nowBoardReview = null;
        }
    }
}
