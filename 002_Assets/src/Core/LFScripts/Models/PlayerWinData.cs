/*
 * Holds one player's review entry for a finished hand, built by BoardReviewData: seat, cards,
 * per-round actions and score. The -1 defaults mark seats and the fold round as not yet set.
 */
using System;
using System.Collections.Generic;

namespace TelroNor
{
	public class PlayerWinData : IComparable
    {
        public long uin;
        public string faceUrl;
        public List<int> handCards;
        public int seatId = -1;
        public ActionData perflopActionData;
        public ActionData flopActionData;
        public ActionData turnActionData;
        public ActionData riverActionData;
        public long scroe;
        
        public int delarPosition = -1;
        
	    public int smallBlindSeat = -1;
	
	    public int bigBlindSeat = -1;
        
	    public List<int> publicCards;
        
	    public int showCardType;
	    public int foldRound = -1;
        
	    /// <summary>
	    /// Orders by ascending seatId, so List.Sort puts entries in seat order. obj must be a
	    /// PlayerWinData.
	    /// </summary>
	    public int CompareTo(object obj)
	    {
	        PlayerWinData other = obj as PlayerWinData;
	        if(seatId > other.seatId)
	        {
	            return 1;
	        }
	        else if(seatId < other.seatId)
	        {
	            return -1;
	        }
	        else 
	        {
	            return 0;
	        }
	    }
    }
}
