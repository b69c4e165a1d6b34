/*
 * Flop notice holding the cards as an int list, the chair to act next, the current round's call
 * amount, raise watermark and raise upper limit, and the pot amounts as a list of longs, under Jce
 * tags 0 to 5. Only the cards and the next chair are required. Both lists have no initializer and
 * stay null until assigned or read.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_DRAW_FLOP : JceStruct
	{
		public TCMD_NOTIFY_DRAW_FLOP()
		{
		}
		
		/// <summary>
		/// Each card is an int code that this type passes through without interpreting.
		/// </summary>
		public List< int > vecPokers
		{
			get;
			set;
		}
		
		public int nNextActionChair
		{
			get
			{
				return _nNextActionChair;
			}
			set
			{
				_nNextActionChair = value;
			}
		}
		
		public long nCurrentRoundCallAmount
		{
			get
			{
				return _nCurrentRoundCallAmount;
			}
			set
			{
				_nCurrentRoundCallAmount = value;
			}
		}
		
		public long nCurrentRoundRaiseWatermark
		{
			get
			{
				return _nCurrentRoundRaiseWatermark;
			}
			set
			{
				_nCurrentRoundRaiseWatermark = value;
			}
		}
		
		public long nCurrentRoundRaiseUpperLimit
		{
			get
			{
				return _nCurrentRoundRaiseUpperLimit;
			}
			set
			{
				_nCurrentRoundRaiseUpperLimit = value;
			}
		}
		
		/// <summary>
		/// Holds one long per pot; for example, a list of 2 entries carries two pot amounts.
		/// </summary>
		public List< long > vecPots
		{
			get;
			set;
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(vecPokers, 0);
			_os.Write(nNextActionChair, 1);
			_os.Write(nCurrentRoundCallAmount, 2);
			_os.Write(nCurrentRoundRaiseWatermark, 3);
			_os.Write(nCurrentRoundRaiseUpperLimit, 4);
			_os.Write(vecPots, 5);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 and 1 are required, so a notice without cards or a next chair fails to
			// decode.
			vecPokers = (List< int >) _is.Read(vecPokers, 0, true);
			nNextActionChair = (int) _is.Read(nNextActionChair, 1, true);
			// Tags 2 to 5 are optional. On a reused object, any missing tag keeps the earlier
			// value, so round amounts or pots from a previous notice can carry over.
			nCurrentRoundCallAmount = (long) _is.Read(nCurrentRoundCallAmount, 2, false);
			nCurrentRoundRaiseWatermark = (long) _is.Read(nCurrentRoundRaiseWatermark, 3, false);
			nCurrentRoundRaiseUpperLimit = (long) _is.Read(nCurrentRoundRaiseUpperLimit, 4, false);
			vecPots = (List< long >) _is.Read(vecPots, 5, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vecPokers, "vecPokers");
			_ds.Display(nNextActionChair, "nNextActionChair");
			_ds.Display(nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
			_ds.Display(nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
			_ds.Display(nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
			_ds.Display(vecPots, "vecPots");
		}
		
		private int _nNextActionChair;
		private long _nCurrentRoundCallAmount;
		private long _nCurrentRoundRaiseWatermark;
		private long _nCurrentRoundRaiseUpperLimit;
	}
}
