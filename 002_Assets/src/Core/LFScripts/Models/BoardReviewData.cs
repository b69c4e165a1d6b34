/*
 * Collects one hand's record for review, keyed by uin: the players, each player's hole cards, one
 * action per player for each of the four betting rounds, and the shared board cards. CreateWinData
 * joins these into one PlayerWinData per player, sorted by seat. UpdateHandCards then revises
 * cards and show type on those entries, so it only has an effect after CreateWinData. Reset
 * empties every collection for the next hand.
 */
using System;
using System.Collections.Generic;
using IxlaRio;

namespace TelroNor
{
    public class BoardReviewData
    {
        public long RoundId = 0;
        private List<PlayerData> _players=new List<PlayerData>();
        /// <summary>
        /// Hole cards per uin. Each value is a copy made in AddHandCards, so the caller's list can
        /// change later without affecting it.
        /// </summary>
        private Dictionary<long, List<int>> playerCards=new Dictionary<long, List<int>>();
        /// <summary>
        /// One action per uin for each round. This dictionary and the three below keep only a
        /// single entry per player and round.
        /// </summary>
        private Dictionary<long, ActionData> preflopActionDatas=new Dictionary<long, ActionData>();
        private Dictionary<long, ActionData> flopActionDatas=new Dictionary<long, ActionData>();
        private Dictionary<long, ActionData> turnActionDatas=new Dictionary<long, ActionData>();
        private Dictionary<long, ActionData> riverActionDatas=new Dictionary<long, ActionData>();
        private List<int> publicCards=new List<int>();
        private List<PlayerWinData> winDatas = new List<PlayerWinData>();
        
        public List<PlayerData> players
        {
            get { return _players; }
            set { _players=value; }
        }
        
        public List<PlayerWinData> GetWinDatas(){
            return winDatas;
        }
        
        public void AddPlayerData(PlayerData playerData){
            _players.Add(playerData);
        }
        
        /// <summary>
        /// Replaces the current players instead of appending, unlike AddPlayerData.
        /// </summary>
        public void AddPlayers(List<PlayerData> playerDatas)
        {
            _players.Clear();
            _players.AddRange(playerDatas);
        }
        
        public void AddHandCards(long uin, List<int> cards)
        {
            List<int> list=new List<int>();
            list.AddRange(cards);
            // Removing first lets a repeat call for the same uin replace its cards instead of
            // throwing on the duplicate key.
            if (playerCards.ContainsKey(uin))
            {
                playerCards.Remove(uin);
            }
            playerCards.Add(uin, list);
        }
        
        public void AddPreflopActions(long uin, int actionType, long money)
        {
            ActionData data=new ActionData();
            data.actionType=actionType;
            data.money=money;
            // Dictionary.Add throws ArgumentException if this uin already has a preflop action, so
            // only one action per player per round can be recorded. The flop, turn and river
            // methods behave the same way.
            preflopActionDatas.Add(uin,data);
        }
        public void AddFlopActions(long uin, int actionType, long money)
        {
            ActionData data=new ActionData();
            data.actionType=actionType;
            data.money=money;
            flopActionDatas.Add(uin,data);
        }
        public void AddTurnActions(long uin, int actionType, long money)
        {
            ActionData data=new ActionData();
            data.actionType=actionType;
            data.money=money;
            turnActionDatas.Add(uin,data);
        }
        public void AddRiverActions(long uin, int actionType, long money)
        {
            ActionData data=new ActionData();
            data.actionType=actionType;
            data.money=money;
            riverActionDatas.Add(uin,data);
        }

        /// <summary>
        /// Appends, so cards passed for later streets add to those already present until Reset.
        /// </summary>
        public void AddPublicCards(List<int>cards)
        {
            publicCards.AddRange(cards);
        }
        /// <summary>
        /// Replaces the hand cards of every win entry with this uin. If no entry matches, nothing
        /// changes.
        /// </summary>
        public void UpdateHandCards(long uin, List<int>cards,int showType)
        {
            for(int i=0;i<winDatas.Count;i++){
                if(winDatas[i].uin == uin){
                    if(winDatas[i].handCards==null){
                        winDatas[i].handCards=new List<int>();
                    }else{
                        winDatas[i].handCards.Clear();
                    }
                    
                    // A conflicting show type clears the value. Stored 0 with showType 2 gives 2,
                    // stored 2 with 2 stays 2, and stored 2 with 3 becomes 0.
                    if( (winDatas[i].showCardType!=0) &&
                        (winDatas[i].showCardType!=showType))
                    {
                        winDatas[i].showCardType=0;
                    }else{
                        winDatas[i].showCardType=showType;
                    }
                    winDatas[i].handCards.AddRange(cards);
                }
            }
        }
        
        /// <summary>
        /// Rebuilds winDatas from scratch, one entry per player, and stamps the same dealer and
        /// blind seats on each.
        /// </summary>
        public void CreateWinData(int delarPosition,int smallBlind,int bigBlind)
        {
            winDatas.Clear();
            for(int i=0;i<players.Count;i++){
                PlayerWinData winData=new PlayerWinData();
                
                winData.uin = players[i].uin;
                winData.faceUrl=players[i].headUrl;
                winData.seatId=players[i].seatId;
                winData.bigBlindSeat = bigBlind;
                winData.smallBlindSeat = smallBlind;
                winData.delarPosition = delarPosition;
                winData.foldRound = players[i].foldRound;
                
                // Players without recorded cards keep handCards as null. The cards are copied, so
                // later AddHandCards calls do not change this entry.
                if(playerCards.ContainsKey(winData.uin)){
                    winData.handCards=new List<int>();
                    winData.handCards.AddRange(playerCards[winData.uin]);
                } 
                winData.scroe=players[i].winScroe;
                
                // Action objects are shared by reference, not copied. They stay null for any round
                // where the player has no entry.
                if(preflopActionDatas.ContainsKey(winData.uin)){
                    winData.perflopActionData=preflopActionDatas[winData.uin];
                }
                
                if(flopActionDatas.ContainsKey(winData.uin)){
                    winData.flopActionData=flopActionDatas[winData.uin];
                }
                
                if(turnActionDatas.ContainsKey(winData.uin)){
                    winData.turnActionData=turnActionDatas[winData.uin];
                }
                
                if(riverActionDatas.ContainsKey(winData.uin)){
                    winData.riverActionData=riverActionDatas[winData.uin];
                }
                
                // Every entry points at the same publicCards list, so a later AddPublicCards or
                // Reset changes the board seen by all entries.
                winData.publicCards=publicCards;
                winDatas.Add(winData);
            }
            
            // Orders entries by ascending seatId through PlayerWinData.CompareTo.
            winDatas.Sort();
        }
        
        public void Reset(){
            _players.Clear();
            playerCards.Clear();
            preflopActionDatas.Clear();
            flopActionDatas.Clear();
            turnActionDatas.Clear();
            riverActionDatas.Clear();
            publicCards.Clear();
            winDatas.Clear();
        }
    }
}
