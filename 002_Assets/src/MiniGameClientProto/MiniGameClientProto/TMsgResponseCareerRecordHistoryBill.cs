/*
 * Carries a list of TBoardInfo history entries with an overall bill count and four long profit
 * totals, encoded under tags 0 to 5. WriteTo writes them in tag order, ReadFrom restores them
 * under the same tags, and Display prints each one by name.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameClientProto
{
	public sealed class TMsgResponseCareerRecordHistoryBill : JceStruct
	{
		public TMsgResponseCareerRecordHistoryBill()
		{
		}
		/// <summary>
		/// The list is null until it is assigned or read, since the auto-property has no
		/// initialiser.
		/// </summary>
		public List<TBoardInfo> vecHistoryBill {get; set;}
		int _iTotalBillNum = (int)0;
		public int iTotalBillNum
		{
			get{ return _iTotalBillNum;}
			set{ _iTotalBillNum = value;}
		}
		long _lSingleBoardMaxiProfit = (long)0;
		public long lSingleBoardMaxiProfit
		{
			get{ return _lSingleBoardMaxiProfit;}
			set{ _lSingleBoardMaxiProfit = value;}
		}
		long _lRecentWeekProfit = (long)0;
		public long lRecentWeekProfit
		{
			get{ return _lRecentWeekProfit;}
			set{ _lRecentWeekProfit = value;}
		}
		long _lRecentMonthProfit = (long)0;
		public long lRecentMonthProfit
		{
			get{ return _lRecentMonthProfit;}
			set{ _lRecentMonthProfit = value;}
		}
		/// <summary>
		/// Display uses this exact spelling as the label, while only tag 5 identifies the field on
		/// the wire.
		/// </summary>
		long _lHistroyTotalProfit = (long)0;
		public long lHistroyTotalProfit
		{
			get{ return _lHistroyTotalProfit;}
			set{ _lHistroyTotalProfit = value;}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(vecHistoryBill, 0);
			_os.Write(iTotalBillNum, 1);
			_os.Write(lSingleBoardMaxiProfit, 2);
			_os.Write(lRecentWeekProfit, 3);
			_os.Write(lRecentMonthProfit, 4);
			_os.Write(lHistroyTotalProfit, 5);
		}
		
		/// <summary>
		/// Each read is optional and passes the current value as its default, so a reused instance
		/// keeps its old values for any tag the stream lacks. For example, a stream holding only
		/// tags 0 and 1 leaves all four profit fields as they were.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			vecHistoryBill = (List<TBoardInfo>)_is.Read(vecHistoryBill, 0, false);
			iTotalBillNum = _is.Read(iTotalBillNum, 1, false);
			lSingleBoardMaxiProfit = _is.Read(lSingleBoardMaxiProfit, 2, false);
			lRecentWeekProfit = _is.Read(lRecentWeekProfit, 3, false);
			lRecentMonthProfit = _is.Read(lRecentMonthProfit, 4, false);
			lHistroyTotalProfit = _is.Read(lHistroyTotalProfit, 5, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os,_level);
			_ds.Display(vecHistoryBill, "vecHistoryBill");
			_ds.Display(iTotalBillNum, "iTotalBillNum");
			_ds.Display(lSingleBoardMaxiProfit, "lSingleBoardMaxiProfit");
			_ds.Display(lRecentWeekProfit, "lRecentWeekProfit");
			_ds.Display(lRecentMonthProfit, "lRecentMonthProfit");
			_ds.Display(lHistroyTotalProfit, "lHistroyTotalProfit");
		}
	}
}
