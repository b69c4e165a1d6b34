/*
 * Notice of a bet by a chair, holding a result code, the chair number, the bet amount as a long
 * and the following TNextAction, all required under Jce tags 0 to 3.
 */
using System.Text;
using Wup.Jce;
namespace MiniGameProtoTexas
{
	public sealed class TCMD_NOTIFY_BET : JceStruct
	{
		public TCMD_NOTIFY_BET()
		{
		}
		
		public int nResult
		{
			get
			{
				return _nResult;
			}
			set
			{
				_nResult = value;
			}
		}
		
		public int nChair
		{
			get
			{
				return _nChair;
			}
			set
			{
				_nChair = value;
			}
		}
		
		public long nBet
		{
			get
			{
				return _nBet;
			}
			set
			{
				_nBet = value;
			}
		}
		
		/// <summary>
		/// This property has no initializer, so it is null on a new object until it is assigned or
		/// read.
		/// </summary>
		public TNextAction stNextAction
		{
			get;
			set;
		}
		
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(nResult, 0);
			_os.Write(nChair, 1);
			_os.Write(nBet, 2);
			_os.Write(stNextAction, 3);
		}
		
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The layout matches the all-in and call notices tag for tag, so all three decode from
			// the same shape of stream.
			nResult = (int) _is.Read(nResult, 0, true);
			nChair = (int) _is.Read(nChair, 1, true);
			nBet = (long) _is.Read(nBet, 2, true);
			stNextAction = (TNextAction) _is.Read(stNextAction, 3, true);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(nResult, "nResult");
			_ds.Display(nChair, "nChair");
			_ds.Display(nBet, "nBet");
			_ds.Display(stNextAction, "stNextAction");
		}
		
		private int _nResult;
		private int _nChair;
		private long _nBet;
	}
}
